using System;
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;
using ToolModels;

namespace ToolCore
{
    /// <summary>
    /// Client of the production server. Every call but HttpGetRequestEx is one POST of a JSON body
    /// to {base}/produce-server/api/v1{path}; base is P6SProduceIP ("http://host:port" or
    /// "https://host:port" as given, a bare host gives https://{host}:8089; empty: read from INI
    /// [WinActivation] P6SProduceIP of AppConfig.ini). After login the user's token goes along as
    /// "Authorization: Bearer {token}". Every reply is {"code":200,"msg":"","data":...}; a code other
    /// than 200 is a refusal. Models travel as their public members by name (as Newtonsoft.Json
    /// writes them); a test item as {ID,NO,Name,IsAutomatic,IsManual,IsArtificial,IsWaitSignal,
    /// Isback,Parameter1name,Parameter1,Parameter1Min,Parameter1Max,Parameter2name,Parameter2,
    /// Parameter2Min,Parameter2Max,FileName}.
    ///   /user/login              {name,password}           data: user (a logged-in user has Rank &gt; 0)
    ///   /user/list               query user                data: [user]
    ///   /user/relation           user                      data: the user by ID; without one, its factory's account holder
    ///   /user/edit               {isEdit,user}             data: the stored user (isEdit 1 add, 2 update, 3 delete)
    ///   /user/password           {id,name,password}        -
    ///   /factory/list            factory (ID &gt; 0, factoryName part, beacon filter)  data: [factory]
    ///   /factory/edit            {isEdit,factory}          data: the stored factory
    ///   /equipment-type/list     {}                        data: [equipment type]
    ///   /equipment/list          {ids} ("1,2"; null: all)  data: [equipment]
    ///   /testitem/list           {equipmentTypeId} (null: all) or {nos}  data: [test item]
    ///   /testitem/edit           {isEdit,testitem}         -
    ///   /devtype-parameter/get   {devTypeId}               data: ParameterFromDevTypeMGModel
    ///   /test-result/mark-cloud  test result               - (marks the stored result as on the cloud)
    ///   /test-result/write       test result, IsCloud true -
    ///   GET /testing/get-testing-data?pcMac=  (TestItemHTTPHeler.GetDevice4GP2P) data: {entries:[{pcMac,did,deviceType,mac,sn,firmwareVersion}]}
    /// </summary>
    public class DBHelper
    {
        public static DBHelper Instance { get; } = new DBHelper();

        public static string P6SProduceIP = "";

        private DBHelper()
        {
        }

        /// <summary>
        /// Full address of an API path, e.g. ApiUrl("/user/login").
        /// </summary>
        public static string ApiUrl(string path)
        {
            if (string.IsNullOrEmpty(P6SProduceIP))
            {
                P6SProduceIP = ReadP6SProduceIP();
            }
            string host = P6SProduceIP.StartsWith("http://") || P6SProduceIP.StartsWith("https://")
                ? P6SProduceIP.TrimEnd('/') : "https://" + P6SProduceIP + ":8089";
            return host + "/produce-server/api/v1" + path;
        }

        static string ReadP6SProduceIP()
        {
            return INI.ReadIni(INI.WinActivation, "P6SProduceIP", INI.WpfAppTestToolConfig);
        }

        /// <summary>
        /// The reply of a call when the server accepted it (code 200), else null.
        /// </summary>
        static JObject Call(string path, UserModel user, object body)
        {
            JObject reply = HttpRequestHelper.PostJson(ApiUrl(path), ToJson(body), user?.token);
            if (reply == null || (int?)reply["code"] != 200)
            {
                Logger.Info("DBHelper " + path + ": " + (reply == null ? "no reply" : reply.ToString()));
                return null;
            }
            return reply;
        }

        static JToken ToJson(object model)
        {
            JToken json = JToken.FromObject(model);
            (json as JObject)?.Remove("IsInDesignMode");
            return json;
        }

        static ObservableCollection<T> GetList<T>(string path, UserModel user, object body)
        {
            JToken data = Call(path, user, body)?["data"];
            return data is JArray ? data.ToObject<ObservableCollection<T>>() : new ObservableCollection<T>();
        }

        /// <summary>
        /// The login: the user the server sends, its password kept as typed; null when refused.
        /// </summary>
        public UserModel logonDb(string user, string pssw, out string key)
        {
            key = "";
            JObject data = Call("/user/login", null, new { name = user, password = pssw })?["data"] as JObject;
            if (data == null)
            {
                return null;
            }
            UserModel userModel = data.ToObject<UserModel>();
            // A reply without Rank is no login (a new UserModel starts at rank 4).
            userModel.Rank = (int?)data["Rank"] ?? 0;
            userModel.Name = user;
            userModel.Pssw = pssw;
            key = userModel.token;
            return userModel;
        }

        /// <summary>
        /// GET with the user's token: the body, or the "ToolCore_Http_400" text when the server
        /// gave no success status.
        /// </summary>
        public string HttpGetRequestEx(string url, UserModel userModel)
        {
            string body = HttpRequestHelper.Send(url, "GET", null, null, null, ContentType.json, "UTF8", 15000,
                "Authorization", "Bearer " + userModel.token, out int status);
            return status >= 200 && status < 300 ? body : LangHelper.GetResource("ToolCore_Http_400");
        }

