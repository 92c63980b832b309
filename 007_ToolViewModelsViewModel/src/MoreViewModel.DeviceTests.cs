/*
 * Runs single device test items and records each result on the item model. Each result sets
 * IsPass, sets a pass or fail brush from the application resources on ToolbarBackg, and writes a
 * white or red log line. Each method reads Locator.Main.DevType to choose the P2P or the network
 * call on TestItemHTTPHeler; for any other DevType no device call is made and the result stays
 * false. Get_DevTest runs a general item, then applies checks by item number and copies readings
 * such as the disk list, 4G identifiers and QR print info into the shared
 * tagDeviceProbeConfigV2Ex. Get_DevTest4GCard stores each card's signal on that config, and
 * Get_DevTest4G later grades the dual-card item from those stored values. All waits, retries and
 * dialogs block the calling thread.
 */
using GalaSoft.MvvmLight;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using ToolCore;
using ToolModels;
using VideoNetSDK;
using Microsoft.Win32;
using System.Windows.Controls;
using LiveCharts;
using LiveCharts.Wpf;
using System.Drawing.Imaging;
using System.Web;
using System.Net.NetworkInformation;
using GalaSoft.MvvmLight.Command;
using System.Net.Http;

namespace ToolViewModels.ViewModel
{
    public partial class MoreViewModel : ViewModelBase
    {
        /// <summary>
        /// Runs one item through the device helper, then applies checks chosen by item number. olog
        /// is the helper's out value, and its type depends on the item: a number, a disk list, a
        /// WIFIAccessModel, a 4G card record or QR info. Nothing is returned; the outcome is left
        /// in testitemModel.IsPass.
        /// </summary>
        public void Get_DevTest(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            object olog = null;
            bool isSuccss = false;
            // For a DevType that is neither P2P nor NetWork, no helper runs, olog stays null and
            // the item is marked failed.
            if (Locator.Main.DevType == (int)DebugProbeType.P2P)
            {
                isSuccss=ToolCore.TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel,out olog);
            }
            else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
            {
                isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel,out olog);
            }
            testitemModel.IsPass = isSuccss;
            // Item "00000000" ends right after IsPass is set, so it gets no colour and no log
            // line.
            if (testitemModel.NO == "00000000")
            {
                return;
            }
            // A failed "00000020" is retried up to 16 times, one second apart, and the loop stops
            // at the first pass. In this branch no colour or pass/fail log is written.
            if (testitemModel.NO == "00000020" && !testitemModel.IsPass)
            {
                for (int index = 0; index < 16; index++)
                {
                    if (Locator.Main.DevType == (int)DebugProbeType.P2P)
                    {
                        isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
                    }
                    else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
                    {
                        isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
                    }
                    testitemModel.IsPass = isSuccss;
                    if (testitemModel.IsPass)
                    {
                        break;
                    }
                    // The hint is logged once, on the ninth retry (index 8), and the retries then
                    // continue.
                    if (index == 8)
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_35"), (int)RunLoginType.redMsg);//请确保流量卡可用（并有流量），网络畅通、速度不能有过慢
                    }
                    // In the worst case the 16 sleeps of 1000 ms block the caller for about 16
                    // seconds, plus the time of the device calls.
                    Thread.Sleep(1000);
                }
            }
            else
            {
                // For artificial items isSuccss is not used, so IsPass keeps the helper's result.
                // Only "00000007" on a network device opens the WiFi list dialog; every other
                // artificial item just logs that manual confirmation is complete.
                if (testitemModel.IsArtificial)
                {
                    ///像无线WIFI热点测试，需要人工查看WIFI热点发射功能，查看其他无线wifi的场强功率
                    if (testitemModel.NO == "00000007")
                    {
                        if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
                        {
                            // The dialog answer only picks which log line is written; it does not
                            // change IsPass or the bar colour.
                            bool? istestpas = false;


                            //弹出这个信息显示
                            ObservableCollection<WIFIAccessModel> nETWIFIAccessModels = TestItemHTTPHeler.Instance.GetWIFIAccessAsync(tagDeviceProbeConfigV2Exp);
                               istestpas = MessageBoxShowWIFI(nETWIFIAccessModels);
                            if (istestpas == true)
                            {
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_120"), (int)RunLoginType.whiteMsg);//有WIFI天线发射功能
                            }
                            else 
                            {
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_121"), (int)RunLoginType.redMsg);//无WIFI天线发射功能
                            }
                        }
                    }
                    else  
                        SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_MG_Test_122"), (int)RunLoginType.whiteMsg); //"人工确认完成。

                }
                else
                {
                    // In the branches below only isSuccss is changed. It is copied to
                    // testitemModel.IsPass after them, so the colour, the log and the IsPass check
                    // at the end of the method all see the same result.
                    if (testitemModel.NO == "00000033")
                    {
                        // For "00000033" olog is read as a float, and text that can't be parsed
                        // becomes 0. The item fails when olog is null or when the threshold
                        // Parameter1 is above the reading.
                        if (olog!=null)
                        {
                            SendLog(string.Format("{0}{1}{2}", testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_MG_Test_36"),olog), (int)RunLoginType.whiteMsg);//解码性能：
                            float value = 0;
                            // An unset threshold (0.1 or less) with Parameter1Min of at least 1
                            // becomes a tenth of Parameter1Min and is written back to the model.
                            // For example, Min 30 gives 3, so a reading of 2.5 fails and 3 passes.
                            if (testitemModel.Parameter1 <= 0.1 && testitemModel.Parameter1Min >= 1)
                            {
                                testitemModel.Parameter1 = testitemModel.Parameter1Min / 10;
                            }
                            float.TryParse(olog.ToString(), out value);
                            // This step can only turn a pass into a fail; a helper failure is
                            // never raised to a pass here.
                            if (testitemModel.Parameter1 > value)
                            {
                                isSuccss = false;
                            }
                        }
                        else
                        {
                            isSuccss = false;
                        }
                    }
                    else if (testitemModel.NO == "00000041")
                    {
                        // "00000041" replaces the helper's verdict: it passes only when Parameter1
                        // < value ≤ Parameter1Max. With Parameter1 100 and Max 512, a reading of
                        // 100 fails, 101 and 512 pass and 513 fails; text that is not an integer
                        // reads as 0 and fails.
                        if (olog != null)
                        {
                            SendLog(string.Format("{0}{1}{2}", testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_MG_Test_36"), olog), (int)RunLoginType.whiteMsg);//Buff[内存]：
                            int value = 0;
                            int.TryParse(olog.ToString(), out value);
                            if (testitemModel.Parameter1 < value && value <= testitemModel.Parameter1Max)
                            {
                                isSuccss = true;
                            }
                            else
                            {
                                isSuccss = false;
                            }
                        }
                        else
                        {
                            isSuccss = false;
                        }
                    }
                    else if (testitemModel.NO == "00000042")
                    {
                        //00000042	坐标轴模组检测状态
                        if (olog!=null)
                        {
                            // Only logs the reading; the verdict stays the helper's result.
                            SendLog(string.Format("{0}{1}", testitemModel.Name, olog), (int)RunLoginType.whiteMsg);
                        }
                    }
                    else if (testitemModel.NO == "00020001")
                    {
                        if (olog != null)
                        {
                            // The out value is stored on the device config for later use; if it is
                            // not a PrinttQRcodeInfo, the cast stores null.
                            tagDeviceProbeConfigV2Exp.printtQRcodeInfo = olog as PrinttQRcodeInfo;
                        }
                    }
                    testitemModel.IsPass = isSuccss;
                    // "00000056" logs Parameter1 and the name with its result, but only when Name
                    // is non-empty; with an empty Name it gets no colour and no log line.
                    if (testitemModel.NO == "00000056")
                    {
                        if (!string.IsNullOrEmpty(testitemModel.Name))
                        {
                            if (isSuccss)
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                SendLog(string.Format("{0}{1}{2}{3}", testitemModel.Parameter1, LangHelper.GetResource("Add_Set_test_00000056"),testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Pass")), (int)RunLoginType.whiteMsg);
                            }
                            else
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                SendLog(string.Format("{0}{1}{2}{3}", testitemModel.Parameter1, LangHelper.GetResource("Add_Set_test_00000056"), testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Fail")), (int)RunLoginType.redMsg);
                            }
                        }
                    }
                    else if (testitemModel.NO != "00000005")
                    {
                        // "00000005" is left out of this colour and log step because its verdict,
                        // colour and log come from the disk check below.
                        if (isSuccss)
                        {
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
                        }
                        else
                        {
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                        }
                    }
                }
            }
            // The follow-up checks run only for items that passed so far; they can turn IsPass to
            // false but never set it to true.
            if (testitemModel.IsPass)
            {
                // With numInt 1 only the first disk (index 0) is checked. Its capacity must parse
                // to a positive int for the item to pass.
                if (testitemModel.NO == "00000005")
                {
                    //存储大小测试，0 
                    int numInt = 1;
                    // If the helper returned some other type, the cast gives null and the item
                    // falls through to the failure lines below.
                    ObservableCollection<DiskModel> diskModels = olog as ObservableCollection<DiskModel>;
                    if (diskModels != null && numInt>0)
                    {
                        if (diskModels.Count >= numInt)
                        {
                            int index = numInt - 1;
                            // Both parses read the same field, and only totalCapacity is used. A
                            // non-numeric or oversized capacity string parses to 0 and fails the
                            // item.
                            int.TryParse(diskModels[index].TotalCapacity, out int athousandth);
                            int.TryParse(diskModels[index].TotalCapacity, out int totalCapacity);
                            if (totalCapacity<=0)
                            {
                                testitemModel.IsPass = false;
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                            }
                            else
                            {
                                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
                            }
                            // Returning here keeps the fallback failure lines from overwriting the
                            // verdict just logged.
                            return;
                        }
                    }
                    // With no disk list, or an empty one, the item fails in IsPass, colour and log.
                    testitemModel.IsPass = false;
                    // The fail colour is also set here because the general colour step above left
                    // out "00000005".
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                }
                else if (testitemModel.NO == "00000006")
                {
                    //WIFIMAC 0 
                    int numInt = 1;
                    // "00000006" only logs the MAC when the out value is a WIFIAccessModel; IsPass
                    // is not changed either way.
                    WIFIAccessModel wifiAccess = olog as WIFIAccessModel;
                    if (wifiAccess != null && numInt > 0)
                    {
                      int index = numInt - 1;
                        SendLog("wifiMAC:" + tagDeviceProbeConfigV2Exp.StrIndex + wifiAccess.MACAddress, (int)RunLoginType.whiteMsg);
                    }
                }
                else if (testitemModel.NO == "00000017")
                {
                    //00000017,4G模块版本
                    if (!string.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Exp.sz4GmoduleVersion) && !string.IsNullOrWhiteSpace(Need4GVersion) && tagDeviceProbeConfigV2Exp.sz4GmoduleVersion != Need4GVersion && Locator.Main.DevType== (int)DebugProbeType.P2P)
                    {
                        // Only on a P2P device, when both the reported 4G module version and
                        // Need4GVersion are non-blank and they differ, the item fails. A blank
                        // value on either side skips the check, and the bar colour is not reset
                        // here.
                        testitemModel.IsPass = false;
                        isSuccss = false;
                        SendLog(LangHelper.GetResource("Add_WpfAppTestTool_WorkitemControl_xml_28") + "," + tagDeviceProbeConfigV2Exp.sz4GmoduleVersion, (int)RunLoginType.redMsg); //模组型号不匹配
                    }
                    else
                    {
                        //Locator.Main.DevType=0 HTTP;Locator.Main.DevType=2 P2P 
                        tagHK_4G_CARD_INFO hK_4G_CARD_INFO = olog as tagHK_4G_CARD_INFO;
                        tagHKWhichNetcard hKWhichNetcard = new tagHKWhichNetcard();
                        if (Locator.Main.DevType == (int)DebugProbeType.P2P)
                        {
                            hKWhichNetcard = ToolCore.TestItemHTTPHeler.Instance.GetNetworkCardP2P(tagDeviceProbeConfigV2Exp);
                        }
                        else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
                        {
                            hKWhichNetcard = ToolCore.TestItemHTTPHeler.Instance.GetNetworkCard(tagDeviceProbeConfigV2Exp);
                        }
                        // Marks the device as 4G. Card 1's ICCID, IMSI and IMEI are copied only
                        // when olog is a tagHK_4G_CARD_INFO.
                        if (tagDeviceProbeConfigV2Exp != null)
                        {
                            tagDeviceProbeConfigV2Exp.is4G = true;
                            if (hK_4G_CARD_INFO != null)
                            {
                                tagDeviceProbeConfigV2Exp.ICCID1 = hK_4G_CARD_INFO.strICCID;
                                tagDeviceProbeConfigV2Exp.IMSI1 = hK_4G_CARD_INFO.szIMSI;
                                tagDeviceProbeConfigV2Exp.IMEI1 = hK_4G_CARD_INFO.szIMEI;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks the operator in a yes/no dialog whether an artificial item passed, sets its colour
        /// and IsPass, and returns IsPass. Items that are not artificial, and "00000007", are left
        /// untouched and return their current IsPass.
        /// </summary>
        public bool Get_DevTestIsArtificial(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            object olog = null;
            bool isSuccss = false;
            if (testitemModel.IsArtificial)
            {
                if (testitemModel.NO != "00000007")
                {
                    //是否人工确认？
                    bool? istestpas = MessageBoxShow(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + "，"+LangHelper.GetResource("ToolViewModels_Main_MG_Test_26"));
                    // Any answer other than an explicit yes, including null from closing the
                    // dialog, fails the item and also clears isTestPass on the device config.
                    if (istestpas == true)
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        testitemModel.IsPass = true;
                        SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
                    }
                    else
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        testitemModel.IsPass = false;
                        tagDeviceProbeConfigV2Exp.isTestPass = false;
                        SendLog( testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                    }
                    // For these five item numbers the item is also run on the device after the
                    // operator's verdict. The method's return value is still read from
                    // testitemModel.IsPass at the end, not from this call's bool.
                    if (testitemModel.NO == "00000009" 
                        || testitemModel.NO == "00000010"
                        || testitemModel.NO == "00000011"
                        || testitemModel.NO == "00000043"
                        || testitemModel.NO == "00000044")////状态灯开关机测试 //红外灯开关机测试//KERSOR测试状态灯控制IR灯开关机测试状态自检检测
                    {
                        if (Locator.Main.DevType == (int)DebugProbeType.P2P)
                        {
                            isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
                        }
                        else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
                        {
                            isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
                        }
                    }

                }
            }
            isSuccss = testitemModel.IsPass;
            return isSuccss;
        }


        /// <summary>
        /// 获得得不同类型设备的不同测测试
        /// </summary>
        public void Get_DevTestEx(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Factory WiFi credentials come from the app config. Only the user name is checked, so
            // an empty password is passed on as it is.
            string WIFIUser = Locator.Main.ClassAppConfig.WIFIUser;
            string WIFIPssw = Locator.Main.ClassAppConfig.WIFIPssw;
            if (string.IsNullOrEmpty(WIFIUser))
            {
                // With no WiFi user set, an OK dialog is shown and the item fails; the colour and
                // the log are left as they were.
                var Bl= MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Main_MG_Test_38"));//请先设置您的连接的工厂WiFi的帐号与密码，然后重试!
                testitemModel.IsPass = false;
            }
            else
            {
                bool isSuccss = false;
                if (Locator.Main.DevType == (int)DebugProbeType.P2P)
                {
                    isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTestExP2P(tagDeviceProbeConfigV2Exp, testitemModel, WIFIUser, WIFIPssw);
                }
                else if(Locator.Main.DevType == (int)DebugProbeType.NetWork)
                {
                    isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTestEx(tagDeviceProbeConfigV2Exp, testitemModel, WIFIUser, WIFIPssw);
                }
                // The helper is handed the WiFi user and password; its bool alone decides the
                // verdict, colour and success or fail log.
                testitemModel.IsPass = isSuccss;
                if (isSuccss)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    SendLog(testitemModel.Name + ToolCore.LangHelper.GetResource("ToolCore_ToolStatics_Success"), (int)RunLoginType.whiteMsg);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(testitemModel.Name + ToolCore.LangHelper.GetResource("ToolCore_ToolStatics_Fail"), (int)RunLoginType.redMsg);
                }
            }
        }
        /// <summary>
        /// 获取4G信息的，两个卡
        /// </summary>
        /// <param name="testitemModel"></param>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        private void Get_DevTest4G(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            bool isSuccss = false;

            // Item numbers other than these three do nothing. "00000018" and "00000019" each read
            // one card. "00000020" grades the better of the two signals stored on the device
            // config.
            switch (testitemModel.NO)
            {
                case "00000018":
                    Card4GInfo card4GInfoS1 = null;
                    Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfoS1);
                    break;
                case "00000019":
                    ///04G卡测试，信号强度不能低于75
                    Card4GInfo card4GInfoS2 = null;
                    Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfoS2);
                    break;
                case "00000020":
                    // A Parameter1 below 2 is treated as unset, replaced with 75 and written back
                    // to the model.
                    if (testitemModel.Parameter1 < 2)
                    {
                        testitemModel.Parameter1 = 75;
                    }
                    // The cards are read again only when the item is not already passing or when
                    // neither stored signal is positive; otherwise the stored signals decide at
                    // once.
                    if (!testitemModel.IsPass
                           || (tagDeviceProbeConfigV2Exp.nNetworkSignal2 <= 0 && tagDeviceProbeConfigV2Exp.nNetworkSignal1 <= 0))
                    {
                        // A scratch item carries the threshold, so the per-card reads write their
                        // IsPass and colour to it instead of to the dual-card item. Passing false
                        // for isShowErr skips the ICCID server check.
                        TestitemModel testitemModel1 = new TestitemModel();
                        Card4GInfo card4GInfo = null;
                        testitemModel1.Parameter1 = testitemModel.Parameter1;
                        // Card 2 is read when its stored signal is non-negative or card 1's is not
                        // positive. Card 1 is read when card 2's signal is negative or the card 2
                        // read reported a status. For example, with both signals at 0, card 2 is
                        // read, and card 1 follows only if that read returns GetStatus true.
                        if (tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= 0
                                || tagDeviceProbeConfigV2Exp.nNetworkSignal1 <= 0)
                        {
                            testitemModel1.NO = "00000019";
                            Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel1, out card4GInfo, false);
                        }
                        if (tagDeviceProbeConfigV2Exp.nNetworkSignal2 < 0
                            || card4GInfo != null && card4GInfo.GetStatus == true)
                        {
                            testitemModel1.NO = "00000018";
                            Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel1, out card4GInfo, false);
                        }

                        // The better stored signal is used, and a tie takes card 2. The item needs
                        // a signal strictly above Parameter1: with threshold 75, a signal of 75
                        // fails and 76 passes.
                        int bestSignal = tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= tagDeviceProbeConfigV2Exp.nNetworkSignal1 ? tagDeviceProbeConfigV2Exp.nNetworkSignal2 : tagDeviceProbeConfigV2Exp.nNetworkSignal1;
                        if (bestSignal <= testitemModel.Parameter1)
                        {
                            isSuccss = false;
                            testitemModel.IsPass = false;
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            SendLog(string.Format("{0}{1}{2},{3}{4}", tagDeviceProbeConfigV2Exp.StrIndex, testitemModel.Name, LangHelper.GetResource("ToolCore_ToolStatics_Fail"),LangHelper.GetResource("ToolViewModels_Main_MG_Test_39"), bestSignal), (int)RunLoginType.redMsg);//信号值：设备信号小于
                        }
                        else
                        {
                            isSuccss = true;
                            testitemModel.IsPass = true;
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                            SendLog(string.Format("{0}{1}{2},{3}{4}", tagDeviceProbeConfigV2Exp.StrIndex,testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), LangHelper.GetResource("ToolViewModels_Main_MG_Test_39"), bestSignal), (int)RunLoginType.whiteMsg);//信号值：设备信号大于
                        }
                    }
                    else
                    {
                        // No card is read here; the stored signals only supply the value shown in
                        // the pass log.
                        int bestSignal = tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= tagDeviceProbeConfigV2Exp.nNetworkSignal1 ? tagDeviceProbeConfigV2Exp.nNetworkSignal2 : tagDeviceProbeConfigV2Exp.nNetworkSignal1;
                        isSuccss = true;
                        testitemModel.IsPass = true;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog(string.Format("{0}{1}{2},{3}{4}", tagDeviceProbeConfigV2Exp.StrIndex, testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), LangHelper.GetResource("ToolViewModels_Main_MG_Test_39"), bestSignal), (int)RunLoginType.whiteMsg);//信号值：设备信号大于
                    }


                    break;
            }
        }

        /// <summary>
        /// 获取4G信息的
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="card4GInfo"></param>
        private void Get_DevTest4GCard(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out Card4GInfo card4GInfo, bool isShowErr = true)
        {
            // Reads one 4G card through the helper and stores its identity and signal on the
            // device config: "00000018" fills card 1, "00000019" fills card 2. It may check the
            // ICCID on the storage server, then grades the signal against Parameter1. card4GInfo
            // stays null when DevType matches neither transport.
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_40"), (int)RunLoginType.whiteMsg);
            card4GInfo = null;
            bool isSuccss = false;
            int nRetVal = 0;

            if (Locator.Main.DevType == (int)DebugProbeType.P2P)
            {
                // Both calls pass 1 as the last argument, whichever card the item number names.
                isSuccss=ToolCore.TestItemHTTPHeler.Instance.Get_DevTest4GCardP2P(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo, out nRetVal, 1);
            }
            else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
            {
                isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo, out nRetVal, 1);
            }
            testitemModel.IsPass = isSuccss;
            if (!isSuccss)
            {
                string errstr = "";
                // A failure with nRetVal 0 still writes the red log line, with an empty message.
                if (nRetVal != 0)
                {
                    // Codes -2, -3 and -4 map to fixed messages; any other non-zero code is
                    // appended to a general message.
                    switch (nRetVal)
                    {
                        case -2:
                            errstr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_19");//无法连接到蜂窝网络，请联系技术人员！
                            break;
                        case -3:
                            errstr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_20");//4G的通讯模组未识别，请联系技术人员！
                            break;
                        case -4:
                            errstr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_21");//请确认4G的IMEI号是否与7.00（防盗走）模组发工厂的4G安全模组一致
                            break;
                        default:
                            errstr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_22") + nRetVal;//无法读取到4G模块，错误状态
                            break;
                    }
                }
                SendLog(errstr, (int)RunLoginType.redMsg);
                Thread.Sleep(40);
            }
            // Card data is stored even when the helper reported failure, so Get_DevTest4G can
            // still compare the signals later.
            if(card4GInfo!=null)
            { 
                if (testitemModel.NO == "00000019")
                {
                    tagDeviceProbeConfigV2Exp.ICCID2 = card4GInfo.strICCID;
                    tagDeviceProbeConfigV2Exp.IMSI2 = card4GInfo.strIMSI;
                    tagDeviceProbeConfigV2Exp.IMEI2 = card4GInfo.strIMEI;
                    tagDeviceProbeConfigV2Exp.nNetworkSignal2 = card4GInfo.nNetworkSignal;
                    tagDeviceProbeConfigV2Exp.Operator2 = card4GInfo.strOperator;

                }
                else if (testitemModel.NO == "00000018")
                {
                    tagDeviceProbeConfigV2Exp.ICCID1 = card4GInfo.strICCID;
                    tagDeviceProbeConfigV2Exp.IMSI1 = card4GInfo.strIMSI;
                    tagDeviceProbeConfigV2Exp.IMEI1 = card4GInfo.strIMEI;
                    tagDeviceProbeConfigV2Exp.nNetworkSignal1 = card4GInfo.nNetworkSignal;
                    tagDeviceProbeConfigV2Exp.Operator1 = card4GInfo.strOperator;
                }
                // The server check runs only when the card reports a status and isShowErr is true;
                // the reads made inside Get_DevTest4G pass false.
                if (card4GInfo.GetStatus && isShowErr == true)
                {
                    //存储服务器检查是否要测试
                    ICCIDCardInfo iCCIDCardInfo = new ICCIDCardInfo();
                    iCCIDCardInfo.iccid = card4GInfo.strICCID;
                    int rv = StorageHTTPHeler.Instance.GetICCICInfo(iCCIDCardInfo.iccid, ref iCCIDCardInfo);
                    bool iccidUsable = true;
                    // A missing status, or status "3", marks the card unusable; rv then chooses
                    // the red message.
                    if (iCCIDCardInfo.status == null || (iCCIDCardInfo.status != null && iCCIDCardInfo.status == "3"))
                    {
                        iccidUsable = false;
                    }
                    if (iccidUsable)
                    {
                        SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_15"), (int)RunLoginType.whiteMsg);
                        Thread.Sleep(40);
                    }
                    else
                    {
                        // This overrides a helper success. Because isSuccss is now false, the
                        // signal grading below is skipped and the failure branch runs instead.
                        isSuccss = false;
                        testitemModel.IsPass = isSuccss;
                        string strlog = "";
                        switch (rv)
                        {
                            case -1://ICCID:不存在!
                                strlog = iCCIDCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_23");
                                break;
                            case -3://解锁规则不存在!
                                strlog = iCCIDCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_24");
                                break;
                            case -4:
                            case -2://未成功绑定 ICCID:
                                strlog = iCCIDCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_25");
                                break;
                            default:
                                strlog = iCCIDCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_26") + rv;
                                break;
                        }
                        SendLog(strlog, (int)RunLoginType.redMsg);
                        Thread.Sleep(40);
                    }
                }
            }

            // On success, a Parameter1 of 0 or less means there is no signal limit. Otherwise the
            // signal must be strictly greater: with limit 75, 76 passes and 75 fails.
            if (isSuccss)
            {
                if (card4GInfo != null)
                {
                    if (testitemModel.Parameter1 <= 0)
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
                    }
                    else
                    {
                        if (card4GInfo.nNetworkSignal > testitemModel.Parameter1)
                        {
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                            if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                            {
                                string stlog = LangHelper.GetResource("ToolViewModels_Main_MG_Test_41");
                                // The resource text holds the literal placeholder
                                // "{card4GInfo.nNetworkSignal}", which is replaced with the
                                // reading; the operator name is put in front.
                                stlog = card4GInfo.strOperator + stlog.Replace("{card4GInfo.nNetworkSignal}", card4GInfo.nNetworkSignal + "");
                                SendLog(stlog, (int)RunLoginType.whiteMsg);
                            }
                        }
                        else
                        {
                            testitemModel.IsPass = false;
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                            {
                                string stlog = LangHelper.GetResource("ToolViewModels_Main_MG_Test_42");
                                stlog = card4GInfo.strOperator + stlog.Replace("{card4GInfo.nNetworkSignal}", card4GInfo.nNetworkSignal + "");
                                SendLog(stlog, (int)RunLoginType.redMsg);
                            }
                        }
                    }
                }
            }
            else
            {
                // On failure the bar always gets the fail colour; which lines are logged depends
                // on whether card data and an ICCID came back.
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                if (card4GInfo != null)
                {
                    if (string.IsNullOrEmpty(card4GInfo.strICCID))
                    {

                        if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                        {
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.redMsg);
                        }
                    }
                    else
                    {
                        if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                        {
                            SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
                            Thread.Sleep(40);
                        }
                        // This extra signal message does not change IsPass, which is already false
                        // on this path.
                        if (card4GInfo.nNetworkSignal< testitemModel.Parameter1)
                        {
                            string stlog = LangHelper.GetResource("ToolViewModels_Main_MG_Test_42");
                            stlog = stlog.Replace("{card4GInfo.nNetworkSignal}",card4GInfo.nNetworkSignal+"");
                            SendLog(stlog, (int)RunLoginType.redMsg);
                        }

                    }
                }
                else
                {
                    // With no card data at all, only the general fail line is logged.
                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                }
            }
        }

        /// <summary>
        /// 获取模组的IP地址
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        public void WIFINetworkIPAddress(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // On P2P devices the item fails without any device call; only network devices are
            // asked for the address.
            if (Locator.Main.DevType == (int)DebugProbeType.P2P)
            {
                testitemModel.IsPass = false;
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
            }
            else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
            {
                object olog = "";
                bool isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_WIFINetworkIPAddress(tagDeviceProbeConfigV2Exp, out olog);
                testitemModel.IsPass = isSuccss;
                if (isSuccss)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    // The helper's out value is logged under a "wifiMac:" label before the pass
                    // text.
                    SendLog(string.Format("wifiMac:{0}\r {1}{2}{3} ", olog, tagDeviceProbeConfigV2Exp.StrIndex, testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Pass")), (int)RunLoginType.whiteMsg);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
                }
            }
        }

        /// <summary>
        /// 获取得不同类型设备的不同测测试
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        public void Get_DelalGorithm(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Runs the item through the helper and logs the result; on success it also clears the
            // chip algorithm code on the storage server. No bar colour is set in this method.
            object olog = null;
            bool isSuccss = false;
            if (Locator.Main.DevType == (int)DebugProbeType.P2P)
            {
                isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
            }
            else if (Locator.Main.DevType == (int)DebugProbeType.NetWork)
            {
                isSuccss = ToolCore.TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out olog);
            }
            testitemModel.IsPass = isSuccss;
            if (isSuccss)
            {
                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_30"), (int)RunLoginType.whiteMsg);
            }
            else
            {
                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_31"), (int)RunLoginType.redMsg);
            }
            if (isSuccss)
            {
                //清除芯片算法授权码
                int retux = -1;
                // The chip ID is taken from olog when that is a non-empty string, otherwise from
                // m_szChipID. With neither, a red message is logged and the server is not called.
                string schip = olog as string;
                if (string.IsNullOrEmpty(schip))
                {
                    schip = tagDeviceProbeConfigV2Exp.m_szChipID;
                }
                if (!string.IsNullOrEmpty(schip))
                {
                    // retux receives a code from the server call, but only the bool decides which
                    // log line is written.
                    bool blss = StorageHTTPHeler.Instance.clearAlgoFun(null, schip, out retux);
                    if (blss)
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_32"), (int)RunLoginType.whiteMsg);//清除芯片算法授权码:成功
                    }
                    else
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_33"), (int)RunLoginType.redMsg);//清除芯片算法授权码:失败
                    }
                }
                else
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_34"), (int)RunLoginType.redMsg);
                }
                
            }
        }
    }
}
