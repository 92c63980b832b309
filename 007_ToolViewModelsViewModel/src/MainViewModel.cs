/*
 * Holds box and terminal serial-number state, merges devices reported by a P2P HTTP lookup into
 * the probed-device list, and wraps the ZWP2P client and VideoPlay native calls. P2P_StartUp must
 * run first, because it starts the SDK and creates the eight-second dispatcher timer. The stream
 * callback restarts that timer on every accepted frame, and when frames stop, the timer logs the
 * current device out. Discovered devices go either to the upgrade list or to
 * TagDeviceProbeConfigV2S, which is changed under lockObj. Accepted frames are copied into
 * m_VideoDataQueueP2P under that queue's own lock.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using VideoNetSDK;
using ToolModels;
using ToolCore;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// </summary>
    public partial class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// The stream callback writes the stream handle into this struct's m_nStreamIndex on every
        /// frame, so it always reflects the most recent callback.
        /// </summary>
        private CB_PARAM m_thisVideo = new CB_PARAM();
        /// <summary>
        /// Holding the stream-media delegate in a static field keeps it reachable, so the garbage
        /// collector cannot reclaim it while native code may still call it.
        /// </summary>
        public static GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA cbStreamMedia;

        private string _upgradeFile;
        private bool _isUpgradeFile;
        /// <summary>
        /// Delegates for upload progress callbacks. Being static fields, they stay reachable for as
        /// long as the class is loaded.
        /// </summary>
        private static GlobalMembersVideoNetClient_Common.CB_FileUpload UpgradeUploadCallback;
        private static GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_FileUpload P2PUpgradeUploadCallback;
        public BelnoLix.VideoRenderer videoRenderer;
        private BitmapImage m_TargetBitmap;
        public DataDelegate dataDelegate;
        private string ResultOK;
        private string ResultFail;
        private BelnoLix.FaceLock _faceLock;
        private string _szSoftwareVersion;
        private string _UidFile;
        public EventHandler EventHandlerLogin;
        public EventHandler EventHandleGetContains;
        /// <summary>
        /// Pointer list for unmanaged handles or buffers. Its use is elsewhere in the partial
        /// class.
        /// </summary>
        private List<BelnoLix.L4KSNKey> L4KSNKeyS;
        public EventHandler EventHandlerVidoeChange;
        public EventHandler EventHandlerVidoeChange1;
        public const string TestInfoToken = "TestInfoToken";
        public const string TestPassToken = "TestPassToken";
        public const string TestfailToken = "TestfailToken";
        private string NetworkDetection;
        private string micVolume;
        private string fileProduction;
        public string CurLightBoardType;
        public ClassAppConfig _classAppConfig;
        private ObservableCollection<MenuModel> _menuModels;
        private string _CalibrateFile;
        public string _CalibrateData;
        public string _ZXSNDataFile;
        private string m_needbytDeviceVersion;
        private string m_Need4GVersion;
        private string m_IsSupportZoomScaleMagnified;
        private EquipmentModel _equipmentModel;
        private DeviceConfigV2Ex _CurDeviceConfigV2;
        private tagDeviceProbeConfigV2Ex _CurtagDeviceConfigV2;
        /// <summary>
        /// Probe configs for the current device, the device being uploaded to, and the last device
        /// handled. GetDevice4GList compares the last one by UUID to suppress repeated adds of the
        /// same device.
        /// </summary>
        private tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2ExUpload;
        private tagDeviceProbeConfigV2Ex _CurtagDeviceConfigV2last;
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _TestPassDeviceProbeConfigV2S;
        private List<IntPtr> _intPtrs;
        private TextLog _textLog;
        private ClassPTZSet _classPTZSet;
        /// <summary>
        /// Static callback delegates passed to the VideoNet SDK, kept as fields so they are not
        /// collected while registered.
        /// </summary>
        private static GlobalMembersVideoNetClient_Common.CB_DeviceProbeV2 cB_DeviceProbeV2;
        public static GlobalMembersVideoNetClient_Common.CB_UserEvent cB_UserEvent;
        private ICommand manualTestitemCommand;
        private ICommand openDevice;
        private ICommand stopDevice;
        private ICommand automaticTestitem;
        private ICommand testitemEx;
        private ICommand setWinBG;
        private ICommand setClassAppConfig;
        private int _DevType;
        /// <summary>
        /// Server-side timers whose Elapsed handlers live elsewhere in the partial class. Unlike
        /// dispatcherTimer, they do not tick on the UI thread.
        /// </summary>
        private System.Timers.Timer DeviceIsOnlineTimer;
        private System.Timers.Timer waitDeviceTimer;
        private System.Timers.Timer DeviceProbeTimer;
        private Task AutomaticTask;

        #region string
        /// <summary>
        /// 箱号序号
        /// </summary>
        public int ZxSNIndex
        {
            // Set from MvvmLight raises PropertyChanged only when the value actually changes, so
            // bound views refresh on a real update.
            get { return zxSNIndex; }
            set { Set(ref zxSNIndex, value); }
        }
        private string zxSNpre;
        /// <summary>
        /// 终端SN 序号
        /// </summary>
        public string Zxsnpre
        {
            get { return zxSNpre; }
            set { Set(ref zxSNpre, value); }
        }
        private string zxsn;
        /// <summary>
        /// 设置的终端SN 号
        /// </summary>
        public string Zxsn
        {
            get { return zxsn; }
            set { Set(ref zxsn, value); }
        }
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        private string devTypeName;
        private string devTypeID;
        private string devTypedevClassification;
        public string devTypeNameTmp;
        public string devTypeIDTmp;
        /// <summary>
        /// Builds the next terminal SN from a per-box counter kept in an INI file. The key is the
        /// box number from GetBoxNo, so each prefix-plus-day gets its own counter. With ADD true, a
        /// stored 41 becomes 42, which is written back, and Zxsn becomes prefix + "42". With ADD
        /// false, the stored value is reused unchanged. An empty box number or an empty INI path
        /// leaves Zxsn untouched.
        /// </summary>
        private void GetZxsn(bool ADD = true)
        {
            string boxNo = GetBoxNo();
            if (!string.IsNullOrEmpty(boxNo))
            {
                string boxNoIniFile = INI.CreateINIFile(INI.zxSnNumberItemPath, boxNo);

                if (!string.IsNullOrWhiteSpace(boxNoIniFile))
                {
                    // A missing or non-numeric value makes TryParse leave i at 0, so the first
                    // call with ADD produces index 1.
                    string result = INI.ReadIni("WinActivation", "BoxNO", boxNoIniFile);

                    int i = 0;
                    int.TryParse(result, out i);
                    if (ADD)
                    {
                        i++;
                    }
                    ZxSNIndex = i;

                    // The counter is persisted before Zxsn is formed. The SN then uses zxSNpre,
                    // not the box number with the day code.
                    INI.WriteIni("WinActivation", "BoxNO", ZxSNIndex, boxNoIniFile);
                    Zxsn = string.Format("{0}{1}", zxSNpre, ZxSNIndex);
                }
            }
        }
        /// <summary>
        /// Returns the last digit of the year followed by the day of the year padded to three
        /// digits. For example, a year ending in 7 on day 9 gives "7009", which is always four
        /// characters.
        /// </summary>
        private string GetTime()
        {
            int year = DateTime.Now.Year;
            int day = DateTime.Now.DayOfYear;
            return DateTime.Now.Year.ToString("0000").Substring(3) + day.ToString("000");
        }
        /// <summary>
        /// Yields a box number only for prefixes of exactly four or five characters, for example a
        /// five-character prefix plus "7009" gives nine characters. Any other length returns an
        /// empty string, which makes GetZxsn do nothing.
        /// </summary>
        private string GetBoxNo()
        {
            if (!string.IsNullOrWhiteSpace(zxSNpre) && (zxSNpre.Length == 5 || zxSNpre.Length == 4))
            {
                return zxSNpre + GetTime();
            }
            return "";
        }
        /// <summary>
        /// 分离 箱号+11年+年
        /// </summary>
        public void AnalysisZxsnpre()
        {
            // Normalises the prefix the user entered. Three or four characters get the
            // four-character day code appended, giving seven or eight characters. A
            // twelve-character value is treated as a full SN and split apart.
            if (!string.IsNullOrWhiteSpace(zxSNpre))
            {
                if (zxSNpre.Length == 3 || zxSNpre.Length == 4)
                {
                    zxSNpre = zxSNpre + GetTime();
                }
                else if (zxSNpre.Length == 12)
                {

                    // For a twelve-character input such as "AB12345-0042", the first seven
                    // characters "AB12345" become the prefix. The character at index 7 is skipped,
                    // and the text from index 8 ("0042") is parsed as index 42. If that text is
                    // non-numeric, the index is set to 0.
                    string boxPrefix = zxSNpre.Substring(0, 7);
                    string indexText = zxSNpre.Substring(8);
                    zxSNpre = boxPrefix;
                    int i = 0;
                    int.TryParse(indexText, out i);
                    ZxSNIndex = i;
                }
            }
        }
        #endregion

        #region P2P登录

        /// <summary>
        /// Must run before any P2P call or timer use. It starts the client with reconnect enabled,
        /// sets the network-command attributes, enables Quality and creates dispatcherTimer.
        /// Without this call, the timer helpers below would hit a null timer.
        /// </summary>
        public void P2P_StartUp()
        {
            //P2P连接
            tagINIT_NETWORK_PARAM tagINIT_NETWORK_PARAM = new tagINIT_NETWORK_PARAM();
            tagINIT_NETWORK_PARAM.uiReconnectFlag = 1;
            int nRet = GlobalMembersZWP2PVNClient.ZWP2PVNClient_Start(ref tagINIT_NETWORK_PARAM);
            nRet = GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_DONT_RERESOLV, 1);
            // Sets the default command timeout. Timer_Tick lowers it to 2000 before forcing a
            // logout after a stall.
            nRet = GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_TIMEOUT, 15000);
            int n = GlobalMembersVideoPlay.VideoPlay_GetCaps();
            Quality = true;
            CreateDispatcherTimer();
        }



        /// <summary>
        /// Stops the P2P client started by P2P_StartUp. The return code is kept only in a local.
        /// </summary>
        public void P2P_CleanUp()
        {

            int ret = GlobalMembersZWP2PVNClient.ZWP2PVNClient_Stop();
        }
        /// <summary>
        /// 新获取P2P设备
        /// </summary>
        private void GetDevice4GList(bool isdefine = false)
        {
            System.Collections.Generic.List<CDeviceInfoEx4GP2P> p2pDevices;
            bool fetched;
            if (isdefine)
            {
                bool isListed = false;
                string itemP2P = "";
                foreach (var item in TagDeviceProbeConfigV2S)
                {
                    if (item.m_bytP2PUUID == itemP2P)
                    {
                        isListed = true;
                        break;
                    }
                }
                if (!isListed)
                {
                    tagDeviceProbeConfigV2Ex deviceProbeConfigV2 = new tagDeviceProbeConfigV2Ex();
                    deviceProbeConfigV2.m_bytP2PUUID = itemP2P;
                    if (!string.IsNullOrWhiteSpace(itemP2P))
                        TagDeviceProbeConfigV2S.Add(deviceProbeConfigV2);
                }
            }
            else
            {
                fetched = TestItemHTTPHeler.Instance.GetDevice4GP2P(ToolStatics.MACaddress, out p2pDevices, UserModel);



                if (p2pDevices != null && p2pDevices.Count > 0)
                {
                    // Pruning happens only in automatic test mode and only while no listed device
                    // is logged in, so a device under test is never removed mid-session.
                    if (IsAutomaticTest)
                    {
                        bool anyLoggedIn = false;
                        foreach (var item in TagDeviceProbeConfigV2S)
                        {
                            if (item.isrLogin)
                            {
                                anyLoggedIn = true;
                                break;
                            }
                        }
                        if (!anyLoggedIn)
                        {
                            lock (lockObj)
                            if (TagDeviceProbeConfigV2S != null && TagDeviceProbeConfigV2S.Count > 0)
                            {
                                // Iterating backwards lets RemoveAt drop entries without shifting
                                // the ones still to be checked.
                                for (int i = TagDeviceProbeConfigV2S.Count - 1; i >= 0; i--)
                                {
                                    bool isReported = false;
                                    foreach (var ite in p2pDevices)
                                    {
                                        if (TagDeviceProbeConfigV2S[i].m_bytP2PUUID == ite.DID)
                                        {
                                            isReported = true;
                                            break;
                                        }
                                    }
                                    if (!isReported)
                                    {
                                        TagDeviceProbeConfigV2S.RemoveAt(i);
                                    }
                                }
                            }
                        }


                    }

                    // Each reported device is handled inside its own try, so a bad entry, such as
                    // a non-numeric deviceType that makes Convert.ToInt32 throw, is logged and
                    // skipped without stopping the rest.
                    foreach (var item in p2pDevices)
                    {
                        try
                        {
                            bool isListed = false;
                            tagDeviceProbeConfigV2Ex deviceProbeConfigV2 = new tagDeviceProbeConfigV2Ex();

                            deviceProbeConfigV2.m_bytP2PUUID = item.DID;
                            deviceProbeConfigV2.m_bytDevType = (uint)Convert.ToInt32(item.deviceType);
                            deviceProbeConfigV2.m_bytDevMac = ToolStatics.btMasAddressEx(item.devMac);
                            deviceProbeConfigV2.P2PMac = item.devMac;
                            //出厂检测 503832 获取终端SN
                            deviceProbeConfigV2.m_szSerialNum = item.SN;
                            deviceProbeConfigV2.m_szTypeName = item.firmwareVersion;
                            // Devices already in the list keep result at 0 and fall through both
                            // branches below, so a re-reported device is neither re-added nor
                            // queued for upgrade.
                            foreach (var listed in TagDeviceProbeConfigV2S)
                            {
                                if (listed.m_bytP2PUUID == deviceProbeConfigV2.m_bytP2PUUID)
                                {
                                    isListed = true;
                                    break;
                                }
                            }

                            int result = 0;
                            //P2P新增过滤
                            if (!isListed)
                            {
                                // A result of 1 means an upgrade is needed. When that holds, or
                                // the firmware name is empty, the code logs in briefly to read the
                                // real version and type name before the final isNeedUpgrade
                                // decision.
                                result = isNeedUpgradeFileAddTypeName(deviceProbeConfigV2, UpgradeFile, IsUpgradeFile);

                                if (result == 1 || string.IsNullOrWhiteSpace(deviceProbeConfigV2.m_szTypeName))
                                {
                                    try
                                    {
                                        tagZWP2P_USER_LOGIN_PARAM cloginfo = new tagZWP2P_USER_LOGIN_PARAM();

                                        // Only the part of the UID before the first comma is used
                                        // to log in.
                                        cloginfo.sDeviceUID = deviceProbeConfigV2.m_bytP2PUUID.Split(',')[0];
                                        cloginfo.sUName = "admin";
                                        cloginfo.sUPass = "";
                                        cloginfo.dwReserve = "";
                                        cloginfo.sRole = "";
                                        cloginfo.sRoleEncInfo = "";
                                        cloginfo.bUseEnableSearch = 1;
                                        cloginfo.bEnableLanSearch = 94;
                                        // The password comes from the current device config when
                                        // one exists, otherwise it stays empty.
                                        if (CurDeviceConfigV2 != null)
                                            cloginfo.sUPass = CurDeviceConfigV2.Pssw;
                                        IntPtr userHandle = new IntPtr(-1);
                                        int ret = ZWP2PVNClient_UserLogin(ref userHandle, cloginfo);
                                        if (ret == 0)
                                        {
                                            deviceProbeConfigV2.hUser = userHandle;
                                            //获取设备信息，用于过滤使用
                                            DeviceInfoHttp http = TestItemHTTPHeler.Instance.GetDeviceInfoP2PVersion(deviceProbeConfigV2);
                                            if (http != null)
                                            {
                                                deviceProbeConfigV2.m_bytDeviceVersion = http.SoftWareVersion;
                                                if (string.IsNullOrWhiteSpace(deviceProbeConfigV2.m_szTypeName))
                                                    deviceProbeConfigV2.m_szTypeName = http.DeviceTypeName;
                                            }
                                        }
                                        // Logout runs even when login failed. hUser is reset to
                                        // -1, the value the rest of the code treats as "not logged
                                        // in", so this probe object never holds a live session.
                                        ZWP2PVNClient_UserLogout(userHandle);
                                        deviceProbeConfigV2.hUser = new IntPtr(-1);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                result = isNeedUpgrade(deviceProbeConfigV2, UpgradeFile, IsUpgradeFile);
                            }


                            if (result == 1)
                            {

                                AddUpgradeList(deviceProbeConfigV2);

                            }
                            else
                            {
                                //正常
                                if (!isListed)
                                {
                                    bool isJustPassed = false;
                                    // While nWait is positive, a device whose UID matches the most
                                    // recently passed device is not re-added. This keeps a
                                    // just-tested unit from reappearing straight away.
                                    if (TestPassDeviceProbeConfigV2S != null && TestPassDeviceProbeConfigV2S.Count > 0 && nWait>0)
                                    {
                                        string passedUid = TestPassDeviceProbeConfigV2S[TestPassDeviceProbeConfigV2S.Count - 1].m_bytP2PUUID;
                                        if (item.DID == passedUid)
                                        {
                                            isJustPassed = true;
                                        }

                                    }
                                    if (!isJustPassed)
                                    {
                                        // A fresh object is added instead of deviceProbeConfigV2,
                                        // so version data from the probe login is not carried into
                                        // the test list.
                                        tagDeviceProbeConfigV2Ex deviceProbeConfigV2new = new tagDeviceProbeConfigV2Ex();
                                        deviceProbeConfigV2new.m_bytP2PUUID = item.DID;
                                        deviceProbeConfigV2new.m_bytDevType = (uint)Convert.ToInt32(item.deviceType);
                                        deviceProbeConfigV2new.m_bytDevMac = ToolStatics.btMasAddressEx(item.devMac);
                                        //出厂检测 503832 获取终端SN
                                        deviceProbeConfigV2new.m_szSerialNum = item.SN;
                                        deviceProbeConfigV2new.m_szTypeName = item.firmwareVersion;
                                        //过滤sn号 重复添加，ReT=16
                                        if (CurtagDeviceConfigV2last != null && deviceProbeConfigV2new.m_bytP2PUUID == CurtagDeviceConfigV2last.m_bytP2PUUID && isTestRePassFactoryN < 11)
                                        {
                                            isTestRePassFactoryN++;
                                        }
                                        else
                                        {
                                            // Replacing the last-device record with an empty
                                            // config breaks the UID match, so the same device is
                                            // not filtered again on the next round.
                                            if (isTestRePassFactoryN >= 11)
                                            {
                                                //防止过滤
                                                CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex();
                                            }
                                            // The add takes lockObj, the same lock used when
                                            // pruning.
                                            lock (lockObj) TagDeviceProbeConfigV2S.Add(deviceProbeConfigV2new);
                                            isTestRePassFactoryN = 0;
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex, "P2P Add list");
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Thin pass-through to the SDK login. The struct is passed by ref to the native call, and
        /// on success hUser receives the session handle.
        /// </summary>
        public int ZWP2PVNClient_UserLogin(ref IntPtr hUser, tagZWP2P_USER_LOGIN_PARAM cUserLoginPara)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_UserLogin(ref hUser, ref cUserLoginPara);
        }

        /// <summary>
        /// Thin pass-through that reads the codec settings of one channel and stream type into
        /// pCodecCfg.
        /// </summary>
        public int ZWP2PVNClient_GetCodecBlock(IntPtr hUser, uint uiChannel, uint uiStreamType, ref ZWP2P_CODEC_CFG pCodecCfg)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_GetCodecBlock(hUser, uiChannel, uiStreamType, ref pCodecCfg);
        }
        public int ZWP2PVNClient_UserLogout(IntPtr hUser)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_UserLogout(hUser);
        }
        /// <summary>
        /// Opens a real-time stream for a logged-in user. Frames arrive through the delegate
        /// registered with ZWP2PVNClient_StreamMediaCB.
        /// </summary>
        public int ZWP2PVNClient_RealStreamConnect(ref IntPtr hStream, IntPtr hUser, tagZWP2P_REALSTREAM_PARA cStreamPara)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, ref cStreamPara);
        }
        /// <summary>
        /// Registers the frame callback for a stream. The delegate passed must stay referenced for
        /// as long as the stream is open.
        /// </summary>
        public int ZWP2PVNClient_StreamMediaCB(IntPtr hStream, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA cbStreamMedia, uint dwUserData)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_StreamMediaCB(hStream, cbStreamMedia, dwUserData);
        }
        public int ZWP2PVNClient_StreamMediaControl(IntPtr hStream, tageZWP2P_CMD_OPERATE eMediaControl)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_StreamMediaControl(hStream, eMediaControl);
        }

        public int ZWP2PVNClient_RealStreamDisconnect(IntPtr hStream)
        {
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_RealStreamDisconnect(hStream);
        }
        public int ZWP2PVNClient_OpenAudio(IntPtr hStream)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_OpenAudio(hStream);
        }

        public int ZWP2PVNClient_CloseAudio(IntPtr hStream)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_CloseAudio(hStream);
        }
        public int ZWP2PVNClient_GetDeviceVideoQulityBlock(IntPtr hUser, uint dwChannel, ZWP2P_QUALITY pQuality)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_GetDeviceVideoQulityBlock(hUser, dwChannel, pQuality);
        }

        public int ZWP2PVNClient_SetDeviceVideoQulityBlock(IntPtr hUser, uint dwChannel, ZWP2P_QUALITY pQuality)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetDeviceVideoQulityBlock(hUser, dwChannel, pQuality);
        }

        /// <summary>
        /// The SDK fills the handle as an out parameter. Callers still pass it by ref, and whatever
        /// value it held before is replaced.
        /// </summary>
        public int ZWP2PVNClient_FileUploadConnect(ref IntPtr hFileTransfer, IntPtr hUser, tagZWP2P_FileUploadPara pFileUploadPara)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_FileUploadConnect(out hFileTransfer, hUser, ref pFileUploadPara);
        }

        public int ZWP2PVNClient_FileUploadControl(IntPtr hFileTransfer, eZWP2PFileTransferControl eControlCode)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_FileUploadControl(hFileTransfer, eControlCode);
        }

        public int ZWP2PVNClient_FileUploadCB(IntPtr hFileTransfer, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_FileUpload cbFileUpload, uint dwUserData)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_FileUploadCB(hFileTransfer, cbFileUpload, dwUserData);
        }

        public int ZWP2PVNClient_FileUploadDisconnect(IntPtr hStream)
        {

            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_FileUploadDisconnect(hStream);
        }

        /// <summary>
        /// For devices whose type in hex contains "5140" or "5135", for example 0x5140, rectangle
        /// commands are adjusted before they reach the SDK. All other devices and commands pass
        /// through unchanged.
        /// </summary>
        public int ZWP2PVNClient_PTZControl(IntPtr hUser, uint uiChannel, eZWP2P_PTZ_CONTROL_CODE eCommandCode, uint uiParam1, uint uiParam2, uint uiParam3, uint uiParam4)
        {

            //104外壳ptz有调整
            if (CurtagDeviceConfigV2 != null && ( CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5140") || CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5135")))
            {
                if (eCommandCode == eZWP2P_PTZ_CONTROL_CODE.ZPT_RECTANGLEZOOM)
                {

                    // Rectangle zoom values below 5 are raised to 5 times
                    // nIsSupportZoomScaleMagnified. For example, uiParam4 of 3 with a factor of 2
                    // is sent as 10. Values of 5 or more are kept as given.
                    if (uiParam4 < 5)
                        uiParam4 = 5 * (uint)nIsSupportZoomScaleMagnified;
                }
                else if (eCommandCode == eZWP2P_PTZ_CONTROL_CODE.ZPT_RECTANGLE)
                {
                    // A plain rectangle command always sends 1 as the fourth parameter on these
                    // devices.
                    uiParam4 = 1;
                }
            }
            return GlobalMembersZWP2PVNClient.ZWP2PVNClient_PTZControl(hUser, uiChannel, eCommandCode, uiParam1, uiParam2, uiParam3, uiParam4);



        }
        /// <summary>
        /// 时间延时,8S没响应
        /// </summary>
        private void CreateDispatcherTimer()
        {
            // A DispatcherTimer ticks on the UI thread. The eight-second interval is also the
            // figure inserted into the timeout message.
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Interval = TimeSpan.FromSeconds(8);
            dispatcherTimer.Tick += new EventHandler(Timer_Tick);
        }

        /// <summary>
        /// 重启定时器
        /// </summary>
        private void ReDispatcherTimer()
        {
            // Stopping and starting again restarts the full eight-second countdown, so each
            // accepted frame pushes the timeout back.
            dispatcherTimer.Stop();
            dispatcherTimer.Start();
        }
        /// <summary>
        /// 关闭超时定时器
        /// </summary>
        private void StopDispatcherTimer()
        {
            // isStopTimer suppresses the logout in Timer_Tick even if a tick is already queued.
            // Nothing here clears the flag again.
            isStopTimer = true;
            dispatcherTimer.Stop();
        }
        /// <summary>
        /// 定时器执行的事件,超时挂断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so it fires only once per silence. Only the next
            // accepted frame, through ReDispatcherTimer, arms it again.
            dispatcherTimer.Stop();


            // A logout happens only when a current device holds a real session (hUser not -1) and
            // the timeout has not been cancelled.
            if (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.hUser != new IntPtr(-1) && !isStopTimer)
            {
                string msg = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_13");
                // The resource text contains a {TotalSeconds} placeholder, which here becomes "8".
                msg = msg.Replace("{TotalSeconds}", dispatcherTimer.Interval.TotalSeconds.ToString());
                Logger.Info(msg);
                SendLog(msg, MessageType3.MsgRed);

                // The command timeout is shortened from 15000 so the forced logout does not block
                // for long on a device that has stopped answering.
                GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_TIMEOUT, 2000);

                // The logout runs on a pool thread, keeping the UI thread that raised the tick
                // free while the SDK call waits.
                Task t = new Task(() =>
                  {
                      P2P_UserLogOutOne(CurtagDeviceConfigV2);
                  });
                t.Start();

            }

        }
        #endregion



        #region P2P播放


        public bool VideoPlay_LockNewPort(ref int nPort)
        {

            // Reserves a free decoder port. Each later VideoPlay call uses the port number written
            // into nPort.
            return GlobalMembersVideoPlay.VideoPlay_LockNewPort(ref nPort);
        }

        public bool VideoPlay_SetStreamOpenMode(int nPort, uint nMode)
        {

            return GlobalMembersVideoPlay.VideoPlay_SetStreamOpenMode(nPort, nMode);
        }

        /// <summary>
        /// Opens a stream without image size limits, unlike VideoPlay_OpenStream, which passes a
        /// maximum size.
        /// </summary>
        public bool VideoPlay_OpenStream0(int nPort, byte[] pFileHeadBuf, uint nSize, uint nBufPoolSize = 51200)
        {
            return GlobalMembersVideoPlay.VideoPlay_OpenStream(nPort, pFileHeadBuf, nSize, nBufPoolSize);

        }


        /// <summary>
        /// Opens a stream with a 51200 buffer-pool default and a maximum decoded image size, which
        /// defaults to 720 by 576.
        /// </summary>
        public bool VideoPlay_OpenStream(int nPort, byte[] pFileHeadBuf, uint nSize, uint nBufPoolSize = 51200,
            int iMaxImageWidth = 720,
            int iMaxImageHeight = 576)
        {
            return GlobalMembersVideoPlay.VideoPlay_OpenStreamEx(nPort, pFileHeadBuf, nSize, nBufPoolSize, iMaxImageWidth, iMaxImageHeight);

        }

        public bool VideoPlay_PlaySound(int nPort)
        {

            return GlobalMembersVideoPlay.VideoPlay_PlaySound(nPort);
        }

        public bool VideoPlay_Play(int nPort, IntPtr hWnd)
        {
            return GlobalMembersVideoPlay.VideoPlay_Play(nPort, hWnd);
        }

        public bool VideoPlay_InputData(int nPort, byte[] pBuf, uint nSize)
        {

            return GlobalMembersVideoPlay.VideoPlay_InputData(nPort, pBuf, nSize);
        }

        public bool VideoPlay_Stop(int nPort)
        {
            // Stops playback on a port. Sound is stopped separately through VideoPlay_StopSound.
            Logger.Info(" (VideoPlay_StopSound()");
            return GlobalMembersVideoPlay.VideoPlay_Stop(nPort);
        }
        public bool VideoPlay_StopSound()
        {
            Logger.Info("VideoPlay_StopSound()");
            return GlobalMembersVideoPlay.VideoPlay_StopSound();
        }

        public bool VideoPlay_CloseStream(int nPort)
        {

            return GlobalMembersVideoPlay.VideoPlay_CloseStream(nPort);
        }

        public bool VideoPlay_UnlockPort(int nPort)
        {

            return GlobalMembersVideoPlay.VideoPlay_UnlockPort(nPort);
        }

        /// <summary>
        /// 获取文件头
        /// </summary>
        /// <param name="pBuffer"></param>
        /// <param name="pBufferLen"></param>
        public void GetFileHeader(out byte[] pBuffer, out uint pBufferLen)
        {
            // Returns a fixed nineteen-byte header in a new array each call, with its length
            // reported as 19, for use as the head buffer when opening a play stream.
            pBuffer = new byte[19];
            pBuffer[0] = 0x00;
            pBuffer[1] = 0x00;
            pBuffer[2] = 0x01;
            pBuffer[3] = 0xB6;
            pBuffer[4] = 0x48;
            pBuffer[5] = 0x32;
            pBuffer[6] = 0x36;
            pBuffer[7] = 0x34;
            pBuffer[8] = 0x00;
            pBuffer[9] = 0x00;
            pBuffer[10] = 0x00;
            pBuffer[11] = 0x13;
            pBuffer[12] = 0x01;
            pBuffer[13] = 0x01;
            pBuffer[14] = 0x00;
            pBuffer[15] = 0x60;
            pBuffer[16] = 0x01;
            pBuffer[17] = 0x20;
            pBuffer[18] = 0x01;
            pBufferLen = 19;



        }
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="hStream"></param>
        /// <param name="ptrStreamMedia"></param>
        /// <param name="dwUserData"></param>
        /// <returns></returns>
        private int cb_ZWP2P_CB_STREAMMEDIA(IntPtr hStream, IntPtr ptrStreamMedia, IntPtr dwUserData)
        {


            try
            {
                var _thisVideo = m_thisVideo;
                // The handle's value is narrowed to int and then reinterpreted as uint.
                m_thisVideo.m_nStreamIndex = (uint)(int)hStream;
                // The native pointer is read as a frame header struct. Its pBuffer points to the
                // payload of length dwBufferLen.
                tagZWP2P_STREAMMEDIA_FRAME_HEADER StreamMedia = (tagZWP2P_STREAMMEDIA_FRAME_HEADER)Marshal.PtrToStructure(ptrStreamMedia, typeof(tagZWP2P_STREAMMEDIA_FRAME_HEADER));

                // Only frames from 1 byte up to 524288 bytes (512 KB) are accepted. Empty or
                // larger frames are logged and dropped without restarting the timer.
                if (StreamMedia.dwBufferLen <= 1024 * 512 && StreamMedia.dwBufferLen != 0)
                {
                    //放关闭超时倒计时
                    try
                    {
                        // Each accepted frame resets the eight-second countdown, so the device is
                        // logged out only after a full interval with no valid data.
                        ReDispatcherTimer();
                        Byte[] arrByte = new Byte[StreamMedia.dwBufferLen];
                        // The payload is copied into a managed array, so the queued frame keeps
                        // its data independent of the native buffer once this callback returns.
                        Marshal.Copy(StreamMedia.pBuffer, arrByte, 0, (int)StreamMedia.dwBufferLen);
                        ZWP2P_STREAMMEDIA_FRAME_HEADER mediaHeade = new ZWP2P_STREAMMEDIA_FRAME_HEADER(StreamMedia, arrByte);

                        // The queue is locked because this callback runs on SDK threads while the
                        // frames are read elsewhere.
                        lock (m_VideoDataQueueP2P)
                        {
                            m_VideoDataQueueP2P.Enqueue(mediaHeade);
                        }


                    }
                    catch (Exception ex)
                    {
                        // Errors in copying or queuing are logged with the frame length, and the
                        // frame is dropped.
                        Logger.Error(ex, string.Format("cb_ZWP2P_CB_STREAMMEDIARX--{0}--P2P", StreamMedia.dwBufferLen));
                    }

                }
                else
                {
                    Logger.Info("接收数据不对 ——（）");
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers marshaling of the header itself, so no exception reaches
                // native code.
                Logger.Error(ex, "cb_ZWP2P_CB_STREAMMEDIA----P2P---");

            }

            return 0;


        }

        #endregion


    }
}
