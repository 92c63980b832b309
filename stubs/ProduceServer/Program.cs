// Stand-in for the production server (reached by ToolCore.DBHelper under /produce-server/api/v1) and the
// cloud platform (reached by ToolCore.StorageHTTPHeler under /api/v1), which can't be had here. It serves
// plain http on a loopback address and keeps everything in one JSON data file: what is added, updated and
// deleted is stored there, lists come from there, and only a user (or cloud account) whose name and password
// are in it signs in. Replies are {"code":200,"msg":"","data":...}; a refusal carries another code.
//
// Start: ProduceServerStandIn.exe <loopback address> <port> <data file> [admin name] [admin password]
// A missing data file is created with one administrator (Rank 1); its name and password default to
// admin/admin, used only when the file is created. Point DBHelper.P6SProduceIP and
// StorageHTTPHeler.ServiceURLs["ServiceURL{n}"/"FlowServiceURL{n}"] at "http://<address>:<port>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProduceServerStandIn
{
    /// <summary>
    /// A refused request; answered as {"code":Code,"msg":Message}.
    /// </summary>
    class Refused : Exception
    {
        public readonly int Code;

        public Refused(int code, string msg) : base(msg)
        {
            Code = code;
        }
    }

    public class ProduceServer
    {
        const string P = "/produce-server/api/v1", C = "/api/v1";

        /// <summary>
        /// The data file's lists. users/factories/equipmentTypes/equipment/testitems/devtypeParameters/
        /// generalParameters/testResults hold the models' members by name; testing {pcMac,did,deviceType,mac,
        /// sn,firmwareVersion}; cloudAccounts {kind (cloud|flow|4g|algo),account,password,userId,dealerId,name,
        /// algoName,algoPssw,algoServer,allowOverlays}; dealers {dealerId,dealerName,dealerCode}; deviceTypes
        /// {deviceType,moduleDesc}; devices (imported: the device + dealerId, cloudUser); flowDevices (the
        /// device + account); iccids {iccid,...,dealerId,package}; algoLicences {chipId,...}.
        /// </summary>
        static readonly string[] Tables =
        {
            "users", "factories", "equipmentTypes", "equipment", "testitems", "devtypeParameters", "generalParameters",
            "testResults", "testing", "cloudAccounts", "dealers", "deviceTypes", "devices", "flowDevices", "iccids", "algoLicences"
        };

        readonly string file;
        readonly JObject data;
        readonly Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();
        readonly Dictionary<string, Func<JObject, JObject, JToken>> routes;
        HttpListener listener;

        public static int Main(string[] args)
        {
            if (args.Length < 3 || !IPAddress.TryParse(args[0], out IPAddress ip) || !IPAddress.IsLoopback(ip) || !int.TryParse(args[1], out int port))
            {
                Console.Error.WriteLine("usage: ProduceServerStandIn <loopback address> <port> <data file> [admin name] [admin password]");
                return 1;
            }
            new ProduceServer(args[2], args.Length > 3 ? args[3] : "admin", args.Length > 4 ? args[4] : "admin").Start(args[0], port);
            Console.WriteLine("serving http://" + args[0] + ":" + port + "/ from " + args[2]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public ProduceServer(string file, string adminName, string adminPssw)
        {
            this.file = file;
            if (File.Exists(file))
            {
                data = JObject.Parse(File.ReadAllText(file));
            }
            else
            {
                data = new JObject();
                foreach (string table in Tables)
                {
                    data[table] = new JArray();
                }
                Table("users").Add(new JObject { ["ID"] = 1, ["Name"] = adminName, ["Pssw"] = adminPssw, ["Rank"] = 1, ["FactoryID"] = 0, ["parentID"] = 0 });
                Save();
            }
            routes = new Dictionary<string, Func<JObject, JObject, JToken>>
            {
                ["POST " + P + "/user/login"] = (b, _) =>
                {
                    JObject user = Rows("users").FirstOrDefault(u => Str(u["Name"]) == Str(b["name"]) && Same(u["Pssw"], b["password"]));
                    if (user == null)
                    {
                        throw new Refused(401, "wrong user name or password");
                    }
                    JObject reply = (JObject)user.DeepClone();
                    reply["token"] = NewSession(user);
                    return reply;
                },
                ["POST " + P + "/user/list"] = (b, _) => new JArray(Rows("users").Where(u =>
                    (Int(b["FactoryID"]) <= 0 || Int(u["FactoryID"]) == Int(b["FactoryID"]))
                    && (Int(b["parentID"]) <= 0 || Int(u["parentID"]) == Int(b["parentID"]))
                    && (Int(b["Rank"]) <= 0 || Int(u["Rank"]) == Int(b["Rank"]))
                    && (string.IsNullOrEmpty(Str(b["Name"])) || (Str(u["Name"]) ?? "").Contains(Str(b["Name"]))))),
                // The user by ID; without an ID the account holder (lowest rank) of the user's factory.
                ["POST " + P + "/user/relation"] = (b, _) =>
                    (Int(b["ID"]) > 0 ? Find("users", "ID", b["ID"])
                        : Rows("users").Where(u => Int(b["FactoryID"]) > 0 && Int(u["FactoryID"]) == Int(b["FactoryID"])).OrderBy(u => Int(u["Rank"])).FirstOrDefault())
                    ?? throw new Refused(404, "no such user or factory"),
                ["POST " + P + "/user/edit"] = (b, caller) =>
                {
                    JObject user = (JObject)b["user"];
                    // The name is free unless another user holds it; an add is a new user, whatever ID it carries.
                    if (Int(b["isEdit"]) != 3 && Rows("users").Any(u => Str(u["Name"]) == Str(user["Name"]) && (Int(b["isEdit"]) == 1 || Int(u["ID"]) != Int(user["ID"]))))
                    {
                        throw new Refused(409, "user name taken");
                    }
                    // An added user comes under the one who adds it.
                    if (Int(b["isEdit"]) == 1 && Int(user["parentID"]) <= 0)
                    {
                        user["parentID"] = caller["ID"];
                    }
                    return Edit("users", "ID", Int(b["isEdit"]), user);
                },
                ["POST " + P + "/user/password"] = (b, caller) =>
                {
                    if (Int(caller["ID"]) != Int(b["id"]) || Str(caller["Name"]) != Str(b["name"]) || string.IsNullOrEmpty(Str(b["password"])))
                    {
                        throw new Refused(403, "only a signed-in user's own password can be changed");
                    }
                    caller["Pssw"] = b["password"];
                    return null;
                },
                // The query's ID (> 0), name (a part of it) and server (beacon), where given.
                ["POST " + P + "/factory/list"] = (b, _) => new JArray(Rows("factories").Where(f => (Int(b["ID"]) <= 0 || Int(f["ID"]) == Int(b["ID"]))
                    && (string.IsNullOrEmpty(Str(b["factoryName"])) || (Str(f["factoryName"]) ?? "").Contains(Str(b["factoryName"])))
                    && (string.IsNullOrEmpty(Str(b["beacon"])) || Str(f["beacon"]) == Str(b["beacon"])))),
                ["POST " + P + "/factory/edit"] = (b, _) => Edit("factories", "ID", Int(b["isEdit"]), (JObject)b["factory"]),
                ["POST " + P + "/equipment-type/list"] = (b, _) => Table("equipmentTypes"),
                ["POST " + P + "/equipment/list"] = (b, _) => new JArray(Rows("equipment").Where(e => Str(b["ids"]) == null || In(b["ids"], e["ID"]))),
                // By NOs; else the items named (StrTestitem) by the equipment of the type with that ID, whose
                // StrType holds the type's NO; no type: all; a type that is unknown or has no NO: none.
                ["POST " + P + "/testitem/list"] = (b, _) =>
                {
                    string typeNo = Str(Find("equipmentTypes", "ID", b["equipmentTypeId"])?["NO"]);
                    return new JArray(Rows("testitems").Where(t => Str(b["nos"]) != null ? In(b["nos"], t["NO"])
                        : Int(b["equipmentTypeId"]) <= 0 || !string.IsNullOrEmpty(typeNo) && Rows("equipment").Any(e => Str(e["StrType"]) == typeNo && In(e["StrTestitem"], t["NO"]))));
                },
                ["POST " + P + "/testitem/edit"] = (b, _) => Edit("testitems", "NO", Int(b["isEdit"]), (JObject)b["testitem"]),
                ["POST " + P + "/devtype-parameter/get"] = (b, _) => Find("devtypeParameters", "DevTypeID", b["devTypeId"]) ?? throw new Refused(404, "no parameters for this device type"),
                ["POST " + P + "/test-result/write"] = (b, _) =>
                {
                    b["DBID"] = NextId("testResults", "DBID");
                    if (((DateTime?)b["TestTime"] ?? DateTime.MinValue).Year <= 1)
                    {
                        b["TestTime"] = DateTime.Now;
                    }
                    Table("testResults").Add(b);
                    return null;
                },
                ["POST " + P + "/test-result/mark-cloud"] = (b, _) =>
                {
                    JObject result = Int(b["DBID"]) > 0 ? Find("testResults", "DBID", b["DBID"]) : null;
                    if (result == null)
                    {
                        throw new Refused(404, "no such test result");
                    }
                    result["IsCloud"] = true;
                    return null;
                },
                ["GET " + P + "/test-result/list"] = (q, _) => TestResults(q),
                ["GET " + P + "/test-result/statistics"] = (q, _) => Statistics(q),
                ["GET " + P + "/testing/get-testing-data"] = (q, _) => new JObject { ["entries"] = new JArray(Rows("testing").Where(t => Str(t["pcMac"]) == Str(q["pcMac"]))) },
                ["GET " + P + "/devtype-parameter/list"] = (q, _) => Table("devtypeParameters"),
                ["GET " + P + "/general-parameter/list"] = (q, _) => Table("generalParameters"),

                ["POST " + C + "/cloud/login"] = Logon("cloud"),
                ["POST " + C + "/flow/login"] = Logon("flow"),
                ["POST " + C + "/4g/login"] = Logon("4g"),
                ["POST " + C + "/algo/login"] = Logon("algo"),
                ["POST " + C + "/device/types"] = (b, _) => Table("deviceTypes"),
                ["POST " + C + "/device/import"] = (b, account) =>
                {
                    JArray devices = b["devices"] as JArray;
                    if (devices == null || devices.Count == 0 || devices.Any(d => string.IsNullOrEmpty(Str(d["did"]))))
                    {
                        throw new Refused(400, "no devices or a device without DID");
                    }
                    if (devices.Any(d => Str(Find("devices", "did", d["did"])?["cloudUser"] ?? account["account"]) != Str(account["account"])))
                    {
                        throw new Refused(409, "device bound to another account");
                    }
                    foreach (JObject device in devices)
                    {
                        device["dealerId"] = Str(b["dealerId"]) != null ? b["dealerId"] : account["dealerId"];
                        device["cloudUser"] = account["account"];
                        Store("devices", "did", device);
                    }
                    return null;
                },
                ["POST " + C + "/flow/device/check"] = (b, account) =>
                {
                    JObject device = Find("flowDevices", "did", b["did"]);
                    return new JObject
                    {
                        ["isBind"] = device != null,
                        ["isAllowedOverlays"] = (bool?)account["allowOverlays"] ?? false,
                        ["isOwner"] = device != null && Str(device["account"]) == Str(account["account"])
                    };
                },
                ["POST " + C + "/flow/device/import"] = (b, account) =>
                {
                    JObject device = Find("flowDevices", "did", b["did"]);
                    if (string.IsNullOrEmpty(Str(b["did"])) || device != null && Str(device["account"]) != Str(account["account"]) && (bool?)account["allowOverlays"] != true)
                    {
                        throw new Refused(409, "no DID or device bound to another account");
                    }
                    b["account"] = account["account"];
                    Store("flowDevices", "did", b);
                    return null;
                },
                ["POST " + C + "/iccid/info"] = (b, _) => Find("iccids", "iccid", b["iccid"]) ?? throw new Refused(-1, "unknown ICCID"),
                ["POST " + C + "/iccid/dealer-check"] = (b, _) =>
                {
                    JObject card = Find("iccids", "iccid", b["iccid"]);
                    if (card == null || Str(card["dealerId"]) != Str(b["dealerId"]) || Str(card["package"]) != Str(b["package"]))
                    {
                        throw new Refused(403, "card not of this dealer or package");
                    }
                    return null;
                },
                ["POST " + C + "/algo/clear"] = (b, _) => Remove("algoLicences", "chipId", b["chipId"]),
                ["POST " + C + "/device/unbind"] = (b, _) => Remove("devices", "did", b["did"]),
                ["POST " + C + "/device/info"] = (b, _) =>
                {
                    JObject device = Find("devices", "did", b["did"]) ?? throw new Refused(404, "unknown device");
                    return new JObject { ["did"] = device["did"], ["cloudUser"] = device["cloudUser"] };
                },
            };
        }

        public void Start(string address, int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// One request: the body (or the query of a GET) and the signed-in caller go to the path's route.
        /// </summary>
        void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            JObject reply;
            try
            {
                string path = request.Url.AbsolutePath;
                if (!routes.TryGetValue(request.HttpMethod + " " + path, out Func<JObject, JObject, JToken> route))
                {
                    throw new Refused(404, "unknown path " + path);
                }
                JObject body = new JObject();
                if (request.HttpMethod == "GET")
                {
                    foreach (string key in request.QueryString.AllKeys.Where(k => k != null))
                    {
                        body[key] = request.QueryString[key];
                    }
                }
                else
                {
                    using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        body = JObject.Parse(reader.ReadToEnd());
                    }
                }
                // Every call but a login goes under a token from a login to the same server.
                JObject caller = null;
                string auth = request.Headers["Authorization"] ?? "";
                if (!path.EndsWith("/login") && (!auth.StartsWith("Bearer ") || !sessions.TryGetValue(auth.Substring(7), out caller)
                    || !Table(path.StartsWith(P) ? "users" : "cloudAccounts").Contains(caller)))
                {
                    throw new Refused(401, "not signed in");
                }
                reply = new JObject { ["code"] = 200, ["msg"] = "", ["data"] = route(body, caller) ?? new JObject() };
                Save();
            }
            catch (Refused e)
            {
                reply = new JObject { ["code"] = e.Code, ["msg"] = e.Message };
            }
            catch (Exception e)
            {
                reply = new JObject { ["code"] = 500, ["msg"] = e.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        Func<JObject, JObject, JToken> Logon(string kind)
        {
            return (b, _) =>
            {
                JObject account = Rows("cloudAccounts").FirstOrDefault(a => Str(a["kind"]) == kind && Str(a["account"]) == Str(b["account"]) && Same(a["password"], b["password"]));
                if (account == null)
                {
                    throw new Refused(401, "wrong account or password");
                }
                JObject reply = (JObject)account.DeepClone();
                reply.Remove("password");
                reply["token"] = NewSession(account);
                if (kind == "cloud")
                {
                    reply["dealers"] = Table("dealers");
                }
                return reply;
            };
        }

        /// <summary>
        /// Test results of a type (1 failed, 2 passed not on the cloud, 3 passed on the cloud) matching the
        /// query's non-empty fields and test days, one page (page 0: all of them): {total, entries}.
        /// </summary>
        JObject TestResults(JObject q)
        {
            int type = Int(q["type"]), page = Int(q["page"]), size = page <= 0 ? int.MaxValue : Int(q["pageSize"]) > 0 ? Int(q["pageSize"]) : 100;
            DateTime? start = Day(q["startTime"]), end = Day(q["endTime"]);
            List<JObject> rows = Rows("testResults").Where(r =>
                (type == 0 || (type == 1 ? (bool?)r["IsPass"] != true : (bool?)r["IsPass"] == true && ((bool?)r["IsCloud"] == true) == (type == 3)))
                && new[] { "factoryId:FactoryID", "did:DID", "user:User", "cloudUser:CloudUser" }.All(m =>
                    string.IsNullOrEmpty(Str(q[m.Split(':')[0]])) || Str(q[m.Split(':')[0]]) == Str(r[m.Split(':')[1]]))
                && (start == null || ((DateTime?)r["TestTime"])?.Date >= start)
                && (end == null || ((DateTime?)r["TestTime"])?.Date <= end)).ToList();
            return new JObject { ["total"] = rows.Count, ["entries"] = new JArray(rows.Skip((Math.Max(page, 1) - 1) * size).Take(size)) };
        }

        /// <summary>
        /// Work-order counts of a factory's results: kind today (one summary), day (one per day, or per
        /// month with dateType 1) or user (one per tester). group "did" counts each DID once, by its last result.
        /// </summary>
        JToken Statistics(JObject q)
        {
            IEnumerable<JObject> rows = Rows("testResults").Where(r => string.IsNullOrEmpty(Str(q["factoryId"])) || Str(q["factoryId"]) == Str(r["FactoryID"]));
            if (Str(q["group"]) == "did")
            {
                rows = rows.GroupBy(r => Str(r["DID"])).Select(g => g.OrderBy(r => (DateTime?)r["TestTime"]).Last());
            }
            Func<IEnumerable<JObject>, string, JObject> summary = (g, date) => new JObject
            {
                ["FactoryID"] = Str(q["factoryId"]),
                ["DeliveryDate"] = date,
                ["DeviceCount"] = g.Count(),
                ["DevicePassCount"] = g.Count(r => (bool?)r["IsPass"] == true),
                ["DeviceFailCount"] = g.Count(r => (bool?)r["IsPass"] != true),
                ["DeviceCloudCount"] = g.Count(r => (bool?)r["IsPass"] == true && (bool?)r["IsCloud"] == true),
                ["DeviceCloudFailCount"] = g.Count(r => (bool?)r["IsPass"] == true && (bool?)r["IsCloud"] != true),
            };
            string format = Int(q["dateType"]) == 1 ? "yyyy-MM" : "yyyy-MM-dd";
            switch (Str(q["kind"]))
            {
                case "today":
                    return summary(rows.Where(r => ((DateTime?)r["TestTime"])?.Date == DateTime.Today), DateTime.Today.ToString("yyyy-MM-dd"));
                case "day":
                    return new JArray(rows.GroupBy(r => ((DateTime?)r["TestTime"])?.ToString(format)).OrderBy(g => g.Key).Select(g => summary(g, g.Key)));
                case "user":
                    return new JArray(rows.GroupBy(r => Str(r["User"])).Select(g => new JObject
                    {
                        ["Name"] = g.Key,
                        ["DeviceCount"] = g.Count(),
                        ["DeviceFailCount"] = g.Count(r => (bool?)r["IsPass"] != true),
                        ["DeviceOnePassCount"] = g.GroupBy(r => Str(r["DID"])).Count(d => (bool?)d.OrderBy(r => (DateTime?)r["TestTime"]).First()["IsPass"] == true),
                    }));
                default:
                    throw new Refused(400, "unknown kind");
            }
        }

        /// <summary>
        /// isEdit 1 adds (a new ID; refused when the key is taken), 2 updates, 3 deletes the record with the key.
        /// </summary>
        JToken Edit(string table, string key, int isEdit, JObject record)
        {
            record.Remove("token");
            JObject stored = key == "ID" && Int(record[key]) <= 0 ? null : Find(table, key, record[key]);
            switch (isEdit)
            {
                case 1:
                    if (stored != null && key != "ID")
                    {
                        throw new Refused(409, key + " taken");
                    }
                    record["ID"] = NextId(table, "ID");
                    Table(table).Add(record);
                    return record;
                case 2:
                    if (stored == null)
                    {
                        throw new Refused(404, "no such record");
                    }
                    foreach (JProperty property in record.Properties())
                    {
                        stored[property.Name] = property.Value;
                    }
                    return stored;
                case 3:
                    return Remove(table, key, record[key]);
                default:
                    throw new Refused(400, "isEdit must be 1, 2 or 3");
            }
        }

        JToken Remove(string table, string key, JToken value)
        {
            (Find(table, key, value) ?? throw new Refused(404, "no such record")).Remove();
            return null;
        }

        void Store(string table, string key, JObject record)
        {
            JObject stored = Find(table, key, record[key]);
            if (stored != null)
            {
                stored.Replace(record);
            }
            else
            {
                Table(table).Add(record);
            }
        }

        string NewSession(JObject principal)
        {
            string token = Guid.NewGuid().ToString("N");
            sessions[token] = principal;
            return token;
        }

        JArray Table(string name)
        {
            return data[name] as JArray ?? (JArray)(data[name] = new JArray());
        }

        IEnumerable<JObject> Rows(string table)
        {
            return Table(table).OfType<JObject>();
        }

        JObject Find(string table, string key, JToken value)
        {
            return Str(value) == null ? null : Rows(table).FirstOrDefault(r => Str(r[key]) == Str(value));
        }

        int NextId(string table, string key)
        {
            return Rows(table).Select(r => Int(r[key])).DefaultIfEmpty(0).Max() + 1;
        }

        void Save()
        {
            File.WriteAllText(file, data.ToString(Formatting.Indented));
        }

        static string Str(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? null : (string)token;
        }

        static int Int(JToken token)
        {
            return int.TryParse(Str(token), out int value) ? value : 0;
        }

        /// <summary>
        /// A password given and equal to the stored one.
        /// </summary>
        static bool Same(JToken stored, JToken given)
        {
            return !string.IsNullOrEmpty(Str(given)) && Str(stored) == Str(given);
        }

        /// <summary>
        /// Whether a comma-separated list holds the value.
        /// </summary>
        static bool In(JToken list, JToken value)
        {
            return (Str(list) ?? "").Split(',').Select(s => s.Trim()).Contains(Str(value));
        }

        static DateTime? Day(JToken token)
        {
            return DateTime.TryParse(Str(token), out DateTime day) && day.Year > 1 ? day.Date : (DateTime?)null;
        }
    }
}
