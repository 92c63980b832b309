/*
 * Runs the reset, pan-tilt-zoom (PTZ) and audio tests on the multi-device test page. Reset tests
 * poll each device through TestItemHTTPHeler until it reports a pass or the retries run out, then
 * ask the operator to confirm items marked IsArtificial. PTZ and audio calls go through the P2P
 * client when Locator.Main.DevType is 2 and through the VNCIU SDK when it is 0. The toast field is
 * shared state: SetResetOne opens it, and GetReset or SetReset poll only while it is open, then
 * close it and set it to null. isPTZSustain and PTZPara2 carry the last held PTZ command from one
 * SetPTZ call to the next.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VideoNetSDK;

using System.Threading;
using System.Collections.ObjectModel;

using BelnoLix;
using System.Windows.Threading;
using ToolModels;
using ToolCore;
using Newtonsoft.Json;
using ToolControls;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using System.Linq;
using System.Windows.Media.Animation;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using LiveCharts;
using LiveCharts.Wpf;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 更多测试页面
    /// </summary>
    public partial class MoreViewModel : ViewModelBase
    {
        /// <summary>
        /// 设置 全部复位测试
        /// </summary>
        /// <param name="testitemModel">当前测试项</param>
        /// <param name="tagDeviceProbeConfigV2Exp">设备配置参数</param>
        void SetReset(ObservableCollection<tagDeviceProbeConfigV2Ex> tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            try
            {
                // This one-second wait runs on every call, even when no toast is open and polling
                // is skipped.
                Thread.Sleep(1000);
                // These four flags hold the pass state of the first four entries of
                // TagDeviceProbeLogingV2S, by position. Entries past index 3 have no flag, so they
                // never count toward the early exit below.
                bool deviceOneP = false;
                bool deviceTwoP = false;
                bool deviceTreeP = false;
                bool deviceFourP = false;

                //等待连接
                if (null != toast)
                {
                    // Polling runs only while a wait toast is open. Without one, the result loop
                    // further down uses the isTestPass value each entry already has.
                    System.Threading.Thread.Sleep(1000);
                    //循环发复位命令（因为不确定设备何时连接完成）
                    for (int i = 0; i < 50; i++)
                    {
                        // There are at most 50 rounds, each followed by a 490 ms sleep, so a
                        // device that never answers holds this thread for about 25 seconds plus
                        // request time.
                        object objResultJson = null;
                        int index = 0;
                        // index follows the entry's position in the collection and goes up in both
                        // branches, so it always matches the flag for that slot.
                        foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeV1Exitem in TagDeviceProbeLogingV2S)
                        {
                            bool isTestPass = false;

                            // Entries that have already passed are skipped. For example, if device
                            // 2 passed in round 1, later rounds query only slots 0, 2 and 3 (and
                            // any slot from 4 up, which is always queried).
                            if ((!deviceOneP || (index != 0))
                                && (!deviceTwoP || (index != 1))
                                && (!deviceTreeP || (index != 2))
                                && (!deviceFourP || (index != 3)))
                            {
                                // Only DevType 2 (P2P) and 0 (direct) send a request. Any other
                                // type leaves isTestPass false, so every device fails after the 50
                                // rounds.
                                if (Locator.Main.DevType == 2)
                                {
                                    isTestPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeV1Exitem, testitemModel, out objResultJson);
                                    // isTestRePass stores the latest poll result for the entry,
                                    // pass or fail.
                                    tagDeviceProbeV1Exitem.isTestRePass = isTestPass;
                                }
                                else if (Locator.Main.DevType == 0)
                                {
                                    isTestPass = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeV1Exitem, testitemModel, out objResultJson);
                                    tagDeviceProbeV1Exitem.isTestRePass = isTestPass;
                                }

                                // The result is copied into the flag for this slot. The default
                                // case drops results for index 4 and above.
                                switch (index)
                                {
                                    case 0:
                                        deviceOneP = isTestPass;
                                        break;
                                    case 1:
                                        deviceTwoP = isTestPass;
                                        break;
                                    case 2:
                                        deviceTreeP = isTestPass;
                                        break;
                                    case 3:
                                        deviceFourP = isTestPass;
                                        break;
                                    default:
                                        break;
                                }
                                index++;
                                // Only passes are logged during polling. Devices that keep failing
                                // are reported by the result loop below.
                                if (isTestPass)
                                {
                                    tagDeviceProbeV1Exitem.isTestPass = isTestPass;
                                    SendLog(tagDeviceProbeV1Exitem.StrIndex + ":" + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                                }
                            }
                            else
                            {
                                index++;
                            }
                        }

                        // Polling stops early only when every entry has passed, and only for 1 to
                        // 4 entries. With 2 entries, for example, both deviceOneP and deviceTwoP
                        // must be true. With 0 or more than 4 entries no clause can hold, so all
                        // 50 rounds run.
                        if ((TagDeviceProbeLogingV2S.Count == 1 & deviceOneP) || (TagDeviceProbeLogingV2S.Count == 2 & deviceOneP & deviceTwoP) || (TagDeviceProbeLogingV2S.Count == 3 & deviceOneP & deviceTwoP & deviceTreeP) || TagDeviceProbeLogingV2S.Count == 4 & deviceOneP & deviceTwoP & deviceTreeP & deviceFourP)
                        {
                            testitemModel.IsPass = true;
                            break;
                        }

                        // IsPass is cleared after each round that is not finished, so it stays
                        // false when the retries run out.
                        testitemModel.IsPass = false;
                        System.Threading.Thread.Sleep(490);
                    }

                    // Slots that never passed have isTestPass cleared, so a true value left over
                    // from an earlier run cannot carry into the result loop.
                    if (!deviceOneP)
                    {
                        if (TagDeviceProbeLogingV2S.Count > 0)
                            TagDeviceProbeLogingV2S[0].isTestPass = false;
                    }
                    if (!deviceTwoP)
                    {
                        if (TagDeviceProbeLogingV2S.Count > 1)
                            TagDeviceProbeLogingV2S[1].isTestPass = false;
                    }
                    if (!deviceTreeP)
                    {
                        if (TagDeviceProbeLogingV2S.Count > 2)
                            TagDeviceProbeLogingV2S[2].isTestPass = false;
                    }
                    if (!deviceFourP)
                    {
                        if (TagDeviceProbeLogingV2S.Count > 3)
                            TagDeviceProbeLogingV2S[3].isTestPass = false;
                    }

                    // The toast is set to null after closing so that SetResetOne can open a new
                    // one on its next call.
                    toast.CloseWin();
                    toast = null;
                }

                // isManualFail stays set for the rest of the loop. Once any device fails, a later
                // "yes" answer still leaves the item failed.
                bool isManualFail = false;
                //设置结果
                foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeV1Exitem in TagDeviceProbeLogingV2S)
                {
                    // Each entry is judged on its own isTestPass. IsPass, however, is one value
                    // shared by all devices for this item.
                    if (tagDeviceProbeV1Exitem.isTestPass)
                    {
                        bool isManual1044 = false;
                        #region 0x1024 的复位要先手动复位再自动
                        // The Bt_Key2 brush marks the item's toolbar as passed, and Bt_Key3 marks
                        // it as failed, throughout this file.
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        // For items that are not manual, nothing more is set here, and IsPass
                        // keeps the value the polling loop left.
                        if (testitemModel.IsArtificial)
                        {
                            // For item 00000024, Get_DevTest is called with a bare item numbered
                            // 00000009 before the operator prompt, and again after the answer.
                            if (testitemModel.NO == "00000024")
                            {
                                TestitemModel extraItem = new TestitemModel();

                                extraItem.NO = "00000009";
                                Get_DevTest(tagDeviceProbeV1Exitem, extraItem);
                                isManual1044 = true;
                            }
                            #endregion
                            bool? result;

                            // The prompt starts with the device's P2P UUID text so the operator
                            // can tell which device is being asked about.
                            result = MessageBoxShow(ToolStatics.GetSunstr(tagDeviceProbeV1Exitem.m_bytP2PUUID) + testitemModel.Name + testitemModel.Name + "，" + LangHelper.GetResource("ToolViewModels_Main_MG_Test_26"));

                            // MessageBoxShow returns a nullable bool. Only an explicit true counts
                            // as a pass; false or null fails the device.
                            if (result == true)
                            {
                                // An earlier "no" answer or failed device keeps the item failed.
                                if (!isManualFail)
                                {
                                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                    testitemModel.IsPass = true;
                                }
                                else
                                {
                                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                }
                                SendLog(tagDeviceProbeV1Exitem.StrIndex + ":" + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                            }
                            else
                            {
                                // The failure is remembered so that later devices cannot turn the
                                // item back to passed.
                                isManualFail = true;
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                testitemModel.IsPass = false;
                                SendLog(tagDeviceProbeV1Exitem.StrIndex + ":" + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                            }
                            // The follow-up 00000009 command is sent only if the first one was
                            // sent, which is the case whenever this branch is reached for
                            // 00000024.
                            if (testitemModel.NO == "00000024")
                            {
                                if (isManual1044)
                                {
                                    TestitemModel extraItem = new TestitemModel();

                                    extraItem.NO = "00000009";
                                    Get_DevTest(tagDeviceProbeV1Exitem, extraItem);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A device that never passed polling fails the item without any operator
                        // prompt, and it also blocks later "yes" answers.
                        isManualFail = true;
                        testitemModel.IsPass = false;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        SendLog(tagDeviceProbeV1Exitem.StrIndex + ":" + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole test as failed, and it is logged.
                Logger.Error(ex, "MainViewModel");
                // The toast is also closed here so that an exception does not leave the wait
                // window open or block the next SetResetOne call.
                testitemModel.IsPass = false;
                if (null != toast)
                {
                    toast.CloseWin();
                    toast = null;
                }
            }
        }

        /// <summary>
        /// 设置 复位测试(单个)
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp">设备配置参数</param>
        void SetResetOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Calls made while a toast is already open are ignored, so two single-device resets
            // cannot overlap.
            if (null == toast)
            {
                // The toast must be set before GetReset runs, because GetReset polls only while
                // toast is not null.
                toast = MessageToastShow(testitemModel, 20);
                GetReset(tagDeviceProbeConfigV2Exp, testitemModel);
            }
        }

        /// <summary>
        /// Polls one device up to 38 times, 500 ms apart (about 19 seconds), and stops at the first
        /// pass. It then applies the same operator confirmation as the batch reset. If no toast is
        /// open, polling is skipped and IsPass keeps whatever value the caller left.
        /// </summary>
        void GetReset(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            #region 结果判定  提示结果
            if (null != toast)
            {
                //等待连接
                System.Threading.Thread.Sleep(1000);
                //循环发复位命令
                for (int i = 0; i < 38; i++)
                {
                    object objResultJson = null;

                    bool isTestPass = false;

                    // Device types other than 2 and 0 send nothing, so every round fails.
                    if (Locator.Main.DevType == 2)
                    {
                        isTestPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out objResultJson);
                    }
                    else if (Locator.Main.DevType == 0)
                    {
                        isTestPass = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out objResultJson);
                    }

                    if (isTestPass)
                    {
                        testitemModel.IsPass = true;
                        break;
                    }
                    else
                    {
                        // Each failed round resets IsPass, so running out of retries ends with
                        // IsPass false.
                        testitemModel.IsPass = false;
                    }

                    System.Threading.Thread.Sleep(500);
                }

                // The toast is closed and set to null so that the next SetResetOne call can open a
                // new one.
                toast.CloseWin();
                toast = null;
            }
            #endregion

            #region 设置结果
            // IsPass here is the polling result; a manual item can still turn it false below.
            if (testitemModel.IsPass)
            {
                bool isManual1044 = false;
                #region 0x1024 的复位要先手动复位再自动
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                // A manual item is passed or failed by the operator, as in the batch reset; item
                // 00000024 also sends the extra 00000009 command before and after the prompt.
                if (testitemModel.IsArtificial)
                {
                    if (testitemModel.NO == "00000024")
                    {
                        TestitemModel extraItem = new TestitemModel();

                        extraItem.NO = "00000009";
                        Get_DevTest(tagDeviceProbeConfigV2Exp, extraItem);
                        isManual1044 = true;
                    }
                    #endregion
                    // Only an explicit true answer keeps the pass. False or null fails the item.
                    bool? result = MessageBoxShow(testitemModel.Name + "，" + LangHelper.GetResource("ToolViewModels_Main_MG_Test_26"));
                    // On "yes", IsPass stays true from polling and only a log line is added.
                    if (result == true)
                    {
                        SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                    }
                    else
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        testitemModel.IsPass = false;
                        SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                    }
                    if (testitemModel.NO == "00000024")
                    {
                        if (isManual1044)
                        {
                            TestitemModel extraItem = new TestitemModel();

                            extraItem.NO = "00000009";
                            Get_DevTest(tagDeviceProbeConfigV2Exp, extraItem);
                        }
                    }
                }
                else
                {
                    // An automatic item passes on the polling result alone.
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                }
            }
            else
            {
                // IsPass is already false here, set either by polling or by the caller, so only
                // the colour and the log are updated.
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
            }
            #endregion
        }

        /// <summary>
        /// 设置云台指令（多个）
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp">设备配置参数</param>
        /// <param name="inParam1">预置点</param>
        /// <param name="eCommandCode">命令</param>
        void SetPTZAll(ObservableCollection<tagDeviceProbeConfigV2Ex> tagDeviceProbeConfigV2Exp, int inParam1, int eCommandCode)
        {

            // Sends the same PTZ command to each device in collection order, through the overload
            // that uses Locator.Main.ptzChannel.
            foreach (tagDeviceProbeConfigV2Ex TagDeviceConfigV2item in tagDeviceProbeConfigV2Exp)
            {
                SetPTZ(TagDeviceConfigV2item, inParam1, eCommandCode);
            }
        }

        #region 云台信息

        /// <summary>
        /// Picks a speed from the command code, then sends through the P2P client (DevType 2) or
        /// VNCIU (DevType 0) on Locator.Main.ptzChannel. Preset commands pass 0 as the fourth
        /// argument and all other commands pass 8. Codes 111 and 112 are remapped to zoom in and
        /// zoom out before they are sent.
        /// </summary>
        public void SetPTZ(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int inParam1, int eCommandCode)
        {
            if (null != tagDeviceProbeConfigV2Exp)
            {
                //云台速度
                int sPeed = 0;
                // Speed example: with nIsSupportZoomScaleMagnified = 2, zoom-in on a 5140 or 5135
                // type gives 10, other types give 3, zoom-out gives 1, code 111 gives 20 and code
                // 112 gives 2. Any other code keeps speed 0.
                if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomIn)
                {
                    // The device type byte value is formatted as uppercase hex and matched by
                    // substring, so any type whose hex text contains either digit run matches.
                    if (tagDeviceProbeConfigV2Exp.m_bytDevType.ToString("X").ToUpper().Contains("5140")
                        || tagDeviceProbeConfigV2Exp.m_bytDevType.ToString("X").ToUpper().Contains("5135"))
                    {
                        // sPeed is still 0 at this point, so this check always passes.
                        if (sPeed < 5)
                            sPeed = 5 * Locator.Main.nIsSupportZoomScaleMagnified;
                    }
                    else
                    {
                        sPeed = 3;
                    }
                }
                else if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomOut)
                {
                    sPeed = 1;
                }
                else if (eCommandCode == 111)
                {
                    eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomIn;
                    sPeed = 10 * Locator.Main.nIsSupportZoomScaleMagnified;
                }
                else if (eCommandCode == 112)
                {
                    eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomOut;
                    sPeed = 2;
                }

                // Device types other than 2 and 0 make this method do nothing.
                if (Locator.Main.DevType == 2)
                {
                    // The three preset codes (call, clear, set) take inParam1 as the preset index
                    // and 0 as the fourth argument.
                    if ((int)ePTZControlCmdCode.ePTZControlCodePresetCall == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetClear == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetSet == eCommandCode)
                    {
                        // The SDK error code is kept in a local variable and not checked.
                        int err = Locator.Main.ZWP2PVNClient_PTZControl(tagDeviceProbeConfigV2Exp.hUser,
                            Locator.Main.ptzChannel, (eZWP2P_PTZ_CONTROL_CODE)eCommandCode, (uint)inParam1, 0, 0, (uint)sPeed);
                    }
                    else
                    {
                        int err = Locator.Main.ZWP2PVNClient_PTZControl(tagDeviceProbeConfigV2Exp.hUser,
                                                    Locator.Main.ptzChannel, (eZWP2P_PTZ_CONTROL_CODE)eCommandCode, (uint)inParam1, 8, 0, (uint)sPeed);
                    }
                }
                else if (Locator.Main.DevType == 0)
                {
                    if ((int)ePTZControlCmdCode.ePTZControlCodePresetCall == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetClear == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetSet == eCommandCode)
                    {
                        // On the VNCIU path a negative preset index sends nothing and logs
                        // nothing.
                        if (0 <= inParam1)
                        {
                            int err = GlobalMembersVNCIU.VNCIU_PtzControl(tagDeviceProbeConfigV2Exp.hUser, Locator.Main.ptzChannel,
                                (ePTZControlCmdCode)eCommandCode, inParam1, 0, 0, sPeed);
                            // The log shows the preset number counted from 1 (inParam1 + 1), while
                            // the device is sent the index counted from 0.
                            SendLog(string.Format("预置点操作{0}{1}", LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), inParam1 + 1), MessageType3.Pass);
                        }
                    }
                    else
                    {
                        int err = GlobalMembersVNCIU.VNCIU_PtzControl(tagDeviceProbeConfigV2Exp.hUser, Locator.Main.ptzChannel,
                                                   (ePTZControlCmdCode)eCommandCode, inParam1, 8, 0, sPeed);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the preset configuration for the item and runs the sequence. The item is then
        /// marked passed without reading any reply from the device.
        /// </summary>
        void Get_ClassPTZSet(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            ClassPTZSet classPTZSet = Locator.Main.GetClassPTZSet(testitemModel);

            SetPTZPreset(classPTZSet, tagDeviceProbeConfigV2Exp);

            testitemModel.IsPass = true;

            if (testitemModel.IsArtificial)
            {
                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_MG_Test_122"), MessageType3.Pass);
                // For manual items the prompt message is logged, then a short 20 ms pause follows
                // before the pass log.
                Thread.Sleep(2 * 10);
            }
            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
            SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
        }

        /// <summary>
        /// Runs up to three preset steps. Each step uses a 1-based position from the configuration,
        /// sent as a 0-based index; when its _U value is 1 the step calls the preset, otherwise it
        /// sets it. Between steps it waits times × 1 s, for example about 3 s when times is 3. The
        /// wait stops within about 10 ms per outer round once isStop or isHome is set.
        /// </summary>
        public void SetPTZPreset(ClassPTZSet classPTZSetp, tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            if (null != classPTZSetp)
            {
                int firstCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetSet;
                if (classPTZSetp.position1_U == 1)
                {
                    firstCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetCall;
                }

                // A position of 0 or less skips this step, and the wait after it still runs.
                if (classPTZSetp.position1 - 1 >= 0)
                {
                    SetPTZ(classPTZSetp.position1 - 1, firstCommand, tagDeviceProbeConfigV2Exp);
                }

                // Each outer round sleeps up to 100 × 10 ms. The break leaves only the inner loop,
                // so when a stop flag is set each remaining round ends at its first check.
                for (int i = 0; i < classPTZSetp.times; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        if (Locator.Main.isStop || Locator.Main.isHome)
                        {
                            break;
                        }
                        Thread.Sleep(10);
                    }
                }

                int secondCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetSet;
                if (classPTZSetp.position2_U == 1)
                {
                    secondCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetCall;
                }

                if (classPTZSetp.position2 - 1 >= 0)
                {
                    SetPTZ(classPTZSetp.position2 - 1, secondCommand, tagDeviceProbeConfigV2Exp);
                }

                // The third step, with its wait before it, runs only when position3 is positive
                // and position3_U is not negative.
                if (classPTZSetp.position3 > 0 && classPTZSetp.position3_U >= 0)
                {
                    for (int i = 0; i < classPTZSetp.times; i++)
                    {
                        for (int j = 0; j < 100; j++)
                        {
                            if (Locator.Main.isStop || Locator.Main.isHome)
                            {
                                break;
                            }
                            Thread.Sleep(10);
                        }
                    }

                    int thirdCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetSet;
                    if (classPTZSetp.position3_U == 1)
                    {
                        thirdCommand = (int)ePTZControlCmdCode.ePTZControlCodePresetCall;
                    }

                    // Since position3 is already positive here, this check always holds.
                    if (classPTZSetp.position3 - 1 >= 0)
                    {
                        SetPTZ(classPTZSetp.position3 - 1, thirdCommand, tagDeviceProbeConfigV2Exp);
                        // Only the third step writes a log line with the configured position and
                        // the command code.
                        string msg = string.Format("第三次设置{0},n3={1}", classPTZSetp.position3, thirdCommand);
                        SendLog(msg, MessageType3.Pass);
                    }
                }
            }
        }

        /// <summary>
        /// 云台
        /// </summary>
        /// <param name="inParam1">参数</param>
        /// <param name="eCommandCode">云台控制码</param>
        /// <param name="CurtagDeviceConfigV2">设备参数</param>
        public void SetPTZ(int inParam1, int eCommandCode, tagDeviceProbeConfigV2Ex CurtagDeviceConfigV2)
        {
            // Works like the first overload but always uses channel 0 and passes
            // Locator.Main.PTZspeed for non-preset commands. It also returns early for held
            // movement commands when isPTZSustain is set. A hUser of IntPtr(-1) is treated as a
            // disconnected device: the method logs and sends nothing.
            if (null != CurtagDeviceConfigV2)
            {
                //云台速度
                int sPeed = 0;
                int speed2 = 0;
                // Speed example: for a 5140 or 5135 type with nIsSupportZoomScaleMagnified = 2,
                // zoom-in gives 10 and code 111 gives 20; other types give 3 and 10. Code 112
                // gives 2 and zoom-out gives 1.
                if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomIn)
                {
                    if (CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5140")
                        || CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5135"))
                    {
                        speed2 = 5 * Locator.Main.nIsSupportZoomScaleMagnified;
                    }
                    else
                    {
                        speed2 = 3;
                    }
                }
                else if (eCommandCode == 111)
                {
                    eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomIn;
                    if (CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5140")
                        || CurtagDeviceConfigV2.m_bytDevType.ToString("X").ToUpper().Contains("5135"))
                    {
                        speed2 = 10 * Locator.Main.nIsSupportZoomScaleMagnified;
                    }
                    else speed2 = 10;
                }
                else if (eCommandCode == 112)
                {
                    eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomOut;
                    speed2 = 2;
                }
                else if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomOut)
                {
                    speed2 = 1;
                }

                // In sustain mode, codes 21 to 24 are held between calls in PTZPara2. Example: a
                // call with code 22 and inParam1 0 stores 22 and returns without sending. A later
                // call with inParam1 1 first resends 22 with parameter 0, then stores its own code
                // and sends that code too.
                if (true == isPTZSustain)
                {
                    // The stored command is resent only when the device handle is valid; otherwise
                    // the method goes on without it.
                    if (PTZPara2 > 20
                  && PTZPara2 < 25
                  && CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                    {
                        if (1 == inParam1)
                        {
                            if (Locator.Main.DevType == 2)
                            {
                                Locator.Main.ZWP2PVNClient_PTZControl(CurtagDeviceConfigV2.hUser, 0, (eZWP2P_PTZ_CONTROL_CODE)PTZPara2, 0, (uint)Locator.Main.PTZspeed, 0, (uint)speed2);
                            }
                            else if (Locator.Main.DevType == 0)
                            {
                                GlobalMembersVNCIU.VNCIU_PtzControl(CurtagDeviceConfigV2.hUser, 0, (ePTZControlCmdCode)PTZPara2, 0, Locator.Main.PTZspeed, 0, speed2);
                            }
                        }
                    }

                    // The new code replaces the stored one before the early-return check, so the
                    // next call acts on this code.
                    PTZPara2 = eCommandCode;
                    if (PTZPara2 > 20
                  && PTZPara2 < 25)
                    {
                        if (0 == inParam1)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // With sustain off, the stored command is cleared, so turning sustain on later
                    // does not resend an old code.
                    PTZPara2 = 0;
                }

                if (Locator.Main.DevType == 2)
                {
                    if ((int)ePTZControlCmdCode.ePTZControlCodePresetCall == eCommandCode
                  || (int)ePTZControlCmdCode.ePTZControlCodePresetClear == eCommandCode
                  || (int)ePTZControlCmdCode.ePTZControlCodePresetSet == eCommandCode)
                    {
                        // The preset path checks the handle before sending, and logs the
                        // disconnect to both the page and the file log.
                        if (CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                        {
                            int err = Locator.Main.ZWP2PVNClient_PTZControl(CurtagDeviceConfigV2.hUser, 0,
                            (eZWP2P_PTZ_CONTROL_CODE)eCommandCode, (uint)inParam1, 0, 0, (uint)speed2);
                        }
                        else
                        {
                            SendLog("云台操作时，设备已经断开", MessageType3.MsgRed);
                            Logger.Info(string.Format("云台操作时，设备已经断开 {0}；eCommandCode{1}", inParam1, eCommandCode));
                        }
                    }
                    else
                    {
                        if (CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                        {
                            // Non-preset commands pass Locator.Main.PTZspeed as the fourth
                            // argument, where the first overload passes a fixed 8.
                            int err = Locator.Main.ZWP2PVNClient_PTZControl(CurtagDeviceConfigV2.hUser, 0,
                                        (eZWP2P_PTZ_CONTROL_CODE)eCommandCode, (uint)inParam1, (uint)Locator.Main.PTZspeed, 0, (uint)speed2);
                        }
                        else
                        {
                            SendLog("云台操作时，设备已经断开", MessageType3.MsgRed);
                            Logger.Info(string.Format("云台操作时，设备已经断开 {0}；eCommandCode{1}", inParam1, eCommandCode));
                        }
                    }
                }
                else if (Locator.Main.DevType == 0)
                {
                    if ((int)ePTZControlCmdCode.ePTZControlCodePresetCall == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetClear == eCommandCode
                 || (int)ePTZControlCmdCode.ePTZControlCodePresetSet == eCommandCode)
                    {
                        if (CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                        {
                            // As in the first overload, a negative preset index on the VNCIU path
                            // sends nothing and logs nothing.
                            if (0 <= inParam1)
                            {
                                int err = GlobalMembersVNCIU.VNCIU_PtzControl(CurtagDeviceConfigV2.hUser, 0,
                                (ePTZControlCmdCode)eCommandCode, inParam1, 0, 0, speed2);
                                SendLog(string.Format("预置点操作{0}{1}", LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), inParam1 + 1), MessageType3.Pass);
                            }
                        }
                        else
                        {
                            SendLog("云台操作时，设备已经断开", MessageType3.MsgRed);
                            Logger.Info(string.Format("云台操作时，设备已经断开 {0}；eCommandCode{1}", inParam1, eCommandCode));
                        }
                    }
                    else
                    {
                        if (CurtagDeviceConfigV2.hUser != new IntPtr(-1))
                        {
                            int err = GlobalMembersVNCIU.VNCIU_PtzControl(CurtagDeviceConfigV2.hUser, 0,
                                       (ePTZControlCmdCode)eCommandCode, inParam1, Locator.Main.PTZspeed, 0, speed2);
                        }
                        else
                        {
                            SendLog("云台操作时，设备已经断开", MessageType3.MsgRed);
                            Logger.Info(string.Format("云台操作时，设备已经断开 {0}；eCommandCode{1}", inParam1, eCommandCode));
                        }
                    }
                }
            }
        }
        #endregion

        #region 音频测试(单个)

        /// <summary>
        /// 音频测试（多个）
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp">设备配置参数</param>
        void TestVoiceSpeakAll(ObservableCollection<tagDeviceProbeConfigV2Ex> tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // For DevType 2, each device has its MIC volume applied and playback started, then one
            // prompt is shown for the operator to listen, then playback is stopped. The outcome is
            // only logged per device.
            if (Locator.Main.DevType == 2)//st5
            {
                foreach (tagDeviceProbeConfigV2Ex TagDeviceConfigV2item in tagDeviceProbeConfigV2Exp)
                {
                    if (!string.IsNullOrWhiteSpace(Locator.Main.MICVolume))
                    {
                        EventHandlerVolumeChange(TagDeviceConfigV2item, Locator.Main.MICVolume);
                    }
                    // Playback and volume both work through the device's m_PlayPort, not through
                    // its stream handle.
                    var playPort = TagDeviceConfigV2item.m_PlayPort;
                    bool ok = false;
                    // Playback start is tried up to 5 times, 5 ms apart, and stops at the first
                    // success.
                    for (int i = 0; i < 5; i++)
                    {
                        ok = Locator.Main.VideoPlay_PlaySound(playPort);
                        if (ok)
                        {
                            break;
                        }
                        Thread.Sleep(5);
                    }
                    if (ok)
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_114"), MessageType3.Pass);
                    }
                    else
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_115"), MessageType3.MsgRed);
                    }
                    bool volumeSet = false;
                    {
                        // One call plus up to 5 retries, each followed by a 10 ms pause and a log
                        // line, until the volume call returns true.
                        volumeSet = GlobalMembersVideoPlay.VideoPlay_SetVolume(playPort, 65534);
                        for (int i = 0; i < 5; i++)
                        {
                            if (!volumeSet)
                            {
                                volumeSet = GlobalMembersVideoPlay.VideoPlay_SetVolume(
                                    playPort, 65534);
                                Thread.Sleep(10);
                                Logger.Info(string.Format("4G打开声音失败，{0}", playPort));
                            }

                            if (volumeSet)
                            {
                                break;
                            }
                        }
                    }
                }

                // Playback is stopped only after this single-button prompt call returns. Its
                // return value is not used.
                var eResult = MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Main_MG_Test_27"));

                foreach (tagDeviceProbeConfigV2Ex TagDeviceConfigV2item in tagDeviceProbeConfigV2Exp)
                {
                    // VideoPlay_StopSound takes no port and is called once per device, each
                    // followed by a stop log line.
                    Locator.Main.VideoPlay_StopSound();
                    SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_117"), MessageType3.Pass);
                }
            }
            else
            {
                #region 获取设置结果

                // Every DevType other than 2 uses the VNCIU stream handle and the talk functions
                // on Locator.Main, not port playback.
                foreach (tagDeviceProbeConfigV2Ex TagDeviceConfigV2item in tagDeviceProbeConfigV2Exp)
                {
                    #region  音量检查
                    if (!string.IsNullOrWhiteSpace(Locator.Main.MICVolume))
                    {
                        EventHandlerVolumeChange(TagDeviceConfigV2item, Locator.Main.MICVolume);
                    }

                    // A non-zero return counts as failure. One first call plus up to 3 retries, 50
                    // ms apart, are made until it returns 0.
                    int err = GlobalMembersVNCIU.VNCIU_StreamSetVolume(TagDeviceConfigV2item.hStream, 65534);

                    if (err != 0)
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            if (err != 0)
                            {
                                Thread.Sleep(50);

                                err = GlobalMembersVNCIU.VNCIU_StreamSetVolume(TagDeviceConfigV2item.hStream, 65534);

                                if (err != 0)
                                {
                                    Logger.Info(string.Format("VNCIU_StreamSetVolume失败{0}", TagDeviceConfigV2item.hStream));
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    #endregion

                    // Talk start gets only one retry, 50 ms later. The log below reflects the last
                    // attempt.
                    int errVoice = Locator.Main.PrvVoiceStartSpeak(TagDeviceConfigV2item);
                    if (errVoice != 0)
                    {
                        Thread.Sleep(50);

                        errVoice = Locator.Main.PrvVoiceStartSpeak(TagDeviceConfigV2item);
                        if (errVoice != 0)
                        {
                            Logger.Info("分享音频流失败");
                        }
                    }

                    if (errVoice == 0)
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_114"), MessageType3.Pass);
                    }
                    else
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_115"), MessageType3.MsgRed);
                    }
                }
                #endregion

                // Talk on all devices stays active until this prompt call returns.
                var eResult = MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Main_MG_Test_27"));

                foreach (tagDeviceProbeConfigV2Ex TagDeviceConfigV2item in tagDeviceProbeConfigV2Exp)
                {
                    // Stream volume is set to 0 before talk is stopped on each device. The stop
                    // result decides which log line is written.
                    GlobalMembersVNCIU.VNCIU_StreamSetVolume(TagDeviceConfigV2item.hStream, 0);

                    int errVoice = Locator.Main.PrvVoiceStopSpeak(TagDeviceConfigV2item);

                    if (errVoice == 0)
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_117"), MessageType3.Pass);
                    }
                    else
                    {
                        SendLog(TagDeviceConfigV2item.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_118"), MessageType3.MsgRed);
                    }
                }
            }
        }

        /// <summary>
        /// 音频测试（单个）
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp">设备配置参数</param>
        void TestVoiceSpeak(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {


            #region  音量检查
            // Unlike the batch version, the operator's answer here sets the item's IsPass and
            // colour.
            if (!string.IsNullOrWhiteSpace(Locator.Main.MICVolume))
            {
                EventHandlerVolumeChange(tagDeviceProbeConfigV2Exp, Locator.Main.MICVolume);
            }
            #endregion
            if (Locator.Main.DevType == 2)//st5
            {
                // The result of this first play call is discarded. The loop below then tries
                // again, so playback can be requested up to six times.
                Locator.Main.VideoPlay_PlaySound(tagDeviceProbeConfigV2Exp.m_PlayPort);
                bool ok = false;
                for (int i = 0; i < 5; i++)
                {
                    ok = Locator.Main.VideoPlay_PlaySound(tagDeviceProbeConfigV2Exp.m_PlayPort);
                    if (ok)
                    {
                        break;
                    }
                    Thread.Sleep(5);
                }
                if (ok)
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_114"), MessageType3.Pass);
                }
                else
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_115"), MessageType3.MsgRed);
                }
                bool volumeSet = false;
                {
                    volumeSet = GlobalMembersVideoPlay.VideoPlay_SetVolume(
                   tagDeviceProbeConfigV2Exp.m_PlayPort, 65534);
                    // Up to 5 retries, 10 ms apart, follow the first volume call, and each retry
                    // is logged.
                    for (int i = 0; i < 5; i++)
                    {
                        if (!volumeSet)
                        {
                            volumeSet = GlobalMembersVideoPlay.VideoPlay_SetVolume(
                                tagDeviceProbeConfigV2Exp.m_PlayPort, 65534);
                            Thread.Sleep(10);
                            Logger.Info(string.Format("打开声音失败，{0}", tagDeviceProbeConfigV2Exp.m_PlayPort));
                        }

                        if (volumeSet)
                        {
                            break;
                        }
                    }
                }
                // Only an explicit true answer passes. False or null fails the item.
                var eResult = MessageBoxShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_27"));

                if (true == eResult)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_28"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    testitemModel.IsPass = false;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_29"), MessageType3.MsgRed);
                }

                // Playback is stopped after the verdict in both outcomes.
                Locator.Main.VideoPlay_StopSound();
            }
            else
            {
                int errVoice = -1;
                // Same stream volume retry as the batch test: one call plus up to 3 retries, 50 ms
                // apart.
                int err = GlobalMembersVNCIU.VNCIU_StreamSetVolume(tagDeviceProbeConfigV2Exp.hStream, 65534);

                if (err != 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (err != 0)
                        {
                            System.Threading.Thread.Sleep(50);

                            err = GlobalMembersVNCIU.VNCIU_StreamSetVolume(tagDeviceProbeConfigV2Exp.hStream, 65534);

                            if (err != 0)
                            {
                                Logger.Info(string.Format("VNCIU_StreamSetVolume失败{0}", tagDeviceProbeConfigV2Exp.hStream));
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Talk start is tried up to 5 times, 10 ms apart. errVoice keeps the last return
                // code, and 0 means started.
                for (int i = 0; i < 5; i++)
                {
                    errVoice =  Locator.Main.PrvVoiceStartSpeak(tagDeviceProbeConfigV2Exp);
                    if (errVoice==0)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                }
                if (errVoice == 0)
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_116"), MessageType3.Pass);
                }
                else
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_115"), MessageType3.MsgRed);
                }
                // The verdict comes from the operator even when talk failed to start. The failure
                // is only logged above.
                var eResult = MessageBoxShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_27"));

                if (true == eResult)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_28"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    testitemModel.IsPass = false;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_29"), MessageType3.MsgRed);
                }
                // The stream is muted before talk is stopped, whatever the verdict. Neither return
                // value is checked.
                GlobalMembersVNCIU.VNCIU_StreamSetVolume(tagDeviceProbeConfigV2Exp.hStream, 0);
                Locator.Main.PrvVoiceStopSpeak(tagDeviceProbeConfigV2Exp);
            }

        }

        #endregion
    }
}
