/*
 * Hosts a borderless video preview window that hands device, stream and PTZ work to the
 * EasyFocuView view model, taken from the application's "Locator" resource. On load it starts the
 * network client and a probe timer, and on closing it stops the timers, then the devices, then the
 * client. The video button, the Right/Space keys and the Left key step a shared channel index
 * through the current device's channel count, stopping streams before opening the next one. Each
 * focus button sends SetPTZ with 1 on press and 0 on release, or on leaving while pressed, tracked
 * by isPTZDown.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ToolControls;
using ToolCore;

using VideoNetSDK;
using ToolViewModels.ViewModel;

namespace EasyFocusTool
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Last device config read from the view model; VideoPlay fills it only while it is still
        /// null.
        /// </summary>
        tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = null;
        /// <summary>
        /// True from a focus button press until release or leave, so MouseLeave sends a stop only
        /// after a press.
        /// </summary>
        private bool isPTZDown = false;
        /// <summary>
        /// Looked up on every access; the "as" cast yields null if the resource is not a
        /// ViewModelLocator.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        public MainWindow()
        {
            InitializeComponent();
            
            UserControlPerviewerPaly.SetPanelBg(0);

            // Gives the view model the first entry of the preview control's intPtrs, the same
            // panel index set up by SetPanelBg(0).
            Locator.EasyFocuView.IntPtrs = UserControlPerviewerPaly.intPtrs[0];
            // Double-click only maximizes; btc_Normal is what restores the normal size.
            UserControlPerviewerPaly.EventHandlerMouseDouble = UserControlPerviewerPaly_DoubleClick;
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            // DragMove throws unless the left button is down, so it is called only while it is
            // pressed.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        private void UserControlPerviewerPaly_DoubleClick(object sender,EventArgs e) {
            WindowState = WindowState.Maximized;
        }
        private void btc_Video_Click(object sender, RoutedEventArgs e)
        {
            tagDeviceProbeConfigV2Ex = Locator.EasyFocuView.CurtagDeviceConfigV2;
            VideoStop(tagDeviceProbeConfigV2Ex);
            if (tagDeviceProbeConfigV2Ex != null)
            {
                // Wraps the index upward: with m_bytDevChan 4, index 2 becomes 3, and index 3
                // fails 4 > 4 and returns to 0. A count of 0 or 1 always gives 0.
                if (tagDeviceProbeConfigV2Ex.m_bytDevChan > Locator.EasyFocuView.M_Index + 1)
                {
                    Locator.EasyFocuView.M_Index++;
                }
                else {
                    Locator.EasyFocuView.M_Index = 0;
                }
                VideoPlay(tagDeviceProbeConfigV2Ex, Locator.EasyFocuView.M_Index);
            }
        }
        private void VideoMinus()
        {
            tagDeviceProbeConfigV2Ex = Locator.EasyFocuView.CurtagDeviceConfigV2;
            VideoStop(tagDeviceProbeConfigV2Ex);
            if (tagDeviceProbeConfigV2Ex != null) {
                // Wraps the index downward: with 4 channels, index 0 becomes 3 and index 2 becomes
                // 1. A zero count pins it to 0.
                if (tagDeviceProbeConfigV2Ex.m_bytDevChan > 0)
                {
                    if (Locator.EasyFocuView.M_Index == 0)
                    {
                        Locator.EasyFocuView.M_Index = tagDeviceProbeConfigV2Ex.m_bytDevChan - 1;
                    }
                    else {
                        Locator.EasyFocuView.M_Index--;
                    }
                    // Only a negative index carried into this method can still be below 0 here.
                    if (Locator.EasyFocuView.M_Index < 0)
                    {
                        Locator.EasyFocuView.M_Index = 0;
                    }
                }
                else {
                    Locator.EasyFocuView.M_Index = 0;
                }
                VideoPlay(tagDeviceProbeConfigV2Ex, Locator.EasyFocuView.M_Index);
            }
        }
        public void VideoPlay(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Index)
        {
            // Tests the field, not the parameter, so the field is set only when VideoPlay runs
            // before any button or key handler.
            if (tagDeviceProbeConfigV2Ex == null)
            {
                tagDeviceProbeConfigV2Ex = tagDeviceProbeConfigV2Exp;
            }
            // Stores the index before opening, so the view model holds the channel being played.
            Locator.EasyFocuView.M_Index = Index;
            Locator.EasyFocuView.StreamsOpen(tagDeviceProbeConfigV2Exp, Index);

        }
        private void VideoStop(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            Locator.EasyFocuView.OnlyStopDicStream(tagDeviceProbeConfigV2Exp);
        }

        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves the minimize, maximize/restore and close buttons, picked by the
            // control's Name.
            ButtonEx btc = sender as ButtonEx;
            if (btc != null && btc.Name != null)
            {
                switch (btc.Name)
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

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            Locator.EasyFocuView.VideoNetClient_Start();
            Locator.EasyFocuView.SDeviceProbeTimerReset0();
            text_version.Text = ToolCore.ToolStatics.GetEdition().ToString();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reverses the start order of Grid_Loaded: both timers stop first, then the devices,
            // then the network client.
            Locator.EasyFocuView.StopSDeviceProbeTimerReset0();
            Locator.EasyFocuView.StopDeviceIsOnlineTimer();
            Locator.EasyFocuView.StopAllDevice();
            Locator.EasyFocuView.VideoNetClient_Stop();

        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Right || e.Key == Key.Space)
            {
                // Sender and args are passed as null; btc_Video_Click reads neither.
                btc_Video_Click(null, null);
            }
            else if (e.Key == Key.Left) {

                VideoMinus();
            }
        }

      

        private void ButtonEx_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            if (btn == null)
                return;
            isPTZDown = true;
            int ptzCode = 0;
            // The Tag is the SDK's PTZ command code: 11 is Focus +, 12 is Focus - and 18 is Auto
            // Focus. A missing or non-numeric Tag leaves ptzCode at 0.
            int.TryParse(btn.Tag.ToString(), out ptzCode);
        
            // 1 starts the command named by the Tag; MouseUp and MouseLeave send 0 with the same
            // code to stop it.
            Locator.EasyFocuView.SetPTZ(1, ptzCode);
        }

        private void ButtonEx_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Cleared before the null check, so a later MouseLeave never sends a second stop.
            isPTZDown = false;
            ButtonEx btn = sender as ButtonEx;
            if (btn == null)
                return;

            int ptzCode = 0;
            int.TryParse(btn.Tag.ToString(), out ptzCode);
            Locator.EasyFocuView.SetPTZ(0, ptzCode);
        }

        private void ButtonEx_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving without a press does nothing. Leaving during a press sends the same stop as
            // MouseUp.
            if (isPTZDown == false)
                return;
            isPTZDown = false;
            ButtonEx btn = sender as ButtonEx;
            if (btn == null)
                return;

            int ptzCode = 0;
            int.TryParse(btn.Tag.ToString(), out ptzCode);
            Locator.EasyFocuView.SetPTZ(0, ptzCode);
        }
    }
}
