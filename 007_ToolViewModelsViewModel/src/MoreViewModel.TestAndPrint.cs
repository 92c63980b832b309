/*
 * Runs single test items against probed devices and drives label printing, factory reset and
 * restart for the multi-device view. TestOne picks a path from the item's NO code: codes starting
 * with 0001 that carry a file go to an upgrade call, and the rest go through a switch to a
 * specialised check or to the generic Get_DevTest. The item's IsPass is returned. Checks paint the
 * item with the Bt_Key2 brush on pass or Bt_Key3 on fail and write a log line, and
 * reAllTestitemModel restores Bt_Key1 before a run. Printing uses the first item whose NO starts
 * with 0002 and renders labels on the UI dispatcher after copying 4G identifiers. Factory reset
 * and restart share the toast field, so resets return early while a toast is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ToolControls;
using ToolCore;
using ToolModels;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    public partial class MoreViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// 执行测试 
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        private Boolean TestOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // The result is read from testitemModel.IsPass at the end, so every check reports by
            // setting IsPass rather than isOK; only the early returns below give false directly,
            // and they leave the item untouched.
            Boolean isOK = false;
            // Items whose NO begins with 0001 and that name a file take the upgrade path. Every
            // other item goes to the switch below, including a 0001 item without a file. NO must
            // have at least four characters for Substring.
            if (testitemModel.NO.Substring(0, 4) == "0001" && !String.IsNullOrEmpty(testitemModel.FileName))
            {
                // A handle equal to -1 makes the test return false at once, leaving the item's
                // colour and IsPass as they were.
                if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                {
                    return isOK;
                }
                if (!String.IsNullOrEmpty(testitemModel.FileName))
                {
                    // The outcome is judged from testitemModel.IsPass after the call, not from the
                    // returned error code.
                    int error = Locator.Main.UpgradeDeviceFile(tagDeviceProbeConfigV2Exp, testitemModel);      //升级
                    if (testitemModel.IsPass)
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolCore_ToolStatics_Success"), MessageType3.Pass);
                    }
                    else
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), MessageType3.MsgRed);
                    }

                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Log_1"), MessageType3.MsgRed);
                }

            }
            else
            {
                // Same guard as the upgrade path: a -1 handle returns false before any check runs.
                if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                {
                    return isOK;
                }
                // Codes are matched as whole eight-character strings; a code without its own case
                // runs the generic Get_DevTest with the item unchanged.
                switch (testitemModel.NO)   //机芯测试
                {
                    case "00000001":
                        // The pass check only needs the UUID string to be non-empty; the DID log
                        // line below is written as Pass in both cases.
                        GetDID(tagDeviceProbeConfigV2Exp.m_bytP2PUUID, testitemModel);
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + "DID:" + ToolStatics.GetSunstr(tagDeviceProbeConfigV2Exp.m_bytP2PUUID), MessageType3.Pass);
                        break;
                    case "00000002":
                        // Under P2P the device's auth state is forced to 1 first, so this item
                        // always passes there.
                        GetAuthState(tagDeviceProbeConfigV2Exp, tagDeviceProbeConfigV2Exp.m_cAuthState, testitemModel);
                        break;
                    case "00000003":
                        // Passes when either version string is set and, if NeedDeviceVersion is
                        // configured, the device version matches it.
                        GetVersion(tagDeviceProbeConfigV2Exp, tagDeviceProbeConfigV2Exp.m_szHardwareVersion, tagDeviceProbeConfigV2Exp.m_szSoftwareVersion, testitemModel);
                        break;
                    case "00000004":
                        // P2P devices fail this item; otherwise the network type byte must equal
                        // 1.
                        GetNetworkType(tagDeviceProbeConfigV2Exp.m_bytNetworkType, testitemModel);
                        break;
                    case "00000006":
                        WIFINetworkIPAddress(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    // The three 4G codes go to one handler with the item passed as given.
                    case "00000018"://4G连接状态设备状态
                    case "00000019"://4G信号强度
                    case "00000020"://4G使用情况
                        Get_DevTest4G(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000023":
                        // When the device has no QR print info, or its NetworkType is blank, a
                        // temporary 0002-coded print item is run through Get_DevTest before the
                        // factory reset below; PrintData applies the same check before printing.
                        if (tagDeviceProbeConfigV2Exp.printtQRcodeInfo == null || String.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Exp.printtQRcodeInfo.NetworkType))
                        {
                            TestitemModel printItem = new TestitemModel();
                            printItem.NO = "00020001";
                            printItem.Name = "打印";
                            Get_DevTest(tagDeviceProbeConfigV2Exp, printItem);
                        }
                        GetFactoryDefaultV2(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000026":
                        Get_DevTestEx(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000034"://全景算法检测
                        Get_DelalGorithm(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000036"://校准数据
                        // Passes the cached calibration text; Set_CalibrateData reloads it when it
                        // is empty or the cached file differs from the item's file.
                        Set_CalibrateData(tagDeviceProbeConfigV2Exp, testitemModel, Locator.Main._CalibrateData);
                        break;
                    case "00000038":
                        deviceUnCloudMgFun(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000063"://PTZ自动巡航
                        // The PTZ cases mark the item passed as soon as PTZDown returns, with no
                        // check of a device response.
                        PTZDown(5, 112);
                        testitemModel.IsPass = true;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                        break;
                    case "00000046"://PTZ左转
                        PTZDown(5, 12);
                        testitemModel.IsPass = true;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                        break;
                    case "00000047":
                        PTZDown(1, 11);
                        testitemModel.IsPass = true;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                        break;
                    case "00000048":
                    case "00000049":
                    case "00000050":
                    case "00000051":
                        // Four algorithm codes share one handler.
                        Get_DevTestalGorithmInfo(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000054":
                        ExaminationIccid(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00000056":
                        // Parameter1 is set from the shared nMore count before the generic test
                        // runs.
                        testitemModel.Parameter1 = Locator.Main.nMore;
                        Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    case "00040001":  //云台位置设置
                    case "00040002":  //校准云台原点
                        Get_ClassPTZSet(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                    default:
                        Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel);
                        break;
                }
            }

            // Every branch ends here, so the return value is whatever IsPass holds after the
            // chosen check; a check that neither sets nor clears IsPass returns the value left
            // from before.
            isOK = testitemModel.IsPass;
            return isOK;
        }

        /// <summary>
        /// 执行设备测试  开始测试  重置背景色
        /// </summary>
        public void reAllTestitemModel()
        {
            // Puts every item back on the neutral Bt_Key1 brush so colours from a previous run do
            // not carry over; IsPass is not reset here.
            foreach (TestitemModel testitemModel in TestitemModelCollection)
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
            }

        }


        /// <summary>
        /// 校准数据
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        /// <param name="strCalibrateData"></param>
        public void Set_CalibrateData(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, string strCalibrateData)
        {
            // Without a file name nothing is sent and IsPass is not changed.
            if (String.IsNullOrEmpty(testitemModel.FileName))
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_43"), MessageType3.MsgRed);
            }
            else
            {
                // The cached data in Locator.Main is reused only when it is non-empty and
                // CalibrateFile equals the item's FileName. Otherwise the path is rebuilt from the
                // file name, the data is reloaded, and the fresh _CalibrateData is used.
                if (String.IsNullOrEmpty(strCalibrateData) || Locator.Main.CalibrateFile != testitemModel.FileName)
                {
                    Locator.Main.CalibrateFile = INI.GetnewDetectDirOperate(testitemModel.FileName);
                    Locator.Main.GetCalibrateData();
                    strCalibrateData = Locator.Main._CalibrateData;
                }
                // The calibration text travels to the device inside the item's FileData.
                testitemModel.FileData = strCalibrateData;
                object obj = null;
                Boolean isok = false;
                // The request route depends on device type; for any other type isok stays false
                // and the item fails.
                if (Locator.Main.DevType == (int)EnumDevType.P2P)
                {
                    isok = TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out obj);
                }
                else if (Locator.Main.DevType == (int)EnumDevType.Basestation)
                {
                    isok = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out obj);
                }

                if (isok)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass") + " ", MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                }
                // IsPass is set last, after the colour and log line.
                testitemModel.IsPass = isok;
            }
        }

        /// <summary>
        /// Returns the device at index n, or null when the list is null or has n or fewer entries;
        /// for example, Count 3 with n 3 gives null.
        /// </summary>
        public tagDeviceProbeConfigV2Ex GettagDevice(ObservableCollection<tagDeviceProbeConfigV2Ex> devices, int n)
        {
            if (devices != null && devices.Count > n)
            {
                return devices[n];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 全部打印
        /// </summary>
        public void PrintAll()
        {
            // Only the first item whose NO begins with 0002 is used for printing; without one
            // nothing prints and an error is logged.
            TestitemModel testitemModel = GetTestitemModelPrint();
            if (testitemModel != null)
            {
                // Prints each logged-in device in turn. Per-device results are not collected, and
                // unlike PrintOne, WriteDataOne is not called.
                foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp in TagDeviceProbeLogingV2S)
                {
                    PrintData(tagDeviceProbeConfigV2Exp, testitemModel);
                }
            }
            else
            {
                SendLog(LangHelper.GetResource("Add_MoreVM_6"), MessageType3.MsgRed);
            }
        }
        /// <summary>
        /// 指定单打
        /// </summary>
        /// <param name="n"></param>
        public void PrintOne(int n)
        {
            // When multi mode is on or nMore exceeds 1, n is turned into a device index by integer
            // division. nMore of 2 or less divides by 2, and larger values divide by nMore.
            // Examples: nMore 2 with n 5 gives 2, and nMore 4 with n 9 gives 2.
            if (Locator.Main.isMore || Locator.Main.nMore > 1)
            {
                if (Locator.Main.nMore <= 2)
                {
                    n = n / 2;
                }
                else
                {
                    n = n / Locator.Main.nMore;
                }
            }
            TestitemModel testitemModel = GetTestitemModelPrint();
            if (testitemModel != null)
            {
                // The n+1 shown in the log messages is the one-based device number after that
                // division.
                tagDeviceProbeConfigV2Ex tagDevice = GettagDevice(TagDeviceProbeLogingV2S, n);
                if (tagDevice != null)
                {
                    // A device without a P2P UUID is reported as a print failure without an
                    // attempt to print.
                    if (!String.IsNullOrEmpty(tagDevice.m_bytP2PUUID))
                    {
                        if (PrintData(tagDevice, testitemModel))
                        {
                            var str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_4").Replace("{n+1}", (n + 1).ToString());
                            SendLog(str, MessageType3.Pass);
                            // Only a successful print here is followed by WriteDataOne.
                            WriteDataOne(tagDevice);
                        }
                        else
                        {
                            // {str} is emptied because no printer message is available at this
                            // level.
                            var str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_3").Replace("{str}", "").Replace("{n+1}", (n + 1).ToString());
                            SendLog(str, MessageType3.MsgRed);
                        }
                    }
                    else
                    {
                        var str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_3").Replace("{str}", "").Replace("{n+1}", (n + 1).ToString());
                        SendLog(str, MessageType3.MsgRed);
                    }
                }
                else
                {
                    var str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_3").Replace("{str}", "").Replace("{n+1}", (n + 1).ToString());
                    SendLog(str, MessageType3.MsgRed);
                }
            }
            else
            {
                SendLog(LangHelper.GetResource("Add_MoreVM_6"), MessageType3.MsgRed);
            }
        }

        private TestitemModel GetTestitemModelPrint()
        {
            TestitemModel testitemModel = null;
            // A linear scan in which the first 0002-prefixed item wins; null means no print item
            // is in the collection.
            foreach (TestitemModel testitemModelp in TestitemModelCollection)
            {
                if (testitemModelp.NO.Substring(0, 4) == "0002")
                {
                    testitemModel = testitemModelp;
                    break;
                }
            }
            return testitemModel;
        }

        /// <summary>
        /// 打印数据 只为打一路
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        internal Boolean PrintData(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // isOK becomes true only when a copy prints, and every early exit returns false.
            Boolean isOK = false;
            if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
            {
                return isOK;
            }
            // The item's FileName is turned into the print file path by INI.GetPrintFile. Without
            // it the item fails and nothing prints.
            if (!String.IsNullOrEmpty(testitemModel.FileName))
            {
                // Same guard as code 00000023 in TestOne: the item is run through Get_DevTest
                // first when QR print info is missing or has no NetworkType.
                if (tagDeviceProbeConfigV2Exp.printtQRcodeInfo == null || String.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Exp.printtQRcodeInfo.NetworkType))
                {
                    Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel);
                }

                // A separate config object built from the device carries the values used for the
                // label; the 4G fields below are copied into it.
                DeviceConfigV2Ex CurDeviceConfigV2 = new DeviceConfigV2Ex(tagDeviceProbeConfigV2Exp);
                CurDeviceConfigV2.User = "admin";
                CurDeviceConfigV2.Pssw = "";
                CurDeviceConfigV2.IsrLogin = true;
                //如果为4G  获取一次 ICCID
                try
                {
                    // When neither IMEI is known, the first item in the collection with code
                    // 00000018, 00000019, 00000020 or 00000017 is run once to fill them in. The
                    // loop stops at that first match, so collection order decides which one runs.
                    // An exception is logged and printing continues.
                    if (String.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.IMEI1) && String.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.IMEI2))
                    {
                        foreach (TestitemModel testitemModelp in TestitemModelCollection)
                        {
                            if (testitemModelp.NO == "00000018" || testitemModelp.NO == "00000019" || testitemModelp.NO == "00000020")
                            {
                                Get_DevTest4G(tagDeviceProbeConfigV2Exp, testitemModelp);
                                break;
                            }
                            else if (testitemModelp.NO == "00000017")
                            {
                                Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModelp);
                                break;
                            }



                        }
                    }
                }
                catch (Exception ex)
                {
                    isOK = false;
                    Logger.Error(ex, "打印异常");
                }
                // IMEI1 takes precedence, and its ICCID, IMSI and IMEI are copied. IMEI2's set is
                // used only when IMEI1 is empty. With neither, is4G and the ICCID are not set
                // here.
                if (!String.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.IMEI1))
                {
                    CurDeviceConfigV2.is4G = true;
                    CurDeviceConfigV2.str4GICCID = tagDeviceProbeConfigV2Exp.ICCID1;
                    CurDeviceConfigV2.IMSI1 = tagDeviceProbeConfigV2Exp.IMSI1;
                    CurDeviceConfigV2.OEMCEXI = tagDeviceProbeConfigV2Exp.IMEI1;
                }
                else if (!String.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.IMEI2))
                {
                    CurDeviceConfigV2.is4G = true;
                    CurDeviceConfigV2.str4GICCID = tagDeviceProbeConfigV2Exp.ICCID2;
                    CurDeviceConfigV2.IMSI1 = tagDeviceProbeConfigV2Exp.IMSI2;
                    CurDeviceConfigV2.OEMCEXI = tagDeviceProbeConfigV2Exp.IMEI2;
                }
                // The serial-number step applies only when an ICCID is present and ZXSNDataList
                // has entries; otherwise printing goes ahead without it.
                if (!String.IsNullOrWhiteSpace(CurDeviceConfigV2.str4GICCID))
                {
                    if (Locator.Main.ZXSNDataList != null && Locator.Main.ZXSNDataList.Count > 0)
                    {
                        // A failed IMEI check marks the item failed and returns before printing.
                        if (!Locator.Main.IsImeiFun(CurDeviceConfigV2))
                        {
                            SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_Log_14") + ",IMEI:" + tagDeviceProbeConfigV2Exp.OEMCEXI, MessageType3.MsgRed);
                            testitemModel.IsPass = false;
                            isOK = false;
                            return isOK;
                        }
                        else
                        {
                            // OMESN starts empty and is filled only when the lookup by ICCID
                            // returns an entry with a non-blank ICCID. Otherwise the method
                            // returns false before printing, without changing IsPass.
                            CurDeviceConfigV2.OMESN = "";
                            var deviceSninfo = Locator.Main.GetPrintDataFromCmei(CurDeviceConfigV2.str4GICCID);
                            if (deviceSninfo != null && !String.IsNullOrWhiteSpace(deviceSninfo.ICCID))
                            {
                                CurDeviceConfigV2.OMESN = deviceSninfo.deviceSn;
                            }
                            else
                            {
                                SendLog(testitemModel.Name + LangHelper.GetResource("Add_ToolViewModels_Main_Log_13"), MessageType3.MsgRed);
                                isOK = false;
                                return isOK;
                            }
                        }
                    }
                }
                // Printing runs synchronously through the UI dispatcher, so the isOK assigned
                // inside the lambda is visible once Invoke returns.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    //打印多联
                    Boolean islog = false;
                    // The copy count is clamped to 1 through 3 and written back to the item:
                    // Parameter1 of 0 prints one copy, and 5 prints three.
                    if (testitemModel.Parameter1 < 1)
                    {
                        testitemModel.Parameter1 = 1;
                    }
                    else if (testitemModel.Parameter1 > 3)
                    {
                        testitemModel.Parameter1 = 3;
                    }

                    for (int i = 0; i < testitemModel.Parameter1; i++)
                    {
                        // An empty result string means the copy printed; any text is the error
                        // message placed in the log.
                        string Result = GDIBMPHelper.Instance.Printing(CurDeviceConfigV2, INI.GetPrintFile(testitemModel.FileName), 0);
                        if (!String.IsNullOrEmpty(Result))
                        {
                            string str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_3").Replace("{str}", Result).Replace("{n+1}", (i + 1).ToString());
                            SendLog(str, MessageType3.MsgRed);
                            // isOK follows the last copy: with three copies where only the third
                            // fails, the method returns false.
                            isOK = false;
                        }
                        else
                        {
                            islog = true;
                            string str = LangHelper.GetResource("ToolViewModels_Main_Log_Print_4").Replace("{n+1}", (i + 1).ToString());
                            SendLog(str, MessageType3.Pass);
                            isOK = true;
                        }
                    }
                    // One record is written if any copy succeeded, however many copies were
                    // printed.
                    if (islog)
                    {
                        Locator.Main.WiterPrintData(CurDeviceConfigV2, LangHelper.GetResource("ToolViewModels_Main_Log_Print_2"));  //添加临时记录
                    }

                });
                testitemModel.IsPass = true;
            }
            else
            {

                // Without a file name the item fails and the method returns false.
                testitemModel.IsPass = false;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Log_1"), MessageType3.MsgRed);
            }
            return isOK;
        }


        /// <summary>
        /// 发送提示
        /// </summary>
        private void SendLogStart()
        {
            // Uses the SendLog overload that takes the numeric LogType.Start instead of a
            // MessageType3.
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_10"), (int)LogType.Start);
        }
        //获取DID
        private void GetDID(string DID, TestitemModel testitemModel)
        {
            // An empty DID only logs an error; the item's colour and IsPass are not changed.
            if (String.IsNullOrEmpty(DID))
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_11"), MessageType3.MsgRed);
            }
            else
            {
                if (testitemModel != null)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                }
            }
        }
        private void GetDIDEx(string DID, TestitemModel testitemModel)
        {
            if (String.IsNullOrEmpty(DID))
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_11"), MessageType3.MsgRed);
            }
            else
            {
                if (testitemModel != null)
                {
                    // A non-empty DID passes here only if it contains ".com"; otherwise the item
                    // is left unchanged.
                    if (DID.Contains(".com"))
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        testitemModel.IsPass = true;
                    }
                }
            }
        }
        //获取认证状态
        private void GetAuthState(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int cAuthState, TestitemModel testitemModel)
        {
            if (testitemModel != null)
            {
                // For P2P the auth state is overwritten with 1 on the device object itself, so
                // later reads of m_cAuthState also see 1.
                if (Locator.Main.DevType == (int)EnumDevType.P2P)
                {
                    tagDeviceProbeConfigV2Exp.m_cAuthState = 1;
                }
                // Only the value 1 passes; any other value fails the item.
                if (tagDeviceProbeConfigV2Exp.m_cAuthState == 1)
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_12"), MessageType3.Pass);
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                }
                else
                {
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_13"), MessageType3.MsgRed);
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    testitemModel.IsPass = false;
                }
            }
        }
        //获取版本
        private void GetVersion(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string HardwareVersion, string SoftwareVersion, TestitemModel testitemModel)
        {
            // The check stops with a log line only when both versions are empty; one non-empty
            // version is enough to continue.
            if (String.IsNullOrEmpty(HardwareVersion) && String.IsNullOrEmpty(SoftwareVersion))
            {
                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_14"), MessageType3.MsgRed);
            }
            else
            {
                if (testitemModel != null)
                {
                    // When a required device version is configured, a mismatch logs the actual
                    // version and returns without colouring the item or setting IsPass.
                    if (!String.IsNullOrWhiteSpace(Locator.MoreView.NeedDeviceVersion))
                    {
                        if (tagDeviceProbeConfigV2Exp.m_bytDeviceVersion != Locator.MoreView.NeedDeviceVersion)
                        {
                            SendLog(" " + LangHelper.GetResource("WpfAppTestTool_WorkitemControl_xml_3") + " " + tagDeviceProbeConfigV2Exp.m_bytDeviceVersion, MessageType3.MsgRed);
                            return;
                        }
                    }
                    // With no requirement, or with a match, the item passes.
                    SendLog(" " + tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("WpfAppTestTool_WorkitemControl_xml_3") + " " + tagDeviceProbeConfigV2Exp.m_bytDeviceVersion, MessageType3.Pass);
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                }
            }

        }
        //获取网络连接方式
        private void GetNetworkType(byte NetworkType, TestitemModel testitemModel)
        {
            try
            {
                // P2P devices fail this item at once, with no colour change or log line.
                if (Locator.Main.DevType == (int)EnumDevType.P2P)//P2P
                {
                    testitemModel.IsPass = false;
                    return;
                }
                // The byte is formatted to two digits and parsed back, giving the same number: 1
                // becomes "01" and then 1.
                string typeText = NetworkType.ToString("00");  //直接转成2位的 查看协议
                Int32 typeNumber = 0;
                Int32.TryParse(typeText, out typeNumber);
                // Only type 1 passes; other values log a failure without changing the item's
                // colour or IsPass.
                if (typeNumber == 1)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_16"), MessageType3.Pass);
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_17"), MessageType3.MsgRed);
                }
            }
            catch (Exception ex)
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_17"), MessageType3.MsgRed);
                Logger.Error(ex, "MainViewModel");
            }
        }

        /// <summary>
        /// 获取图像质量
        /// </summary>
        /// <param name="testitemModel"></param>
        private void GetImageQuality(TestitemModel testitemModel)
        {
            // Always logs a red message and leaves the item untouched.
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_110"), MessageType3.MsgRed);
        }


        /// <summary>
        /// 恢复出厂全部
        /// </summary>
        private void GetFactoryDefaultV2All(ObservableCollection<tagDeviceProbeConfigV2Ex> tagDeviceProbeConfigV2Ices, TestitemModel testitemModel)
        {
            // A non-null toast, such as the one SetResetAll stores, makes the batch return at
            // once.
            if (toast != null)
            {
                return;
            }
            // Each device is reset in turn, then one toast covers the whole batch; an empty
            // collection shows no toast.
            foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp in tagDeviceProbeConfigV2Ices)
            {
                GetFactoryDefaultV2(tagDeviceProbeConfigV2Exp, testitemModel);
            }
            if (tagDeviceProbeConfigV2Ices.Count > 0)
            {
                MessageToastShowDialog(testitemModel, (int)EnumToast.RESET);
            }
            //最后面的执行
            if (TagDeviceProbeLogingV2S != null && TagDeviceProbeLogingV2S.Count > 0)
            {
                // After the batch, base-station sessions stop their streams and P2P sessions log
                // out. Both device lists are then cleared, whatever the per-device results were.
                if (Locator.Main.DevType == (int)EnumDevType.Basestation)
                {
                    StreamStopAll();
                }
                else if (Locator.Main.DevType == (int)EnumDevType.P2P)
                {
                    P2P_UserLogoutAll();
                }

            }
            ClearTagDeviceProbeLogingV2S();
            ClearTagDeviceProbeConfigV2S();
        }

        /// <summary>
        /// 恢复出厂单个
        /// </summary>
        /// <param name="tagDevice"></param>
        /// <param name="testitemModel"></param>
        private void GetFactoryDefaultV2One(tagDeviceProbeConfigV2Ex tagDevice, TestitemModel testitemModel)
        {
            // Uses the same toast guard as the batch version.
            if (toast != null)
            {
                return;
            }
            GetFactoryDefaultV2(tagDevice, testitemModel);
            MessageToastShowDialog(testitemModel, (int)EnumToast.RESET);
            // Only this device's entry is removed from the config list.
            ClearTagDeviceProbeConfigV2SOne(tagDevice);
        }

        /// <summary>
        /// 恢复出厂
        /// </summary>
        private void GetFactoryDefaultV2(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            try
            {
                // The IMEI check gates the reset: on failure the item fails and no unbind or reset
                // is sent.
                if (!Locator.Main.IsImeiFun(tagDeviceProbeConfigV2Exp))
                {
                    SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_Log_14") ?? "", MessageType3.MsgRed);
                    testitemModel.IsPass = false;
                    return;
                }
                //解绑
                if (Locator.Main.DevType == (int)EnumDevType.P2P)
                {
                    // Unbinding from the storage account runs only when an account with a user
                    // name is set. An unbind failure is logged but does not stop the reset.
                    if (Locator.Main.storage4GUserCloud != null && !String.IsNullOrEmpty(Locator.Main.storage4GUserCloud.usreName))
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_21"), MessageType3.Pass);
                        int unbindError = 0;
                        Boolean isOK = StorageHTTPHeler.Instance.deviceUnbind1Fun(Locator.Main.storage4GUserCloud, tagDeviceProbeConfigV2Exp, out unbindError);
                        if (isOK)
                        {
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_22"), MessageType3.Pass);
                        }
                        else
                        {
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_23"), MessageType3.MsgRed);
                        }
                    }

                    // The P2P session is logged out and stopped before the reset command below is
                    // sent.
                    P2P_UserLogOutOneStream(tagDeviceProbeConfigV2Exp);  //p2p退出
                    StopnOne(tagDeviceProbeConfigV2Exp);
                }
                else if (Locator.Main.DevType == (int)EnumDevType.Basestation)
                {
                    //解绑
                    if ((Locator.Main.storage4GUserCloud != null) && !String.IsNullOrEmpty(Locator.Main.storage4GUserCloud.usreName))
                    {
                        // Base-station devices flagged as 4G are not unbound here.
                        if (!tagDeviceProbeConfigV2Exp.is4G)
                        {
                            int unbindError = 0;
                            Boolean isOK = StorageHTTPHeler.Instance.deviceUnbind1Fun(Locator.Main.storage4GUserCloud, tagDeviceProbeConfigV2Exp, out unbindError);  //解绑
                            if (isOK)
                            {
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_22"), MessageType3.Pass);
                            }
                            else
                            {
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_23"), MessageType3.MsgRed);
                            }
                        }
                    }

                    // The stream is stopped before the reset command is sent.
                    Locator.Main.OnlyStopStream(tagDeviceProbeConfigV2Exp);


                }



                // The reset goes through the generic test call, and its outcome is read from
                // IsPass on the next lines.
                Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel);   //恢复出厂

                int count = 0;
                // On success the device is removed from the P2P logged-in list, or its
                // base-station stream is stopped, and the item gets the pass brush.
                if (testitemModel.IsPass)
                {
                    if (Locator.Main.DevType == (int)EnumDevType.P2P)//P2P
                    {
                        DelTagDeviceProbeLogingV2SP2P(tagDeviceProbeConfigV2Exp);
                    }
                    else if (Locator.Main.DevType == (int)EnumDevType.Basestation)//基站
                    {
                        StreamStop(tagDeviceProbeConfigV2Exp);                        
                    }
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    testitemModel.IsPass = true;
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    testitemModel.IsPass = false;
                }

            }
            catch (Exception ex)
            {
                // An exception is only logged; IsPass keeps whatever value it held when the
                // exception occurred.
                Logger.Error(ex, "MainViewModel");
            }


        }

        /// <summary>
        /// 重置全部
        /// </summary>
        private void SetResetAll(ObservableCollection<tagDeviceProbeConfigV2Ex> tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Runs only when no toast is set. The restart toast is stored in toast before the
            // reset, so the factory reset methods return early while it stays set.
            if (toast == null)
            {
                toast = MessageToastShow(testitemModel, (int)EnumToast.Restart);//重启中...
                SetReset(TagDeviceProbeLogingV2S, testitemModel);
            }
        }
    }
}
