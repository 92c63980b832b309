/*
 * Drives the lifecycle of the search view model from the main window's events. On load it starts
 * the video network client and fetches the public IP address. On closing it saves the
 * configuration, stops the devices, stops the client and stops device probing, in that order.
 */
namespace WPFEasySearch
{
    using NLog;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using ToolViewModels.ViewModel;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// The locator is looked up on every access, and the result is null if the resource is not
        /// a ViewModelLocator.
        /// </summary>
        private static ViewModelLocator Locator => System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Locator.EasySearchView.VideoNetClient_Start();
            Locator.EasySearchView.GetPublicIPAddress();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Locator.EasySearchView.SetNVRSetAppConfig();
            Locator.EasySearchView.StopAllDevice();
            Locator.EasySearchView.VideoNetClient_Stop();
            Locator.EasySearchView.StopcB_DeviceProbeV2();
        }
    }
}
