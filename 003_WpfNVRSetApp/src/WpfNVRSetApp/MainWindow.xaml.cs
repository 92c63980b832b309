/*
 * Code-behind for the main window. Construction calls VideoNetClient_Start and then
 * GetNVRSetAppConfig on the shared view model, and shows the assembly version. Title-bar buttons
 * minimize, toggle maximize or close the window, and dragging with the left button moves it. On
 * close it saves the configuration, stops the user control's timer, calls StopAllDevice and
 * VideoNetClient_Stop, and then stops device probing, in that order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolViewModels.ViewModel;
using ToolControls;
using System;
using WpfNVRSetApp.Properties;

namespace WpfNVRSetApp
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        ViewModelLocator Locator
        {
            // Looked up from application resources on every access; the as-cast gives null if the
            // resource is not a ViewModelLocator.
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        public MainWindow()
        {
            InitializeComponent();

            Locator.NVRSetView.VideoNetClient_Start();
            Locator.NVRSetView.GetNVRSetAppConfig();
            // The version comes from the executing assembly's metadata, so it follows the assembly
            // version attribute.
            this.text_version.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            if (sender is ButtonEx btc)
            {
                switch (btc.Name)
                {
                    case "btc_min":
                        WindowState = WindowState.Minimized;
                        break;
                    case "btc_Normal":
                        // This button toggles between Normal and Maximized; any non-Normal state,
                        // Maximized included, returns to Normal.
                        if (WindowState == WindowState.Normal)
                            WindowState = WindowState.Maximized;
                        else
                            WindowState = WindowState.Normal;
                        break;
                    case "btc_Close":
                        this.Close();
                        break;
                }
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // WPF's DragMove throws unless the left button is down, hence the check.
                this.DragMove();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The configuration is saved first, so it is written before any shutdown step below
            // can fail.
            Locator.NVRSetView.SetNVRSetAppConfig();

            this.NVRUserControl_1.CloseTimer();

            Locator.NVRSetView.StopAllDevice();
            Locator.NVRSetView.VideoNetClient_Stop();

            Locator.NVRSetView.StopcB_DeviceProbeV2();
        }
    }
}
