using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ToolControls;
using ToolCore;
using ToolViewModels.ViewModel;
using VideoNetSDK;

namespace ToolWPFControl
{
    /// <summary>
    /// 参数配置：搜索设备，选中一台，读取（下载）或写入（上传）其配置文件（ParameterConfigViewModel）
    /// </summary>
    public partial class ParameterConfigControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// The probe results keep their data in fields, which bindings cannot read, so each row's
        /// text is built here.
        /// </summary>
        public static readonly IValueConverter DevText = new DevTextConverter();

        public ParameterConfigControl()
        {
            InitializeComponent();
        }

        private void btx_Search_Click(object sender, RoutedEventArgs e)
        {
            Locator.SetParameterConfig.SDeviceProbeTimerReset();
        }

        private async void btx_Read_Click(object sender, RoutedEventArgs e)
        {
            tagDeviceProbeConfigV2Ex dev = lb_Dev.SelectedItem as tagDeviceProbeConfigV2Ex;
            if (dev == null)
                return;
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "(.ini)|*.ini";
            dlg.FileName = dev.m_szSerialNum;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ParameterConfigViewModel vm = Locator.SetParameterConfig;
                string file = dlg.FileName;
                IsEnabled = false;
                bool isOK = await Task.Run(() => vm.DownLoadINIFile(dev, file)) == 0; // device HTTP, off the UI thread
                IsEnabled = true;
                WinPrompt.ShowCenter(isOK ? LangHelper.GetResource("ToolViewModels_ParameterConfig_MG_7") : dev.m_szSerialNum + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), true);
            }
        }

        private async void btx_Write_Click(object sender, RoutedEventArgs e)
        {
            tagDeviceProbeConfigV2Ex dev = lb_Dev.SelectedItem as tagDeviceProbeConfigV2Ex;
            if (dev == null)
                return;
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "(.ini)|*.ini";
            dlg.InitialDirectory = INI.newDetectDirTemp;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ParameterConfigViewModel vm = Locator.SetParameterConfig;
                string file = dlg.FileName;
                IsEnabled = false;
                bool isOK = await Task.Run(() => vm.UpLoadINIFile(dev, file)) == 0; // device HTTP, off the UI thread
                IsEnabled = true;
                WinPrompt.ShowCenter(dev.m_szSerialNum + LangHelper.GetResource(isOK ? "ToolCore_ToolStatics_Success" : "ToolCore_ToolStatics_Fail"), true);
            }
        }

        private class DevTextConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                tagDeviceProbeConfigV2Ex dev = value as tagDeviceProbeConfigV2Ex;
                if (dev == null)
                    return "";
                string ip = dev.m_bytDevIP == null ? "" : System.Text.Encoding.UTF8.GetString(dev.m_bytDevIP).Replace("\0", "");
                return $"{ip}    {dev.m_szTypeName}    {dev.m_szSerialNum}    {dev.m_bytP2PUUID}    {dev.m_bytDeviceVersion}";
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
