/*
 * Drives a batch tool that finds devices through the main view model, lists them in devExList, and
 * runs authorization, firmware upgrade, UID clearing or PID setting on each checked row. Each of
 * these logs in, does one exchange and logs out. Authorization goes through the shared FaceLock
 * instance: its outgoing frames go through videoRenderer.SendCommand tagged with strCommand, and
 * replies arriving on the main view model's data delegate are fed back to it, both only while
 * Locator.Main.isTestOrOTA is false. FaceLock text lands on the row held in MCTagDeviceInfoEx and
 * upgrade progress on CurTagDeviceInfoEx, so each loop points these at its current item. A probe
 * timer polls for devices, and automatic mode keeps probing, upgrading every listed device and
 * removing it until isAutomaticing is cleared, while bSearch, bOTA and bspOTA are lowered during
 * work and restored afterwards.
 */
using System.Timers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
using GalaSoft.MvvmLight;
using ToolModels;
using BelnoLix;
using VideoNetSDK;
using System.IO;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using ToolCore;

namespace ToolViewModels.ViewModel
{
    public class PririLiaSetViewMode : ViewModelBase
    {
        /// <summary>
        /// Static, so the chosen firmware path is shared by every instance of this view model,
        /// while strFileInfo belongs to each instance.
        /// </summary>
        private static string s_ota_file_name;
        /// <summary>
        /// Created on the first SDeviceProbeTimerReset and reused after that; it is null until
        /// then, which StopSDeviceProbeTimer checks.
        /// </summary>
        private System.Timers.Timer DeviceProbeTimer;
        /// <summary>
        /// Resolved from application resources on every access, so Application.Current must hold a
        /// "Locator" resource whenever any member here runs.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        /// <summary>
        /// A path that exists also shows its bare file name: a path ending in "lock.bin" sets
        /// strFileInfo to "lock.bin". A path that does not exist is still stored, and strFileInfo
        /// keeps its previous text.
        /// </summary>
        public string ota_file_name
        {
            get => s_ota_file_name;
            set
            {
                if (File.Exists(value))
                {
                    FileInfo info = new FileInfo(value);
                    this.strFileInfo = info.Name;
                }
                Set<string>(ref s_ota_file_name, value);
            }
        }

        /// <summary>
        /// Row that GetOTAState writes progress into; AllOTA and AutomaticCmdAsync set it just
        /// before each upgrade.
        /// </summary>
        private CTagDeviceInfoEx CurTagDeviceInfoEx = null;
        private string _strMessage;
        private List<tagDeviceInfo> devList = new List<tagDeviceInfo>();
        /// <summary>
        /// Each per-device method sets 1 at its start, the batch loops reset it to 0 after each
        /// item, and FaceLock_RegsiterMessageShow sets -2 or 2.
        /// </summary>
        private int isAuthOrOTA = 0; //0:PageLost   1:Auth|OTA   -2:MessageError  2:AuthFalse
        /// <summary>
        /// True while the probe timer polls; GetdevExList clears it once rows exist, and
        /// AutomaticCmdAsync reads it so it does not restart a probe that is already running.
        /// </summary>
        private bool isProbe = false;
        /// <summary>
        /// Poll counter for the probe timer, reset by SDeviceProbeTimerReset; the timer stops
        /// itself when it reaches 10.
        /// </summary>
        private int nTimes = 0;
        /// <summary>
        /// Raw result of Locator.Main.GetDevListEx kept between calls; it is fetched again only
        /// when null or empty, and emptied once its items are copied into devExList.
        /// </summary>
        private List<BelnoLix.tagDeviceInfo> devListMain = null;
        public PririLiaSetViewMode()
        {
            // Removing before adding keeps a single registration of this instance's handler,
            // because delegates on the same target and method compare equal.
            Locator.Main.dataDelegate -= new MainViewModel.DataDelegate(UartReceivedData);
            Locator.Main.dataDelegate += new MainViewModel.DataDelegate(UartReceivedData);
            GetFaceLock();
        }

        #region MemoryVoice
        #region Command
        private FaceLock _faceLock = null;
        /// <summary>
        /// Set to FaceLock.Instance by GetFaceLock in the constructor; every method that touches
        /// m_idTestL2K or calls SetC2V relies on it.
        /// </summary>
        public FaceLock faceLock
        {
            get => _faceLock;
            set
            {
                Set<FaceLock>(ref _faceLock, value);
            }
        }
        /// <summary>
        /// 想图传局域网发下的命令
        /// </summary>
        private string strCommand = "";
        #endregion

        #region Get devEx
        /// <summary>
        /// 清空列表数据
        /// </summary>
        private void CleardevExList()
        {
            // Empties both the raw list and the bound list of rows.
            devList.Clear();
            devExList.Clear();
        }

