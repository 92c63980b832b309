/*
 * Holds the bindable state and the commands of the main view model of a device test tool. Most
 * properties wrap a private backing field through MVVM Light's Set, so the view gets a
 * PropertyChanged notice only when a value really changes. A few setters also update linked state:
 * the automatic-test flag and its inverse, the PTZ speed push, and the parsed zoom factor. Each
 * command is built lazily on first read and then reused. Most commands branch on
 * ClassAppConfig.DevType (0, 1 or 2) to pick the device record and routine they use. SetMenuModels
 * filters the menu templates by user rank and then starts the cloud and service logins.
 */
using GalaSoft.MvvmLight;
using BelnoLix;
using System.Windows;
using VideoNetSDK;
using System.Collections.ObjectModel;
using ToolCore;
using ToolModels;
using System.Collections.Generic;
using ToolViewModels.ViewModel;
using System.Windows.Media;
using System;
using CommonServiceLocator;
using System.Windows.Threading;
using Newtonsoft.Json.Linq;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using System.Configuration;
using Newtonsoft.Json;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Documents;

namespace ToolViewModels.ViewModel
{
    public partial class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Queue of P2P stream-media frame headers. Queue&lt;T&gt; does no locking of its own, so
        /// any code that fills it and drains it from different threads has to coordinate access
        /// itself.
        /// </summary>
        Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER> m_VideoDataQueueP2P = new Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER>();
        private int isFail = 0;
       
        public bool IsMoreTestPage
        {
            get => _isMoreTestPage;
            set => Set(ref _isMoreTestPage, value);
        }

        /// <summary>
        /// Writing through this setter keeps IsAutomaticTestNo as the exact inverse. The inverse is
        /// assigned even when Set reports no change, and its own Set then raises nothing. Writing
        /// IsAutomaticTestNo directly bypasses this pairing.
        /// </summary>
        public bool IsAutomaticTest
        {
            get => _isAutomaticTest;
            set
            {
                Set(ref _isAutomaticTest, value);
                IsAutomaticTestNo = !_isAutomaticTest;
            }
        }
        public bool IsAutomaticTestNo
        {
            get => _IsAutomaticTestNo;
            set => Set(ref _IsAutomaticTestNo, value);
        }
        public bool IsUpgradeStop
        {
            get => _isUpgradeStop;
            set => Set(ref _isUpgradeStop, value);
        }
        public bool AppRestart
        {
            get => _AppRestart;
            set => Set(ref _AppRestart, value);
        }
        public SolidColorBrush AutomaticTestBackg
        {
            get => _AutomaticTestBackg;
            set => Set(ref _AutomaticTestBackg, value);
        }
        public string AutomaticTestText
        {
            get => _AutomaticTestText;
            set => Set(ref _AutomaticTestText, value);
        }
        public int TestCount
        {
            get => _TestCount;
            set => Set(ref _TestCount, value);
        }
        public int PassCount
        {
            get => _PassCount;
            set => Set(ref _PassCount, value);
        }
        /// <summary>
        /// The check reads the field after Set, so every write of true calls SetPTZSpeed with the
        /// current PTZspeed, even when the value was already true. Writing false only stores the
        /// flag.
        /// </summary>
        public bool ShowPTZ
        {
            get => _ShowPTZ;
            set
            {
                Set(ref _ShowPTZ, value);
                if (_ShowPTZ)
                {
                    SetPTZSpeed(PTZspeed);
                }
            }
        }
        public string CalibrateFile
        {
            get => _CalibrateFile;
            set => Set(ref _CalibrateFile, value);
        }
        public string ZXSNDataFile
        {
            get => _ZXSNDataFile;
            set => Set(ref _ZXSNDataFile, value);
        }
        public string NeedDeviceVersion //新增需求的产品版本号
        {
            get => m_needbytDeviceVersion;
            set => Set(ref m_needbytDeviceVersion, value);
        }
        public string Need4GVersion //需要升级到包含4G的版本号，不足这个版本是不能升级固件的
        {
            get => m_Need4GVersion;
            set => Set(ref m_Need4GVersion, value);
        }
        /// <summary>
        /// A non-empty value is parsed with ToolStatics.stringToInt, and any result of 0 or less is
        /// clamped to 1. For example, "3" gives 3, while "0" or "-2" gives 1. A null or empty value
        /// is stored but leaves nIsSupportZoomScaleMagnified at its previous value, which starts at
        /// 1.
        /// </summary>
        public string IsSupportZoomScaleMagnified//是否支持变倍或者场景变焦，标志，如果是1就支持
        {
            get => m_IsSupportZoomScaleMagnified;
            set
            {
                Set(ref m_IsSupportZoomScaleMagnified, value);
                if (!string.IsNullOrEmpty(value))
                {
                    int magnification = ToolStatics.stringToInt(value);
                    if (magnification <= 0) { magnification = 1; }
                    nIsSupportZoomScaleMagnified = magnification;
                }
            }
        }
        public SolidColorBrush WinBackg
        {
            get => _WinBackg;
            set => Set(ref _WinBackg, value);
        }
        public string WinBackgKey
        {
            get => _WinBackgKey;
            set => Set(ref _WinBackgKey, value);
        }
        
