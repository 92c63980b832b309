/*
 * Runs single device test items for MainViewModel and records the results on the TestitemModel:
 * IsPass, the toolbar brush (Bt_Key2 on pass, Bt_Key3 on fail) and log lines sent through SendLog.
 * Each method uses DevType to choose between the P2P and the direct TestItemHTTPHeler call (2 or
 * 0), then branches on the item's NO code. Get_DevTest handles connection retries,
 * operator-confirmed items and value-range checks, then moves storage, WiFi and 4G results into
 * CurDeviceConfigV2. Get_DevTest4G drives Get_DevTest4GCard, which writes per-card SIM data and
 * signal values into the probe config; the signal comparison reads those fields, so the card
 * queries must run first. State shared across calls includes isSetTestType, tagHK_4G_CARD_INFO and
 * tagHKWhichNetcard.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using ToolCore;
using ToolControls;
using ToolModels;
using System;
using System.Threading;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    public partial class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// 获取设备测试
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        public void Get_DevTest(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Any exception from the queries, dialogs or result handling below is caught at the
            // end and logged. The item then keeps whatever IsPass and brush it was given before
            // the throw.
            try
            {
                // DevType 2 uses the P2P query and DevType 0 the direct query. Any other DevType
                // runs neither, so isPass stays false and queryResult stays null.
                Object queryResult = null;
                bool isPass = false;
                if (DevType == 2)
                {
                    isPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                }
                else if (DevType == 0)
                {
                    isPass = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                }
                // The handle check comes after the query, so a hUser of -1 forces a failure
                // whatever the query returned. The method then returns without setting a brush or
                // writing a result log.
                if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                {
                    isPass = false;
                    testitemModel.IsPass = isPass;
                    return;//连接服务失败

                }
                // Every later branch reads testitemModel.IsPass, so the query result is copied
                // there before any branching.
                testitemModel.IsPass = isPass;
                // For item 00000000, a failed query is retried by recursion while the instance
                // counter isSetTestType is below 6, with 500 ms between attempts. Starting from 0,
                // a device that never passes is queried seven times: the calls at counts 0 through
                // 5 each recurse, and the call at count 6 resets the counter. A pass also resets
                // the counter, so the next run gets the full retry budget. This item returns here
                // without a brush or a result log.
                if (testitemModel.NO == "00000000") { //连接设备
                    if (!testitemModel.IsPass && isSetTestType < 6)
                    {
                        System.Threading.Thread.Sleep(500);
                        isSetTestType++;
                        Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel);
                    }
                    else
                    {
                        isSetTestType = 0;
                    }
                    return;
                }
                else if (testitemModel.NO == "00000020" && !testitemModel.IsPass)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (DevType == 2)
                        {
                            isPass = TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                        }
                        else if (DevType == 0)
                        {
                            isPass = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                        }
                        testitemModel.IsPass = isPass;
                        if (testitemModel.IsPass)
                        {
                           
                            break;
                        }
                        else
                        {
                            if (i == 8)
                            {
                                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_35"), MessageType3.MsgRed);
                               
                            }
                        }
                        Thread.Sleep(1000);
                    }
                }
                else if (testitemModel.IsArtificial && (testitemModel.NO != "00000007" || (testitemModel.NO == "00000007" && DevType == 0)))
                {//人工检查
                    // Only an explicit true from the dialog counts as confirmation. Both false and
                    // null lead to the failure branch.
                    bool? isDialog = false;
                    if (testitemModel.NO == "00000007" && DevType == 0)
                    {
                        ObservableCollection<WIFIAccessModel> wifiAccessModels = TestItemHTTPHeler.Instance.GetWIFIAccessAsync(tagDeviceProbeConfigV2Exp);
                        isDialog = MessageBoxShowWIFI(wifiAccessModels);
                    }
                    else
                    {
                        // Other operator-checked items ask a yes/no question built from the item
                        // name and a resource text.
                        isDialog = MessageBoxShow(testitemModel.Name + "，" + LangHelper.GetResource("ToolViewModels_Main_MG_Test_26"));
                    }
                    if (isDialog == true)
                    {
                        // For item 00000045 the operator's confirmation is not enough on its own.
                        // A second query runs on a temporary item numbered 00000039, always
                        // through the direct call whatever DevType is, and that query's result
                        // decides IsPass. The failure log uses the temporary item's name rather
                        // than this item's name.
                        if (testitemModel.NO == "00000045")
                        {
                            TestitemModel testitemModelCharging = new TestitemModel();
                            testitemModelCharging.Name = "充电状态";
                            testitemModelCharging.NO = "00000039";
                            isPass = TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModelCharging, out queryResult);
                            testitemModel.IsPass = isPass;
                            if (testitemModel.IsPass)
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                            }
                            else
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                SendLog(testitemModelCharging.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                            }
                        }
                        else
                        {
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                            testitemModel.IsPass = true;
                            SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                        }
                    }
                    else
                    {
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                        testitemModel.IsPass = false;
                        SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                    }

                    // For these items the query is sent again after the operator's answer. Its
                    // return value is not assigned, so IsPass and the result already logged above
                    // stay as they are.
                    if (testitemModel.NO == "00000009" || testitemModel.NO == "00000010" || testitemModel.NO == "00000011" || testitemModel.NO == "00000015" || testitemModel.NO == "00000016" || testitemModel.NO == "00000043"
                        || testitemModel.NO == "00000044")
                    {
                        if (DevType == 2)
                        {
                            TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                        }
                        else if (DevType == 0)
                        {
                            TestItemHTTPHeler.Instance.Get_DevTest(tagDeviceProbeConfigV2Exp, testitemModel, out queryResult);

                        }
                    }
                }
                else
                {
                    // Value-checked items. isPass still holds the result of the query made at the
                    // start of the method. The branches below may override it, and it is copied to
                    // IsPass before the result is logged.
                    if (testitemModel.NO == "00000033")
                    {//获取电池伏特数
                        // A null query result fails the item. It then gets only the generic fail
                        // log written further down.
                        if (queryResult != null)
                        {
                            SendLog(string.Format("{0}{1}{2}", testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_MG_Test_36"), queryResult), MessageType3.Pass);
                            float voltage = 0;
                            // When the lower limit is unset (0.1 or less) but Parameter1Min is at
                            // least 1, the lower limit becomes Parameter1Min / 10. It is written
                            // back to the item, so the derived value stays on that item.
                            if (testitemModel.Parameter1 <= 0.1 && testitemModel.Parameter1Min >= 1)
                            {
                                testitemModel.Parameter1 = testitemModel.Parameter1Min / 10;
                            }
                            // If parsing fails, voltage stays 0, which falls below any positive
                            // lower limit.
                            float.TryParse(queryResult.ToString(), out voltage);
                            // The range is inclusive at both ends, and the upper limit is
                            // Parameter1Max / 10. For example, with Parameter1 3.5 and
                            // Parameter1Max 40, a reading of "3.9" passes because 3.5 <= 3.9 <=
                            // 4.0, while "4.1" and "3.4" fail.
                            if (testitemModel.Parameter1 <= voltage && voltage <= testitemModel.Parameter1Max / 10)
                            {
                                isPass = true;
                            }
                            else
                            {
                                isPass = false;
                            }
                        }
                        else
                        {
                            isPass = false;
                        }
                    }
                    else if (testitemModel.NO == "00000041")//获取光感参数数值
                    {
                        if (queryResult != null)
                        {
                            SendLog(string.Format("{0}{1}{2}", testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_MG_Test_36"), queryResult), MessageType3.Pass);
                            decimal parsedValue = 0;
                            // The int cast truncates toward zero, so "12.7" becomes 12, and an
                            // unparsable result becomes 0. The range excludes Parameter1 and
                            // includes Parameter1Max: with limits 10 and 12, a reading of 10.9
                            // (10) fails and 12.7 (12) passes.
                            decimal.TryParse(queryResult.ToString(), out parsedValue);
                            int lightValue = (int)parsedValue;
                            if (testitemModel.Parameter1 < lightValue && lightValue <= testitemModel.Parameter1Max)
                            {
                                isPass = true;
                            }
                            else
                            {
                                isPass = false;
                            }
                        }
                        else
                        {
                            isPass = false;
                        }
                    }
                    else if (testitemModel.NO == "00000042")
                    {
                        // Item 00000042 only logs the returned value. Its pass state is the
                        // query's own result.
                        if (queryResult != null)
                        {
                            SendLog(string.Format("{0}{1}", testitemModel.Name, queryResult), MessageType3.Pass);

                        }
                    }
                    else if (testitemModel.NO == "00020001")
                    {
                        // Item 00020001 stores the returned object on the probe config. The
                        // as-cast leaves printtQRcodeInfo null when the result is of another type.
                        // This item's result is not logged below.
                        if (queryResult != null)
                        {
                            tagDeviceProbeConfigV2Exp.printtQRcodeInfo = queryResult as PrinttQRcodeInfo;
                        }
                    }
                    else if (testitemModel.NO == "00000017" && testitemModel.IsPass)//4G模块判断版本号是否匹配
                    {
                        // The 4G version check runs only when both the device's module version and
                        // the configured Need4GVersion are non-blank; if either is blank, the
                        // query's pass stands. The comparison is an exact, case-sensitive string
                        // match.
                        if (!string.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Exp.sz4GmoduleVersion) && !string.IsNullOrWhiteSpace(Need4GVersion))
                        {
                            if (tagDeviceProbeConfigV2Exp.sz4GmoduleVersion != Need4GVersion)
                            {
                                testitemModel.IsPass = false;
                                isPass = false;
                                SendLog(LangHelper.GetResource("Add_WpfAppTestTool_WorkitemControl_xml_28"), MessageType3.MsgRed);
                            }
                        }
                    }
                    // Copies the final local result onto the item, so any override from the
                    // branches above takes effect before logging.
                    testitemModel.IsPass = isPass;

                    // Item 00000056 logs Parameter1 in front of the resource text and the item
                    // name. Items without a name get neither a brush nor a log line, here and in
                    // the branch below.
                    if (testitemModel.NO == "00000056")
                    {
                        if (!string.IsNullOrEmpty(testitemModel.Name))
                        {
                            if (isPass)
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                SendLog(String.Format("{0}{1}{2}{3}", testitemModel.Parameter1, LangHelper.GetResource("Add_Set_test_00000056"), testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Pass")), MessageType3.Pass);
                            }
                            else
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                SendLog(String.Format("{0}{1}{2}{3}", testitemModel.Parameter1, LangHelper.GetResource("Add_Set_test_00000056"), testitemModel.Name, LangHelper.GetResource("ToolViewModels_Main_Test_Fail")), MessageType3.MsgRed);
                            }
                        }
                    }
                    else if (testitemModel.NO != "00020001")//获取打印机地址
                    {
                        if (isPass)
                        {
                            // A passing 00000007 marks the current device config as having WiFi.
                            if (testitemModel.NO == "00000007")
                            {
                                CurDeviceConfigV2.isWifi = true;
                            }
                            if (!string.IsNullOrEmpty(testitemModel.Name))
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(testitemModel.Name))
                            {
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                            }
                        }
                    }
                }
                // Post-processing for items that passed. It is reached after the operator-checked,
                // value-checked and 00000020 retry branches. It can turn a pass into a failure, so
                // a pass line logged above may be followed by a fail line.
                if (testitemModel.IsPass)
                {
                    if (testitemModel.NO == "00000005")
                    {//本地存储
                        // Only the first disk is examined: cameraCount fixes the required disk
                        // count at 1 and the index at 0.
                        int cameraCount = 1;
                        ObservableCollection<DiskModel> diskGP = queryResult as ObservableCollection<DiskModel>;
                        if (diskGP != null && cameraCount > 0)
                        {
                            if (diskGP.Count >= cameraCount)
                            {//大于等于1块SD卡
                                int countindex = cameraCount - 1;
                                int disktotal = 0;//SD卡总大小
                                // TotalCapacity is parsed as an int. A null, non-numeric or zero
                                // value leaves disktotal at 0 or below, which fails the item. The
                                // summary string is still built and logged first; for example,
                                // available "1024" and total "30000" end in "1024M/30000M".
                                int.TryParse(diskGP[countindex].TotalCapacity, out disktotal);

                                CurDeviceConfigV2.IFCard = diskGP[countindex].DiskTypeName + LangHelper.GetResource("ToolViewModels_Main_MG_Test_37") + diskGP[countindex].AvailableCapacity + "M/" + diskGP[countindex].TotalCapacity + "M";
                                SendLog(CurDeviceConfigV2.IFCard, MessageType3.Pass);
                                if (disktotal <= 0)
                                {
                                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                    testitemModel.IsPass = false;
                                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                                }
                            }
                            else
                            {//SD卡个数过少
                                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                                testitemModel.IsPass = false;
                                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                            }
                        }
                        else
                        {
                            // A result that is not a DiskModel collection, including null, fails
                            // the item.
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            testitemModel.IsPass = false;
                            SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                        }
                        return;
                    }
                    else if (testitemModel.NO == "00000006")
                    {//获取wifimac
                        int cameraCount = 1;
                        // The as-cast gives null for any other result type. In that case nothing
                        // is logged and the pass stands.
                        WIFIAccessModel wifiGP = queryResult as WIFIAccessModel;
                        if (wifiGP != null && cameraCount > 0)
                        {
                            int countindex = cameraCount - 1;
                            SendLog("wifiMAC:" + wifiGP.MACAddress, MessageType3.Pass);
                            CurDeviceConfigV2.isWifi = true;
                        }

                    }
                    else if (testitemModel.NO == "00000017")
                    {
                        //保存4G基础信息
                        tagHK_4G_CARD_INFO = queryResult as tagHK_4G_CARD_INFO;
                        // The 4G card info from the query is kept in the instance field
                        // tagHK_4G_CARD_INFO, or null if the result has another type. The
                        // network-card details are fetched into the instance field
                        // tagHKWhichNetcard through the DevType-selected call.
                        if (DevType == 2)
                        {
                            tagHKWhichNetcard = TestItemHTTPHeler.Instance.GetNetworkCardP2P(tagDeviceProbeConfigV2Exp);
                        }
                        else if (DevType == 0)
                        {
                            tagHKWhichNetcard = TestItemHTTPHeler.Instance.GetNetworkCard(tagDeviceProbeConfigV2Exp);

                        }
                        if (CurDeviceConfigV2 != null)
                        {

                            if (tagHK_4G_CARD_INFO != null)
                            {
                                // An IMEI length outside 10 to 24 characters inclusive triggers a
                                // second network-card fetch and a repeat of the length check. If
                                // the length is still out of range, the item fails with an IMEI
                                // error log. A 15-character IMEI, for example, passes the first
                                // check.
                                if (tagHK_4G_CARD_INFO.szIMEI.Length < 10 || tagHK_4G_CARD_INFO.szIMEI.Length > 24)
                                {
                                    if (DevType == 2)
                                    {
                                        tagHKWhichNetcard = TestItemHTTPHeler.Instance.GetNetworkCardP2P(tagDeviceProbeConfigV2Exp);
                                    }
                                    else if (DevType == 0)
                                    {
                                        tagHKWhichNetcard = TestItemHTTPHeler.Instance.GetNetworkCard(tagDeviceProbeConfigV2Exp);
                                    }
                                    if (tagHK_4G_CARD_INFO != null)
                                    {
                                        if (tagHK_4G_CARD_INFO.szIMEI.Length < 10 || tagHK_4G_CARD_INFO.szIMEI.Length > 24)
                                        {
                                            testitemModel.IsPass = false;
                                            SendLog(testitemModel.Name + " IMEI错误", MessageType3.MsgRed);
                                        }
                                    }
                                }
                            }
                            // is4G is set whenever CurDeviceConfigV2 exists, even after a failed
                            // IMEI check. The SIM identifiers are copied only when card info was
                            // returned, and CurtagDeviceConfigV2 receives only the IMEI.
                            CurDeviceConfigV2.is4G = true;
                            if (tagHK_4G_CARD_INFO != null)
                            {
                                CurDeviceConfigV2.str4GICCID = tagHK_4G_CARD_INFO.strICCID;
                                CurDeviceConfigV2.IMSI1 = tagHK_4G_CARD_INFO.szIMSI;
                                CurDeviceConfigV2.OEMCEXI = tagHK_4G_CARD_INFO.szIMEI;
                            }
                            if (CurtagDeviceConfigV2 != null)
                            {
                                CurtagDeviceConfigV2.is4G = true;
                                if (tagHK_4G_CARD_INFO != null)
                                {
                                    CurtagDeviceConfigV2.OEMCEXI = tagHK_4G_CARD_INFO.szIMEI;
                                }
                            }



                        }

                    }




                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown, so the caller gets no error.
                Logger.Error(ex, "MainVM---Get_DevTest");
            }

        }


        /// <summary>
        /// 解析测试项目 
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        public void Get_DevTestEx(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Passes the WiFi name and password from the app config to the DevType-selected helper
            // call. An empty WiFi name stops here with an OK dialog and a failed item, without a
            // brush or log line. An empty password is passed on unchanged.
            string wifiName = this.ClassAppConfig.WIFIUser;
            string wifiPass = this.ClassAppConfig.WIFIPssw;
            if (string.IsNullOrEmpty(wifiName))
            {
                this.MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Main_MG_Test_38"));
                testitemModel.IsPass = false;
            }
            else
            {
                bool isPass = false;
                // A DevType other than 2 or 0 makes no call, so isPass stays false and the item is
                // logged as failed.
                if (this.DevType == 2)
                {
                    isPass = TestItemHTTPHeler.Instance.Get_DevTestExP2P(tagDeviceProbeConfigV2Exp, testitemModel, wifiName, wifiPass);
                }
                else if (this.DevType == 0)
                {
                    isPass = TestItemHTTPHeler.Instance.Get_DevTestEx(tagDeviceProbeConfigV2Exp, testitemModel, wifiName, wifiPass);
                }
                testitemModel.IsPass = isPass;
                if (isPass)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    this.SendLog(testitemModel.Name + " " + LangHelper.GetResource("ToolCore_ToolStatics_Success"), MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    this.SendLog(testitemModel.Name + " " + LangHelper.GetResource("ToolCore_ToolStatics_Fail"), MessageType3.MsgRed);
                }
            }

        }



        /// <summary>
        /// 解析测试项目 
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        private void Get_DevTest4G(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Dispatches 4G items by NO, and any other NO does nothing. Items 00000018 and
            // 00000019 query the card whose details go into the probe config's ...1 or ...2
            // fields. Item 00000020 compares the stronger of the two signals against a threshold.
            Card4GInfo card4GInfo = null;
            bool isPass = false;
            switch (testitemModel.NO)
            {
                case "00000018":
                    this.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo);
                    // When Get_DevTest4GCard received card info, it has just refreshed
                    // nNetworkSignal1, so this reads the new value. The fixed threshold of 50 only
                    // chooses the log type and does not change IsPass.
                    if (tagDeviceProbeConfigV2Exp.nNetworkSignal1 >= 50)
                    {
                        this.SendLog($"{tagDeviceProbeConfigV2Exp.Operator1}{testitemModel.Name} ,{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{tagDeviceProbeConfigV2Exp.nNetworkSignal1}", MessageType3.Pass);
                    }
                    else
                    {
                        this.SendLog($"{tagDeviceProbeConfigV2Exp.Operator1}{testitemModel.Name} ,{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{tagDeviceProbeConfigV2Exp.nNetworkSignal1}", MessageType3.MsgRed);
                    }
                    break;
                case "00000019":
                    this.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo);
                    if (tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= 50)
                    {
                        this.SendLog($"{tagDeviceProbeConfigV2Exp.Operator2}{testitemModel.Name} ,{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{tagDeviceProbeConfigV2Exp.nNetworkSignal2}", MessageType3.Pass);
                    }
                    else
                    {
                        this.SendLog($"{tagDeviceProbeConfigV2Exp.Operator2}{testitemModel.Name} ,{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{tagDeviceProbeConfigV2Exp.nNetworkSignal2}", MessageType3.MsgRed);
                    }
                    break;
                case "00000020":
                    // A Parameter1 below 2 is replaced with 75 and written back to the item. The
                    // comparison below then uses that threshold.
                    if (testitemModel.Parameter1 < 2)
                    {
                        testitemModel.Parameter1 = 75;//设定默认3格
                    }

                    // If the item already passed and a signal was recorded earlier, no new query
                    // is made and the stronger stored signal is reported. Ties go to card 2
                    // because of >=, so signals of 60 and 60 report Operator2.
                    if (testitemModel.IsPass && (tagDeviceProbeConfigV2Exp.nNetworkSignal2 > 0 || tagDeviceProbeConfigV2Exp.nNetworkSignal1 > 0))
                    {
                        int maxSignal = tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= tagDeviceProbeConfigV2Exp.nNetworkSignal1 ? tagDeviceProbeConfigV2Exp.nNetworkSignal2 : tagDeviceProbeConfigV2Exp.nNetworkSignal1;
                        isPass = true;
                        testitemModel.IsPass = true;
                        string maxSignalOperator = maxSignal == tagDeviceProbeConfigV2Exp.nNetworkSignal2 ? tagDeviceProbeConfigV2Exp.Operator2 : tagDeviceProbeConfigV2Exp.Operator1;
                        testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                        SendLog($"{tagDeviceProbeConfigV2Exp.StrIndex}{testitemModel.Name}{LangHelper.GetResource("ToolViewModels_Main_Test_Pass")},{maxSignalOperator}{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{maxSignal}", MessageType3.Pass);
                    }
                    else
                    {//公用测试只检测一次信号
                        // A scratch item carries the threshold into Get_DevTest4GCard with
                        // isShowErr false. Any IsPass and brush changes therefore land on the
                        // scratch item instead of this one, and the ICCID lookup is skipped.
                        TestitemModel scratchItem = new TestitemModel();
                        card4GInfo = null;
                        scratchItem.Parameter1 = testitemModel.Parameter1;
                        // Card 2 is queried when it already had a signal or when card 1 had none.
                        if (tagDeviceProbeConfigV2Exp.nNetworkSignal2 > 0 || !(tagDeviceProbeConfigV2Exp.nNetworkSignal1 > 0))
                        {
                            scratchItem.NO = "00000019";
                            this.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, scratchItem, out card4GInfo, false);
                        }
                        // Card 1 is then queried in three cases: card 2 was not queried
                        // (card4GInfo is still null), card 2 ended with no signal, or card 2's
                        // info reported GetStatus.
                        if (tagDeviceProbeConfigV2Exp.nNetworkSignal2 <= 0 || (card4GInfo != null && card4GInfo.GetStatus))
                        {
                            scratchItem.NO = "00000018";
                            this.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, scratchItem, out card4GInfo, false);
                        }
                        int maxSignal = tagDeviceProbeConfigV2Exp.nNetworkSignal2 >= tagDeviceProbeConfigV2Exp.nNetworkSignal1 ? tagDeviceProbeConfigV2Exp.nNetworkSignal2 : tagDeviceProbeConfigV2Exp.nNetworkSignal1;

                        // The threshold is exclusive. With Parameter1 75, stored signals of 80 on
                        // card 1 and 40 on card 2 pass and report Operator1, while a best signal
                        // of exactly 75 fails.
                        if (maxSignal <= testitemModel.Parameter1)
                        {
                            isPass = false;
                            testitemModel.IsPass = false;
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                            SendLog($"{tagDeviceProbeConfigV2Exp.StrIndex}{testitemModel.Name}{LangHelper.GetResource("ToolCore_ToolStatics_Fail")},{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{maxSignal}", MessageType3.MsgRed);
                        }
                        else
                        {
                            isPass = true;
                            testitemModel.IsPass = true;
                            string maxSignalOperator = maxSignal == tagDeviceProbeConfigV2Exp.nNetworkSignal2 ? tagDeviceProbeConfigV2Exp.Operator2 : tagDeviceProbeConfigV2Exp.Operator1;
                            testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                            SendLog($"{tagDeviceProbeConfigV2Exp.StrIndex}{testitemModel.Name}{LangHelper.GetResource("ToolViewModels_Main_Test_Pass")},{maxSignalOperator}{LangHelper.GetResource("ToolViewModels_Main_MG_Test_39")}{maxSignal}", MessageType3.Pass);
                        }
                    }


                    // Outside automatic testing, the P2P session info for hUser is read and its
                    // remote IP is written to the log. Any exception here is ignored, so it cannot
                    // change the result.
                    try
                    {//获取ip
                        if (!IsAutomaticTest)
                        {
                            VideoNetSDK.tagZWP2P_SESSION_INFO tagZWP2P_SESSION_INFO = new tagZWP2P_SESSION_INFO();
                            GlobalMembersZWP2PVNClient.ZWP2PVNClient_GetSessionInfo(tagDeviceProbeConfigV2Exp.hUser, ref tagZWP2P_SESSION_INFO);
                            //地址
                            Logger.Info("转发服务IP：" + tagZWP2P_SESSION_INFO.cRemoteIP);
                        }
                    }
                    catch
                    {
                    }
                    break;
            }
        }
        /// <summary>
        /// Queries one card through the DevType-selected helper and turns the error code hr into a
        /// log line. It copies the card info into the probe config's card-1 or card-2 fields by NO
        /// and, when isShowErr is set, checks the ICCID with StorageHTTPHeler. Finally it sets the
        /// item's brush, logs and IsPass.
        /// </summary>
        private void Get_DevTest4GCard(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out Card4GInfo card4GInfo, bool isShowErr = true)
        {
            // The start message is logged before the query, so it also appears for the
            // scratch-item queries from Get_DevTest4G.
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_40"), MessageType3.Pass);
            card4GInfo = null;
            bool isPass = false;
            int hr = 0;
            if (DevType == 2)
            {
                isPass = TestItemHTTPHeler.Instance.Get_DevTest4GCardP2P(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo, out hr, 1);

            }
            else if (DevType == 0)
            {
                isPass = TestItemHTTPHeler.Instance.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out card4GInfo, out hr, 1);

            }
            // The query result is stored on the item at once. Later steps in this method can only
            // lower it to false.
            testitemModel.IsPass = isPass;
            if (isPass == false)
            {
                string errStr = "";
                // When hr is 0 the message stays empty, and the empty string is still logged.
                // Codes -2, -3 and -4 have their own texts. Any other code is appended after the
                // item name and a resource text, so hr -7 ends the line with "-7".
                if (hr != 0)
                {
                    switch (hr)
                    {
                        case -2:
                            errStr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_19");
                            break;
                        case -3:
                            errStr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_20");
                            break;
                        case -4:
                            errStr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_21");
                            break;
                        default:
                            errStr = testitemModel.Name + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_26") + hr.ToString();
                            break;
                    }
                }
                SendLog(errStr, MessageType3.MsgRed);
                System.Threading.Thread.Sleep(40);
            }
            // The card's details overwrite probe config fields only for NO 00000018 (the ...1
            // fields) and 00000019 (the ...2 fields); other NOs copy nothing. Get_DevTest4G reads
            // these fields afterwards for its logs and signal comparison.
            if (card4GInfo != null)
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

                // When the card reports GetStatus and isShowErr is set, the ICCID is looked up
                // through StorageHTTPHeler. A null status or a status of "3" fails the item even
                // though the query passed. The lookup's StatusCode then selects the message, and
                // -2 and -4 share one text.
                if (card4GInfo.GetStatus && isShowErr)
                {
                    ICCIDCardInfo iccidCardInfo = new ICCIDCardInfo();
                    iccidCardInfo.iccid = card4GInfo.strICCID;
                    int StatusCode = StorageHTTPHeler.Instance.GetICCICInfo(iccidCardInfo.iccid, ref iccidCardInfo);
                    bool isSavaparameters = true;
                    if (iccidCardInfo.status == null || (iccidCardInfo.status != null && iccidCardInfo.status == "3"))
                    {
                        isSavaparameters = false;
                    }
                    if (isSavaparameters)
                    {
                        //存储成功
                        string errStr = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_15");
                        SendLog(errStr, MessageType3.Pass);
                        System.Threading.Thread.Sleep(40);
                    }
                    else
                    {
                        //存储失败
                        isPass = false;
                        testitemModel.IsPass = isPass;
                        string errStr = "";
                        switch (StatusCode)
                        {
                            case -1:
                                errStr = iccidCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_23");
                                break;
                            case -3:
                                errStr = iccidCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_24");
                                break;
                            case -4:
                            case -2:
                                errStr = iccidCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_25");
                                break;
                            default:
                                errStr = iccidCardInfo.iccid + LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_26") + StatusCode.ToString();
                                break;
                        }
                        SendLog(errStr, MessageType3.MsgRed);
                        System.Threading.Thread.Sleep(40);
                    }
                }
            }
            // Pass path. With no threshold (Parameter1 of 0 or less), the item gets the pass
            // brush, and items 00000018 and 00000019 also log the operator and a pass line. With a
            // threshold, the signal is only logged: as Pass when strictly above the threshold,
            // otherwise as MsgRed. The brush and IsPass are not changed on that path.
            if (isPass && card4GInfo != null)
            {
                if (testitemModel.Parameter1 <= 0)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                    {
                        SendLog(card4GInfo.strOperator + "," + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                    }
                }
                else
                {
                    string strMsg = string.Format("{0},{1}{2}", card4GInfo.strOperator, LangHelper.GetResource("ToolViewModels_Main_MG_Test_39"), card4GInfo.nNetworkSignal);

                    if (card4GInfo.nNetworkSignal > testitemModel.Parameter1)
                    {
                        SendLog(strMsg, MessageType3.Pass);
                    }
                    else
                    {
                        SendLog(strMsg, MessageType3.MsgRed);
                    }
                }

            }
            else
            {
                // Failure path, also reached when the ICCID lookup failed. With isShowErr set, the
                // logs differ for no card info, an empty ICCID and a card with an ICCID, and a
                // signal message is added when nNetworkSignal is below Parameter1. Without
                // isShowErr, only the fail brush and a plain fail line are written.
                if (isShowErr)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    if (card4GInfo != null)
                    {
                        if (string.IsNullOrEmpty(card4GInfo.strICCID))
                        {
                            if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                            {
                                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                            }
                        }
                        else
                        {
                            if (testitemModel.NO == "00000019" || testitemModel.NO == "00000018")
                            {
                                if (!card4GInfo.GetStatus)
                                {
                                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);
                                    System.Threading.Thread.Sleep(40);
                                }
                                else
                                {
                                    string strMsg = LangHelper.GetResource("ToolViewModels_Main_MG_Test_42");
                                    // Any literal {card4GInfo.nNetworkSignal} token in the
                                    // resource text is replaced by the reading. Text without the
                                    // token is logged unchanged.
                                    strMsg = strMsg.Replace("{card4GInfo.nNetworkSignal}", card4GInfo.nNetworkSignal.ToString());
                                    SendLog(strMsg, MessageType3.MsgRed);
                                }
                            }
                            if (card4GInfo.nNetworkSignal < testitemModel.Parameter1)
                            {
                                string strMsg = LangHelper.GetResource("ToolViewModels_Main_MG_Test_42");
                                strMsg = strMsg.Replace("{card4GInfo.nNetworkSignal}", card4GInfo.nNetworkSignal.ToString());
                                SendLog(strMsg, MessageType3.MsgRed);
                            }
                        }
                    }
                    else
                    {
                        SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                    }
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                }
                // This branch always ends with IsPass false, regardless of which messages were
                // logged above.
                testitemModel.IsPass = false;
            }

        }


        /// <summary>
        /// 设置获取wifi网络参数【IP地址、Mac地址】
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="testitemModel"></param>
        public void WIFINetworkIPAddress(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // The WiFi address query is made only on DevType 0. DevType 2 fails the item at once
            // without any call, and any other DevType leaves the item untouched.
            if (DevType == 2)
            {
                testitemModel.IsPass = false;
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
            }
            else if (DevType == 0)
            {
                bool isPass = TestItemHTTPHeler.Instance.Get_WIFINetworkIPAddress(tagDeviceProbeConfigV2Exp, out object wifiMac);
                testitemModel.IsPass = isPass;
                if (isPass)
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                    // On success, wifiMac holds the WiFi MAC, which is logged ahead of the pass
                    // message.
                    SendLog($"wifiMac:{wifiMac}\r {testitemModel.Name}{LangHelper.GetResource("ToolViewModels_Main_Test_Pass")} ", MessageType3.Pass);
                }
                else
                {
                    testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                    SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                }
            }
        }
       

    }
}
