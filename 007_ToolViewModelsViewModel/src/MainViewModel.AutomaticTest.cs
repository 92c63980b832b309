/*
 * Runs the automatic production test loop that takes each discovered camera in turn, logs into it,
 * opens its video stream, runs the configured test items and records pass or fail. CreateTask
 * starts a background task whose loop depends on ClassAppConfig.DevType. AutomaticCmdAsync polls
 * the probed device list, picks a device and uses ResetTestDevice and StreamOpen to make it
 * current. It then runs a pre-check, optional PTZ movement and every test item, and stores or
 * uploads the result. CurtagDeviceConfigV2, CurDeviceConfigV2, the logged-in list and the
 * passed-device list are shared with the other helpers here, and IsAutomaticTest is the flag that
 * StopTask clears to end the loop. SetAutomaticTestText and SendLog push status and log text to
 * the bound view.
 */
using System;
using System.Collections.Generic;
using VideoNetSDK;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.IO;
using System.Threading;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using ToolCore;
using ToolModels;
using ToolControls;
using BelnoLix;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Newtonsoft.Json.Serialization;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Net.Http;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using System.Security.Policy;
using System.Security.Cryptography;
using CommonServiceLocator;

namespace ToolViewModels.ViewModel {
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// See http://www.mvvmlight.net
    /// </para>
    /// </summary>
    public partial class MainViewModel : ViewModelBase {


        #region 自动产测