        /// <summary>
        /// The property is private, but it still goes through Set, so assigning it raises
        /// PropertyChanged for "equipmentModel".
        /// </summary>
        private EquipmentModel equipmentModel
        {
            get => _equipmentModel;
            set => Set(ref _equipmentModel, value);
        }
        public ObservableCollection<TestitemModel> TestitemModelCollection
        {
            get => _testitemModelCollection;
            set => Set(ref _testitemModelCollection, value);
        }
        
        public DeviceConfigV2Ex CurDeviceConfigV2
        {
            get => _CurDeviceConfigV2;
            set => Set(ref _CurDeviceConfigV2, value);
        }
        public tagDeviceProbeConfigV2Ex CurtagDeviceConfigV2
        {
            get => _CurtagDeviceConfigV2;
            set => Set(ref _CurtagDeviceConfigV2, value);
        }
        public tagDeviceProbeConfigV2Ex CurtagDeviceConfigV2last
        {
            get => _CurtagDeviceConfigV2last;
            set => Set(ref _CurtagDeviceConfigV2last, value);
        }
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeConfigV2S
        {
            get => _tagDeviceProbeConfigV2S;
            set => Set(ref _tagDeviceProbeConfigV2S, value);
        }
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeLogingV2S
        {
            get => _tagDeviceProbeLoginV2S;
            set => Set(ref _tagDeviceProbeLoginV2S, value);
        }
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TestPassDeviceProbeConfigV2S
        {
            get => _TestPassDeviceProbeConfigV2S;
            set => Set(ref _TestPassDeviceProbeConfigV2S, value);
        }
        /// <summary>
        /// Handle list used by OpenDevice. For DevType 1 it logs in with the first element, so the
        /// list must be non-null and non-empty by then.
        /// </summary>
        public List<IntPtr> IntPtrs
        {
            get => _intPtrs;
            set => Set(ref _intPtrs, value);
        }
        public TextLog TextLog
        {
            get => _textLog;
            set => Set(ref _textLog, value);
        }
        public EventHandler setPenlBGDelegate = null;
        public EventHandler setBorderPenlDelegate = null;
        public ClassPTZSet classPTZSet
        {
            get => _classPTZSet;
            set => Set(ref _classPTZSet, value);
        }
       
        
        public StorageUserModel storageUserFlow//流量服务云帐号信息
        {
            get => _storageUserFlow;
            set => Set(ref _storageUserFlow, value);
        }
        public StorageUserModel storageUserCloud//云存储帐号信息
        {
            get => _storageUserCloud;
            set => Set(ref _storageUserCloud, value);
        }
        public StorageUserModel storage4GUserCloud//4G云存储帐号信息
        {
            get => _storage4GUserCloud;
            set => Set(ref _storage4GUserCloud, value);
        }
        public StorageUserModel storageUser4GSave//4G保存卡信息
        {
            get => _storageUser4GSave;
            set => Set(ref _storageUser4GSave, value);
        }
        public StorageUserModel storageAlgoUser//算法服务器帐号信息
        {
            get => _storageAlgoUser;
            set => Set(ref _storageAlgoUser, value);
        }
        public StorageUserModel storageMGUserCloud//美国云存储账号信息
        {
            get => _storageMGUserCloud;
            set => Set(ref _storageMGUserCloud, value);
        }
        public List<StrorageDeviceInfo> strorageDeviceInfos
        {
            get => _strorageDeviceInfos;
            set => Set(ref _strorageDeviceInfos, value);
        }
        public List<Info4GSave> Info4GSaveInfos
        {
            get => _Info4GSaveInfos;
            set => Set(ref _Info4GSaveInfos, value);
        }
        public List<Info4GPassSave> Info4GPassSaveInfos
        {
            get => _Info4GPassSaveInfos;
            set => Set(ref _Info4GPassSaveInfos, value);
        }
        /// <summary>
        /// Set takes the static field ToolStatics.strIPs by ref, so the value is shared by every
        /// reader of ToolStatics. The change notice is raised only on this view model, not for
        /// other places that read the static.
        /// </summary>
        public String strIPs
        {
            get => ToolStatics.strIPs;
            set => Set(ref ToolStatics.strIPs, value);
        }
        
