using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BelnoLix;
using ToolControls;
using ToolCore;
using ToolModels;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// The members the other MainViewModel parts, the apps and the sibling view models call:
    /// bound properties, probe / online / wait timers, the test dispatch and the P2P automatic
    /// loop, cloud logons and imports, result files, the DevType 1 (VideoRenderer) session and the
    /// dialogs raised from worker tasks.
    /// </summary>
    public partial class MainViewModel : ViewModelBase
    {
        public const string OEM = "OEM";
        public const string L4K = INI._L4K;
        /// <summary>
        /// Compared with the lower-cased LogoTab setting (isLogoMeg).
        /// </summary>
        public const string Logo1 = "bratetec";

        /// <summary>
        /// UART bytes from the device (the face-lock board), handed to UartReceivedData.
        /// </summary>
        public delegate void DataDelegate(byte[] buffer, int length);

        ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        #region 属性
        public string UpgradeFile
        {
            get => _upgradeFile;
            set => Set(ref _upgradeFile, value);
        }
        public bool IsUpgradeFile
        {
            get => _isUpgradeFile;
            set => Set(ref _isUpgradeFile, value);
        }
        /// <summary>
        /// Setting a uid file starts reading it in the background (GetTuyaData).
        /// </summary>
        public string UidFile
        {
            get => _UidFile;
            set
            {
                Set(ref _UidFile, value);
                GetTuyaData();
            }
        }
        public string szSoftwareVersion
        {
            get => _szSoftwareVersion;
            set => Set(ref _szSoftwareVersion, value);
        }
        public BitmapImage TargetBitmap
        {
            get => m_TargetBitmap;
            set => Set(ref m_TargetBitmap, value);
        }
        public BelnoLix.FaceLock faceLock
        {
            get => _faceLock;
            set => Set(ref _faceLock, value);
        }
        public WHDevInfo wHDevInfo
        {
            get => _wHDevInfo;
            set => Set(ref _wHDevInfo, value);
        }
        public bool? isReadTuyaData
        {
            get => _isReadTuyaData;
            set => Set(ref _isReadTuyaData, value);
        }
        public CategoryInfo SelICCIDInfo
        {
            get => _SelICCIDInfo;
            set => Set(ref _SelICCIDInfo, value);
        }
        public string DevTypeID
        {
            get => devTypeID;
            set => Set(ref devTypeID, value);
        }
        public string DevTypeName
        {
            get => devTypeName;
            set => Set(ref devTypeName, value);
        }
        public int nDevChan
        {
            get => _bytDevChan;
            set => Set(ref _bytDevChan, value);
        }
        #endregion

        #region 定时器
        /// <summary>
        /// First tick after 100 ms, then every second until StopSDeviceProbeTimer.
        /// </summary>
        public void SDeviceProbeTimerReset()
        {
            if (DeviceProbeTimer == null)
            {
                DeviceProbeTimer = new System.Timers.Timer();
                DeviceProbeTimer.Elapsed += OnDeviceProbeTimerEvent;
                DeviceProbeTimer.AutoReset = true;
            }
            DeviceProbeTimer.Stop();
            DeviceProbeTimer.Interval = 100;
            isProbe = true;
            DeviceProbeTimer.Start();
        }

        /// <summary>
        /// DevType 0 probes the LAN, DevType 2 fetches the P2P device list; DevType 1 devices are
        /// found by the VideoRenderer itself.
        /// </summary>
        private void OnDeviceProbeTimerEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            DeviceProbeTimer.Interval = 1000;
            if (!isProbe)
            {
                return;
            }
            if (ClassAppConfig.DevType == 0)
            {
                DeviceProbeStartV2();
            }
            else if (ClassAppConfig.DevType == 2)
            {
                GetDevListP2P();
            }
        }

        public void StopSDeviceProbeTimer()
        {
            DeviceProbeTimer?.Stop();
            isProbe = false;
        }

        /// <summary>
        /// The first check runs after 5 s, later ones every 1.5 s (as EasyFocuViewModel).
        /// </summary>
        public void DeviceIsOnlineTimerTimerReset()
        {
            nOnline = 0;
            if (DeviceIsOnlineTimer == null)
            {
                DeviceIsOnlineTimer = new System.Timers.Timer();
                DeviceIsOnlineTimer.Elapsed += OnDeviceIsOnlineTimerEvent;
                DeviceIsOnlineTimer.AutoReset = true;
            }
            DeviceIsOnlineTimer.Stop();
            DeviceIsOnlineTimer.Interval = 5000;
            DeviceIsOnlineTimer.Start();
        }

        /// <summary>
        /// Two offline answers in a row close the current device and take it off the lists.
        /// </summary>
        private void OnDeviceIsOnlineTimerEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            DeviceIsOnlineTimer.Interval = 1500;
            if (isOnlineTimer)
            {
                return;
            }
            isOnlineTimer = true;
            try
            {
                var cur = CurtagDeviceConfigV2;
                if (cur != null && cur.hUser != new IntPtr(-1))
                {
                    string ip = Encoding.UTF8.GetString(cur.m_bytDevIP).Replace("\0", "");
                    int isonline = GlobalMembersVideoNetClient.VideoNetClient_DeviceIsOnline(ip, cur.m_wCmdPort, 500);
                    nOnline = isonline == 1 ? nOnline + 1 : 0;
                    if (nOnline >= 2)
                    {
                        string msg = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_9") ?? "";
                        SendLog(msg.Replace("{nOnline}", nOnline.ToString()), (int)LogType.Warn);
                        StopDeviceIsOnlineTimer();
                        DelTagDeviceProbeLogingV2S(cur);
                        DelDeviceProbeList(cur);
                        CurDeviceConfigV2IsLost = true;
                        CurtagDeviceConfigV2 = null;
                    }
                }
                else
                {
                    StopDeviceIsOnlineTimer();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnDeviceIsOnlineTimerEvent");
            }
            isOnlineTimer = false;
        }

        public void StopDeviceIsOnlineTimer()
        {
            DeviceIsOnlineTimer?.Stop();
            nOnline = 0;
        }

        /// <summary>
        /// After a pass with no device left, nWait counts down 17 s; while it is above 0 the device
        /// that just passed is not taken into the list again.
        /// </summary>
        public void WaitDeviceTimerTimerReset()
        {
            if (waitDeviceTimer == null)
            {
                waitDeviceTimer = new System.Timers.Timer(1000);
                waitDeviceTimer.Elapsed += (s, e) =>
                {
                    if (--nWait <= 0)
                    {
                        StopWaitDeviceTimer();
                    }
                };
            }
            waitDeviceTimer.Stop();
            nWait = 17;
            isWait = true;
            waitDeviceTimer.Start();
        }

        public void StopWaitDeviceTimer()
        {
            waitDeviceTimer?.Stop();
            isWait = false;
        }
        #endregion

        #region 探测与设备
        /// <summary>
        /// VideoNetClient event callback (subscribed in StreamOpen). Event 2 with no parameters is the loss
        /// of the user session of the current device.
        /// </summary>
        private int CB_UserEvent(IntPtr hUser, uint dwEventType, uint dwParam1, uint dwParam2, uint dwParam3, uint dwUserData)
        {
            if (dwEventType == 2 && dwParam1 == 0 && dwParam2 == 0 && dwParam3 == 0)
            {
                var cur = CurtagDeviceConfigV2;
                if (cur != null && cur.hUser == hUser)
                {
                    CurDeviceConfigV2IsLost = true;
                    Logger.Info("CB_UserEvent: 设备连接断开 " + cur.m_bytP2PUUID);
                }
            }
            return 0;
        }

        /// <summary>
        /// NeedDeviceType empty: every device. Otherwise a comma list of type names or hex device
        /// types; the device passes when its type name contains an entry or its hex type equals one.
        /// </summary>
        private bool isNeedDeviceType(tagDeviceProbeConfigV2Ex tag)
        {
            if (string.IsNullOrWhiteSpace(NeedDeviceType))
            {
                return true;
            }
            string typeHex = tag.m_bytDevType.ToString("X");
            string typeName = (tag.m_szTypeName ?? "").ToUpper();
            foreach (string s in NeedDeviceType.Split(new[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string need = s.Trim().ToUpper();
                if (need.Length > 0 && (typeHex == need || typeName.Contains(need)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 1 when upgrading is on and the upgrade file is meant for this model (its name holds the
        /// device's type name), so the device's version must be checked; otherwise 0.
        /// </summary>
        private int isNeedUpgradeFileAddTypeName(tagDeviceProbeConfigV2Ex tag, string upgradeFile, bool isUpgradeFile)
        {
            if (!isUpgradeFile || string.IsNullOrWhiteSpace(upgradeFile) || string.IsNullOrWhiteSpace(tag.m_szTypeName))
            {
                return 0;
            }
            return Path.GetFileNameWithoutExtension(upgradeFile).ToUpper().Contains(tag.m_szTypeName.Trim().ToUpper()) ? 1 : 0;
        }

        /// <summary>
        /// 1 when the upgrade file is meant for this model and its name does not hold the device's
        /// current version (the file carries its version in the name).
        /// </summary>
        private int isNeedUpgrade(tagDeviceProbeConfigV2Ex tag, string upgradeFile, bool isUpgradeFile)
        {
            if (isNeedUpgradeFileAddTypeName(tag, upgradeFile, isUpgradeFile) != 1 || string.IsNullOrWhiteSpace(tag.m_bytDeviceVersion))
            {
                return 0;
            }
            return Path.GetFileNameWithoutExtension(upgradeFile).Contains(tag.m_bytDeviceVersion.Trim()) ? 0 : 1;
        }

        /// <summary>
        /// Queues a device for the firmware upgrade (once per session, by MAC and DID) and starts the
        /// upgrade worker when it is idle.
        /// </summary>
        private void AddUpgradeList(tagDeviceProbeConfigV2Ex tag)
        {
            string mac = ToolStatics.Instance.GetMacEx(tag.m_bytDevMac);
            lock (_tagDeviceProbeConfigV2SUpgrade)
            {
                if (_tagDeviceProbeConfigV2SUpgrade.Any(t => ToolStatics.Instance.GetMacEx(t.m_bytDevMac) == mac && t.m_bytP2PUUID == tag.m_bytP2PUUID))
                {
                    return;
                }
                _tagDeviceProbeConfigV2SUpgrade.Add(tag);
            }
            if (!isOperateUpgradeList)
            {
                isOperateUpgradeList = true;
                Task.Factory.StartNew(UpgradeListRun);
            }
        }

        /// <summary>
        /// Upgrades every queued device not yet handled (isTest marks a handled queue entry).
        /// </summary>
        private void UpgradeListRun()
        {
            try
            {
                while (true)
                {
                    tagDeviceProbeConfigV2Ex tag;
                    lock (_tagDeviceProbeConfigV2SUpgrade)
                    {
                        tag = _tagDeviceProbeConfigV2SUpgrade.FirstOrDefault(t => !t.isTest);
                        if (tag == null)
                        {
                            break;
                        }
                        tag.isTest = true;
                    }
                    string name = tag.m_bytP2PUUID + " " + ToolStatics.Instance.GetMacEx(tag.m_bytDevMac);
                    SendLog(name + " " + UpgradeFile + " " + tag.m_bytDeviceVersion, (int)LogType.Start);
                    int ret = UpgradeOne(tag);
                    SendLog(name + " " + LangHelper.GetResource(ret == 0 ? "ToolCore_ToolStatics_Success" : "ToolCore_ToolStatics_Fail") + " " + ret, ret == 0 ? (int)LogType.Ftpinfo : (int)LogType.Warn);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "UpgradeListRun");
            }
            isOperateUpgradeList = false;
        }

        /// <summary>
        /// Logs in, uploads the upgrade file through the SDK file transfer and logs out. 0 when the
        /// whole file was taken, -2 without the file, else the SDK status or -1 on a stalled upload.
        /// </summary>
        private int UpgradeOne(tagDeviceProbeConfigV2Ex tag)
        {
            string file = INI.UpgradePath + UpgradeFile;
            if (!File.Exists(file))
            {
                return -2;
            }
            uint fileLen = (uint)new FileInfo(file).Length;
            IntPtr hUser = new IntPtr(-1);
            IntPtr hFile = new IntPtr(-1);
            int ret = -1;
            if (ClassAppConfig.DevType == 2)
            {
                ret = DeviceLogin(tag, out hUser);
                if (ret != 0)
                {
                    return ret;
                }
                tagZWP2P_FileUploadPara para = new tagZWP2P_FileUploadPara();
                para.eFileType = eZWP2PTransferFileType.eZWP2PFileSystemUpdate;
                para.strLocalFilePath = file;
                para.strRemoteFilePath = UpgradeFile;
                ret = ZWP2PVNClient_FileUploadConnect(ref hFile, hUser, para);
                if (ret == 0)
                {
                    lock (uPGRADE_PACKAGEDic) { uPGRADE_PACKAGEDic[hFile] = new UPGRADE_PACKAGE(); }
                    P2PUpgradeUploadCallback = (h, state, user) => { SetUpgradeState(h, state.dwUploadSize, state.dwStatus); return 0; };
                    ZWP2PVNClient_FileUploadCB(hFile, P2PUpgradeUploadCallback, 0);
                    ZWP2PVNClient_FileUploadControl(hFile, eZWP2PFileTransferControl.eZWP2PFileTransferStart);
                    ret = WaitUpgradeUpload(hFile, fileLen);
                    ZWP2PVNClient_FileUploadDisconnect(hFile);
                }
                DeviceLogout(hUser);
            }
            else if (ClassAppConfig.DevType == 0)
            {
                ret = DeviceLogin(tag, out hUser);
                if (ret != 0)
                {
                    return ret;
                }
                tagFileUploadPara para = new tagFileUploadPara();
                para.eFileType = eTransferFileType.eUpdateFile;
                para.strLocalFilePath = file;
                para.strRemoteFilePath = UpgradeFile;
                ret = GlobalMembersVNCIU.VNCIU_FileUploadConnect(out hFile, hUser, ref para);
                if (ret == 0)
                {
                    lock (uPGRADE_PACKAGEDic) { uPGRADE_PACKAGEDic[hFile] = new UPGRADE_PACKAGE(); }
                    UpgradeUploadCallback = (h, state, user) => { SetUpgradeState(h, state.dwUploadSize, state.dwStatus); return 0; };
                    GlobalMembersVNCIU.VNCIU_FileUploadCB(hFile, UpgradeUploadCallback, 0);
                    GlobalMembersVNCIU.VNCIU_FileUploadControl(hFile, eFileTransferControl.eFileTransferStart);
                    ret = WaitUpgradeUpload(hFile, fileLen);
                    GlobalMembersVNCIU.VNCIU_FileUploadDisconnect(hFile);
                }
                DeviceLogout(hUser);
            }
            lock (uPGRADE_PACKAGEDic) { uPGRADE_PACKAGEDic.Remove(hFile); }
            return ret;
        }

        private void SetUpgradeState(IntPtr hFile, uint uploadSize, uint status)
        {
            lock (uPGRADE_PACKAGEDic)
            {
                if (uPGRADE_PACKAGEDic.TryGetValue(hFile, out UPGRADE_PACKAGE package))
                {
                    package.UploadSize = uploadSize;
                    package.UploadStatus = status;
                }
            }
        }

        /// <summary>
        /// Waits until the reported size reaches the file length; 60 s without progress is a failure.
        /// </summary>
        private int WaitUpgradeUpload(IntPtr hFile, uint fileLen)
        {
            uint lastSize = 0;
            DateTime lastProgress = DateTime.Now;
            while ((DateTime.Now - lastProgress).TotalSeconds < 60)
            {
                Thread.Sleep(100);
                UPGRADE_PACKAGE package;
                lock (uPGRADE_PACKAGEDic)
                {
                    if (!uPGRADE_PACKAGEDic.TryGetValue(hFile, out package))
                    {
                        return -1;
                    }
                }
                if (package.UploadSize >= fileLen)
                {
                    package.UploadPercent = 100;
                    return 0;
                }
                if (package.UploadSize != lastSize)
                {
                    lastSize = package.UploadSize;
                    lastProgress = DateTime.Now;
                    package.UploadPercent = (int)(100L * lastSize / Math.Max(fileLen, 1u));
                }
            }
            return -1;
        }

        /// <summary>
        /// typeHex/typeName/chan come from the opened device; with isSetType (no NeedDeviceType
        /// filter) they also become the current device type used for the work order parameters.
        /// </summary>
        private void SetDevTypeID(string typeHex, string typeName, byte chan, string classification, bool isSetType)
        {
            devTypeIDTmp = typeHex;
            devTypeNameTmp = typeName;
            devTypedevClassification = classification;
            if (isSetType)
            {
                DevTypeID = typeHex;
                DevTypeName = typeName;
                if (chan > 0)
                {
                    nDevChan = chan;
                }
            }
        }

        /// <summary>
        /// Sets the microphone volume of the current device; 0 or unparsable gives 90 (as MoreViewModel).
        /// </summary>
        private void VolumeChange(string MICVolume)
        {
            var tag = CurtagDeviceConfigV2;
            if (tag == null || (int)tag.hUser < 0)
            {
                Logger.Info("连接异常 VolumeChange");
                return;
            }
            int.TryParse(MICVolume, out int iMICVolume);
            if (iMICVolume == 0)
            {
                iMICVolume = 90;
            }
            if (DevType == 2)
            {
                TestItemHTTPHeler.Instance.ZWP2SetCUICommonConfig_Audio(tag, iMICVolume);
            }
            else if (DevType == 0)
            {
                TestItemHTTPHeler.Instance.SetCUICommonConfig_Audio(tag, iMICVolume);
            }
        }

        /// <summary>
        /// P2P counterpart of DelTagDeviceProbeLogingV2S: log out, clear the test flag, drop it from
        /// the logged-in list.
        /// </summary>
        private void DelTagDeviceProbeLogingV2SP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfig)
        {
            if (tagDeviceProbeConfig == null)
            {
                return;
            }
            P2P_UserLogOutOne(tagDeviceProbeConfig);
            tagDeviceProbeConfig.isTest = false;
            TagDeviceProbeLogingV2S.Remove(tagDeviceProbeConfig);
        }

        private void closeMemoryFileFile()
        {
            if (cMemoryFile != null)
            {
                cMemoryFile.close();
                cMemoryFile = null;
            }
        }

        /// <summary>
        /// The board section name of the device's parameter files, e.g. "BoardID-20ae".
        /// </summary>
        private string GetBoardID(tagDeviceProbeConfigV2Ex tag)
        {
            if (string.IsNullOrWhiteSpace(tag.BoardType))
            {
                return "";
            }
            return "BoardID-" + tag.BoardType.Trim().ToLower();
        }

        /// <summary>
        /// Merges the template into the downloaded device file: every key of every template
        /// section, except "BoardID-*" sections of other boards. The changes go to strNIFileLog.
        /// </summary>
        private void UpDataINIFile(string strFile, string strTemplate, string strBoardID)
        {
            StringBuilder log = new StringBuilder();
            foreach (string section in INI.ReadIniFileSections(strTemplate))
            {
                if (section.StartsWith("BoardID-", StringComparison.OrdinalIgnoreCase) && !string.Equals(section, strBoardID, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                foreach (var kv in INI.ReadKeysValue(section, strTemplate))
                {
                    if (INI.ReadValue(strFile, section, kv.Key) != kv.Value)
                    {
                        INI.UpdateValueManual(strFile, section, kv.Key, kv.Value);
                        log.Append($"[{section}]{kv.Key}={kv.Value};");
                    }
                }
            }
            strNIFileLog = log.ToString();
        }

        /// <summary>
        /// Restarts the LAN probe so it is bound afresh to the station's current network.
        /// </summary>
        private void ReSetCastAddr()
        {
            if (ClassAppConfig.DevType == 0 && isDeviceProbeStart)
            {
                DeviceProbeFlags.Stop();
                isDeviceProbeStart = false;
            }
        }
        #endregion

        #region 测试分派
        /// <summary>
        /// Runs one test item on a DevType 0 / 2 device and returns its pass (as MoreViewModel.TestOne).
        /// </summary>
        public bool SendTestCmdAsync(tagDeviceProbeConfigV2Ex tag, TestitemModel testitemModel)
        {
            if (tag == null || testitemModel == null || tag.hUser == new IntPtr(-1))
            {
                return false;
            }
            try
            {
                if (testitemModel.NO.StartsWith("0001") && !string.IsNullOrEmpty(testitemModel.FileName))
                {
                    UpgradeDeviceFile(tag, testitemModel);
                    DevTestInfo(testitemModel);
                    return testitemModel.IsPass;
                }
                if (testitemModel.NO.StartsWith("0002") && !string.IsNullOrEmpty(testitemModel.FileName))
                {
                    return PrintTestitem(tag, testitemModel);
                }
                switch (testitemModel.NO)
                {
                    case "00000001":
                        GetDID(tag.m_bytP2PUUID, testitemModel);
                        break;
                    case "00000002":
                        GetAuthState(tag, testitemModel);
                        break;
                    case "00000006":
                        WIFINetworkIPAddress(tag, testitemModel);
                        break;
                    case "00000018":
                    case "00000019":
                    case "00000020":
                        Get_DevTest4G(tag, testitemModel);
                        break;
                    case "00000023":
                        Get_DevTest(tag, testitemModel);
                        // The device restarts after the factory reset; the automatic loop waits for it.
                        isFactoryDefault = testitemModel.IsPass;
                        break;
                    case "00000026":
                        Get_DevTestEx(tag, testitemModel);
                        break;
                    case "00000036":
                        if (!string.IsNullOrEmpty(testitemModel.FileName))
                        {
                            CalibrateFile = INI.GetnewDetectDirOperate(testitemModel.FileName);
                            GetCalibrateData();
                            testitemModel.FileData = _CalibrateData;
                        }
                        Get_DevTest(tag, testitemModel);
                        break;
                    default:
                        Get_DevTest(tag, testitemModel);
                        break;
                }
            }
            catch (Exception ex)
            {
                testitemModel.IsPass = false;
                Logger.Error(ex, "SendTestCmdAsync");
            }
            return testitemModel.IsPass;
        }

        /// <summary>
        /// DevType 1 (VideoRenderer) variant of SendTestCmdAsync.
        /// </summary>
        public bool SendTestCmdAsyncEx(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel)
        {
            if (deviceConfig == null || testitemModel == null || videoRenderer == null)
            {
                return false;
            }
            try
            {
                switch (testitemModel.NO)
                {
                    case "00000003":
                        // Version check against the version set for this run (L4K L4KVersion).
                        string version = string.IsNullOrEmpty(videoRenderer.classECLoginInfo?.Version) ? deviceConfig.DeviceVersion : videoRenderer.classECLoginInfo.Version;
                        testitemModel.IsPass = !string.IsNullOrEmpty(version) && version == szSoftwareVersion;
                        SendLog(version + " / " + szSoftwareVersion, MessageType3.Pass);
                        DevTestInfo(testitemModel);
                        break;
                    case "00000013":
                        GetPTZWH(deviceConfig, testitemModel, false);
                        break;
                    case "00000011":
                        // Speaker: audio opened at full volume, the operator answers (as TestVoiceSpeak on the other types).
                        TestVoiceSpeakEx(testitemModel);
                        break;
                    case "04010003":
                        if (string.IsNullOrEmpty(testitemModel.FileName))
                        {
                            goto default;
                        }
                        testitemModel.IsPass = false;
                        FaceLock_OTA(deviceConfig, testitemModel);
                        DevTestInfo(testitemModel);
                        break;
                    case "04010004":
                        FaceLock_FactoryTest(testitemModel);
                        DevTestInfo(testitemModel);
                        break;
                    case "04010005":
                        testitemModel.IsPass = isNSAvailable(wHDevInfo.DevSN) && videoRenderer.SendCommandSN(wHDevInfo.DevSN);
                        DevTestInfo(testitemModel);
                        break;
                    case "00000027":
                        testitemModel.IsPass = WriteUidData();
                        DevTestInfo(testitemModel);
                        break;
                    default:
                        Get_DevTestWHEx(deviceConfig, testitemModel);
                        break;
                }
            }
            catch (Exception ex)
            {
                testitemModel.IsPass = false;
                Logger.Error(ex, "SendTestCmdAsyncEx");
            }
            return testitemModel.IsPass;
        }

        /// <summary>
        /// The PTZ self test (item 00000013) run ahead of the other items: its speed (Parameter1,
        /// 1..10) is set first, then the device is told to run it.
        /// </summary>
        private void PTZRun(tagDeviceProbeConfigV2Ex tag, TestitemModel testitemModel)
        {
            if (tag == null || tag.hUser == new IntPtr(-1))
            {
                return;
            }
            int speed = (int)testitemModel.Parameter1;
            object obj;
            bool isPass = false;
            if (DevType == 2)
            {
                if (speed >= 1 && speed <= 10) TestItemHTTPHeler.Instance.ZWP2SetCUICommonConfig_PTZSpeed(tag, speed);
                isPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tag, testitemModel, out obj);
            }
            else if (DevType == 0)
            {
                if (speed >= 1 && speed <= 10) TestItemHTTPHeler.Instance.SetCUICommonConfig_PTZSpeed(tag, speed);
                isPass = TestItemHTTPHeler.Instance.Get_DevTest(tag, testitemModel, out obj);
            }
            SendLog("PTZ " + LangHelper.GetResource(isPass ? "ToolCore_ToolStatics_Success" : "ToolCore_ToolStatics_Fail"), isPass ? MessageType3.Pass : MessageType3.MsgRed);
        }

        /// <summary>
        /// Asked once before the items of an automatic run: when the algorithm (items 48–51) is not
        /// on the device yet, it is enabled so the device fetches it while the other items run.
        /// </summary>
        private void Get_DevTestalGorithmInfoAutomatic(tagDeviceProbeConfigV2Ex tag, TestitemModel testitemModel)
        {
            object obj = null;
            bool isPass = false;
            if (DevType == 2)
            {
                isPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tag, testitemModel, out obj);
            }
            else if (DevType == 0)
            {
                isPass = TestItemHTTPHeler.Instance.Get_DevTest(tag, testitemModel, out obj);
            }
            AlgorithmInfo info = obj as AlgorithmInfo;
            if (isPass || (info != null && ToolStatics.stringTobool(info.isExistence)))
            {
                return;
            }
            bool enabled = DevType == 2 ? TestItemHTTPHeler.Instance.AlgoEnableConfigP2P(tag, testitemModel)
                : DevType == 0 && TestItemHTTPHeler.Instance.AlgoEnableConfig(tag, testitemModel);
            SendLog(testitemModel.Name + " " + LangHelper.GetResource(enabled ? "ToolCore_ToolStatics_Success" : "ToolCore_ToolStatics_Fail"), enabled ? MessageType3.Pass : MessageType3.MsgRed);
        }

        /// <summary>
        /// The PTZ presets of a test item: its FileName holds Base64 JSON written by the work item editor.
        /// </summary>
        public ClassPTZSet GetClassPTZSet(TestitemModel testitemModel)
        {
            ClassPTZSet set = new ClassPTZSet();
            if (testitemModel == null || string.IsNullOrWhiteSpace(testitemModel.FileName))
            {
                return set;
            }
            try
            {
                var json = Newtonsoft.Json.Linq.JObject.Parse(Base64Helper.ConvertFromBase64(testitemModel.FileName));
                set.position1 = (int?)json["position1"] ?? 0;
                set.position1_U = (int?)json["position1_U"] ?? 0;
                set.position2 = (int?)json["position2"] ?? 0;
                set.position2_U = (int?)json["position2_U"] ?? 0;
                set.position3 = (int?)json["position3"] ?? 0;
                set.position3_U = (int?)json["position3_U"] ?? 0;
                set.times = (int?)json["times"] ?? 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetClassPTZSet");
            }
            return set;
        }

        public void SetclassPTZSet(ClassPTZSet classPTZSetp)
        {
            classPTZSet = classPTZSetp;
        }

        /// <summary>
        /// Reads CalibrateFile into _CalibrateData (Base64), "" when the file is missing.
        /// </summary>
        public void GetCalibrateData()
        {
            _CalibrateData = "";
            if (File.Exists(CalibrateFile))
            {
                byte[] bytes = File.ReadAllBytes(CalibrateFile);
                _CalibrateData = Base64Helper.ConvertToBase64(bytes, bytes.Length);
            }
            else
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_43"), MessageType3.MsgRed);
            }
        }

        /// <summary>
        /// Back to the neutral colour; with isClearPass the results are cleared as well.
        /// </summary>
        private void ResetTestitemModelCollection(bool isClearPass)
        {
            var brush = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
            foreach (TestitemModel item in TestitemModelCollection)
            {
                item.ToolbarBackg = brush;
                if (isClearPass)
                {
                    item.IsPass = false;
                }
            }
        }

        /// <summary>
        /// The automatic run for DevType 2, as AutomaticCmdAsync does it for DevType 0: the P2P device
        /// list comes from the server (probe timer → GetDevListP2P), each device is logged in over
        /// P2P, tested item by item and recorded; the first failing device ends the run.
        /// </summary>
        public void AutomaticCmdAsyncP2P()
        {
            IsAutomaticTest = true;
            bool keepTesting = true;
            bool testisUpload = false;
            while (keepTesting && IsAutomaticTest)
            {
                if (TagDeviceProbeConfigV2S.Count <= 0 || IntPtrs == null || IntPtrs.Count <= 0)
                {
                    if (!isProbe)
                    {
                        SDeviceProbeTimerReset();
                    }
                    Thread.Sleep(1000);
                    continue;
                }
                try
                {
                    tagDeviceProbeConfigV2Ex dev;
                    lock (lockObj)
                    {
                        dev = TagDeviceProbeConfigV2S.FirstOrDefault(t => !t.isTestPass && isNeedDeviceType(t) && (TagDeviceProbeConfigV2S.Count == 1 || CurtagDeviceConfigV2last == null || t.m_bytP2PUUID != CurtagDeviceConfigV2last.m_bytP2PUUID));
                    }
                    if (dev == null)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    ResetTestitemModelCollection(true);
                    SetAutomaticTestText(1);
                    isFactoryDefault = false;
                    ResetTestDevice(dev);
                    int ret = P2P_UserLoginOne(dev, IntPtrs);
                    if (ret != 0)
                    {
                        TagDeviceProbeLogingV2S.Remove(dev);
                        SendLongFError(ret);
                        continue;
                    }
                    CurtagDeviceConfigV2.isTest = true;
                    StopSDeviceProbeTimer();
                    SendLogStart();
                    TestCount++;

                    var testitemModel = new TestitemModel { NO = "00000000" };
                    Get_DevTest(CurtagDeviceConfigV2, testitemModel);
                    if (!testitemModel.IsPass)
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_4"), (int)LogType.Warn);
                        for (int i = 0; i < 6 && IsAutomaticTest; i++)
                        {
                            Thread.Sleep(400);
                        }
                        Get_DevTest(CurtagDeviceConfigV2, testitemModel);
                    }

                    bool isPass = testitemModel.IsPass;
                    if (isPass)
                    {
                        TestitemModel itemPTZ = TestitemModelCollection.FirstOrDefault(t => t.NO == "00000013");
                        bool isSnapshot = TestitemModelCollection.Any(t => t.NO.StartsWith("0001") && !string.IsNullOrEmpty(t.FileName));
                        if (itemPTZ != null && !isSnapshot)
                        {
                            PTZRun(CurtagDeviceConfigV2, NewPTZItem(itemPTZ));
                            itemPTZ = null;
                        }
                        TestitemModel itemAlgo = TestitemModelCollection.FirstOrDefault(t => t.NO == "00000048" || t.NO == "00000049" || t.NO == "00000050" || t.NO == "00000051");
                        if (itemAlgo != null)
                        {
                            Get_DevTestalGorithmInfoAutomatic(CurtagDeviceConfigV2, itemAlgo);
                        }
                        foreach (var item in TestitemModelCollection)
                        {
                            if (!IsAutomaticTest)
                            {
                                isPass = false;
                                break;
                            }
                            if (!SendTestCmdAsync(CurtagDeviceConfigV2, item))
                            {
                                isPass = false;
                                writeTestResultModelFail(CurtagDeviceConfigV2, item);
                                break;
                            }
                            // With snapshots the PTZ test runs right after the first snapshot item.
                            if (itemPTZ != null && item.NO.StartsWith("0001") && !string.IsNullOrEmpty(item.FileName))
                            {
                                PTZRun(CurtagDeviceConfigV2, NewPTZItem(itemPTZ));
                                itemPTZ = null;
                            }
                        }
                    }

                    var cur = CurtagDeviceConfigV2;
                    if (isPass)
                    {
                        PassCount++;
                        SetAutomaticTestText(2);
                        AddTestPassDeviceProbeConfigV2S(cur);
                        testisUpload = false;
                        if (!string.IsNullOrEmpty(UserModel.Name))
                        {
                            Logimportdevices(ref testisUpload, cur, true);
                            Info4GPassSave passSave = AddInfo4GPassSaveInfos(cur, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                            if (!string.IsNullOrEmpty(cur.OMESN))
                            {
                                passSave.deviceSn = cur.OMESN;
                            }
                            Info4GPassSaveWiterData(test4GPassSavemPathFile, Info4GPassSaveInfos);
                            Info4GPassSaveInfos.Clear();
                        }
                        else
                        {
                            AddStrorageDeviceInfos(cur, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                            if (PassCount % 10 == 0)
                            {
                                SaveTestItemsToFile();
                            }
                            SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_6")}{testItemPathFile}", (int)LogType.Ftpinfo);
                        }
                        if (!testisUpload && tagHK_4G_CARD_INFO != null && !string.IsNullOrEmpty(tagHK_4G_CARD_INFO.szIMEI))
                        {
                            AddInfo4GSaveInfos(cur, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                            if (PassCount % 10 == 0)
                            {
                                WiterData(test4GSavemPathFile, Info4GSaveInfos);
                                Info4GSaveInfos.Clear();
                            }
                        }
                        DelTagDeviceProbeLogingV2SP2P(cur);
                        cur.isTestPass = true;
                        DelDeviceProbeList(cur);
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)LogType.Pass);
                        for (int i = 0; i < 20 && isFactoryDefault; i++)
                        {
                            Thread.Sleep(500);
                        }
                        if (TagDeviceProbeConfigV2S.Count <= 0)
                        {
                            SDeviceProbeTimerReset();
                            WaitDeviceTimerTimerReset();
                        }
                    }
                    else
                    {
                        keepTesting = false;
                        SetAutomaticTestText(3);
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)LogType.Error);
                        DelTagDeviceProbeLogingV2SP2P(cur);
                        DelDeviceProbeList(cur);
                        isFail = 3;
                        MessageToastShow(new TestitemModel { NO = "不合格" }, isFail);
                        for (int i = 0; i < 300 && !isStop; i++)
                        {
                            Thread.Sleep(10);
                        }
                        isFail = 0;
                    }
                    CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex(cur);
                    CurtagDeviceConfigV2 = new tagDeviceProbeConfigV2Ex();
                    CurDeviceConfigV2 = null;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "AutomaticCmdAsyncP2P");
                }
            }
            StopTask();
            SDeviceProbeTimerReset();
            if (string.IsNullOrEmpty(UserModel.Name) && PassCount % 10 != 0 && PassCount > 0)
            {
                SaveTestItemsToFile();
            }
            if (!testisUpload && Info4GSaveInfos.Count > 0)
            {
                WiterData(test4GSavemPathFile, Info4GSaveInfos);
                Info4GSaveInfos.Clear();
            }
        }

        /// <summary>
        /// The PTZ item as AutomaticCmdAsync runs it: speed kept in 1..10 unless it is 100.
        /// </summary>
        private TestitemModel NewPTZItem(TestitemModel itemPTZ)
        {
            var item = new TestitemModel { NO = "00000013", Parameter1 = itemPTZ.Parameter1 };
            if (item.Parameter1 != 100)
            {
                item.Parameter1 = Math.Min(Math.Max(item.Parameter1, 1), 10);
            }
            return item;
        }
        #endregion

        #region 云登录
        /// <summary>
        /// Cloud storage account of the user; 0 when the login gave a token.
        /// </summary>
        public int GetCloudLogon(UserModel userModel)
        {
            StorageUserModel user = StorageHTTPHeler.Instance.GetCloudLogon(userModel, out int error);
            bool ok = user != null && !string.IsNullOrEmpty(user.token);
            storageUserCloud = ok ? user : new StorageUserModel();
            SendLog(LangHelper.GetResource(ok ? "ToolViewModels_UseInfo_MG_5" : "ToolViewModels_UseInfo_MG_4"), ok ? MessageType3.Pass : MessageType3.MsgRed);
            return ok ? 0 : (error != 0 ? error : -1);
        }

        public void GetFlowLogon(UserModel userModel)
        {
            StorageUserModel user = StorageHTTPHeler.Instance.GetFlowLogon(userModel);
            bool ok = user != null && !string.IsNullOrEmpty(user.token);
            storageUserFlow = ok ? user : new StorageUserModel();
            SendLog(LangHelper.GetResource(ok ? "ToolViewModels_UseInfo_MG_8" : "ToolViewModels_UseInfo_MG_7"), ok ? MessageType3.Pass : MessageType3.MsgRed);
        }

        public int Get4GSaveLogon(UserModel userModel)
        {
            StorageUserModel user = StorageHTTPHeler.Instance.Get4GSaveLogon(userModel, out int error);
            bool ok = user != null && !string.IsNullOrEmpty(user.token);
            storageUser4GSave = ok ? user : new StorageUserModel();
            SendLog(LangHelper.GetResource(ok ? "ToolViewModels_UseInfo_MG_11" : "ToolViewModels_UseInfo_MG_10"), ok ? MessageType3.Pass : MessageType3.MsgRed);
            return ok ? 0 : (error != 0 ? error : -1);
        }

        public int GetAlgoLogon(UserModel userModel)
        {
            StorageUserModel user = StorageHTTPHeler.Instance.GetAlgoLogon(userModel, out int error);
            bool ok = user != null && !string.IsNullOrEmpty(user.token);
            storageAlgoUser = ok ? user : new StorageUserModel();
            SendLog(LangHelper.GetResource(ok ? "ToolViewModels_UseInfo_MG_14" : "ToolViewModels_UseInfo_MG_13"), ok ? MessageType3.Pass : MessageType3.MsgRed);
            return ok ? 0 : (error != 0 ? error : -1);
        }

        /// <summary>
        /// The cloud account used to unbind 4G devices: the user's 4G account when one is set,
        /// otherwise the cloud storage account.
        /// </summary>
        public void GetG4CloudLogon()
        {
            if (string.IsNullOrEmpty(UserModel.account4g))
            {
                storage4GUserCloud = storageUserCloud;
                return;
            }
            StorageUserModel user = StorageHTTPHeler.Instance.Get4GSaveLogon(UserModel, out int error);
            storage4GUserCloud = user != null && !string.IsNullOrEmpty(user.token) ? user : new StorageUserModel();
        }

        /// <summary>
        /// Ends the cloud sessions of this program (nothing is kept once the SDK stops).
        /// </summary>
        public void GetCloudLogOut()
        {
            storageUserCloud = new StorageUserModel();
            storageUserFlow = new StorageUserModel();
            storage4GUserCloud = new StorageUserModel();
            storageUser4GSave = new StorageUserModel();
            storageAlgoUser = new StorageUserModel();
        }

        /// <summary>
        /// The dealers an overseas ICCID can be checked against (SelICCIDInfo is picked from them).
        /// </summary>
        public void SetG4ICCIDInfo()
        {
            _G4ICCIDInfoList = new List<CategoryInfo>();
            if (StorageHTTPHeler.Instance.tagDealerListModellist != null)
            {
                foreach (dealerListModel dealer in StorageHTTPHeler.Instance.tagDealerListModellist)
                {
                    _G4ICCIDInfoList.Add(new CategoryInfo { Name = dealer.dealerName, Value = dealer.dealerId });
                }
            }
        }
        #endregion

        #region 导入与结果文件
        /// <summary>
        /// Upload record of a device; card / netcard (from item 00000017) override the SIM data read
        /// per card slot.
        /// </summary>
        private StrorageDeviceInfo NewStrorageDeviceInfo(tagDeviceProbeConfigV2Ex tag, tagHK_4G_CARD_INFO card, tagHKWhichNetcard netcard)
        {
            StrorageDeviceInfo info = new StrorageDeviceInfo();
            info.deviceSn = tag.m_szSerialNum;
            info.did = ToolStatics.GetSunstr(tag.m_bytP2PUUID);
            info.mac = ToolStatics.Instance.GetMac(tag.m_bytDevMac);
            info.deviceType = tag.m_bytDevType;
            info.deviceTypeName = tag.m_szTypeName;
            info.firmware_id = tag.m_szHardwareVersion;
            info.softwareVersion = tag.m_szSoftwareVersion;
            info.boardId = tag.BoardType;
            info.chipID = tag.m_szChipID;
            info.imei4G = !string.IsNullOrEmpty(tag.IMEI1) ? tag.IMEI1 : tag.IMEI2;
            info.iccid4G = !string.IsNullOrEmpty(tag.ICCID1) ? tag.ICCID1 : tag.ICCID2;
            if (!string.IsNullOrEmpty(tag.ICCID1) && !string.IsNullOrEmpty(tag.ICCID2))
            {
                info.iccid4G2 = tag.ICCID2;
            }
            info.imeiType = tag.strNetcardType;
            if (card != null && !string.IsNullOrEmpty(card.szIMEI))
            {
                info.imei4G = card.szIMEI;
                info.iccid4G = card.strICCID;
            }
            if (netcard != null && netcard.nValid != 0)
            {
                info.imeiType = netcard.strNetcardType;
            }
            info.Push = tag.Push;
            info.P6SMessageV2_Support = tag.P6SMessageV2_Support;
            info.P6SOperations_Support = tag.P6SOperations_Support;
            info.INTCloudStorage_Support = tag.INTCloudStorage_Support;
            info.CloudStorage_Support = tag.CloudStorage_Support;
            info.DeviceShared = tag.DeviceShared;
            info.AlgorithmWarehouse = tag.AlgorithmWarehouse;
            info.MaxChannel = tag.MaxChannel;
            return info;
        }

        /// <summary>
        /// Imports one device into the user's cloud account: 0 done, -1 refused.
        /// </summary>
        public int GetCloudLogimportdevice(StorageUserModel user, tagDeviceProbeConfigV2Ex tag, bool isShowLog)
        {
            bool ok = StorageHTTPHeler.Instance.GetCloudLogimportdevice(user, new List<StrorageDeviceInfo> { NewStrorageDeviceInfo(tag, null, null) }, out int error);
            if (isShowLog)
            {
                SendLog(LangHelper.GetResource(ok ? "Add_MoreVM_5" : "Add_MoreVM_4") + " " + tag.m_bytP2PUUID, ok ? MessageType3.Pass : MessageType3.MsgRed);
            }
            return ok ? 0 : -1;
        }

        /// <summary>
        /// Saves the device's 4G card data to the 4G save account: 0 done, else the error.
        /// </summary>
        public int Set4GSaveimportdevice(StorageUserModel user, tagDeviceProbeConfigV2Ex tag)
        {
            bool ok = StorageHTTPHeler.Instance.GetCloudLogimportdevice(user, new List<StrorageDeviceInfo> { NewStrorageDeviceInfo(tag, null, null) }, out int error);
            return ok ? 0 : (error != 0 ? error : -1);
        }

        /// <summary>
        /// Records a passed DevType 0/2 device with the logged-in services: cloud import (kept in the
        /// offline list when refused and isAddOffline), flow import and 4G save for 4G devices.
        /// isUpload turns true when the 4G data was saved. Returns the cloud import result.
        /// </summary>
        private int Logimportdevices(ref bool isUpload, tagDeviceProbeConfigV2Ex tag, bool isAddOffline)
        {
            int ret = -1;
            if (storageUserCloud != null && !string.IsNullOrEmpty(storageUserCloud.usreID))
            {
                ret = GetCloudLogimportdevice(storageUserCloud, tag, true);
                if (ret != 0 && isAddOffline)
                {
                    AddStrorageDeviceInfos(tag, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                    SaveTestItemsToFile();
                }
            }
            bool is4GDevice = !string.IsNullOrEmpty(tag.IMEI1) || !string.IsNullOrEmpty(tag.IMEI2) || (tagHK_4G_CARD_INFO != null && !string.IsNullOrEmpty(tagHK_4G_CARD_INFO.szIMEI));
            if (is4GDevice && storageUserFlow != null && !string.IsNullOrEmpty(storageUserFlow.usreID))
            {
                StrorageDeviceInfo info = NewStrorageDeviceInfo(tag, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                StorageFlowCheckrModel check = StorageHTTPHeler.Instance.FlowCheckImportStatus(storageUserFlow, info);
                bool ok = check != null && (!check.isBind || (check.isAllowedOverlays && !check.isOwner)) && StorageHTTPHeler.Instance.FlowImportDevice(storageUserFlow, info);
                SendLog(ok ? (LangHelper.GetResource("ToolViewModels_Main_MG_Test_45") ?? "").Replace("{storageUserFlow.usreNeme}", storageUserFlow.usreName) : LangHelper.GetResource("ToolViewModels_Main_MG_Test_47"), ok ? MessageType3.Pass : MessageType3.MsgRed);
            }
            if (is4GDevice && storageUser4GSave != null && !string.IsNullOrEmpty(storageUser4GSave.usreID))
            {
                isUpload = Set4GSaveimportdevice(storageUser4GSave, tag) == 0;
                SendLog(LangHelper.GetResource(isUpload ? "ToolViewModels_Main_MG_Test_61" : "ToolViewModels_Main_MG_Test_62"), isUpload ? MessageType3.Pass : MessageType3.MsgRed);
            }
            return ret;
        }

        public void AddStrorageDeviceInfos(tagDeviceProbeConfigV2Ex tag, tagHK_4G_CARD_INFO card, tagHKWhichNetcard netcard)
        {
            strorageDeviceInfos.Add(NewStrorageDeviceInfo(tag, card, netcard));
        }

        /// <summary>
        /// Offline 4G record; the device type is written "0X" + hex.
        /// </summary>
        public void AddInfo4GSaveInfos(tagDeviceProbeConfigV2Ex tag, tagHK_4G_CARD_INFO card, tagHKWhichNetcard netcard)
        {
            Info4GSave info = new Info4GSave();
            info.did = ToolStatics.GetSunstr(tag.m_bytP2PUUID);
            info.mac = ToolStatics.Instance.GetMacEx(tag.m_bytDevMac);
            info.deviceType = "0X" + tag.m_bytDevType.ToString("X").ToUpper();
            info.deviceTypeName = tag.m_szTypeName;
            info.deviceSn = tag.m_szSerialNum;
            info.testTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Info4GSaveInfos.Add(info);
        }

        /// <summary>
        /// Pass record of the device, added to Info4GPassSaveInfos and returned.
        /// </summary>
        public Info4GPassSave AddInfo4GPassSaveInfos(tagDeviceProbeConfigV2Ex tag, tagHK_4G_CARD_INFO card, tagHKWhichNetcard netcard)
        {
            Info4GPassSave info = new Info4GPassSave();
            info.did = string.IsNullOrEmpty(tag.m_bytP2PUUID) ? "" : tag.m_bytP2PUUID.Split(',')[0];
            info.mac = ToolStatics.Instance.GetMacEx(tag.m_bytDevMac);
            info.deviceType = "0X" + tag.m_bytDevType.ToString("X").ToUpper();
            info.deviceTypeName = tag.m_szTypeName;
            info.deviceSn = tag.m_szSerialNum;
            info.testTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            info.cmei1 = tag.IMEI1;
            info.ICCID1 = tag.ICCID1;
            info.cmei2 = tag.IMEI2;
            info.ICCID2 = tag.ICCID2;
            info.cmei = !string.IsNullOrEmpty(tag.IMEI2) ? tag.IMEI2 : tag.IMEI1;
            info.ICCID = !string.IsNullOrEmpty(tag.ICCID2) ? tag.ICCID2 : tag.ICCID1;
            if (card != null && !string.IsNullOrEmpty(card.szIMEI))
            {
                info.cmei = card.szIMEI;
                info.ICCID = card.strICCID;
            }
            info.BoardId = tag.BoardType;
            info.ChipID = tag.m_szChipID;
            info.MaxChannel = tag.MaxChannel;
            info.FactoryID = UserModel.FactoryID.ToString();
            info.User = UserModel.Name;
            info.SvrUser = string.Join(",", new[] { storageUserCloud, storageUser4GSave, storageUserFlow }.Where(u => u != null && !string.IsNullOrEmpty(u.usreName)).Select(u => u.usreName));
            info.TestFileName = string.IsNullOrEmpty(FileProduction) ? "" : Path.GetFileName(FileProduction);
            Info4GPassSaveInfos.Add(info);
            return info;
        }

        /// <summary>
        /// Appends offline 4G records to the day's Excel file (created with its header when new).
        /// </summary>
        public void WiterData(string path, List<Info4GSave> list)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    test4GSavemPathFile = path = $"{INI.UserOfflinePath}\\{LangHelper.GetResource("ToolViewModels_Main_File_1")}{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                if (!File.Exists(path))
                {
                    ClassExcel.Instance.DataTableToExcelHead(path);
                }
                ClassExcel.Instance.DataTableToExcelEx(path, list, "");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "WiterData");
            }
        }

        /// <summary>
        /// Appends pass records to the day's pass file; a negative result means nothing was written.
        /// </summary>
        public int Info4GPassSaveWiterData(string path, List<Info4GPassSave> list)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    test4GPassSavemPathFile = path = $"{INI.UserOfflinePath}\\{LangHelper.GetResource("ToolViewModels_Main_File_1")}Pass{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                if (!File.Exists(path))
                {
                    ClassExcel.Instance.Info4GPassDataTableToExcelHead(path);
                }
                return ClassExcel.Instance.Info4GPassDataTableToExcelEx(path, list, "");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Info4GPassSaveWiterData");
                return -1;
            }
        }

        /// <summary>
        /// Saves the test results to testItemPathFile, first naming a file in the offline folder
        /// when none is set. "hh" is the 12-hour format, so morning and evening runs at the same
        /// clock time get the same name.
        /// </summary>
        private void SaveTestItemsToFile()
        {
            if (string.IsNullOrWhiteSpace(testItemPathFile))
            {
                testItemPathFile = $"{INI.UserOfflinePath}\\{LangHelper.GetResource("ToolViewModels_INI_File_1")}{DateTime.Now.ToString("yyyyMMddhhmm")}.xml";
            }
            SaveXml(testItemPathFile);
        }

        /// <summary>
        /// Writes the offline upload records (strorageDeviceInfos) to path; StrorageDeviceInfosXML
        /// reads them back.
        /// </summary>
        public void SaveXml(string path)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                XmlHelper.SaveObjAsXml(new StrorageDeviceList { equipmentModels = strorageDeviceInfos }, path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SaveXml");
            }
        }

        /// <summary>
        /// Continues an offline result file: its records are loaded and later passes are saved to it.
        /// </summary>
        public bool StrorageDeviceInfosXML(string path)
        {
            StrorageDeviceList list = XmlHelper.DecodeXML<StrorageDeviceList>(path);
            if (list == null)
            {
                return false;
            }
            strorageDeviceInfos = list.equipmentModels ?? new List<StrorageDeviceInfo>();
            testItemPathFile = path;
            return true;
        }

        /// <summary>
        /// Loads a work order (WorkitemModel XML): its test items and its equipment's type and
        /// channel count.
        /// </summary>
        public bool DecodeXML(string path)
        {
            WorkitemModel workitemModel = XmlHelper.DecodeXML<WorkitemModel>(path);
            if (workitemModel == null)
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_63"), MessageType3.MsgRed);
                return false;
            }
            TestitemModelCollection = workitemModel.TestitemModels ?? new ObservableCollection<TestitemModel>();
            ReTestitemModelsName(TestitemModelCollection);
            equipmentModel = workitemModel.equipmentModel;
            if (equipmentModel != null)
            {
                DevTypeID = equipmentModel.TypeID;
                DevTypeName = equipmentModel.TypeName;
                nDevChan = equipmentModel.nDevChan;
            }
            return true;
        }

        /// <summary>
        /// Stores a failed device with the failing item in the production database.
        /// </summary>
        public void writeTestResultModelFail(tagDeviceProbeConfigV2Ex tag, TestitemModel testitemModel)
        {
            try
            {
                Logger.Info($"不合格: {tag.m_bytP2PUUID},{ToolStatics.Instance.GetMacEx(tag.m_bytDevMac)},{testitemModel.NO} {testitemModel.Name}");
                if (string.IsNullOrEmpty(UserModel.Name))
                {
                    return;
                }
                TestResultModel result = new TestResultModel
                {
                    TestTime = DateTime.Now,
                    User = UserModel.Name,
                    FactoryID = UserModel.FactoryID.ToString(),
                    CloudUser = storageUserCloud?.usreName,
                    IsPass = false,
                    DID = ToolStatics.GetSunstr(tag.m_bytP2PUUID),
                    MAC = ToolStatics.Instance.GetMacEx(tag.m_bytDevMac),
                    IMEI = !string.IsNullOrEmpty(tag.IMEI1) ? tag.IMEI1 : tag.IMEI2,
                    ICCID = tag.ICCID1,
                    ICCID2 = tag.ICCID2,
                    FailTestitemNo = testitemModel.NO,
                    DeviceType = tag.m_bytDevType.ToString("X"),
                    DeviceTypeName = tag.m_szTypeName,
                    BoardId = tag.BoardType,
                    Devicesn = tag.m_szSerialNum,
                    MaxChannel = tag.MaxChannel,
                    ChipID = tag.m_szChipID,
                };
                DBHelper.Instance.writeTestResultModeToCloud(result, UserModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "writeTestResultModelFail");
            }
        }

        /// <summary>
        /// The box-number record (ZXSNDataList) that holds this ICCID, or null.
        /// </summary>
        public Info4GPassSave GetPrintDataFromCmei(string iccid)
        {
            if (string.IsNullOrWhiteSpace(iccid) || ZXSNDataList == null)
            {
                return null;
            }
            return ZXSNDataList.FirstOrDefault(d => d.ICCID == iccid || d.ICCID1 == iccid || d.ICCID2 == iccid);
        }

        /// <summary>
        /// With box-number data loaded, a device whose ICCID is listed must carry the listed IMEI.
        /// </summary>
        public bool IsImeiFun(DeviceConfigV2Ex deviceConfig)
        {
            return IsImeiFun(deviceConfig.str4GICCID, deviceConfig.OEMCEXI);
        }

        public bool IsImeiFun(tagDeviceProbeConfigV2Ex tag)
        {
            string iccid = !string.IsNullOrEmpty(tag.ICCID2) ? tag.ICCID2 : tag.ICCID1;
            string imei = !string.IsNullOrEmpty(tag.IMEI2) ? tag.IMEI2 : (!string.IsNullOrEmpty(tag.IMEI1) ? tag.IMEI1 : tag.OEMCEXI);
            return IsImeiFun(iccid, imei);
        }

        private bool IsImeiFun(string iccid, string imei)
        {
            Info4GPassSave data = GetPrintDataFromCmei(iccid);
            if (data == null || string.IsNullOrEmpty(data.cmei))
            {
                return true;
            }
            return data.cmei == imei || data.cmei1 == imei || data.cmei2 == imei;
        }

        /// <summary>
        /// A label item (NO "0002…" with a template) prints as the batch screen does
        /// (MoreViewModel.PrintData, GDIBMPHelper). While a label prints (isPrinting) no other
        /// starts; unless RepeatPrint is "1", a device that already passed in this run gets none.
        /// </summary>
        private bool PrintTestitem(tagDeviceProbeConfigV2Ex tag, TestitemModel testitemModel)
        {
            if (isPrinting)
            {
                return false;
            }
            string mac = ToolStatics.Instance.GetMacEx(tag.m_bytDevMac);
            if (ClassAppConfig.repeatPrint != "1" && mac != "" && TestPassDeviceProbeConfigV2S != null && TestPassDeviceProbeConfigV2S.Any(t => ToolStatics.Instance.GetMacEx(t.m_bytDevMac) == mac))
            {
                testitemModel.IsPass = true;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Log_Print_2"), MessageType3.Pass);
                return true;
            }
            isPrinting = true;
            try
            {
                testitemModel.IsPass = Locator.MoreView.PrintData(tag, testitemModel);
            }
            finally
            {
                isPrinting = false;
            }
            DevTestInfo(testitemModel);
            return testitemModel.IsPass;
        }

        /// <summary>
        /// Print log of a labelled device, one line per print in the day's print file.
        /// </summary>
        public void WiterPrintData(DeviceConfigV2Ex deviceConfig, string str)
        {
            try
            {
                lock (lockObjPrint)
                {
                    if (string.IsNullOrWhiteSpace(testPrintPathFile))
                    {
                        testPrintPathFile = INI.UserPrintPath + "\\打印" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(testPrintPathFile));
                    TXTHelper.Instance.Wriete($"{deviceConfig.P2PUUID},{deviceConfig.DevMac},{deviceConfig.OMESN},{deviceConfig.str4GICCID},{deviceConfig.OEMCEXI},{str}", testPrintPathFile, false);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "WiterPrintData");
            }
        }
        #endregion

        #region WH 设备 (DevType 1)
        /// <summary>
        /// DevType 1 reaches its devices through the EasyCam VideoRenderer; it is made once, when
        /// the SDKs start, and the face-lock UART is hooked to it.
        /// </summary>
        private void InitializeVideoRenderer()
        {
            if (ClassAppConfig.DevType != 1 || videoRenderer != null)
            {
                return;
            }
            videoRenderer = new BelnoLix.VideoRenderer();
            SetWIFI();
            GetFaceLock();
            ClassFFmpeg.Instance.frameEventHandler = DrawWHFrame;
        }

        /// <summary>
        /// Window the DevType 1 video is drawn in: the one given to LoginDevFromList, else IntPtrs[0].
        /// </summary>
        private IntPtr whPlayerWnd = IntPtr.Zero;

        /// <summary>
        /// Draws a decoded frame (a Bitmap valid only during the call) scaled into the player window.
        /// </summary>
        private void DrawWHFrame(object sender, EventArgs e)
        {
            System.Drawing.Bitmap bitmap = sender as System.Drawing.Bitmap;
            IntPtr hWnd = whPlayerWnd != IntPtr.Zero ? whPlayerWnd : (IntPtrs != null && IntPtrs.Count > 0 ? IntPtrs[0] : IntPtr.Zero);
            if (bitmap == null || hWnd == IntPtr.Zero)
            {
                return;
            }
            try
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(hWnd))
                {
                    g.DrawImage(bitmap, g.VisibleClipBounds);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DrawWHFrame");
            }
        }

        /// <summary>
        /// Logs in to the first listed device that is not the one just passed; the current device
        /// record is filled from the list entry and the login data.
        /// </summary>
        private bool loginWHDev()
        {
            if (videoRenderer == null)
            {
                return false;
            }
            List<BelnoLix.tagDeviceInfo> devs = GetDevListEx();
            int index = devs.FindIndex(d => d.test_uid != isOldtest_uid);
            if (index < 0)
            {
                // Only the unit just passed is listed: it leaves the list, so the renderer searches again.
                videoRenderer.RemoveDevFormDev(isOldtest_uid);
                return false;
            }
            BelnoLix.tagDeviceInfo dev = devs[index];
            bool bLogin = false;
            isloginWHDev = true;
            isGetDevInfo = false;
            try
            {
                CurDeviceConfigV2 = new DeviceConfigV2Ex
                {
                    P2PUUID = dev.uid,
                    DeviceName = dev.devName,
                    TypeName = dev.devType,
                    DeviceVersion = dev.fwVer,
                    tuya_uuid = dev.tuya_uuid,
                    tuya_pid = dev.tuya_pid,
                };
                bLogin = LoginWHDevEx(dev);
                ClassECLoginInfo info = videoRenderer.classECLoginInfo;
                if (bLogin && info != null)
                {
                    CurDeviceConfigV2.p6s_uuid = info.p6s_uid;
                    if (!string.IsNullOrEmpty(info.tuya_uuid)) CurDeviceConfigV2.tuya_uuid = info.tuya_uuid;
                    if (!string.IsNullOrEmpty(info.tuya_pid)) CurDeviceConfigV2.tuya_pid = info.tuya_pid;
                    wHDevInfo.DevUUID = dev.uid;
                    wHDevInfo.DevVersion = CurDeviceConfigV2.DeviceVersion;
                    wHDevInfo.DevTypeName = dev.devType;
                    isGetDevInfo = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "loginWHDev");
            }
            isloginWHDev = false;
            return bLogin;
        }

        /// <summary>
        /// Logs in to a DevType 1 device with the test flow's user and password ("admin", DevPssw).
        /// </summary>
        public bool LoginWHDevEx(BelnoLix.tagDeviceInfo dev)
        {
            videoRenderer.classECLoginInfo.user = "admin";
            videoRenderer.classECLoginInfo.pssw = DevPssw;
            return videoRenderer.LoginDevEx(dev);
        }

        /// <summary>
        /// Open command of DevType 1: logs in to the next listed device and runs the connect item.
        /// </summary>
        private void LoginDevFromList(IntPtr playerWnd)
        {
            whPlayerWnd = playerWnd;
            Task.Factory.StartNew(() =>
            {
                if (videoRenderer?.classECLoginInfo != null && videoRenderer.classECLoginInfo.isLoginEc)
                {
                    videoRenderer.LogoutDevEx();
                }
                if (loginWHDev())
                {
                    Get_DevTestWHEx(CurDeviceConfigV2, new TestitemModel { NO = "00000000" });
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_84"), MessageType3.MsgRed);
                }
            });
        }

        private void LogoutWHDev()
        {
            if (videoRenderer?.classECLoginInfo != null && videoRenderer.classECLoginInfo.isLoginEc)
            {
                videoRenderer.LogoutDevEx();
            }
            CurDeviceConfigV2 = new DeviceConfigV2Ex();
        }

        /// <summary>
        /// A copy of the devices the VideoRenderer has found (callers may clear it).
        /// </summary>
        public List<BelnoLix.tagDeviceInfo> GetDevListEx()
        {
            if (videoRenderer == null || videoRenderer.devList == null)
            {
                return new List<BelnoLix.tagDeviceInfo>();
            }
            lock (videoRenderer.devList)
            {
                return new List<BelnoLix.tagDeviceInfo>(videoRenderer.devList);
            }
        }
        #endregion

        #region 弹窗
        /// <summary>
        /// OK / Cancel question; true for OK. Shown on the UI thread, so workers may call it.
        /// </summary>
        public bool? MessageBoxShow(string messageBoxText)
        {
            return MessageBoxShowEx(messageBoxText, true);
        }

        public bool? MessageBoxShowEx(string messageBoxText, bool isCenter)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dlg = new WinPrompt(messageBoxText, "", PromptType.Ask, LangHelper.GetResource("Tool_OK"), LangHelper.GetResource("Tool_Cancel"), isCenter, false, false, false);
                result = dlg.ShowDialog();
            }));
            return result;
        }

        public bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dlg = new WinPrompt(messageBoxText, "", PromptType.Info, LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = dlg.ShowDialog();
            }));
            return result;
        }

        public bool? MessageBoxShowOKCancel(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() => { result = WinPrompt.ShowCenterOKCancel(messageBoxText, true); }));
            return result;
        }

        /// <summary>
        /// The PTZ judgement of a DevType 1 device: the pad buttons move it (SetPTZWH) while the
        /// operator decides.
        /// </summary>
        public bool? MessageBoxShowPTZ(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPromptPTZ dlg = new WinPromptPTZ(messageBoxText, "", PromptType.ConfirmCancel, LangHelper.GetResource("Tool_OK"), LangHelper.GetResource("Tool_Cancel"), true);
                dlg.EventHandlerPTZDown = (sender, e) =>
                {
                    if (int.TryParse(sender?.ToString().Split('#')[0], out int code))
                    {
                        Task.Factory.StartNew(() => SetPTZWH(code));
                    }
                };
                result = dlg.ShowDialog();
            }));
            return result;
        }

        /// <summary>
        /// The access points the device found, for the operator to judge the WiFi test (OK passes).
        /// </summary>
        public bool? MessageBoxShowWIFI(ObservableCollection<WIFIAccessModel> wifiAccessModels)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                GridView gridView = new GridView();
                foreach (string column in new[] { "SSID", "MACAddress", "SignalValue", "Authentication", "EncryptType" })
                {
                    gridView.Columns.Add(new GridViewColumn { Header = column, DisplayMemberBinding = new System.Windows.Data.Binding(column) });
                }
                ListView listView = new ListView { View = gridView, ItemsSource = wifiAccessModels, Height = 260 };
                Window window = new Window
                {
                    Title = "WIFI",
                    Width = 560,
                    SizeToContent = SizeToContent.Height,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Topmost = true,
                    ResizeMode = ResizeMode.NoResize,
                };
                Button ok = new Button { Content = LangHelper.GetResource("Tool_OK"), Width = 90, Margin = new Thickness(6), IsDefault = true };
                Button cancel = new Button { Content = LangHelper.GetResource("Tool_Cancel"), Width = 90, Margin = new Thickness(6), IsCancel = true };
                ok.Click += (s, e) => window.DialogResult = true;
                StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
                buttons.Children.Add(ok);
                buttons.Children.Add(cancel);
                StackPanel panel = new StackPanel { Margin = new Thickness(8) };
                panel.Children.Add(listView);
                panel.Children.Add(buttons);
                window.Content = panel;
                result = window.ShowDialog();
            }));
            return result;
        }

        /// <summary>
        /// Shows a countdown toast for the item and returns it, so the caller can close it early.
        /// </summary>
        public Toast MessageToastShow(TestitemModel testitemModel, int seconds)
        {
            Toast result = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                result = new Toast(testitemModel, seconds);
                result.Show();
            }));
            return result;
        }
        #endregion

        #region 其它
        /// <summary>
        /// Logo of the factory windows from the LogoTab setting: 1 "meg", 2 "neutral", else 0.
        /// </summary>
        public int isLogoBratetec()
        {
            int logo = 0;
            if (CunLogo.ToLower() == "meg")
            {
                logo = 1;
            }
            else if (CunLogo.ToLower() == "neutral")
            {
                logo = 2;
            }
            return logo;
        }

        /// <summary>
        /// Downloads the new program version into the upgrade folder and tells the operator where it is.
        /// </summary>
        public async void DownloadUpgradeFileHttpAsync(string url, string user, string pssw, string fileName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    fileName = Path.GetFileName(new Uri(url).LocalPath);
                }
                string path = INI.UpgradePath + fileName;
                Directory.CreateDirectory(INI.UpgradePath);
                HttpClientHandler handler = new HttpClientHandler();
                if (!string.IsNullOrEmpty(user))
                {
                    handler.Credentials = new NetworkCredential(user, pssw);
                }
                using (HttpClient client = new HttpClient(handler))
                using (Stream stream = await client.GetStreamAsync(url))
                using (FileStream file = File.Create(path))
                {
                    await stream.CopyToAsync(file);
                }
                MessageBoxShowOKButton(path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DownloadUpgradeFileHttpAsync");
                MessageBoxShowOKButton(ex.Message);
            }
        }

        /// <summary>
        /// After login: a program version newer than this one, published in the downloaded help
        /// file ([Upgrade] Version / URL), sets ftpURL (the About page offers it).
        /// </summary>
        public void GetCloudUpgrade()
        {
            ftpURL = "";
            if (!File.Exists(INI.HelpDirFile))
            {
                return;
            }
            string url = INI.ReadIni("Upgrade", "URL", INI.HelpDirFile);
            if (Version.TryParse(INI.ReadIni("Upgrade", "Version", INI.HelpDirFile), out System.Version version)
                && version > ToolStatics.GetEdition() && !string.IsNullOrWhiteSpace(url))
            {
                ftpURL = url;
            }
        }

        /// <summary>
        /// Equipment names in the UI language where the language file has the name as a key.
        /// </summary>
        public void ReEquipmentModelsName(ObservableCollection<EquipmentModel> equipmentModels)
        {
            if (equipmentModels == null)
            {
                return;
            }
            foreach (EquipmentModel item in equipmentModels)
            {
                string name = string.IsNullOrEmpty(item.Name) ? null : LangHelper.GetResource(item.Name);
                if (!string.IsNullOrEmpty(name))
                {
                    item.Name = name;
                }
            }
        }

        /// <summary>
        /// Test item names in the UI language, keyed by the item number.
        /// </summary>
        public void ReTestitemModelsName(ObservableCollection<TestitemModel> testitemModels)
        {
            if (testitemModels == null)
            {
                return;
            }
            foreach (TestitemModel item in testitemModels)
            {
                string name = string.IsNullOrEmpty(item.NO) ? null : LangHelper.GetResource(item.NO);
                if (!string.IsNullOrEmpty(name))
                {
                    item.Name = name;
                }
            }
        }
        #endregion
    }
}