        /// <summary>
        /// Prepares and starts the background test task for the current device type, returning
        /// false only when DevType 1 lacks a required software version or UID file. For a DevType
        /// value other than 0, 1 or 2 no task is started, but the running status is still shown and
        /// true is returned.
        /// </summary>
        private bool CreateTask() {


            // Type 0: the last entry of the logged-in list may be a device left from an earlier
            // run, so it is torn down before a new loop starts.
            if (ClassAppConfig.DevType == 0) {
                if (TagDeviceProbeLogingV2S != null) {
                    int lastIndex = TagDeviceProbeLogingV2S.Count - 1;
                    if (lastIndex >= 0) {
                        VideoNetSDK.tagDeviceProbeConfigV2Ex curtagDeviceConfigV = TagDeviceProbeLogingV2S[lastIndex];
                        if (curtagDeviceConfigV.isTest) {
                            try {
                                // The 100 ms pause gives the stream time to stop before the device
                                // is removed from the lists, and any stop error is ignored so the
                                // cleanup always continues.
                                this.StreamStop(curtagDeviceConfigV);
                                System.Threading.Thread.Sleep(100);
                            } catch { }
                            TagDeviceProbeLogingV2S.Remove(curtagDeviceConfigV);
                            this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                            this.CurtagDeviceConfigV2 = null;
                        }
                    }
                }
                // The loop runs on a plain Task and the reference is kept in AutomaticTask;
                // stopping is cooperative through IsAutomaticTest rather than through the task
                // object.
                this.AutomaticTask = new Task(new Action(() => this.AutomaticCmdAsync()));
                this.AutomaticTask.Start();

            } else if (ClassAppConfig.DevType == 1) {
                // Type 1 checks its preconditions first, and each failure shows a message box and
                // returns before any task is created.
                isWTuyaData = false;
                if (isTestVersion()) {
                    if (string.IsNullOrEmpty(szSoftwareVersion)) {
                        MessageBoxShowOKCancel(LangHelper.GetResource("ToolViewModels_Main_MG_Version_1"));
                        return false;
                    }

                }
                if (isUidFile()) {
                    if (string.IsNullOrEmpty(UidFile)) {
                        MessageBoxShowOKCancel(LangHelper.GetResource("ToolViewModels_Main_MG_Test_2"));

                        return false;
                    }

                }
                // A non-empty version is saved to the tool's INI file under L4K/L4KVersion before
                // the test starts, so the value is kept for later runs.
                if (isTestVersion()) {
                    if (!string.IsNullOrEmpty(szSoftwareVersion)) {
                        INI.WriteIni("L4K", "L4KVersion", szSoftwareVersion, INI.WpfAppTestToolConfig);
                    }
                }
                this.AutomaticTask = new Task(new Action(() => this.AutomaticCmdAsyncWH()));
                this.AutomaticTask.Start();

            } else if (ClassAppConfig.DevType == 2) {
                // For P2P devices the flag is set here, before the stale-device cleanup, rather
                // than inside the loop method.
                IsAutomaticTest = true;

                if (TagDeviceProbeLogingV2S != null) {
                    int lastIndex = TagDeviceProbeLogingV2S.Count - 1;
                    if (lastIndex >= 0) {
                        VideoNetSDK.tagDeviceProbeConfigV2Ex curtagDeviceConfigV = TagDeviceProbeLogingV2S[lastIndex];
                        if (curtagDeviceConfigV.isTest) {
                            try {
                                Logger.Info("自动产测前清理数-----0001");
                                try {
                                    // The command timeout is set to 1000 while the stale P2P device
                                    // is deleted, then restored to 5000. The restore sits in the
                                    // same try, so an exception during deletion leaves it at 1000.
                                    VideoNetSDK.GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetAttribute(VideoNetSDK.tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_TIMEOUT, 1000u);
                                    this.DelTagDeviceProbeLogingV2SP2P(CurtagDeviceConfigV2);
                                    VideoNetSDK.GlobalMembersZWP2PVNClient.ZWP2PVNClient_SetAttribute(VideoNetSDK.tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_TIMEOUT, 5000u);
                                } catch { }
                            } catch { }

                            // The stale entry is removed from both lists and the current device is
                            // cleared even when the P2P deletion above threw, because those errors
                            // are swallowed.
                            TagDeviceProbeLogingV2S.Remove(curtagDeviceConfigV);
                            this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                            this.CurtagDeviceConfigV2 = null;
                        }
                    }
                }
                this.AutomaticTask = new Task(new Action(() => this.AutomaticCmdAsyncP2P()));
                this.AutomaticTask.Start();
            }
            // State 1 also resets the test item list and logs the start message.
            SetAutomaticTestText(1);
            return true;
        }
        /// <summary>
        /// 自动测试
        /// </summary>
        public void AutomaticCmdAsync() {
            // Setting the flag here lets StopTask end the loop: it is checked at the top of each
            // pass, before each test item and during the pre-check retry wait.
            IsAutomaticTest = true;

            // keepTesting stays true while devices keep passing; a failed pre-check, a failed item
            // or a stop request sets it false and the while loop exits. testisUpload records
            // whether the last passed device was uploaded, which decides the local 4G file
            // handling.
            bool keepTesting = true;
            bool testisUpload = false ;
            while (keepTesting) {

                isProductTest = false;
                if (!IsAutomaticTest) {
                    break;
                }


                if (this.TagDeviceProbeConfigV2S == null) {
                    this.TagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
                }

                // No probed device, or no render window handle in IntPtrs, means nothing can be
                // tested, so the loop restarts probing if it is idle and polls again after one
                // second.
                if (this.TagDeviceProbeConfigV2S.Count <= 0 || (this.IntPtrs == null || (this.IntPtrs != null && this.IntPtrs.Count <= 0))) {
                    if (!isProbe) {
                        SDeviceProbeTimerReset();
                    }
                    Thread.Sleep(1000);
                    continue;
                }
                else {
                    this.isProductTest = true;

                    try {
                        VideoNetSDK.tagDeviceProbeConfigV2Ex curtagDeviceConfigV = null;
                        bool istest = false;
                        // The same lockObj guards TagDeviceProbeConfigV2S in OpengDevice, so the
                        // selection below sees a stable list.
                        lock (this.lockObj) {
                            if (this.CurDeviceConfigV2 != null && !string.IsNullOrWhiteSpace(this.CurDeviceConfigV2.DevMac)) {
                                string testDevMac = this.CurDeviceConfigV2.DevMac;
                                if (!string.IsNullOrWhiteSpace(testDevMac)) {
                                    bool istrue = false;
                                    if (this.TestPassDeviceProbeConfigV2S != null) {
                                        foreach (var item in this.TestPassDeviceProbeConfigV2S) {
                                            string newMac = ToolStatics.Instance.GetMacEx(item.m_bytDevMac);
                                            if (newMac == testDevMac) {
                                                istrue = true;
                                                istest = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // The loop has no break, so it picks the last device whose isTestPass
                            // is false; when every device has passed it falls back to the first
                            // entry.
                            if (curtagDeviceConfigV == null && this.TagDeviceProbeConfigV2S.Count > 0) {
                                foreach (var item in this.TagDeviceProbeConfigV2S) {
                                    if (!item.isTestPass) {
                                        curtagDeviceConfigV = item;
                                    }
                                }
                                if (curtagDeviceConfigV == null) curtagDeviceConfigV = this.TagDeviceProbeConfigV2S[0];
                            }
                            if (curtagDeviceConfigV == null) {
                                Thread.Sleep(1000);
                                continue;
                            }
                        }
                        ResetTestitemModelCollection(true);
                        SetAutomaticTestText(1);
                        isFactoryDefault = false;
                        // A device that passed in the previous pass and is still logged in has its
                        // stream stopped and is copied into CurtagDeviceConfigV2last before a new
                        // device is taken.
                        if (this.CurtagDeviceConfigV2 != null && this.CurtagDeviceConfigV2.isrLogin && this.CurtagDeviceConfigV2.isTest && this.CurtagDeviceConfigV2.isTestPass) {
                            this.StreamStop(this.CurtagDeviceConfigV2);
                            this.CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex(this.CurtagDeviceConfigV2);
                            this.CurtagDeviceConfigV2 = null;
                            Thread.Sleep(200);
                        }

                        // A null current device or an hUser of -1 is treated as not logged in, so
                        // the chosen device is made current and a stream is opened on it.
                        if (this.CurtagDeviceConfigV2 == null || this.CurtagDeviceConfigV2.hUser == (IntPtr)(-1)) {
                            this.ResetTestDevice(curtagDeviceConfigV);
                            if (this.CurtagDeviceConfigV2 != null) {
                                // The login uses the user "admin" and the DevPssw password that
                                // ResetTestDevice put into CurDeviceConfigV2, and video is drawn
                                // into the first handle in IntPtrs.
                                int err = this.StreamOpen(this.CurtagDeviceConfigV2, this.CurDeviceConfigV2.User, this.CurDeviceConfigV2.Pssw, this.IntPtrs[0]);
                                // On a non-zero error the device is logged out only if its handle
                                // is not negative, then dropped from the probe list, the code is
                                // logged and the loop tries again.
                                if (err != 0 && this.CurtagDeviceConfigV2 != null) {
                                    if (this.CurtagDeviceConfigV2.hUser.ToInt32() >= 0) {
                                        try {
                                            this.DelTagDeviceProbeLogingV2S(this.CurtagDeviceConfigV2);
                                        } catch { }
                                    }
                                    this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                                    SendLongFError(err);
                                    continue;
                                }
                            }

                        }
                        this.CurtagDeviceConfigV2.isTest = true;
                         
                        // A device still without a valid handle at this point is dropped and the
                        // loop moves on without counting a test.
                        if (this.CurtagDeviceConfigV2.hUser == (IntPtr)(-1)) {
                            this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                            continue;
                        }

                        // Probing is stopped so the device list does not change during the test.
                        // TestCount counts every attempted device, while PassCount further down
                        // counts only passes.
                        StopSDeviceProbeTimer();
                        SendLogStart();
                        this.TestCount++;
                        var testitemModel = new TestitemModel();
                        testitemModel.NO = "00000000";
                        // Item 00000000 is a pre-check. On failure it waits up to six times 400
                        // ms, which is 2.4 s, stopping early if the operator stops, then retries
                        // once; a second failure ends the whole loop with the fail state.
                        this.Get_DevTest(this.CurtagDeviceConfigV2, testitemModel);
                        if (!testitemModel.IsPass) {
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_4"), (int)LogType.Warn);
                            for (int i = 0; i < 6; i++) {
                                if (IsAutomaticTest) {
                                    System.Threading.Thread.Sleep(400);
                                }
                                else {
                                    keepTesting = false;
                                    break;
                                }
                            }
                            this.Get_DevTest(this.CurtagDeviceConfigV2, testitemModel);
                            if (!testitemModel.IsPass) {
                                keepTesting = false;
                                SetAutomaticTestText(3);
                                this.DelTagDeviceProbeLogingV2S(this.CurtagDeviceConfigV2);
                                this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                                break;
                            }
                        }

                        // Items whose number starts with 0001 and that have a FileName count as
                        // snapshots, and item 00000013 is the PTZ item. The PTZ move runs once:
                        // before all items when there is no snapshot, otherwise right after the
                        // first snapshot item succeeds. Substring(0, 4) expects every item number
                        // to have at least four characters.
                        bool hasPTZItem = false;
                        TestitemModel testitemModelPTZ = null;
                        bool isSnapshot = false;
                        foreach (var item in this.TestitemModelCollection) {
                            if (item.NO.Substring(0, 4).Equals("0001") && !string.IsNullOrEmpty(item.FileName)) {
                                isSnapshot = true;
                                continue;
                            }

                            if (item.NO == "00000013") {
                                hasPTZItem = true;
                                testitemModelPTZ = item;
                            }
                        }

                        if (hasPTZItem && !isSnapshot) {
                            testitemModel = new TestitemModel();
                            testitemModel.NO = "00000013";
                            if (testitemModelPTZ != null) {
                                testitemModel.Parameter1 = testitemModelPTZ.Parameter1;
                                // The PTZ parameter is clamped to 1..10 unless it is exactly 100,
                                // which passes through unchanged. For example 25 becomes 10, 0
                                // becomes 1, and 7 and 100 stay as they are.
                                if (testitemModel.Parameter1 != 100) {
                                    if (testitemModelPTZ.Parameter1 > 10) {
                                        testitemModel.Parameter1 = 10;
                                    }
                                    else if (testitemModelPTZ.Parameter1 < 1) {
                                        testitemModel.Parameter1 = 1;
                                    }

                                }
                            }
                            PTZRun(this.CurtagDeviceConfigV2, testitemModel);
                            hasPTZItem = false;

                        }

                        // Only the first algorithm item among numbers 48 to 51 triggers the
                        // information query, and it runs once before the main item loop.
                        foreach (var item in this.TestitemModelCollection) {
                            if (item.NO == "00000048" || item.NO == "00000049" || item.NO == "00000050" || item.NO == "00000051") {
                                this.Get_DevTestalGorithmInfoAutomatic(this.CurtagDeviceConfigV2, item);
                                break;
                            }
                        }

                        foreach (var item in this.TestitemModelCollection) {
                            if (!IsAutomaticTest) {
                                keepTesting = false;
                                break;
                            }
                            // Items run in collection order. The first failing item is written as
                            // a failed result and ends both this device and the loop, so later
                            // items are not run.
                            bool result = SendTestCmdAsync(this.CurtagDeviceConfigV2, item);
                            if (!result) {
                                keepTesting = false;
                                SetAutomaticTestText(3);
                                writeTestResultModelFail(this.CurtagDeviceConfigV2, item);
                                break;
                            }
                            if (hasPTZItem && isSnapshot) {
                                if (item.NO.Substring(0, 4).Equals("0001") && !string.IsNullOrEmpty(item.FileName)) {
                                    if (hasPTZItem && isSnapshot) {
                                        testitemModel = new TestitemModel();
                                        testitemModel.NO = "00000013";
                                        if (testitemModelPTZ != null) {
                                            testitemModel.Parameter1 = testitemModelPTZ.Parameter1;
                                            if (testitemModel.Parameter1 != 100) {
                                                if (testitemModelPTZ.Parameter1 > 10) {
                                                    testitemModel.Parameter1 = 10;
                                                }
                                                else if (testitemModelPTZ.Parameter1 < 1) {
                                                    testitemModel.Parameter1 = 1;
                                                }

                                            }
                                        }
                                        PTZRun(this.CurtagDeviceConfigV2, testitemModel);
                                        hasPTZItem = false;
                                        isSnapshot = false;
                                    }
                                }

                            }

                        }

                        // keepTesting is still true only when every item passed and the operator
                        // did not stop.
                        if (keepTesting) {
                            this.PassCount++;
                            SetAutomaticTestText(2);
                            this.AddTestPassDeviceProbeConfigV2S(this.CurtagDeviceConfigV2);
                            testisUpload = false;
                            // A non-empty user name selects the upload path. When there is no
                            // pending upload device, or its P2P UUID is blank, the current device
                            // is imported and its 4G pass record is built, with the OMESN used as
                            // deviceSn when present; otherwise the pending device is imported only
                            // when CloudData is 1.
                            if (!string.IsNullOrEmpty(this.UserModel.Name)) {
                                if (tagDeviceProbeConfigV2ExUpload == null || (tagDeviceProbeConfigV2ExUpload != null && string.IsNullOrWhiteSpace(tagDeviceProbeConfigV2ExUpload.m_bytP2PUUID))) {
                                    int ret = Logimportdevices(ref testisUpload,this.CurtagDeviceConfigV2, true);
                                    Info4GPassSave passSave = AddInfo4GPassSaveInfos(this.CurtagDeviceConfigV2, this.tagHK_4G_CARD_INFO, this.tagHKWhichNetcard);

                                    // The 4G pass records are written to their file and cleared as
                                    // soon as one exists, so that list never grows across devices.
                                    if (Info4GPassSaveInfos != null && Info4GPassSaveInfos.Count >= 1) {
                                      
                                        if (!string.IsNullOrEmpty(CurtagDeviceConfigV2.OMESN)) {
                                            passSave.deviceSn = CurtagDeviceConfigV2.OMESN;
                                        }

                                        Info4GPassSaveWiterData(test4GPassSavemPathFile, Info4GPassSaveInfos);
                                        Info4GPassSaveInfos.Clear();
                                    }


                                } else {
                                    if (CloudData == 1) {
                                        int ret = Logimportdevices(ref testisUpload, tagDeviceProbeConfigV2ExUpload,false);
                                    }
                                }

                            } else {
                                // Without a user name the result is stored locally, and the file
                                // is written every tenth pass. For example, passes 10 and 20 save
                                // the file and pass 23 does not; the rest is saved after the loop
                                // ends.
                                this.AddStrorageDeviceInfos(this.CurtagDeviceConfigV2, this.tagHK_4G_CARD_INFO, this.tagHKWhichNetcard);
                                if (PassCount % 10 == 0 && PassCount > 0) {
                                    SaveTestItemsToFile();
                                }
                                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_6")}{testItemPathFile}", (int)LogType.Ftpinfo);

                            }
                            // If the device was not uploaded and reported an IMEI, its 4G record
                            // is buffered and flushed every tenth pass to a daily .xlsx file. The
                            // path is built once from UserOfflinePath, a localized name and the
                            // yyyyMMdd date, and the folder and header are created when missing.
                            if (!testisUpload) {
                                if (this.tagHK_4G_CARD_INFO != null && !string.IsNullOrEmpty(this.tagHK_4G_CARD_INFO.szIMEI)) {
                                    this.AddInfo4GSaveInfos(this.CurtagDeviceConfigV2, this.tagHK_4G_CARD_INFO, this.tagHKWhichNetcard);
                                    if (PassCount % 10 == 0 && PassCount > 0) {
                                        if (string.IsNullOrWhiteSpace(test4GSavemPathFile)) {
                                            test4GSavemPathFile = $"{INI.UserOfflinePath}\\{LangHelper.GetResource("ToolViewModels_Main_File_1")}{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
                                            string szdir = Path.GetDirectoryName(test4GSavemPathFile);
                                            if (!Directory.Exists(szdir)) {
                                                Directory.CreateDirectory(szdir);
                                            }
                                            if (!File.Exists(test4GSavemPathFile)) ClassExcel.Instance.DataTableToExcelHead(test4GSavemPathFile);

                                        }
                                        if (!string.IsNullOrWhiteSpace(test4GSavemPathFile)) {
                                            WiterData(test4GSavemPathFile, Info4GSaveInfos);
                                            Info4GSaveInfos.Clear();
                                        }
                                    }
                                }

                            }

                            // Teardown order: log out, which stops the stream and removes the
                            // device from the logged-in list, then mark it passed, then remove it
                            // from the probe list so it is not selected again.
                            DelTagDeviceProbeLogingV2S(this.CurtagDeviceConfigV2);
                            this.CurtagDeviceConfigV2.isTestPass = true;
                            this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)LogType.Pass);
                            Thread.Sleep(130);

                            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_7"), (int)LogType.Ftpinfo);

                            // The loop waits up to 20 times 500 ms, which is 10 s, while a factory
                            // reset is in progress. It does not break when isFactoryDefault turns
                            // false; the remaining iterations simply do not sleep.
                            for (int i = 0; i < 20; i++) {
                                if (isFactoryDefault) {
                                    Thread.Sleep(500);
                                }
                            }
                            // When the passed device was the last one probed, probing and the wait
                            // timer restart so the next device can be found.
                            if (this.TagDeviceProbeConfigV2S.Count <= 0) {
                                this.SDeviceProbeTimerReset();
                                this.WaitDeviceTimerTimerReset();
                            }
                            this.CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex(this.CurtagDeviceConfigV2);
                            // The empty config replaces the finished device, and CurDeviceConfigV2
                            // is cleared so the next pass selects a new device from the probe
                            // list.
                            this.CurtagDeviceConfigV2 = new tagDeviceProbeConfigV2Ex();
                            this.CurDeviceConfigV2 = null;

                        }
                        else {
                            Thread.Sleep(60);
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)LogType.Error);
                            this.CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex(this.CurtagDeviceConfigV2);
                            try {
                                this.StreamStop(this.CurtagDeviceConfigV2);
                            } catch { }
                            this.DelDeviceProbeList(this.CurtagDeviceConfigV2);
                            // The toast is shown with state 3. The loop then waits three rounds of
                            // up to 100 times 10 ms, ending a round early when isStop is set.
                            // Because isFail starts at 3, the first round sets it to 0, and it
                            // stays 0 unless another thread makes it negative.
                            isFail = 3;
                            TestitemModel newtestitemModel = new TestitemModel();
                            newtestitemModel.NO = "不合格";
                            this.CurtagDeviceConfigV2 = new tagDeviceProbeConfigV2Ex();
                            MessageToastShow(newtestitemModel, isFail);

                            for (int i = 0; i < 3; i++) {
                                for (int j = 0; j < 100; j++) {
                                    Thread.Sleep(10);
                                    if (isStop) {
                                        break;
                                    }
                                }
                                if (isFail >= 0) {
                                    isFail = 0;
                                }
                                else {
                                    isFail--;
                                }
                            }

                            this.CurDeviceConfigV2 = null;
                        }


                    }
                    catch (Exception ex) {
                        // Any exception in a device pass is logged and the while loop continues
                        // with the next pass, unless a stop request is also pending.
                        Logger.Error(ex, "AutomaticCmdAsync");
                    }
                    isProductTest = false;
                    if (!IsAutomaticTest) {
                        keepTesting = false;
                    }

                    // With CloudData set to 1 the operator is asked after each device, and a true
                    // answer stops the automatic test.
                    if (CloudData == 1 ) {
                        string msg = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_12");
                        SendLog(msg, (int)LogType.Warn);
                        var res= MessageBoxShowEx(msg,true);
                        if(res==true){
                            IsAutomaticTest = false;
                            break;
                        }
                    }
                    
                    // The pending upload device is cleared after each pass, so the next pass takes
                    // the branch that imports the current device.
                    tagDeviceProbeConfigV2ExUpload = null;
                }
            }
            isProductTest = false;

            // After the loop the stopped status is shown and probing restarts, so devices can be
            // found again for manual use.
            this.StopTask();
            SDeviceProbeTimerReset();
            if (string.IsNullOrEmpty(UserModel.Name)) {
                // Flushes offline results that the every-tenth-pass save missed. For example,
                // PassCount 23 is saved here, while PassCount 20 was already saved inside the
                // loop.
                if (PassCount % 10 != 0 && PassCount > 0) {
                    SaveTestItemsToFile();
                }
            }
            // Any 4G records still buffered are written to the daily file, which is created in the
            // same way as inside the loop if no path exists yet.
            if (!testisUpload) {
                if (Info4GSaveInfos.Count > 0) {
                    if (string.IsNullOrWhiteSpace(test4GSavemPathFile)) {
                        test4GSavemPathFile = $"{INI.UserOfflinePath}\\{LangHelper.GetResource("ToolViewModels_Main_File_1")}{DateTime.Now.ToString("yyyyMMdd")}.xlsx";
                        string szdir = Path.GetDirectoryName(test4GSavemPathFile);
                        if (!Directory.Exists(szdir)) {
                            Directory.CreateDirectory(szdir);
                        }
                        if (!File.Exists(test4GSavemPathFile)) ClassExcel.Instance.DataTableToExcelHead(test4GSavemPathFile);

                    }
                    if (!string.IsNullOrWhiteSpace(test4GSavemPathFile)) {
                        WiterData(test4GSavemPathFile, Info4GSaveInfos);
                        Info4GSaveInfos.Clear();
                    }
                }
            }
        }


