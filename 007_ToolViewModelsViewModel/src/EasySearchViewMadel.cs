using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using ToolCore;
using ToolModels;
using VideoNetSDK;
using static VideoNetSDK.GlobalMembersVideoNetClient;
using static VideoNetSDK.GlobalMembersVideoNetClient_Common;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 简单查询 (011): lists the devices the SDK probe finds, the PC's network adapters, and resets
    /// a device or changes its admin password with a temporary key. Probe and SDK lifecycle as in
    /// EasyFocuViewModel; unlike there, found devices are only listed, never opened.
    /// </summary>
    public class EasySearchViewMadel : ViewModelBase
    {
        private ObservableCollection<ClassIPInfo> _classIPInfoList = new ObservableCollection<ClassIPInfo>();
        /// <summary>
        /// The PC's adapters that are up and have an IPv4 address (loopback left out).
        /// </summary>
        public ObservableCollection<ClassIPInfo> classIPInfoList
        {
            get => _classIPInfoList;
            set => Set(ref _classIPInfoList, value);
        }

        private ClassIPInfo _classIPInfo = new ClassIPInfo();
        /// <summary>
        /// The adapter chosen in the combo box.
        /// </summary>
        public ClassIPInfo classIPInfo
        {
            get => _classIPInfo;
            set => Set(ref _classIPInfo, value);
        }

        private ClassModifyPassword _classModifyPassword = new ClassModifyPassword();
        public ClassModifyPassword classModifyPassword
        {
            get => _classModifyPassword;
            set => Set(ref _classModifyPassword, value);
        }

        private ObservableCollection<DeviceConfigV2Ex> _deviceConfigV2S = new ObservableCollection<DeviceConfigV2Ex>();
        /// <summary>
        /// Found devices, for the device list (lv_DeviceS).
        /// </summary>
        public ObservableCollection<DeviceConfigV2Ex> DeviceConfigV2S
        {
            get => _deviceConfigV2S;
            set => Set(ref _deviceConfigV2S, value);
        }

        private const string IniSection = "EasySearch";

        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// The SDK start-up and clean-up are process-wide; EasyFocuViewModel's are used.
        /// </summary>
        public bool VideoNetClient_Start() => Locator.EasyFocuView.VideoNetClient_Start();

        public void VideoNetClient_Stop() => Locator.EasyFocuView.VideoNetClient_Stop();

        /// <summary>
        /// Fills classIPInfoList. The adapter saved by SetNVRSetAppConfig comes first, else the
        /// one ToolStatics.GetPublicIPAddress picks, so the screen's default selection (index 0)
        /// is that adapter.
        /// </summary>
        public void GetPublicIPAddress()
        {
            var nets = ToolStatics.GetPublicIPAddress(out string ipaddr, out string mask, out string gateway);
            string savedName = INI.ReadIni(IniSection, "IPName", INI.WpfNVRSetAppConfig);
            classIPInfoList.Clear();
            if (nets == null)
                return;
            foreach (NetworkInterface nic in nets.Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                var props = nic.GetIPProperties();
                var v4 = props.UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                if (v4 == null)
                    continue;
                var info = new ClassIPInfo
                {
                    IPName = nic.Name,
                    IPAddr = v4.Address.ToString(),
                    Mask = v4.IPv4Mask?.ToString(),
                    Gateway = props.GatewayAddresses.Count > 0 ? props.GatewayAddresses[0].Address.ToString() : "",
                };
                bool first = string.IsNullOrEmpty(savedName) ? info.IPAddr == ipaddr : info.IPName == savedName;
                if (first)
                    classIPInfoList.Insert(0, info);
                else
                    classIPInfoList.Add(info);
            }
            if (classIPInfoList.Count > 0)
                classIPInfo = classIPInfoList[0];
        }

        public void ReSetClassIPInfo(ClassIPInfo info)
        {
            if (info != null)
                classIPInfo = info;
        }

        /// <summary>
        /// Saves the chosen adapter to INI.WpfNVRSetAppConfig [EasySearch] IPName.
        /// </summary>
        public void SetNVRSetAppConfig()
        {
            if (classIPInfo != null && !string.IsNullOrEmpty(classIPInfo.IPName))
                INI.WriteIni(IniSection, "IPName", classIPInfo.IPName, INI.WpfNVRSetAppConfig);
        }

        #region probe
        private object lockObj = new object();
        private bool isDeviceProbeStart = false;
        /// <summary>
        /// Static, so the delegate handed to native code stays reachable.
        /// </summary>
        static CB_DeviceProbeV2 cB_DeviceProbeV2;
        System.Timers.Timer DeviceProbeTimer0;

        public void SDeviceProbeTimerReset0()
        {
            if (DeviceProbeTimer0 == null)
            {
                DeviceProbeTimer0 = new System.Timers.Timer();
                DeviceProbeTimer0.Elapsed += new ElapsedEventHandler(OnDeviceProbeTimerEvent0);
                DeviceProbeTimer0.Interval = 100;
                DeviceProbeTimer0.AutoReset = true;
                DeviceProbeTimer0.Start();
            }
            else
            {
                Thread.Sleep(100);
                DeviceProbeTimer0.Stop();
                DeviceProbeTimer0.Interval = 100;
                DeviceProbeTimer0.Start();
            }
        }

        private void OnDeviceProbeTimerEvent0(object sender, ElapsedEventArgs e)
        {
            // Set here, not after Start: setting Interval on a running timer restarts its count,
            // which would drop the 100 ms first tick.
            DeviceProbeTimer0.Interval = 1000;
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;
            tagDeviceProbePara.m_wEndPort = 5555;
            if (isDeviceProbeStart == false)
            {
                try
                {
                    isDeviceProbeStart = true;
                    cB_DeviceProbeV2 = new CB_DeviceProbeV2(CB_DeviceProbeV2Fun);
                    var status = VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbePara, cB_DeviceProbeV2);
                    GC.KeepAlive(cB_DeviceProbeV2);
                    isDeviceProbeStart = status == 0;
                }
                catch (Exception ex)
                {
                    isDeviceProbeStart = false;
                    Logger.Error(ex, "VideoNetClient_DeviceProbeStartV2");
                }
            }
            else
            {
                VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);
                GC.KeepAlive(cB_DeviceProbeV2);
            }
        }

        private void CB_DeviceProbeV2Fun(ref tagDeviceProbeConfigV2 cConfigV2)
        {
            Task.Factory.StartNew(CB_DeviceProbeV2Fun, cConfigV2);
        }

        /// <summary>
        /// Adds a newly found device; a device found again (same serial number) under a new IP
        /// replaces its entry.
        /// </summary>
        private void CB_DeviceProbeV2Fun(object cConfig)
        {
            try
            {
                var device = new DeviceConfigV2Ex(new tagDeviceProbeConfigV2Ex((tagDeviceProbeConfigV2)cConfig));
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    lock (lockObj)
                    {
                        var old = DeviceConfigV2S.FirstOrDefault(d => d.SerialNum == device.SerialNum);
                        if (old == null)
                            DeviceConfigV2S.Add(device);
                        else if (old.DevIP != device.DevIP)
                            DeviceConfigV2S[DeviceConfigV2S.IndexOf(old)] = device;
                    }
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CB_DeviceProbeV2Fun--添加设备");
            }
        }

        public void StopSDeviceProbeTimerReset0()
        {
            if (DeviceProbeTimer0 != null)
                DeviceProbeTimer0.Stop();
        }

        public void DeviceProbeStopV2()
        {
            try
            {
                StopSDeviceProbeTimerReset0();
                VideoNetClient_DeviceProbeStopV2();
                isDeviceProbeStart = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DeviceProbeStopV2");
            }
        }

        public void StopAllDevice()
        {
            try
            {
                lock (lockObj)
                {
                    DeviceConfigV2S.Clear();
                }
                DeviceProbeStopV2();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "StopAllDevice");
            }
        }

        public void StopcB_DeviceProbeV2()
        {
            VideoNetClient_DeviceProbeStopV2();
        }
        #endregion

        /// <summary>
        /// 恢复出厂 through the device's HTTP interface, with the device's user (default "admin")
        /// and password.
        /// </summary>
        public void RestoreFactory(DeviceConfigV2Ex device)
        {
            if (device == null)
                return;
            TestItemHTTPHeler.Instance.SetUesr(string.IsNullOrEmpty(device.User) ? "admin" : device.User, device.Pssw ?? "");
            int ret = TestItemHTTPHeler.Instance.GetFactoryDefaultV2(device.DevIP);
            Logger.Info($"恢复出厂 {device.DevIP} {device.SerialNum} Status={ret}");
            MessageBox.Show(ret == 0 ? "恢复出厂成功" : "恢复出厂失败:" + ret);
        }

        /// <summary>
        /// QR image of the device's serial number and MAC, from which the temporary super
        /// password is obtained.
        /// </summary>
        public System.Drawing.Bitmap GetQRBMP(DeviceConfigV2Ex device)
        {
            return CodeHelper.CreateCode_Simple(device.SerialNum + "," + device.DevMac);
        }

        /// <summary>
        /// Changes the admin password with the temporary super password; the new password must be
        /// entered twice the same.
        /// </summary>
        public bool ModifyPassword(DeviceConfigV2Ex device)
        {
            var p = classModifyPassword;
            if (string.IsNullOrEmpty(p.SuperPassword) || string.IsNullOrEmpty(p.ModifyPassword1))
            {
                MessageBox.Show("请输入临时密码和新密码");
                return false;
            }
            if (p.ModifyPassword1 != p.ModifyPassword2)
            {
                MessageBox.Show("两次输入的密码不一致");
                return false;
            }
            int ret = TestItemHTTPHeler.Instance.ModifyPasswordByTempSecretKey(device, p.SuperPassword, p.ModifyPassword1);
            if (ret != 0)
            {
                MessageBox.Show("修改密码失败:" + ret);
                return false;
            }
            return true;
        }
    }
}
