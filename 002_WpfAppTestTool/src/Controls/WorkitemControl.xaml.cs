using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using VideoNetSDK;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// 单台测试界面: probed devices, the preview of the opened device, its test items and the log (MainViewModel).
    /// </summary>
    public partial class WorkitemControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Raised after WindowWorkitemSet saved new work items; MainWindow refreshes the home page with it.
        /// </summary>
        public HandledEventHandler handledEventHandlerSetWorkitem = null;

        /// <summary>
        /// Every TextLog the view model sets, in order (it keeps only the last one).
        /// </summary>
        public ObservableCollection<TextLog> Logs { get; } = new ObservableCollection<TextLog>();

        public WorkitemControl()
        {
            InitializeComponent();
            MainViewModel main = Locator.Main;
            // All four panel handles: multi-channel devices play channel i into IntPtrs[i].
            main.IntPtrs = UserControlPerviewerPaly.intPtrs;
            main.setPenlBGDelegate = RefreshPanels;
            main.setBorderPenlDelegate = RefreshPanels;
            main.PropertyChanged += (s, e) => AddLog(e.PropertyName, main.TextLog);
            UserControlPerviewerPaly.EventHandlerMouseDouble = (s, e) => OpenVideoPlay();
        }

        private void AddLog(string propertyName, TextLog log)
        {
            if (propertyName != "TextLog" || log == null)
            {
                return;
            }
            Dispatcher.BeginInvoke(new Action(() =>
            {
                Logs.Add(log);
                lb_Log.ScrollIntoView(log);
            }));
        }

        /// <summary>
        /// The view model calls this when a device is unloaded or a new one logs in: clears the last frame.
        /// </summary>
        private void RefreshPanels(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() => UserControlPerviewerPaly.Refresh()));
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // One channel per device: panel 0 fills the preview; more channels use the grid.
            if ((bool)e.NewValue)
            {
                UserControlPerviewerPaly.SetPanelBg(Locator.Main.nMore <= 1 ? 0 : -1);
            }
        }

        /// <summary>
        /// Leaves the test page: logs the device out and stops probing.
        /// </summary>
        private void btx_Home_Click(object sender, RoutedEventArgs e)
        {
            MainViewModel main = Locator.Main;
            if (main.IsAutomaticTest)
            {
                return;
            }
            main.StopDevice.Execute(null);
            main.StopSDeviceProbeTimer();
            main.DeviceProbeStopV2();
            main.isHome = true;
            main.IsMoreTestPage = false;
            main.IsTestPage = false;
        }

        private void btx_Video_Click(object sender, RoutedEventArgs e)
        {
            OpenVideoPlay();
        }

        /// <summary>
        /// The opened device in its own window; for P2P the main stream is closed meanwhile and
        /// reopened by WindowVideoPlay when it closes.
        /// </summary>
        private void OpenVideoPlay()
        {
            MainViewModel main = Locator.Main;
            tagDeviceProbeConfigV2Ex dev = main.CurtagDeviceConfigV2;
            if (dev == null || main.DevType == 1)
            {
                WinPrompt.ShowCenter(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), true);
                return;
            }
            main.TempP2P_UserLogOutOneStream();
            WindowVideoPlay window = new WindowVideoPlay { Owner = Window.GetWindow(this) };
            if (main.DevType == 2)
            {
                window.P2P_UserLoginOne(dev);
            }
            window.VideoPlay(dev, 0);
            window.ShowDialog();
        }

        private void btx_Workitem_Click(object sender, RoutedEventArgs e)
        {
            if (Locator.Main.IsAutomaticTest)
            {
                return;
            }
            WindowWorkitemSet window = new WindowWorkitemSet { Owner = Window.GetWindow(this) };
            if (window.ShowDialog() == true)
            {
                handledEventHandlerSetWorkitem?.Invoke(this, new HandledEventArgs());
            }
        }

        private void btx_SN_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tb_SN.Text))
            {
                Locator.Main.SetSN(tb_SN.Text.Trim());
            }
        }

        /// <summary>
        /// The UID file (text, one record a line) that item 00000027 takes UIDs from; setting it reads it.
        /// </summary>
        private void btx_UidFile_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Filter = "UID (*.txt)|*.txt" };
            if (dialog.ShowDialog() == true)
            {
                Locator.Main.UidFile = dialog.FileName;
            }
        }

        private void btx_PTZSpeed_Click(object sender, RoutedEventArgs e)
        {
            // Device HTTP: sent on a task, as the test flow does, so the window does not hang on a slow device.
            MainViewModel main = Locator.Main;
            int speed = main.PTZspeed;
            System.Threading.Tasks.Task.Run(() => main.SetPTZSpeed(speed));
        }

        /// <summary>
        /// Press starts the move (Tag = PTZ code 21..24), release stops it. DevType 1 moves one step per press.
        /// </summary>
        private void PTZ_MouseDown(object sender, MouseButtonEventArgs e)
        {
            SendPTZ(sender, 1);
        }

        private void PTZ_MouseUp(object sender, MouseButtonEventArgs e)
        {
            SendPTZ(sender, 0);
        }

        private void SendPTZ(object sender, int start)
        {
            int code = int.Parse((string)((FrameworkElement)sender).Tag);
            MainViewModel main = Locator.Main;
            if (main.DevType == 1)
            {
                if (start == 1)
                {
                    main.SetPTZWH(code);
                }
            }
            else if (main.CurtagDeviceConfigV2 != null)
            {
                Locator.MoreView.SetPTZ(start, code, main.CurtagDeviceConfigV2);
            }
        }
    }

    /// <summary>
    /// TextLog.NType → text colour: 1 start, 2 / 4 pass, 3 / 5 warning and fail, others plain.
    /// </summary>
    public class LogTypeBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key;
            switch (value is int n ? n : 0)
            {
                case (int)LogType.Start: key = "Bt_Key1"; break;
                case (int)LogType.Ftpinfo: case (int)LogType.Pass: key = "Bt_Key2"; break;
                case (int)LogType.Warn: case (int)LogType.Error: key = "Bt_Key3"; break;
                default: key = "Text_Key1"; break;
            }
            return Application.Current.TryFindResource(key) as Brush ?? Brushes.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// One probed device as a list line: IP, MAC, P2P UUID and type name (the SDK class has fields only).
    /// </summary>
    public class DeviceTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            tagDeviceProbeConfigV2Ex dev = value as tagDeviceProbeConfigV2Ex;
            if (dev == null)
            {
                return "";
            }
            string mac = dev.m_bytDevMac == null ? "" : ToolStatics.Instance.GetMacEx(dev.m_bytDevMac);
            string[] parts = { Text(dev.m_bytDevIP), mac, dev.m_bytP2PUUID, dev.m_szTypeName };
            return string.Join("  ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        private static string Text(byte[] bytes)
        {
            return bytes == null ? "" : Encoding.UTF8.GetString(bytes).Replace("\0", "").Trim();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
