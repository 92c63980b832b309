using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;

namespace ToolWPFControl
{
    /// <summary>
    /// NVR 设置：局域网搜索到的 NVR 列表，选中一台读写其定制设置（NVRSetViewModle）
    /// </summary>
    public partial class NVRSetControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Refreshes the device probe while the page is shown; CloseTimer stops it for good.
        /// </summary>
        private readonly DispatcherTimer refreshTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };

        public NVRSetControl()
        {
            InitializeComponent();
            refreshTimer.Tick += (s, e) => Locator.NVRSetView.DeviceProbeRefresh();
        }

        public void CloseTimer()
        {
            refreshTimer.Stop();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                Locator.NVRSetView.DeviceProbeRefresh();
                refreshTimer.Start();
            }
            else
            {
                refreshTimer.Stop();
            }
        }

        /// <summary>
        /// The button's Tag names the NVRSetDataMode path property the chosen file goes into.
        /// </summary>
        private void btx_File_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                typeof(NVRSetDataMode).GetProperty(((ButtonEx)sender).Tag.ToString()).SetValue(Locator.NVRSetView.nVRSetDataMode, dlg.FileName);
            }
        }

        private async void btx_Read_Click(object sender, RoutedEventArgs e)
        {
            DeviceConfigV2Ex dev = dg_NVR.SelectedItem as DeviceConfigV2Ex;
            if (dev == null)
                return;
            NVRSetViewModle nvr = Locator.NVRSetView;
            IsEnabled = false;
            bool isOK = await Task.Run(() => nvr.GetNVRSet(dev)); // device HTTP, off the UI thread
            IsEnabled = true;
            ShowResult(isOK);
        }

        private async void btx_Write_Click(object sender, RoutedEventArgs e)
        {
            DeviceConfigV2Ex dev = dg_NVR.SelectedItem as DeviceConfigV2Ex;
            if (dev == null)
                return;
            NVRSetViewModle nvr = Locator.NVRSetView;
            IsEnabled = false;
            bool isOK = await Task.Run(() => nvr.SetNVRSet(dev)); // device HTTP, off the UI thread
            IsEnabled = true;
            ShowResult(isOK);
        }

        private static void ShowResult(bool isOK)
        {
            WinPrompt.ShowCenter(LangHelper.GetResource(isOK ? "ToolCore_ToolStatics_Success" : "ToolCore_ToolStatics_Fail"), true);
        }
    }
}