        public string DevPssw
        {
            get => devPssw;
            set => Set(ref devPssw, value);
        }
       
        #region int型静态：无

        #endregion

        #region uint型静态：无
       
        #endregion

        #region 变量
        private int m_nPort = 0;//媒体库的端口更改为0是让一个设备指向一个端口

        private int isGetVide = 0;
        private bool isLogOut = false;

        private int nInputData = 0;//输入数据分析超时

        private tagDeviceProbeConfigV2Ex oldEorrDeviceProbeConfigV2Ex = null;//P2P报错提示

        private int zxSNIndex = 0;

        private CMemoryFile cMemoryFile = null;

        private bool isStopTimer = true;
        private int OutTimeS = 0;//云数据上传记录本机器初始时间计算的时间超时配置
        private bool isUserLoginOne = false;

        private int Loginfail = 0;
        private bool isStoping = false;
        public bool isGet4GList = false;//是否获取了4G卡列表

        private int isTestRePassFactoryN = 0;//本机出厂以后的复测
        private CategoryInfo _SelICCIDInfo = null;
        private List<CategoryInfo> _G4ICCIDInfoList = new List<CategoryInfo>();
        public int _bytDevChan = 0;

        private bool isdefine = false;
        public string ftpURL = "";
        private string ftpUser = "";
        private string ftpPssw = "";
        #region 升级
        /// <summary>
        /// 是
        /// 否升级操作中
        /// </summary>
        private bool isOperateUpgradeList = false;
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeConfigV2SUpgrade = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
        #endregion
        /// <summary>
        /// Upgrade packages keyed by IntPtr, kept beside the single uPGRADE_PACKAGE instance below.
        /// </summary>
        Dictionary<IntPtr, UPGRADE_PACKAGE> uPGRADE_PACKAGEDic = new Dictionary<IntPtr, UPGRADE_PACKAGE>();
        private UPGRADE_PACKAGE uPGRADE_PACKAGE = new UPGRADE_PACKAGE();
        private bool isGetDevInfo = false;//是否获取了设备端的详细版本信息
        public bool isTestOrOTA = true;//OTA or 流程   默认OTA
        private int nL4KTest = 0;
        private int nL4KTestTime = 0;
        private bool isHandleBarCode = false;//是否在处理条码
        private WHDevInfo _wHDevInfo = new WHDevInfo();
        public object objLock = new object();
        private bool? _isReadTuyaData = null;
        public string testPrintPathFileUIP = "";
        private int nframe = 0;
        private bool isloginWHDev = false;
        private string isOldtest_uid = "";
        /// <summary>
        /// Read from the LogoTab app setting during field initialization, before the constructor
        /// body runs. ConfigurationManager returns null when the key is absent.
        /// </summary>
        public string CunLogo = ConfigurationManager.AppSettings["LogoTab"];

