/*
 * Main window that starts the video network client, logs on automatically or through a WindowUser
 * dialog, sets the server button and title logo, and downloads the help INI to INI.HelpDirFile. A
 * keyboard scanner hook, started on Loaded and stopped on Closed, turns scanned bar codes into the
 * serial number while the test page is active. On closing, devices and tasks are stopped in a
 * sequence chosen by DevType, and the video client is stopped last. The title bar's minimize,
 * maximize and close buttons share one click handler that dispatches on the button Name.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        private bool isVNCIUStartUp = true;
        private ScanerHook listener = new ScanerHook();

        public MainWindow()
        {
            // Runs before InitializeComponent; a false result is acted on in OnSourceInitialized,
            // which shows a message and closes the window.
            isVNCIUStartUp = Locator.Main.VideoNetClient_Start();
            listener.ScanerEvent += new ScanerHook.ScanerDelegate(Listener_ScanerEvent);
            // Settb_BarFocus has an empty body, so raising this handler has no effect.
            Locator.Main.EventHandleGetContains = new EventHandler(Settb_BarFocus);
            InitializeComponent();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            if (!isVNCIUStartUp)
            {
                // The prompt blocks until dismissed, then the window closes.
                MessageBoxShowOKButton(LangHelper.GetResource("WpfAppTestTool_WorkitemControl_cs_2"));
                Close();
                return;
            }

            int serviceId = 0;
            // An empty or non-numeric ServiceID leaves serviceId at 0.
            int.TryParse(Locator.Main.ClassAppConfig.ServiceID, out serviceId);
            bool loggedOn = false;
            if (Locator.Main.ClassAppConfig.AutomaticLogon)
            {
                loggedOn = Locator.Main.logon(serviceId);
            }

            // Reached when automatic logon is off or failed; a dialog result other than true
            // closes the window.
            if (!loggedOn)
            {
                WindowUser windowUser = new WindowUser();
                if (windowUser.ShowDialog() != true)
                {
                    Close();
                    return;
                }
                UpdateServerButton();
                // The OPS server list is only refreshed after a manual logon.
                MainViewControl01.SetOPSSvrList();
            }
            else
            {
                UpdateServerButton();
            }

            // isLogoMeg is called up to twice; 1 sets the logo brush, 2 removes the background,
            // any other value keeps the markup's background.
            if (Locator.Main.isLogoMeg() == 1)
            {
                Title.Background = Application.Current.Resources["logoMegv"] as ImageBrush;
            }
            else if (Locator.Main.isLogoMeg() == 2)
            {
                Title.Background = null;
            }

            WorkitemControl_01.handledEventHandlerSetWorkitem = new HandledEventHandler(HandledEventHandlerSetWorkitem);
            base.OnSourceInitialized(e);

            if (!string.IsNullOrEmpty(Locator.Main.DevTypeID) && Locator.Main.UserModel != null)
            {
                Locator.SetWorkitem.GetParameterFromDevTypeMGModel();
            }

            // Any download failure is swallowed, so startup goes on regardless.
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(new Uri("https://downloads.example/tool-video/help.INI"), INI.HelpDirFile);
                }
            }
            catch
            {
            }
        }

        private void UpdateServerButton()
        {
            // SetMenuModels runs even when CloudName is empty, and in that case the button keeps
            // the visibility set in markup.
            int menuResult = Locator.Main.SetMenuModels();
            if (string.IsNullOrEmpty(Locator.Main.UserModel.CloudName))
            {
                return;
            }
            // A result of 0 selects the "_3" text and refreshes the imported OPS data; any other
            // value selects "_4".
            if (menuResult == 0)
            {
                btc_Server.Content = LangHelper.GetResource("WpfAppTestTool_WorkitemControl_cs_3");
                Locator.QueryDIDView.UpdataImportOPSdataEx();
            }
            else
            {
                btc_Server.Content = LangHelper.GetResource("WpfAppTestTool_WorkitemControl_cs_4");
            }
            btc_Server.Visibility = Visibility.Visible;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            listener.Start();
        }

        /// <summary>
        /// Dispatch is by Name, so renaming one of the three buttons in markup makes its click do
        /// nothing.
        /// </summary>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx button = sender as ToolControls.ButtonEx;
            if (button == null || button.Name == null)
            {
                return;
            }
            switch (button.Name)
            {
                case "btc_min":
                    WindowState = WindowState.Minimized;
                    break;
                case "btc_Normal":
                    // Normal becomes Maximized; any other state returns to Normal.
                    WindowState = WindowState == WindowState.Normal ? WindowState.Maximized : WindowState.Normal;
                    break;
                case "btc_Close":
                    Close();
                    break;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            listener.Stop();
            // Blocks the UI thread for 1500 ms after the hook is stopped.
            Thread.Sleep(1500);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Locator.SetParameterConfig.isColse = true;
            try
            {
                // DevType 0, 1 and 2 each have their own stop sequence; other values only stop the
                // two timers.
                if (Locator.Main.DevType == 0)
                {
                    Locator.Main.StopAllDevice();
                    Locator.Main.DeviceProbeStopV2();
                    Locator.Main.StopTask();
                    Locator.Main.DelDeviceProbeListAll();
                    Locator.Main.CurtagDeviceConfigV2 = null;
                }
                else if (Locator.Main.DevType == 1)
                {
                    Locator.Main.IsTestPage = false;
                    Locator.Main.DelWHData();
                    Locator.Main.StopTask();
                }
                else if (Locator.Main.DevType == 2)
                {
                    Locator.Main.StopTask();
                    Locator.Main.P2P_UserStop();
                    Locator.Main.DelDeviceProbeListAll();
                    Locator.Main.CurtagDeviceConfigV2 = null;
                }
                // Runs for every DevType unless an earlier step throws; any exception skips the
                // remaining steps and is swallowed.
                Locator.Main.StopWaitDeviceTimer();
                Locator.Main.StopSDeviceProbeTimer();
            }
            catch (Exception)
            {
            }
            // Outside the try, so it runs even when the shutdown steps fail; this handler never
            // sets e.Cancel, so closing always proceeds.
            Locator.Main.VideoNetClient_Stop();
        }

        private void btc_Set_Click(object sender, RoutedEventArgs e)
        {
            MainViewControl01.OpenSetingAppInfo();
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            // Invoking on the dispatcher lets callers on any thread show the prompt; result stays
            // false only if the invoke does not run.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ToolControls.WinPrompt prompt = new ToolControls.WinPrompt(messageBoxText, "", ToolControls.PromptType.Normal, LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = prompt.ShowDialog();
            }));
            return result;
        }

        private void HandleBarCode(ScanerHook.ScanerCodes barCode)
        {
            Logger.Info(barCode.Result);
            // Accepted only when the code ends with Enter, the test page is active and the length
            // is 11 to 29; a 12-character code is passed on, while a 10-character one is only
            // logged.
            if (barCode.CurrentKey == "Enter" && Locator.Main.IsTestPage && barCode.Result.Length > 10 && barCode.Result.Length < 30)
            {
                Locator.Main.SetSN(barCode.Result);
            }
        }

        private void Listener_ScanerEvent(ScanerHook.ScanerCodes codes)
        {
            HandleBarCode(codes);
        }

        private void Settb_BarFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the visibility flag to the multi-workitem control's previewer.
        /// </summary>
        public void SetPreviewVisible(bool isVisible)
        {
            MoreWorkitemControl_01.UserControlPerviewerPalyVisible(isVisible);
        }

        /// <summary>
        /// Assigned to WorkitemControl_01 in OnSourceInitialized, so that control's event reaches
        /// MainViewControl01.
        /// </summary>
        public void HandledEventHandlerSetWorkitem(object sender, HandledEventArgs e)
        {
            MainViewControl01.SetfileAndBox_More();
        }
    }
}
