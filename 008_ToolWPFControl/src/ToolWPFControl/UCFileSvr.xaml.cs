using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using ToolControls;
using ToolCore;

namespace ToolWPFControl
{
    /// <summary>
    /// 文件服务器上的工单压缩包：列出 AppConfig.ini [Upgrade] FTPURL 所在目录的 .rar，下载选中的一个（ToolCore.FTPFile）
    /// </summary>
    public partial class UCFileSvr : UserControl
    {
        public UCFileSvr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether the list may delete the chosen archive on the server (the tool page allows it).
        /// </summary>
        public void DelFile(bool isDel)
        {
            btx_Del.Visibility = isDel ? Visibility.Visible : Visibility.Collapsed;
        }

        private string User => INI.ReadIni("Upgrade", "FTPUser", INI.WpfAppTestToolConfig);

        private string Pssw => INI.ReadIni("Upgrade", "FTPPssw", INI.WpfAppTestToolConfig);

        /// <summary>
        /// The folder of the saved FTPURL, which WindowFTP keeps as a file address.
        /// </summary>
        private string SvrDir
        {
            get
            {
                string dir = tb_Svr.Text.Trim();
                return dir.EndsWith("/") ? dir : dir + "/";
            }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible)
                return;
            if (string.IsNullOrWhiteSpace(tb_Svr.Text))
            {
                string url = INI.ReadIni("Upgrade", "FTPURL", INI.WpfAppTestToolConfig);
                tb_Svr.Text = url.Substring(0, url.LastIndexOf('/') + 1);
            }
            ListFiles();
        }

        private void btx_Refresh_Click(object sender, RoutedEventArgs e)
        {
            ListFiles();
        }

        private void ListFiles()
        {
            lb_Files.Items.Clear();
            if (string.IsNullOrWhiteSpace(tb_Svr.Text))
                return;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(SvrDir);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(User, Pssw);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string name;
                    while ((name = reader.ReadLine()) != null)
                    {
                        name = Path.GetFileName(name);
                        if (name.EndsWith(".rar", StringComparison.OrdinalIgnoreCase))
                            lb_Files.Items.Add(name);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "FTP");
                WinPrompt.ShowCenter("FTP: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Downloads the chosen archive into the work-order folder; returns its local path, or
        /// null when nothing is chosen or the download fails.
        /// </summary>
        public string DownloadSelected()
        {
            string name = lb_Files.SelectedItem as string;
            if (name == null)
                return null;
            Directory.CreateDirectory(INI.UserWorkItemPath);
            string localPath = Path.Combine(INI.UserWorkItemPath, name);
            return FTPFile.DownloadFile(SvrDir + name, localPath, User, Pssw) ? localPath : null;
        }

        private void btx_Download_Click(object sender, RoutedEventArgs e)
        {
            if (lb_Files.SelectedItem == null)
                return;
            string localPath = DownloadSelected();
            WinPrompt.ShowCenter(localPath != null ? localPath : lb_Files.SelectedItem + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), true);
        }

        private void btx_Del_Click(object sender, RoutedEventArgs e)
        {
            string name = lb_Files.SelectedItem as string;
            if (name == null || WinPrompt.ShowCenterOKCancel(name) != true)
                return;
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(SvrDir + name);
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                request.Credentials = new NetworkCredential(User, Pssw);
                request.GetResponse().Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "FTP");
                WinPrompt.ShowCenter("FTP: " + ex.Message, true);
            }
            ListFiles();
        }
    }
}
