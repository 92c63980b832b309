/*
 * Binds the network-interface combo box to the view model's IP list. It routes actions on the
 * selected device to the view model: the QR password window, opening the device's web page, and
 * factory restore. Each action needs a DeviceConfigV2Ex to be selected; otherwise a localized
 * message is shown. Choosing an interface passes classIPInfoList at the same index to
 * ReSetClassIPInfo, so the combo box order must match the list order.
 */
namespace WPFEasySearch
{
    using NLog;
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using ToolViewModels.ViewModel;

    public partial class UserControlEasySearch : UserControl
    {
        private static ViewModelLocator Locator => System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;

        public UserControlEasySearch()
        {
            InitializeComponent();
        }

        private void lv_DeviceS_Loaded(object sender, RoutedEventArgs e)
        {
            // The probe timer is reset before the interface list is bound.
            Locator.EasySearchView.SDeviceProbeTimerReset0();
            cb_IPInfo.ItemsSource = Locator.EasySearchView.classIPInfoList;
            cb_IPInfo.DisplayMemberPath = "IPName";
            // Selecting index 0 raises SelectionChanged, which pushes the first interface into the
            // view model. With an empty list the selection stays at -1.
            if (Locator.EasySearchView.classIPInfoList.Count > 0)
            {
                cb_IPInfo.SelectedIndex = 0;
            }
        }

        private void lv_DeviceS_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowWindowQR();
        }

        private void ShowWindowQR()
        {
            // The pattern match is also false when nothing is selected, so that case falls to the
            // message branch.
            if (lv_DeviceS.SelectedItem is ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Ex)
            {
                //QR code password display window
                string hostIPs = ToolCore.ToolStatics.GetIPsEx(Locator.EasySearchView.classIPInfo.IPAddr);
                // This is a substring test: the device's DevIP must contain the text GetIPsEx
                // returns for the current host address. If it does not, OK continues anyway and
                // Cancel aborts.
                if (!tagDeviceProbeConfigV2Ex.DevIP.Contains(hostIPs))
                {
                    if (MessageBoxResult.Cancel == MessageBox.Show(ToolCore.LangHelper.GetResource("WPFEasySearch_EasySearchViewMadel_cs_0") + hostIPs + "," + tagDeviceProbeConfigV2Ex.DevIP, "", MessageBoxButton.OKCancel))
                    {
                        return;
                    }
                }
                WindowQR windowQR = new WindowQR();
                windowQR.SetDevice(tagDeviceProbeConfigV2Ex);
                // ShowDialog blocks until the QR window closes.
                windowQR.ShowDialog();
            }
            else
            {
                MessageBox.Show(ToolCore.LangHelper.GetResource("WPFEasySearch_EasySearchViewMadel_cs_11"));
            }
        }

        private void QR_Click(object sender, RoutedEventArgs e)
        {
            ShowWindowQR();
        }

        private void Web_Click(object sender, RoutedEventArgs e)
        {
            if (lv_DeviceS.SelectedItem is ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Ex)
            {
                OnOpenURl(tagDeviceProbeConfigV2Ex);
            }
            else
            {
                MessageBox.Show(ToolCore.LangHelper.GetResource("WPFEasySearch_EasySearchViewMadel_cs_11"));
            }
        }

        private void OnOpenURl(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            string strIPAddr = tagDeviceProbeConfigV2Ex.DevIP;
            string url = "http://" + strIPAddr;
            Process p = new Process();
            p.StartInfo.FileName = url;
            p.Start();
        }

        private void Restore_Click(object sender, RoutedEventArgs e)
        {
            if (lv_DeviceS.SelectedItem is ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Ex)
            {
                Locator.EasySearchView.RestoreFactory(tagDeviceProbeConfigV2Ex);
            }
            else
            {
                MessageBox.Show(ToolCore.LangHelper.GetResource("WPFEasySearch_EasySearchViewMadel_cs_11"));
            }
        }

        private void cb_IPInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and this check keeps that value
            // out of the list index.
            if (cb_IPInfo.SelectedIndex >= 0)
            {
                Locator.EasySearchView.ReSetClassIPInfo(Locator.EasySearchView.classIPInfoList[cb_IPInfo.SelectedIndex]);
            }
        }
    }
}
