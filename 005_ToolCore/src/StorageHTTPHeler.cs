using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ToolModels;
using VideoNetSDK;

namespace ToolCore
{
    /// <summary>
    /// Client of the cloud platforms. Every call is one POST of a JSON body to {base}/api/v1{path}.
    /// base: ServiceURLs["ServiceURL{ServiceID}"] (cloud, 4G and algorithm accounts) or
    /// ServiceURLs["FlowServiceURL{FlowServiceID}"] (flow platform); a missing entry is read from
    /// INI [WinActivation] of AppConfig.ini under that key. "http://host:port" or "https://host" is
    /// used as given, a bare host gets https://. Calls after a login send "Authorization: Bearer
    /// {token}". Every reply is {"code":200,"msg":"","data":...}; a code other than 200 is a refusal
    /// and is handed to the caller as the error code (-100: no reply). A device travels as the
    /// members of StrorageDeviceInfo by name.
    ///   /cloud/login          {account,password}  data: {userId,token,dealerId,name,algoName,algoPssw,
    ///                                                    dealers:[{dealerId,dealerName,dealerCode}]}
    ///                         (followed by /device/types under the new token)
    ///   /device/types         {}                  data: [{deviceType (hex, e.g. "1A"),moduleDesc}]
    ///   /flow/login, /4g/login {account,password}  data: {userId,token,dealerId,name}
    ///   /algo/login           {account,password}  data: {userId,token,dealerId,name,algoServer ("ip:port")}
    ///   /device/import        {dealerId,devices:[device]}
    ///   /flow/device/check    device              data: {isBind,isAllowedOverlays,isOwner}
    ///   /flow/device/import   device
    ///   /iccid/info           {iccid}             data: {iccid,appid,secret,expireTime,status,supplierSign,supplierIdName,supplierId}
    ///                                             (codes -1 unknown ICCID, -2/-4 not bound, -3 no unlock rule)
    ///   /iccid/dealer-check   {iccid,package,dealerId,userId}
    ///   /algo/clear           {chipId}
    ///   /device/unbind        {did}
    ///   /device/info          {did,cloudUser}     data: {did,cloudUser}
    /// </summary>
    public class StorageHTTPHeler
    {
        public class DeviceTypeInfo
        {
            public string deviceType { get; set; }
            public string moduleDesc { get; set; }
        }

        public static StorageHTTPHeler Instance { get; } = new StorageHTTPHeler();

        /// <summary>
        /// Base addresses by setting key, e.g. ["ServiceURL0"] = "http://127.0.0.1:9000".
        /// </summary>
        public static Dictionary<string, string> ServiceURLs = new Dictionary<string, string>();

        /// <summary>
        /// The algorithm platform account the cloud login hands out.
        /// </summary>
        public static string AgCloudName = "";
        public static string AgCloudPswd = "";

        /// <summary>
        /// Algorithm server "ip:port" given at the algorithm login; devices are told to use it.
        /// </summary>
        public string AlgoIPport = "";
        public List<dealerListModel> tagDealerListModellist;
        List<DeviceTypeInfo> DeviceTypeInfos = new List<DeviceTypeInfo>();

        // The last 4G and algorithm logins: the ICCID and chip calls go out under them.
        StorageUserModel g4User;
        StorageUserModel algoUser;

        private StorageHTTPHeler()
        {
        }

        static string ApiUrl(string key, string path)
        {
            if (!ServiceURLs.TryGetValue(key, out string host))
            {
                ServiceURLs[key] = host = ReadServiceURL(key);
            }
            host = host.StartsWith("http://") || host.StartsWith("https://") ? host.TrimEnd('/') : "https://" + host;
            return host + "/api/v1" + path;
        }

        static string ReadServiceURL(string key)
        {
            return INI.ReadIni(INI.WinActivation, key, INI.WpfAppTestToolConfig);
        }

        /// <summary>
        /// The reply's data when the platform accepted the call (code 200); else null, with the
        /// code in error.
        /// </summary>
        static JToken Call(string key, string path, string token, object body, out int error)
        {
            JObject reply = HttpRequestHelper.PostJson(ApiUrl(key, path), JToken.FromObject(body), token);
            error = reply == null ? -100 : (int?)reply["code"] ?? -100;
            if (error != 200)
            {
                Logger.Info("StorageHTTPHeler " + path + ": " + (reply == null ? "no reply" : reply.ToString()));
                return null;
            }
            return reply["data"] ?? new JObject();
        }

        static StorageUserModel Logon(string key, string path, string name, string pssw, int serviceId, out int error, out JToken data)
        {
            data = Call(key, path, null, new { account = name, password = pssw }, out error);
            if (data == null)
            {
                return null;
            }
            return new StorageUserModel
            {
                usreName = name,
                usrePssw = pssw,
                ServiceID = serviceId,
                usreID = (string)data["userId"],
                token = (string)data["token"],
                dealerId = (string)data["dealerId"],
                Name = (string)data["name"]
            };
        }

        public StorageUserModel GetCloudLogon(UserModel userModel, out int error)
        {
            StorageUserModel user = Logon("ServiceURL" + userModel.ServiceID, "/cloud/login", userModel.CloudName, userModel.CloudPssw, userModel.ServiceID, out error, out JToken data);
            if (user != null)
            {
                tagDealerListModellist = data["dealers"]?.ToObject<List<dealerListModel>>() ?? new List<dealerListModel>();
                GetDeviceTypeInfoList(user);
                AgCloudName = (string)data["algoName"] ?? "";
                AgCloudPswd = (string)data["algoPssw"] ?? "";
            }
            return user;
        }