        /// <summary>
        /// Clearing IsAutomaticTest is how every running loop is told to stop; it ends at its next
        /// flag check rather than at once.
        /// </summary>
        public void StopTask() {
            this.IsUpgradeStop = false;
            this.IsAutomaticTest = false;

            isWTuyaData = false;

            this.SetAutomaticTestText(0);
        }


        /// <summary>
        /// Maps a state code to the button text and colour: 1 means running and resets the items, 2
        /// means pass, 3 means fail, and any other value means stopped. Exceptions are swallowed,
        /// so a missing resource or application cannot break the test loop.
        /// </summary>
        private void SetAutomaticTestText(int nPass) {
            try {

                isWTuyaData = false;
                if (nPass == 1) {
                    ResetTestitemModelCollection(true);
                    this.AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_test_1");
                    this.AutomaticTestBackg = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_8"), (int)LogType.Ftpinfo);
                } else if (nPass == 2) {
                    this.AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_Test_Pass");
                    this.AutomaticTestBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                } else if (nPass == 3) {
                    this.AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_Test_Fail");
                    this.AutomaticTestBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                } else {
                    // The stop warning is logged only when the text is changing to the stopped
                    // text, so repeated stop calls do not log it again.
                    if (AutomaticTestText != LangHelper.GetResource("ToolViewModels_Main_test_2")) {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_9"), (int)LogType.Warn);
                    }
                    this.AutomaticTestText = LangHelper.GetResource("ToolViewModels_Main_test_2");
                    this.AutomaticTestBackg = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
                    this.ResetTestitemModelCollection(false);
                }
            } catch { }

        }


