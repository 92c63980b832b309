using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using ToolCore;
using ToolModels;
using VideoNetSDK;
using static VideoNetSDK.GlobalMembersVideoNetClient;
using static VideoNetSDK.GlobalMembersVideoNetClient_Common;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// nvr 设置界面 (003, 008 NVRSetControl): SDK lifecycle as in EasyFocuViewModel, the NVRs the
    /// probe finds, and the NVR customisation (NVRSetDataMode), kept in INI.WpfNVRSetAppConfig
    /// section [NVRSet] and read from / written to a device as files over its HTTP interface:
    /// the NVR parameter file (NVRSetParameterControl1's INI; channel and POE counts in
    /// [FunctionCustomized] ChnMaxNum / POEPortNum) as eTransferFileTypeCustomConfigFileAll, the
    /// images as their logo / picture file types.
    /// </summary>
    public class NVRSetViewModle : ViewModelBase
    {
        private const string IniSection = "NVRSet";

        private ObservableCollection<DeviceConfigV2Ex> _deviceConfigV2S = new ObservableCollection<DeviceConfigV2Ex>();
        /// <summary>
        /// Found NVRs, for the device list.
        /// </summary>
        public ObservableCollection<DeviceConfigV2Ex> DeviceConfigV2S
        {
            get => _deviceConfigV2S;
            set => Set(ref _deviceConfigV2S, value);
        }
        /// <summary>
        /// The probe replies behind DeviceConfigV2S, by serial number (the file transfer takes them).
        /// </summary>
        private Dictionary<string, tagDeviceProbeConfigV2Ex> probed = new Dictionary<string, tagDeviceProbeConfigV2Ex>();
        private object lockObj = new object();

        private NVRSetDataMode _nVRSetDataMode = new NVRSetDataMode();
        public NVRSetDataMode nVRSetDataMode
        {
            get => _nVRSetDataMode;
            set => Set(ref _nVRSetDataMode, value);
        }

        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// The SDK start-up and clean-up are process-wide; EasyFocuViewModel's are used.
        /// </summary>
        public bool VideoNetClient_Start() => Locator.EasyFocuView.VideoNetClient_Start();

        public void VideoNetClient_Stop() => Locator.EasyFocuView.VideoNetClient_Stop();

        /// <summary>
        /// Reads the settings saved by SetNVRSetAppConfig; a missing key reads as empty.
        /// </summary>
        public void GetNVRSetAppConfig()
        {
            string file = INI.WpfNVRSetAppConfig;
            var m = new NVRSetDataMode();
            m.logoImagePtah = INI.ReadIni(IniSection, "logoImagePtah", file);
            m.startImagePtah = INI.ReadIni(IniSection, "startImagePtah", file);
            m.channelImagePtah = INI.ReadIni(IniSection, "channelImagePtah", file);
            m.WeblogoImagePtah = INI.ReadIni(IniSection, "WeblogoImagePtah", file);
            m.webImagePtah = INI.ReadIni(IniSection, "webImagePtah", file);
            m.channelCountSet = INI.ReadIni(IniSection, "channelCountSet", file);
            m.POECountSet = INI.ReadIni(IniSection, "POECountSet", file);
            m.setParameterPtah = INI.ReadIni(IniSection, "setParameterPtah", file);
            nVRSetDataMode = m;
        }

        public void SetNVRSetAppConfig()
        {
            string file = INI.WpfNVRSetAppConfig;
            var m = nVRSetDataMode;
            INI.WriteIni(IniSection, "logoImagePtah", m.logoImagePtah ?? "", file);
            INI.WriteIni(IniSection, "startImagePtah", m.startImagePtah ?? "", file);
            INI.WriteIni(IniSection, "channelImagePtah", m.channelImagePtah ?? "", file);
            INI.WriteIni(IniSection, "WeblogoImagePtah", m.WeblogoImagePtah ?? "", file);
            INI.WriteIni(IniSection, "webImagePtah", m.webImagePtah ?? "", file);
            INI.WriteIni(IniSection, "channelCountSet", m.channelCountSet ?? "", file);
            INI.WriteIni(IniSection, "POECountSet", m.POECountSet ?? "", file);
            INI.WriteIni(IniSection, "setParameterPtah", m.setParameterPtah ?? "", file);
        }

        #region 搜索设备
        private bool isDeviceProbeStart = false;
        /// <summary>
        /// Static, so the delegate handed to native code stays reachable.
        /// </summary>
        static CB_DeviceProbeV2 cB_DeviceProbeV2;

        /// <summary>
        /// Starts the probe on the first call and refreshes it on later ones (the screen calls it
        /// on a timer while shown).
        /// </summary>
        public void DeviceProbeRefresh()
        {
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;
            tagDeviceProbePara.m_wEndPort = 5555;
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
                Logger.Error(ex, "NVR DeviceProbeRefresh");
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
                var tag = new tagDeviceProbeConfigV2Ex((tagDeviceProbeConfigV2)cConfig);
                var device = new DeviceConfigV2Ex(tag);
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    lock (lockObj)
                    {
                        probed[device.SerialNum ?? ""] = tag;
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
                Logger.Error(ex, "NVR CB_DeviceProbeV2Fun");
            }
        }
        #endregion

        #region 读写设备
        private const string Customized = "FunctionCustomized";

        private tagDeviceProbeConfigV2Ex Login(DeviceConfigV2Ex device)
        {
            TestItemHTTPHeler.Instance.SetUesr(string.IsNullOrEmpty(device.User) ? "admin" : device.User, device.Pssw ?? "");
            lock (lockObj)
            {
                probed.TryGetValue(device.SerialNum ?? "", out var tag);
                return tag;
            }
        }

        /// <summary>
        /// Reads the device's NVR parameter file into INI.NVRSetFiles\{serial}.ini and takes its
        /// channel and POE counts; true on success.
        /// </summary>
        public bool GetNVRSet(DeviceConfigV2Ex device)
        {
            var tag = Login(device);
            if (tag == null)
                return false;
            try
            {
                int ret = TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(tag, eTransferFileType.eTransferFileTypeCustomConfigFileAll, out string fileData);
                if (ret != 0 || string.IsNullOrEmpty(fileData))
                {
                    Logger.Info($"读取NVR参数失败 {device.DevIP} Status={ret}");
                    return false;
                }
                Directory.CreateDirectory(INI.NVRSetFiles);
                string file = INI.NVRSetFiles + device.SerialNum + ".ini";
                File.WriteAllText(file, fileData, Encoding.Default);
                nVRSetDataMode.setParameterPtah = file;
                nVRSetDataMode.channelCountSet = INI.ReadIni(Customized, NVRParameterSeting.ChnMaxNum, file);
                nVRSetDataMode.POECountSet = INI.ReadIni(Customized, NVRParameterSeting.POEPortNum, file);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetNVRSet");
                return false;
            }
        }

        /// <summary>
        /// Writes the parameter file (with the channel and POE counts put in) and each chosen
        /// image to the device; true when something was sent and every transfer succeeded.
        /// </summary>
        public bool SetNVRSet(DeviceConfigV2Ex device)
        {
            var tag = Login(device);
            if (tag == null)
                return false;
            var m = nVRSetDataMode;
            bool sent = false;
            bool isOK = true;
            try
            {
                if (!string.IsNullOrEmpty(m.setParameterPtah))
                {
                    if (!string.IsNullOrEmpty(m.channelCountSet))
                        INI.WriteIni(Customized, NVRParameterSeting.ChnMaxNum, m.channelCountSet, m.setParameterPtah);
                    if (!string.IsNullOrEmpty(m.POECountSet))
                        INI.WriteIni(Customized, NVRParameterSeting.POEPortNum, m.POECountSet, m.setParameterPtah);
                    string text = File.ReadAllText(m.setParameterPtah, Encoding.Default);
                    isOK &= Upload(tag, eTransferFileType.eTransferFileTypeCustomConfigFileAll, text);
                    sent = true;
                }
                var images = new[]
                {
                    (m.logoImagePtah, eTransferFileType.eTransferFileTypeMenuLogo),
                    (m.startImagePtah, eTransferFileType.eTransferFileTypeStartupLogo),
                    (m.channelImagePtah, eTransferFileType.eTransferFileTypeChannelLogo),
                    (m.WeblogoImagePtah, eTransferFileType.eTransferWebLogoPicture),
                    (m.webImagePtah, eTransferFileType.eTransferWebBackgroundPicture),
                };
                foreach (var (path, type) in images)
                {
                    if (string.IsNullOrEmpty(path))
                        continue;
                    byte[] buffer = File.ReadAllBytes(path);
                    isOK &= Upload(tag, type, Base64Helper.ConvertToBase64(buffer, buffer.Length));
                    sent = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SetNVRSet");
                return false;
            }
            return sent && isOK;
        }

        private bool Upload(tagDeviceProbeConfigV2Ex tag, eTransferFileType type, string data)
        {
            int ret = TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUpload(tag, type, data);
            if (ret != 0)
                Logger.Info($"NVR上传 {type} 失败 Status={ret}");
            return ret == 0;
        }
        #endregion

        /// <summary>
        /// Stops the device probe and empties the device list.
        /// </summary>
        public void StopAllDevice()
        {
            try
            {
                lock (lockObj)
                {
                    DeviceConfigV2S.Clear();
                    probed.Clear();
                }
                VideoNetClient_DeviceProbeStopV2();
                isDeviceProbeStart = false;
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
    }
}