        public bool EditFactoryModel(UserModel userModel, FactoryModel factoryModel, int isEdit)
        {
            JObject reply = Call("/factory/edit", userModel, new { isEdit, factory = ToJson(factoryModel) });
            if (reply != null && isEdit == 1 && reply["data"] is JObject data)
            {
                factoryModel.ID = (int)data["ID"];
            }
            return reply != null;
        }

        public bool EditTestitemModel(UserModel userModel, TestitemModel testitemModel, int isEdit)
        {
            return Call("/testitem/edit", userModel, new { isEdit, testitem = TestitemJson(testitemModel) }) != null;
        }

        /// <summary>
        /// The fields of a test item the server keeps (the model also holds WPF display state).
        /// </summary>
        static object TestitemJson(TestitemModel t)
        {
            return new
            {
                t.ID, t.NO, t.Name, t.IsAutomatic, t.IsManual, t.IsArtificial, t.IsWaitSignal, t.Isback,
                t.Parameter1name, t.Parameter1, t.Parameter1Min, t.Parameter1Max,
                t.Parameter2name, t.Parameter2, t.Parameter2Min, t.Parameter2Max, t.FileName
            };
        }

        public bool EditUserModel(UserModel userModel, ref UserModel editUserModel, int isEdit)
        {
            JObject reply = Call("/user/edit", userModel, new { isEdit, user = ToJson(editUserModel) });
            if (reply != null && isEdit != 3 && reply["data"] is JObject data)
            {
                editUserModel = data.ToObject<UserModel>();
            }
            return reply != null;
        }

        public ObservableCollection<EquipmentType> EquipmentTypes(UserModel userModel)
        {
            return GetList<EquipmentType>("/equipment-type/list", userModel, new { });
        }

        public ObservableCollection<EquipmentModel> GetEquipmentModels(UserModel userModel)
        {
            return GetEquipmentModels(userModel, null);
        }

        public ObservableCollection<EquipmentModel> GetEquipmentModels(UserModel userModel, string ids)
        {
            return GetList<EquipmentModel>("/equipment/list", userModel, new { ids });
        }

        public ParameterFromDevTypeMGModel GetParameterFromDevTypeMGModel(UserModel userModel, string devTypeId, out int code)
        {
            JObject reply = HttpRequestHelper.PostJson(ApiUrl("/devtype-parameter/get"), ToJson(new { devTypeId }), userModel.token);
            code = reply == null ? -1 : (int?)reply["code"] ?? -1;
            if (code == 200 && reply["data"] is JObject data)
            {
                code = 0;
                return data.ToObject<ParameterFromDevTypeMGModel>();
            }
            return null;
        }

        /// <summary>
        /// Test items of one equipment type; all of them when equipmentType is null.
        /// </summary>
        public ObservableCollection<TestitemModel> GetTestitemModels(UserModel userModel, EquipmentType equipmentType)
        {
            return GetList<TestitemModel>("/testitem/list", userModel, new { equipmentTypeId = equipmentType?.ID });
        }

        /// <summary>
        /// Test items by their NOs ("00000001,00000002").
        /// </summary>
        public ObservableCollection<TestitemModel> GetTestitemModels(UserModel userModel, string nos)
        {
            return GetList<TestitemModel>("/testitem/list", userModel, new { nos });
        }

        /// <summary>
        /// Factories matching the query's ID (&gt; 0), a part of its factoryName and its beacon, where given.
        /// </summary>
        public ObservableCollection<FactoryModel> GetTestitemModels(UserModel userModel, FactoryModel factoryModel)
        {
            return GetList<FactoryModel>("/factory/list", userModel, factoryModel);
        }

        public ObservableCollection<UserModel> GetUserModels(UserModel userModel, UserModel query)
        {
            return GetList<UserModel>("/user/list", userModel, query);
        }

        /// <summary>
        /// Replaces the user with its full record (by ID) or, without an ID, with the record of its
        /// factory's account holder (the platform accounts callers copy); unchanged when refused.
        /// </summary>
        public void GetUserRelation(UserModel userModel, ref UserModel user)
        {
            if (Call("/user/relation", userModel, user)?["data"] is JObject data)
            {
                user = data.ToObject<UserModel>();
            }
        }

        public bool UpdataPssw(UserModel userModel, string pssw)
        {
            bool ok = Call("/user/password", userModel, new { id = userModel.ID, name = userModel.Name, password = pssw }) != null;
            if (ok)
            {
                userModel.Pssw = pssw;
            }
            return ok;
        }

        public bool uploadTestResultModelNoCloud(TestResultModel testResultModel, UserModel userModel)
        {
            return Call("/test-result/mark-cloud", userModel, testResultModel) != null;
        }

        public bool writeTestResultModeToCloud(TestResultModel testResultModel, UserModel userModel)
        {
            JToken json = ToJson(testResultModel);
            json["IsCloud"] = true;
            return Call("/test-result/write", userModel, json) != null;
        }
    }
}
