using System.Windows;
using ToolControls;
using ToolCore;

namespace ToolWPFControl
{
    /// <summary>
    /// 从文件服务器选取工单压缩包（002 MainViewSubControl，isFileSvr = "1"）
    /// </summary>
    public partial class WinFileSvr : Window
    {
        /// <summary>
        /// Local path of the downloaded archive; set when ShowDialog returns true.
        /// </summary>
        public string filePath = "";

        public WinFileSvr()
        {
            InitializeComponent();
        }

        private async void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            IsEnabled = false;
            string path = await ucFileSvr.DownloadSelected();
            IsEnabled = true;
            if (!IsVisible)
                return; // closed while the download ran
            if (path == null)
            {
                WinPrompt.ShowCenter("FTP" + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), true);
                return;
            }
            filePath = path;
            DialogResult = true;
        }
    }
}
