using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using VideoNetSDK;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// 校准 (toolbox tab 7): sends the calibration file of a work item to one probed device
    /// (MoreViewModel.Set_CalibrateData).
    /// </summary>
    public partial class CalibrateWorkitemControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Every TextLog the view model sets, in order (it keeps only the last one).
        /// </summary>
        public ObservableCollection<TextLog> Logs { get; } = new ObservableCollection<TextLog>();

        public CalibrateWorkitemControl()
        {
            InitializeComponent();
            MoreViewModel more = Locator.MoreView;
            more.PropertyChanged += (s, e) =>
            {
                TextLog log = more.TextLog;
                if (e.PropertyName == "TextLog" && log != null)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // MoreViewModel's log is shared with the batch screen: keep only lines written while this tab shows.
                        if (IsVisible)
                        {
                            Logs.Add(log);
                            lb_Log.ScrollIntoView(log);
                        }
                    }));
                }
            };
        }

        /// <summary>
        /// Probes while the tab is shown; the items are the calibration items (00000036) of the loaded work order.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            MoreViewModel more = Locator.MoreView;
            if ((bool)e.NewValue)
            {
                lb_Testitem.ItemsSource = Locator.Main.TestitemModelCollection?.Where(t => t.NO == "00000036").ToList();
                more.SDeviceProbeTimerReset0();
            }
            else
            {
                more.StopSDeviceProbeTimerReset0();
                more.DeviceProbeStopV2();
            }
        }

        private void btx_Calibrate_Click(object sender, RoutedEventArgs e)
        {
            tagDeviceProbeConfigV2Ex dev = lb_Device.SelectedItem as tagDeviceProbeConfigV2Ex;
            TestitemModel item = lb_Testitem.SelectedItem as TestitemModel;
            if (dev == null)
            {
                WinPrompt.ShowCenter(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), true);
                return;
            }
            if (item == null)
            {
                return;
            }
            MoreViewModel more = Locator.MoreView;
            MainViewModel main = Locator.Main;
            string data = main._CalibrateData;
            // The probe leaves the device logged out (hUser -1), which the device calls refuse.
            Task.Factory.StartNew(() =>
            {
                main.DeviceLogin(dev);
                more.Set_CalibrateData(dev, item, data);
                main.DeviceLogout(dev);
            });
        }
    }
}
