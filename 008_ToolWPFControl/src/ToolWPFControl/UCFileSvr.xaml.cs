using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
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

        /// <summary>
        /// The listing runs on a task so an unreachable server does not hang the window; the names
        /// are added on the UI thread.
        /// </summary>
        private async void ListFiles()
        {
            lb_Files.Items.Clear();
            if (string.IsNullOrWhiteSpace(tb_Svr.Text))
                return;
            string dir = SvrDir, user = User, pssw = Pssw;
            try
            {
                List<string> names = await Task.Run(() =>
                {
                    List<string> list = new List<string>();
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(dir);
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                    request.Credentials = new NetworkCredential(user, pssw);
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        string name;
                        while ((name = reader.ReadLine()) != null)
                        {
                            name = Path.GetFileName(name);
                            if (name.EndsWith(".rar", StringComparison.OrdinalIgnoreCase))
                                list.Add(name);
                        }
                    }
                    return list;
                });
                lb_Files.Items.Clear();
                names.ForEach(n => lb_Files.Items.Add(n));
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
        public async Task<string> DownloadSelected()
        {
            string name = lb_Files.SelectedItem as string;
            if (name == null)
                return null;
            Directory.CreateDirectory(INI.UserWorkItemPath);
            string localPath = Path.Combine(INI.UserWorkItemPath, name);
            string url = SvrDir + name, user = User, pssw = Pssw;
            IsEnabled = false;
            try
            {
                return await Task.Run(() => FTPFile.DownloadFile(url, localPath, user, pssw)) ? localPath : null;
            }
            finally
            {
                IsEnabled = true;
            }
        }

        private async void btx_Download_Click(object sender, RoutedEventArgs e)
        {
            if (lb_Files.SelectedItem == null)
                return;
            string localPath = await DownloadSelected();
            WinPrompt.ShowCenter(localPath != null ? localPath : lb_Files.SelectedItem + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), true);
        }

        private async void btx_Del_Click(object sender, RoutedEventArgs e)
        {
            string name = lb_Files.SelectedItem as string;
            if (name == null || WinPrompt.ShowCenterOKCancel(name) != true)
                return;
            string url = SvrDir + name, user = User, pssw = Pssw;
            try
            {
                await Task.Run(() =>
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                    request.Method = WebRequestMethods.Ftp.DeleteFile;
                    request.Credentials = new NetworkCredential(user, pssw);
                    request.GetResponse().Close();
                });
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