        /// <summary>
        /// The device types the platform knows; kept for isVersionType. null when refused.
        /// </summary>
        public List<DeviceTypeInfo> GetDeviceTypeInfoList(StorageUserModel storageUser)
        {
            JToken data = Call("ServiceURL" + storageUser.ServiceID, "/device/types", storageUser.token, new { }, out _);
            if (data is JArray)
            {
                DeviceTypeInfos = data.ToObject<List<DeviceTypeInfo>>();
                return DeviceTypeInfos;
            }
            return null;
        }

        public StorageUserModel GetFlowLogon(UserModel userModel)
        {
            StorageUserModel user = Logon("FlowServiceURL" + userModel.FlowServiceID, "/flow/login", userModel.FlowName, userModel.FlowPssw, userModel.ServiceID, out _, out _);
            if (user != null)
            {
                user.FlowServiceID = userModel.FlowServiceID;
                user.FlowServiceName = userModel.FlowServiceName;
            }
            return user;
        }

        public StorageUserModel Get4GSaveLogon(UserModel userModel, out int error)
        {
            StorageUserModel user = Logon("ServiceURL" + userModel.ServiceID, "/4g/login", userModel.account4g, userModel.password4g, userModel.ServiceID, out error, out _);
            if (user != null)
            {
                g4User = user;
            }
            return user;
        }

        public StorageUserModel GetAlgoLogon(UserModel userModel, out int error)
        {
            StorageUserModel user = Logon("ServiceURL" + userModel.ServiceID, "/algo/login", userModel.algoName, userModel.algoPssw, userModel.ServiceID, out error, out JToken data);
            if (user != null)
            {
                algoUser = user;
                AlgoIPport = (string)data["algoServer"] ?? "";
            }
            return user;
        }

        public bool GetCloudLogimportdevice(StorageUserModel storageUser, List<StrorageDeviceInfo> devices, out int error)
        {
            return Call("ServiceURL" + storageUser.ServiceID, "/device/import", storageUser.token, new { storageUser.dealerId, devices }, out error) != null;
        }

        public StorageFlowCheckrModel FlowCheckImportStatus(StorageUserModel storageUser, StrorageDeviceInfo device)
        {
            JToken data = Call("FlowServiceURL" + storageUser.FlowServiceID, "/flow/device/check", storageUser.token, device, out _);
            return data?.ToObject<StorageFlowCheckrModel>() ?? new StorageFlowCheckrModel();
        }

        public bool FlowImportDevice(StorageUserModel storageUser, StrorageDeviceInfo device)
        {
            return Call("FlowServiceURL" + storageUser.FlowServiceID, "/flow/device/import", storageUser.token, device, out _) != null;
        }

        /// <summary>
        /// Looks the ICCID up under the 4G login; returns the platform's code (200 found).
        /// </summary>
        public int GetICCICInfo(string iccid, ref ICCIDCardInfo cardInfo)
        {
            JToken data = Call("ServiceURL" + (g4User?.ServiceID ?? 0), "/iccid/info", g4User?.token, new { iccid }, out int code);
            if (data is JObject)
            {
                cardInfo = data.ToObject<ICCIDCardInfo>();
            }
            return code;
        }

        /// <summary>
        /// Whether the card belongs to the account's dealer and to the chosen card package.
        /// </summary>
        public bool QueryDealerICCID(string iccid, CategoryInfo package, StorageUserModel storageUser)
        {
            return Call("ServiceURL" + (storageUser?.ServiceID ?? 0), "/iccid/dealer-check", storageUser?.token,
                new { iccid, package = package.Value, dealerId = storageUser?.dealerId, userId = storageUser?.usreID }, out _) != null;
        }

        /// <summary>
        /// Clears the chip's algorithm licence code; storageUser null: the algorithm login.
        /// </summary>
        public bool clearAlgoFun(StorageUserModel storageUser, string chipId, out int ret)
        {
            StorageUserModel user = storageUser ?? algoUser;
            return Call("ServiceURL" + (user?.ServiceID ?? 0), "/algo/clear", user?.token, new { chipId }, out ret) != null;
        }

        public bool deviceUnbind1Fun(StorageUserModel storageUser, tagDeviceProbeConfigV2Ex device, out int error)
        {
            string did = ToolStatics.GetSunstr(device.m_bytP2PUUID);
            return Call("ServiceURL" + storageUser.ServiceID, "/device/unbind", storageUser.token, new { did }, out error) != null;
        }

        /// <summary>
        /// Whether the platform knows the device type (the types last listed by /device/types).
        /// </summary>
        public bool isVersionType(uint devType)
        {
            return DeviceTypeInfos.Any(t => uint.TryParse(t.deviceType, System.Globalization.NumberStyles.HexNumber, null, out uint type) && type == devType);
        }

        /// <summary>
        /// The cloud account the device is bound to; "" when unknown.
        /// </summary>
        public string GetDevInfoFormDID(StorageUserModel storageUser, string did, string cloudUser)
        {
            JToken data = Call("ServiceURL" + storageUser.ServiceID, "/device/info", storageUser.token, new { did, cloudUser }, out _);
            return (string)data?["cloudUser"] ?? "";
        }
    }
}
