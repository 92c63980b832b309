using System.IO;
using System.Windows;
using System.Windows.Controls;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;

namespace ToolWPFControl
{
    /// <summary>
    /// 人脸锁/基站批量设置：搜索、授权、OTA、清UID、设置PID、自动升级（PririLiaSetViewMode）
    /// </summary>
    public partial class PririLiaSetControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        public PririLiaSetControl()
        {
            InitializeComponent();
        }

        private void btx_Search_Click(object sender, RoutedEventArgs e)
        {
            Locator.SetPririLiaSet.SDeviceProbeTimerReset();
        }

        private void cb_All_Click(object sender, RoutedEventArgs e)
        {
            bool isCheck = ((CheckBox)sender).IsChecked == true;
            foreach (CTagDeviceInfoEx item in Locator.SetPririLiaSet.devExList)
            {
                item.IsCheck = isCheck;
            }
        }

        /// <summary>
        /// Each device keeps its session until its authorization exchange ends, so the batch runs off the UI thread.
        /// </summary>
        private void btx_Auth_Click(object sender, RoutedEventArgs e)
        {
            System.Threading.Tasks.Task.Run(() => Locator.SetPririLiaSet.AllAuth());
        }

        private void btx_CleanUID_Click(object sender, RoutedEventArgs e)
        {
            Locator.SetPririLiaSet.AllCleanUID();
        }

        private void btx_SetPid_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tb_Pid.Text))
            {
                WinPrompt.ShowCenter(LangHelper.GetResource("ToolWPFControl_PririLiaSet_cs_3"), true);
                return;
            }
            Locator.SetPririLiaSet.AllSetPidUID(tb_Pid.Text.Trim());
        }

        private void btx_OTAFile_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "(*.bin)|*.bin|All Files|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Locator.SetPririLiaSet.ota_file_name = dlg.FileName;
            }
        }

        /// <summary>
        /// OTA and the automatic run both send ota_file_name, so both need a chosen file.
        /// </summary>
        private bool HasOTAFile()
        {
            if (File.Exists(Locator.SetPririLiaSet.ota_file_name))
                return true;
            WinPrompt.ShowCenter(LangHelper.GetResource("ToolWPFControl_PririLiaSet_cs_1"), true);
            return false;
        }

        private void btx_OTA_Click(object sender, RoutedEventArgs e)
        {
            if (HasOTAFile())
                Locator.SetPririLiaSet.AllOTA();
        }

        private void btx_AutoStart_Click(object sender, RoutedEventArgs e)
        {
            if (HasOTAFile())
                Locator.SetPririLiaSet.CreateTask();
        }

        private void btx_AutoStop_Click(object sender, RoutedEventArgs e)
        {
            Locator.SetPririLiaSet.KillTask();
        }
    }
}