        private String _isoem = "";

        private int _nMore = 1;//新历史测试表有用
        private bool _isMore = false;
        private bool _Quality = false;

        private bool _unbind4G = false;
        private string _isMoreTex = "";

        private bool _isPTZSustain = false;
        string strNeedDeviceType = "";

        public int DevType
        {
            get => _DevType;
            set => Set(ref _DevType, value);
        }

        private int _PTZspeed = 10;
        private bool isFactoryDefault = false;
        public string testItemPathFile = "";
        string workitemPathFile = "";
        public string test4GSavemPathFile = "";
        public string test4GPassSavemPathFile = "";
        public string testPrintPathFile = "";
        public string testPrintPathFileCMEI = "";
        private ToolControls.Toast toast = null;
        private bool isReset = false;
        private tagHK_4G_CARD_INFO tagHK_4G_CARD_INFO = null;//4G卡操作的
        private tagHKWhichNetcard tagHKWhichNetcard = null;//4G卡选择使用的
        private string IsSupportOSDBMP0 = null;
        private string SupportOSDBMPName0 = null;
        public string IsSupportMultiPtzDev = "";//是否支持多轨迹同拍
        private UserModel _userModel = new UserModel();
        #region 界面属性
        private bool _isTestPage = false;
        private bool _isMoreTestPage = false;
        private bool _isAutomaticTest = false;
        private bool _IsAutomaticTestNo = true;
        private bool _isUpgradeStop = true;
        private bool _AppRestart = false;
        /// <summary>
        /// These brushes are looked up in Application.Current.Resources during field
        /// initialization, so a WPF Application must already exist. The as-cast gives null when a
        /// key is missing or holds something other than a SolidColorBrush.
        /// </summary>
        private SolidColorBrush _AutomaticTestBackg = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
        private string _AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_test_2");
        private int _TestCount = 0;
        private int _PassCount = 0;
        private bool _ShowPTZ = false;
        /// <summary>
        /// Kept at 1 or more by the IsSupportZoomScaleMagnified setter. It is public, so other code
        /// can write it without that clamp.
        /// </summary>
        public int nIsSupportZoomScaleMagnified = 1;
        public List<Info4GPassSave> ZXSNDataList = new List<Info4GPassSave>();

        private SolidColorBrush _WinBackg = Application.Current.Resources["WinBg_Key1"] as SolidColorBrush;
        private string _WinBackgKey = "WinBg_Key1";
        private SolidColorBrush _BtTextBrush1 = Application.Current.Resources["Text_Key1"] as SolidColorBrush;
        private SolidColorBrush _BtTextBrush2 = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
        private ObservableCollection<TestitemModel> _testitemModelCollection = new ObservableCollection<TestitemModel>();
        #endregion

        #region bool型变量
        public bool CurDeviceConfigV2IsLost = false;//当前界面的设备已经不存在成断线
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeLoginV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
        #endregion
        #region uint型变量
        #endregion
        #region int型变量
        private StorageUserModel _storageUserFlow = new StorageUserModel();
        private StorageUserModel _storageUserCloud = new StorageUserModel();
        private StorageUserModel _storage4GUserCloud = new StorageUserModel();
        private StorageUserModel _storageUser4GSave = new StorageUserModel();
        private StorageUserModel _storageAlgoUser = new StorageUserModel();
        private StorageUserModel _storageMGUserCloud = new StorageUserModel();
        private List<StrorageDeviceInfo> _strorageDeviceInfos = new List<StrorageDeviceInfo>();
        private List<Info4GSave> _Info4GSaveInfos = new List<Info4GSave>();
        private List<Info4GPassSave> _Info4GPassSaveInfos = new List<Info4GPassSave>();
        public List<CategoryInfo> DictionaryName = new List<CategoryInfo>();
        
