using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using ToolCore;
using VideoNetSDK;
using static VideoNetSDK.GlobalMembersVideoNetClient;
using static VideoNetSDK.GlobalMembersVideoNetClient_Common;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 参数配置 (008 ParameterConfigControl): finds devices with the SDK probe (EasyFocuViewModel
    /// pattern; port 7070 for DevType 0, else 5555, as MainViewModel) and reads or writes a
    /// device's configuration file (eConfigInf1024) over HTTP, or the P2P tunnel for DevType 2.
    /// </summary>
    public class ParameterConfigViewModel : ViewModelBase
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        private bool _isColse = false;
        /// <summary>
        /// Set when the main window is closing.
        /// </summary>
        public bool isColse
        {
            get => _isColse;
            set => Set(ref _isColse, value);
        }

        private object lockObj = new object();
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeConfigV2S
        {
            get => _tagDeviceProbeConfigV2S;
            set => Set(ref _tagDeviceProbeConfigV2S, value);
        }

        #region 搜索设备
        private bool isDeviceProbeStart { get => DeviceProbeFlags.Get(this); set => DeviceProbeFlags.Set(this, value); }
        /// <summary>
        /// Static, so the delegate handed to native code stays reachable.
        /// </summary>
        static CB_DeviceProbeV2 cB_DeviceProbeV2;
        System.Timers.Timer DeviceProbeTimer;

        /// <summary>
        /// Probes at once and then every second until StopSDeviceProbeTimer.
        /// </summary>
        public void SDeviceProbeTimerReset()
        {
            if (DeviceProbeTimer == null)
            {
                DeviceProbeTimer = new System.Timers.Timer();
                DeviceProbeTimer.Elapsed += new ElapsedEventHandler(OnDeviceProbeTimerEvent);
                DeviceProbeTimer.AutoReset = true;
            }
            DeviceProbeTimer.Stop();
            DeviceProbeTimer.Interval = 100;
            DeviceProbeTimer.Start();
        }

        private void OnDeviceProbeTimerEvent(object sender, ElapsedEventArgs e)
        {
            DeviceProbeTimer.Interval = 1000;
            if (isColse)
                return;
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            ushort port = Locator.Main.DevType == 0 ? (ushort)7070 : (ushort)5555;
            tagDeviceProbePara.m_wBeginPort = port;
            tagDeviceProbePara.m_wEndPort = port;
            try
            {
                if (isDeviceProbeStart == false)
                {
                    cB_DeviceProbeV2 = new CB_DeviceProbeV2(CB_DeviceProbeV2Fun);
                    isDeviceProbeStart = VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbePara, cB_DeviceProbeV2) == 0;
                }
                else
                {
                    VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);
                }
                GC.KeepAlive(cB_DeviceProbeV2);
            }
            catch (Exception ex)
            {
                isDeviceProbeStart = false;
                Logger.Error(ex, "ParameterConfig DeviceProbeStartV2");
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
                var device = new tagDeviceProbeConfigV2Ex((tagDeviceProbeConfigV2)cConfig);
                string ip = Encoding.UTF8.GetString(device.m_bytDevIP).Replace("\0", "");
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    lock (lockObj)
                    {
                        var old = TagDeviceProbeConfigV2S.FirstOrDefault(d => d.m_szSerialNum == device.m_szSerialNum);
                        if (old == null)
                            TagDeviceProbeConfigV2S.Add(device);
                        else if (Encoding.UTF8.GetString(old.m_bytDevIP).Replace("\0", "") != ip)
                            TagDeviceProbeConfigV2S[TagDeviceProbeConfigV2S.IndexOf(old)] = device;
                    }
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "ParameterConfig CB_DeviceProbeV2Fun");
            }
        }

        public void StopSDeviceProbeTimer()
        {
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Stop();
        }

        public void DeviceProbeStopV2()
        {
            try
            {
                StopSDeviceProbeTimer();
                DeviceProbeFlags.Stop();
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
                    TagDeviceProbeConfigV2S.Clear();
                }
                DeviceProbeStopV2();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "StopAllDevice");
            }
        }
        #endregion

        #region 配置文件
        /// <summary>
        /// Saves the device's configuration file to fileName; 0 on success.
        /// </summary>
        public int DownLoadINIFile(tagDeviceProbeConfigV2Ex device, string fileName)
        {
            return LoggedIn(device, () => Locator.Main.DownLoadINIFile(device, fileName, eTransferFileType.eConfigInf1024));
        }

        /// <summary>
        /// Runs job on the device. The P2P transfer of DevType 2 goes through the device's hUser,
        /// which the LAN probe leaves at -1, so the device is logged in by its DID for the job.
        /// </summary>
        private int LoggedIn(tagDeviceProbeConfigV2Ex device, Func<int> job)
        {
            if (Locator.Main.DevType != 2)
                return job();
            int ret = Locator.Main.DeviceLogin(device);
            if (ret != 0)
                return ret;
            try
            {
                return job();
            }
            finally
            {
                Locator.Main.DeviceLogout(device);
            }
        }

        /// <summary>
        /// Writes the text of fileName (system code page) to the device as its configuration file;
        /// 0 on success.
        /// </summary>
        public int UpLoadINIFile(tagDeviceProbeConfigV2Ex device, string fileName)
        {
            try
            {
                string fileData = File.ReadAllText(fileName, Encoding.Default);
                if (string.IsNullOrEmpty(fileData))
                    return -2;
                if (Locator.Main.DevType == 2)
                    return LoggedIn(device, () => TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUploadP2P(device, eTransferFileType.eConfigInf1024, fileData));
                return TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUpload(device, eTransferFileType.eConfigInf1024, fileData);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "UpLoadINIFile");
                return -1;
            }
        }
        #endregion
    }
}
