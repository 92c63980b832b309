/*
 * Collects a Wi-Fi name and password, plus an index for device type 1, and saves them to a file
 * the user picks. The format depends on Locator.Main.DevType: type 0 writes SdTypeNetCfg.ini
 * entries through INI.WriteIni, and type 1 writes a four-line factory.txt. Window_Loaded shows the
 * index field only for type 1, which matches what Write validates for that type. OK sets
 * DialogResult, so a caller using ShowDialog gets true, while Esc just closes. The window also
 * handles its own minimize, maximize, close and dragging.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowWIFISet.xaml 的交互逻辑
    /// </summary>
    public partial class WindowWIFISet : Window
    {
        ViewModelLocator Locator
        {
            get
            {
                return Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }


        public WindowWIFISet()
        {
            InitializeComponent();
            // With the "neutral" logo setting, the element named Title loses its background; any
            // other value keeps the one from XAML.
            if (Locator.Main.CunLogo == "neutral") { Title.Background = null; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // DevType values other than 0 and 1 leave sp_INDEX as it is declared in XAML.
            if (Locator.Main.DevType == 0)
            {
                sp_INDEX.Visibility = Visibility.Collapsed;
            }
            else if (Locator.Main.DevType == 1)
            {
                sp_INDEX.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 最大化、最小化、关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            var _Sender = sender as ButtonEx;
            if (_Sender != null)
            {
                // One handler serves the three caption buttons, which it tells apart by their
                // x:Name.
                switch (_Sender.Name)
                {
                    case "btc_min":
                        {
                            this.WindowState = WindowState.Minimized;
                        }
                        break;
                    case "btc_Normal":
                        {
                            if (this.WindowState == WindowState.Normal)
                            {
                                this.WindowState = WindowState.Maximized;
                            }
                            else
                            {
                                this.WindowState = WindowState.Normal;
                            }
                        }
                        break;
                    case "btc_Close":
                        {
                            this.Close();

                        }
                        break;
                    default:
                        break;

                }
            }
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {

            // DragMove works only while the left button is held, so moves without it are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }

        }
        private void Write()
        {
            if (Locator.Main.DevType == 0)
            {
                try
                {

                    // A blank Wi-Fi name shows a prompt and returns before any dialog opens,
                    // leaving the window open.
                    if (string.IsNullOrWhiteSpace(tb_wifiName.Text) || string.IsNullOrWhiteSpace(tb_wifiName.Text))
                    {
                        MessageboxShow("WIFI" + LangHelper.GetResource("Add_FTP_xml_1"));
                        return;
                    }

                    System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog();
                    sf.Filter = " (.ini)|*.ini";
                    sf.FileName = "SdTypeNetCfg.ini";

                    sf.InitialDirectory = INI.desktopPath;
                    System.Windows.Forms.DialogResult result = sf.ShowDialog();
                    // This is a WinForms dialog result; Cancel skips the write.
                    if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Only the chosen directory is kept. Whatever name the user typed, the
                        // file is always SdTypeNetCfg.ini, so saving as cfg/x.ini writes
                        // cfg/SdTypeNetCfg.ini.
                        string pathname = Path.GetDirectoryName(sf.FileName) + "/" + "SdTypeNetCfg.ini";
                        // The SSID and key are written between a "system" entry and an "end"
                        // entry, each with key dvr set to idvr9000, in this order.
                        INI.WriteIni("system", "dvr", "idvr9000", pathname);

                        INI.WriteIni("INet_Cfg", "Wlan_SSID", tb_wifiName.Text, pathname);
                        INI.WriteIni("INet_Cfg", "Wlan_Key", tb_wifiPssw.Text, pathname);
                        INI.WriteIni("end", "dvr", "idvr9000", pathname);

                    }
                    // Reached whether the user saved or cancelled the file dialog, so once
                    // validation passes, OK ends the window either way.
                    this.DialogResult = true;
                }
                catch (Exception) { }
            }
            else if (Locator.Main.DevType == 1)
            {
                try
                {

                    // For type 1 the index field must also be non-blank.
                    if (string.IsNullOrWhiteSpace(tb_wifiName.Text) || string.IsNullOrWhiteSpace(tb_wifiName.Text) || string.IsNullOrWhiteSpace(tb_INDEX.Text))
                    {
                        MessageboxShow("WIFI" + LangHelper.GetResource("Add_FTP_xml_1"));
                        return;
                    }

                    System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog();
                    sf.Filter = "(.txt)|*.txt";
                    sf.FileName = "factory.txt";

                    sf.InitialDirectory = INI.desktopPath;
                    System.Windows.Forms.DialogResult result = sf.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Unlike type 0, the path and file name the user chose are used exactly as
                        // given.
                        string pathname = sf.FileName;

                        // Each line is a bracketed tag followed by its value. For example, index
                        // 5, SSID lab and password abc give "[INDEX]:5", "[SSID]:lab" and
                        // "[PASSWORD]:abc", followed by a last flag line fixed at 0.
                        string[] txt = new string[] { "[INDEX]:"+ tb_INDEX.Text,
                        "[SSID]:"+tb_wifiName.Text,
                        "[PASSWORD]:"+tb_wifiPssw.Text,
                        "[TUYAFACTESTFLAG]:0"};

                        // WriteAllLines replaces any existing file at that path.
                        File.WriteAllLines(pathname, txt);
                    }
                    this.DialogResult = true;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// All validation and saving happen in Write; this handler only starts it.
        /// </summary>
        private void bt_OK_Click(object sender, RoutedEventArgs e)
        {
            Write();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a caller using ShowDialog gets false.
        /// </summary>
        private void bt_ESC_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打开MessageBox
        /// </summary>
        /// <param name="message"></param>
        private void MessageboxShow(string message)
        {
            // Every validation prompt in this window goes through here and is shown centred via
            // WinPrompt.
            WinPrompt.ShowCenter(message, true);
        }


    }
}