        private int OpengDeviceIndex = -1;
        private bool isProductTest = false;

        private string devPssw = "";
        #endregion

        public EventHandler EventHandlerMouseDouble = null;
        public int nWait = 17;//进入等待界面开始；等待进不去默认是 17
        private bool isWait = false;//进入等待界面标识

        private bool isProbe = true;
        object lockObj = new object();
        object lockObj1 = new object();
        object lockObjPrint = new object();
        public bool islockObj1 = false;
        /// <summary>
        /// No backing field is used here. The flag is read and written through DeviceProbeFlags
        /// with this instance as the key.
        /// </summary>
        private bool isDeviceProbeStart { get => DeviceProbeFlags.Get(this); set => DeviceProbeFlags.Set(this, value); }

        private int nExistDevice = 0;//之前是否存在设备，主要是做先添加设备，后发现设备

        private int nTimes = 0;

        private bool isWorkCtrShow = false;//己方WorkItem是否显示

        private bool isWTuyaData = false;
        public bool isStop = false;//是否停止总体测试
        string strNIFileLog = "";
        private bool isAutomaticStreamStoping = false;
        #region 暂时没用
        public bool isOpening = false;
        public bool isPrinting = false;
        public bool isHome = false;
        #endregion

        private int PTZPara2 = 0;
        public UInt32 ptzChannel = 0;
        #endregion
        private int isSetTestType = 0;
        private bool isGettingGorithmInfo = false;
        private int CurrentIndex = 0;
        private int CloudData = 0;
        private int nOnline = 0;
        private bool isOnlineTimer = false;
        public string isfocus = "";
        public string TempCloseVideo = "";
        /// <summary>
        /// ReadAppConfig runs first. EnableCollectionSynchronization then makes WPF bindings take
        /// lockObj whenever they read the probe list, so worker threads that change it must hold
        /// the same lock. The registration covers only the collection present now; a collection
        /// assigned later through the TagDeviceProbeConfigV2S setter is not registered.
        /// </summary>
        public MainViewModel()
        {
            ReadAppConfig();
            // Probe callbacks, the P2P list task and the test loops change the bound device list on
            // worker threads, under lockObj.
            System.Windows.Data.BindingOperations.EnableCollectionSynchronization(TagDeviceProbeConfigV2S, lockObj);
        }
        /// <summary>
        /// Rebuilds the menu and starts the service logins. A missing UserModel is replaced by one
        /// with Rank Production. The menu list is created or cleared, and each template is kept or
        /// dropped by its NO code. The return value comes only from GetCloudLogon, so it is 0
        /// whenever the cloud login is skipped or the service ID is negative.
        /// </summary>
        public int SetMenuModels()
        {
            int nret = 0;
            if (UserModel == null)
            { UserModel = new UserModel() { Rank = Rank1.Production }; }
            if (MenuModels == null)
                MenuModels = new ObservableCollection<MenuModel>();
            else
                MenuModels.Clear();
            var toolStatics = ToolStatics.Instance;
            toolStatics.SetMenuTemplate();
            List<MenuModel> menuModels = toolStatics.GetMenuTemplates();
            if (menuModels != null)
            {
                foreach (MenuModel menu in menuModels)
                {
                    // The rank checks use < and >= on Rank1 values, so they depend on the numeric
                    // order of that enum. Template codes not listed below are never added.
                    switch (menu.NO)
                    {
                        case "001":
                            MenuModels.Add(menu);
                            break;
                        case "002":
                            // Users pass when their rank is below Familiar or exactly Production.
                            // Among those, anyone at Standard2 or above is dropped again unless
                            // Locator.Main.UserModel.Name contains "admin". That check reads the
                            // locator's user, not this instance's UserModel.
                            if (UserModel.Rank < Rank1.Familiar || UserModel.Rank == Rank1.Production)
                            {
                                if (UserModel.Rank >= Rank1.Standard2 && (string.IsNullOrWhiteSpace(Locator.Main.UserModel.Name) || !Locator.Main.UserModel.Name.Contains("admin"))) { break; }
                                MenuModels.Add(menu);
                            }
                            break;
                        case "004":
                            if (UserModel.Rank < Rank1.Familiar)
                            {
                                MenuModels.Add(menu);
                            }
                            break;
                        // Familiar users see this entry only when this view model's DevType
                        // property is 1. That is the instance property, not
                        // ClassAppConfig.DevType.
                        case "003":
                            if (UserModel.Rank < Rank1.Familiar || UserModel.Rank == Rank1.Production)
                            {
                                MenuModels.Add(menu);
                            }
                            else if (UserModel.Rank == Rank1.Familiar)
                            {

                                if (DevType == 1)
                                {
                                    MenuModels.Add(menu);
                                }
                            }
                            break;
                        case "006":
                            // This condition is the same as Rank <= Production.
                            if (UserModel.Rank < Rank1.Production || UserModel.Rank == Rank1.Production)
                            {
                                MenuModels.Add(menu);
                            }
                            break;
                        case "007":
                            // Shown only when isLogoMeg() returns 0.
                            if (isLogoMeg() == 0)
                            {
                                MenuModels.Add(menu);
                            }
                            break;
                        case "008":
                            if (UserModel.Rank < Rank1.Familiar)
                            {
                                MenuModels.Add(menu);
                            }
                            break;
                        case "009":

                            // Needs DevType 2, a user name of exactly "admin02" and FactoryID 7,
                            // all checked together.
                            if (DevType == 2)
                            {
                                if (Locator.Main.UserModel.Name == "admin02" && Locator.Main.UserModel.FactoryID == 7)
                                {
                                    MenuModels.Add(menu);
                                }
                            }
                            break;
                    }
                }
            }
            // The PTZ settings are reset with null before any login starts.
            SetclassPTZSet(null);
            if (!string.IsNullOrEmpty(UserModel.CloudName))
            {

                // The cloud login runs only for a ServiceID of 0 or more. A negative ID writes a
                // red log line instead and leaves nret at 0.
                if (UserModel.ServiceID >= 0)
                {
                    nret = GetCloudLogon(UserModel);
                }
                else { SendLog(LangHelper.GetResource("Add_MainVM_7"), MessageType3.MsgRed); }
            }
            if (!string.IsNullOrEmpty(UserModel.FlowName))
            {
                GetFlowLogon(UserModel);
            }

            // The 4G save login runs only when account4g is set and storageUserCloud is null or
            // has an empty usreName. The check looks at storageUserCloud, not at the 4G accounts.
            if (!string.IsNullOrEmpty(UserModel.account4g) && (storageUserCloud == null || (storageUserCloud != null && string.IsNullOrEmpty(storageUserCloud.usreName))))
            {
                Get4GSaveLogon(UserModel);
            }

            if (!string.IsNullOrWhiteSpace(UserModel.Name))
            {
                // For any named user, the algorithm server credentials are overwritten from
                // StorageHTTPHeler's values. The login is attempted only when that name is
                // non-empty.
                UserModel.algoName = StorageHTTPHeler.AgCloudName;
                UserModel.algoPssw = StorageHTTPHeler.AgCloudPswd;

                if (!string.IsNullOrEmpty(UserModel.algoName))
                {
                    GetAlgoLogon(UserModel);
                }
            }
            SetG4ICCIDInfo();//加载可下拉的4G卡余量列表信息
            return nret;
        }
        /// <summary>
        /// Resets every menu entry to the normal text brush, then gives the chosen entry the
        /// highlight brush. The loop must run first so the highlight is not overwritten. menuModelp
        /// is used without a null check, so a null argument throws.
        /// </summary>
        public void InitializMenuModelText(MenuModel menuModelp)
        {
            if (MenuModels != null)
            {
                foreach (MenuModel menuModel in MenuModels)
                {
                    menuModel.TextBrush = _BtTextBrush1;
                }
            }
            menuModelp.TextBrush = _BtTextBrush2;
        }
        /// <summary>
        /// Built on first use and then reused. For DevType 0 and 2 it needs: no automatic test
        /// running, a chosen item, a current device, and at least one of P2P UUID, MAC or IP. A
        /// login handle other than -1 is also required. Each missing condition only writes a red
        /// log line.
        /// </summary>
        public ICommand ManualTestitemCommand => (manualTestitemCommand)
                ?? (manualTestitemCommand = new RelayCommand<TestitemModel>(
        (testitemModel)=>{
            if (ClassAppConfig.DevType == 0 || ClassAppConfig.DevType == 2)
            {
                if (!IsAutomaticTest && testitemModel != null && CurtagDeviceConfigV2 != null)
                {
                    if ((!string.IsNullOrEmpty(CurtagDeviceConfigV2.m_bytP2PUUID) || CurtagDeviceConfigV2.m_bytDevMac != null) || CurtagDeviceConfigV2.m_bytDevIP != null)
                    {
                        if (CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                        {
                            if (testitemModel.NO == "00000013" || testitemModel.NO == "00000022" || testitemModel.NO == "00000024" || testitemModel.NO == "00000032")//声音测试
                            {
                                // For the listed items, item "00000000" is first sent
                                // synchronously on the calling thread through Get_DevTest, before
                                // the background task for the chosen item starts.
                                TestitemModel test0 = new TestitemModel();
                                test0.NO = "00000000";
                                Get_DevTest(CurtagDeviceConfigV2, test0);
                            }
                            // The task runs on the thread pool and is not awaited, so the command
                            // returns at once. The lambda reads CurtagDeviceConfigV2 when the task
                            // runs, not when the button was pressed, so a device switch in between
                            // changes the target.
                            var task = new System.Threading.Tasks.Task(() => SendTestCmdAsync(CurtagDeviceConfigV2, testitemModel));
                            task.Start();
                        }
                        else { SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_3") ?? "", MessageType3.MsgRed); }
                    }
                    else { SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), MessageType3.MsgRed); }

                }
                else { SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), MessageType3.MsgRed); }
            }
            else if (ClassAppConfig.DevType == 1)//WH
            {
                // DevType 1 uses CurDeviceConfigV2 instead. Any of the three UUID strings or a MAC
                // is enough, and no login handle is checked on this path.
                if (!IsAutomaticTest && testitemModel != null && CurDeviceConfigV2 != null)
                {
                    if ((!string.IsNullOrEmpty(CurDeviceConfigV2.p6s_uuid) ||
                        !string.IsNullOrEmpty(CurDeviceConfigV2.P2PUUID) ||
                        !string.IsNullOrEmpty(CurDeviceConfigV2.tuya_uuid)) || !string.IsNullOrEmpty(CurDeviceConfigV2.DevMac))
                    {
                        System.Threading.Tasks.Task task0 = new System.Threading.Tasks.Task(() => SendTestCmdAsyncEx(CurDeviceConfigV2, testitemModel));
                        task0.Start();
                    }
                    else { SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), MessageType3.MsgRed); }
                }
                else { SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), MessageType3.MsgRed); }
            }
        }));
        /// <summary>
        /// The DevType chooses the routine. DevType 0 opens the device synchronously on the calling
        /// thread. DevType 1 logs in with IntPtrs[0], which throws if the list is empty. DevType 2
        /// runs OpengDeviceP2P on a background task. An empty probe list only logs, and any other
        /// DevType does nothing.
        /// </summary>
        public ICommand OpenDevice => (openDevice)
                ?? (openDevice = new RelayCommand(
        ()=> {
            if (ClassAppConfig.DevType == 0)
            {
                if (!IsAutomaticTest)
                {
                    if (TagDeviceProbeConfigV2S != null && TagDeviceProbeConfigV2S.Count >= 1)
                    {
                        OpengDevice(true);
                    }
                    else { Logger.Info("OnOpenDeviceCommand(),列表没有设备"); }
                }
            }
            else if (ClassAppConfig.DevType == 1)
            {
                if (!IsAutomaticTest)
                {
                    LoginDevFromList(IntPtrs[0]);
                }
            }
            else if (ClassAppConfig.DevType == 2)
            {
                if (!IsAutomaticTest)
                {
                if (TagDeviceProbeConfigV2S != null && TagDeviceProbeConfigV2S.Count >= 1)
                {
                        System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() => OpengDeviceP2P(true));
                    task.Start();
                }
                else { Logger.Info("OnOpenDeviceCommand(),列表没有设备"); }
                }
            }
        }));
        /// <summary>
        /// Ignored while an automatic test runs. For DevType 0 and 2 the device is removed from the
        /// login list first and then from the probe list; each type has its own login-list removal
        /// routine. A null current device makes the command do nothing.
        /// </summary>
        public ICommand StopDevice => (stopDevice)
                ?? (stopDevice = new RelayCommand(
        ()=> {
            if (!IsAutomaticTest)
            {
                if (ClassAppConfig.DevType == 1)
                {
                    LogoutWHDev();
                }
                else if (ClassAppConfig.DevType == 2)
                {
                    if (CurtagDeviceConfigV2 != null)
                    {
                        DelTagDeviceProbeLogingV2SP2P(CurtagDeviceConfigV2);
                        DelDeviceProbeList(CurtagDeviceConfigV2);
                    }
                }
                else if (ClassAppConfig.DevType == 0)
                {
                    if (CurtagDeviceConfigV2 != null) { DelTagDeviceProbeLogingV2S(CurtagDeviceConfigV2); DelDeviceProbeList(CurtagDeviceConfigV2); }

                }
            }

        }));
        public ICommand AutomaticTestitem => (automaticTestitem)
                ?? (automaticTestitem = new RelayCommand(
        OnAutomaticTestitemCommand
           ));
        /// <summary>
        /// Works as a toggle. Starting sets the running text first and sets IsAutomaticTest only
        /// when CreateTask returns true. If it fails, the text stays changed and the flag stays
        /// false. Stopping ends the task, clears the flag, resets the probe timer and clears
        /// isProductTest. AutomaticTestText is not changed in that branch.
        /// </summary>
        public void OnAutomaticTestitemCommand()
        {
            if (!IsAutomaticTest)
            {
                AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_test_1");
                if (CreateTask()) { IsAutomaticTest = true; }

            }
            else
            {
                {
                    StopTask();
                    IsAutomaticTest = false;
                    SDeviceProbeTimerReset();//2022.4.17 添加的测试完成，则重置这个
                    isProductTest = false;
                }
            }
        }
        public ICommand TestitemEx => (testitemEx)
                ?? (testitemEx = new RelayCommand(OnTestitemExCommand));
        public void OnTestitemExCommand()
        {

        }
        
        public ICommand SetWinBG => (setWinBG)
            ?? (setWinBG = new RelayCommand<string>(OnsetWinBGCommand));
        /// <summary>
        /// A missing key or a resource that is not a SolidColorBrush leaves WinBackg null, while
        /// WinBackgKey still stores the requested key.
        /// </summary>
        private void OnsetWinBGCommand(string BackgKey)
        {
            WinBackg = Application.Current.Resources[BackgKey] as SolidColorBrush;
            WinBackgKey = BackgKey;
        }
        public ICommand SetClassAppConfig => (setClassAppConfig)
            ?? (setClassAppConfig = new RelayCommand(OnsetClassAppConfigCommand));
        private void OnsetClassAppConfigCommand()
        {
            // bool.ToString() gives "True" or "False", so ToLower stores "true" or "false" in the
            // WinActivation section of INI.WpfAppTestToolConfig.
            INI.WriteIni("WinActivation", "savePssw", ClassAppConfig.SavePssw.ToString().ToLower(), INI.WpfAppTestToolConfig);
            INI.WriteIni("WinActivation", "automaticLogon", ClassAppConfig.AutomaticLogon.ToString().ToLower(), INI.WpfAppTestToolConfig);
        }
    }
}
