/*
 * Hosts the application's main window and ties its lifetime to the shared view models. The
 * constructor starts the video network client on the Main view model and sets isTestOrOTA to
 * false. Caption buttons all route through btc_max_Click, and closing the window stops the
 * devices, the probe timer and then the video client.
 */
namespace WpfSetingToolApp {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using ToolControls;
    using ToolViewModels.ViewModel;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Resolved from application resources on every access; if the resource is not a
        /// ViewModelLocator the as-cast yields null, and the constructor and Closed handler would
        /// throw a NullReferenceException.
        /// </summary>
        private ViewModelLocator Locator { get { return Application.Current.FindResource("Locator") as ViewModelLocator; } }

        public MainWindow() {
            InitializeComponent();
            Locator.Main.VideoNetClient_Start();
            Locator.Main.isTestOrOTA = false;
        }

        /// <summary>
        /// One handler serves the caption buttons, choosing the action by the control's Name; any
        /// other name does nothing.
        /// </summary>
        private void btc_max_Click(object sender, RoutedEventArgs e) {
            ButtonEx buttonEx = sender as ButtonEx;
            if (buttonEx != null) {
                string name = buttonEx.Name;
                if (name != null) {
                    switch (name) {
                        case "btc_min":
                            this.WindowState = WindowState.Minimized;
                            break;
                        case "btc_Normal":
                            // From Normal the window goes to Maximized; from Maximized or
                            // Minimized it returns to Normal.
                            if (this.WindowState == WindowState.Normal) {
                                this.WindowState = WindowState.Maximized;
                            } else {
                                this.WindowState = WindowState.Normal;
                            }
                            break;
                        case "btc_Close": this.Close(); break;
                        default: break;
                    }
                }
            }
        }

        private void Window_Closed(object sender, EventArgs e) {
            // Device and timer shutdown on SetParameterConfig runs before the video client stops,
            // reversing the start order in the constructor.
            Locator.SetParameterConfig.StopAllDevice();
            Locator.SetParameterConfig.StopSDeviceProbeTimer();
            Locator.Main.VideoNetClient_Stop();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e) {
            // DragMove throws unless the left button is down, so plain hover moves are ignored.
            if (e.LeftButton == MouseButtonState.Pressed) {
                this.DragMove();
            }
        }

        private void btc_min_Click(object sender, RoutedEventArgs e) {
        }
    }
}
