/*
 * Takes an FTP address and login for an upgrade image and downloads the file into the upgrade
 * folder. On success it records the settings in the tool's INI file and closes with DialogResult
 * true. Window_Loaded fills the text boxes from the same Upgrade keys that bt_onlinelogon_Click
 * writes, so the last successful address and login reappear next time. DownloadFile does the
 * transfer and shows its own success or failure message, so the click handler acts only on the
 * boolean it returns.
 */
using System;
using System.Windows;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowFTP.xaml 的交互逻辑
    /// </summary>
    public partial class WindowFTP : Window
    {
        private ViewModelLocator Locator
        {
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        public WindowFTP()
        {
            InitializeComponent();
            if (Locator.Main.CunLogo == "neutral")
            {
                Title.Background = null;
            }
        }

        #region 窗体事件

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tb_FTP.Text = INI.ReadIni("Upgrade", "FTPURL", INI.WpfAppTestToolConfig);
            tb_User.Text = INI.ReadIni("Upgrade", "FTPUser", INI.WpfAppTestToolConfig);
            tb_PsswShow.Text = INI.ReadIni("Upgrade", "FTPPssw", INI.WpfAppTestToolConfig);
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        /// <summary>
        /// 通用窗口控制：最小化，最大化，关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx btnc = sender as ButtonEx;
            if (btnc != null && btnc.Name != null)
            {
                switch (btnc.Name)
                {
                    case "btc_min":
                        WindowState = WindowState.Minimized;
                        break;
                    case "btc_Normal":
                        if (WindowState == WindowState.Normal)
                        {
                            WindowState = WindowState.Maximized;
                        }
                        else
                        {
                            WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        Close();
                        break;
                    default:
                        break;
                }
            }
        }

        private void bt_onlinelogon_Click(object sender, RoutedEventArgs e)
        {
            // An empty or whitespace-only address stops here, before any request is built.
            if (string.IsNullOrWhiteSpace(tb_FTP.Text))
            {
                MessageboxShow("FTP:"+LangHelper.GetResource("Add_FTP_xml_1"));
                return;
            }
            string Path="";
            string[] urlParts;
            string FTPURL = tb_FTP.Text;
            // Only addresses ending exactly in ".bin" are accepted. The == comparison is ordinal,
            // so ".BIN" falls to the else branch.
            if (FTPURL.Length >= 4 && FTPURL.Substring(FTPURL.Length-4) == ".bin")
            {
                urlParts= FTPURL.Split('\\','/');
                Path = INI.UpgradePath + "\\" +urlParts[urlParts.Length-1];
                if (DownloadFile(FTPURL, Path, tb_User.Text, tb_PsswShow.Text))
                {
                    // Settings are written only after a successful download. UpgradeFile holds the
                    // downloaded file name and isUpgradeFile is set to "true".
                    INI.WriteIni("Upgrade", "FTPURL", FTPURL, INI.WpfAppTestToolConfig);
                    INI.WriteIni("Upgrade", "FTPUser", tb_User.Text, INI.WpfAppTestToolConfig);
                    INI.WriteIni("Upgrade", "FTPPssw", tb_PsswShow.Text, INI.WpfAppTestToolConfig);
                    INI.WriteIni("Upgrade", "UpgradeFile", urlParts[urlParts.Length - 1], INI.WpfAppTestToolConfig);
                    INI.WriteIni("Upgrade", "isUpgradeFile", "true", INI.WpfAppTestToolConfig);
                    this.DialogResult = true;
                    return;
                }
            }
            else
            {
                // The ?? keeps a missing resource string from passing null to the prompt.
                MessageboxShow(LangHelper.GetResource("Add_FTP_xml_1")??"");
            }
        }


        /// <summary>
        /// Returns true only after the whole response body has been copied to localPath;
        /// File.Create overwrites any existing file there. Only WebException and
        /// InvalidCastException are caught, shown and logged; other exceptions reach the caller.
        /// </summary>
        private bool DownloadFile(string ftpUrl, string localPath, string username, string password)
        {
            bool ReturnValue=false;
            try
            {
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(ftpUrl);
                request.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new System.Net.NetworkCredential(username, password);
                // In passive mode the client opens the data connection to the server.
                request.UsePassive = true;

                using (System.Net.FtpWebResponse response = (System.Net.FtpWebResponse)request.GetResponse())
                using (System.IO.Stream ftpStream = response.GetResponseStream())
                using (System.IO.FileStream fileStream = System.IO.File.Create(localPath))
                {
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    // Copies in 4096-byte chunks until Read returns 0 at the end of the stream.
                    while ((bytesRead = ftpStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                    }
                }

                ReturnValue =true;
                // The success message comes after the using blocks have closed the response and
                // the local file.
                MessageboxShow("FTP:"+LangHelper.GetResource("ToolViewModels_ParameterConfig_MG_7"));
            }
            catch (System.Net.WebException ex)
            {
                MessageboxShow("FTP: " + ex.Message);
                Logger.Error(ex,"FTP");
            }
            catch (InvalidCastException ex)
            {
                MessageboxShow("FTP: " + ex.Message);
                Logger.Error(ex,"FTP");
            }
            return ReturnValue;
        }

        private void bt_ESC_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, and nothing is written to the INI file.
            Close();
        }
        private void MessageboxShow(string message)
        {
            ToolControls.WinPrompt.ShowCenter(message, true);
        }
        #endregion

    }
}
