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
                ["users"] = new JArray(new JObject { ["ID"] = 1, ["Name"] = "admin", ["Pssw"] = "adminpw", ["Rank"] = 1 }),
                ["cloudAccounts"] = new JArray(new JObject { ["kind"] = "cloud", ["account"] = "cloudA", ["password"] = "cloudpw", ["userId"] = "u1", ["dealerId"] = "d1", ["name"] = "Cloud A" }),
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
        }

        [Fact]
        public void AddedUser_IsListedAndSignsIn_ThenChangesItsPassword()
        {
            UserModel user = new UserModel { Name = "op1", Pssw = "pw1", Rank = 2, FactoryID = 3 };
            Assert.True(DBHelper.Instance.EditUserModel(admin, ref user, 1));
            Assert.True(user.ID > 1);

            var listed = DBHelper.Instance.GetUserModels(admin, new UserModel { Rank = 2, parentID = admin.ID });
            Assert.Equal(new[] { "op1" }, listed.Select(u => u.Name));

            UserModel op = DBHelper.Instance.logonDb("op1", "pw1", out _);
            Assert.Equal(2, op.Rank);
            Assert.True(DBHelper.Instance.UpdataPssw(op, "pw2"));
            Assert.Null(DBHelper.Instance.logonDb("op1", "pw1", out _));
            Assert.NotNull(DBHelper.Instance.logonDb("op1", "pw2", out _));
        }

        [Fact]
        public void EditedFactory_IsListedWithItsNewValues()
        {
            FactoryModel factory = new FactoryModel { factoryName = "North", beacon = "0" };
            Assert.True(DBHelper.Instance.EditFactoryModel(admin, factory, 1));
            Assert.True(factory.ID > 0);
            factory.factoryName = "North 2";
            Assert.True(DBHelper.Instance.EditFactoryModel(admin, factory, 2));

            var listed = DBHelper.Instance.GetTestitemModels(admin, new FactoryModel { ID = factory.ID });
            Assert.Equal("North 2", Assert.Single(listed).factoryName);
            Assert.False(DBHelper.Instance.EditFactoryModel(admin, new FactoryModel { ID = 99, factoryName = "none" }, 2));
        }

        [Fact]
        public void WrittenTestResult_IsListedAndMarkedOnTheCloud()
        {
            TestResultModel result = new TestResultModel { DID = "DID0001", User = "admin", FactoryID = "3", IsPass = true, TestTime = DateTime.Now };
            Assert.True(DBHelper.Instance.writeTestResultModeToCloud(result, admin));

            string body = DBHelper.Instance.HttpGetRequestEx(DBHelper.ApiUrl("/test-result/list?type=3&did=DID0001"), admin);
            TestResultModel stored = Assert.Single(JObject.Parse(body)["data"]["entries"].ToObject<List<TestResultModel>>());
            Assert.True(stored.IsCloud);
            Assert.Equal("3", stored.FactoryID);
            Assert.True(DBHelper.Instance.uploadTestResultModelNoCloud(stored, admin));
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
    }
}