        /// <summary>
        /// Makes the given device current, adds it to the logged-in list and builds
        /// CurDeviceConfigV2 from it with user "admin" and the DevPssw value read at call time.
        /// Callers use those credentials for StreamOpen.
        /// </summary>
        private void ResetTestDevice(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfig) {
            this.CurtagDeviceConfigV2 = null;//重置
            this.CurtagDeviceConfigV2 = new tagDeviceProbeConfigV2Ex();
            this.CurtagDeviceConfigV2 = tagDeviceProbeConfig;
            this.TagDeviceProbeLogingV2S.Add(tagDeviceProbeConfig);
            string Passw = this.DevPssw;
            this.CurDeviceConfigV2 = null; //重置
            this.CurDeviceConfigV2 = new DeviceConfigV2Ex(tagDeviceProbeConfig);
            this.CurDeviceConfigV2.User = "admin";
            this.CurDeviceConfigV2.Pssw = Passw;
        }

        /// <summary>
        /// 从列表删除已登录设备
        /// </summary>
        /// <param name="tagDeviceProbeConfig"></param>
        private void DelTagDeviceProbeLogingV2S(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfig) {
            // Logs a device out and forgets it: the online timer and stream are stopped, isTest is
            // cleared and the device leaves the logged-in list. It does not remove the device from
            // the probe list; callers call DelDeviceProbeList for that.
            this.StopDeviceIsOnlineTimer();
            this.StreamStop(tagDeviceProbeConfig);
            tagDeviceProbeConfig.isTest = false;
            this.TagDeviceProbeLogingV2S.Remove(tagDeviceProbeConfig);
        }

