/*
 * Drives checks on devices under test over two transports: HTTP on port 80 through
 * HttpRequestHelper with the shared userName and password, and raw request text tunnelled through
 * ZWP2PVNClient calls on the probe's hUser handle. Many XML setters send a GET or PUT and return
 * the first ResponseStatus statusCode, or -1 on failure. Test items go as JSON to /System/DevTest:
 * TestitemModelToStr builds the body, and GetDevTestData or GetDevTestDataP2P turn the reply into
 * a pass flag and a result object. Tunnelled replies are copied from the native buffer, decoded as
 * ASCII and trimmed at "<?xml", "{" or "[". Credentials come from SetUesr on the single Instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using ZXing; //https://github.com/zxing/zxing/releases
using ToolModels;
using VideoNetSDK;
using static VideoNetSDK.GlobalMembersZWP2PVNClient;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Runtime.InteropServices;


namespace ToolCore
{
    /// <summary>
    /// The private constructor makes Instance the only way to get this object, so every caller
    /// shares it. That means all callers also share the userName and password fields, and a SetUesr
    /// call changes the credentials for every later request from anywhere in the tool.
    /// </summary>
    public class TestItemHTTPHeler
            {
            // 静态只读字段，用于线程安全
            private static object _sLock = new object();
            // 静态字段，保存唯一实例
            private static TestItemHTTPHeler _instance;
            /// <summary>
            /// 获取单例实例
            /// </summary>
            public static TestItemHTTPHeler Instance
            {
                get
                {
                    // 双重检查锁定
                    if (_instance == null)
                    {
                        lock (_sLock)
                        {
                            // This second test runs inside the lock. Two threads that both saw
                            // null before the lock would otherwise each build an instance, and the
                            // later assignment would replace the one the first caller already
                            // holds. Once the instance exists, the outer test lets reads skip the
                            // lock entirely.
                            if (_instance == null)
                            {
                                _instance = new TestItemHTTPHeler();
                            }
                        }
                    }
                    return _instance;
                }
            }

            // 构造函数设为私有，防止外部实例化
            private TestItemHTTPHeler()
            {
            }

        // 使用 "GB2312" 编码
        private const string GB2312Code = "GB2312";

        /// <summary>
        /// These credentials are passed to every HttpRequestHelper call in this class; the
        /// tunnelled ZWP2PVNClient requests do not carry them. GB2312Code above is the encoding
        /// name given to the XML GET and PUT calls. The DevTest JSON posts, the uploads and some
        /// PUTs pass "Default" instead, and the AlgoCustom calls pass "UTF8".
        /// </summary>
        public string userName = "admin";
        public string password = "";
        /// <summary>
        /// Replaces both credentials at once without checking them. No copy of the old pair is
        /// kept, so the next request from any caller authenticates with the new values.
        /// </summary>
        public void SetUesr(string User, string pssw)
        {
            userName = User;
            password = pssw;
        }
        /// <summary>
        /// 获取磁盘列表
        /// </summary>
        public ObservableCollection<DiskModel> GetDiskAsync(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Runs synchronously despite its name. It sends one GET to /Disk, then builds one
            // DiskModel per Disk element in the XML reply, copying all nine children as text. The
            // collection is returned on every path: empty, or holding the disks read before a
            // failure.
            ObservableCollection<DiskModel> observableCollections = new ObservableCollection<DiskModel>();
            try
            {

                // m_bytDevIP is a byte buffer decoded as UTF-8. The padding NUL characters after
                // the address text survive decoding and are stripped here; left in place, they
                // would end up inside the URL host.
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Disk"), userName, password, ContentType.octetstream, GB2312Code);
                // XDocument.Parse throws on an empty or non-XML reply. The catch below logs it,
                // and the caller gets an empty collection.
                var data = XDocument.Parse(strjson);
                var elements = from t in data.Descendants("Disk")
                               select new
                               {
                                   DiskID = t.Element("DiskID").Value,
                                   DiskTypeName = t.Element("DiskTypeName").Value,
                                   TotalCapacity = t.Element("TotalCapacity").Value,
                                   AvailableCapacity = t.Element("AvailableCapacity").Value,
                                   DiskStorageType = t.Element("DiskStorageType").Value,
                                   DiskStorageAttribute = t.Element("DiskStorageAttribute").Value,
                                   PictureCapacityPercent = t.Element("PictureCapacityPercent").Value,
                                   RecordCapacityPercent = t.Element("RecordCapacityPercent").Value,
                                   DiskFormatStatus = t.Element("DiskFormatStatus").Value,
                               };

                // A query expression is never null, so this branch always runs. The projection
                // above is lazy, so the element reads happen during this foreach. A Disk element
                // missing any of its nine children therefore throws here, after the earlier disks
                // were already added.
                if (elements != null)
                {
                    DiskModel diskModel;
                    foreach (var element in elements)
                    {
                        diskModel = new DiskModel();
                        diskModel.DiskID = element.DiskID;
                        diskModel.DiskTypeName = element.DiskTypeName;
                        diskModel.TotalCapacity = element.TotalCapacity;
                        diskModel.AvailableCapacity = element.AvailableCapacity;
                        diskModel.DiskStorageType = element.DiskStorageType;
                        diskModel.DiskStorageAttribute = element.DiskStorageAttribute;
                        diskModel.PictureCapacityPercent = element.PictureCapacityPercent;
                        diskModel.RecordCapacityPercent = element.RecordCapacityPercent;
                        diskModel.DiskFormatStatus = element.DiskFormatStatus;
                        observableCollections.Add(diskModel);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return observableCollections;
        }
        /// <summary>
        /// WiFi接入点列表
        /// </summary>
        public ObservableCollection<WIFIAccessModel> GetWIFIAccessAsync(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Follows the same steps as GetDiskAsync against
            // /Network/Interfaces/2/WIFIAccessPointList?Mode=1. It produces one WIFIAccessModel
            // per WIFIAccessPoint element, with seven text fields each.
            ObservableCollection<WIFIAccessModel> observableCollections = new ObservableCollection<WIFIAccessModel>();

            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Network/Interfaces/2/WIFIAccessPointList?Mode=1"), userName, password, ContentType.octetstream, GB2312Code);
                // An empty reply skips parsing, so it yields an empty list with no log entry. The
                // same reply would be logged as a parse error by GetDiskAsync.
                if (!string.IsNullOrEmpty(strjson))
                {
                    var data = XDocument.Parse(strjson);
                    var elements = from t in data.Descendants("WIFIAccessPoint")
                                   select new
                                   {
                                       ID = t.Element("ID").Value,
                                       SSID = t.Element("SSID").Value,
                                       MACAddress = t.Element("MACAddress").Value,
                                       SignalValue = t.Element("SignalValue").Value,
                                       Authentication = t.Element("Authentication").Value,
                                       EncryptType = t.Element("EncryptType").Value,
                                       WirelessMode = t.Element("WirelessMode").Value,
                                   };

                    if (elements != null)
                    {
                        WIFIAccessModel wIFIAccessModel;
                        foreach (var element in elements)
                        {
                            wIFIAccessModel = new WIFIAccessModel();
                            wIFIAccessModel.ID = element.ID;
                            wIFIAccessModel.SSID = element.SSID;
                            wIFIAccessModel.MACAddress = element.MACAddress;
                            wIFIAccessModel.SignalValue = element.SignalValue;
                            wIFIAccessModel.Authentication = element.Authentication;
                            wIFIAccessModel.EncryptType = element.EncryptType;
                            wIFIAccessModel.WirelessMode = element.WirelessMode;
                            observableCollections.Add(wIFIAccessModel);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetWIFIAccessAsync");
            }
            return observableCollections;
        }
        /// <summary>
        /// 播放报警音频 提示   监听报警 0000005C
        /// </summary>
        public int GetTryListenAlarmAudioAsync(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads /Alarm/Alarmout/1 and PUTs the same document back unchanged with a 15 second
            // timeout, then returns the first statusCode from the reply. -1 means the GET, the
            // parse or the PUT failed, or the reply carried no ResponseStatus.
            int i = -1;
            try
            {

                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/Alarm/Alarmout/1");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url1, userName, password, ContentType.octetstream, GB2312Code);
                // The parsed document is kept as it is, so the PUT body below is exactly what the
                // device returned.
                XDocument strxmlsource1 = XDocument.Parse(strjson1);//原始数据

                //设置数据
                XDocument strxmlsource = XDocument.Parse(HttpRequestHelper.HttpPostRequest(url1, strxmlsource1, userName, password, "PUT", ContentType.applicationxml, GB2312Code, 15000));
                try
                {

                    // Only the first ResponseStatus counts, because of the break. A ResponseStatus
                    // without statusCode throws inside this inner try, which swallows it silently
                    // and leaves i at -1.
                    var data1 = from t in strxmlsource.Descendants("ResponseStatus")
                                select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        foreach (var a in data1)
                        {
                            // int.TryParse writes 0 to i when the text is not a number. A
                            // non-numeric statusCode is therefore returned as 0, the same value as
                            // a reported 0. The same rule holds for every statusCode read in this
                            // class.
                            int.TryParse(a.statusCode, out i);
                            break;

                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetTryListenAlarmAudioAsync");
            }
            return i;

        }
        /// <summary>
        /// 播放报警音频：开始播放语音报警    
        /// </summary>
        public int GetListenAlarmAsync(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Sends an empty-body PUT to /System/TryListenAlarmAudio and returns its first
            // statusCode. The GET to /System/AudioAlarmConfig runs first; if it throws, the PUT is
            // skipped and the method returns -1.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");


                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/System/AudioAlarmConfig");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url1, userName, password, ContentType.octetstream, GB2312Code);

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(string.Format("http://{0}:80{1}", strDevIP, "/System/TryListenAlarmAudio"), "", userName, password,
                    "PUT", ContentType.applicationxml, GB2312Code, 15000);

                // A reply that is not XML, or a ResponseStatus without statusCode, goes to the
                // catch below and gives -1.
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 恢复出厂
        /// </summary>
        public int GetFactoryDefaultV2(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // PUTs a fixed ExtendContent document, with IsSimulateReset and IsLeaveFactory both
            // true, to the FactoryDefaultV2 path. Returns the first statusCode, or -1 on any
            // failure.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "//System/FactoryDefaultV2");
                XmlDocument doc = new XmlDocument();
                // LoadXml parses a constant string, so it cannot fail on caller input. The
                // XmlDocument itself is handed to HttpPostRequest as the body.
                doc.LoadXml("<ExtendContent><IsSimulateReset> true</IsSimulateReset><IsLeaveFactory>true</IsLeaveFactory></ExtendContent>");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, doc, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
    
        /// <summary>
        /// 恢复出厂
        /// </summary>
        public int GetFactoryDefaultV2(string strDevIP)
        {
            // Overload for callers that hold only an address string. NULs are stripped the same
            // way before the URL is built, and the request body and result rules match the
            // probe-based version.
            int i = -1;
            try
            {
                string url1 = string.Format("http://{0}:80{1}", strDevIP.Replace("\0", ""), "//System/FactoryDefaultV2");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<ExtendContent><IsSimulateReset> true</IsSimulateReset><IsLeaveFactory>true</IsLeaveFactory></ExtendContent>");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, doc, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 重启
        /// </summary>
        public int Get_Reboot(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Takes a DeviceConfigV2Ex, whose DevIP is already a string. Sends an empty PUT to
            // /System/Reboot and returns the first statusCode; a reply that is empty or not XML
            // makes the parse throw, giving -1.
            int i = -1;
            try
            {
                string strDevIP = tagDeviceProbeConfigV2Exp.DevIP.Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/System/Reboot");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, "", userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;

        }
        /// <summary>
        /// 设备配置_4G配置信息 
        /// </summary>
        public List<tagHK_4G_CARD_CFG> Get4GCardConfig(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads /Network/Interfaces/3/4GCardCfg and builds one config per _4GCardCfg element.
            // All eight children must exist, or the lazy projection throws during the loop,
            // leaving only the entries added before that point.
            List<tagHK_4G_CARD_CFG> cardConfigs = new List<tagHK_4G_CARD_CFG>();
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Network/Interfaces/3/4GCardCfg"), userName, password, ContentType.octetstream, GB2312Code);
                var data = XDocument.Parse(strjson);
                var elements = from t in data.Descendants("_4GCardCfg")
                               select new
                               {
                                   APNMode = t.Element("APNMode").Value,
                                   APNServer = t.Element("APNServer").Value,
                                   APNUserName = t.Element("APNUserName").Value,
                                   APNPassword = t.Element("APNPassword").Value,
                                   RegisterStatus = t.Element("RegisterStatus").Value,
                                   SignalVal = t.Element("SignalVal").Value,
                                   IPAddress = t.Element("IPAddress").Value,
                                   EnableModWander = t.Element("EnableModWander").Value,

                               };

                if (elements != null)
                {
                    tagHK_4G_CARD_CFG tagHK_4G_CARD_CFG;
                    foreach (var element in elements)
                    {
                        tagHK_4G_CARD_CFG = new tagHK_4G_CARD_CFG();
                        int APNMode = 0;
                        // APNMode and SignalVal are numbers on the model. Text that does not
                        // parse, such as an empty element, becomes 0 instead of an error.
                        int.TryParse(element.APNMode, out APNMode);
                        tagHK_4G_CARD_CFG.APNMode = APNMode;
                        tagHK_4G_CARD_CFG.strAPNServer = element.APNServer;
                        tagHK_4G_CARD_CFG.strAPNUserName = element.APNUserName;
                        tagHK_4G_CARD_CFG.strAPNPassword = element.APNPassword;
                        tagHK_4G_CARD_CFG.strAPNRegisterStatus = element.RegisterStatus;

                        int nSignalVal = 0;
                        int.TryParse(element.SignalVal, out nSignalVal);
                        tagHK_4G_CARD_CFG.nSignalVal = nSignalVal;
                        tagHK_4G_CARD_CFG.strIPAddress = element.IPAddress;
                        tagHK_4G_CARD_CFG.strEnableModWander = element.EnableModWander;


                        cardConfigs.Add(tagHK_4G_CARD_CFG);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return cardConfigs;
        }

        /// <summary>
        /// 4G信息
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <returns></returns>
        public tagHK_4G_CARD_INFO Get4GCardInfo(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {

            // Returns a new default instance without contacting the device.
            return new tagHK_4G_CARD_INFO();
        }
        /// <summary>
        /// 设备配置_网卡配置        
        /// </summary>
        public tagHKWhichNetcard GetNetworkCard(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads /Network/WhichNetworkCard and copies the NetcardType of the first WhichNetcard
            // element. When the reply has no such element, netcard is returned with its default
            // values untouched.
            tagHKWhichNetcard netcard = new tagHKWhichNetcard();
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Network/WhichNetworkCard"), userName, password, ContentType.octetstream, GB2312Code);
                var data = XDocument.Parse(strjson);
                // Descendants returns an empty sequence, never null, so this test always passes.
                // What actually decides the result is whether the foreach finds an element.
                if(data.Descendants("WhichNetcard") != null)
                {
                    var elements = from t in data.Descendants("WhichNetcard")

                        select t.Element("NetcardType").Value;
                    if (elements != null)
                    {
                        foreach (var element in elements)
                        {
                            // nValid becomes 0 only on this path. On every other path it keeps
                            // whatever value the constructor gave it.
                            netcard.nValid = 0;
                            netcard.strNetcardType = element;
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return netcard;
        }
        /// <summary>
        /// DVR格式化硬盘
        /// </summary>
        public int GetFormatCall(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Sends an empty-body PUT to /Record/Format/Call and returns the first statusCode, or
            // -1. The 15 second timeout applies only to waiting for the reply to this PUT.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/Record/Format/Call");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, "", userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 切换日夜模式测试
        /// </summary>
        public int GetDayorNight(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Flips the IrCutFilter setting and then puts it back. The GET text is edited as a
            // string and PUT; after a reported 0, the untouched original text is PUT again two
            // seconds later. The returned code comes from the restore PUT when the first PUT
            // reported 0, and from the first PUT otherwise.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/Images/1/IrCutFilter");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url1, userName, password, ContentType.applicationxml, GB2312Code);
                string IrCutFilter = strjson1;
                // This replaces text across the whole document: every "day" becomes "night",
                // including any other occurrence of that word. "day" is tested first, so text
                // holding both words is switched toward night. Text containing neither word is
                // sent back unchanged.
                if (strjson1.Contains("day"))
                {
                    IrCutFilter = strjson1.Replace("day", "night");
                }
                else if (strjson1.Contains("night"))
                {
                    IrCutFilter = strjson1.Replace("night", "day");
                }

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, IrCutFilter, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;

                    }
                }

                // Restore step: strjson1 still holds the text from the GET, so this PUT writes the
                // original mode back. i is overwritten with the restore's status, so a failed
                // restore is what the caller sees.
                if (i == 0)
                {
                    Thread.Sleep(2000);
                    strxmlsource = HttpRequestHelper.HttpPostRequest(url1, strjson1, userName, password, "PUT",
                   ContentType.applicationxml, GB2312Code, 15000);
                    data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        foreach (var a in data1)
                        {
                            int.TryParse(a.statusCode, out i);
                            break;

                        }
                    }
                }



            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 切换控制灯光
        /// </summary>
        public int GettLightingControl(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string LightingName)
        {
            // Briefly switches on one assistant interface. The AssistantInterface whose
            // AssistantInterfaceType equals LightingName gets Status Enable and the whole document
            // is PUT; 200 ms later Status is set to Disable and the document is PUT again. The
            // returned code comes from the enabling PUT. With no matching interface, nothing is
            // sent and -1 comes back.
            int i = -1;
            bool isSetIR = false;
            try
            {
                List<_HK_ASSISTANT_INTERFACE_CONTROL> _Assist = new List<_HK_ASSISTANT_INTERFACE_CONTROL>();
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/System/1/AssistantInterfaceControl");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url1, userName, password, ContentType.applicationxml, GB2312Code);
                XDocument strxmlsource1 = XDocument.Parse(strjson1);

                try
                {
                    // Edits the parsed XDocument in place, so the PUT below sends the full
                    // original document with only this one Status value changed. The type match is
                    // exact and case-sensitive.
                    foreach (XElement t in strxmlsource1.Descendants("AssistantInterface"))
                    {
                        if (t.Element("AssistantInterfaceType").Value == LightingName)
                        {
                            t.Element("Status").Value = "Enable";
                            isSetIR = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "GettLightingControl");
                    // Reached only when an AssistantInterface lacks its type or Status child. Any
                    // ResponseStatus in the same reply then supplies the code, and the last one
                    // wins because this loop has no break. isSetIR is still false at this point,
                    // so no PUT follows.
                    foreach (XElement t in strxmlsource1.Descendants("ResponseStatus"))
                    {
                        int.TryParse(t.Element("statusCode").Value, out i);
                    }
                }
                if (isSetIR)
                {
                    //设置第一个数据
                    string strjson = HttpRequestHelper.HttpPostRequest(url1, strxmlsource1, userName, password, "PUT",
                        ContentType.applicationxml, GB2312Code, 15000);

                    var data1 = from t in XDocument.Parse(strjson).Descendants("ResponseStatus")
                                select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        foreach (var a in data1)
                        {
                            int.TryParse(a.statusCode, out i);
                            break;
                        }
                    }

                    // The Disable pass reuses the same document and the same match rule, so it
                    // turns off exactly the interface switched on above. The second PUT's reply is
                    // parsed but not read. If it is not XML, the parse throws into the outer
                    // catch, and i keeps the enabling PUT's code.
                    Thread.Sleep(200);
                    foreach (XElement t in strxmlsource1.Descendants("AssistantInterface"))
                    {
                        if (t.Element("AssistantInterfaceType").Value == LightingName)
                        {
                            t.Element("Status").Value = "Disable";
                            isSetIR = true;
                            break;
                        }
                    }

                    XDocument.Parse(HttpRequestHelper.HttpPostRequest(url1, strxmlsource1, userName, password, "PUT",
                        ContentType.applicationxml, GB2312Code, 15000));
                }



            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }

        /// <summary>
        /// 线锁 远程开锁
        /// 远程开门
        /// </summary>
        public int Get_RemoteOpenDoor(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // PUTs a fixed OpenDoorInfo document with one ControlID to
            // /AccessGate/1/RemoteOpenDoor. Returns the first statusCode, or -1 on any failure.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/AccessGate/1/RemoteOpenDoor");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<OpenDoorInfo><ControlID>OpenDoor-20210423T120000</ControlID></OpenDoorInfo>");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, doc, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 	韦根外设联动测试  Get_WiegandTest
        /// </summary>
        public int Get_WiegandTest(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // PUTs a WiegandTestInfo document with TestData and a Timeout of 5 to /Wiegand/1/Test.
            // No statusCode is read from the reply, and a reply that is not XML throws and leaves
            // -1.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/Wiegand/1/Test");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<WiegandTestInfo><TestData>test</TestData><Timeout>5</Timeout></WiegandTestInfo>");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, doc, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("WiegandTestInfo")
                            select t;
                // i becomes 0 only when the reply carries a WiegandTestInfo element.
                if (data1.Any())
                {
                    i = 0;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        public int Get_CameraCalibration(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Distance)
        {
            // PUTs the calibration distance to /System/1/DoubleCameraCalibration and returns the
            // first statusCode, or -1.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/System/1/DoubleCameraCalibration");
                XmlDocument doc = new XmlDocument();
                // Distance is written as a plain integer: 150 gives <Distance>150</Distance>. Zero
                // and negative values are sent as they are.
                doc.LoadXml(string.Format("<DoubleCameraCalibrationInfo><Distance>{0}</Distance></DoubleCameraCalibrationInfo>", Distance));

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url1, doc, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }


        /// <summary>
        /// Runs one test item over HTTP. It POSTs the JSON from TestitemModelToStr to
        /// /System/DevTest and lets GetDevTestData decide pass or fail and fill obj. Returns false
        /// when the probe, its address bytes or its hUser handle is unusable, when the request
        /// throws, or when the reply fails the item's rule.
        /// </summary>
        public bool Get_DevTest(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out object obj)
        {
            bool success = false;
            obj = null;
            try
            {
                string data = TestitemModelToStr(testitemModel);

                // Both null checks must come before decoding, because Encoding.GetString throws on
                // a null array.
                if (tagDeviceProbeConfigV2Exp == null || (tagDeviceProbeConfigV2Exp != null && tagDeviceProbeConfigV2Exp.m_bytDevIP == null))
                {
                    return success;
                }


                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP);
                if (string.IsNullOrEmpty(strDevIP))
                {
                    return success;
                }

                // The reply timeout is 8 seconds for every item except 00000021, which gets 120000
                // ms (two minutes).
                int nTimeout = 8000;
                if (testitemModel.NO == "00000021")
                {
                    nTimeout = 120000;
                }
                strDevIP = strDevIP.Replace("\0", "");

                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DevTest");
                // This path is plain HTTP, yet a probe whose hUser equals IntPtr(-1) is still
                // refused before any request, the same guard Get_DevTestP2P applies.
                if (tagDeviceProbeConfigV2Exp.hUser == new System.IntPtr(-1))
                {
                    return success;
                }
                // A POST with a JSON content type and the "Default" encoding name instead of
                // GB2312.
                string strjson = HttpRequestHelper.HttpPostRequest(url, data, userName, password,
                    "POST", ContentType.json, "Default", nTimeout);

                try
                {

                    // Any failure to interpret the reply, including a body that is not JSON, is
                    // logged with the item number and the raw reply, and leaves success false.
                    success = GetDevTestData(strjson, tagDeviceProbeConfigV2Exp, testitemModel, out obj);
                    if (!success)
                    {
                        Logger.Info(strjson + "," + url + " ++" + testitemModel.NO);

                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Get_DevTest : " + testitemModel.NO + "," + strjson);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTest : " + testitemModel.NO);
            }
            return success;
        }
        /// <summary>
        /// NVR variant of Get_DevTest that takes a DeviceConfigV2Ex. It builds its own JSON instead
        /// of calling TestitemModelToStr, and posts it to /System/DevTest with the same timeouts
        /// and guards.
        /// </summary>
        public bool Get_DevTestNVR(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out object obj)
        {
            bool success = false;
            obj = null;
            try
            {
                JObject data = new JObject();
                data["Operate"] = "GET";
                data["MainCmd"] = testitemModel.NO;
                // Differs from TestitemModelToStr only in its exclusions: here only 00000013 is
                // kept out of the generic Param1 branch. Items 00020001 and 00000041 therefore do
                // send Param1 when Parameter1name is set and Parameter1 is above 0.
                if (!string.IsNullOrEmpty(testitemModel.Parameter1name) && testitemModel.Parameter1 > 0 && testitemModel.NO != "00000013")
                {
                    data["Param1"] = testitemModel.Parameter1;

                    if (testitemModel.NO == "00000033")
                    {
                        data["Param1"] = (float)(testitemModel.Parameter1Min / 10.0);
                        data["Param2"] = (float)(testitemModel.Parameter1Max / 10.0);
                    }
                }
                else if (testitemModel.NO == "00000033")
                {
                    data["Param1"] = (float)(testitemModel.Parameter1Min / 10.0);
                    data["Param2"] = (float)(testitemModel.Parameter1Max / 10.0);
                }
                else if (testitemModel.NO == "00000036")//更新deb包
                {
                    data["Param1"] = testitemModel.FileData;
                }
                else if (testitemModel.NO == "00000037")//13点灯
                {
                    data["Param1"] = (int)testitemModel.Parameter1;
                }
                else if (testitemModel.NO == "00000056")//7针RS485-A\B
                {
                    data["Param1"] = (int)testitemModel.Parameter1;
                }
                string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(data);



                if (tagDeviceProbeConfigV2Exp == null || (tagDeviceProbeConfigV2Exp != null && string.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.DevIP)))
                {
                    return success;
                }


                string strDevIP = tagDeviceProbeConfigV2Exp.DevIP;
                if (string.IsNullOrEmpty(strDevIP))
                {
                    return success;
                }

                int nTimeout = 8000;
                if (testitemModel.NO == "00000021")
                {
                    nTimeout = 120000;
                }
                strDevIP = strDevIP.Replace("\0", "");

                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DevTest");
                if (tagDeviceProbeConfigV2Exp.hUser == new System.IntPtr(-1))
                {
                    return success;
                }
                // The reply is only logged. success is never set after this point, so the method
                // returns false on every path and obj stays null.
                string strjson = HttpRequestHelper.HttpPostRequest(url, dataStr, userName, password,
                    "POST", ContentType.json, "Default", nTimeout);

                try
                {
                    if (!success)
                    {
                        Logger.Info(strjson + "," + url + " ++" + testitemModel.NO);

                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Get_DevTest : " + testitemModel.NO + "," + strjson);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTest : " + testitemModel.NO);
            }
            return success;
        }
        /// <summary>
        /// Builds the /System/DevTest request body shared by Get_DevTest and Get_DevTestP2P. Every
        /// body has Operate "GET" and MainCmd set to the item number. Param1 and Param2 are added
        /// by the if/else chain below, in which at most one branch applies.
        /// </summary>
        public string TestitemModelToStr(TestitemModel testitemModel)
        {
            JObject data = new JObject();
            data["Operate"] = "GET";
            data["MainCmd"] = testitemModel.NO;

            // Generic branch: Param1 carries Parameter1 unchanged when the item has a parameter
            // name and a positive value. Items 00000013, 00020001 and 00000041 never take this
            // branch. For example, item 00000037 with Parameter1name set and Parameter1 = 5 lands
            // here, not in the 00000037 branch further down.
            if (!string.IsNullOrEmpty(testitemModel.Parameter1name) && testitemModel.Parameter1 > 0 &&
                testitemModel.NO != "00000013" && testitemModel.NO != "00020001" && testitemModel.NO != "00000041")
            {
                data["Param1"] = testitemModel.Parameter1;
                if (testitemModel.NO == "00000033")
                {
                    // Item 00000033 replaces Param1 with two limits divided by ten and cast to
                    // float. Parameter1Min 110 and Parameter1Max 130 become Param1 11.0 and Param2
                    // 13.0.
                    data["Param1"] = (float)(testitemModel.Parameter1Min / 10.0);
                    data["Param2"] = (float)(testitemModel.Parameter1Max / 10.0);
                }
            }
            else if (testitemModel.NO == "00000033")
            {
                // The branches from here down run only when the generic test failed, for example
                // because Parameter1 is 0 or less or the name is empty. Item 00000033 still sends
                // its scaled limits in that case.
                data["Param1"] = (float)(testitemModel.Parameter1Min / 10.0);
                data["Param2"] = (float)(testitemModel.Parameter1Max / 10.0);
            }
            else if (testitemModel.NO == "00000036")
            {
                // Item 00000036 sends the file content as Param1, whatever Parameter1 holds.
                data["Param1"] = testitemModel.FileData;
            }
            else if (testitemModel.NO == "00000037")
            {
                // Items 00000037 and 00000056 reach these branches only when Parameter1 is not
                // positive or there is no parameter name; they then send Parameter1 cast to int.
                // Items 00000013, 00020001 and 00000041 match no branch here and get no Param1 at
                // all.
                data["Param1"] = (int)testitemModel.Parameter1;
            }
            else if (testitemModel.NO == "00000056")
            {
                data["Param1"] = (int)testitemModel.Parameter1;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(data);
        }



        /// <summary>
        /// Interprets a /System/DevTest JSON reply received over the P2P tunnel. The reply must be
        /// an object whose code converts to 200; TestitemModel.NO then selects which data fields
        /// decide success and what obj holds. Exceptions such as a missing code or data object are
        /// not caught here and reach Get_DevTestP2P.
        /// </summary>
        private bool GetDevTestDataP2P(string strjson, tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out object obj)
        {
            bool success = false;
            obj = null;
            // The cast throws InvalidCastException when the text is JSON but not an object, such
            // as an array. A JSON null literal gives null and returns false.
            JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strjson);
            if (reply == null) { return false; }
            var data = "";
            if (ToolStatics.stringToInt(reply["code"].ToString()) == 200)
            {
                // These three items pass on code 200 alone. The data object is not consulted, and
                // obj stays null.
                if (testitemModel.NO == "00000012" || testitemModel.NO == "00000016" || testitemModel.NO == "00000000")
                {
                    success = true;
                }
                else if (testitemModel.NO == "00000005")
                {
                    // Disklist is a JSON array that DiskModels turns into DiskModel entries. The
                    // item passes only with at least one disk, and obj then holds the collection.
                    // A missing data object makes this line throw.
                    if (reply["data"]["Disklist"] != null)
                    {
                        data = reply["data"]["Disklist"].ToString();
                        ObservableCollection<DiskModel> diskModels = DiskModels(data);
                        if (diskModels != null && diskModels.Count > 0)
                        {
                            success = true;
                            obj = diskModels;
                        }
                    }
                }
                else if (testitemModel.NO == "00000006")
                {
                    // This item reads IPAddress.MACAddress at the top level of the reply, not
                    // under data. A non-empty MAC passes, and obj becomes a WIFIAccessModel with
                    // only MACAddress set.
                    if (reply["IPAddress"]["MACAddress"] != null)
                    {
                        data = reply["IPAddress"]["MACAddress"].ToString();
                        WIFIAccessModel wIFIAccessModel = new WIFIAccessModel() { };
                        if (!string.IsNullOrEmpty(data))
                        {
                            wIFIAccessModel.MACAddress = data;
                            success = true;
                            obj = wIFIAccessModel;
                        }
                    }
                }
                else if (testitemModel.NO == "00000017")
                {
                    success = false;
                    // 4G card item. AccessPoint is itself JSON text, parsed by Card4GInfoModels,
                    // which returns an instance for any JSON object. A usable IMEI (non-empty and
                    // not "No Sim Card") passes directly and also copies the module version into
                    // the probe.
                    if (reply["data"]["AccessPoint"] != null)
                    {
                        data = reply["data"]["AccessPoint"].ToString();

                        tagHK_4G_CARD_INFO cardInfo = Card4GInfoModels(data);
                        if (cardInfo != null && !string.IsNullOrEmpty(cardInfo.szIMEI) && cardInfo.szIMEI != "No Sim Card")
                        {
                            success = true;
                            obj = cardInfo;
                            tagDeviceProbeConfigV2Exp.sz4GmoduleVersion = cardInfo.s4GModuleVersion;
                        }
                        else  //3.0以上才有多一个参数
                        {
                            // Fallback when the first reply has no usable IMEI. A second request
                            // for item 00000019 goes through Get_DevTest4GCardP2P with times 1, so
                            // it may retry once after 800 ms. When its IMEI is usable, its IMEI,
                            // IMSI and ICCID are copied into cardInfo.
                            ToolModels.Card4GInfo card4GInfo = null;
                            TestitemModel t2 = new TestitemModel();
                            t2.NO = "00000019";
                            int nCode;
                            // success takes the fallback call's return value. If that call reports
                            // true but its IMEI is unusable, success stays true while obj remains
                            // null.
                            success = Instance.Get_DevTest4GCardP2P(tagDeviceProbeConfigV2Exp, t2, out card4GInfo, out nCode, 1);
                            if (card4GInfo != null && !string.IsNullOrEmpty(card4GInfo.strIMEI) && card4GInfo.strIMEI != "No Sim Card")
                            {
                                success = true;
                                cardInfo.szIMEI = card4GInfo.strIMEI;
                                cardInfo.szIMSI = card4GInfo.strIMSI;
                                // A non-blank ICCID from the first reply is kept; only a blank one
                                // is filled from the fallback.
                                if (string.IsNullOrWhiteSpace(cardInfo.strICCID))
                                {
                                    cardInfo.strICCID = card4GInfo.strICCID;
                                }
                                
                                obj = cardInfo;
                            }
                        }
                    }
                }
                else if (testitemModel.NO == "00000033")// RS485或 RS232电源电压
                {
                    // Items 00000033 and 00000041 share one rule. data.isPass decides success, and
                    // the ePowerVoltage text, when present, is returned in obj whether or not the
                    // item passed.
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["ePowerVoltage"] != null)
                    {
                        obj = reply["data"]["ePowerVoltage"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000041")
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["ePowerVoltage"] != null)
                    {
                        obj = reply["data"]["ePowerVoltage"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000034")
                {
                    // Same shape as 00000033, with chipid as the text returned in obj.
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["chipid"] != null)
                    {
                        obj = reply["data"]["chipid"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000042")//升级地址检测
                {
                    // Item 00000042 needs isPass and an info text containing ".com". An info value
                    // without that substring, or no info at all, fails even when isPass is true.
                    // obj holds the info text whenever it exists.
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["info"] != null)
                    {
                        string strinfo = reply["data"]["info"].ToString();
                        obj = strinfo;
                        if (!strinfo.Contains(".com"))
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                else if (testitemModel.NO == "00020001")
                {
                    // Item 00020001 always passes on code 200, and it also passes in the non-200
                    // branch below. obj collects whichever of the five Bluetooth and WIFI fields
                    // are present; the others keep their defaults.
                    success = true;
                    PrinttQRcodeInfo printtQRcodeInfoNew = new PrinttQRcodeInfo();
                    if (reply["data"]["Bluetooth"] != null)
                    {
                        printtQRcodeInfoNew.Bluetooth = reply["data"]["Bluetooth"].ToString();
                    }

                    if (reply["data"]["NetworkType"] != null)
                    {
                        printtQRcodeInfoNew.NetworkType = reply["data"]["NetworkType"].ToString();
                    }
                    if (reply["data"]["WIFIband"] != null)
                    {
                        printtQRcodeInfoNew.WIFIband = reply["data"]["WIFIband"].ToString();
                    }
                    if (reply["data"]["WIFIspeed1"] != null)
                    {
                        printtQRcodeInfoNew.WIFIspeed1 = reply["data"]["WIFIspeed1"].ToString();
                    }
                    if (reply["data"]["WIFIspeed2"] != null)
                    {
                        printtQRcodeInfoNew.WIFIspeed2 = reply["data"]["WIFIspeed2"].ToString();
                    }
                    obj = printtQRcodeInfoNew;

                }

                else if (testitemModel.NO == "00000048" || testitemModel.NO == "00000049" || testitemModel.NO == "00000050" || testitemModel.NO == "00000051")
                {
                    // Items 00000048 to 00000051 share one result type. Fields absent from data
                    // keep their defaults, and success comes only from isPass, so a reply without
                    // isPass fails even though obj is filled.
                    AlgorithmInfo AlgorithmInfo = new AlgorithmInfo();
                    if (reply["data"]["isExistence"] != null)
                    {
                        AlgorithmInfo.isExistence = reply["data"]["isExistence"].ToString();
                    }
                    if (reply["data"]["nProgress"] != null)
                    {
                        int _nProgress = 0;
                        // Non-numeric progress text becomes 0 through int.TryParse.
                        int.TryParse(reply["data"]["nProgress"].ToString(), out _nProgress);
                        AlgorithmInfo.nProgress = _nProgress;
                    }
                    if (reply["data"]["iseffective"] != null)
                    {
                        AlgorithmInfo.iseffective = reply["data"]["iseffective"].ToString();
                    }
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    obj = AlgorithmInfo;

                }
                else if (testitemModel.NO == "00000023" && tagDeviceProbeConfigV2Exp.m_szTypeName.Length > 3 && tagDeviceProbeConfigV2Exp.m_szTypeName.Substring(0, 3).ToUpper() == "T4C")
                {// 测试TF卡 读写
                    // Item 00000023 passes on code 200 alone when the probe's m_szTypeName is at
                    // least four characters long and starts with T4C in any letter case. A bare
                    // "T4C" is too short and falls through to the generic isPass rule. A null
                    // m_szTypeName throws in the condition above.
                    success = true;
                }
                else if (testitemModel.NO == "00000052")  // 平台信息检测 已接入的平台信息
                {
                    // Item 00000052 starts from isPass, and the platform check below can then
                    // overturn it.
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["AccessPoint"] != null)
                    {
                        // The deserialize and cast run outside the inner try, so an AccessPoint
                        // that is not a JSON object throws to the caller.
                        JObject myAccessPoint = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reply["data"]["AccessPoint"].ToString());
                        try
                        {
                            if (myAccessPoint != null)
                            {
                                if (myAccessPoint["PlatformName"] != null)
                                {
                                    string strPlatformName = (myAccessPoint["PlatformName"]).ToString();
                                    // PlatformName must contain the first four characters of
                                    // m_bytP2PUUID; for a UID beginning with ABCD, a name without
                                    // ABCD fails and is logged. A UID shorter than four characters
                                    // throws in Substring, and the empty catch leaves success at
                                    // the isPass value.
                                    if (!strPlatformName.Contains(tagDeviceProbeConfigV2Exp.m_bytP2PUUID.Substring(0, 4)))
                                    {
                                        success = false;
                                        Logger.Info("平台信息与设备DID不匹配, PlatformName" + strPlatformName + ",UID:" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID);

                                    }
                                }

                            }
                        }
                        catch { }
                    }
                }
                else if (reply["data"]["isPass"] != null)
                {
                    // Every other item: data.isPass decides when present, and without it success
                    // stays false. A missing data object throws here.
                    success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                }
            }
            else
            {
                // Non-200 replies fail every item except 00020001. The code, the message and the
                // raw reply are logged.
                if (testitemModel.NO == "00020001")
                {
                    success = true;
                }
                Logger.Info(string.Format("{0},{1},{2}，++{3}", reply["code"], reply["message"], strjson, testitemModel.NO));
            }
            return success;
        }

        /// <summary>
        /// HTTP twin of GetDevTestDataP2P, called by Get_DevTest, with the same item rules. The
        /// differences: IMEI tests strip non-displayable characters first, the 4G fallback goes
        /// through Get_DevTest4GCard and always overwrites ICCID, the T4C test guards against a
        /// null probe or type name, and a non-200 reply is not logged here (Get_DevTest logs the
        /// raw reply on failure).
        /// </summary>
        private bool GetDevTestData(string strjson, tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out object obj)
        {
            bool success = false;
            obj = null;

            JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strjson);
            if (reply == null) { return false; }
            var data = "";
            if (ToolStatics.stringToInt(reply["code"].ToString()) == 200)
            {
                if (testitemModel.NO == "00000012" || testitemModel.NO == "00000016" || testitemModel.NO == "00000000")
                {
                    success = true;
                }
                else if (testitemModel.NO == "00000005")
                {
                    if (reply["data"]["Disklist"] != null)
                    {
                        data = reply["data"]["Disklist"].ToString();
                        ObservableCollection<DiskModel> diskModels = DiskModels(data);
                        if (diskModels != null && diskModels.Count > 0)
                        {
                            success = true;
                            obj = diskModels;
                        }
                    }
                }
                else if (testitemModel.NO == "00000006")
                {
                    if (reply["IPAddress"]["MACAddress"] != null)
                    {
                        data = reply["IPAddress"]["MACAddress"].ToString();
                        WIFIAccessModel wIFIAccessModel = new WIFIAccessModel() { };
                        if (!string.IsNullOrEmpty(data))
                        {
                            wIFIAccessModel.MACAddress = data;
                            success = true;
                            obj = wIFIAccessModel;
                        }
                    }
                }
                else if (testitemModel.NO == "00000017")
                {
                    success = false;
                    if (reply["data"]["AccessPoint"] != null)
                    {
                        data = reply["data"]["AccessPoint"].ToString();

                        tagHK_4G_CARD_INFO cardInfo = Card4GInfoModels(data);
                        // RemoveNonDisplayableChars is used only for the emptiness test. An IMEI
                        // made up solely of non-displayable characters counts as empty, but the
                        // stored szIMEI keeps the raw text.
                        if (cardInfo != null && !string.IsNullOrEmpty(ToolStatics.RemoveNonDisplayableChars(cardInfo.szIMEI)) && cardInfo.szIMEI != "No Sim Card")
                        {
                            success = true;
                            obj = cardInfo;
                            tagDeviceProbeConfigV2Exp.sz4GmoduleVersion = cardInfo.s4GModuleVersion;
                        }
                        else  //3.0以上才有多一个参数
                        {
                            ToolModels.Card4GInfo card4GInfo = null;
                            TestitemModel t2 = new TestitemModel();
                            t2.NO = "00000019";
                            int nCode;
                            // Fallback over HTTP for item 00000019. Its retry behaviour and code
                            // values are those of Get_DevTest4GCard.
                            success = Instance.Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, t2, out card4GInfo, out nCode, 1);
                            if (card4GInfo != null && !string.IsNullOrEmpty(ToolStatics.RemoveNonDisplayableChars(card4GInfo.strIMEI)) && card4GInfo.strIMEI != "No Sim Card")
                            {
                                success = true;
                                cardInfo.szIMEI = card4GInfo.strIMEI;
                                cardInfo.szIMSI = card4GInfo.strIMSI;
                                // ICCID is replaced by the fallback's value even when the first
                                // reply already had one.
                                cardInfo.strICCID = card4GInfo.strICCID;
                                obj = cardInfo;
                            }
                        }
                    }
                }
                else if (testitemModel.NO == "00000033")// RS485或 RS232电源电压
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["ePowerVoltage"] != null)
                    {
                        obj = reply["data"]["ePowerVoltage"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000041")
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["ePowerVoltage"] != null)
                    {
                        obj = reply["data"]["ePowerVoltage"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000034")
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["chipid"] != null)
                    {
                        obj = reply["data"]["chipid"].ToString(); ;
                    }
                }
                else if (testitemModel.NO == "00000042")//升级地址检测
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["info"] != null)
                    {
                        string strinfo = reply["data"]["info"].ToString();
                        obj = strinfo;
                        if (!strinfo.Contains(".com"))
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                else if (testitemModel.NO == "00020001")
                {
                    success = true;
                    PrinttQRcodeInfo printtQRcodeInfoNew = new PrinttQRcodeInfo();
                    if (reply["data"]["Bluetooth"] != null)
                    {
                        printtQRcodeInfoNew.Bluetooth = reply["data"]["Bluetooth"].ToString();
                    }

                    if (reply["data"]["NetworkType"] != null)
                    {
                        printtQRcodeInfoNew.NetworkType = reply["data"]["NetworkType"].ToString();
                    }
                    if (reply["data"]["WIFIband"] != null)
                    {
                        printtQRcodeInfoNew.WIFIband = reply["data"]["WIFIband"].ToString();
                    }
                    if (reply["data"]["WIFIspeed1"] != null)
                    {
                        printtQRcodeInfoNew.WIFIspeed1 = reply["data"]["WIFIspeed1"].ToString();
                    }
                    if (reply["data"]["WIFIspeed2"] != null)
                    {
                        printtQRcodeInfoNew.WIFIspeed2 = reply["data"]["WIFIspeed2"].ToString();
                    }
                    obj = printtQRcodeInfoNew;

                }

                else if (testitemModel.NO == "00000048" || testitemModel.NO == "00000049" || testitemModel.NO == "00000050" || testitemModel.NO == "00000051")
                {
                    AlgorithmInfo AlgorithmInfo = new AlgorithmInfo();
                    if (reply["data"]["isExistence"] != null)
                    {
                        AlgorithmInfo.isExistence = reply["data"]["isExistence"].ToString();
                    }
                    if (reply["data"]["nProgress"] != null)
                    {
                        int _nProgress = 0;
                        int.TryParse(reply["data"]["nProgress"].ToString(), out _nProgress);
                        AlgorithmInfo.nProgress = _nProgress;
                    }
                    if (reply["data"]["iseffective"] != null)
                    {
                        AlgorithmInfo.iseffective = reply["data"]["iseffective"].ToString();
                    }
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    obj = AlgorithmInfo;

                }
                else if (testitemModel.NO == "00000023" &&
                    tagDeviceProbeConfigV2Exp != null &&
                    !string.IsNullOrEmpty(tagDeviceProbeConfigV2Exp.m_szTypeName) &&
                    tagDeviceProbeConfigV2Exp.m_szTypeName.Length > 3 &&
                    tagDeviceProbeConfigV2Exp.m_szTypeName.Substring(0, 3).ToUpper() == "T4C")
                {// 测试TF卡 读写
                    // The extra null and empty checks above make a probe without a type name fall
                    // through to the generic isPass rule instead of throwing.
                    success = true;
                }
                else if (testitemModel.NO == "00000052")  // 平台信息检测 已接入的平台信息
                {
                    if (reply["data"]["isPass"] != null)
                    {
                        success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                    }
                    if (reply["data"]["AccessPoint"] != null)
                    {
                        JObject myAccessPoint = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reply["data"]["AccessPoint"].ToString());
                        try
                        {
                            if (myAccessPoint != null)
                            {
                                if (myAccessPoint["PlatformName"] != null)
                                {
                                    string strPlatformName = (myAccessPoint["PlatformName"]).ToString();
                                    if (!strPlatformName.Contains(tagDeviceProbeConfigV2Exp.m_bytP2PUUID.Substring(0, 4)))
                                    {
                                        success = false;
                                        Logger.Info("平台信息与设备DID不匹配, PlatformName" + strPlatformName + ",UID:" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID);

                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                else if (reply["data"]["isPass"] != null)
                {
                    success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                }
            }
            else
            {
                // Only item 00020001 passes without code 200, and nothing is logged here.
                if (testitemModel.NO == "00020001")
                {
                    success = true;
                }

            }
            return success;
        }
        /// <summary>
        /// Reduced body builder: Operate GET, MainCmd, and the generic Param1 rule with only item
        /// 00000013 excluded. It has none of the item-specific parameters that TestitemModelToStr
        /// adds.
        /// </summary>
        private string SetDevTestJson(TestitemModel testitemModel)
        {
            JObject data = new JObject();
            data["Operate"] = "GET";
            data["MainCmd"] = testitemModel.NO;
            if (!string.IsNullOrEmpty(testitemModel.Parameter1name) && testitemModel.Parameter1 > 0 &&
                            testitemModel.NO != "00000013")
            {
                data["Param1"] = testitemModel.Parameter1;
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// 设置wifi设置 "00020002" wifi连接
        /// </summary>
        public bool Get_DevTestEx(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, string wifiName, string wifiPass)
        {
            // Sends wifiName as Param1 and wifiPass as Param2, with Operate SET, to
            // /System/DevTest over HTTP with a 15 second timeout. The result is data.isPass
            // converted by ToolStatics.stringTobool. A JSON null reply returns false; a missing
            // field or a non-object reply is logged and also gives false.
            bool success = false;
            JObject data = new JObject();
            data["Operate"] = "SET";
            data["MainCmd"] = testitemModel.NO;
            data["Param1"] = wifiName;
            data["Param2"] = wifiPass;
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(data);

            string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

            string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DevTest");
            string strjson = HttpRequestHelper.HttpPostRequest(url, dataStr, userName, password,
                "POST", ContentType.json, "Default", 15000);
            try
            {
                JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strjson);

                if (reply == null) { return false; }

                int i = ToolStatics.stringToInt(reply["code"].ToString());
                success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTestEx");
            }

            return success;
        }
        /// <summary>
        /// 获取设备4G卡测试信息
        /// </summary>
        public bool Get_DevTest4GCard(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out ToolModels.Card4GInfo obj, out int code, int times = 1)
        {
            // Fetches 4G card details with Operate SET and Param1 from the item; obj carries the
            // parsed card and code explains a failure. code is -4 for a JSON null reply, -2 when
            // isPass stayed false through the retries, -3 when reading the reply threw, and the
            // device's own code for a non-200 reply. It stays 0 after an empty reply and after a
            // 200 reply, even when the card data proves incomplete.
            bool success = false;
            obj = null;
            code = 0;

            try
            {

                JObject data = new JObject();
                data["Operate"] = "SET";
                data["MainCmd"] = testitemModel.NO;
                data["Param1"] = testitemModel.Parameter1;
                string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(data);

                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DevTest");
                string strjson = HttpRequestHelper.HttpPostRequest(url, dataStr, userName, password, "POST", ContentType.json, "Default", 15000);


                try
                {

                    // An empty reply is not treated as an error here: the method returns false
                    // with code 0 and obj null.
                    if (!string.IsNullOrEmpty(strjson))
                    {
                        JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strjson);
                        if (reply == null)
                        {
                            code = -4;
                            return false;
                        }
                        int replyCode = ToolStatics.stringToInt(reply["code"].ToString());
                        if (replyCode == 200)
                        {
                            if (reply["data"]["isPass"] != null)
                            {
                                success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                                if (success)
                                {
                                    // When isPass is true, the card data decides. success becomes
                                    // SstCard4GInfoEx's result, which is false when IMEI or ICCID
                                    // is missing, and obj gets the parsed card whenever
                                    // SstCard4GInfoEx returns.
                                    success = SstCard4GInfoEx(reply["data"]["AccessPoint"].ToString(), (int)testitemModel.Parameter1, out obj);
                                }
                                else
                                {
                                    // Retry trace with the default times of 1: the first failure
                                    // sleeps 800 ms, times becomes 2 and the method calls itself.
                                    // A second failure makes times 3 and sets code -2. So each
                                    // outer call sends at most two requests.
                                    Thread.Sleep(800);
                                    times++;
                                    if (times >= 3)
                                    {
                                        code = -2;
                                        return false;
                                    }
                                    // The recursive call's result is not assigned to success, so this
                                    // call returns false even when the retry succeeds; only obj
                                    // and code carry the retry's outcome.
                                    Get_DevTest4GCard(tagDeviceProbeConfigV2Exp, testitemModel, out obj, out code, times);
                                    Logger.Info("250729Get_DevTest4GCard:::card4GInfo.nNetworkSignal isPass " + strjson);
                                }
                            }
                            Logger.Info("Get_DevTest4GCard:::card4GInfo.nNetworkSignal isPass " + strjson);

                        }
                        else
                        {
                            // A non-200 reply gives an empty Card4GInfo instead of null, and code
                            // carries the device's value.
                            code = replyCode;
                            Logger.Info("Get_DevTest4GCard::url:" + url + ":card4GInfo. isPass " + strjson);
                            obj = new ToolModels.Card4GInfo();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception while reading the reply, such as a missing data or AccessPoint
                    // field, sets code -3. Exceptions from the request itself go to the outer
                    // catch and leave code 0.
                    code = -3;// 解析失败
                    Logger.Error(e, "Get_DevTestEx");
                }


            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTestEx001");
            }
            return success;
        }

        /// <summary>
        /// Turns the AccessPoint JSON text into a Card4GInfo. Returns false when IMEI or ICCID ends
        /// up empty, or when a required field is missing. Text that is not a JSON object throws
        /// before the try.
        /// </summary>
        private bool SstCard4GInfoEx(string str, int workSignal, out ToolModels.Card4GInfo obj)
        {
            bool rs = true;
            JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(str);
            ToolModels.Card4GInfo card4GInfo = new ToolModels.Card4GInfo();
            try
            {
                // IMSI, ACT, Operator, Band, ICCID, CardStatus, NetworkStatus and NetworkSignal
                // must all exist. A missing one throws at its ToString, the catch sets false, and
                // the fields read before it stay filled.
                card4GInfo.strIMSI = (reply["IMSI"]).ToString();
                if (reply["IMEI"] != null)
                {
                    string strIMEI = (reply["IMEI"]).ToString();

                    // IMEI is kept only when it consists of exactly 15 or 16 digits.
                    // "123456789012345" is accepted, while "No Sim Card" or a value with spaces
                    // leaves strIMEI unset, which then makes the result false.
                    string pattern = "^[0-9]{15,16}$";
                    if (Regex.IsMatch(strIMEI, pattern))
                    {
                        card4GInfo.strIMEI = strIMEI;
                    }

                }

                card4GInfo.strACT = (reply["ACT"]).ToString();
                card4GInfo.strOperator = (reply["Operator"]).ToString();
                card4GInfo.strBand = (reply["Band"]).ToString();
                card4GInfo.strICCID = (reply["ICCID"]).ToString();
                card4GInfo.bCardStatus = ToolStatics.stringTobool(reply["CardStatus"].ToString());
                card4GInfo.bNetworkStatus = ToolStatics.stringTobool(reply["NetworkStatus"].ToString());
                // This parser always sets bNetworkConnection to false. GetStatus is optional and
                // keeps its default when absent.
                card4GInfo.bNetworkConnection = false;
                card4GInfo.nNetworkSignal = ToolStatics.stringToInt(reply["NetworkSignal"].ToString());
                if (reply["GetStatus"] != null)
                {
                    card4GInfo.GetStatus = ToolStatics.stringTobool(reply["GetStatus"].ToString());
                }
                if (string.IsNullOrEmpty(card4GInfo.strIMEI) || string.IsNullOrEmpty(card4GInfo.strICCID))
                {
                    rs = false;
                }

            }
            catch (Exception e)
            {
                rs = false;
                Logger.Error(e, "Get_DevTestEx");
            }
            finally
            {
                // The finally assigns obj whenever the method returns, so callers get the partly
                // filled card even when the result is false.
                obj = card4GInfo;
            }
            return rs;
        }
        /// <summary>
        /// 磁盘模型
        /// </summary>
        /// <param name="steJson"></param>
        /// <returns></returns>
        private ObservableCollection<DiskModel> DiskModels(string steJson)
        {
            // Converts a JSON array of disk objects into DiskModels. Every element must have all
            // nine keys. A missing key, or input that is not an array, throws, and with no catch
            // here the exception reaches GetDevTestData's caller.
            ObservableCollection<DiskModel> diskModels = new ObservableCollection<DiskModel>();
            var disks = (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(steJson);
            for (int i = 0; i < disks.Count; i++)
            {
                DiskModel diskModel = new DiskModel();
                diskModel.DiskID = disks[i]["DiskID"].ToString();
                diskModel.DiskTypeName = disks[i]["DiskTypeName"].ToString();
                diskModel.TotalCapacity = disks[i]["TotalCapacity"].ToString();
                diskModel.AvailableCapacity = disks[i]["AvailableCapacity"].ToString();
                diskModel.DiskStorageType = disks[i]["DiskStorageType"].ToString();
                diskModel.DiskStorageAttribute = disks[i]["DiskStorageAttribute"].ToString();
                diskModel.PictureCapacityPercent = disks[i]["PictureCapacityPercent"].ToString();
                diskModel.RecordCapacityPercent = disks[i]["RecordCapacityPercent"].ToString();
                diskModel.DiskFormatStatus = disks[i]["DiskFormatStatus"].ToString();
                diskModels.Add(diskModel);
            }
            return diskModels;
        }
        /// <summary>
        ///WiFi接入点列表 模型
        /// </summary>
        /// <param name="steJson"></param>
        /// <returns></returns>
        private ObservableCollection<WIFIAccessModel> WIFIAccessModels(string steJson)
        {
            // Same conversion for WIFI access points, with seven keys per element. A missing key
            // or input that is not an array throws to the caller.
            ObservableCollection<WIFIAccessModel> wIFIAccessModels = new ObservableCollection<WIFIAccessModel>();
            var accessPoints = (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(steJson);
            for (int i = 0; i < accessPoints.Count; i++)
            {
                WIFIAccessModel wIFIAccessModel = new WIFIAccessModel();
                wIFIAccessModel.ID = accessPoints[i]["ID"].ToString();
                wIFIAccessModel.SSID = accessPoints[i]["SSID"].ToString();
                wIFIAccessModel.MACAddress = accessPoints[i]["MACAddress"].ToString();
                wIFIAccessModel.SignalValue = accessPoints[i]["SignalValue"].ToString();
                wIFIAccessModel.Authentication = accessPoints[i]["Authentication"].ToString();
                wIFIAccessModel.EncryptType = accessPoints[i]["EncryptType"].ToString();
                wIFIAccessModel.WirelessMode = accessPoints[i]["WirelessMode"].ToString();
                wIFIAccessModels.Add(wIFIAccessModel);
            }
            return wIFIAccessModels;
        }
        /// <summary>
        /// wIFI模型IP地址
        /// </summary>
        /// <param name="steJson"></param>
        /// <returns></returns>
        private WIFIAccessModel WIFIPIAccessModels(string steJson)
        {
            // Reads IPAddress.MACAddress from a JSON object. A JSON null gives an empty model, and
            // a missing IPAddress key throws.
            var reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(steJson);
            var wIFIAccessModel = new WIFIAccessModel();
            if (reply != null)
            {
                wIFIAccessModel.MACAddress = reply["IPAddress"]["MACAddress"].ToString();
            }
            return wIFIAccessModel;
        }
        /// <summary>
        /// 4gCard模型
        /// </summary>
        /// <param name="steJson"></param>
        /// <returns></returns>
        private tagHK_4G_CARD_INFO Card4GInfoModels(string steJson)
        {
            // Parses the AccessPoint JSON into the card info type. For any JSON object it returns
            // an instance: a missing field is logged and the fields read so far are kept, so
            // callers must test szIMEI rather than null.
            tagHK_4G_CARD_INFO tagHK_4G_CARD_INFO = new tagHK_4G_CARD_INFO();
            JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(steJson);
            try
            {
                tagHK_4G_CARD_INFO.szIMSI = (reply["IMSI"]).ToString();
                // An SSID key takes priority and is stored into szIMEI without the digit check.
                // IMEI is used only when SSID is absent, and then only if it is 15 or 16 digits.
                if (reply["SSID"] != null)
                {
                    tagHK_4G_CARD_INFO.szIMEI = (reply["SSID"]).ToString();
                }
                else if (reply["IMEI"] != null)
                {
                    string strIMEI = (reply["IMEI"]).ToString();

                    string pattern = "^[0-9]{15,16}$";
                    if (Regex.IsMatch(strIMEI, pattern))
                    {
                        tagHK_4G_CARD_INFO.szIMEI = strIMEI;
                    }
                }
                tagHK_4G_CARD_INFO.szACT = (reply["ACT"]).ToString();
                tagHK_4G_CARD_INFO.szOperator = (reply["Operator"]).ToString();
                tagHK_4G_CARD_INFO.szBand = (reply["Band"]).ToString();
                tagHK_4G_CARD_INFO.strICCID = (reply["ICCID"]).ToString();
                // _4GModuleVersion is optional; when it is absent the field gets an empty string,
                // never null.
                if (reply["_4GModuleVersion"] != null)
                {
                    tagHK_4G_CARD_INFO.s4GModuleVersion = (reply["_4GModuleVersion"]).ToString();
                }
                else
                {
                    tagHK_4G_CARD_INFO.s4GModuleVersion = "";
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Card4GInfoModels()+" + steJson);
            }
            return tagHK_4G_CARD_INFO;
        }

        /// <summary>
        /// 设备配置_上传配置文件
        /// </summary>
        public int ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, eTransferFileType eTransferFileType, string FileData)
        {
            // Uploads a device configuration file over HTTP. It PUTs a form-like body to
            // /System/DeviceConfigFile and returns the first statusCode; non-zero codes are
            // logged, and BMP uploads are logged before and after the request.
            int i = -1;
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DeviceConfigFile");

                // The body is FileType=<enum number>&<FileData>, with FileData inserted as given.
                // An enum value of 3 with FileData "a=b" becomes "FileType=3&a=b".
                string data = string.Format("FileType={0}&{1}", transferFileType, FileData);
                if (eTransferFileType == eTransferFileType.TFT_BMPFILE)
                {
                    Logger.Info("BMP -上传");
                }

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url, data, userName, password, "PUT",
                    ContentType.json, "Default", 15000);
                if (eTransferFileType == eTransferFileType.TFT_BMPFILE)
                {
                    Logger.Info("BMP -" + strxmlsource);
                }
                // The request goes out with a JSON content type, but the reply is read as XML.
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        if (i == 0)
                        {
                            break;
                        }
                        Logger.Info(string.Format("a.statusCode:{0},nCode:{1}，URL：{2},strjson:{3}", a.statusCode, i, url, strxmlsource));
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        public int GetConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType eTransferFileType, out string strFile)
        {
            // Downloads a configuration file of the given type. On success it returns 0 with the
            // whole reply text in strFile; otherwise it returns -1 and strFile stays empty.
            int i = -1;
            strFile = "";
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                // The file type travels as a query parameter holding the enum's integer value, so
                // for example FileType=3 asks for the type numbered 3.
                string url = string.Format("http://{0}:80{1}?FileType={2}", strDevIP, "/System/DeviceConfigFile", transferFileType);
                string strjson = HttpRequestHelper.HttpGetRequest(url, userName, password, ContentType.octetstream, GB2312Code);
                // A configuration file is accepted only when the reply contains both the [system]
                // and [end] markers; the NVR parameter file (eTransferFileTypeCustomConfigFileAll,
                // NVRSetParameterControl1.WriteData) has neither and is known by its [NVR] section.
                // Otherwise it is logged and -1 is returned.
                bool isNVRFile = eTransferFileType == VideoNetSDK.eTransferFileType.eTransferFileTypeCustomConfigFileAll;
                if (!string.IsNullOrEmpty(strjson) && (isNVRFile ? strjson.Contains("[NVR]") : strjson.Contains("[system]") && strjson.Contains("[end]")))
                {
                    strFile = strjson;
                    i = 0;
                }
                else
                {
                    Logger.Info("uri:" + url + " \n -----strjson:" + strjson + " ----GetConfigurationUIDeviceConfigFileUpload");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            return i;
        }

        public void UpDataConfigurationINI(string strFilesrc, string strFilenew)
        {
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        public int GetConfigurationUIDeviceConfigFileUpload(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType eTransferFileType, out string strFile)
        {
            // DeviceConfigV2Ex overload: it sends the same GET, but accepts only text with both
            // the [system] and [end] markers, so it has no NVR-file case. A rejected reply is not
            // logged.
            int i = -1;
            strFile = "";
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);
                string strDevIP = tagDeviceProbeConfigV2Exp.DevIP.Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}?FileType={2}", strDevIP, "/System/DeviceConfigFile", transferFileType), userName, password, ContentType.octetstream, GB2312Code);
                if (!string.IsNullOrEmpty(strjson) && strjson.Contains("[system]") && strjson.Contains("[end]"))
                {
                    strFile = strjson;
                    i = 0;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            return i;
        }

        public int Get_NetworkWireless(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Returns 0 without contacting the device.
            return 0;
        }

        /// <summary>
        /// 获取无线网卡MAC地址
        /// </summary>
        public bool Get_WIFINetworkIPAddress(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, out object obj)
        {
            // Reads /Network/Interfaces/2/IPAddress and returns the MacAddress of the first
            // IPAddress element in obj. obj starts as an empty string, so a failure gives the
            // caller false and "".
            bool success = false;
            obj = "";
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Network/Interfaces/2/IPAddress"), userName, password, ContentType.octetstream, GB2312Code);
                try
                {
                    // The XML element is spelled MacAddress here, unlike the MACAddress key in the
                    // JSON replies. An IPAddress element without it throws, and the inner catch
                    // logs that.
                    var elements = from t in XDocument.Parse(strjson).Descendants("IPAddress")
                                   select new { MacAddress = t.Element("MacAddress").Value, };
                    if (elements != null)
                    {
                        foreach (var element in elements)
                        {
                            obj = element.MacAddress;
                            success = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "Get_WIFINetworkIPAddress");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }

        /// <summary>
        /// 设备配置_云台通用配置 速度
        /// </summary>
        public int SetCUICommonConfig_PTZSpeed(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Speed)
        {
            // Sets the PTZ speed by text substitution. The /PTZ/1/Config XML is read, the first
            // <Speed>n</Speed> tag with n from 1 to 10 is replaced by the requested value, and the
            // result is PUT back. Returns the first statusCode and logs non-zero codes.
            int i = -1;
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/PTZ/1/Config");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url, userName, password, ContentType.applicationxml, GB2312Code);
                string newConfig = strjson1;
                string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                // The closing tag is part of the match, so <Speed>1</Speed> does not match
                // <Speed>10</Speed>. A config holding <Speed>4</Speed> with Speed 7 sends
                // <Speed>7</Speed>. A current value outside 1 to 10 is left alone and the config
                // is PUT as read. Replace changes every occurrence of the matched tag.
                for (int nSpeed = 1; nSpeed <= 10; nSpeed++)
                {
                    string oldSpeed = string.Format("<Speed>{0}</Speed>", nSpeed);
                    if (strjson1.Contains(oldSpeed))
                    {
                        newConfig = strjson1.Replace(oldSpeed, newSpeedTag);
                        break;
                    }
                }

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url, newConfig, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        if (i == 0)
                        {
                            break;
                        }
                        Logger.Info(string.Format("a.statusCode:{0},nCode:{1}", a.statusCode, i));
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }

        /// <summary>
        /// P2P form of Get_DevTest. The same JSON body is wrapped into raw request text for
        /// /System/DevTest and sent through ZWP2PVNClient_TransferCGICommand on the probe's hUser
        /// handle; GetDevTestDataP2P then decides the result.
        /// </summary>
        public bool Get_DevTestP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out object obj)
        {
            bool success = false;
            obj = null;

            try
            {
                string data = TestitemModelToStr(testitemModel);

                // m_bytDevIP is not used by the tunnel, but a null buffer still ends the call
                // here.
                if (tagDeviceProbeConfigV2Exp == null || (tagDeviceProbeConfigV2Exp != null && tagDeviceProbeConfigV2Exp.m_bytDevIP == null))
                {
                    return success;
                }

                // ZWP2PVNClient_SetAttribute takes no handle, so the timeout applies to the client
                // as a whole, not to this request. Item 00000021 raises it to 120000 ms and every
                // other item sets 10000 ms; after 00000021 it is lowered to 5000 ms. Any other
                // tunnelled call made in the meantime runs under the same value.
                if (testitemModel.NO == "00000021")
                {
                    ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SDK_ATTRIBUTE_CLINET_TIMEOUT, 120000);
                }
                else
                {
                    ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SDK_ATTRIBUTE_CLINET_TIMEOUT, 10000);
                }

                // Hand-built request text: the request line, Connection and Content-Length
                // headers, a line holding application/json, a blank line, then the body.
                // Content-Length is data.Length, the number of characters in the body.
                string request = string.Format("POST {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "application/json{1}{1}" +
                    "{3}", "/System/DevTest", "\r\n", data.Length, data);

                string strjson = "";
                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);
                if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                {
                    return success;
                }
                // ppOutData receives a native buffer and datacount its length in bytes. The copy
                // below must happen before ZWP2PVNClient_ReleaseTransferCGIBuf is called on it.
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);

                // datacount sizes the managed copy. A count of zero gives an empty string, which
                // contains no '{', so success stays false.
                byte[] replyBytes = new byte[datacount];
                Marshal.Copy(ppOutData, replyBytes, 0, datacount);
                // Decoding as ASCII turns any non-ASCII byte into '?'.
                strjson = Encoding.ASCII.GetString(replyBytes);


                // The reply includes the response headers, so the JSON body is taken from the
                // first '{'. Without a '{', success stays false.
                int n = strjson.IndexOf("{");
                if (testitemModel.NO == "00000021")
                {
                    ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SDK_ATTRIBUTE_CLINET_TIMEOUT, 5000);
                }
                string tStr = "";

                if (n >= 0)
                {

                    tStr = strjson.Substring(n);

                    try
                    {
                        success = GetDevTestDataP2P(tStr, tagDeviceProbeConfigV2Exp, testitemModel, out obj);

                        if (!success)
                        {
                            Logger.Info(tStr + "," + request + " ++" + testitemModel.NO);

                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Info(strjson + "\n" + tStr);
                        Logger.Error(e, "Get_DevTestP2P : " + testitemModel.NO);
                    }
                    finally
                    {
                        ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTestP2P : " + testitemModel.NO);
            }
            return success;
        }

        public tagHKWhichNetcard GetNetworkCardP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // P2P form of GetNetworkCard. It tunnels a Get of /Network/WhichNetworkCard and reads
            // the first NetcardType from the XML part of the reply; the result keeps its defaults
            // when nothing is found.
            tagHKWhichNetcard netcard = new tagHKWhichNetcard();
            try
            {


                string request = string.Format("Get {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "Content-Type: text/html,charset=utf-8{1}{1}", "/Network/WhichNetworkCard", "\r\n", 0);
                string strjson = "";

                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);
                // The buffer is released only when no exception occurs before the release call below.
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);


                // The XML body is taken from "<?xml" onward. A reply without an XML declaration is
                // ignored, even if it contains XML.
                int n = strjson.IndexOf("<?xml");


                if (n >= 0)
                {


                    var data = XDocument.Parse(strjson.Substring(n));
                    if (data.Descendants("WhichNetcard") != null)
                    {
                        var elements = from t in data.Descendants("WhichNetcard")

                                       select t.Element("NetcardType").Value;
                        if (elements != null)
                        {
                            foreach (var element in elements)
                            {
                                netcard.nValid = 0;
                                netcard.strNetcardType = element;
                                break;
                            }
                        }
                    }
                }

                ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return netcard;
        }

        /// <summary>
        /// 设备配置_上传配置文件
        ///  (出产页面 调用默认设备)
        /// </summary>
        public int ConfigurationUIDeviceConfigFileUploadP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, eTransferFileType eTransferFileType, string FileData)
        {
            // P2P upload of a configuration file. The body is wrapped into a raw PUT of
            // /System/DeviceConfigFile, and the first statusCode of the XML reply is returned; the
            // result is -1 when no XML came back or anything threw.
            int i = -1;
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);

                string data = "";
                // Custom-info uploads use fixed text, whatever the enum's numeric value:
                // FileType=21&, then the literal characters /n/rFileTypeSub=1&, then FileData.
                // Every other type uses FileType=<number>&<FileData>.
                if (eTransferFileType == eTransferFileType.TFT_CUSTOM_INFO)
                {
                    data = string.Format("{0}{1}{2}", "FileType=21&", "/n/rFileTypeSub=1&", FileData);
                }
                else
                {
                    data = string.Format("FileType={0}&{1}", transferFileType, FileData);
                }

                if (tagDeviceProbeConfigV2Exp == null)
                {
                    return i;
                }
                string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "Content-Type:application/json{1}{1}" +
                    "{3}", "/System/DeviceConfigFile", "\r\n", data.Length, data);

                string strjson = "";
                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);

                // Watermark BMP uploads go first through ZWP2PVNClient_TransferCGICommandV2. When
                // that reply contains "the data is invalid", the same request is sent again with
                // ZWP2PVNClient_TransferCGICommand. ppOutData and datacount then hold whichever
                // call ran last, and that reply is the one parsed below.
                if (eTransferFileType.TFT_BMPWATERMARK == eTransferFileType)
                {
                    ZWP2PVNClient_TransferCGICommandV2(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);

                    byte[] replyBytes = new byte[datacount];
                    Marshal.Copy(ppOutData, replyBytes, 0, datacount);
                    string kStr = System.Text.Encoding.ASCII.GetString(replyBytes);

                    if (kStr.Contains("the data is invalid"))
                    {
                        ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);
                    }
                }
                else
                {
                    ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);
                }
                byte[] finalReplyBytes = new byte[datacount];
                Marshal.Copy(ppOutData, finalReplyBytes, 0, datacount);
                strjson = Encoding.ASCII.GetString(finalReplyBytes);


                int n = strjson.IndexOf("<?xml");

                if (n >= 0)
                {
                    var data1 = from t in XDocument.Parse(strjson.Substring(n)).Descendants("ResponseStatus")
                                select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        foreach (var a in data1)
                        {
                            int.TryParse(a.statusCode, out i);
                            if (i == 0)
                            {
                                break;
                            }

                            Logger.Info(string.Format("strjsonAll：{0}", strjson));

                            break;
                        }
                    }
                }
                else
                {
                    // When the reply holds no XML, the raw text is logged and -1 is returned.
                    Logger.Info(string.Format(",nCode:{0}： strjson：{1}", i, strjson));
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }

    

        /// <summary>
        /// 读取文件
        /// </summary>
        public int GetConfigurationUIDeviceConfigFileUploadP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType eTransferFileType, out string strFile)
        {
            // P2P form of the configuration download. It tunnels a Get of
            // /System/DeviceConfigFile?FileType=<number> and accepts the reply from the first '['
            // onward when that text contains both [system] and [end].
            int i = -1;
            strFile = "";
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);


                string requestUri = string.Format("{0}?FileType={1}", "/System/DeviceConfigFile", transferFileType);

                string request = string.Format("Get {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "Content-Type:application/json{1}{1}", requestUri, "\r\n", 0);

                string strjson = "";
                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);
                byte[] replyBytes = new byte[datacount];
                Marshal.Copy(ppOutData, replyBytes, 0, datacount);
                strjson = Encoding.ASCII.GetString(replyBytes);


                // The file text starts at the first '[' after the headers. Everything from there,
                // such as [system] through [end], is returned in strFile.
                int n = strjson.IndexOf("[");

                string kStr = "";
                if (n >= 0)
                {
                    kStr = strjson.Substring(n);

                    if (!string.IsNullOrEmpty(kStr) && kStr.Contains("[system]") && kStr.Contains("[end]"))
                    {
                        strFile = kStr;
                        i = 0;
                    }
                    else
                    {
                        Logger.Info("uri:" + request + " \n -----strjson:" + kStr + " ----GetConfigurationUIDeviceConfigFileUpload");
                    }

                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            return i;
        }
   
        /// <summary>
        /// 读取文件
        /// </summary>
        public int GetConfigurationUIDeviceConfigFileUploadP2P(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType eTransferFileType, out string strFile)
        {
            // The same download for a DeviceConfigV2Ex, using its hUser handle; the marker rule is
            // unchanged.
            int i = -1;
            strFile = "";
            try
            {
                int transferFileType = Convert.ToInt32(eTransferFileType);


                string requestUri = string.Format("{0}?FileType={1}", "/System/DeviceConfigFile", transferFileType);

                string request = string.Format("Get {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "Content-Type:application/json{1}{1}", requestUri, "\r\n", 0);

                string strjson = "";
                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);
                byte[] replyBytes = new byte[datacount];
                Marshal.Copy(ppOutData, replyBytes, 0, datacount);
                strjson = Encoding.ASCII.GetString(replyBytes);


                int n = strjson.IndexOf("[");

                string kStr = "";
                if (n >= 0)
                {
                    kStr = strjson.Substring(n);

                    if (!string.IsNullOrEmpty(kStr) && kStr.Contains("[system]") && kStr.Contains("[end]"))
                    {
                        strFile = kStr;
                        i = 0;
                    }
                    else
                    {
                        Logger.Info("uri:" + request + " \n -----strjson:" + kStr + " ----GetConfigurationUIDeviceConfigFileUpload");
                    }

                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            return i;
        }

        /// <summary>
        /// 按电脑MAC查询测试数据
        /// </summary>
        public bool GetDevice4GP2P(string MACaddress, out List<CDeviceInfoEx4GP2P> cTagDeviceInfoEx4Gs, UserModel userModel)
        {
            // Asks the tool's server, through DBHelper and the logged-in userModel, for test
            // records tied to this PC, and keeps only entries whose pcMac equals MACaddress.
            // Returns true whenever the server answers with code 200 and non-empty entries, even
            // if no entry matches.
            bool success = false;
            cTagDeviceInfoEx4Gs = new List<CDeviceInfoEx4GP2P>();
            if (userModel == null || string.IsNullOrEmpty(userModel.Name))
            {
                return success;
            }
            try
            {
                // The query uses ToolStatics.MACaddress, filled by GetAddressIP(true) when it is
                // blank, while the filter below uses the MACaddress parameter; the two values can
                // differ.
                if (string.IsNullOrWhiteSpace(ToolStatics.MACaddress))
                {
                    ToolStatics.GetAddressIP(true);
                }
                string url = DBHelper.ApiUrl("/testing/get-testing-data?pcMac=") + ToolStatics.MACaddress;
                var source = DBHelper.Instance.HttpGetRequestEx(url, userModel);

                try
                {
                    // A reply containing the localized text of the ToolCore_Http_400 resource is
                    // treated as no data.
                    if (!string.IsNullOrEmpty(source) && !source.Contains(LangHelper.GetResource("ToolCore_Http_400")))
                    {
                        JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(source);

                        if (reply == null) { return false; }
                        // These comparisons are on text, and code must read exactly "200". A
                        // missing data or entries key throws at ToString; the inner catch logs it
                        // and the method returns false.
                        if (reply["code"].ToString() == "200" && !string.IsNullOrEmpty(reply["data"].ToString()) &&
                            !string.IsNullOrEmpty(reply["data"]["entries"].ToString()))
                        {

                            JArray Array = (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(reply["data"]["entries"].ToString());

                            for (int i = 0; i < Array.Count; i++)
                            {
                                // Each matching entry needs did, deviceType, mac, pcMac, sn and
                                // firmwareVersion. A missing key throws, the catch logs it,
                                // success stays false, and the list keeps the entries added so
                                // far.
                                if (Array[i]["pcMac"].ToString() == MACaddress)
                                {
                                    CDeviceInfoEx4GP2P TagDeviceInfoEx4G = new CDeviceInfoEx4GP2P();
                                    TagDeviceInfoEx4G.DID = Array[i]["did"].ToString();
                                    TagDeviceInfoEx4G.deviceType = Array[i]["deviceType"].ToString();
                                    TagDeviceInfoEx4G.devMac = Array[i]["mac"].ToString();
                                    TagDeviceInfoEx4G.pcMac = Array[i]["pcMac"].ToString();
                                    TagDeviceInfoEx4G.SN = Array[i]["sn"].ToString();
                                    TagDeviceInfoEx4G.firmwareVersion = Array[i]["firmwareVersion"].ToString();


                                    cTagDeviceInfoEx4Gs.Add(TagDeviceInfoEx4G);
                                }
                            }
                            // success is set only after the loop, so it is true only when every
                            // entry was read without an exception.
                            success = true;

                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e, "TestItemHTTPHeler");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }
        /// <summary>
        /// 获取设备信息及能力集
        /// </summary>
        public DeviceInfoHttp GetDeviceInfo(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Combines two independent HTTP reads: /System/DeviceInfo through GetDeviceInfoHttp,
            // then the capability flags from GetDeviceCapInfo. Each stage has its own catch, so
            // even when the first stage fails, the returned object still carries the capability
            // fields.
            DeviceInfoHttp deviceInfo = new DeviceInfoHttp();
            try
            {

                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/System/DeviceInfo"), userName, password, ContentType.octetstream, GB2312Code);
                if (!string.IsNullOrEmpty(strjson))
                {
                    deviceInfo = GetDeviceInfoHttp(strjson);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }

            try
            {
                DeviceCapA deviceCapA = GetDeviceCapInfo(tagDeviceProbeConfigV2Exp);
                if (deviceCapA != null)
                {
                    deviceInfo.AlgorithmWarehouse = deviceCapA.AlgorithmWarehouse;
                    deviceInfo.CloudStorage_Support = deviceCapA.CloudStorage_Support;
                    deviceInfo.DeviceShared = deviceCapA.DeviceShared;
                    deviceInfo.INTCloudStorage_Support = deviceCapA.INTCloudStorage_Support;
                    deviceInfo.P6SMessageV2_Support = deviceCapA.P6SMessageV2_Support;
                    deviceInfo.P6SOperations_Support = deviceCapA.P6SOperations_Support;
                    deviceInfo.Push = deviceCapA.Push;
                    deviceInfo.MaxChannel = deviceCapA.MaxChannel;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler——2");
            }
            return deviceInfo;
        }
        /// <summary>
        /// GetDeviceInfoEx
        /// </summary>
        /// <param name="IP"></param>
        /// <returns></returns>
        public DeviceInfoHttp GetDeviceInfoEx(string IP)
        {
            // Reads device information only, for a plain address string; no capability request is
            // made.
            DeviceInfoHttp deviceInfo = new DeviceInfoHttp();
            try
            {

                string strDevIP = IP.Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/System/DeviceInfo"), userName, password, ContentType.octetstream, GB2312Code);
                if (!string.IsNullOrEmpty(strjson))
                {
                    deviceInfo = GetDeviceInfoHttp(strjson);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return deviceInfo;
        }
        /// <summary>
        /// 解析设备信息
        /// </summary>
        private DeviceInfoHttp GetDeviceInfoHttp(string strjson)
        {
            // Parses a DeviceInfo XML document. The parse itself is outside the try blocks, so
            // malformed XML throws to the caller. The three field groups then each have a silent
            // catch, so one missing element does not cost the other groups.
            DeviceInfoHttp deviceInfo = new DeviceInfoHttp();

            var deviceInfoXml = XDocument.Parse(strjson);
            try
            {
                // The first group needs all eight elements, HardWareVersion included. The
                // anonymous object is built before any assignment, so one missing element such as
                // BoardType leaves every field of this group at its default.
                var data = from t in deviceInfoXml.Descendants("DeviceInfo")
                           select new
                           {
                               DeviceName = t.Element("DeviceName").Value,
                               DeviceTypeName = t.Element("DeviceTypeName").Value,
                               SerialNum = t.Element("SerialNum").Value,
                               HardWareVersion = t.Element("HardWareVersion").Value,
                               SoftWareVersion = t.Element("SoftWareVersion").Value,
                               ChipID = t.Element("ChipID").Value,

                               BoardType = t.Element("BoardType").Value,
                               VideoInputChannels = t.Element("VideoInputChannels").Value,
                           };

                if (data != null)
                {

                    foreach (var element in data)
                    {
                        deviceInfo.DeviceName = element.DeviceName;
                        deviceInfo.DeviceTypeName = element.DeviceTypeName;
                        deviceInfo.SerialNum = element.SerialNum;
                        // HardWareVersion is cleared here and later filled from MCUVersion, so the
                        // device's own HardWareVersion element never reaches the result. Without
                        // MCUVersion, the field stays empty.
                        deviceInfo.HardWareVersion = "";
                        deviceInfo.SoftWareVersion = element.SoftWareVersion;
                        deviceInfo.ChipID = element.ChipID;

                        deviceInfo.BoardType = element.BoardType;
                        deviceInfo.VideoInputChannels = element.VideoInputChannels;
                        break;
                    }
                }

            }
            catch
            {
            }
            try
            {


                // BoardId is read in its own block, so when it is absent only BoardID keeps its
                // default.
                var boardIds = from t in deviceInfoXml.Descendants("DeviceInfo")
                               select new
                               {
                                   BoardId = t.Element("BoardId").Value,
                               };
                if (boardIds != null)
                {

                    foreach (var element in boardIds)
                    {
                        deviceInfo.BoardID = element.BoardId;

                        break;
                    }
                }
            }
            catch
            {
            }
            try
            {


                var mcuVersions = from t in deviceInfoXml.Descendants("DeviceInfo")
                            select new
                            {
                                MCUVersion = t.Element("MCUVersion").Value,
                            };

                if (mcuVersions != null)
                {

                    foreach (var element in mcuVersions)
                    {
                        // Only the first DeviceInfo element counts, and its MCUVersion becomes
                        // HardWareVersion.
                        deviceInfo.HardWareVersion = element.MCUVersion;
                        break;
                    }
                }
            }
            catch
            {
            }

            return deviceInfo;

        }

        /// <summary>
        /// 获取设备UID接口  GetNetworkP2P
        /// </summary>
        public string GetNetworkP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads the device UID from /Network/P2P over HTTP: the UUID of the first P2P element,
            // or "" on any failure. Enable and Status must also exist, because the projection
            // reads all three.
            string sUID = "";
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/Network/P2P"), userName, password, ContentType.octetstream, GB2312Code);
                if (!string.IsNullOrEmpty(strjson))
                {
                    var data = XDocument.Parse(strjson);
                    var p2pEntries = from t in data.Descendants("P2P")
                               select new { Enable = t.Element("Enable").Value, UUID = t.Element("UUID").Value, Status = t.Element("Status").Value, };

                    if (p2pEntries != null)
                    {
                        foreach (var element in p2pEntries)
                        {
                            sUID = element.UUID;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return sUID;
        }

        /// <summary>
        /// 切换日夜模式测试
        /// </summary>
        public int GetDayorNightP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // P2P day/night toggle. It tunnels a GET of /Images/1/IrCutFilter, swaps "intelligent"
            // and "night" in the XML text, and after 500 ms tunnels it back as a put. Returns 0
            // once the GET reply holds XML; the reply to the put is not read.
            int i = -1;
            try
            {
                string data = "";
                string request = string.Format("GET {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                   "Content-Length:{2}{1}" +
                   "application/json{1}" +
                   "{1}" +
                   "{3}", "/Images/1/IrCutFilter", "\r\n", data.Length, data);

                string strjson1 = "";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson1 = Encoding.ASCII.GetString(replyBytes);
                int n = strjson1.IndexOf("<?xml");
                string tStr = "";
                if (n >= 0)
                {

                    tStr = strjson1.Substring(n);
                    i = 0;
                }

                string strxmlsource = tStr;

                // Replaces text across the whole document as GetDayorNight does, but between
                // "intelligent" and "night". "intelligent" is tested first, and text containing
                // neither word is sent unchanged.
                if (strxmlsource.Contains("intelligent"))
                {
                    strxmlsource = strxmlsource.Replace("intelligent", "night");
                }
                else if (strxmlsource.Contains("night"))
                {
                    strxmlsource = strxmlsource.Replace("night", "intelligent");
                }

                if (i == 0)
                {
                    Thread.Sleep(500);
                    request = string.Format("put {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                      "Content-Length:{2}{1}" +
                      "application/json{1}" +
                      "{1}" +
                      "{3}", "/Images/1/IrCutFilter", "\r\n", strxmlsource.Length, strxmlsource);

                    ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetDayorNightP2P");
            }
            return i;
        }
        /// <summary>
        /// 简单重置 恢复出厂
        /// </summary>
        /// <returns></returns>
        public int Get_SimpleResetP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Tunnels an empty PUT to /System/FactoryDefault. The result is 0 as soon as the reply
            // contains "<?xml"; no statusCode is read, so an error document also counts.
            int i = -1;
            try
            {
                //设置数据
                string data = "";

                string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "application/json{1}{1}" +
                    "{3}", "/System/FactoryDefault", "\r\n", data.Length, data);

                string strjson = "";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);

                int n = strjson.IndexOf("<?xml");

                if (n >= 0)
                {
                    i = 0;
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_RebootP2P");
            }
            return i;
        }
        /// <summary>
        /// 重启
        /// </summary>
        public int Get_RebootP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Same as Get_SimpleResetP2P, for /System/Reboot: 0 whenever any XML comes back.
            int i = -1;
            try
            {
                //设置数据
                string data = "";
                string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "application/json{1}{1}" +
                    "{3}", "/System/Reboot", "\r\n", data.Length, data);

                string strjson = "";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);

                int n = strjson.IndexOf("<?xml");

                if (n >= 0)
                {
                    i = 0;
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_RebootP2P");
            }
            return i;
        }
        /// <summary>
        /// GetDeviceInfoP2P
        /// </summary>
        public DeviceInfoHttp GetDeviceInfoP2PVersion(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Device information over the tunnel, plus two fields from the device info block
            // returned by ZWP2PVNClient_GetDeviceInfoBlock. Returns null when the reply has no XML
            // or anything throws, so callers must check for null. No capability request is made.
            DeviceInfoHttp deviceInfo = new DeviceInfoHttp();
            try
            {
                // The header text ends after Content-Type, with no trailing blank line.
                string request = "Get /System/DeviceInfo" + " HTTP/1.1\r\n" +
                             "Connection: Keep-Alive\r\n" +
                             "Content-Length:0\r\n" +
                             "Content-Type: text/html,charset=utf-8";
                string strjson = "";

                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);
                int n = strjson.IndexOf("<?xml");
                string tStr = "";

                if (n >= 0)
                {
                    tStr = strjson.Substring(n);
                    deviceInfo = GetDeviceInfoHttp(tStr);

                    ZWP2P_DEVICE_INFO info;
                    // IsCustom and CustomVersion are copied only when the block's cVersion is not
                    // blank; otherwise they keep their defaults.
                    ZWP2PVNClient_GetDeviceInfoBlock(tagDeviceProbeConfigV2Exp.hUser, out info);
                    if (!string.IsNullOrWhiteSpace(info.cVersion))
                    {
                        deviceInfo.IsCustom = info.nIsCustom.ToString();
                        deviceInfo.CustomVersion = info.cCustomVersion;
                    }
                    ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
                }
                else
                {
                    deviceInfo = null;
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
                deviceInfo = null;
            }
            return deviceInfo;
        }


        public DeviceInfoHttp GetDeviceInfoP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads the same XML as GetDeviceInfoP2PVersion but never returns null: a failed read
            // leaves a default object. Capability flags from GetDeviceCapP2P are merged in a
            // separate step whenever that call returns an object.
            DeviceInfoHttp deviceInfo = new DeviceInfoHttp();
            try
            {
                string request = "Get /System/DeviceInfo" + " HTTP/1.1\r\n" +
                             "Connection: Keep-Alive\r\n" +
                             "Content-Length:0\r\n" +
                             "Content-Type: text/html,charset=utf-8";
                string strjson = "";

                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);
                int n = strjson.IndexOf("<?xml");
                string tStr = "";

                if (n >= 0)
                {
                    tStr = strjson.Substring(n);
                    deviceInfo = GetDeviceInfoHttp(tStr);

                    ZWP2P_DEVICE_INFO info;
                    ZWP2PVNClient_GetDeviceInfoBlock(tagDeviceProbeConfigV2Exp.hUser, out info);
                    if (!string.IsNullOrWhiteSpace(info.cVersion))
                    {
                        deviceInfo.IsCustom = info.nIsCustom.ToString();
                        deviceInfo.CustomVersion = info.cCustomVersion;
                    }
                    ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }

            try
            {
                DeviceCapA deviceCapA = GetDeviceCapP2P(tagDeviceProbeConfigV2Exp.hUser);
                if (deviceCapA != null)
                {
                    deviceInfo.AlgorithmWarehouse = deviceCapA.AlgorithmWarehouse;
                    deviceInfo.CloudStorage_Support = deviceCapA.CloudStorage_Support;
                    deviceInfo.DeviceShared = deviceCapA.DeviceShared;
                    deviceInfo.INTCloudStorage_Support = deviceCapA.INTCloudStorage_Support;
                    deviceInfo.P6SMessageV2_Support = deviceCapA.P6SMessageV2_Support;
                    deviceInfo.P6SOperations_Support = deviceCapA.P6SOperations_Support;
                    deviceInfo.Push = deviceCapA.Push;
                    deviceInfo.MaxChannel = deviceCapA.MaxChannel;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler——2");
            }

            return deviceInfo;
        }

        /// <summary>
        /// 设置wifi设置 "00020002" wifi连接
        /// </summary>
        public bool Get_DevTestExP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, string wifiName, string wifiPass)
        {
            // Tunnelled form of Get_DevTestEx. It sends the same SET body and takes the result
            // from data.isPass in the JSON part of the reply; the result is false when no '{' is
            // found.
            bool success = false;
            JObject data = new JObject();
            data["Operate"] = "SET";
            data["MainCmd"] = testitemModel.NO;
            data["Param1"] = wifiName;
            data["Param2"] = wifiPass;
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(data);

            string request = string.Format("Post {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                  "Content-Length:{2}{1}" +
                  "application/json{1}{1}" +
                  "{3}", "/System/DevTest", "\r\n", dataStr.Length, dataStr);

            string strjson = "";

            int datacount = 0;
            IntPtr ppOutData = new IntPtr(-1);
            ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


            byte[] replyBytes = new byte[datacount];

            Marshal.Copy(ppOutData, replyBytes, 0, datacount);

            strjson = Encoding.ASCII.GetString(replyBytes);
            int n = strjson.IndexOf("{");
            string tStr = "";

            if (n >= 0)
            {
                tStr = strjson.Substring(n);

                try
                {

                    JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(tStr);
                    if (reply == null) { return false; }

                    int i = ToolStatics.stringToInt(reply["code"].ToString());
                    success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());
                }
                catch (Exception e)
                {
                    Logger.Info(strjson + "/n" + tStr);


                    Logger.Error(e, "Get_DevTestEx");
                }
                finally
                {
                    ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
                }
            }

            return success;
        }
        /// <summary>
        /// 获取设备4G卡测试信息
        /// </summary>
        public bool Get_DevTest4GCardP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel, out ToolModels.Card4GInfo obj, out int code, int times = 1)
        {
            // Tunnelled form of Get_DevTest4GCard, with the same code values and retry count. A
            // non-200 reply is not logged, and an empty reply simply returns false with code 0,
            // because it contains no '{'.
            bool success = false;
            obj = null;

            code = 0;
            try
            {

                JObject data = new JObject();
                data["Operate"] = "SET";
                data["MainCmd"] = testitemModel.NO;
                data["Param1"] = testitemModel.Parameter1;
                string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                string request = string.Format("Post {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                    "Content-Length:{2}{1}" +
                    "application/json{1}{1}" +
                    "{3}", "/System/DevTest", "\r\n", dataStr.Length, dataStr);

                string strjson = "";
                int datacount = 0;
                IntPtr ppOutData = new IntPtr(-1);
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson = Encoding.ASCII.GetString(replyBytes);

                int n = strjson.IndexOf("{");
                string tStr = "";

                if (n >= 0)
                {
                    tStr = strjson.Substring(n);

                    try
                    {

                        JObject reply = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(tStr);
                        if (reply == null)
                        {
                            code = -4;
                            return false;
                        }
                        int replyCode = ToolStatics.stringToInt(reply["code"].ToString());
                        if (replyCode == 200)
                        {

                            if (reply["data"]["isPass"] != null)
                            {
                                success = ToolStatics.stringTobool(reply["data"]["isPass"].ToString());

                                if (success)
                                {
                                    success = SstCard4GInfoEx(reply["data"]["AccessPoint"].ToString(), (int)testitemModel.Parameter1, out obj);
                                }
                                else
                                {
                                    // Each retry makes a new tunnelled request and releases its
                                    // own buffer in its own finally. This call's buffer is
                                    // released when this finally runs, after the recursive call
                                    // returns.
                                    Thread.Sleep(800);
                                    times++;
                                    if (times >= 3)
                                    {
                                        code = -2;
                                        return false;
                                    }
                                    Get_DevTest4GCardP2P(tagDeviceProbeConfigV2Exp, testitemModel, out obj, out code, times);
                                    Logger.Info("250729Get_DevTest4GCardP2P:::card4GInfo.nNetworkSignal  " + tStr);

                                }
                            }

                        }
                        else
                        {
                            code = replyCode;
                            obj = new ToolModels.Card4GInfo();

                        }
                    }
                    catch (Exception e)
                    {
                        code = -3;// 解析失败


                        Logger.Info(strjson + "/n" + tStr);

                        Logger.Error(e, "Get_DevTest4GCardP2P");
                    }
                    finally
                    {
                        ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "Get_DevTest4GCardP2P001");
            }
            return success;
        }


        /// <summary>
        /// 获取码流分辨率
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="StreamID"></param>
        public void GetStreamIDsP2P(ref tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int StreamID)
        {
            // Reads one stream's resolution over the tunnel from /Streams/1/<StreamID> and writes
            // it into the probe passed by ref. Only the first StreamConfig counts; without one,
            // the probe is left unchanged.
            try
            {
                string request = string.Format("Get {0}{1} HTTP/1.1{2}Connection: Keep-Alive{2}" +
                "Content-Length:{3}{2}" +
                "Content-Type: text/html,charset=utf-8{2}{2}", "/Streams/1/", StreamID, "\r\n", 0);

                string cdata = "";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);

                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                cdata = Encoding.ASCII.GetString(replyBytes);

                int n = cdata.IndexOf("<?xml");

                if (n >= 0)
                {
                    string strjson = cdata.Substring(n);

                    // The defaults cover missing or invalid numbers, width and height separately:
                    // ResolutionWidth 1280 with an empty ResolutionHeigth gives 1280 x 1080. Both
                    // elements must be present, since .Value is read on each; a missing one throws
                    // into the catch and nothing is written.
                    int width = 1920;
                    int height = 1080;
                    var streamConfigs = from t in XDocument.Parse(strjson).Descendants("StreamConfig")
                              select new
                              {
                                  ws = t.Element("ResolutionWidth").Value,
                                  ys = t.Element("ResolutionHeigth").Value
                              };


                    if (streamConfigs != null)
                    {
                        foreach (var t in streamConfigs)
                        {
                            int parsedWidth;
                            int parsedHeight;
                            int.TryParse(t.ws, out parsedWidth);
                            int.TryParse(t.ys, out parsedHeight);
                            if (parsedWidth > 0)
                            {
                                width = parsedWidth;
                            }
                            if (parsedHeight > 0) { height = parsedHeight; }
                            tagDeviceProbeConfigV2Exp.uiResolutionWidth = width;
                            tagDeviceProbeConfigV2Exp.uiResolutionHeight = height;
                            break;


                        }
                    }


                }
                ZWP2PVNClient_ReleaseTransferCGIBuf(ppOutData);
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
        }
        /// <summary>
        /// GetStreamIDs
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="StreamID"></param>
        public void GetStreamIDs(ref tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int StreamID)
        {
            // HTTP form of GetStreamIDsP2P, with the same first-StreamConfig and default rules.
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}{2}", strDevIP, "/Streams/1/", StreamID), userName, password, ContentType.octetstream, GB2312Code);


                int width = 1920;
                int height = 1080;
                var streamConfigs = XDocument.Parse(strjson).Descendants("StreamConfig")
                          .Select(t => new
                          {
                              ws = t.Element("ResolutionWidth").Value,
                              ys = t.Element("ResolutionHeigth").Value
                          });


                if (streamConfigs != null)
                {
                    foreach (var t in streamConfigs)
                    {
                        int parsedWidth;
                        int parsedHeight;
                        int.TryParse(t.ws, out parsedWidth);
                        int.TryParse(t.ys, out parsedHeight);
                        if (parsedWidth > 0)
                        {
                            width = parsedWidth;
                        }
                        if (parsedHeight > 0) { height = parsedHeight; }
                        tagDeviceProbeConfigV2Exp.uiResolutionWidth = width;
                        tagDeviceProbeConfigV2Exp.uiResolutionHeight = height;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
        }

        /// <summary>
        /// 设备配置_云台通用配置 速度
        ///  (出产页面 调用默认设备)  SetCUICommonConfig_PTZSpeed
        /// </summary>
        public int ZWP2SetCUICommonConfig_PTZSpeed(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Speed)
        {
            // Tunnelled PTZ speed change in two stages. First a Get of /PTZ/1/Config; then, only
            // if XML came back, the same <Speed>n</Speed> substitution as
            // SetCUICommonConfig_PTZSpeed and a PUT. Returns 0 when the PUT reply holds any
            // ResponseStatus, whatever its statusCode.
            int i = -1;
            string currentConfig = "";
            try
            {
                string strjson1 = "";
                string request = "Get /PTZ/1/Config" + " HTTP/1.1\r\n" +
                              "Connection: Keep-Alive\r\n" +
                              "Content-Length:0\r\n" +
                              "Content-Type:application/json";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);



                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson1 = Encoding.ASCII.GetString(replyBytes);

                int n = strjson1.IndexOf("<?xml");

                if (n >= 0)
                {
                    currentConfig = strjson1.Substring(n);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            // The second stage is skipped when the first produced no XML, so a failed read sends
            // nothing and returns -1.
            try
            {

                if (!string.IsNullOrEmpty(currentConfig))
                {
                    string newConfig = currentConfig;
                    // Checked from 1 upward, and only the first match is replaced. A config
                    // containing both <Speed>2</Speed> and <Speed>5</Speed> has only the 2 tags
                    // changed.
                    if (newConfig.Contains("<Speed>1</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>1</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>2</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>2</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>3</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>3</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>4</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>4</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>5</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>5</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>6</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>6</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>7</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>7</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>8</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>8</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>9</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>9</Speed>", newSpeedTag);
                    }
                    else if (newConfig.Contains("<Speed>10</Speed>"))
                    {
                        string newSpeedTag = string.Format("<Speed>{0}</Speed>", Speed);
                        newConfig = newConfig.Replace("<Speed>10</Speed>", newSpeedTag);
                    }

                    string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                     "Content-Length:{2}{1}" +
                     "Content-Type:application/json{1}{1}" +
                     "{3}", "/PTZ/1/Config", "\r\n", newConfig.Length, newConfig);

                    string cdata = "";
                    int datacount = 0;
                    IntPtr ppOutData = new IntPtr(-1);
                    ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);



                    byte[] replyBytes = new byte[datacount];

                    Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                    cdata = Encoding.ASCII.GetString(replyBytes);

                    int n = cdata.IndexOf("<?xml");
                    string tStr = "";
                    if (n >= 0)
                    {
                        tStr = cdata.Substring(n);

                        var data = from t in XDocument.Parse(tStr).Descendants("ResponseStatus")
                                   select new { statusCode = t.Element("statusCode").Value, };
                        if (data != null)
                        {
                            foreach (var a in data)
                            {
                                // Any ResponseStatus with a statusCode child sets 0; the
                                // statusCode value is not compared.
                                i = 0;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Logger.Info(string.Format(",nCode:{0}： strjson：{1}", i, tStr));

                    }
                }






            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 透明通道
        /// </summary>
        public bool AlgoEnableConfig(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Enables one detection algorithm through /System/AlgoCustom over HTTP. The server
            // address is set first by AlgoEnableConfigSvrUrl, tried at most twice. That outcome is
            // then overwritten, so only the enable request decides the result.
            bool success = false;


            try
            {
                success = AlgoEnableConfigSvrUrl(tagDeviceProbeConfigV2Exp);
                if (!success) { success = AlgoEnableConfigSvrUrl(tagDeviceProbeConfigV2Exp); }

                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/AlgoCustom");

                // Items 00000048 to 00000051 choose the tag. Any other item keeps the ANIMAL
                // default, the same tag 00000050 uses.
                string algoTag = "<ANIMAL>true</ANIMAL>";
                switch (testitemModel.NO)
                {
                    case "00000048":
                        {
                            algoTag = "<FACE>true</FACE>";
                            break;
                        }
                    case "00000049":
                        {
                            algoTag = "<TUMBLE>true</TUMBLE>";
                            break;
                        }
                    case "00000050":
                        {
                            algoTag = "<ANIMAL>true</ANIMAL>";
                            break;
                        }
                    case "00000051":
                        {
                            algoTag = "<FLAME>true</FLAME>";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // The inner request line "Put /System/AlgoEnableConfig" travels Base64-encoded in
                // AlgoCustomUrl, with the settings as XML in AlgoCustomXml. Everything is sent as
                // one PUT to /System/AlgoCustom with the "UTF8" encoding name.
                string strRequestUrl = Base64Helper.ConvertToBase64("Put /System/AlgoEnableConfig");
                string strxmlsource = "<AlgoCustom Version =\"1.0\"><AlgoCustomUrl>" + strRequestUrl + "</AlgoCustomUrl><AlgoCustomXml><AlgoEnableConfig>" + algoTag + "</AlgoEnableConfig></AlgoCustomXml></AlgoCustom>";
                success = false;
                XDocument strxmlsource1 = XDocument.Parse(HttpRequestHelper.HttpPostRequest(url, strxmlsource, userName, password,
                  "PUT", ContentType.applicationxml, "UTF8", 15000));

                var data1 = from t in strxmlsource1.Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    // There is no break, so every ResponseStatus is checked. Any statusCode of
                    // exactly "0" sets success, and later non-zero entries cannot undo it.
                    foreach (var a in data1)
                    {
                        if (a.statusCode == "0")
                        {
                            success = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }
        /// <summary>
        /// 设置报警图片 绑定透明通道 eg:算法商城服务器URL
        /// </summary>
        public bool AlgoEnableConfigSvrUrl(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Sends the algorithm server address from StorageHTTPHeler.Instance.AlgoIPport through
            // the same AlgoCustom wrapper, with Put /System/AlgoMallServerURL as the inner
            // request. Returns true when any ResponseStatus reports "0".
            bool success = false;


            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/AlgoCustom");

                string strRequestUrl = Base64Helper.ConvertToBase64("Put /System/AlgoMallServerURL");
                string strxmlsource = "<AlgoCustom Version =\"1.0\"><AlgoCustomUrl>" + strRequestUrl + "</AlgoCustomUrl><AlgoCustomXml><AlgoMallServerURL Version = \"1.0\"><AlgoMallServerAddress>" + StorageHTTPHeler.Instance.AlgoIPport + "</AlgoMallServerAddress></AlgoMallServerURL> </AlgoCustomXml></AlgoCustom>";

                XDocument strxmlsource1 = XDocument.Parse(HttpRequestHelper.HttpPostRequest(url, strxmlsource, userName, password,
                 "PUT", ContentType.applicationxml, "UTF8", 15000));

                var data1 = from t in strxmlsource1.Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        if (a.statusCode == "0")
                        {
                            success = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }
        /// <summary>
        /// 透明通道
        /// </summary>
        public bool AlgoEnableConfigP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Tunnelled form of AlgoEnableConfig. The server-address step tries
            // AlgoEnableConfigSvrUrlP2P first and then the HTTP AlgoEnableConfigSvrUrl, which
            // needs m_bytDevIP. As in AlgoEnableConfig, that result is overwritten before the
            // enable request.
            bool success = false;


            try
            {
                success = AlgoEnableConfigSvrUrlP2P(tagDeviceProbeConfigV2Exp);
                if (!success) { success = AlgoEnableConfigSvrUrl(tagDeviceProbeConfigV2Exp); }

                // As in AlgoEnableConfig, items 00000048 to 00000051 select the algorithm tag to
                // enable through the tunnel; any other item enables ANIMAL.
                string algoTag = testitemModel.NO == "00000048" ? "FACE" : testitemModel.NO == "00000049" ? "TUMBLE" : testitemModel.NO == "00000051" ? "FLAME" : "ANIMAL";
                string strRequestUrl = Base64Helper.ConvertToBase64("Put /System/AlgoEnableConfig");
                string strxmlsource = "<AlgoCustom Version =\"1.0\"><AlgoCustomUrl>" + strRequestUrl + "</AlgoCustomUrl><AlgoCustomXml><AlgoEnableConfig><" + algoTag + ">true</" + algoTag + "></AlgoEnableConfig></AlgoCustomXml></AlgoCustom>";
                success = false;

                string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                      "Content-Length:{2}{1}" +
                      "Content-Type:application/json{1}{1}" +
                      "{3}", "/System/AlgoCustom", "\r\n", strxmlsource.Length, strxmlsource);


                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);



                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                var reply = Encoding.ASCII.GetString(replyBytes);

                int n = reply.IndexOf("<?xml");

                if (n >= 0)
                {
                    string replyXml = reply.Substring(n);
                    XDocument strxmlsource1 = XDocument.Parse(replyXml);

                    var data1 = from t in strxmlsource1.Descendants("ResponseStatus")
                                select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        // Because of the break, only the first ResponseStatus is checked here; the
                        // HTTP form accepts a "0" in any of them.
                        foreach (var a in data1)
                        {
                            if (a.statusCode == "0")
                            {
                                success = true;
                            }
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }
        /// <summary>
        /// 设置报警图片 绑定透明通道 eg:算法商城服务器URL
        /// </summary>
        public bool AlgoEnableConfigSvrUrlP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Tunnelled server-address step. Its inner request is Put /System/AlgoMallServerInfo
            // with an AlgoMallUploadServerAddress element, not the AlgoMallServerURL form used by
            // AlgoEnableConfigSvrUrl. Success needs "0" in the first ResponseStatus.
            bool success = false;


            try
            {

                string strRequestUrl = Base64Helper.ConvertToBase64("Put /System/AlgoMallServerInfo");
                string strxmlsource = "<AlgoCustom Version =\"1.0\"><AlgoCustomUrl>" + strRequestUrl + "</AlgoCustomUrl><AlgoCustomXml><AlgoMallServerInfo Version = \"1.0\"><AlgoMallUploadServerAddress>" + StorageHTTPHeler.Instance.AlgoIPport + "</AlgoMallUploadServerAddress ></AlgoMallServerInfo> </AlgoCustomXml></AlgoCustom>";

                string request = string.Format("PUT {0} HTTP/1.1{1}" +
                        "Connection: Keep-Alive{1}" +
                        "Content-Length:{2}{1}" +
                        "Content-Type:application/json{1}{1}" +
                        "{3}", "/System/AlgoCustom", "\r\n", strxmlsource.Length, strxmlsource);

                string reply = "";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);



                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                reply = Encoding.ASCII.GetString(replyBytes);

                int n = reply.IndexOf("<?xml");

                if (n >= 0)
                {
                    string replyXml = reply.Substring(n);
                    XDocument strxmlsource1 = XDocument.Parse(replyXml);

                    var data1 = from t in strxmlsource1.Descendants("ResponseStatus")
                                select new { statusCode = t.Element("statusCode").Value, };
                    if (data1 != null)
                    {
                        foreach (var a in data1)
                        {
                            if (a.statusCode == "0")
                            {
                                success = true;
                            }
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return success;
        }

        /// <summary>
        ///   NVR 通过临时密钥修改密码
        /// </summary>
        public int ModifyPasswordByTempSecretKey(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp, string SuperPassword, string ModifyPassword)
        {
            // Changes the admin password over HTTP using the supplied super password; both the
            // super user and the modified user are "admin". Returns the first statusCode, or -1 on
            // failure, and logs non-zero codes together with the reply.
            int i = -1;
            try
            {
                string strDevIP = tagDeviceProbeConfigV2Exp.DevIP.Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/Security/ModifyPasswordByTempSecretkey");
                string SuperUserName = "admin";
                XmlDocument doc = new XmlDocument();
                // SecurityElement.Escape turns XML-special characters into entities, so a password
                // such as a<b&c is sent as a&lt;b&amp;c and the document stays well-formed.
                string data = "<PasswordModify>" +
                              "<SuperUserName>" + SuperUserName + "</SuperUserName>" +
                              "<SuperPassword>" + System.Security.SecurityElement.Escape(SuperPassword) + "</SuperPassword>" +
                              "<ModifyUserName>" + SuperUserName + "</ModifyUserName>" +
                              "<ModifyPassword>" + System.Security.SecurityElement.Escape(ModifyPassword) + "</ModifyPassword>" +
                              "</PasswordModify> ";
                // LoadXml serves as a well-formedness check: malformed text throws before anything
                // is sent. What goes out is the string data, not doc, with a text content type.
                doc.LoadXml(data);

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url, data, userName, password, "PUT",
                    ContentType.text, "Default", 15000);
                Logger.Info("URL：" + url + "，Data" + strxmlsource + " ");
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        break;
                    }
                }
                if (i != 0)
                {
                    Logger.Info(string.Format("userName:{0},nCode:{1}，URL：{2}，Data{3}", userName, i, url, strxmlsource));

                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }
        /// <summary>
        /// 设备类型为环型摄像机，且0009310B = FS。  
        ///  (出产页面 调用默认设备)     DevTestCaptureImageReal   picbuffer为0 时返回成功，返回失败不管
        /// </summary>
        public int DeviceCustomFunction(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp, string Data)
        {
            // Sends the caller's Data unchanged as a PUT with a JSON content type to
            // /System/DeviceCustomFunction. Returns the first statusCode of the XML reply and logs
            // the request data when that code is not 0.
            int i = -1;
            try
            {
                string strDevIP = tagDeviceProbeConfigV2Exp.DevIP.Replace("\0", "");
                string url = string.Format("http://{0}:80{1}", strDevIP, "/System/DeviceCustomFunction");

                //设置数据
                string strxmlsource = HttpRequestHelper.HttpPostRequest(url, Data, userName, password, "PUT",
                    ContentType.json, "Default", 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        int.TryParse(a.statusCode, out i);
                        if (i == 0)
                        {
                            break;
                        }
                        Logger.Info(string.Format("a.statusCode:{0},nCode:{1}，URL：{2}，Data{3}", a.statusCode, i, url, Data));


                        break;

                    }
                }



            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return i;
        }

        public DeviceCapA GetDeviceCapInfo(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Reads capability flags over HTTP from /System/DeviceCap. On failure, including a
            // non-XML reply, it returns the default DeviceCapA created on its first line instead
            // of null.
            DeviceCapA deviceCap = new DeviceCapA();
            try
            {
                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");
                string strjson = HttpRequestHelper.HttpGetRequest(string.Format("http://{0}:80{1}", strDevIP, "/System/DeviceCap"), userName, password, ContentType.octetstream, GB2312Code);
                if (!string.IsNullOrEmpty(strjson))
                {
                    // This parse only screens the text: invalid XML throws here and is logged
                    // before GetDeviceCapA parses the same text again.
                    XDocument CapApp = XDocument.Parse(strjson);
                    deviceCap = GetDeviceCapA(strjson);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");
            }
            return deviceCap;
        }

        public DeviceCapA GetDeviceCapP2P(IntPtr hUser)
        {
            // Tunnelled capability read. Returns null when the reply has no "<?xml" or the call
            // throws, and GetDeviceInfoP2P then skips the capability merge.
            DeviceCapA deviceCap = null;
            try
            {
                string data = "Get " + "/System/DeviceCap" + " HTTP/1.1\r\n" +
                              "Connection: Keep-Alive\r\n" +
                              "Content-Length:0\r\n" +
                              "Content-Type: text/html,charset=utf-8";

                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(hUser, data, data.Length, out ppOutData, out datacount);

                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                string strjson = Encoding.ASCII.GetString(replyBytes);


                int n = strjson.IndexOf("<?xml");
                string sct = "";
                if (n >= 0)
                {
                    sct = strjson.Substring(n);
                    deviceCap = GetDeviceCapA(sct);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TestItemHTTPHeler");

            }
            return deviceCap;
        }

        private DeviceCapA GetDeviceCapA(string strjson)
        {
            // Maps DeviceCap XML to string flags, with one try block per capability. For each, a
            // Device element with "true" gives "1" and one with "false" gives "0"; a missing path
            // throws inside its block and gives "0". Other text, such as "TRUE", leaves the field
            // at its default and moves on to the next Device element.
            DeviceCapA deviceCap = new DeviceCapA();

            // The parse is outside the try, so invalid XML throws to the caller.
            XDocument capXml = XDocument.Parse(strjson);
            try
            {
                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   CloudStorageSupport = t.Element("FunctionList").Element("CloudStorage").Element("Support").Value,
                               };

                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.CloudStorageSupport == "true")
                            {
                                deviceCap.CloudStorage_Support = "1";
                                break;
                            }
                            else if (element.CloudStorageSupport == "false")
                            {
                                deviceCap.CloudStorage_Support = "0";
                                break;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.CloudStorage_Support = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   INTCloudStorageSupport = t.Element("FunctionList").Element("INTCloudStorage").Element("Support").Value,
                               };

                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.INTCloudStorageSupport == "true")
                            {
                                deviceCap.INTCloudStorage_Support = "1";
                                break;
                            }
                            else if (element.INTCloudStorageSupport == "false")
                            {
                                deviceCap.INTCloudStorage_Support = "0";
                                break;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.INTCloudStorage_Support = "0";
                }


                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   DeviceShared = t.Element("FunctionList").Element("DeviceShared").Value,
                               };

                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.DeviceShared == "true")
                            {
                                deviceCap.DeviceShared = "1";
                                break;
                            }
                            else if (element.DeviceShared == "false")
                            {
                                deviceCap.DeviceShared = "0";
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.DeviceShared = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   V = t.Element("FunctionList").Element("Push"),

                               };
                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            // Push is judged by presence alone: a FunctionList/Push element with
                            // any content gives "1", and its absence gives "0". Only the first
                            // Device element is examined.
                            if (element.V != null)
                            {
                                deviceCap.Push = "1";
                                break;
                            }
                            else
                            {
                                deviceCap.Push = "0";
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.Push = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   V = t.Element("FunctionList").Element("Protocol").Element("P6SMessageV2").Element("Support").Value,

                               };

                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.V == "true")
                            {
                                deviceCap.P6SMessageV2_Support = "1";
                                break;
                            }
                            else if (element.V == "false")
                            {
                                deviceCap.P6SMessageV2_Support = "0";
                                break;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.P6SMessageV2_Support = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   V = t.Element("FunctionList").Element("Protocol").Element("P6SOperations").Element("Support").Value,

                               };
                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.V == "true")
                            {
                                deviceCap.P6SOperations_Support = "1";
                                break;
                            }
                            else if (element.V == "false")
                            {
                                deviceCap.P6SOperations_Support = "0";
                                break;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.P6SOperations_Support = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   V = t.Element("FunctionList").Element("AlgorithmWarehouse").Value,

                               };
                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            if (element.V == "true")
                            {
                                deviceCap.AlgorithmWarehouse = "1";
                                break;
                            }
                            else if (element.V == "false")
                            {
                                deviceCap.AlgorithmWarehouse = "0";
                                break;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.AlgorithmWarehouse = "0";
                }

                try
                {
                    var data = from t in capXml.Descendants("Device")
                               select new
                               {
                                   CloudStorageMaxChannel = t.Element("FunctionList").Element("CloudStorage").Element("MaxChannel").Value,
                               };
                    if (data != null)
                    {
                        foreach (var element in data)
                        {
                            // MaxChannel is copied as text from
                            // FunctionList/CloudStorage/MaxChannel of the first Device element.
                            deviceCap.MaxChannel = element.CloudStorageMaxChannel;
                            break;

                        }
                    }
                }
                catch (Exception)
                {
                    deviceCap.CloudStorage_Support = "1";
                }
            }
            catch (Exception e)
            {
                deviceCap = null;
                Logger.Error(e, "GetDeviceCapA," + strjson);
            }

            return deviceCap;
        }
        /// <summary>
        ///  设置音频输入音量
        /// </summary>
        public int SetCUICommonConfig_Audio(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Volume)
        {
            // Sets the audio input volume by editing the /Streams/AudioStream XML text and PUTting
            // it back. Returns 0 when the reply contains any ResponseStatus with a statusCode
            // child, whatever its value, and -1 otherwise.
            int i = -1;
            try
            {

                string strDevIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP).Replace("\0", "");

                string url1 = string.Format("http://{0}:80{1}", strDevIP, "/Streams/AudioStream");
                string strjson1 = HttpRequestHelper.HttpGetRequest(url1, userName, password, ContentType.applicationxml, GB2312Code);

                string strxmlsource1 = strjson1;
                string newVolumeTag = string.Format("<AudioInVolume>{0}</AudioInVolume>", Volume);
                if (strjson1.Contains("<AudioInVolume>"))
                {
                    int nIndex = strjson1.IndexOf("<AudioInVolume>");
                    // 15 is the length of "<AudioInVolume>", so this takes the three characters
                    // after the opening tag and cuts them at '<': "7</" gives 7, "45<" gives 45,
                    // and "100" stays 100. The exact old tag, for example
                    // <AudioInVolume>45</AudioInVolume>, is then replaced by the new one.
                    string currentVolume = strjson1.Substring(nIndex + 15, 3);
                    if (currentVolume[1] == '<')
                    {
                        currentVolume = currentVolume.Substring(0, 1);
                    }
                    else if (currentVolume[2] == '<')
                    {
                        currentVolume = currentVolume.Substring(0, 2);
                    }

                    string currentVolumeTag = "<AudioInVolume>" + currentVolume + "</AudioInVolume>";
                    // If the rebuilt tag is not found, for example because of spaces around the
                    // value, the text is PUT unchanged.
                    if (strjson1.Contains(currentVolumeTag))
                    {
                        strxmlsource1 = strjson1.Replace(currentVolumeTag, newVolumeTag);
                    }
                }

                //设置数据
                var strxmlsource = HttpRequestHelper.HttpPostRequest(url1, strxmlsource1, userName, password, "PUT",
                    ContentType.applicationxml, GB2312Code, 15000);
                var data1 = from t in XDocument.Parse(strxmlsource).Descendants("ResponseStatus")
                            select new { statusCode = t.Element("statusCode").Value, };
                if (data1 != null)
                {
                    foreach (var a in data1)
                    {
                        i = 0;
                        break;

                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "SetCUICommonConfig_Audio");
            }
            return i;
        }

        public int ZWP2SetCUICommonConfig_Audio(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Volume)
        {
            // Tunnelled audio volume change: a Get of /Streams/AudioStream, the same volume
            // substitution as SetCUICommonConfig_Audio, then a PUT. Returns 0 when the PUT reply
            // holds a ResponseStatus. When the Get returned no XML, nothing is sent and the handle
            // is logged.
            int i = -1;
            string currentConfig = "";
            try
            {
                string strjson1 = "";
                string request = "Get /Streams/AudioStream" + " HTTP/1.1\r\n" +
                              "Connection: Keep-Alive\r\n" +
                              "Content-Length:0\r\n" +
                              "Content-Type:application/json";
                IntPtr ppOutData = new IntPtr(-1);
                int datacount = 0;
                ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length + 1, out ppOutData, out datacount);


                byte[] replyBytes = new byte[datacount];

                Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                strjson1 = Encoding.ASCII.GetString(replyBytes);

                int n = strjson1.IndexOf("<?xml");

                if (n >= 0)
                {
                    currentConfig = strjson1.Substring(n);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "GetConfigurationUIDeviceConfigFileUpload");
            }
            try
            {
                string newConfig = currentConfig;
                if (!string.IsNullOrEmpty(currentConfig))
                {
                    string newVolumeTag = string.Format("<AudioInVolume>{0}</AudioInVolume>", Volume);
                    if (newConfig.Contains("<AudioInVolume>"))
                    {
                        int nIndex = newConfig.IndexOf("<AudioInVolume>");
                        string currentVolume = newConfig.Substring(nIndex + 15, 3);
                        if (currentVolume[1] == '<')
                        {
                            currentVolume = currentVolume.Substring(0, 1);
                        }
                        else if (currentVolume[2] == '<')
                        {
                            currentVolume = currentVolume.Substring(0, 2);
                        }

                        string currentVolumeTag = "<AudioInVolume>" + currentVolume + "</AudioInVolume>";
                        if (newConfig.Contains(currentVolumeTag))
                        {
                            newConfig = newConfig.Replace(currentVolumeTag, newVolumeTag);
                        }
                    }

                    string request = string.Format("PUT {0} HTTP/1.1{1}Connection: Keep-Alive{1}" +
                     "Content-Length:{2}{1}" +
                     "Content-Type:application/json{1}{1}" +
                     "{3}", "/Streams/AudioStream", "\r\n", newConfig.Length, newConfig);

                    string cdata = "";
                    int datacount = 0;
                    IntPtr ppOutData = new IntPtr(-1);
                    ZWP2PVNClient_TransferCGICommand(tagDeviceProbeConfigV2Exp.hUser, request, request.Length, out ppOutData, out datacount);



                    byte[] replyBytes = new byte[datacount];

                    Marshal.Copy(ppOutData, replyBytes, 0, datacount);

                    cdata = Encoding.ASCII.GetString(replyBytes);

                    int n = cdata.IndexOf("<?xml");

                    string tStr = "";
                    if (n >= 0)
                    {
                        tStr = cdata.Substring(n);

                        var data = from t in XDocument.Parse(tStr).Descendants("ResponseStatus")
                                   select new { statusCode = t.Element("statusCode").Value, };
                        if (data != null)
                        {
                            foreach (var a in data)
                            {
                                i = 0;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Logger.Info(string.Format(",nCode:{0}： strjson：{1}", i, tStr));

                    }
                }
                else
                {
                    Logger.Info(string.Format("/Streams/AudioStream,未返回数据 tagDeviceProbeConfigV2Exp.hUser{0}", tagDeviceProbeConfigV2Exp.hUser));

                }



            }
            catch (Exception e)
            {
                Logger.Error(e, "ZWP2SetCUICommonConfig_Audio");
            }
            return i;
        }
    }
}
