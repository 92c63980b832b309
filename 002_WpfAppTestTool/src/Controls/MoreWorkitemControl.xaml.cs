using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolModels;
using ToolViewModels.ViewModel;
using VideoNetSDK;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// 批量测试界面: up to four devices at once in four preview panels (MoreViewModel).
    /// </summary>
    public partial class MoreWorkitemControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Every TextLog the view model sets, in order (it keeps only the last one).
        /// </summary>
        public ObservableCollection<TextLog> Logs { get; } = new ObservableCollection<TextLog>();

        public MoreWorkitemControl()
        {
            InitializeComponent();
            MoreViewModel more = Locator.MoreView;
            // Device n plays into panel n (or panels n*nMore.. for multi-channel devices).
            more.IntPtrs = UserControlPerviewerPaly.intPtrs;
            // Raised after the logged-in devices are cleared: wipes their last frames.
            more.setPenlBGDelegate = (s, e) => Dispatcher.BeginInvoke(new Action(() => UserControlPerviewerPaly.Refresh()));
            more.PropertyChanged += (s, e) =>
            {
                TextLog log = more.TextLog;
                if (e.PropertyName == "TextLog" && log != null)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Logs.Add(log);
                        lb_Log.ScrollIntoView(log);
                    }));
                }
            };
            // A double-click on a panel chooses it for the one-panel test and print.
            UserControlPerviewerPaly.EventHandlerMouseDouble = (s, e) =>
            {
                int index = UserControlPerviewerPaly.intPtrs.IndexOf(((System.Windows.Forms.Control)s).Handle);
                if (index >= 0)
                {
                    cb_Panel.SelectedIndex = index;
                }
            };
        }

        /// <summary>
        /// Hides the preview while WPF content must show above it (a WindowsFormsHost always draws on top).
        /// </summary>
        public void UserControlPerviewerPalyVisible(bool isVisible)
        {
            WindowsFormsHostPalys.Visibility = isVisible ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Probes (DevType 0) while the batch screen shows and stops when it hides, as the calibrate tab does.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            MoreViewModel more = Locator.MoreView;
            if ((bool)e.NewValue)
            {
                more.SDeviceProbeTimerReset0();
            }
            else
            {
                more.StopSDeviceProbeTimerReset0();
                more.DeviceProbeStopV2();
            }
        }

        /// <summary>
        /// Leaves the test page: closes the video of the logged-in devices and stops probing.
        /// </summary>
        private void btx_Home_Click(object sender, RoutedEventArgs e)
        {
            MoreViewModel more = Locator.MoreView;
            MainViewModel main = Locator.Main;
            if (more.TagDeviceProbeLogingV2S != null && more.TagDeviceProbeLogingV2S.Count > 0)
            {
                more.AutomaticTestitem.Execute(null);
            }
            more.StopSDeviceProbeTimerReset0();
            more.DeviceProbeStopV2();
            main.StopSDeviceProbeTimer();
            main.DeviceProbeStopV2();
            main.isHome = true;
            main.IsMoreTestPage = false;
            main.IsTestPage = false;
        }

        private void btx_Reset_Click(object sender, RoutedEventArgs e)
        {
            Locator.MoreView.reAllTestitemModel();
        }

        private void btx_TestOne_Click(object sender, RoutedEventArgs e)
        {
            TestitemModel item = lb_Testitem.SelectedItem as TestitemModel;
            if (item != null)
            {
                Locator.MoreView.TestitemFUNOne(item.NO, cb_Panel.SelectedIndex);
            }
        }

        private void btx_PrintOne_Click(object sender, RoutedEventArgs e)
        {
            Locator.MoreView.PrintOne(cb_Panel.SelectedIndex);
        }

        private void btx_PrintAll_Click(object sender, RoutedEventArgs e)
        {
            Locator.MoreView.PrintAll();
        }

        /// <summary>
        /// Runs the preset positions of the chosen (PTZ) test item on every logged-in device.
        /// </summary>
        private void btx_Preset_Click(object sender, RoutedEventArgs e)
        {
            TestitemModel item = lb_Testitem.SelectedItem as TestitemModel;
            if (item == null)
            {
                return;
            }
            MoreViewModel more = Locator.MoreView;
            ClassPTZSet set = Locator.Main.GetClassPTZSet(item);
            tagDeviceProbeConfigV2Ex[] devices = more.TagDeviceProbeLogingV2S.ToArray();
            Task.Factory.StartNew(() =>
            {
                foreach (tagDeviceProbeConfigV2Ex dev in devices)
                {
                    more.SetPTZPreset(set, dev);
                }
            });
        }

        /// <summary>
        /// Press starts the move (Tag = PTZ code), release stops it; on all devices, or on the one
        /// chosen by the last one-panel test.
        /// </summary>
        private void PTZ_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Locator.MoreView.PTZDown(1, ((FrameworkElement)sender).Tag);
        }

        private void PTZ_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Locator.MoreView.PTZUp(((FrameworkElement)sender).Tag);
        }
    }
}