        /// <summary>
        /// 添加测试完成的设备
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Ex"></param>    
        private void AddTestPassDeviceProbeConfigV2S(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex) {
            try {
                if (TestPassDeviceProbeConfigV2S == null) {
                    TestPassDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
                }
                // The passed list holds at most 100 devices. When the 101st device passes, the
                // list is cleared first and restarts with that one device, so older passes are no
                // longer recognised as already tested.
                if (TestPassDeviceProbeConfigV2S.Count > 99) {
                    TestPassDeviceProbeConfigV2S.Clear();
                }
                TestPassDeviceProbeConfigV2S.Add(tagDeviceProbeConfigV2Ex);
            } catch (Exception ex) {
                Logger.Error(ex, "AddTestPassDeviceProbeConfigV2S");
            }

        }

        /// <summary>
        /// 自动测试时，搜索UdpSDK有搜索到指定设备
        /// </summary>
        private void OpengDevice(bool isChange = false) {
            // isOpening stops a second call from running while a device is still being opened; it
            // is reset on every exit path.
            if (!isOpening) {
                isOpening = true;
                try {
                    // Any current device is logged out first and the panel background delegate is
                    // called with nulls.
                    if (CurtagDeviceConfigV2 != null) {
                        DelTagDeviceProbeLogingV2S(CurtagDeviceConfigV2);
                        if (setPenlBGDelegate != null) {
                            setPenlBGDelegate(null, null);
                        }
                    }
                    tagDeviceProbeConfigV2Ex curtagDeviceConfigV = null;
                    bool istest = false;
                    // In normal mode the first probed device whose MAC is not in the passed list
                    // is chosen. The MAC is compared as UTF-8 text with NUL characters removed,
                    // unlike the automatic loop, which uses GetMacEx.
                    if (!isChange) {
                        lock (lockObj) {

                            if (TagDeviceProbeConfigV2S == null) {
                                TagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
                            }
                            foreach (var item in TagDeviceProbeConfigV2S) {
                                bool isPassed = false;
                                var mac = Encoding.UTF8.GetString(item.m_bytDevMac).Replace("\0", "").Trim();
                                if (TestPassDeviceProbeConfigV2S != null) {
                                    foreach (var passedDevice in TestPassDeviceProbeConfigV2S) {
                                        var passedMac = Encoding.UTF8.GetString(passedDevice.m_bytDevMac).Replace("\0", "").Trim();
                                        if (passedMac == mac) {
                                            isPassed = true;
                                            break;
                                        }
                                    }
                                }
                                if (!isPassed) {
                                    curtagDeviceConfigV = item;
                                    break;
                                }

                            }
                        }
                        // When every probed device has already passed, the first one is reopened
                        // anyway.
                        if (curtagDeviceConfigV == null && TagDeviceProbeConfigV2S.Count > 0) {
                            curtagDeviceConfigV = TagDeviceProbeConfigV2S[0];
                            istest = true;
                        }
                    } else {
                        // In change mode the index moves round-robin through the probed list. For
                        // example, with 3 devices and index 2, the next call wraps to index 0.
                        if (curtagDeviceConfigV == null && TagDeviceProbeConfigV2S.Count > 0) {
                            if (OpengDeviceIndex + 1 < TagDeviceProbeConfigV2S.Count) {
                                OpengDeviceIndex++;
                                curtagDeviceConfigV = TagDeviceProbeConfigV2S[OpengDeviceIndex];
                                istest = true;
                            } else {
                                OpengDeviceIndex = 0;
                                curtagDeviceConfigV = TagDeviceProbeConfigV2S[OpengDeviceIndex];
                                istest = true;
                            }
                        }
                    }

                    if (curtagDeviceConfigV == null) {
                        isOpening = false;
                        return;
                    }

                    ResetTestDevice(curtagDeviceConfigV);
                    if (CurtagDeviceConfigV2 != null) {
                        var err = this.StreamOpen(this.CurtagDeviceConfigV2, this.CurDeviceConfigV2.User, this.CurDeviceConfigV2.Pssw, this.IntPtrs[0]);
                        // Error codes 14 and 4 cause the device to be logged out and removed from
                        // both lists; other non-zero codes leave it in place.
                        if (err == 14 || err == 4) {
                            DelTagDeviceProbeLogingV2S(CurtagDeviceConfigV2);
                            DelDeviceProbeList(CurtagDeviceConfigV2);
                        }
                        if (err == 0) {
                            // In manual mode a successful open runs the 00000000 check at once;
                            // the automatic loop runs its own check instead.
                            if (!IsAutomaticTest) {
                                TestitemModel testitemModel = new TestitemModel();
                                testitemModel.NO = "00000000";
                                Get_DevTest(CurtagDeviceConfigV2, testitemModel);
                            }
                        }

                    } else {
                        Logger.Info($"CurtagDeviceConfigV2 == null");
                    }

                } catch { } finally {
                    isOpening = false;
                }
                isOpening = false;
            }
        }
        /// <summary>
        /// Logs the text for a known error code from ToolStatics.keyValuePairsErr, and always logs
        /// the numeric code with it.
        /// </summary>
        private void SendLongFError(int Err) {
            try {
                if (ToolStatics.keyValuePairsErr.ContainsKey(Err)) {
                    Logger.Info($"{ToolStatics.keyValuePairsErr[Err]}");                    
                }
                Logger.Info($"出图前，错误码:{Err}");

            } catch (Exception) {
            }
        }

