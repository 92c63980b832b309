/*
 * Runs a device production test bench from the view model. An automatic loop waits for a probed
 * device and logs into it. It then runs the test items in order until one fails. On a pass it
 * registers the device, either by cloud import or in local storage, before removing it and waiting
 * for the next unit. Per-item handlers send commands through videoRenderer and, for manual items,
 * ask the operator through a yes/no dialog; they then colour the item with the Bt_Key2 or Bt_Key3
 * brush and log the outcome. The face-lock handlers carry a lock module's frames over the
 * renderer's 04010004 command and report progress through the shared nL4KTest state that
 * WaitL4KTest polls, while ResultOK and ResultFail build up until WrieteTestResult writes and
 * clears them.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ToolCore;
using ToolModels;
using VideoNetSDK;
using BelnoLix;
using static BelnoLix.FaceLock;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.mvvmlight.net
    /// </para>
    /// </summary>
    public partial class MainViewModel : ViewModelBase
    {
        #region 人体感应云台校正

        /// <summary>
        /// In automatic test mode this asks the operator to judge the PTZ movement; outside that
        /// mode it only toggles ShowPTZ. When ZoomIn is false, the head is first sent codes 0, 2, 4
        /// and 6, each twice, with a pause of halfSeconds 2 × 500 ms = 1 s between sends. That is 7
        /// pauses, so the dialog appears about 7 s after the first command. When ZoomIn is true,
        /// only the title changes and nothing is sent before the dialog.
        /// </summary>
        void GetPTZWH(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel, bool ZoomIn)
        {

            if (IsAutomaticTest)
            {
                string title = LangHelper.GetResource("ToolViewModels_Main_test_4");
                if (ZoomIn)
                {
                    title = LangHelper.GetResource("ToolViewModels_Main_test_5");
                }
                else
                {
                    int halfSeconds = 2;
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 0);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 0);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 2);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 2);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 4);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 4);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 6);
                    Thread.Sleep(halfSeconds * 500);
                    videoRenderer.SendCommandPTZ(testitemModel.NO, 6);
                }
                // Only an explicit true counts as a pass; false, and null from a dialog closed
                // without an answer, both take the fail branch.
                bool? bShowMessageResult = MessageBoxShowPTZ(title + "，是否合格");
                if (bShowMessageResult == true)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(" " + title + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                    testitemModel.IsPass = false;
                    SendLog(title + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                }
            }
            else
            {
                ShowPTZ = !ShowPTZ;
            }
        }

        /// <summary>
        /// Maps the UI command codes 21 to 24 to the PTZ type values 0, 4, 6 and 2, always sent for
        /// item 00000013. For example, code 22 gives type 4. Any other code leaves type at -1, and
        /// nothing is sent.
        /// </summary>
        public void SetPTZWH(int eCommandCode)
        {
            string ptzItemNo = "00000013";
            int type = -1;
            switch (eCommandCode)
            {
                case 21:
                    type = 0;
                    break;
                case 22:
                    type = 4;
                    break;
                case 23:
                    type = 6;
                    break;
                case 24:
                    type = 2;
                    break;
            }
            if (type >= 0)
                videoRenderer.SendCommandPTZ(ptzItemNo, type);
        }
        #endregion


        /// <summary>
        /// Opens audio at full volume for the operator's listening check, then sets the volume to 0
        /// and closes audio again whatever the answer. 0xFFFF is the largest ushort value.
        /// </summary>
        void TestVoiceSpeakEx(TestitemModel testitemModel)
        {
            videoRenderer.isOpenAudio = true;
            // The volume call is tried up to three times, and each of the first two failures is
            // logged. bResult only steers these retries; the call after them runs regardless, and
            // the verdict comes from the operator alone.
            bool bResult = videoRenderer.VideoPlay_SetVolume((ushort)(0xFFFF));
            if (!bResult)
            {
                Logger.Info("VideoPlay_SetVolume失败1");
                bResult = videoRenderer.VideoPlay_SetVolume((ushort)(0xFFFF));
                if (!bResult)
                {
                    Logger.Info("VideoPlay_SetVolume失败2");
                    bResult = videoRenderer.VideoPlay_SetVolume((ushort)(0xFFFF));
                }
            }
            videoRenderer.VideoPlay_SetVolume((ushort)(0xFFFF));

            bool? bShowMessageResult = MessageBoxShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_27"));
            if (bShowMessageResult == true)
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                testitemModel.IsPass = true;
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_28"), MessageType3.Pass);
            }
            else
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                testitemModel.IsPass = false;
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_29"), MessageType3.MsgRed);
            }
            // Restored after the dialog so audio does not stay open at full volume for the items
            // that follow.
            videoRenderer.VideoPlay_SetVolume((ushort)(0));
            videoRenderer.isOpenAudio = false;
        }


        /// <summary>
        /// Handles a single test item. It sends the item's command by its NO and then takes one of
        /// three branches. Item 00000000 is the info query: its branch only copies the MAC, the
        /// board id and a non-empty version from classECLoginInfo into deviceConfig, and sets no
        /// colour or log. Manual items other than 00000007 take the operator's verdict instead of
        /// the command result. Every other item is judged by the command's return value.
        /// </summary>
        public void Get_DevTestWHEx(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel)
        {
            // Before item 00000023 goes out, the operator must confirm an OK-only prompt, and the
            // video waveform is stopped.
            if (testitemModel.NO == "00000023")
            {
                MessageBoxShowOKButton("请拔出设备上的TF卡,再恢复出厂");
                videoRenderer.StopVidoWave();
            }
            bool bResult = videoRenderer.SendCommand(testitemModel.NO);
            // Set here because the info-query branch never sets IsPass again, so for that item it
            // keeps the raw command result.
            testitemModel.IsPass = bResult;

            if (testitemModel.NO == "00000000")
            {
                // The unit's MAC, board and version come from this item's answer.
                ClassECLoginInfo info = videoRenderer.classECLoginInfo;
                deviceConfig.DevMac = info.Mac;
                deviceConfig.m_bytDevType = info.boardId;
                // An empty version leaves the earlier DeviceVersion in place rather than blanking
                // it.
                if (!string.IsNullOrEmpty(info.Version)) deviceConfig.DeviceVersion = info.Version;
            }
            else if (testitemModel.IsArtificial && testitemModel.NO != "00000007")
            {
                bool? bShowMessageResult = MessageBoxShow(testitemModel.Name + "，是否合格");
                if (bShowMessageResult == true)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                    testitemModel.IsPass = false;
                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                }
                // For these item numbers the command is sent a second time after the operator's
                // verdict; the result of that second send is ignored.
                if (testitemModel.NO == "00000009" || testitemModel.NO == "00000010" || testitemModel.NO == "00000011" || testitemModel.NO == "00000024" || testitemModel.NO == "00000029")
                {
                    videoRenderer.SendCommand(testitemModel.NO);
                }
            }
            else
            {
                if (testitemModel.NO == "00000023")
                {
                    // Item 00000023 always counts as passed at this point, whatever the command
                    // returned, so it is coloured and logged as a success.
                    testitemModel.IsPass = bResult = true;
                }

                if (bResult)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                    SendLog(testitemModel.Name + " " + LangHelper.GetResource("ToolCore_ToolStatics_Success"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                    SendLog(testitemModel.Name + " " + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), MessageType3.MsgRed);
                }
            }
        }

        /// <summary>
        /// Colours and logs an item from an IsPass value that the caller has already set; nothing
        /// is sent to the device.
        /// </summary>
        void DevTestInfo(TestitemModel testitemModel)
        {
            if (testitemModel.IsPass)
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolCore_ToolStatics_Success"), MessageType3.Pass);
            }
            else
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), MessageType3.MsgRed);
            }
        }
        /// <summary>
        /// Blocking loop for automatic testing that sleeps throughout. Each round either waits for
        /// a new device or tests one. The loop ends when IsAutomaticTest is cleared or when a
        /// device fails, because a failure makes IsPassSuccess false. On exit it stops the task and
        /// restarts probing. For a local user (empty UserModel.Name) it also saves the items unless
        /// PassCount is a multiple of 10; in that case the tenth-pass save inside the loop already
        /// covered them.
        /// </summary>
        public void AutomaticCmdAsyncWH()
        {
            // Clearing IsAutomaticTest stops the loop at the next check: at the top of each round,
            // before each item, and after each tested device.
            IsAutomaticTest = true;
            bool IsPassSuccess = true;
            while (IsPassSuccess)
            {
                if (!IsAutomaticTest)
                {
                    break;
                }
                // While no device but the one just passed is listed, probing is restarted only when
                // it is not already active. The passed unit leaves the list, so the renderer searches
                // again and a new unit is found; its results stay shown. The loop polls once per second.
                if (!GetDevListEx().Exists(d => d.test_uid != isOldtest_uid))
                {
                    videoRenderer.RemoveDevFormDev(isOldtest_uid);
                    if (!isProbe)
                    {
                        SDeviceProbeTimerReset();
                    }
                    Thread.Sleep(1000);
                }
                else
                {
                    try
                    {
                        // Probing stays stopped while a device is under test; it is restarted from
                        // the waiting branch or on exit.
                        StopSDeviceProbeTimer();
                        bool bLogin = false;
                        ResetTestitemModelCollection(true);
                        // Status text 1 is shown while testing; further down, 2 marks a pass and 3
                        // marks a failure.
                        SetAutomaticTestText(1);
                        // Login is attempted only when login info exists and reports no login.
                        // Otherwise, including when classECLoginInfo is null, the device is
                        // treated as already logged in.
                        if (videoRenderer.classECLoginInfo != null && (!videoRenderer.classECLoginInfo.isLoginEc))
                        {
                            bLogin = loginWHDev();
                            // If a login is still under way, this waits up to 1000 × 10 ms = 10 s.
                            // If the login finishes in that time, bLogin is forced to false, so
                            // the round repeats and is judged again against the updated login
                            // state. If it is still running after 10 s, bLogin keeps the value
                            // returned by loginWHDev.
                            if (videoRenderer.isLogining || isloginWHDev)
                            {
                                for (int k = 0; k < 1000; k++)
                                {
                                    if (videoRenderer.isLogining || isloginWHDev)
                                        System.Threading.Thread.Sleep(10);
                                    else
                                    {
                                        bLogin = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            bLogin = true;
                        }

                        if (bLogin == false)
                        {
                            // The failure is logged only when no login is still pending; the
                            // {Status} placeholder is filled with "False".
                            if (isloginWHDev == false)
                            {
                                string msg1 = LangHelper.GetResource("ToolViewModels_Main_MG_Test_82");
                                msg1 = msg1.Replace("{Status}", bLogin.ToString());
                                SendLog(msg1, MessageType3.MsgRed);
                            }
                            // Goes straight to the next round without the one-second wait, so
                            // login is retried at once.
                            continue;
                        }

                        SendLog(LangHelper.GetResource("WpfAppTestTool_MainViewSub_xml_10"), (int)LogType.Start);
                        SendLogStart();
                        // TestCount counts every device that got past login, whether it passed or
                        // failed; PassCount below counts only passes.
                        TestCount++;
                        // Clears the face-lock state left by the previous device.
                        nL4KTest = 0;

                        TestitemModel testitemModel = new TestitemModel();
                        testitemModel.NO = "00000000";
                        // The info-query item 00000000 runs first so that CurDeviceConfigV2 holds
                        // this device's MAC, board id and version before the listed items run.
                        Get_DevTestWHEx(CurDeviceConfigV2, testitemModel);
                        // Captured now because its test_uid is needed after the items, to remove
                        // this device from the renderer's list.
                        tagDeviceInfo tagDevInfo = videoRenderer.m_tagDeviceInfo;

                        if (!string.IsNullOrEmpty(videoRenderer.classECLoginInfo.tuya_uuid))
                        {
                            SendLog("uid:" + videoRenderer.classECLoginInfo.tuya_uuid + ",pid:" + videoRenderer.classECLoginInfo.tuya_pid, MessageType3.Pass);
                        }
                        

                        foreach (TestitemModel item in TestitemModelCollection)
                        {
                            if (!IsAutomaticTest)
                            {
                                break;
                            }
                            try
                            {
                                // Before each item, waits up to 1000 × 5 ms = 5 s for device info;
                                // the item still runs if the info never arrives.
                                if (!isGetDevInfo) // this to check device is info ready
                                {
                                    for (int i = 0; i < 1000; i++)
                                    {
                                        Thread.Sleep(5);
                                        if (isGetDevInfo)
                                        {
                                            break;
                                        }
                                    }
                                }
                                isWTuyaData = false;
                                bool bResult = SendTestCmdAsyncEx(CurDeviceConfigV2, item);

                                // The name and the number are joined without a separator, for
                                // example "Speaker00000005", in ResultOK or ResultFail.
                                AddTestResult(item.Name + item.NO, bResult);

                                // The first item that returns false stops the remaining items.
                                // Through IsPassSuccess it also ends the whole automatic loop once
                                // this device has been recorded.
                                if (bResult == false)
                                {
                                    IsPassSuccess = false;
                                    SetAutomaticTestText(3);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception marks the device as failed. Unlike a false result,
                                // it does not stop the remaining items, and it adds no entry to
                                // either result list.
                                IsPassSuccess = false;
                                SetAutomaticTestText(3);
                                Logger.Error(ex, "AutomaticCmdAsync");

                            }
                        }

                        if (IsPassSuccess)
                        {
                            PassCount++;
                            SetAutomaticTestText(2);
                       
                            DeviceConfigV2Ex TagDeviceConfigV2 = new DeviceConfigV2Ex();
                            TagDeviceConfigV2.P2PUUID = CurDeviceConfigV2.P2PUUID;
                            TagDeviceConfigV2.DeviceVersion = CurDeviceConfigV2.DeviceVersion;
                            // Copies the tested device's identity into a probe-config record,
                            // which the registration calls below use.
                            CurtagDeviceConfigV2 = new VideoNetSDK.tagDeviceProbeConfigV2Ex();
                            CurtagDeviceConfigV2.m_bytP2PUUID = CurDeviceConfigV2.p6s_uuid;
                            CurtagDeviceConfigV2.m_szTypeName = CurDeviceConfigV2.DeviceName;
                            CurtagDeviceConfigV2.m_szSerialNum = CurDeviceConfigV2.SerialNum;
                            // The MAC string is reformatted by GetMasAddressEx and stored as bytes
                            // in the system default encoding.
                            CurtagDeviceConfigV2.m_bytDevMac = Encoding.Default.GetBytes(ToolStatics.GetMasAddressEx(CurDeviceConfigV2.DevMac));
                            CurtagDeviceConfigV2.m_szHardwareVersion = CurDeviceConfigV2.DeviceVersion;
                            CurtagDeviceConfigV2.m_bytDevType = CurDeviceConfigV2.m_bytDevType;
                            CurtagDeviceConfigV2.m_szChipID = CurDeviceConfigV2.m_ChipId;

                            // A logged-in user imports the device to the cloud, which needs a
                            // cloud user id and a P2P UUID. A local user stores the device locally
                            // instead, along with the 4G card and netcard info.
                            if (!string.IsNullOrEmpty(UserModel.Name))
                            {
                                if (storageUserCloud != null && !string.IsNullOrEmpty(storageUserCloud.usreID) && CurtagDeviceConfigV2 != null && !string.IsNullOrEmpty(CurtagDeviceConfigV2.m_bytP2PUUID))
                                {
                                    GetCloudLogimportdevice(storageUserCloud, CurtagDeviceConfigV2, true);
                                }
                            }
                             else
                            {
                                if (CurtagDeviceConfigV2 != null && !string.IsNullOrEmpty(CurtagDeviceConfigV2.m_bytP2PUUID))
                                {
                                    AddStrorageDeviceInfos(CurtagDeviceConfigV2, tagHK_4G_CARD_INFO, tagHKWhichNetcard);
                                    // Local records are saved to file on every tenth pass
                                    // (PassCount 10, 20, …); the exit path saves any remainder.
                                    if (PassCount % 10 == 0 && PassCount > 0)
                                    {
                                        SaveTestItemsToFile();
                                    }
                                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_6") + testItemPathFile, (int)LogType.Ftpinfo);
                                }
                            }
                            // Writes this device's record line, which also clears ResultOK and
                            // ResultFail for the next device.
                            WrieteTestResult(CurDeviceConfigV2, LangHelper.GetResource("ToolViewModels_Main_Test_Pass"));
                            // Logs out only when the handle is valid (0 or more) and a login is
                            // active.
                            if (videoRenderer.classECLoginInfo != null)
                            {
                                if (videoRenderer.classECLoginInfo.hander >= 0)
                                {
                                    if (videoRenderer.classECLoginInfo.isLoginEc)
                                    {
                                        videoRenderer.LogoutDevEx();
                                    }
                                }
                            }
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)LogType.Pass);
                           
                            videoRenderer.RemoveDevFormDev(tagDevInfo.test_uid);
                            // Remembering this uid lets the waiting branch ignore the unit while
                            // it is still reported, so the same device is not tested twice.
                            isOldtest_uid = tagDevInfo.test_uid;



                            // A fresh config stops the next device from inheriting this one's
                            // identity. After it comes a 3 s pause made of 300 × 10 ms sleeps.
                            CurDeviceConfigV2 = new DeviceConfigV2Ex();
                            for (int i = 0; i < 300; i++)
                            {
                                Thread.Sleep(10);
                            }
                        }
                        else
                        {
                            // A failed unit is not remembered, so it will not be filtered out of
                            // the device list; the loop ends after this round in any case.
                            isOldtest_uid = "";
                            videoRenderer.RemoveDevFormDev(tagDevInfo.test_uid);
                            WrieteTestResult(CurDeviceConfigV2, LangHelper.GetResource("ToolViewModels_Main_Test_Fail"));
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)LogType.Error);

                        }
                        // This face-lock module flag is reset after every tested device, whether
                        // it passed or failed.
                        BelnoLix.FaceLock.Instance.m_idTestL2K = false;

                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "AutomaticCmdAsync");
                    }
                    if (!IsAutomaticTest)
                    {
                        // A stop request during the round ends the outer loop even when the device
                        // passed.
                        IsPassSuccess = false;
                    }
                }
            }
            StopTask();
            SDeviceProbeTimerReset();

            if (string.IsNullOrEmpty(UserModel.Name))
            {
                if (PassCount % 10 != 0 && PassCount > 0)
                {
                    SaveTestItemsToFile();
                }
            }
        }




        /// <summary>
        /// Case-insensitive linear search of the loaded uid-file records that returns the first
        /// match. If nothing matches, the list is not loaded, or the search throws (for example on
        /// a null Uid), it returns a new empty CUUIDinfo, so callers never receive null.
        /// </summary>
        public CUUIDinfo GetUUIDinfo(string Uid)
        {
            CUUIDinfo cUUIDinfo = new CUUIDinfo();
            try
            {
                if (CTxtFile.Instance.uUIDdatas != null)
                {
                    foreach (CUUIDinfo item in CTxtFile.Instance.uUIDdatas)
                    {
                        if (item.strUuid.ToLower() == Uid.ToLower())
                        {
                            cUUIDinfo = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetUUIDinfo");
            }
            return cUUIDinfo;
        }


        /// <summary>
        /// Loads the serial-number key list from the file named by INI.L4KSNConfig. Until it has
        /// filled L4KSNKeyS, isNSAvailable uses its fixed fallback rules.
        /// </summary>
        private void GetL4KSNKeyS()
        {
            BelnoLix.CTxtFileL4kSN.Instance.Connection(ToolCore.INI.L4KSNConfig);
            BelnoLix.CTxtFileL4kSN.Instance.ReaderFile();
            this.L4KSNKeyS = BelnoLix.CTxtFileL4kSN.Instance.uUIDdatas;
        }


        /// <summary>
        /// Checks a serial against the loaded keys. A key matches when the serial contains its
        /// SNHead anywhere and has exactly SNLong characters. For example, with SNHead "AB" and
        /// SNLong 6, "XAB123" matches but "AB12" does not. When no keys are loaded or sn is empty,
        /// sn is ignored and wHDevInfo.DevSN is tested instead: it must be 19 characters starting
        /// with "M", or 18 starting with "H-KSVCA".
        /// </summary>
        private bool isNSAvailable(string sn)
        {
            bool isNS = false;
            if (L4KSNKeyS != null && L4KSNKeyS.Count > 0 && !string.IsNullOrEmpty(sn))
            {
                int snLength = sn.Length;
                foreach (L4KSNKey key in L4KSNKeyS)
                {
                    if (sn.Contains(key.SNHead) && snLength == key.SNLong)
                    {
                        isNS = true;
                        break;
                    }
                }
            }
            else
            {
                if (wHDevInfo != null && !string.IsNullOrEmpty(wHDevInfo.DevSN))
                {
                    if ((wHDevInfo.DevSN.Length == 19 && wHDevInfo.DevSN.Substring(0, 1) == "M") || (wHDevInfo.DevSN.Length == 18 && wHDevInfo.DevSN.Substring(0, 7) == "H-KSVCA"))
                    {
                        isNS = true;
                    }
                }
            }
            return isNS;
        }

        /// <summary>
        /// Logs the old and the new serial, then overwrites wHDevInfo.DevSN, which the fallback
        /// check in isNSAvailable reads.
        /// </summary>
        public void SetSN(string SN)
        {
            Logger.Info("wHDevInfo.DevSN" + wHDevInfo.DevSN + ",SN" + SN);
            wHDevInfo.DevSN = SN;
        }

        #region 面板机识别码

        /// <summary>
        /// Connects the face-lock module to the renderer. UART data received from the renderer goes
        /// to the module, and the module's outgoing frames, messages and photos come back to this
        /// class. Each handler is removed before it is added, so repeated calls leave one
        /// subscription per event instead of stacking duplicates.
        /// </summary>
        private void GetFaceLock()
        {
            
            dataDelegate -= new DataDelegate(UartReceivedData);
            dataDelegate += new DataDelegate(UartReceivedData);

            faceLock = BelnoLix.FaceLock.Instance;
            faceLock.UartSendData -= new UartSendDataEventHandler(FaceLock_UartSendData);
            faceLock.UartSendData += new UartSendDataEventHandler(FaceLock_UartSendData);
            faceLock.RegsiterMessageShow -= new RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
            faceLock.RegsiterMessageShow += new RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
            faceLock.RegsiterPhotoShow -= new RegsiterPhotoShowEventHandler(RegsiterPhotoShow);
            faceLock.RegsiterPhotoShow += new RegsiterPhotoShowEventHandler(RegsiterPhotoShow);
            isHandleBarCode = true;
            videoRenderer.RegsiterMessageShow -= new RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
            videoRenderer.RegsiterMessageShow += new RegsiterMessageShowEventHandler(FaceLock_RegsiterMessageShow);
        }
        /// <summary>
        /// Shows a photo from the module only while isTestOrOTA is set. The renderer's decoder is
        /// cleared first, and the bytes are decoded and assigned to TargetBitmap asynchronously on
        /// the UI dispatcher. A decode or cast failure is swallowed and leaves the previous bitmap
        /// in place.
        /// </summary>
        private void RegsiterPhotoShow(byte[] image_buff)
        {
            try
            {
                if (isTestOrOTA)
                {
                    videoRenderer.decode_Clear();
                    if (image_buff != null)
                    {
                        Action action = () =>
                        {
                            try
                            {
                                ImageSourceConverter converter = new ImageSourceConverter();
                                object obj = converter.ConvertFrom(image_buff);
                                if (obj != null)
                                {
                                    ImageSource imgSource = obj as ImageSource;
                                    TargetBitmap = (BitmapImage)imgSource;
                                }
                            }
                            catch
                            {
                            }
                        };
                        Application.Current.Dispatcher.BeginInvoke(action);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "RegsiterPhotoShow");
            }
        }
        /// <summary>
        /// Maps a lock message to nL4KTest. The value 2 means done: command 0x21, either
        /// completion text or the OTA result OTA成功. The value 1 means other success, and -2
        /// means failure (also the OTA result OTA失败). nL4KTestTime is reset on every message.
        /// </summary>
        private void FaceLock_RegsiterMessageShow(CmdResultInfo Message)
        {
            if (isTestOrOTA)
            {
                if (Message != null)
                {
                    nL4KTestTime = 0;
                    string strResult = Message.strMsg;
                    if (Message.isOK != 0)
                    {
                        if (Message.cmd == 0x21)
                        {
                            nL4KTest = 2;
                        }
                        else if (strResult == LangHelper.GetResource("ToolViewModels_Main_MG_Test_106") || strResult == LangHelper.GetResource("ToolViewModels_Main_MG_Test_107")
                            || strResult.Trim() == e_OTA_STATE.OTA成功.ToString())
                        {
                            nL4KTest = 2;
                        }
                        else if (strResult.Trim() == e_OTA_STATE.OTA失败.ToString())
                        {
                            nL4KTest = -2;
                        }
                        else
                        {
                            nL4KTest = 1;
                        }
                        SendLog(strResult, MessageType3.Pass);
                    }
                    else
                    {
                        // A zero isOK is always a failure, whatever the command or text, and it
                        // ends any WaitL4KTest in progress.
                        nL4KTest = -2;

                        ToolCore.Logger.Info("Message.isOK = 0 失敗了！");
                        SendLog(strResult, MessageType3.MsgRed);
                    }
                }
            }
        }
        /// <summary>
        /// Sends each frame the module wants to transmit as the renderer's 04010004 command, but
        /// only while isTestOrOTA is set; otherwise the frame is dropped.
        /// </summary>
        private void FaceLock_UartSendData(byte[] send_data, int send_length)
        {
            if (isTestOrOTA)
            {
                videoRenderer.SendCommand("04010004", send_data, send_length);
            }
        }

        /// <summary>
        /// Passes raw UART bytes on to the module only when a module exists and isTestOrOTA is set.
        /// </summary>
        private void UartReceivedData(byte[] buffer,int length)
        {
            
            if (faceLock != null)
            {
                if (isTestOrOTA)
                {  
                    string hexData = ToolStatics.byteToHexStr(buffer, 0, length);
                    faceLock.ReceiveData(buffer, length);
                }
            }
            
        }
        /// <summary>
        /// Starts the OTA and waits for the module's OTA result (WaitL4KTest). State 1 at timeout
        /// is logged as an error. The state is reset to 0 afterwards.
        /// </summary>
        private void FaceLock_OTA(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel)
        {
            // Reset before sending so that a 2 or -2 left from an earlier run cannot end the wait
            // at once.
            nL4KTest = 0;
            videoRenderer.SendOTA(testitemModel.FileName);
            testitemModel.IsPass = WaitL4KTest();
            // State 1 at this point means only intermediate success messages arrived before the
            // wait ended.
            if (nL4KTest == 1)
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_108"), MessageType3.MsgRed);
            }
            // Reset so the next item, and the message handler, start again from 0.
            nL4KTest = 0;
        }

        /// <summary>
        /// Item 04010004: the module's factory test (enrol, verify, delete all); its frames go out
        /// as 04010004 (FaceLock_UartSendData) and it ends with the delete-all text.
        /// </summary>
        private void FaceLock_FactoryTest(TestitemModel testitemModel)
        {
            // Cleared first so the wait below only reacts to messages from this factory test.
            nL4KTest = 0;
            faceLock.FactoryTestStart(false);
            testitemModel.IsPass = WaitL4KTest();
            nL4KTest = 0;
        }

        /// <summary>
        /// Polls up to 3000 × 10 ms = 30 s for the module's end: true on nL4KTest 2, false on -2 or
        /// at timeout.
        /// </summary>
        private bool WaitL4KTest()
        {
            // Leaves the loop as soon as FaceLock_RegsiterMessageShow sets 2 or -2. Reaching 3000
            // rounds with state 0 or 1 returns false.
            for (int i = 0; i < 3000 && nL4KTest != 2 && nL4KTest != -2; i++)
            {
                Thread.Sleep(10);
            }
            return nL4KTest == 2;
        }
        #endregion


        /// <summary>
        /// True only when DevType is 1 and item 04010005 is among the test items; any other device
        /// type returns false without looking at the items.
        /// </summary>
        public bool isSetSN()
        {
            bool isSetSN = false;
            if (DevType == 1)
            {
                foreach (TestitemModel item in TestitemModelCollection)
                {
                    if (item.NO == "04010005")
                    {
                        isSetSN = true;
                        break;
                    }
                }
            }
            return isSetSN;
        }

        /// <summary>
        /// True only when DevType is 1 and item 00000003 is among the test items.
        /// </summary>
        public bool isTestVersion()
        {
            bool isTestVersion = false;
            if (DevType == 1)
            {
                foreach (TestitemModel item in TestitemModelCollection)
                {
                    if (item.NO == "00000003")
                    {
                        isTestVersion = true;
                        break;
                    }
                }
            }
            return isTestVersion;
        }

        /// <summary>
        /// Like the checks above, but for item 00000027, and it also requires a non-OEM build
        /// (isOEM false).
        /// </summary>
        public bool isUidFile()
        {
            bool isUidFile = false;
            if (DevType == 1 && !isOEM())
            {
                foreach (TestitemModel item in TestitemModelCollection)
                {
                    if (item.NO == "00000027")
                    {
                        isUidFile = true;
                        break;
                    }
                }
            }
            return isUidFile;
        }

        /// <summary>
        /// Appends the entry plus a trailing comma, so a list reads like "A1,B2," and keeps growing
        /// until DelTestResult clears it.
        /// </summary>
        public void AddTestResult(string strResult, bool isPass)
        {
            if (isPass)
            {
                ResultOK = ResultOK + strResult + ",";
            }
            else
            {
                ResultFail = ResultFail + strResult + ",";
            }
        }

        /// <summary>
        /// 刪除測試結果
        /// </summary>
        private void DelTestResult()
        {
            ResultOK = "";
            ResultFail = "";
        }


        /// <summary>
        /// 寫測試結果
        /// </summary>
        /// <param name="DeviceConfigV2Ex"></param>
        /// <param name="Result"></param>
        private void WrieteTestResult(DeviceConfigV2Ex DeviceConfigV2Ex, string Result)
        {
            // The record fields are P2PUUID, p6s_uuid and OMESN, then the result text, then the OK
            // and fail lists in full-width brackets. The separator before the result text is a
            // full-width comma.
            string WriteStr = DeviceConfigV2Ex.P2PUUID + "," + DeviceConfigV2Ex.p6s_uuid + "," + DeviceConfigV2Ex.OMESN + "，" + Result + " ,测试正确项:（" + ResultOK + "），测试错误项:（" + ResultFail + "）";
            TXTHelper.Instance.Wriete(WriteStr, "", false);
            // Clearing afterwards means each record lists only the current device's items.
            DelTestResult();
        }

        /// <summary>
        /// Logs out and clears the renderer's device list only while a login is active; wHDevInfo
        /// is replaced in every case.
        /// </summary>
        public void DelWHData()
        {
            if (videoRenderer != null)
            {
                if (videoRenderer.classECLoginInfo != null && videoRenderer.classECLoginInfo.isLoginEc)
                {
                    videoRenderer.LogoutDevEx();
                    videoRenderer.RemoveDevAll();
                }
            }
            wHDevInfo = new WHDevInfo();
        }




        /// <summary>
        /// Loads the uid file on a background task. isReadTuyaData is false while the file is read
        /// and becomes true once ReaderFile returns, so other code can poll it. If reading throws,
        /// the flag stays false. With no UidFile, nothing runs and the flag keeps its value.
        /// </summary>
        public void GetTuyaData()
        {
            if (!string.IsNullOrEmpty(UidFile))
            {
                Task task = new Task(() =>
                {
                    isReadTuyaData = false;
                    CTxtFile.Instance.Connection(UidFile);
                    CTxtFile.Instance.ReaderFile();
                    isReadTuyaData = true;
                });
                task.Start();
            }
        }

        public CUUIDinfo GetUUIDdataFromUid(string Uid)
        {
            return CTxtFile.Instance.GetUUIDdataFromUid(Uid);
        }

        /// <summary>
        /// Item 00000027: the next unused record of the uid file goes to the device; once the device
        /// has written it, the record is marked used.
        /// </summary>
        private bool WriteUidData()
        {
            // When no record is available, or the device does not accept it, this returns false
            // and SetUUIDdata is not called for that record.
            CUUIDinfo info = CTxtFile.Instance.GetUUIDdata();
            if (info == null || !videoRenderer.SendCommandFactoryData(info))
            {
                return false;
            }
            CTxtFile.Instance.SetUUIDdata(info);
            return true;
        }

        /// <summary>
        /// Copies the WiFi user, password and threshold from the app config into the renderer. It
        /// also runs every time ClassAppConfig is assigned.
        /// </summary>
        public void SetWIFI()
        {
            if (videoRenderer != null)
            {
                videoRenderer.WIFIUser = ClassAppConfig.WIFIUser;
                videoRenderer.WIFIPssw = ClassAppConfig.WIFIPssw;
                videoRenderer.WIFIthreshold = ClassAppConfig.WIFIthreshold;
            }
        }

        /// <summary>
        /// Writes a line to a file named 烧入UIP plus the date in yyyyMMdd form, under UserPrintPath.
        /// The name is fixed on first use, so a session that runs past midnight keeps the earlier
        /// date. The directory is created on demand, and any error is swallowed.
        /// </summary>
        public void WiterPrintData(string str)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(testPrintPathFileUIP))
                {
                    testPrintPathFileUIP = ToolCore.INI.UserPrintPath + "\\烧入UIP" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                }
                if (!string.IsNullOrWhiteSpace(testPrintPathFileUIP))
                {
                    string directory = Path.GetDirectoryName(testPrintPathFileUIP);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    TXTHelper.Instance.Wriete(str, testPrintPathFileUIP, false);
                }
            }
            catch
            {
            }
        }

        #region 全部重置

        /// <summary>
        /// Opens a toast, passing 20 to MessageToastShow, then runs the reset. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        private void SetResetAllWH(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel)
        {
            try
            {
                toast = MessageToastShow(testitemModel,20);
                SetResetWH(deviceConfig, testitemModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "MainViewModel");
            }
        }


        /// <summary>
        /// 重置倒计时 3-3
        /// </summary>
        /// <param name="deviceConfig"></param>
        /// <param name="testitemModel"></param>
        void SetResetWH(DeviceConfigV2Ex deviceConfig, TestitemModel testitemModel)
        {
            if (toast != null)
            {
                Thread.Sleep(1500);
                for (int i = 0; i < 18; i++)
                {
                    bool bResult = videoRenderer.SendCommand(testitemModel.NO);

                    if (bResult)
                    {
                        testitemModel.IsPass = true;
                        break;
                    }
                    else
                    {
                        testitemModel.IsPass = false;
                    } 
                }
                toast.CloseWin();
            }

            // A manual item still needs the operator's confirmation after a successful command; a
            // failed command is marked as failed without asking.
            if (testitemModel.IsPass == true)
            {
                bool bFlag = false;
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                if (testitemModel.IsArtificial)
                {
                    string title = LangHelper.GetResource("ToolViewModels_Main_MG_Test_26");
                    bool? bShowMessageResult = MessageBoxShow(testitemModel.Name + "，" + title);
                    if (bShowMessageResult == true)
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                        testitemModel.IsPass = true;
                        SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                    }
                    else
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                        testitemModel.IsPass = false;
                        SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                    }
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                }
            }
            else
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
            }

        }

        #endregion

        /// <summary>
        /// Compared with OEM and with L4K by isOEM and isL4K below.
        /// </summary>
        public string isoem
        {
            get { return _isoem; }
            set { Set(ref _isoem, value); }
        }

        public bool isOEM()
        {
            return isoem == OEM;
        }

        public bool isL4K()
        {
            return isoem == L4K;
        }

        /// <summary>
        /// For DevType 1, returns 1 for "meg" and 2 for "neutral", ignoring case, and 0 otherwise.
        /// Other device types only tell "neutral" (2) apart from everything else (0). For example,
        /// CunLogo "MEG" gives 1 with DevType 1 but 0 with any other type.
        /// </summary>
        public int isLogoMeg()
        {
            int logo = 0;
            if (DevType == 1)
            {
                if (CunLogo.ToLower() == "meg")
                {
                    logo = 1;
                }
                else if (CunLogo.ToLower() == "neutral")
                {
                    logo = 2;
                }
                else if (CunLogo.ToLower().Contains(Logo1))
                {
                    logo = 0;
                }
            }
            else
            {
                logo = 0;
                if (CunLogo.ToLower() == "neutral")
                {
                    logo = 2;
                }
            }
            return logo;
        }

        public int nMore
        {
            get { return _nMore; }
            set { Set(ref _nMore, value); }
        }

        /// <summary>
        /// Turning isMore on raises nMore to at least 2; turning it off leaves nMore unchanged.
        /// </summary>
        public bool isMore
        {
            get { return _isMore; }
            set
            {
                Set(ref _isMore, value);
                if (value && nMore < 2)
                {
                    nMore = 2;
                }
            }
        }

        public bool Quality
        {
            get { return _Quality; }
            set { Set(ref _Quality, value); }
        }

        public bool Unbind4G
        {
            get { return _unbind4G; }
            set { Set(ref _unbind4G, value); }
        }

        public string isMoreTex
        {
            get { return _isMoreTex; }
            set { Set(ref _isMoreTex, value); }
        }

        public bool isPTZSustain
        {
            get { return _isPTZSustain; }
            set { Set(ref _isPTZSustain, value); }
        }

        public string NeedDeviceType
        {
            get { return strNeedDeviceType; }
            set { Set(ref strNeedDeviceType, value); }
        }

        public int PTZspeed
        {
            get { return _PTZspeed; }
            set { Set(ref _PTZspeed, value); }
        }

        public string MICVolume
        {
            get { return micVolume; }
            set { Set(ref micVolume, value); }
        }

        public string FileProduction
        {
            get { return fileProduction; }
            set { Set(ref fileProduction, value); }
        }

        /// <summary>
        /// Assigning a config pushes its WiFi values into the renderer at once.
        /// </summary>
        public ClassAppConfig ClassAppConfig
        {
            get { return _classAppConfig; }
            set
            {
                Set(ref _classAppConfig, value);
                SetWIFI();
            }
        }

        public UserModel UserModel
        {
            get { return _userModel; }
            set { Set(ref _userModel, value); }
        }

        public ObservableCollection<MenuModel> MenuModels
        {
            get { return _menuModels; }
            set { Set(ref _menuModels, value); }
        }

        /// <summary>
        /// Each assignment of true resets the cast address and restarts device probing, even if the
        /// value did not change. Assigning false does nothing more.
        /// </summary>
        public bool IsTestPage
        {
            get { return _isTestPage; }
            set
            {
                Set(ref _isTestPage, value);
                if (_isTestPage)
                {
                    ReSetCastAddr();
                    SDeviceProbeTimerReset();
                }
            }
        }

    }
}