        /// <summary>
        /// 查询到的设备信息
        /// </summary>
        public void GetdevExList()
        {
            // Runs on the probe timer's thread: fetches the list if none is pending, then queues
            // the copy into devExList on the UI thread, so rows appear only after this method has
            // returned.
            try
            {
                // A list from an earlier call whose copy has not run yet is reused rather than
                // fetched again.
                if (devListMain == null || (devListMain != null && !(devListMain.Count > 0)))
                {
                    devListMain = Locator.Main.GetDevListEx();
                }
                // Installs a dispatcher context on the calling thread so Current is non-null and
                // Post queues the lambda onto the application's UI thread, where the bound
                // collection is changed.
                SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Application.Current.Dispatcher));
                SynchronizationContext.Current.Post(pl =>
                {
                    // The lambda runs later and reads devListMain as it is at that moment.
                    if (devListMain != null && devListMain.Count > 0)
                    {
                        foreach (tagDeviceInfo item in devListMain)
                        {
                            CTagDeviceInfoEx cTagDeviceInfo = new CTagDeviceInfoEx();
                            cTagDeviceInfo.devName = item.devName;
                            cTagDeviceInfo.devType = item.devType;
                            cTagDeviceInfo.fwVer = item.fwVer;
                            // Tab characters are stripped from the PID; the other fields are
                            // copied unchanged.
                            cTagDeviceInfo.tuya_pid = item.tuya_pid.Replace("\t", "");
                            cTagDeviceInfo.tuya_uuid = item.tuya_uuid;
                            cTagDeviceInfo.test_uid = item.test_uid;
                            cTagDeviceInfo.Uid = item.uid;
                            // New rows start unchecked, so the batch methods skip them until the
                            // user checks them.
                            cTagDeviceInfo.IsCheck = false;
                            devExList.Add(cTagDeviceInfo);
                        }
                        // Emptying the raw list makes the next call fetch a fresh one.
                        devListMain.Clear();
                    }
                    // Once rows exist, searching is re-enabled and probing is marked done; bOTA is
                    // raised only when isAutomaticing is false, since the automatic loop sets it
                    // itself.
                    if (devExList.Count > 0)
                    {
                        bSearch = true;
                        isProbe = false;
                        if (!isAutomaticing)
                            bOTA = true;
                    }
                }, null);

            }
            catch (Exception)
            {
                // A failure during the fetch or the posting only re-enables bSearch; exceptions
                // inside the posted lambda are not caught here because it runs later.
                bSearch = true;
            }

        }

        /// <summary>
        /// The bound device rows; GetdevExList, SDeviceProbeTimerReset and AutomaticCmdAsync change
        /// them through the dispatcher.
        /// </summary>
        private ObservableCollection<CTagDeviceInfoEx> _devExList = new ObservableCollection<CTagDeviceInfoEx>();
        public ObservableCollection<CTagDeviceInfoEx> devExList
        {
            get => _devExList;
            set
            {
                Set<ObservableCollection<CTagDeviceInfoEx>>(ref _devExList, value);
            }
        }

        private bool _bSearch = true;
        /// <summary>
        /// 查询
        /// </summary>
        public bool bSearch
        {
            get => _bSearch;
            set
            {
                Set<bool>(ref _bSearch, value);
            }
        }
        /// <summary>
        /// 测试
        /// </summary>
        private bool _bOTA = false;
        public bool bOTA
        {
            get => _bOTA;
            set
            {
                Set<bool>(ref _bOTA, value);
            }
        }

        private bool _bspOTA = false;

        public bool bspOTA
        {
            get => _bspOTA;
            set
            {
                Set<bool>(ref _bspOTA, value);
            }
        }
        #endregion

        #region info
        public string strMessage
        {
            get => _strMessage;
            set
            {
                Set<string>(ref _strMessage, value);
            }
        }

        /// <summary>
        /// Starts as a blank row that is not in devExList, so FaceLock text arriving before the
        /// first operation updates no listed row.
        /// </summary>
        private CTagDeviceInfoEx _cTagDeviceInfoEx = new CTagDeviceInfoEx();

        private CTagDeviceInfoEx MCTagDeviceInfoEx
        {
            get => _cTagDeviceInfoEx;
            set
            {
                Set<CTagDeviceInfoEx>(ref _cTagDeviceInfoEx, value);
            }
        }
        #endregion
        /// <summary>
        /// Runs on the caller's thread, unlike the other batch methods, and authorizes checked rows
        /// one at a time in list order, since OneAuth returns only after logout. bSearch and bOTA
        /// are lowered for the run and both raised again at the end.
        /// </summary>
        public void AllAuth()
        {
            bOTA = false; bSearch = bOTA;
            // m_idTestL2K stays raised for the whole batch and is cleared after it.
            faceLock.m_idTestL2K = true;
            // As FaceLock's own starters do, the module counts as connected, so its queue sends the request.
            faceLock.board_connect_status = true;
            foreach (CTagDeviceInfoEx item in this.devExList)
            {
                if (item.IsCheck)
                {
                    // Pointing MCTagDeviceInfoEx at the item routes the exchange's FaceLock messages
                    // into that item's row.
                    MCTagDeviceInfoEx = item;
                    item.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_1");
                    this.OneAuth(item);
                    // Reset after each device; OneAuth sets it to 1 again at its start.
                    isAuthOrOTA = 0;
                }
            }
            bOTA = true; bSearch = bOTA;
            faceLock.m_idTestL2K = false;
        }
        /// <summary>
        /// Upgrades each checked row on a task started here, so the caller returns at once. Rows
        /// are walked in list order, and each upgrade, including logout, finishes before the next
        /// begins.
        /// </summary>
        public void AllOTA()
        {
            Task task = new Task(() =>
             {
                 faceLock.m_idTestL2K = true;
                 // bSearch stays false for the run; bOTA is set true here but lowered again as
                 // soon as a checked row is found.
                 bOTA = true; bSearch = false;
                 foreach (CTagDeviceInfoEx item in this.devExList)
                 {
                     if (item.IsCheck)
                     {
                         // Set before OneOTA so that progress reports reaching GetOTAState during
                         // SendOTA are written into this row.
                         CurTagDeviceInfoEx = item;
                         bOTA = false;
                         this.OneOTA(item);
                         MCTagDeviceInfoEx = item;
                         isAuthOrOTA = 0;
                     }
                 }
                 // Ends with bOTA false and bSearch true whatever the results were.
                 bOTA = false; bSearch = true;
                 faceLock.m_idTestL2K = false;
             });
            task.Start();
        }

        /// <summary>
        /// Follows the AllOTA pattern on a background task, calling OneCleanUID for each checked
        /// row; once OneCleanUID returns, the row's text is overwritten with a fixed message.
        /// </summary>
        public void AllCleanUID()
        {
            Task task = new Task(() =>
            {
                bOTA = true; bSearch = false;
                foreach (CTagDeviceInfoEx item in this.devExList)
                {
                    if (item.IsCheck)
                    {
                        bOTA = false;
                        this.OneCleanUID(item);
                        MCTagDeviceInfoEx = item;
                        item.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_2");
                        isAuthOrOTA = 0;
                    }
                }
                bOTA = false; bSearch = true;
                faceLock.m_idTestL2K = false;
            });
            task.Start();
        }

        /// <summary>
        /// Applies the given Pid to each checked row's device through OneSetPID on a background
        /// task. Afterwards each row shows two concatenated resource strings, since OneSetPID
        /// returns no outcome.
        /// </summary>
        public void AllSetPidUID(string Pid)
        {
            Task task = new Task(() =>
            {
                bOTA = true; bSearch = false;
                foreach (CTagDeviceInfoEx item in this.devExList)
                {
                    if (item.IsCheck)
                    {
                        bOTA = false;
                        this.OneSetPID(item, Pid);
                        MCTagDeviceInfoEx = item;
                        item.messages = $"{LangHelper.GetResource("WpfAppTestTool_Factory_xml_11")}{LangHelper.GetResource("ToolCore_ToolStatics_Success")}";
                        isAuthOrOTA = 0;
                    }
                }
                bOTA = false; bSearch = true;
                faceLock.m_idTestL2K = false;
            });
            task.Start();
        }




        #region Receive
        /// <summary>
        /// 锁通讯模块（连接锁主控）的接口句柄初始化
        /// </summary>
        public void GetFaceLock()
        {
            // Takes the shared FaceLock.Instance and attaches this view model's send and message
            // handlers, removing earlier ones first so a repeated call does not attach them twice.
            this.faceLock = FaceLock.Instance;
            faceLock.UartSendData -= new FaceLock.UartSendDataEventHandler(FaceLock_UartSendData);
            faceLock.UartSendData += new FaceLock.UartSendDataEventHandler(FaceLock_UartSendData);
            faceLock.RegsiterMessageShow -= new FaceLock.RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
            faceLock.RegsiterMessageShow += new FaceLock.RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
        }
        /// <summary>
        /// Shows each FaceLock result on the current row unless the main view model is in test or
        /// OTA mode. A result with isOK 0 logs the device out and sets isAuthOrOTA to -2. Any other
        /// result whose text contains the MG_3 resource text also logs out and sets 2.
        /// </summary>
        private void FaceLock_RegsiterMessageShow(CmdResultInfo Message)
        {
            if (!Locator.Main.isTestOrOTA)
            {
                this.strMessage = Message.strMsg;
                if (MCTagDeviceInfoEx != null)
                {
                    MCTagDeviceInfoEx.messages = this.strMessage;
                }
                if (Message.isOK == 0)
                {
                    Locator.Main.videoRenderer.LogoutDev();
                    isAuthOrOTA = -2;
                }
                else
                {
                    if (this.strMessage.Contains(LangHelper.GetResource("ToolViewModels_PririLia_MG_3")) || this.strMessage.Contains(LangHelper.GetResource("ToolViewModels_PririLia_MG_3")))
                    {
                        Locator.Main.videoRenderer.LogoutDev();
                        isAuthOrOTA = 2;
                    }
                }
            }
        }
        /// <summary>
        /// Sends each frame FaceLock produces through the video renderer, tagged with whatever
        /// strCommand holds at that moment, so callers set strCommand before triggering a send.
        /// </summary>
        private void FaceLock_UartSendData(byte[] send_data, int send_length)
        {
            if (!Locator.Main.isTestOrOTA)
            {
                Locator.Main.videoRenderer.SendCommand(strCommand, send_data, send_length);
            }
        }

        /// <summary>
        /// Feeds received bytes to FaceLock to parse the reply; when faceLock is unset or the main
        /// view model is in test or OTA mode, the bytes are dropped.
        /// </summary>
        private void UartReceivedData(byte[] buffer, int length)
        {
            if (faceLock != null)
            {
                if (!Locator.Main.isTestOrOTA)
                {
                    var lstr = ToolStatics.byteToHexStr(buffer, 0, length);
                    faceLock.ReceiveData(buffer, length);
                }
            }
        }

        #endregion

        /// <summary>
        /// Starts the FaceLock exchange; OneAuth passes this method to SendUart as the step to run
        /// inside the session.
        /// </summary>
        public void SetC2V()
        {
            faceLock.SetC2V();
        }

        /// <summary>
        /// 启动固件升级，向模块发送固件升级命令。
        /// </summary>
        private bool OTAStart()
        {
            // Status 0 gives true; any other value gives false.
            int otaStatus = Locator.Main.videoRenderer.SendOTA(ota_file_name);
            if (otaStatus == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 固件升级结束通知模块。
        /// </summary>
        private void OTAEnd()
        {
            faceLock.OTAEnd();
        }

        /// <summary>
        /// Login, then the authorization exchange, kept in the session until it ends (SendUart),
        /// then logout. strCommand must be set before SetC2V, because the send handler reads it
        /// when the frame goes out.
        /// </summary>
        private void OneAuth(CTagDeviceInfoEx cTagDeviceInfoEx)
        {
            // The login result is stored but not checked; the exchange and logout below run either
            // way.
            bool loggedIn = false;
            if (cTagDeviceInfoEx != null)
            {
                isAuthOrOTA = 1;
                tagDeviceInfo devinfoEx = new tagDeviceInfo();
                devinfoEx.devName = cTagDeviceInfoEx.devName;
                devinfoEx.devType = cTagDeviceInfoEx.devType;
                devinfoEx.fwVer = cTagDeviceInfoEx.fwVer;
                devinfoEx.tuya_pid = cTagDeviceInfoEx.tuya_pid;
                devinfoEx.tuya_uuid = cTagDeviceInfoEx.tuya_uuid;
                devinfoEx.test_uid = cTagDeviceInfoEx.test_uid;
                devinfoEx.uid = cTagDeviceInfoEx.Uid;
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_5");
                loggedIn = Locator.Main.LoginWHDevEx(devinfoEx);
                strCommand = "04010001";
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_6");
                Locator.Main.videoRenderer.SendUart(SetC2V);
                Locator.Main.videoRenderer.LogoutDevEx();
            }
        }
        /// <summary>
        /// Upgrades one device. It is skipped when the firmware file name already contains its
        /// version; otherwise it is logged in, the file is streamed with GetOTAState as the
        /// progress callback, and it is logged out. The row text and strComplete end with skip,
        /// success or failure text, while the brush changes only in GetOTAState.
        /// </summary>
        private void OneOTA(CTagDeviceInfoEx cTagDeviceInfoEx)
        {
            bool loggedIn = false;
            if (cTagDeviceInfoEx != null)
            {
                // Reset for each device so the previous device's colour and result text do not
                // carry over.
                AutomaticTestBackg = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
                strComplete = "";
                isAuthOrOTA = 1;
                tagDeviceInfo devinfoEx = new tagDeviceInfo();
                devinfoEx.devName = cTagDeviceInfoEx.devName;
                devinfoEx.devType = cTagDeviceInfoEx.devType;
                devinfoEx.fwVer = cTagDeviceInfoEx.fwVer;
                devinfoEx.tuya_pid = cTagDeviceInfoEx.tuya_pid;
                devinfoEx.tuya_uuid = cTagDeviceInfoEx.tuya_uuid;
                devinfoEx.test_uid = cTagDeviceInfoEx.test_uid;
                devinfoEx.uid = cTagDeviceInfoEx.Uid;

                // Plain substring test: version "1.2.3" with a file named "lock_1.2.3.bin" counts
                // as already upgraded, and the device is never logged into.
                if (ota_file_name.Contains(devinfoEx.fwVer))
                {
                    cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_7");
                    strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_7");
                }
                else
                {
                    cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_5");
                    loggedIn = Locator.Main.LoginWHDevEx(devinfoEx);
                    int otaStatus = 0;
                    // Firmware is sent only after a successful login; otherwise otaStatus stays 0 and
                    // only logout follows.
                    if (loggedIn)
                    {
                        strCommand = "04010003";
                        cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_8");
                        // GetOTAState receives progress reports while SendOTA runs; a returned 0
                        // is taken as success.
                        otaStatus = Locator.Main.videoRenderer.SendOTA(ota_file_name, GetOTAState);
                        if (otaStatus == 0)
                        {
                            cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_9");
                            strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_9");
                        }
                        else
                        {
                            cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_10");
                            strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_10");
                        }
                    }
                    // Only status -4 adds a 5-second pause before logout; after a failed login
                    // otaStatus is still 0, so there is no pause.
                    if (otaStatus == -4)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                    Locator.Main.videoRenderer.LogoutDevEx();
                }

            }
        }

        /// <summary>
        /// Turns one progress report into row text and result state. Stages above 1 report named
        /// steps, and 6 sets the success brush and text. Stage 1 carries a percentage in result,
        /// while -1 with a positive result and -2 set the failure brush. Every non-null report is
        /// kept in lastOTAState for the automatic loop's failure text.
        /// </summary>
        public void GetOTAState(OTAState jsonState)
        {
            OTAState otaJson = jsonState;
            if (otaJson != null)
            {
                // Stage text comes from casting upgrade_progress to OTAMessage, so a stage with no
                // matching enum member prints as its number.
                if (otaJson.upgrade_progress > 1)
                {
                    if (otaJson.upgrade_progress == 6)
                    {
                        AutomaticTestBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        strComplete = LangHelper.GetResource("ToolCore_ToolStatics_Success");
                    }
                    else
                    {
                        // For stages other than 6, result picks the suffix: 0 gives an ellipsis, 1
                        // gives failure and also sets the failure brush and text, 2 gives success.
                        // Any other result changes nothing.
                        if (otaJson.result == 0)
                        {
                            if (CurTagDeviceInfoEx != null)
                                CurTagDeviceInfoEx.messages = ((OTAMessage)otaJson.upgrade_progress).ToString() + "…";
                        }
                        else if (otaJson.result == 1)
                        {
                            AutomaticTestBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            strComplete = LangHelper.GetResource("ToolCore_ToolStatics_Fail");
                            if (CurTagDeviceInfoEx != null)
                                CurTagDeviceInfoEx.messages = ((OTAMessage)otaJson.upgrade_progress).ToString() + LangHelper.GetResource("ToolCore_ToolStatics_Fail");
                        }
                        else if (otaJson.result == 2)
                        {
                            if (CurTagDeviceInfoEx != null)
                                CurTagDeviceInfoEx.messages = ((OTAMessage)otaJson.upgrade_progress).ToString() + LangHelper.GetResource("ToolCore_ToolStatics_Success");
                        }
                    }
                }
                else if (otaJson.upgrade_progress == 1)
                {
                    if (CurTagDeviceInfoEx != null)
                    {
                        // Example: stage 1 with result 42 shows the text of OTAMessage 1 followed
                        // by "42%"; result 0 or above 100 shows the MG_11 text instead.
                        if (otaJson.result > 0 && otaJson.result <= 100)
                            CurTagDeviceInfoEx.messages = ((OTAMessage)otaJson.upgrade_progress).ToString() + otaJson.result.ToString() + "%";
                        else
                        {
                            CurTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_11");
                        }
                    }
                }
                else if (otaJson.upgrade_progress == -1)
                {
                    // -1 with result 0 or below leaves everything unchanged.
                    if (otaJson.result > 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        AutomaticTestBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_12");
                    }
                }
                // Although this is a separate if, -2 matches none of the branches above, so at
                // most one branch runs per report.
                if (otaJson.upgrade_progress == -2)
                {
                    System.Threading.Thread.Sleep(100);
                    AutomaticTestBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_13");
                }
                // Stored even for reports that changed nothing above, such as stage 0.
                lastOTAState = otaJson;
            }
        }
        /// <summary>
        /// Logs in, sends the clean-UID command and logs out, updating the row text before each
        /// step; the login result is not checked and no command result is read.
        /// </summary>
        private void OneCleanUID(CTagDeviceInfoEx cTagDeviceInfoEx)
        {
            bool loggedIn = false;
            if (cTagDeviceInfoEx != null)
            {
                isAuthOrOTA = 1;
                tagDeviceInfo devinfoEx = new tagDeviceInfo();
                devinfoEx.devName = cTagDeviceInfoEx.devName;
                devinfoEx.devType = cTagDeviceInfoEx.devType;
                devinfoEx.fwVer = cTagDeviceInfoEx.fwVer;
                devinfoEx.tuya_pid = cTagDeviceInfoEx.tuya_pid;
                devinfoEx.tuya_uuid = cTagDeviceInfoEx.tuya_uuid;
                devinfoEx.test_uid = cTagDeviceInfoEx.test_uid;
                devinfoEx.uid = cTagDeviceInfoEx.Uid;
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_5");
                loggedIn = Locator.Main.LoginWHDevEx(devinfoEx);
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_14");
                Locator.Main.videoRenderer.SendCommandCleanuid();
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_15");
                Locator.Main.videoRenderer.LogoutDevEx();
            }
        }

        /// <summary>
        /// Builds the device info from the row but with Pid in place of its stored PID, so
        /// SendCommandSetPid receives the new value. The row's own tuya_pid is left unchanged.
        /// </summary>
        private void OneSetPID(CTagDeviceInfoEx cTagDeviceInfoEx, string Pid)
        {
            bool loggedIn = false;
            if (cTagDeviceInfoEx != null)
            {
                isAuthOrOTA = 1;
                tagDeviceInfo devinfoEx = new tagDeviceInfo();
                devinfoEx.devName = cTagDeviceInfoEx.devName;
                devinfoEx.devType = cTagDeviceInfoEx.devType;
                devinfoEx.fwVer = cTagDeviceInfoEx.fwVer;
                devinfoEx.tuya_pid = Pid;
                devinfoEx.tuya_uuid = cTagDeviceInfoEx.tuya_uuid;
                devinfoEx.test_uid = cTagDeviceInfoEx.test_uid;
                devinfoEx.uid = cTagDeviceInfoEx.Uid;
                cTagDeviceInfoEx.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_5");
                loggedIn = Locator.Main.LoginWHDevEx(devinfoEx);
                Locator.Main.videoRenderer.SendCommandSetPid(devinfoEx);
                Locator.Main.videoRenderer.LogoutDevEx();
            }
        }



        #region Timter
        /// <summary>
        /// Starts a fresh search. It clears the main view model's stored data and the bound rows on
        /// the UI thread, then starts or restarts the probe timer at 100 ms so the first poll comes
        /// quickly. Failures while clearing are ignored and probing starts anyway.
        /// </summary>
        public void SDeviceProbeTimerReset()
        {

            try
            {
                Locator.Main.DelWHData();
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (devExList != null && devExList.Count > 0)
                        devExList.Clear();
                });
            }
            catch (Exception)
            { }
            bSearch = false;
            nTimes = 0;
            // The timer is created once and later calls restart the same instance, so its Elapsed
            // handler is attached only once.
            if (DeviceProbeTimer == null)
            {
                isProbe = true;
                DeviceProbeTimer = new System.Timers.Timer();
                DeviceProbeTimer.Elapsed += new ElapsedEventHandler(OnDeviceProbeTimerEvent);
                DeviceProbeTimer.Interval = 100;
                DeviceProbeTimer.Start();
            }
            else
            {
                isProbe = true;
                DeviceProbeTimer.Stop();
                DeviceProbeTimer.Interval = 100;
                DeviceProbeTimer.Start();
            }
        }

        /// <summary>
        /// Skips a tick's poll while the previous one is still inside GetdevExList; it covers only
        /// the synchronous part, not the copy posted to the UI thread.
        /// </summary>
        private bool isGetdevEx = false;

        /// <summary>
        /// Elapsed runs on a thread-pool thread. While probing, each tick sets the interval to 500
        /// ms and polls once; the timer stops after 10 polls or once rows exist. Example: the first
        /// tick comes at 100 ms and later ones every 500 ms, so the tenth poll falls about 4.6 s
        /// after the reset.
        /// </summary>
        private void OnDeviceProbeTimerEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (isProbe)
            {
                DeviceProbeTimer.Interval = 500;
                nTimes++;
                if (!isGetdevEx)
                {
                    isGetdevEx = true;
                    GetdevExList();
                    isGetdevEx = false;
                }
            }
            // Rows added by the posted copy are seen only on a later tick, because the copy runs
            // on the UI thread after GetdevExList returns.
            if (nTimes >= 10 || devExList.Count > 0)
            {
                StopSDeviceProbeTimer();
            }
        }
        /// <summary>
        /// Raises bSearch, ends probing and stops the timer if one exists; it may be called before
        /// any timer has been created.
        /// </summary>
        public void StopSDeviceProbeTimer()
        {
            bSearch = true;
            isProbe = false;
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Stop();
        }

        #endregion
        #endregion

        #region Automatic
        #region 属性

        private bool _isAutomatic = false;
        private OTAState lastOTAState = null;
        /// <summary>
        /// Turning automatic mode on also raises bOTA; turning it off leaves bOTA as it is.
        /// </summary>
        public bool isAutomatic
        {
            get
            {
                return _isAutomatic;
            }
            set
            {
                if (value)
                {
                    bOTA = true;
                }
                Set(ref _isAutomatic, value);
            }
        }
        /// <summary>
        /// Cleared by StopTask and KillTask; AutomaticCmdAsync reads it to end its loop.
        /// </summary>
        public bool isAutomaticing = false;
        private string _strComplete = "";
        public string strComplete
        {
            get { return _strComplete; }
            set { Set(ref _strComplete, value); }
        }

        private string _strFileInfo = "";
        public string strFileInfo
        {
            get { return _strFileInfo; }
            set { Set(ref _strFileInfo, value); }
        }
        /// <summary>
        /// Read from application resources at construction, so the field is null if "Text_Key2" is
        /// missing. Elsewhere this brush resets the colour, "Bt_Key2" goes with success text and
        /// "Bt_Key3" with failure text.
        /// </summary>
        private SolidColorBrush _AutomaticTestBackg = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
        public SolidColorBrush AutomaticTestBackg
        {
            get
            {
                return _AutomaticTestBackg;
            }
            set
            {
                Set(ref _AutomaticTestBackg, value);
            }
        }
        #endregion

        /// <summary>
        /// 自动测试中使用的任务对象
        /// </summary>
        private Task AutomaticTask;

        /// <summary>
        /// 任务的Cancel对象
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// 用于控制任务执行时不能被多次开启
        /// </summary>
        private bool isAutomaticTask = false;

        #region 方法
        /// <summary>
        /// Starts AutomaticCmdAsync on a new task with a fresh token source on each call and always
        /// returns true. The token can prevent only a task that has not started yet, because the
        /// loop checks isAutomaticing rather than the token.
        /// </summary>
        public bool CreateTask()
        {
            cts = new CancellationTokenSource();
            AutomaticTask = Task.Factory.StartNew(AutomaticCmdAsync, cts.Token);
            return true;
        }

        /// <summary>
        /// 停止自动测试
        /// </summary>
        public void StopTask()
        {
            // Only clears the flag and resets the brush; the loop finishes its current pass over
            // the rows before it sees the flag.
            isAutomaticing = false;
            AutomaticTestBackg = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
        }
        /// <summary>
        /// Cancels the token and ends the loop the same way StopTask does. It also restores bspOTA,
        /// bOTA, bSearch and the FaceLock mode at once, though the loop's own exit later sets bOTA
        /// to false again. cts is set only by CreateTask.
        /// </summary>
        public void KillTask()
        {
            cts.Cancel();
            isAutomaticing = false;
            AutomaticTestBackg = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
            bspOTA = false;
            this.StopTask();
            bOTA = true;
            bSearch = true;
            faceLock.m_idTestL2K = false;
        }
        /// <summary>
        /// Automatic upgrade loop. While the list is empty, each pass starts probing if needed and
        /// waits a second. Once rows exist, it upgrades every row in list order, colouring the
        /// result for each device, then removes those rows on the UI thread and waits for new
        /// devices. It runs until isAutomaticing is cleared, then returns the flags to idle.
        /// </summary>
        public void AutomaticCmdAsync()
        {
            // Prevents a second loop; isAutomaticTask is cleared in finally, so CreateTask can
            // start a new loop once this one has exited.
            if (isAutomaticTask)
            {
                return;
            }

            try
            {
                isAutomaticTask = true;
                faceLock.m_idTestL2K = true;
                this.bOTA = true; bSearch = false;
                isAutomaticing = true;
                bool keepRunning = true;
                while (keepRunning)
                {
                    try
                    {
                        if (!isAutomaticing)
                        {
                            break;
                        }
                        bSearch = false;
                        bspOTA = true;//檢查自動化狀態
                        if (devExList == null)
                        {
                            devExList = new ObservableCollection<CTagDeviceInfoEx>();
                        }
                        // Example: with an empty list and no probe running, a probe is started and
                        // the loop checks again after one second; while a probe is already running
                        // it only waits.
                        if (!(devExList.Count > 0))
                        {
                            if (!isProbe)
                            {
                                SDeviceProbeTimerReset();
                            }
                            System.Threading.Thread.Sleep(1000);
                            continue;
                        }
                        try
                        {
                            // Snapshot of the rows present now; only these are removed after the
                            // pass.
                            List<CTagDeviceInfoEx> doneList = new List<CTagDeviceInfoEx>(devExList);
                            foreach (CTagDeviceInfoEx item in devExList)
                            {
                                // Reset for each device so a failure message reflects only this
                                // device's progress reports.
                                lastOTAState = new OTAState();
                                CurTagDeviceInfoEx = item;
                                bOTA = false;
                                AutomaticTestBackg = Application.Current.Resources["Text_Key2"] as SolidColorBrush;
                                strComplete = "";
                                if (item != null)
                                {
                                    isAuthOrOTA = 1;
                                    tagDeviceInfo devinfoEx = new tagDeviceInfo();
                                    devinfoEx.devName = item.devName;
                                    devinfoEx.devType = item.devType;
                                    devinfoEx.fwVer = item.fwVer;
                                    devinfoEx.tuya_pid = item.tuya_pid;
                                    devinfoEx.tuya_uuid = item.tuya_uuid;
                                    devinfoEx.test_uid = item.test_uid;
                                    devinfoEx.uid = item.Uid;
                                    // Same substring version check as OneOTA: a matching device is
                                    // reported as already done and is not logged into.
                                    if (ota_file_name.Contains(devinfoEx.fwVer))
                                    {
                                        item.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_7");
                                        strComplete = LangHelper.GetResource("ToolViewModels_PririLia_MG_7");
                                    }
                                    else
                                    {
                                        item.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_5");
                                        bool loggedIn = Locator.Main.LoginWHDevEx(devinfoEx);
                                        int otaStatus = 0;
                                        if (loggedIn)
                                        {
                                            strCommand = "04010003";
                                            item.messages = LangHelper.GetResource("ToolViewModels_PririLia_MG_8");
                                            // Here the returned status sets the brush directly,
                                            // instead of waiting for GetOTAState to set it.
                                            otaStatus = Locator.Main.videoRenderer.SendOTA(ota_file_name, GetOTAState);
                                            if (otaStatus != 0)
                                            {
                                                AutomaticTestBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                                strComplete = LangHelper.GetResource("ToolCore_ToolStatics_Fail");
                                                // lastOTAState holds whatever GetOTAState last
                                                // reported during SendOTA, or the defaults of a new
                                                // OTAState if nothing arrived.
                                                if (CurTagDeviceInfoEx != null)
                                                    CurTagDeviceInfoEx.messages = ((OTAMessage)lastOTAState.upgrade_progress).ToString() + LangHelper.GetResource("ToolCore_ToolStatics_Fail");
                                            }
                                            else
                                            {
                                                AutomaticTestBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                                strComplete = LangHelper.GetResource("ToolCore_ToolStatics_Success");
                                            }

                                        }
                                        else
                                        {
                                            // A failed login shows its own text and leaves the
                                            // brush at its reset colour.
                                            strComplete = LangHelper.GetResource("ToolViewModels_Main_MG_Test_86");
                                        }
                                        // Status -4 pauses 4 seconds here, against 5 seconds in
                                        // OneOTA.
                                        if (otaStatus == -4)
                                        {
                                            System.Threading.Thread.Sleep(4000);
                                        }

                                        Locator.Main.videoRenderer.LogoutDevEx();
                                    }

                                    // Set after each device, so later FaceLock text goes to the
                                    // last row processed.
                                    MCTagDeviceInfoEx = item;
                                }
                                isAuthOrOTA = 0;
                                // Clearing isAutomaticing ends the loop only after this pass,
                                // because the foreach itself does not break.
                                if (!isAutomaticing)
                                {
                                    keepRunning = false;
                                }
                            }
                            // Every item of this pass's snapshot is removed. Removal happens on the
                            // UI thread because the list is bound.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                foreach (CTagDeviceInfoEx done in doneList)
                                {
                                    var removed = devExList.Remove(done);
                                    if (!removed)
                                    {
                                        // A row that is already gone from the list only produces a
                                        // log line.
                                        Logger.Info("删除设备失败！");
                                    }
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // An exception in the pass is logged and the removal is skipped, so
                            // the same rows are processed again on the next pass unless the flag
                            // has been cleared.
                            Logger.Error(ex, "AutomaticCmdAsync___bspOTA");
                        }

                        //自动化測試結束
                        if (!isAutomaticing)
                        {
                            keepRunning = false;
                        }


                    }
                    catch (Exception ex)
                    {

                        // The outer catch logs and lets the loop continue.
                        Logger.Error(ex, "AutomaticCmdAsync___while");
                    }


                }

                // After the loop the flags return to idle: bspOTA and bOTA false, bSearch true,
                // FaceLock mode off.
                bspOTA = false;
                this.StopTask();
                this.bOTA = false; bSearch = true;
                faceLock.m_idTestL2K = false;
            }

            catch (Exception)
            {

            }
            finally
            {
                // Cleared even when the loop ends through an exception.
                isAutomaticTask = false;
            }
        }
        #endregion
        #endregion
    }
}