        /// <summary>
        /// When the new text matches the last message, a space is added so each assignment carries
        /// different text and repeated messages still appear. The 65 ms sleep paces messages sent
        /// in quick succession.
        /// </summary>
        private void SendLog(string logs, int Ntype) {
            TextLog textLog = new TextLog();
            if (TextLog != null) {
                if (!string.IsNullOrEmpty(TextLog.TextLogs)) {
                    if (string.Equals(TextLog.TextLogs, logs)) {
                        logs = logs + " ";
                    }
                }

            }
            textLog.TextLogs = logs;
            textLog.NType = Ntype;
            this.TextLog = textLog;
            System.Threading.Thread.Sleep(65);
        }

        /// <summary>
        /// Packs a WPF colour into a 32-bit value with red in the low byte, green next and blue
        /// above. For example, R=0x12, G=0x34, B=0x56 gives 0x00563412.
        /// </summary>
        public uint ParseRGB(System.Windows.Media.Color color) {
            uint blue = (uint)color.B << 16;
            uint green = (uint)(color.G << 8);
            uint red = color.R;
            return blue | green | red;
        }
        /// <summary>
        /// Returns null unless the list has more than n entries. Otherwise it prefers the current
        /// device, then the first entry whose handle is not -1, and null if there is none.
        /// </summary>
        public tagDeviceProbeConfigV2Ex GettagDevice(ObservableCollection<tagDeviceProbeConfigV2Ex> deviceList, int n) {
            if (deviceList != null && deviceList.Count > n) {
                if (CurtagDeviceConfigV2 != null)
                    return CurtagDeviceConfigV2;
                foreach (var item in deviceList) {
                    if (item != null && item.hUser != (IntPtr)(-1)) {
                        return item;
                    }
                }
            } else {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 设置PTZ速度
        /// </summary>
        /// <param name="PTZspeedp"></param>
        public void SetPTZSpeed(int PTZspeedp) {
            // With n set to 0, a device is found only if the logged-in list is not empty.
            tagDeviceProbeConfigV2Ex hKConfigV = GettagDevice(this.TagDeviceProbeLogingV2S, 0);
            if (hKConfigV == null) {
                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_Device_1")}", (int)LogType.Warn);
                return;
            }

            // DevType 2 uses the P2P variant and does not check its result, while DevType 0 logs a
            // warning on a non-zero return. Other device types do nothing.
            if (Locator.Main.DevType == 2) {
                int ret = ToolCore.TestItemHTTPHeler.Instance.ZWP2SetCUICommonConfig_PTZSpeed(hKConfigV, PTZspeedp);

            }
            else if (Locator.Main.DevType == 0) {
                int ret = ToolCore.TestItemHTTPHeler.Instance.SetCUICommonConfig_PTZSpeed(hKConfigV, PTZspeedp);
                if (ret == 0) {
                    string msg = LangHelper.GetResource("ToolViewModels_Calibrate_MG_8");
                    msg = msg.Replace("PTZspeed", PTZspeedp.ToString());
                }
                else {
                    SendLog($"{LangHelper.GetResource("ToolViewModels_Calibrate_MG_9")}", (int)LogType.Warn);
                }
            }
        }
        private void SendLogStart() {
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_10"), (int)LogType.Start);
        }
        /// <summary>
        /// 获出厂UID
        /// </summary>
        /// <param name="DID"></param>
        /// <param name="testitemModel"></param>
        private void GetDID(string DID, TestitemModel testitemModel) {
            // An empty DID logs a warning and leaves the item unchanged, so it keeps whatever pass
            // state it already had.
            if (string.IsNullOrEmpty(DID)) {
                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_11")}", (int)LogType.Warn);
                return;
            }
            if (testitemModel != null) {
                SendLog($" UID:{DID}", (int)LogType.Ftpinfo);
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                testitemModel.IsPass = true;
            }
        }

        private void GetDIDEx(string DID, TestitemModel testitemModel) {
            if (string.IsNullOrEmpty(DID)) {
                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_11")}", (int)LogType.Warn);
                return;
            }
            if (testitemModel != null) {
                // The DID passes only when it contains ".com"; otherwise the item is left
                // unchanged and no message is logged.
                if (DID.Contains(".com")) {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                }

            }
        }
        private void GetAuthState(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel) {
            if (testitemModel != null) {
                // For DevType 2 the authorization state is forced to 1 before the check, so those
                // devices always pass this item.
                if (DevType == 2) {
                    tagDeviceProbeConfigV2Exp.m_cAuthState = 1;
                }
                if (tagDeviceProbeConfigV2Exp.m_cAuthState == 1) {
                    SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_12")}", (int)LogType.Ftpinfo);
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                } else {
                    SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_13")}", (int)LogType.Warn);
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    testitemModel.IsPass = false;
                }
            }
        }

        #endregion
    }
}
