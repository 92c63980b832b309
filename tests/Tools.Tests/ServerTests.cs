using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using ProduceServerStandIn;
using ToolCore;
using ToolModels;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// DBHelper and StorageHTTPHeler against the stand-in server (stubs/ProduceServer) on a free
    /// loopback port, started from a fresh data file for each test.
    /// </summary>
    public class ServerTests : IDisposable
    {
        readonly string dataFile = Path.GetTempFileName();
        readonly ProduceServer server;
        readonly UserModel admin;

        public ServerTests()
        {
            File.WriteAllText(dataFile, new JObject
            {
                ["users"] = new JArray(new JObject { ["ID"] = 1, ["Name"] = "admin", ["Pssw"] = "adminpw", ["Rank"] = 1 },
                    new JObject { ["ID"] = 2, ["Name"] = "norank", ["Pssw"] = "pw" }),
                ["cloudAccounts"] = new JArray(new JObject { ["kind"] = "cloud", ["account"] = "cloudA", ["password"] = "cloudpw", ["userId"] = "u1", ["dealerId"] = "d1", ["name"] = "Cloud A" },
                    new JObject { ["kind"] = "4g", ["account"] = "g4", ["password"] = "g4pw", ["userId"] = "u2" }),
                ["iccids"] = new JArray(new JObject { ["iccid"] = "89860000000000000001", ["status"] = "3" }),
                ["testResults"] = new JArray(new JObject { ["DBID"] = 1, ["DID"] = "DID0001", ["IsPass"] = true, ["TestTime"] = DateTime.Now },
                    new JObject { ["DBID"] = 2, ["DID"] = "DID0003", ["IsPass"] = true, ["TestTime"] = DateTime.Now }),
                ["dealers"] = new JArray(new JObject { ["dealerId"] = "d1", ["dealerName"] = "Dealer 1", ["dealerCode"] = "D1" }),
                ["deviceTypes"] = new JArray(new JObject { ["deviceType"] = "1A", ["moduleDesc"] = "IPC" }),
            }.ToString());
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ProduceServer(dataFile, "unused", "unused");
            server.Start("127.0.0.1", port);
            DBHelper.P6SProduceIP = "http://127.0.0.1:" + port;
            StorageHTTPHeler.ServiceURLs["ServiceURL0"] = DBHelper.P6SProduceIP;
            admin = DBHelper.Instance.logonDb("admin", "adminpw", out _);
        }

        public void Dispose()
        {
            server.Stop();
            File.Delete(dataFile);
        }

        [Fact]
        public void Login_KnownUserSignsIn_WrongPasswordAndUnknownUserRefused()
        {
            Assert.Equal(1, admin.Rank);
            Assert.False(string.IsNullOrEmpty(admin.token));

            Assert.Null(DBHelper.Instance.logonDb("admin", "wrong", out string key));
            Assert.Equal("", key);
            Assert.Null(DBHelper.Instance.logonDb("nobody", "adminpw", out _));
            // A reply without a rank gives Rank 0, which the login refuses.
            Assert.Equal(0, DBHelper.Instance.logonDb("norank", "pw", out _).Rank);
        }

        [Fact]
        public void AddedUser_IsListedAndSignsIn_ThenChangesItsPassword()
        {
            UserModel user = new UserModel { Name = "op1", Pssw = "pw1", Rank = 2, FactoryID = 3 };
            Assert.True(DBHelper.Instance.EditUserModel(admin, ref user, 1));
            Assert.True(user.ID > 1);
            // Adding the name again while that user is selected (the add carries its ID) is refused.
            UserModel again = new UserModel { ID = user.ID, Name = "op1", Pssw = "pw9", Rank = 2, FactoryID = 3 };
            Assert.False(DBHelper.Instance.EditUserModel(admin, ref again, 1));

            var listed = DBHelper.Instance.GetUserModels(admin, new UserModel { Rank = 2, parentID = admin.ID });
            Assert.Equal(new[] { "op1" }, listed.Select(u => u.Name));

            UserModel op = DBHelper.Instance.logonDb("op1", "pw1", out _);
            Assert.Equal(2, op.Rank);
            Assert.True(DBHelper.Instance.UpdataPssw(op, "pw2"));
            Assert.Null(DBHelper.Instance.logonDb("op1", "pw1", out _));
            Assert.NotNull(DBHelper.Instance.logonDb("op1", "pw2", out _));
        }

        [Fact]
        public void EditedFactory_IsFoundByPartOfItsNewName()
        {
            FactoryModel factory = new FactoryModel { factoryName = "North", beacon = "0" };
            Assert.True(DBHelper.Instance.EditFactoryModel(admin, factory, 1));
            Assert.True(factory.ID > 0);
            factory.factoryName = "North 2";
            Assert.True(DBHelper.Instance.EditFactoryModel(admin, factory, 2));
            Assert.True(DBHelper.Instance.EditFactoryModel(admin, new FactoryModel { factoryName = "South", beacon = "0" }, 1));

            var found = DBHelper.Instance.GetTestitemModels(admin, new FactoryModel { factoryName = "rth", beacon = "0" });
            Assert.Equal(factory.ID, Assert.Single(found).ID);
            Assert.Equal("North 2", found[0].factoryName);
            Assert.False(DBHelper.Instance.EditFactoryModel(admin, new FactoryModel { ID = 99, factoryName = "none" }, 2));
        }

        List<TestResultModel> Results(int type)
        {
            // Page 0 asks for every match, whatever the page size.
            string body = DBHelper.Instance.HttpGetRequestEx(DBHelper.ApiUrl("/test-result/list?type=" + type + "&page=0&pageSize=1"), admin);
            return JObject.Parse(body)["data"]["entries"].ToObject<List<TestResultModel>>();
        }

        [Fact]
        public void NoCloudResults_AreListedWhole_ThenMarkedOrWrittenOnTheCloud()
        {
            List<TestResultModel> noCloud = Results(2);
            Assert.Equal(2, noCloud.Count);
            Assert.True(DBHelper.Instance.uploadTestResultModelNoCloud(noCloud[0], admin));
            Assert.Equal(new[] { noCloud[1].DID }, Results(2).Select(r => r.DID));

            TestResultModel written = new TestResultModel { DID = "DID0002", User = "admin", FactoryID = "3", IsPass = true, TestTime = DateTime.Now };
            Assert.True(DBHelper.Instance.writeTestResultModeToCloud(written, admin));
            Assert.Equal(new[] { noCloud[0].DID, "DID0002" }, Results(3).Select(r => r.DID).OrderBy(d => d));
            Assert.False(DBHelper.Instance.uploadTestResultModelNoCloud(new TestResultModel { DBID = 99 }, admin));
        }

        [Fact]
        public void CloudLogon_ThenDeviceImport_BindsTheDeviceToTheAccount()
        {
            UserModel user = new UserModel { CloudName = "cloudA", CloudPssw = "cloudpw", ServiceID = 0 };
            StorageUserModel cloud = StorageHTTPHeler.Instance.GetCloudLogon(user, out int error);
            Assert.Equal(200, error);
            Assert.Equal("d1", cloud.dealerId);
            Assert.Equal("Dealer 1", Assert.Single(StorageHTTPHeler.Instance.tagDealerListModellist).dealerName);
            Assert.True(StorageHTTPHeler.Instance.isVersionType(0x1A));

            var device = new StrorageDeviceInfo { did = "DID0002", mac = "00:11:22:33:44:55", deviceType = 0x1A };
            Assert.True(StorageHTTPHeler.Instance.GetCloudLogimportdevice(cloud, new List<StrorageDeviceInfo> { device }, out error));
            Assert.Equal("cloudA", StorageHTTPHeler.Instance.GetDevInfoFormDID(cloud, "DID0002", ""));

            user.CloudPssw = "wrong";
            Assert.Null(StorageHTTPHeler.Instance.GetCloudLogon(user, out error));
            Assert.Equal(401, error);
        }

        [Fact]
        public void IccidLookup_Under4GLogon_ReadsTheCard_UnknownIsMinusOne()
        {
            Assert.NotNull(StorageHTTPHeler.Instance.Get4GSaveLogon(new UserModel { account4g = "g4", password4g = "g4pw", ServiceID = 0 }, out _));
            ICCIDCardInfo card = new ICCIDCardInfo { iccid = "89860000000000000001" };
            Assert.Equal(200, StorageHTTPHeler.Instance.GetICCICInfo(card.iccid, ref card));
            Assert.Equal("3", card.status);

            card = new ICCIDCardInfo { iccid = "89860000000000000009" };
            Assert.Equal(-1, StorageHTTPHeler.Instance.GetICCICInfo(card.iccid, ref card));
            Assert.Null(card.status);
        }
    }
}
