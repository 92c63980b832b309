/*
 * Runs per-device post-test work and dispatches test, PTZ and stream commands over the device list
 * shared in TagDeviceProbeLogingV2S, with most session state read from Locator.Main. For one
 * device, WriteDataOne may first fill in model and capability fields over HTTP. It then imports
 * the device to up to three storage accounts. Imports that fail, or cannot run because no operator
 * is logged in, are queued and appended to offline files. It ends by writing a pass record for the
 * device. It reads the isTestPass flag that TestAllDevTestitemFun resets and clears, and isOne
 * with DevIndex choose whether commands go to every device or to one.
 */
#region using

using ToolCore;
using ToolModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using VideoNetSDK;
using LiveCharts.Wpf;
using BelnoLix;
using Window = System.Windows.Window;
using System.Windows.Media;

#endregion using

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 其他项控件
    /// </summary>
    public partial class MoreViewModel : ViewModelBase
    {
        /// <summary>
        /// Does nothing for null input. It calls HTTP and storage services synchronously, so it
        /// blocks its caller until every import and file write is done.
        /// </summary>
        private void WriteDataOne(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            if (tagDeviceProbeConfigV2Ex != null)
            {
                // 导入型号
                DeviceInfoHttp infoHttp = null;
                // Model data is fetched only when BoardType is still empty, so a device already
                // enriched is not queried again. If infoHttp stays null, the existing fields are kept
                // unchanged.
                if (Locator.Main.DevType == (int)DevCategory.P2P)
                {
                    if (string.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Ex.BoardType))
                    {
                        infoHttp = TestItemHTTPHeler.Instance.GetDeviceInfoP2P(tagDeviceProbeConfigV2Ex);
                    }
                }
                else if (Locator.Main.DevType == (int)DevCategory.IPNC)
                {
                    if (string.IsNullOrWhiteSpace(tagDeviceProbeConfigV2Ex.BoardType))
                    {
                        infoHttp = TestItemHTTPHeler.Instance.GetDeviceInfo(tagDeviceProbeConfigV2Ex);
                    }
                }
                // A DevType other than P2P or IPNC also leaves infoHttp null.
                if (infoHttp != null)
                {
                    // BoardType is overwritten here as well, so the next call for this device
                    // skips the HTTP query. These fields must be set before
                    // GetCloudLogimportdevices runs below, because that method copies them into
                    // the upload record.
                    tagDeviceProbeConfigV2Ex.m_szChipID = infoHttp.ChipID;
                    tagDeviceProbeConfigV2Ex.BoardType = infoHttp.BoardID;
                    tagDeviceProbeConfigV2Ex.Push = infoHttp.Push;
                    tagDeviceProbeConfigV2Ex.P6SMessageV2_Support = infoHttp.P6SMessageV2_Support;
                    tagDeviceProbeConfigV2Ex.P6SOperations_Support = infoHttp.P6SOperations_Support;
                    tagDeviceProbeConfigV2Ex.INTCloudStorage_Support = infoHttp.INTCloudStorage_Support;
                    tagDeviceProbeConfigV2Ex.CloudStorage_Support = infoHttp.CloudStorage_Support;
                    tagDeviceProbeConfigV2Ex.DeviceShared = infoHttp.DeviceShared;
                    tagDeviceProbeConfigV2Ex.AlgorithmWarehouse = infoHttp.AlgorithmWarehouse;
                    tagDeviceProbeConfigV2Ex.MaxChannel = infoHttp.MaxChannel;
                }
                // 云上传
                List<StrorageDeviceInfo> strorageDeviceInfoList = new List<StrorageDeviceInfo>();
                // strorageDeviceInfoList gathers records that SaveXml appends to the offline
                // import file. lsitInfo4GSave gathers rows that WiterData appends to the 4G file.
                List<Info4GSave> lsitInfo4GSave = new List<Info4GSave>();
                // Set only when the 4G account import returns 0. The is4G fallback below checks it
                // so that it does not queue a device already stored on the server.
                bool saved4G = false;//登录成功
                // Imports run only when an operator name is set. The three account blocks are
                // independent, and each runs only when its account object exists and has a
                // non-empty usreID.
                if (!string.IsNullOrEmpty(Locator.Main.UserModel.Name))
                {
                    if (Locator.Main.storageUserCloud != null && !string.IsNullOrEmpty(Locator.Main.storageUserCloud.usreID))
                    {
                        // Devices that failed testing are not imported to the cloud account and
                        // are not queued for it either.
                        if (tagDeviceProbeConfigV2Ex.isTestPass)
                        {
                            // 云上传
                            int cloudImportResult = Locator.Main.GetCloudLogimportdevice(Locator.Main.storageUserCloud, tagDeviceProbeConfigV2Ex, true);
                            // Only -1 counts as a failed cloud import; any other return value is
                            // logged as success.
                            if (cloudImportResult == -1)
                            {
                                var sdi = GetCloudLogimportdevices(tagDeviceProbeConfigV2Ex);
                                strorageDeviceInfoList.Add(sdi);
                                SendLog(LangHelper.GetResource("Add_MoreVM_4"), LogCategory.NG);
                            }
                            else
                            {
                                SendLog(LangHelper.GetResource("Add_MoreVM_5"), LogCategory.OK);
                            }
                        }
                    }
                    if (Locator.Main.storageUserFlow != null && !string.IsNullOrEmpty(Locator.Main.storageUserFlow.usreID))
                    {
                        // The flow and 4G imports need a passing device with at least one
                        // non-empty IMEI; SIM-less devices skip both.
                        if (tagDeviceProbeConfigV2Ex.isTestPass && (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI1) || !string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI2)))
                        {
                            // FlowImportDevice already sends the same OK or NG resource message
                            // itself. On failure it returns -1, and on success it returns 0.
                            int retUploadDevice = FlowImportDevice(tagDeviceProbeConfigV2Ex);
                            if (retUploadDevice == -1)
                            {
                                // If both the cloud and the flow imports fail, the list now holds
                                // two records for this device, and both are appended to the file.
                                var sdi = GetCloudLogimportdevices(tagDeviceProbeConfigV2Ex);
                                strorageDeviceInfoList.Add(sdi);
                                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_47"), LogCategory.NG);
                            }
                            else
                            {
                                string ResourceLog = LangHelper.GetResource("ToolViewModels_Main_MG_Test_45");
                                // The resource text carries a literal placeholder token that is
                                // replaced with the flow account's user name.
                                ResourceLog = ResourceLog.Replace("{storageUserFlow.usreNeme}", Locator.Main.storageUserFlow.usreName);
                                SendLog(ResourceLog, LogCategory.OK);
                            }
                        }
                    }
                    if (Locator.Main.storageUser4GSave != null && !string.IsNullOrEmpty(Locator.Main.storageUser4GSave.usreID))
                    {
                        if (tagDeviceProbeConfigV2Ex.isTestPass && (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI1) || !string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI2)))
                        {
                            // Unlike the cloud and flow results, 0 means success here and any
                            // other value means failure.
                            int access = Locator.Main.Set4GSaveimportdevice(Locator.Main.storageUser4GSave, tagDeviceProbeConfigV2Ex);
                            if (access == 0)
                            {
                                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_61"), LogCategory.OK);
                                saved4G = true;
                            }
                            else
                            {
                                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_62"), LogCategory.NG);
                                var sdi = AddInfo4GSaveInfos(tagDeviceProbeConfigV2Ex);
                                lsitInfo4GSave.Add(sdi);
                            }
                        }
                    }
                }
                else
                {
                    // The record is built with no operator logged in, but only a passing device is
                    // queued for the offline file.
                    var sdi = GetCloudLogimportdevices(tagDeviceProbeConfigV2Ex);
                    if (tagDeviceProbeConfigV2Ex.isTestPass)
                    {
                        strorageDeviceInfoList.Add(sdi);
                    }
                }
                // This covers is4G devices that got no 4G import, for example when there is no
                // operator or no 4G account. If the import above failed, saved4G is still false,
                // so a second identical row is added beside the one queued at the failure.
                if (tagDeviceProbeConfigV2Ex.is4G && saved4G == false)
                {
                    if (tagDeviceProbeConfigV2Ex.isTestPass)
                    {
                        if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI1) || !string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI2))
                        {
                            var sdi = AddInfo4GSaveInfos(tagDeviceProbeConfigV2Ex);
                            lsitInfo4GSave.Add(sdi);
                        }
                    }
                }
                if (strorageDeviceInfoList.Count > 0)
                {
                    // The offline path is built once per session and kept on Locator.Main for
                    // later calls. It is made of the user offline folder, a localized prefix, the
                    // current day as eight digits in year-month-day order, and ".xlsx".
                    if (string.IsNullOrWhiteSpace(Locator.Main.testItemPathFile))
                    {
                        Locator.Main.testItemPathFile = INI.UserOfflinePath + "\\" + LangHelper.GetResource("ToolViewModels_INI_File_1") + DateTime.Now.ToString("yyyyMMdd") + ".xlsx";
                        var dir = System.IO.Path.GetDirectoryName(Locator.Main.testItemPathFile);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        // The header is written only when the file does not exist yet. SaveXml
                        // then reads and rewrites this same path.
                        if (!File.Exists(Locator.Main.testItemPathFile)) BelnoLix.ClassExcel.Instance.DataTableToExcelHead(Locator.Main.testItemPathFile);
                    }
                    if (!string.IsNullOrWhiteSpace(Locator.Main.testItemPathFile))
                    {
                        SaveXml(Locator.Main.testItemPathFile, strorageDeviceInfoList);
                    }
                    // The null-coalescing guard keeps SendLog from receiving null if the resource
                    // key is missing.
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_6") ?? "", LogCategory.OK);
                }
                if (lsitInfo4GSave.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(Locator.Main.test4GSavemPathFile))
                    {
                        // Works the same way as the import file above, but with its own path field
                        // and prefix resource, so the two queues land in separate files.
                        Locator.Main.test4GSavemPathFile = INI.UserOfflinePath + "\\" + LangHelper.GetResource("ToolViewModels_Main_File_1") + DateTime.Now.ToString("yyyyMMdd") + ".xlsx";
                        var dir = System.IO.Path.GetDirectoryName(Locator.Main.test4GSavemPathFile);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        if (!File.Exists(Locator.Main.test4GSavemPathFile)) BelnoLix.ClassExcel.Instance.DataTableToExcelHead(Locator.Main.test4GSavemPathFile);
                    }
                    if (!string.IsNullOrWhiteSpace(Locator.Main.test4GSavemPathFile))
                    {
                        Locator.Main.WiterData(Locator.Main.test4GSavemPathFile, lsitInfo4GSave);
                    }
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_File_1"), LogCategory.OK);
                }
                // The pass record is built and written for every non-null device, whatever its
                // test result and whatever happened with the imports.
                Info4GPassSave info4GSave = AddInfo4GPassSaveInfos(tagDeviceProbeConfigV2Ex);
                List<Info4GPassSave> list4GSave = new List<Info4GPassSave>();
                string printDeviceSn = "";
                // The serial number is replaced only when an ICCID is present, print data is
                // loaded, and the lookup returns an entry with an ICCID. This ICCID prefers ICCID2
                // over ICCID1, as AddInfo4GPassSaveInfos picks it.
                if (!string.IsNullOrWhiteSpace(info4GSave.ICCID))
                {
                    if (Locator.Main.ZXSNDataList != null && Locator.Main.ZXSNDataList.Count > 0)
                    {
                        bool isICCIDPrint = true;
                        if (isICCIDPrint)
                        {
                            Info4GPassSave printData = Locator.Main.GetPrintDataFromCmei(info4GSave.ICCID);
                            if (printData != null && !string.IsNullOrWhiteSpace(printData.ICCID))
                            {
                                printDeviceSn = printData.deviceSn;
                            }
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(printDeviceSn))
                {
                    info4GSave.deviceSn = printDeviceSn;
                }
                list4GSave.Add(info4GSave);
                // A negative return means the write failed; the NG message gets the file path
                // substituted for its placeholder.
                int Syncaccess = Locator.Main.Info4GPassSaveWiterData(Locator.Main.test4GPassSavemPathFile, list4GSave);
                if (Syncaccess < 0)
                {
                    String strReturnInfo = LangHelper.GetResource("ToolViewModels_Main_MG_Test_79");
                    strReturnInfo = strReturnInfo.Replace("{AllFilePath}", Locator.Main.test4GPassSavemPathFile);
                    SendLog(strReturnInfo, LogCategory.NG);
                }
            }
        }
        /// <summary>
        /// 导入型号
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <returns></returns>
        private int FlowImportDevice(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Returns 0 only when the import call succeeds, and -1 otherwise, including for null
            // input. The import is attempted only when the device is unbound, or when overlays are
            // allowed and this account is not the owner. A device bound to its owner, or bound
            // with overlays not allowed, is therefore reported as a failure without any import
            // call.
            int retDevice = 0;
            if (tagDeviceProbeConfigV2Exp != null)
            {
                // GetCloudLogimportdevices returns a new object even for null input, so this
                // record is never null.
                StrorageDeviceInfo strorageDeviceInfo = GetCloudLogimportdevices(tagDeviceProbeConfigV2Exp);
                if (strorageDeviceInfo != null)
                {
                    StorageFlowCheckrModel importStatus = StorageHTTPHeler.Instance.FlowCheckImportStatus(Locator.Main.storageUserFlow, strorageDeviceInfo);
                    if (!importStatus.isBind || (importStatus.isAllowedOverlays && !importStatus.isOwner))
                    {
                        bool resStatus = StorageHTTPHeler.Instance.FlowImportDevice(Locator.Main.storageUserFlow, strorageDeviceInfo);
                        if (resStatus)
                        {
                            String ResourceLog = LangHelper.GetResource("ToolViewModels_Main_MG_Test_45");
                            ResourceLog = ResourceLog.Replace("{storageUserFlow.usreNeme}", Locator.Main.storageUserFlow.usreName);
                            SendLog(ResourceLog, BelnoLix.LogCategory.OK);
                            // The 40 ms pause blocks the calling thread before the success result
                            // is returned.
                            Thread.Sleep(40);
                            return retDevice;
                        }
                    }
                }
            }
            retDevice = -1;
            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_47"), BelnoLix.LogCategory.NG);
            return retDevice;
        }
        /// <summary>
        /// 获取上传数据
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Ex"></param>
        /// <returns></returns>
        private StrorageDeviceInfo GetCloudLogimportdevices(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // For null input the returned record keeps all default field values.
            StrorageDeviceInfo strorageDeviceInfo = new StrorageDeviceInfo();
            if (tagDeviceProbeConfigV2Ex == null)
            {
                return strorageDeviceInfo;
            }
            strorageDeviceInfo.deviceSn = tagDeviceProbeConfigV2Ex.m_szSerialNum;
            strorageDeviceInfo.did = ToolStatics.GetSunstr(tagDeviceProbeConfigV2Ex.m_bytP2PUUID);
            strorageDeviceInfo.mac = ToolStatics.Instance.GetMac(tagDeviceProbeConfigV2Ex.m_bytDevMac);
            strorageDeviceInfo.deviceType = tagDeviceProbeConfigV2Ex.m_bytDevType;
            strorageDeviceInfo.deviceTypeName = tagDeviceProbeConfigV2Ex.m_szTypeName;
            strorageDeviceInfo.firmware_id = tagDeviceProbeConfigV2Ex.m_szHardwareVersion;
            // Empty strings are set first so that the SIM fields are not null when the device
            // reports no SIM data. imeiType is overwritten with strNetcardType further down.
            strorageDeviceInfo.imeiType = "";
            strorageDeviceInfo.iccid4G = "";
            strorageDeviceInfo.imei4G = "";
            strorageDeviceInfo.boardId = tagDeviceProbeConfigV2Ex.BoardType;
            strorageDeviceInfo.softwareVersion = tagDeviceProbeConfigV2Ex.m_szSoftwareVersion;
            // IMEI1 wins over IMEI2 here, which is the reverse of AddInfo4GPassSaveInfos.
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI1)) strorageDeviceInfo.imei4G = tagDeviceProbeConfigV2Ex.IMEI1;
            else if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI2)) strorageDeviceInfo.imei4G = tagDeviceProbeConfigV2Ex.IMEI2;
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.ICCID1))
            {
                strorageDeviceInfo.iccid4G = tagDeviceProbeConfigV2Ex.ICCID1;
            }
            // With both ICCIDs set, ICCID1 goes to iccid4G and ICCID2 to iccid4G2. With only
            // ICCID2 set, it goes to iccid4G and iccid4G2 stays unset. An ICCID1 made only of
            // spaces passes the first check but fails the whitespace test here, so ICCID2 then
            // replaces it.
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.ICCID2))
            {
                if (string.IsNullOrWhiteSpace(strorageDeviceInfo.iccid4G))
                {
                    strorageDeviceInfo.iccid4G = tagDeviceProbeConfigV2Ex.ICCID2;
                }
                else strorageDeviceInfo.iccid4G2 = tagDeviceProbeConfigV2Ex.ICCID2;

            }
            strorageDeviceInfo.imeiType = tagDeviceProbeConfigV2Ex.strNetcardType;
            //测试项
            strorageDeviceInfo.Push = tagDeviceProbeConfigV2Ex.Push;
            // These capability flags may have been filled from HTTP by WriteDataOne just before
            // this record is built.
            strorageDeviceInfo.P6SMessageV2_Support = tagDeviceProbeConfigV2Ex.P6SMessageV2_Support;
            strorageDeviceInfo.P6SOperations_Support = tagDeviceProbeConfigV2Ex.P6SOperations_Support;
            strorageDeviceInfo.INTCloudStorage_Support = tagDeviceProbeConfigV2Ex.INTCloudStorage_Support;
            strorageDeviceInfo.CloudStorage_Support = tagDeviceProbeConfigV2Ex.CloudStorage_Support;
            strorageDeviceInfo.DeviceShared = tagDeviceProbeConfigV2Ex.DeviceShared;
            strorageDeviceInfo.AlgorithmWarehouse = tagDeviceProbeConfigV2Ex.AlgorithmWarehouse;
            strorageDeviceInfo.MaxChannel = tagDeviceProbeConfigV2Ex.MaxChannel;
            return strorageDeviceInfo;
        }

        /// <summary>
        /// Builds one row for the 4G offline file. The MAC comes from GetMacEx, while the upload
        /// record uses GetMac.
        /// </summary>
        private Info4GSave AddInfo4GSaveInfos(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            Info4GSave info4GSave = new Info4GSave();
            info4GSave.did = ToolStatics.GetSunstr(tagDeviceProbeConfigV2Ex.m_bytP2PUUID);
            info4GSave.mac = ToolStatics.Instance.GetMacEx(tagDeviceProbeConfigV2Ex.m_bytDevMac);
            // The device type is formatted as uppercase hex, for example 26 becomes "1A" and then
            // "0X1A" below. GetCloudLogimportdevices instead copies the raw value.
            info4GSave.deviceType = tagDeviceProbeConfigV2Ex.m_bytDevType.ToString("X").ToUpper();
            if (!string.IsNullOrEmpty(info4GSave.deviceType))
            {
                // The prefix is added unless the text already starts with "0X". testTime is set
                // only inside this branch.
                if (info4GSave.deviceType[0] != '0' || info4GSave.deviceType[1] != 'X')
                {
                    info4GSave.deviceType = "0X" + info4GSave.deviceType;
                    info4GSave.testTime = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
                }
            }
            info4GSave.deviceSn = tagDeviceProbeConfigV2Ex.m_szSerialNum;
            return info4GSave;
        }
        private Info4GPassSave AddInfo4GPassSaveInfos(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // Builds the pass record that WriteDataOne writes for every device.
            Info4GPassSave info4GSave = new Info4GPassSave();
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.m_bytP2PUUID))
            {
                // m_bytP2PUUID is a comma-separated string, and only its first part is kept, so
                // "A,B" gives a did of "A".
                info4GSave.did = tagDeviceProbeConfigV2Ex.m_bytP2PUUID.Split(',')[0];
            }
            info4GSave.mac = ToolStatics.Instance.GetMacEx(tagDeviceProbeConfigV2Ex.m_bytDevMac);
            info4GSave.deviceType = tagDeviceProbeConfigV2Ex.m_bytDevType.ToString("X").ToUpper();
            // IMEI2 and ICCID2 are preferred here when present, the reverse of
            // GetCloudLogimportdevices. Both raw pairs are still stored below as cmei1/ICCID1 and
            // cmei2/ICCID2.
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI2))
            {
                info4GSave.cmei = tagDeviceProbeConfigV2Ex.IMEI2;
            }
            else if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.IMEI1))
            {
                info4GSave.cmei = tagDeviceProbeConfigV2Ex.IMEI1;
            }
            if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.ICCID2))
            {
                info4GSave.ICCID = tagDeviceProbeConfigV2Ex.ICCID2;
            }
            else if (!string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.ICCID1))
            {
                info4GSave.ICCID = tagDeviceProbeConfigV2Ex.ICCID1;
            }
            info4GSave.cmei1 = tagDeviceProbeConfigV2Ex.IMEI1;
            info4GSave.ICCID1 = tagDeviceProbeConfigV2Ex.ICCID1;
            info4GSave.cmei2 = tagDeviceProbeConfigV2Ex.IMEI2;
            info4GSave.ICCID2 = tagDeviceProbeConfigV2Ex.ICCID2;
            if (!string.IsNullOrEmpty(info4GSave.deviceType))
            {
                if (info4GSave.deviceType[0] != '0' || info4GSave.deviceType[1] != 'X')
                {
                    info4GSave.deviceType = "0X" + info4GSave.deviceType;
                    info4GSave.testTime = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
                }
            }
            info4GSave.deviceSn = tagDeviceProbeConfigV2Ex.m_szSerialNum;

            // Joins the cloud, 4G and flow account names in that order with commas, skipping null
            // names. An account with an empty usreID is still listed. For example, cloud "a" and
            // flow "c" give "a,c".
            string svrUsers = "";
            if (Locator.Main.storageUserCloud != null && Locator.Main.storageUserCloud.usreName != null)
            {
                svrUsers += Locator.Main.storageUserCloud.usreName;
            }
            if (Locator.Main.storageUser4GSave != null && Locator.Main.storageUser4GSave.usreName != null)
            {
                if (svrUsers == "") svrUsers += Locator.Main.storageUser4GSave.usreName;
                else svrUsers = svrUsers + "," + Locator.Main.storageUser4GSave.usreName;
            }
            if (Locator.Main.storageUserFlow != null && Locator.Main.storageUserFlow.usreName != null)
            {
                if (svrUsers == "") svrUsers += Locator.Main.storageUserFlow.usreName;
                else svrUsers = svrUsers + "," + Locator.Main.storageUserFlow.usreName;
            }
            info4GSave.SvrUser = svrUsers;
            info4GSave.User = Locator.Main.UserModel.Name;
            // Only the file-name part of FileProduction is stored, without its folder.
            info4GSave.TestFileName = new FileInfo(Locator.Main.FileProduction).Name;
            return info4GSave;
        }
        /// <summary>
        /// 单个锁定断开
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        private void StreamStop(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            Locator.Main.StreamStop(tagDeviceProbeConfigV2Exp);
        }
        /// <summary>
        /// Stops only the first device whose handle matches. A handle of -1 never stops anything,
        /// even when devices carry it.
        /// </summary>
        private void StreamStop(IntPtr usertPtr)
        {
            foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex in TagDeviceProbeLogingV2S)
            {
                if (tagDeviceProbeConfigV2Ex.hUser == usertPtr)
                {
                    if (tagDeviceProbeConfigV2Ex.hUser != new IntPtr(-1))
                    {
                        StreamStop(tagDeviceProbeConfigV2Ex);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 全部锁定断开
        /// </summary>
        public void StreamStopAll()
        {
            // isStopAll stays raised while each device stream is stopped and the test items and
            // button text are reset, and is lowered at the end.
            isStopAll = true;
            foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex in TagDeviceProbeLogingV2S)
            {
                StreamStop(tagDeviceProbeConfigV2Ex);
            }
            reAllTestitemModel();
            AutomaticTestText = ToolCore.LangHelper.GetResource("Add_MoreWorkitemControl_13");
            isStopAll = false;
        }
        /// <summary>
        /// 清除设备列表
        /// </summary>
        public void ClearTagDeviceProbeLogingV2S()
        {
            isStopAll = true;
            // The list is cleared while lockObj is held, so threads that take the same lock do not
            // see it part-way cleared; nothing binds it, so no UI thread call is waited on here.
            lock (lockObj)
            {
                try
                {
                    TagDeviceProbeLogingV2S.Clear();
                }
                catch (Exception ex)
                {
                    // A failure while clearing is logged and swallowed, so the callback and the
                    // reset of isStopAll below still run.
                    Logger.Error(ex, "ClearTagDeviceProbeLogingV2S");
                }
            }
            // After a 10 ms pause, the panel callback is invoked with two nulls, and only when one
            // is set.
            if (setPenlBGDelegate != null)
            {
                Thread.Sleep(10);
                setPenlBGDelegate(null, null);
            }
            isStopAll = false;
        }
        /// <summary>
        /// 保存设备信息Xml格式
        /// </summary>
        /// <param name="path"></param>
        /// <param name="strorageDeviceInfoList"></param>
        public void SaveXml(string path, List<StrorageDeviceInfo> strorageDeviceInfoList)
        {
            // The folder is created even when the list is empty or null; in that case nothing else
            // happens.
            string dir = System.IO.Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (strorageDeviceInfoList != null && strorageDeviceInfoList.Count > 0)
            {
                // Read-modify-write: existing records are decoded from the file, or a new list is
                // used when decoding yields null. The new records are appended, and the whole file
                // is rewritten.
                StrorageDeviceList ret = XmlHelper.DecodeXML<StrorageDeviceList>(path);
                if (ret == null)
                {
                    ret = new StrorageDeviceList();
                }
                if (ret.equipmentModels == null)
                {
                    ret.equipmentModels = new List<StrorageDeviceInfo>();
                }
                ret.equipmentModels.AddRange(strorageDeviceInfoList);
                XmlHelper.SaveObjAsXml<StrorageDeviceList>(ret, path);
            }
        }
        /// <summary>
        /// 测试项
        /// </summary>
        /// <param name="obj"></param>
        public void TestitemFUN(object obj)
        {
            // NO must have at least four characters for the Substring check. An item starting with
            // "0002" that has a FileName is refused with an NG log and never run.
            TestitemModel testitemModel = obj as TestitemModel;
            if (testitemModel.NO.Substring(0, 4) == "0002" && !string.IsNullOrEmpty(testitemModel.FileName))
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_109"), BelnoLix.LogCategory.NG);
            }
            else if (!isOne)
            {
                // In all-device mode, some items only log a message, and the reset-style codes fan
                // out through the All helpers. Any other code is started on every device through
                // TestAllDevTestitem.
                switch (testitemModel.NO)
                {
                    case "00000008":
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_110"), BelnoLix.LogCategory.OK);
                        break;
                    case "00000011":
                        // On P2P devices the voice item is only logged, while other device types
                        // run the speaker test on every device.
                        if (Locator.Main.DevType == (int)DevCategory.P2P)
                        {
                            SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_111"), BelnoLix.LogCategory.OK);
                        }
                        else
                        {
                            TestVoiceSpeakAll(TagDeviceProbeLogingV2S, testitemModel);
                        }
                        break;
                    case "00000007":
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_112"), BelnoLix.LogCategory.OK);
                        break;
                    case "00000024":
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_113"), BelnoLix.LogCategory.OK);
                        break;
                    case "00000022":
                    case "00000055":
                    case "00000039":
                    case "00000032":
                    case "00000062":
                        SetResetAll(TagDeviceProbeLogingV2S, testitemModel);
                        break;
                    case "00000023":
                        GetFactoryDefaultV2All(TagDeviceProbeLogingV2S, testitemModel);
                        break;
                    case "00000009":
                        // Blank counts as allowed, so this reduces to "not 1 and not 6". For
                        // example, "" or "3" runs the item, while "6" logs NG and marks the item
                        // failed without testing.
                        if (string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType) || (!string.IsNullOrWhiteSpace(Locator.Main.CurLightBoardType) && (Locator.Main.CurLightBoardType != "1" && Locator.Main.CurLightBoardType != "6")))
                        {
                            TestAllDevTestitem(testitemModel);
                        }
                        else
                        {
                            SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_1"), LogCategory.NG);
                            testitemModel.IsPass = false;
                        }
                        break;
                    default:
                        TestAllDevTestitem(testitemModel);
                        break;
                }
            }
            else
            {
                // In single-device mode the device at DevIndex is used; if none is found, an NG
                // log is sent and nothing runs.
                tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = GettagDevice(TagDeviceProbeLogingV2S, DevIndex);
                if (tagDeviceProbeConfigV2Ex == null)
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Device_1"), LogCategory.NG);
                    return;
                }
                switch (testitemModel.NO)
                {
                    // 蓝牙地址
                    case "00000008":
                        SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_110"), BelnoLix.LogCategory.OK);
                        break;
                    case "00000011":
                        TestVoiceSpeak(tagDeviceProbeConfigV2Ex, testitemModel);
                        break;
                    case "00000024":
                        // In single mode this item performs a reset, while in all-device mode it
                        // only logs a message.
                        SetResetOne(tagDeviceProbeConfigV2Ex, testitemModel);
                        break;
                    case "00000022":
                    case "00000055":
                    case "00000039":
                    case "00000032":
                    case "00000062":
                        SetResetOne(tagDeviceProbeConfigV2Ex, testitemModel);
                        break;
                    case "00000023":
                        GetFactoryDefaultV2One(tagDeviceProbeConfigV2Ex, testitemModel);
                        break;
                    default:
                        TestOne(tagDeviceProbeConfigV2Ex, testitemModel);
                        break;
                }
            }
        }
        ///音量调节
        private void EventHandlerVolumeChange(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string MICVolume)
        {
            // The commands are sent through a new object built from the passed device.
            VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = new VideoNetSDK.tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2Exp);

            int iMICVolume;
            // A failed parse leaves 0, and 0 is replaced by 90. So "abc" or "0" gives 90, and "55"
            // gives 55.
            bool ret = int.TryParse(MICVolume, out iMICVolume);
            if (iMICVolume == 0)
            {
                iMICVolume = 90;
            }

            // A negative handle is treated as a lost connection, which is only logged and sends
            // nothing.
            if ((int)tagDeviceProbeConfigV2Ex.hUser >= 0)
            {
                if (Locator.Main.DevType == (int)DevCategory.P2P)
                {
                    // 读取 
                    int setStatus = TestItemHTTPHeler.Instance.ZWP2SetCUICommonConfig_Audio(tagDeviceProbeConfigV2Ex, iMICVolume);
                }
                else if (Locator.Main.DevType == (int)DevCategory.IPNC)
                {
                    int setStatus = TestItemHTTPHeler.Instance.SetCUICommonConfig_Audio(tagDeviceProbeConfigV2Ex, iMICVolume);
                }
            }
            else
            {
                Logger.Info("连接异常 EventHandlerVolumeChange");
            }
        }
        /// <summary>
        /// ptz执行向上
        /// </summary>
        /// <param name="sender"></param>
        public void PTZUp(Object sender)
        {
            // The call is ignored while isPTZSustain is set. Otherwise command 0 is sent, and a
            // speed text that cannot be parsed becomes speed 0.
            if (isPTZSustain)
            {
                return;
            }
            int PTZspeed = 0;
            int.TryParse(sender.ToString(), out PTZspeed);
            if (!isOne)
            {
                SetPTZAll(TagDeviceProbeLogingV2S, 0, PTZspeed);
            }
            else
            {
                tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = GettagDevice(TagDeviceProbeLogingV2S, DevIndex);
                if (tagDeviceProbeConfigV2Ex == null)
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Device_1"), LogCategory.NG);
                    return;
                }
                SetPTZ(tagDeviceProbeConfigV2Ex, 0, PTZspeed);
            }
        }

        /// <summary>
        /// ptz执行
        /// </summary>
        /// <param name="sender"></param>
        public void PTZDown(int inParam1, Object sender)
        {
            if (isPTZSustain)
            {
                // In sustain mode, a stored PTZPara2 between 21 and 24 is first re-sent as command
                // 0 to every device, even when only one device is selected.
                if (PTZPara2 > 20 && PTZPara2 < 25)
                {
                    SetPTZAll(TagDeviceProbeLogingV2S, 0, PTZPara2);
                }
            }
            int PTZspeed = 0;
            int.TryParse(sender.ToString(), out PTZspeed);
            if (!isOne)
            {
                SetPTZAll(TagDeviceProbeLogingV2S, inParam1, PTZspeed);
            }
            else
            {
                tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = GettagDevice(TagDeviceProbeLogingV2S, DevIndex);
                if (tagDeviceProbeConfigV2Ex == null)
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_Device_1"), LogCategory.NG);
                    return;
                }

                SetPTZ(tagDeviceProbeConfigV2Ex, inParam1, PTZspeed);
            }
            // Afterwards, a speed of 21 to 24 is stored for the next call. For example, with
            // PTZPara2 22, inParam1 3 and sender "23", this call sends (0, 22) to all devices,
            // then (3, 23), and stores 23.
            if (isPTZSustain)
            {
                if (PTZspeed > 20 && PTZspeed < 25)
                {
                    PTZPara2 = PTZspeed;
                }
            }
        }
        #region 全部测试
        /// <summary>
        /// 全部项
        /// </summary>
        private void TestAllTestitem()
        {
            // The pseudo item "00000000" goes first because TestAllDevTestitemFun treats it as the
            // start of a run and sets isTest and isTestPass back to true on each device.
            TestitemModel testitemModelN = new TestitemModel();
            testitemModelN.NO = "00000000";
            TestAllDevTestitem(testitemModelN);
            bool IsImportDevSetValue = false;
            foreach (TestitemModel testitemModel in TestitemModelCollection)
            {
                // Items starting with "0001" that have a FileName always run. Other items run only
                // for the listed codes, and every other code is skipped.
                if (testitemModel.NO.Substring(0, 4) == "0001" && !string.IsNullOrEmpty(testitemModel.FileName))
                {
                    TestAllDevTestitem(testitemModel);
                }
                else
                {
                    switch (testitemModel.NO)
                    {
                        case "00000001":
                            TestAllDevTestitem(testitemModel);
                            break;
                        // 蓝牙地址
                        case "00000002":
                            TestAllDevTestitem(testitemModel);
                            break;
                        // sim数据
                        case "00000003":
                            TestAllDevTestitem(testitemModel);
                            break;
                        // sim数据
                        case "00000004":
                            TestAllDevTestitem(testitemModel);
                            break;
                        //IMSI
                        case "00000005":
                            TestAllDevTestitem(testitemModel);
                            break;
                        //IMSI
                        case "00000006":
                            TestAllDevTestitem(testitemModel);
                            break;
                        // 型号
                        case "00000042":
                            TestAllDevTestitem(testitemModel);
                            break;
                        default:
                            continue;
                    }

                }
            }
            // This runs as soon as the tasks have been started.
            foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2 in TagDeviceProbeLogingV2S)
            {
                tagDeviceProbeConfigV2.isTest = false;
            }
        }
        /// <summary>
        /// 全部设备单个测试项启动
        /// </summary>
        /// <param name="testitemModel"></param>
        private void TestAllDevTestitem(TestitemModel testitemModel)
        {
            // Starts one task per device with 150 ms between starts, so starting four devices
            // takes about 600 ms. The tasks are not awaited, and all of them share the same item
            // object.
            foreach (tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp in TagDeviceProbeLogingV2S)
            {
                tagDeviceTestitem tagDeviceTestitems = new tagDeviceTestitem();
                tagDeviceTestitems.tagDeviceProbeConfigV2Exp = tagDeviceProbeConfigV2Exp;
                tagDeviceTestitems.testitemModel = testitemModel;
                CancellationToken token = new CancellationToken(false);
                Task task = Task.Factory.StartNew(TestAllDevTestitemFun, tagDeviceTestitems, token);
                Thread.Sleep(150);
            }
        }
        public void TestAllDevTestitemFun(object tagDeviceTestitem)
        {

            tagDeviceTestitem deviceTestitem = tagDeviceTestitem as tagDeviceTestitem;
            tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp = deviceTestitem.tagDeviceProbeConfigV2Exp;
            TestitemModel testitemModelp = deviceTestitem.testitemModel;
            // The reset item marks the device as tested and passing, so the isTestPass flag that
            // WriteDataOne reads reflects only items run since this reset.
            if (testitemModelp.NO == "00000000")
            {
                tagDeviceProbeConfigV2Exp.isTest = true;
                tagDeviceProbeConfigV2Exp.isTestPass = true;
            }
            bool passed = TestOne(tagDeviceProbeConfigV2Exp, testitemModelp);
            // One failed item makes the device fail until the next reset run. It also paints the
            // shared item with the Bt_Key3 brush, logs the failure and writes a failure record.
            if (!passed)
            {
                tagDeviceProbeConfigV2Exp.isTestPass = false;
                testitemModelp.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush;
                SendLog(tagDeviceProbeConfigV2Exp.StrIndex + testitemModelp.Name + ToolCore.LangHelper.GetResource("ToolCore_ToolStatics_Fail"), BelnoLix.LogCategory.NG);
                Locator.Main.writeTestResultModelFail(tagDeviceProbeConfigV2Exp, testitemModelp);
            }
            else
            {
                if (tagDeviceProbeConfigV2Exp.isTest && tagDeviceProbeConfigV2Exp.isTestPass) tagDeviceProbeConfigV2Exp.isTestPass = true;
            }
        }

        #endregion 全部测试
    }
}
