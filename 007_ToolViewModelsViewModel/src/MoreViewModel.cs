/*
 * Runs a multi-device test screen. Probe replies from the VideoNet SDK come in through a native
 * callback and are handled on worker tasks. Each reply is filtered by DSP version, serial number
 * and IP, then added to the bound TagDeviceProbeConfigV2S list under lockObj, which the
 * constructor registers for cross-thread collection synchronization. Commands switch between
 * opening every probed device and tearing them down, with DevType 0 taking the stream path and
 * DevType 2 the P2P path. Test items run on thread-pool tasks through TestitemFUN, for one panel
 * or for all. Devices with an unaccepted IP are tracked in devSetIPList and can be given a new
 * address by a read-modify-write of their probe network config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using System.Windows.Media;

using System.Windows;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using VideoNetSDK;

using BelnoLix;
using ToolModels;
using ToolCore;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public partial class MoreViewModel : ViewModelBase
    {


        /// <summary>
        /// The field is static so the delegate stays reachable as long as native code may call it.
        /// A delegate handed to unmanaged code and then garbage collected leaves the SDK calling
        /// into freed memory.
        /// </summary>
        private static GlobalMembersVideoNetClient_Common.CB_DeviceProbeV2 cB_DeviceProbeV2;//初始化设备回调函数变量 进行全局保存

        /// <summary>
        /// 用来存储log发送的任务
        /// </summary>
        private Task taskLogSend;

        /// <summary>
        /// The user-event callbacks are static for the same reason as the probe callback: the SDK
        /// keeps only a function pointer, so the managed delegate must stay referenced.
        /// </summary>
        public static GlobalMembersVideoNetClient_Common.CB_UserEvent cB_UserEvent;
        public static GlobalMembersVideoNetClient_Common.CB_UserEventEx cB_UserEventEx;

        /// <summary>
        /// The four draw callbacks are held in static fields so that each delegate outlives the
        /// native registration that uses it.
        /// </summary>
        public static GlobalMembersVNCIU_Common.CB_DrawFun cB_DrawFun1;
        public static GlobalMembersVNCIU_Common.CB_DrawFun cB_DrawFun2;
        public static GlobalMembersVNCIU_Common.CB_DrawFun cB_DrawFun3;
        public static GlobalMembersVNCIU_Common.CB_DrawFun cB_DrawFun4;



        /// <summary>
        /// This public field backs IntPtrs. Assigning it directly skips the change notification
        /// that the property setter raises.
        /// </summary>
        public List<IntPtr> _intPtrs;

        private TextLog _textLog;
        private string m_needbytDeviceVersion;
        private string m_Need4GVersion;

        private string _ZXSNDataFile;

        private string _OTAFilePath;

        private ICommand refreshCommand;
        private ICommand automaticTestitem;
        ICommand manualTestitemCommand;
        ICommand aSetIPitem;
        /// <summary>
        /// The repeating probe timers. DeviceProbeTimer0 is created on first use by
        /// SDeviceProbeTimerReset0 and is kept afterwards.
        /// </summary>
        private System.Timers.Timer DeviceProbeTimer;
        private System.Timers.Timer DeviceProbeTimer0;
        /// <summary>
        /// The upload callback is kept in a field for the same lifetime reason as the static
        /// callbacks.
        /// </summary>
        private GlobalMembersVideoNetClient_Common.CB_FileUpload UpgradeUploadCallback;

        /// <summary>
        /// The heartbeat timer. For DevType 0 it is started after devices are opened and stopped
        /// before their streams are closed.
        /// </summary>
        private System.Timers.Timer DeviceIsOnlineTimer;
        private static GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA cbStreamMedia;



        /// <summary>
        /// Holds one entry per device MAC whose probed IP was not accepted. EditSetDevIPList adds
        /// or updates an entry, DelSetDevIPList removes it once the device is accepted, and
        /// OnSetIPCommand walks the list.
        /// </summary>
        public ObservableCollection<DevSetIP> devSetIPList
        {
            get { return _devSetIPList; }
            set
            {
                // The MvvmLight Set call stores the value and raises PropertyChanged only when the
                // new value differs from the old one.
                Set(ref _devSetIPList, value);
            }
        }
        /// <summary>
        /// When true, the probe callback itself pushes a new IP to devices it could not accept. It
        /// does so on every tenth sighting of a device.
        /// </summary>
        public bool IsNeedSetIP
        {
            get { return isNeedSetIP; }
            set
            {

                Set(ref isNeedSetIP, value);
            }
        }
        /// <summary>
        /// The locator is looked up in the application resources on every access. The as cast
        /// yields null if the resource is some other type.
        /// </summary>
        ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// Collection synchronization is registered per instance. A collection assigned later
        /// through one of these setters is not registered unless the call is repeated for it.
        /// </summary>
        public MoreViewModel()
        {
            // The probe callback changes these bound lists on worker tasks, under lockObj.
            System.Windows.Data.BindingOperations.EnableCollectionSynchronization(TagDeviceProbeConfigV2S, lockObj);
            // The probe callback also reaches devSetIPList, through EditSetDevIPList and
            // DelSetDevIPList, while holding lockObj.
            System.Windows.Data.BindingOperations.EnableCollectionSynchronization(devSetIPList, lockObj);
        }

        public SolidColorBrush WinBackg
        {
            get { return _WinBackg; }
            set
            {
                Set(ref _WinBackg, value);
            }
        }
        public string WinBackgKey
        {
            get { return _WinBackgKey; }
            set
            {
                Set(ref _WinBackgKey, value);
            }
        }
        public string AutomaticTestText
        {
            get { return _AutomaticTestText; }
            set
            {
                Set(ref _AutomaticTestText, value);
            }
        }

        public ObservableCollection<TestitemModel> TestitemModelCollection
        {
            get { return _testitemModelCollection; }
            set
            {
                Set(ref _testitemModelCollection, value);
            }
        }

        /// <summary>
        /// Holds the accepted probed devices, at most one per serial number. The probe callback
        /// adds and replaces entries while holding lockObj.
        /// </summary>
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeConfigV2S
        {
            get { return _tagDeviceProbeConfigV2S; }
            set
            {
                Set(ref _tagDeviceProbeConfigV2S, value);
            }
        }
        public ObservableCollection<DeviceConfigV2Ex> TagDeviceProbeConfigV2SEx
        {
            get { return _tagDeviceProbeConfigV2SEx; }
            set
            {
                Set(ref _tagDeviceProbeConfigV2SEx, value);
            }
        }

        /// <summary>
        /// Holds the devices being upgraded. Each one carries a restart counter that
        /// DetectionUpgradeRestart increases once per probe reply from that MAC.
        /// </summary>
        public ObservableCollection<DeviceConfigV2Ex> TagUpgradeDeviceProbeConfigV2SEx
        {
            get { return _tagUpgradeDeviceProbeConfigV2SEx; }
            set
            {
                Set(ref _tagUpgradeDeviceProbeConfigV2SEx, value);
            }
        }

        /// <summary>
        /// When set, the probe callback adds only devices that still need the version in
        /// OTAFilePath, and it counts device restarts after each reply.
        /// </summary>
        public bool IsUpgrade
        {
            get { return isUpgrade; }
            set
            {
                Set(ref isUpgrade, value);
            }
        }

        private bool IsUpgradeing
        {
            get { return isUpgradeing; }
            set
            {
                Set(ref isUpgradeing, value);
            }
        }

        /// <summary>
        /// Holds the devices that were opened or logged in. The automatic test command opens
        /// devices when this list is empty and closes them when it is not.
        /// </summary>
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeLogingV2S
        {
            get { return _tagDeviceProbeLoginV2S; }
            set
            {
                Set(ref _tagDeviceProbeLoginV2S, value);
            }
        }


        /// <summary>
        /// Gates the probe callback: replies are ignored while this is false. Opening devices
        /// clears it and closing devices sets it again.
        /// </summary>
        public bool isConfigDeving
        {
            get { return _isConfigDeving; }
            set
            {
                Set(ref _isConfigDeving, value);
            }
        }
        public bool isLogingDev
        {
            get { return _isLogingDev; }
            set
            {
                Set(ref _isLogingDev, value);
            }
        }

        public bool isLogingDeving
        {
            get { return _isLogingDeving; }
            set
            {
                Set(ref _isLogingDeving, value);
            }
        }




        public List<IntPtr> IntPtrs
        {
            get { return _intPtrs; }
            set
            {
                Set(ref _intPtrs, value);
            }
        }


        public TextLog TextLog
        {
            get { return _textLog; }
            set
            {
                Set(ref _textLog, value);
            }
        }
        public bool isOne
        {
            get { return _isOne; }
            set { Set(ref _isOne, value); }
        }

        /// <summary>
        /// Holds the panel that a single test targets. TestitemFUNOne derives it from the clicked
        /// panel index.
        /// </summary>
        public int DevIndex
        {
            get { return _DevIndex; }
            set
            {
                if ((value < -1) && value >= panelCount)
                {
                    Set(ref _DevIndex, -1);
                    return;
                }


                Set(ref _DevIndex, value);
            }
        }

        /// <summary>
        /// Used as the password for the admin user when SetNewIP reads and writes a device's probe
        /// config.
        /// </summary>
        public string Pssw
        {
            get { return m_Pssw; }
            set { Set(ref m_Pssw, value); }
        }
        public string NeedDeviceVersion
        {
            get { return m_needbytDeviceVersion; }
            set { Set(ref m_needbytDeviceVersion, value); }
        }

        public string Need4GVersion
        {
            get { return m_Need4GVersion; }
            set { Set(ref m_Need4GVersion, value); }
        }


        public string ZXSNDataFile
        {
            get { return _ZXSNDataFile; }
            set { Set(ref _ZXSNDataFile, value); }
        }

        /// <summary>
        /// Passed to isNeedDeviceVersion during an upgrade, so that only devices which still need
        /// this file's version enter the probe list.
        /// </summary>
        public string OTAFilePath
        {
            get { return _OTAFilePath; }
            set { Set(ref _OTAFilePath, value); }
        }
        public bool isPTZSustain
        {
            get { return _isPTZSustain; }
            set { Set(ref _isPTZSustain, value); }
        }

        /// <summary>
        /// Each command is created on the first read and the same instance is returned after that.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand
                    ?? (refreshCommand = new RelayCommand(OnRefreshCommand));
            }
        }

        /// <summary>
        /// Refresh is allowed only while probing is enabled. Clearing isConfigDeving first makes
        /// later clicks return at once and makes the probe callback drop replies while the list is
        /// cleared. This method never sets the flag back to true.
        /// </summary>
        private void OnRefreshCommand()
        {
            if (!isConfigDeving)
            {
                return;
            }


            isConfigDeving = false;
            isOPenTimer = true;
            ClearTagDeviceProbeConfigV2S();
            SendLog(LangHelper.GetResource("Add_MoreVM_1"), (int)LogType.Question_Method_and_Hint);
            // With DevType 0, probing restarts through the probe timer. With DevType 2, the device
            // list comes from the P2P call, and the login flags are cleared first.
            if (Locator.Main.ClassAppConfig.DevType == 0)
            {

                islockObj1 = true;
                SDeviceProbeTimerReset();
            }
            else if (Locator.Main.ClassAppConfig.DevType == 2)
            {

                isConfigDeving = false;
                isLogingDev = false;
                isLogingDeving = false;
                GetDevListP2P();
            }
            isOne = false;
        }
        public ICommand AutomaticTestitem
        {
            get
            {
                return automaticTestitem
                    ?? (automaticTestitem = new RelayCommand(OnAutomaticTestitemCommand));
            }
        }


        /// <summary>
        /// This command toggles. If nothing is logged in, it opens every probed device; otherwise,
        /// after isToast agrees, it stops the heartbeat and closes them all. The finally block
        /// always clears isAutomaticTestitem.
        /// </summary>
        private void OnAutomaticTestitemCommand()
        {
            isAutomaticTestitem = true;
            try
            {
                if (TagDeviceProbeLogingV2S == null || TagDeviceProbeLogingV2S.Count == 0)
                {
                    //登陆设备
                    if (TagDeviceProbeConfigV2S != null)
                    {
                        #region 暂时未知操作
                        isConfigDeving = false;
                        if (Locator.Main.ClassAppConfig.DevType == 0)
                        {
                            // Devices are split across panels. For example, panelCount 8 with
                            // nMore 2 opens 4 devices, and nMore 4 opens 2. When isMore is true
                            // but nMore is 1, the count is still divided by 2.
                            if (Locator.Main.isMore || Locator.Main.nMore > 1)
                            {
                                if (Locator.Main.nMore <= 2)
                                {
                                    StreamOpenAll(panelCount / 2);
                                }
                                else
                                {
                                    StreamOpenAll(panelCount / Locator.Main.nMore);
                                }
                            }
                            else
                            {
                                //按设备按顺序，从第一个进行打开视频
                                StreamOpenAll(panelCount);
                            }
                        }
                        else if (Locator.Main.ClassAppConfig.DevType == 2)
                        {

                            if (Locator.Main.isMore || Locator.Main.nMore > 1)
                            {
                                if (Locator.Main.nMore <= 2)
                                {
                                   P2P_UserLoginAll(panelCount / 2);
                                }
                                else
                                {
                                   P2P_UserLoginAll(panelCount / Locator.Main.nMore);
                                }
                            }
                            else
                            {
                                //按设备按顺序，从第一个进行打开视频
                                P2P_UserLoginAll(panelCount);
                            }
                        }
                        #endregion


                        // Probing stays off and the button text becomes the close-video label only
                        // if at least one device opened. Otherwise probing is enabled again, so
                        // new replies can refill the list.
                        if (TagDeviceProbeLogingV2S.Count > 0)
                        {
                            #region 确保登陆成功 关闭设备探测
                            isConfigDeving = false;
                            AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_CloseVideo");
                            #endregion
                        }
                        else
                        {
                            isConfigDeving = true;
                        }
                    }
                    // For DevType 0 the heartbeat timer starts whether or not any device opened.
                    if (Locator.Main.ClassAppConfig.DevType == 0)
                    {
                        DeviceIsOnlineTimerTimerReset();
                    }
                }
                else
                {
                    // When isToast returns false, nothing is torn down and the devices stay open.
                    if (!isToast())
                    {
                        return;
                    }
                    //关闭心跳
                    if (Locator.Main.ClassAppConfig.DevType == 0)
                    {
                        // The heartbeat is stopped before the streams close.
                        StopDeviceIsOnlineTimer();
                    }
                    if (TagDeviceProbeLogingV2S != null && TagDeviceProbeLogingV2S.Count > 0)
                    {
                        if (Locator.Main.ClassAppConfig.DevType == 0)
                        {
                            StreamStopAll();
                        }
                        else if (Locator.Main.ClassAppConfig.DevType == 2)
                        {

                            P2P_UserLogoutAll();
                        }
                    }
                    // The logged-in list is cleared after logout and probing is enabled again, so
                    // the next click takes the open branch.
                    ClearTagDeviceProbeLogingV2S();
                    isConfigDeving = true;
                }
            }
            catch
            {

            }
            finally
            {
                   if (isAutomaticTestitem) isAutomaticTestitem = false;
            }

        }
        public ICommand ManualTestitemCommand
        {
            get
            {
                return manualTestitemCommand
                    ?? (manualTestitemCommand = new RelayCommand<TestitemModel>(OnManualTestitemCommand));
            }
        }

        public ICommand ASetIPitem
        {
            get
            {
                return aSetIPitem
                    ?? (aSetIPitem = new RelayCommand(OnSetIPCommand));
            }
        }
        /// <summary>
        /// 设置设备IP 为需要修改的IP
        /// </summary>
        private void OnSetIPCommand()
        {
            // SetNewIP blocks on device round trips under the connect and send timeouts it sets.
            // The loop therefore runs on a worker task and goes through the list by index, from
            // the last entry to the first.
            if (devSetIPList != null)
            {
                Task taskWorker = new Task(() =>
                {
                    for (var i = devSetIPList.Count - 1; i >= 0; i--)
                    {
                        SetNewIP(devSetIPList[i].StrIP, devSetIPList[i].DevMac);
                    }
                });
                taskWorker.Start();
            }
        }
        /// <summary>
        /// The test item is handed as state to TestitemFUN on a thread-pool task. The
        /// CancellationToken(false) can never be cancelled. Any DevType other than 0 or 2 does
        /// nothing.
        /// </summary>
        private void OnManualTestitemCommand(TestitemModel testitemModel)
        {
            isOne = false;
            //判断是哪种类型设备
            if (Locator.Main.ClassAppConfig.DevType == 0 || Locator.Main.ClassAppConfig.DevType == 2)
            {
                if (TagDeviceProbeLogingV2S != null && TagDeviceProbeLogingV2S.Count > 0)
                {
                    CancellationToken cancellationToken = new CancellationToken(false);
                    Task task = Task.Factory.StartNew(TestitemFUN, testitemModel, cancellationToken);
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), (int)LogType.Caution);
                }
            }

           

        }

        /// <summary>
        /// Maps a clicked panel index to a device index. With nMore 2 (or isMore and nMore 1),
        /// index 4 gives device 2 and index 3 is rejected. With nMore 4, index 8 gives device 2 and
        /// index 6 is rejected.
        /// </summary>
        public void TestitemFUNOne(string testitemModelNo,int Index)
        {
            isOne = true;
            if (Locator.Main.isMore || Locator.Main.nMore > 1)
            {
                if (Locator.Main.nMore <= 2)
                {
                    if (Index % 2 == 1)
                    {
                        SendLog(LangHelper.GetResource("Add_MoreVM_2"), (int)LogType.Caution);
                        return;
                    }
                    DevIndex = Index / 2;
                }
                else
                {
                    if (Index % Locator.Main.nMore != 0)
                    {
                        SendLog(LangHelper.GetResource("Add_MoreVM_2"), (int)LogType.Caution);
                        return;
                    }
                    DevIndex = Index / Locator.Main.nMore;
                }
            }
            else
            {
                DevIndex = Index;
            }
            #region 单个前面板测试
            TestitemModel testitemModel = null;
            // The loop has no break, so when several items share the same NO, the last one is
            // used.
            foreach (TestitemModel tempTestitemModel in _testitemModelCollection)
            {
                if (tempTestitemModel.NO == testitemModelNo)
                {
                    testitemModel = tempTestitemModel;
                }
            }
            // When item 00000024 is not in the collection, item 00000009 is used in its place. A
            // board-type check then decides whether that item may run.
            if (testitemModel == null && testitemModelNo == "00000024")
            {
                string getNo = "00000009";
                foreach (TestitemModel tempTestitemModel in _testitemModelCollection)
                {
                    if (tempTestitemModel.NO == getNo)
                    {
                        testitemModel = tempTestitemModel;
                        break;
                    }
                }
                if (testitemModel != null)
                {
                    if (!string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType))
                    {
                        // Here testitemModel.NO is 00000009 and CurLightBoardType is not blank, so
                        // the whole condition reduces to the type being "1" or "6". Type "1" marks
                        // the item failed and returns, while type "3" goes on to run it. A blank
                        // type skips the check entirely.
                        if ((string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType) || (Locator.Main.CurLightBoardType != "1" && Locator.Main.CurLightBoardType != "6") || testitemModel.NO != "00000024")
                            && !(string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType) || (!string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType) && Locator.Main.CurLightBoardType != "1" && Locator.Main.CurLightBoardType != "6" && testitemModel.NO == "00000009")))
                        {
                            string log = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_1");
                            SendLog(log, (int)LogType.Caution);
                            testitemModel.IsPass = false;
                            return;
                        }

                    }
                }
            }



            //判断是哪种类型设备
            if (Locator.Main.ClassAppConfig.DevType == 0 || Locator.Main.ClassAppConfig.DevType == 2)
            {
                if (TagDeviceProbeLogingV2S != null && TagDeviceProbeLogingV2S.Count > 0)
                {
                    // An item number with no matching test item is only logged and never started.
                    if (testitemModel != null)
                    {
                        CancellationToken cancellationToken = new CancellationToken(false);
                        Task task = Task.Factory.StartNew(TestitemFUN, testitemModel, cancellationToken);
                    }
                    else
                    {
                        SendLog(LangHelper.GetResource("Add_MoreVM_3"), (int)LogType.Caution);
                    }
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), (int)LogType.Caution);
                }
            }
            #endregion 
        }
        /// <summary>
        /// Starts one test item for all panels together. It clears isOne and leaves DevIndex
        /// unchanged, unlike TestitemFUNOne.
        /// </summary>
        public void TestitemFUNAll(string testitemModelNo)
        {
            isOne = false;
            #region 多个前面板同步测试
            TestitemModel testitemModel = null;
            foreach (TestitemModel tempTestitemModel in _testitemModelCollection)
            {
                if (tempTestitemModel.NO == testitemModelNo)
                {
                    testitemModel = tempTestitemModel;
                }
            }
            //判断是哪种类型设备
            if (Locator.Main.ClassAppConfig.DevType == 0 || Locator.Main.ClassAppConfig.DevType == 2)
            {
                if (TagDeviceProbeLogingV2S != null && TagDeviceProbeLogingV2S.Count > 0)
                {
                    if (testitemModel != null)
                    {
                        CancellationToken cancellationToken = new CancellationToken(false);
                        Task task = Task.Factory.StartNew(TestitemFUN, testitemModel, cancellationToken);
                    }
                    else
                    {
                        SendLog(LangHelper.GetResource("Add_MoreVM_3"), (int)LogType.Caution);
                    }
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Cconnect_1"), (int)LogType.Caution);
                }
            }
            #endregion

        }

        /// <summary>
        /// This view model now holds the same collection object as the main view model. Changes to
        /// its items, such as IsPass, show in both.
        /// </summary>
        public void GetTestitemModelCollection()
        {
            TestitemModelCollection = Locator.Main.TestitemModelCollection;
        }


        /// <summary>
        /// isProbe is false for the length of the refresh call. nTimes counts every call, including
        /// calls made while probing is stopped. The range 5555 to 5555 probes a single port.
        /// </summary>
        void DeviceProbeStartV2()
        {
            isProbe = false;

            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;//设备探测端口
            tagDeviceProbePara.m_wEndPort = 5555;
            nTimes++;
            if (isDeviceProbeStart)
            {
                GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);
            }

            isProbe = true;
        }

        /// <summary>
        /// 初始化测试设备 
        /// </summary>
        /// <param name="tagDeviceProbeConfig"></param>
        /// <returns></returns>
        DeviceConfigV2Ex ResetTestDevice(tagDeviceProbeConfigV2Ex tagDeviceProbeConfig)
        {
            return new DeviceConfigV2Ex(tagDeviceProbeConfig);
        }

        /// <summary>
        /// 注册后回调函数
        /// </summary>
        /// <param name="cConfigV2"></param>
        void CB_DeviceProbeV2Fun(ref tagDeviceProbeConfigV2 cConfigV2)
        {
            CancellationToken cancellationToken = new CancellationToken(false);//提供了传播协作取消的机制
            Task task = Task.Factory.StartNew(CB_DeviceProbeV2Fun, cConfigV2, cancellationToken); ;
        }
        /// <summary>
        /// 探测设备回调函数
        /// </summary>
        /// <param name="objConfig"></param>
        void CB_DeviceProbeV2Fun(object objConfig)
        {



            // A reply that arrives while another is being handled is dropped rather than waiting
            // on lockObj.
            if (is_DeviceProbeV2Fun)
            {
                return;
            }
            if (!isConfigDeving)
            {
                return;
            }
            is_DeviceProbeV2Fun = true;

            lock (lockObj)
            {
                try
                {
                    // If the state object is not a tagDeviceProbeConfigV2, the unbox throws. The
                    // catch below logs the exception, and the busy flag is still cleared after it.
                    tagDeviceProbeConfigV2 cConfig = (tagDeviceProbeConfigV2)objConfig;
                    tagDeviceProbeConfigV2Ex cConfigV2 = new tagDeviceProbeConfigV2Ex(cConfig);
                    bool isContain = false;
                    tagDeviceProbeConfigV2Ex tagDeviceProbeold = null;
                    if (cConfigV2 != null)
                    {
                        // Only replies for which DspVersionContains returns 0 reach the list
                        // handling. Upgrade restart counting below still runs for every version.
                        int iVersion = Locator.Main.DspVersionContains(cConfigV2);
                        if (iVersion == 0)
                        {
                            if (TagDeviceProbeConfigV2S != null)
                            {
                                // Devices are matched by serial number. A match whose IP bytes
                                // differ is remembered, so its entry can be replaced in place
                                // further down.
                                foreach (tagDeviceProbeConfigV2Ex tagDeviceProbe in TagDeviceProbeConfigV2S)
                                {
                                    if (cConfigV2.m_szSerialNum == tagDeviceProbe.m_szSerialNum)
                                    {
                                        //2017.08.30 主要是添加纠正IP处理，
                                        if (!StructuralComparisons.StructuralEqualityComparer.Equals(cConfigV2.m_bytDevIP, tagDeviceProbe.m_bytDevIP))
                                        {
                                            tagDeviceProbeold = tagDeviceProbe;
                                        }
                                        isContain = true;
                                        break;
                                    }
                                }
                            }
                            if (!isContain)
                            {

                                bool isSetIP = false;

                                // The IP bytes are decoded as UTF-8 and their NUL padding is
                                // stripped, so both sides compare as plain dotted text.
                                string cConfigIP = Encoding.UTF8.GetString(cConfigV2.m_bytDevIP).Replace("\0", "");
                                //2017.09.03  修改IP重复时 使问题设备变成000 匹配问题。
                                bool isIPRepeat = false;
                                foreach (tagDeviceProbeConfigV2Ex tagDeviceProbe in TagDeviceProbeConfigV2S)
                                {
                                    string tagDeviceProbeIP = Encoding.UTF8.GetString(tagDeviceProbe.m_bytDevIP).Replace("\0", "");
                                    if (cConfigIP == tagDeviceProbeIP)
                                    {
                                        isIPRepeat = true;
                                        break;
                                    }
                                }
                                if (!isIPRepeat)
                                {
                                    // The device is accepted only when its IP text contains the
                                    // string from ToolStatics.GetIPsEx() and no listed device
                                    // already uses that IP. Contains is a substring test, not a
                                    // parsed subnet check.
                                    if (cConfigIP.Contains(ToolStatics.GetIPsEx()) && !isSetIP)
                                    {
                                        //添加到设备
                                        if (!isUpgrade)
                                        {
                                            TagDeviceProbeConfigV2S.Add(cConfigV2);
                                        }
                                        else
                                        {
                                            //确保被升级设备 需要升级
                                            if (isNeedDeviceVersion(cConfigV2, OTAFilePath))
                                            {
                                                TagDeviceProbeConfigV2S.Add(cConfigV2);
                                            }
                                            else
                                            {
                                                // During an upgrade, a device that does not need the
                                                // OTA file's version is reported with its MAC and
                                                // version and is kept out of the list.
                                                SetOTAMG("设备" + ToolStatics.Instance.GetMacEx(cConfigV2.m_bytDevMac) + "升级失败，版本：" + cConfigV2.m_bytDeviceVersion, (int)LogType.Caution);
                                            }
                                        }

                                        // Once a device is accepted, its pending IP-change entry
                                        // is removed by MAC.
                                        DelSetDevIPList(cConfig.m_bytDevMac);
                                    }
                                    else
                                    {
                                        // GetIPtimes % 10 == 1 is true on sightings 1, 11, 21 and
                                        // so on. A device with an unaccepted IP is therefore
                                        // rewritten on its first sighting and then on every tenth
                                        // one after that.
                                        DevSetIP dev = EditSetDevIPList(cConfig.m_bytDevMac, cConfigIP);
                                        if (IsNeedSetIP)
                                        {
                                            if (dev != null && dev.GetIPtimes % 10 == 1)//每十次探测，就修改一次IP
                                            {

                                                //修改IP
                                                SetNewIP(cConfigIP, cConfig.m_bytDevMac);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //修改IP
                                    DevSetIP dev = EditSetDevIPList(cConfig.m_bytDevMac, cConfigIP);
                                    // The duplicate-IP case goes through the same per-MAC counter,
                                    // so a device that collides with an accepted IP is also given
                                    // a new address on every tenth sighting.
                                    if (IsNeedSetIP)
                                    {
                                        if (dev != null && dev.GetIPtimes % 10 == 1)//每十次探测，就修改一次IP
                                        {

                                            //修改IP
                                            SetNewIP(cConfigIP, cConfig.m_bytDevMac);
                                        }


                                    }
                                }
                            }



                            else if (tagDeviceProbeold != null)
                            {
                                //通过设备Mac地址判断目前设备已存在，但是那是由于先前同步IP步成功造成的设备262 IP意外。              
                                if (tagDeviceProbeold.hUser != new IntPtr(-1))//2017.09.14 修改同步时如出现正常设备与问题设备IP重新无法添加设备问题。
                                {

                                    // The bound collection is synchronized on lockObj (held here), so it
                                    // is changed on this task. The index is taken before Remove so the
                                    // refreshed entry goes back into the same position.
                                    {
                                        // If the old entry is gone, IndexOf returns -1 and Remove
                                        // returns false, so the Insert with that index never runs.
                                        int idOf = TagDeviceProbeConfigV2S.IndexOf(tagDeviceProbeold);//获取索引，插入时使用，
                                                                                                      //2017.09.14 在意外断开时，防止因为IP不同步而造成自动添加问题设备问题。
                                        bool isAt = TagDeviceProbeConfigV2S.Remove(tagDeviceProbeold);//移除记录探测数据的临时变量
                                        if (isAt)
                                        {
                                            DelSetDevIPList(cConfig.m_bytDevMac);
                                            TagDeviceProbeConfigV2S.Insert(idOf, cConfigV2);//插入设备信息的新内容到指定索引，
                                        }
                                    }
                                }
                            }
                        }


                        // Restart counting runs only while UpgradeTaskCount has not gone past
                        // UpgradeTaskCountEnd.
                        if (isUpgrade)
                        {

                            //停止检测柜子是否升级成功
                            if (!(UpgradeTaskCount > UpgradeTaskCountEnd))
                            {
                                string mac = ToolStatics.Instance.GetMacEx(cConfigV2.m_bytDevMac);
                                DetectionUpgradeRestart(mac);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and the busy flag is cleared just below, so the next
                    // reply can still be handled.
                    Logger.Error(e, "CB_DeviceProbeV2Fun--添加设备");
                }
                is_DeviceProbeV2Fun = false;
            }
        }

        /// <summary>
        /// Ends the upgrade once every upgraded device has been seen at least 4 times since the
        /// upgrade began. It also ends the upgrade with a partial-start warning when the seen-count
        /// spread grows too large. For example, counts of 25 and 3 give a spread of 22, which stops
        /// at the limit of 20 but not at the limit of 100 used when some devices needed no upgrade.
        /// </summary>
        private void DetectionUpgradeRestart(string Mac)
        {
            if (!IsUpgradeing)
            {
                return;
            }
            //检测是否重启
            if (TagUpgradeDeviceProbeConfigV2SEx.Count > 0)
            {
                foreach (DeviceConfigV2Ex item in TagUpgradeDeviceProbeConfigV2SEx)
                {
                    if (item.DevMac == Mac)
                    {
                        item.restart++;
                        break;
                    }
                }
                // This gate checks the probed-device list, not the upgrade list. Max and Min need
                // a non-empty sequence, which the outer Count check on the upgrade list
                // guarantees.
                if (TagDeviceProbeConfigV2S.Count > 0)
                {
                    bool allRestarted = true;
                    foreach (DeviceConfigV2Ex item in TagUpgradeDeviceProbeConfigV2SEx)
                    {
                        if (item.restart < 4)//4次探测，
                        {
                            allRestarted = false;
                            break;
                        }
                    }
                    if (allRestarted)
                    {
                        UpgradeState(false);
                        IsUpgradeing = false;
                    }
                    else
                    {
                        int iRestart = 20;

                        //需要区分情况，如果有设备不需要升级，那么就直接使用比较方式进行升级
                        if (NoNeedUpgradeCount > 0)
                        {
                            iRestart = 50*2;
                        }
                        if (TagUpgradeDeviceProbeConfigV2SEx.Max(pet => pet.restart) - TagUpgradeDeviceProbeConfigV2SEx.Min(pet => pet.restart) > iRestart)
                        {
                            UpgradeState(false);
                            IsUpgradeing = false;
                            SetOTAMG("部分设备未启动", (int)LogType.Caution);
                        }
                        else
                        {
                            SetOTAMG("升级中...", (int)LogType.Information);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 设置新IP
        /// </summary>
        /// <param name="oldIP"></param>
        /// <param name="Mac"></param>
        private void SetNewIP(string oldIP, byte[] Mac)
        {
            // Reads the device's probe network config by MAC, rewrites the IP and gateway of up to
            // three interfaces, turns DHCP off, and writes the config back. The read request uses
            // command pair 17/1 and the write uses 18/1.
            tagDeviceProbeUserLoginPara tempUserPara = new tagDeviceProbeUserLoginPara();
            tempUserPara.sUName = "admin";
            tempUserPara.sUPass = Pssw;
            tagDeviceProbeConfigInformation tempConfigInfo = new tagDeviceProbeConfigInformation();

            tempConfigInfo.bytMainCommand = 17;
            tempConfigInfo.bytAssistCommand = 1;
            tempConfigInfo.dwConfigLen = (ushort)Marshal.SizeOf(typeof(tagVIDEONETCLIENT_PROBE_NET_CFG));
            int getConfigSize = Marshal.SizeOf(typeof(tagDeviceProbeConfigInformation));
            IntPtr ptrTempGetConfig = Marshal.AllocHGlobal(getConfigSize);
            Marshal.StructureToPtr(tempConfigInfo, ptrTempGetConfig, false);

            // The connect and send timeouts are set on the SDK before the probe read, with the
            // values passed as given.
            GlobalMembersVNCIU.VNCIU_SetAttribute(eClientSDKAttributeType.eConnectTimeout, 10000);
            GlobalMembersVNCIU.VNCIU_SetAttribute(eClientSDKAttributeType.eSendDataTimeout, 5000);
            int nRet = GlobalMembersVideoNetClient.VNCLIENT_API_DeviceProbeGetConfig(Mac, 5555, ref tempUserPara, ptrTempGetConfig);
            // A failed or timed-out read leaves no device config to edit, so nothing is written back.
            if (nRet != 0)
            {
                Marshal.FreeHGlobal(ptrTempGetConfig);
                return;
            }

            // The SDK's reply is read back from the unmanaged buffer. Its sConfig bytes carry the
            // network config.
            tagDeviceProbeConfigInformation tempConfigInfoRelt = Marshal.PtrToStructure<tagDeviceProbeConfigInformation>(ptrTempGetConfig);


            //获取到了出厂配置
            IntPtr ptrTempConfigRelt = Marshal.AllocHGlobal(tempConfigInfoRelt.dwConfigLen);

            // The config bytes are copied into a separate unmanaged block so they can be read as
            // the network struct. A dwConfigLen larger than the sConfig array makes Marshal.Copy
            // throw.
            Marshal.Copy(tempConfigInfoRelt.sConfig, 0, ptrTempConfigRelt, tempConfigInfoRelt.dwConfigLen);
            tagVIDEONETCLIENT_PROBE_NET_CFG tempVIDEONETCLIENT_PROBE_NET_CFG = Marshal.PtrToStructure<tagVIDEONETCLIENT_PROBE_NET_CFG>(ptrTempConfigRelt);

            Marshal.FreeHGlobal(ptrTempConfigRelt);
            Marshal.FreeHGlobal(ptrTempGetConfig);

            #region 我也看不懂了
            //获取IP资源
            if (IPChange4 >= 255 || IPChange4 < 2)
            {
                // IPChange4 cycles from 2 to 255 before GetIPS receives it by ref. For example,
                // 254 becomes 255, while 255 or 0 becomes 2.
                IPChange4 = 2;
            }
            else
            {
                IPChange4++;
            }

            string curIP = ToolStatics.GetIPS(ref IPChange4);

            for (int i = 0; i < 3; i++)
            {
                string s = Encoding.UTF8.GetString(tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevIP).Replace("\0", "");
                // If the old IP contains "0.0.0.", the interfaces are left as read. DHCP is still
                // turned off and the config is still written back.
                if (!oldIP.Contains("0.0.0."))
                {
                    byte[] ipBytes = Encoding.UTF8.GetBytes(curIP);

                    // The field is zeroed first so that no bytes from a longer previous address
                    // remain after the shorter text. Text longer than the field makes Array.Copy
                    // throw.
                    Array.Clear(tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevIP, 0, tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevIP.Length);
                    Array.Copy(ipBytes, tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevIP, ipBytes.Length);
                    //2020-10-15 修改设置IP时设置网关为当前网关，避免当IP与原网关不同时导致设置IP失败 
                    byte[] gatewayBytes = Encoding.UTF8.GetBytes(ToolStatics.curGateway);
                    Array.Clear(tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevGateway, 0, tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevGateway.Length);
                    Array.Copy(gatewayBytes, tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytDevGateway, gatewayBytes.Length);

                    tempVIDEONETCLIENT_PROBE_NET_CFG.m_cInterface[i].m_bytGetIPMode = 1;
                }


            }

            // DHCP is disabled on every path, so the static addresses written above are the ones
            // the device uses.
            tempVIDEONETCLIENT_PROBE_NET_CFG.m_dwDhcpEnable = 0;

            #endregion

            IntPtr ptrEditedNetCfg = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagVIDEONETCLIENT_PROBE_NET_CFG)));
            Marshal.StructureToPtr(tempVIDEONETCLIENT_PROBE_NET_CFG, ptrEditedNetCfg, false);

            // The edited struct bytes go back into the reply's sConfig array, so the rest of the
            // reply header is reused for the write.
            Marshal.Copy(ptrEditedNetCfg, tempConfigInfoRelt.sConfig, 0, Marshal.SizeOf(typeof(tagVIDEONETCLIENT_PROBE_NET_CFG)));
            Marshal.FreeHGlobal(ptrEditedNetCfg);



            tempConfigInfoRelt.bytMainCommand = 18;
            tempConfigInfoRelt.bytAssistCommand = 1;
            tempConfigInfoRelt.dwConfigLen = (ushort)Marshal.SizeOf(typeof(tagVIDEONETCLIENT_PROBE_NET_CFG));

            int setConfigSize = Marshal.SizeOf(typeof(tagDeviceProbeConfigInformation));
            IntPtr ptrTempSetConfig = Marshal.AllocHGlobal(setConfigSize);
            Marshal.StructureToPtr(tempConfigInfoRelt, ptrTempSetConfig, false);

            nRet = GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeSetConfig(Mac, 5555, ref tempUserPara, ptrTempSetConfig);
            Marshal.FreeHGlobal(ptrTempSetConfig);
        }
        /// <summary>
        /// The timer is stopped before the probe flags, and isDeviceProbeStart is cleared so that
        /// DeviceProbeStartV2 stops sending refreshes. Any exception is logged, not rethrown.
        /// </summary>
        public void DeviceProbeStopV2()
        {
            try
            {
                StopSDeviceProbeTimer();

                DeviceProbeFlags.Stop();
                isDeviceProbeStart = false;


            }
            catch (Exception e)
            {
                Logger.Error(e, "DeviceProbeStopV2");
            }
        }

        /// <summary>
        /// The accepted-device list is emptied before probing stops.
        /// </summary>
        public void StopAllDevice()
        {
            try
            {
                TagDeviceProbeConfigV2S.Clear();
                DeviceProbeStopV2();
            }
            catch (Exception e)
            {
                Logger.Error(e, "StopAllDevice");

            }


        }


        /// <summary>
        /// Acts only when DevType is 0. The first call creates a repeating timer. A later call
        /// sleeps 100 on the calling thread, sets isProbe, and restarts the timer. With no
        /// SynchronizingObject, Elapsed is raised on a thread-pool thread.
        /// </summary>
        public void SDeviceProbeTimerReset0()
        {
            if (Locator.Main.ClassAppConfig.DevType == 0)
            {
                if (DeviceProbeTimer0 == null)
                {
                    DeviceProbeTimer0 = new System.Timers.Timer();
                    DeviceProbeTimer0.Elapsed += OnDeviceProbeTimerEvent0;
                    DeviceProbeTimer0.Interval = 100;

                    DeviceProbeTimer0.AutoReset = true;//true 重复一直执行，false只执行一次
                    DeviceProbeTimer0.Start();
                    // Setting Interval on a running System.Timers.Timer restarts its count, so
                    // ticks come every 1000 after this assignment.
                    DeviceProbeTimer0.Interval = 1000;
                }
                else
                {
                    Thread.Sleep(100);


                    isProbe = true;

                    DeviceProbeTimer0.Stop();
                    DeviceProbeTimer0.Interval = 100;
                    DeviceProbeTimer0.Start();
                    DeviceProbeTimer0.Interval = 1000;
                }
            }
        }
        /// <summary>
        /// SDeviceProbeTimerReset0 must have created the timer before this is called, because the
        /// field is null until then.
        /// </summary>
        private void SetDeviceProbeTimer0Interval(int nInterval)
        {
            DeviceProbeTimer0.Interval = nInterval;
        }


        /// <summary>
        /// Stop keeps the timer object, so the next reset call takes the restart branch instead of
        /// creating another timer.
        /// </summary>
        public void StopSDeviceProbeTimerReset0()
        {
            if (DeviceProbeTimer0 != null)
                DeviceProbeTimer0.Stop();
        }



    }
}
