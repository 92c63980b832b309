using GalaSoft.MvvmLight;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using BelnoLix;
using ToolCore;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 一键查询DID (002 ControlsDB): paged queries of the test results on the production server
    /// (non-cloud, cloud-imported and failed), their Excel export, the re-import of results into
    /// the cloud platform, and the work-order statistics. Results and statistics are read through
    /// DBHelper.HttpGetRequestEx from the production server's testing API; a reply is
    /// {"code":"200","data":{...}}.
    /// </summary>
    public class QueryDIDViewModel : ViewModelBase
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>Result kinds, as the pages pass them (UCFailDB 1, UCNoCloudDB 2, UCCloufDB 3).</summary>
        private const int TypeFail = 1, TypeNoCloud = 2, TypeCloud = 3;

        public QueryDIDViewModel()
        {
            ReSetCondition();
        }

        #region 查询条件与结果
        private PageInfo _PageInfoNoCloud = new PageInfo() { Page = 1, PageSize = 100 };
        private PageInfo _PageInfoToCloud = new PageInfo() { Page = 1, PageSize = 100 };
        private PageInfo _PageInfoFail = new PageInfo() { Page = 1, PageSize = 100 };
        public PageInfo PageInfoNoCloud { get => _PageInfoNoCloud; set => Set(ref _PageInfoNoCloud, value); }
        public PageInfo PageInfoToCloud { get => _PageInfoToCloud; set => Set(ref _PageInfoToCloud, value); }
        public PageInfo PageInfoFail { get => _PageInfoFail; set => Set(ref _PageInfoFail, value); }

        private TestResultModel _TestResultModelNoCloud;
        private TestResultModel _TestResultModelTCloud;
        private TestResultModel _TestResultModelFail;
        /// <summary>Query conditions of the non-cloud page.</summary>
        public TestResultModel TestResultModelNoCloud { get => _TestResultModelNoCloud; set => Set(ref _TestResultModelNoCloud, value); }
        /// <summary>Query conditions of the cloud page.</summary>
        public TestResultModel TestResultModelTCloud { get => _TestResultModelTCloud; set => Set(ref _TestResultModelTCloud, value); }
        /// <summary>Query conditions of the failed-results page.</summary>
        public TestResultModel TestResultModelFail { get => _TestResultModelFail; set => Set(ref _TestResultModelFail, value); }

        private ObservableCollection<TestResultModel> _TestResultModelSNoCloud = new ObservableCollection<TestResultModel>();
        private ObservableCollection<TestResultModel> _TestResultModelSToCloud = new ObservableCollection<TestResultModel>();
        private ObservableCollection<TestResultModel> _TestResultModelSFail = new ObservableCollection<TestResultModel>();
        public ObservableCollection<TestResultModel> TestResultModelSNoCloud { get => _TestResultModelSNoCloud; set => Set(ref _TestResultModelSNoCloud, value); }
        public ObservableCollection<TestResultModel> TestResultModelSToCloud { get => _TestResultModelSToCloud; set => Set(ref _TestResultModelSToCloud, value); }
        public ObservableCollection<TestResultModel> TestResultModelSFail { get => _TestResultModelSFail; set => Set(ref _TestResultModelSFail, value); }

        /// <summary>
        /// Clears the conditions of all three pages: any factory, today's results.
        /// </summary>
        public void ReSetCondition()
        {
            TestResultModelNoCloud = NewCondition();
            TestResultModelTCloud = NewCondition();
            TestResultModelFail = NewCondition();
        }

        private static TestResultModel NewCondition()
        {
            return new TestResultModel() { FactoryID = "", StartTime = DateTime.Today, EndTime = DateTime.Today };
        }

        public void GetTestResultModelNoCloud(int page)
        {
            TestResultModelSNoCloud = Query(TypeNoCloud, TestResultModelNoCloud, page, PageInfoNoCloud);
        }

        public void GetTestResultModelToCloud(int page)
        {
            TestResultModelSToCloud = Query(TypeCloud, TestResultModelTCloud, page, PageInfoToCloud);
        }

        public void GetTestResultModelFail(int page)
        {
            TestResultModelSFail = Query(TypeFail, TestResultModelFail, page, PageInfoFail);
        }

        /// <summary>
        /// Every result matching the page's conditions (not paged). With isdouble each DID counts
        /// once. With isExport and a file name the rows are written to that Excel file and 0 is
        /// returned (-1 on failure); otherwise the number of rows is returned.
        /// </summary>
        public int GetExcelTestResultModelNoCloud(string fileName, int type, bool isdouble = false, bool isExport = false)
        {
            return GetExcel(fileName, type, TestResultModelNoCloud, isdouble, isExport);
        }

        public int GetExcelTestResultModelCloud(string fileName, int type, bool isdouble, bool isExport)
        {
            return GetExcel(fileName, type, TestResultModelTCloud, isdouble, isExport);
        }

        public int GetExcelTestResultModelFail(string fileName, int type, bool isdouble, bool isExport)
        {
            return GetExcel(fileName, type, TestResultModelFail, isdouble, isExport);
        }

        private int GetExcel(string fileName, int type, TestResultModel condition, bool isdouble, bool isExport)
        {
            var rows = Query(type, condition, 0, null);
            if (isdouble)
            {
                rows = new ObservableCollection<TestResultModel>(rows.GroupBy(r => r.DID).Select(g => g.First()));
            }
            if (!isExport || string.IsNullOrEmpty(fileName))
            {
                return rows.Count;
            }
            string file = ClassExcel.Instance.CreateExelFileDIDFDB(fileName);
            if (string.IsNullOrEmpty(file))
            {
                return -1;
            }
            return ClassExcel.Instance.DIDInfoDataTableToExcelExFDB(file, rows, "Sheet1") >= 0 ? 0 : -1;
        }

        /// <summary>
        /// One page of results (page 0: all of them). With a PageInfo its Page, Total and Pages
        /// are updated from the reply.
        /// </summary>
        private ObservableCollection<TestResultModel> Query(int type, TestResultModel condition, int page, PageInfo pageInfo)
        {
            var list = new ObservableCollection<TestResultModel>();
            if (condition == null)
            {
                return list;
            }
            int pageSize = pageInfo != null && pageInfo.PageSize > 0 ? pageInfo.PageSize : 100;
            var data = GetData("/test-result/list", new Dictionary<string, string>
            {
                ["type"] = type.ToString(),
                ["page"] = page.ToString(),
                ["pageSize"] = pageSize.ToString(),
                ["factoryId"] = condition.FactoryID,
                ["did"] = condition.DID,
                ["user"] = condition.User,
                ["cloudUser"] = condition.CloudUser,
                ["startTime"] = condition.StartTime.ToString("yyyy-MM-dd"),
                ["endTime"] = condition.EndTime.ToString("yyyy-MM-dd"),
            });
            if (data != null && data["entries"] is JArray entries)
            {
                list = new ObservableCollection<TestResultModel>(entries.ToObject<List<TestResultModel>>());
            }
            if (pageInfo != null)
            {
                int total = data?["total"]?.Value<int>() ?? 0;
                pageInfo.PageSize = pageSize;
                pageInfo.Page = page;
                pageInfo.Total = total;
                pageInfo.Pages = (total + pageSize - 1) / pageSize;
            }
            return list;
        }

        /// <summary>
        /// GET DBHelper.ApiUrl(path)?{query} for the logged-in user; the reply's "data", or null
        /// when the server refuses or is unreachable. /test-result/list answers
        /// {total, entries:[result]}; /test-result/statistics (kind today) a WorkOrderShowModel,
        /// (kind day) [WorkOrderShowModel] with DeliveryDate the day or month, (kind user)
        /// [WorkOrderUserData].
        /// </summary>
        internal static JToken GetData(string path, Dictionary<string, string> query)
        {
            try
            {
                var Locator = Application.Current.FindResource("Locator") as ViewModelLocator;
                string url = DBHelper.ApiUrl(path);
                if (query.Count > 0)
                    url += "?" + string.Join("&", query.Select(q => q.Key + "=" + Uri.EscapeDataString(q.Value ?? "")));
                var source = DBHelper.Instance.HttpGetRequestEx(url, Locator.Main.UserModel);
                string http400 = LangHelper.GetResource("ToolCore_Http_400");
                if (string.IsNullOrEmpty(source) || (!string.IsNullOrEmpty(http400) && source.Contains(http400)))
                {
                    return null;
                }
                var reply = JObject.Parse(source);
                return reply["code"]?.ToString() == "200" ? reply["data"] : null;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "QueryDIDViewModel " + path);
                return null;
            }
        }
        #endregion

        #region 重新导入运维平台
        /// <summary>
        /// Set while UpdataImportOPSdataEx runs; clearing it stops the loop after the current day.
        /// </summary>
        public bool isReImportOPS;

        /// <summary>
        /// First day the platform sync walks from; each day up to endDate is queried on its own.
        /// </summary>
        private DateTime StratDate = new DateTime(2026, 1, 1);
        /// <summary>
        /// Taken once when the view model is built.
        /// </summary>
        private DateTime endDate = DateTime.Today;
        private ObservableCollection<FactoryModel> factoryModelLest = new ObservableCollection<FactoryModel>();

        /// <summary>
        /// 重新建单: imports one result into the cloud platform and, when the platform accepts it,
        /// marks it in the database — as uploaded (non-cloud page) or, with toCloud, as written to
        /// the cloud (cloud page).
        /// </summary>
        public bool ReImportOPS(TestResultModel testResultModel, bool toCloud = false)
        {
            bool imported = false;
            StorageUserModel storageUserModel = new StorageUserModel();

            // A record without a DID can never be imported and returns false at once.
            if (string.IsNullOrEmpty(testResultModel.DID))
            {
                Logger.Info("没有DID或没有dealerId;DID:" + testResultModel.DID);
                return imported;
            }

            // A dealer id stored on the record wins; otherwise it is looked up from the record's
            // cloud user name, first against the logged-in account and then against the dealer
            // list by name, where the last matching name wins.
            if (string.IsNullOrEmpty(testResultModel.DealerId))
            {
                if (testResultModel.CloudUser == Locator.Main.storageUserCloud.usreName)
                {
                    storageUserModel.dealerId = Locator.Main.storageUserCloud.dealerId;
                }
                else if (testResultModel.CloudUser == Locator.Main.storageUserCloud.usreName)
                {
                    storageUserModel.dealerId = Locator.Main.storageUserCloud.usreID;
                }
                else if (StorageHTTPHeler.Instance.tagDealerListModellist != null)
                {
                    foreach (dealerListModel item in StorageHTTPHeler.Instance.tagDealerListModellist)
                    {
                        if (testResultModel.CloudUser == item.dealerName)
                        {
                            storageUserModel.dealerId = item.dealerId;
                        }
                    }
                }
            }
            else
            {
                storageUserModel.dealerId = testResultModel.DealerId;
            }

            // With no dealer id found, nothing is sent to the platform.
            if (string.IsNullOrEmpty(storageUserModel.dealerId) || string.IsNullOrEmpty(testResultModel.DID))
            {
                Logger.Info("没有DID或没有dealerId ;dealerId:" + storageUserModel.dealerId + ",DID:" + testResultModel.DID);
                return imported;
            }

            // Credentials and token come from the logged-in cloud account; only the dealer and
            // display name are taken from the record.
            storageUserModel.usreID = Locator.Main.storageUserCloud.usreID;
            storageUserModel.Name = testResultModel.CloudUser;
            storageUserModel.usreName = Locator.Main.storageUserCloud.usreName;
            storageUserModel.usrePssw = Locator.Main.storageUserCloud.usrePssw;
            storageUserModel.token = Locator.Main.storageUserCloud.token;
            storageUserModel.ServiceID = Locator.Main.storageUserCloud.ServiceID;

            int error = 0;

            StrorageDeviceInfo strorageDeviceInfo = new StrorageDeviceInfo();
            strorageDeviceInfo.MaxChannel = testResultModel.MaxChannel;
            strorageDeviceInfo.chipID = testResultModel.ChipID;
            strorageDeviceInfo.boardId = testResultModel.BoardId;
            strorageDeviceInfo.deviceSn = testResultModel.Devicesn;
            // DeviceType is stored as hex text, so "1A" becomes 26. Text that is not valid hex
            // throws here.
            if (!string.IsNullOrEmpty(testResultModel.DeviceType))
            {
                strorageDeviceInfo.deviceType = Convert.ToUInt32(testResultModel.DeviceType, 16);
            }
            strorageDeviceInfo.deviceTypeName = testResultModel.DeviceTypeName;
            strorageDeviceInfo.did = testResultModel.DID;
            strorageDeviceInfo.iccid4G = testResultModel.ICCID;
            strorageDeviceInfo.iccid4G2 = testResultModel.ICCID2;
            strorageDeviceInfo.imei4G = testResultModel.IMEI;
            strorageDeviceInfo.mac = testResultModel.MAC;
            List<StrorageDeviceInfo> strorageDeviceInfos = new List<StrorageDeviceInfo>();
            strorageDeviceInfos.Add(strorageDeviceInfo);
            // One device is sent per call; the database row is marked only when the platform
            // call returns true.
            imported = StorageHTTPHeler.Instance.GetCloudLogimportdevice(storageUserModel, strorageDeviceInfos, out error);

            if (imported)
            {
                if (toCloud)
                    DBHelper.Instance.writeTestResultModeToCloud(testResultModel, Locator.Main.UserModel);
                else
                    DBHelper.Instance.uploadTestResultModelNoCloud(testResultModel, Locator.Main.UserModel);
            }
            else
            {
                Logger.Info("上传失败，可能是历史数据部分数据不完整");
            }

            return imported;
        }

        /// <summary>
        /// 从平台同步数据: for each factory, walks every day from StratDate to endDate, loads that
        /// day's non-cloud records and marks as uploaded each device whose platform owner equals
        /// the record's cloud user. Runs on a task (returned); progress texts go to progress.
        /// </summary>
        public Task UpdataImportOPSdataEx(Action<string> progress = null)
        {
            FactoryModel factoryModel = new FactoryModel();
            factoryModel.factoryName = "";
            factoryModel.beacon = "";
            // The factory list is loaded before the task starts, and the cloud login is refreshed
            // only when a user name is set.
            factoryModelLest = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, factoryModel);
            if (!string.IsNullOrWhiteSpace(Locator.Main.UserModel.Name))
            {
                Locator.Main.GetG4CloudLogon();
            }
            Task task = new Task(() =>
            {
                try
                {
                    foreach (var factory in factoryModelLest)
                    {
                        // The flag is set to true again at the start of every factory.
                        isReImportOPS = true;
                        // Factories whose name contains "RS", in any letter case, are skipped.
                        if (factory.factoryName.ToUpper().Contains("RS"))
                        {
                            continue;
                        }
                        try
                        {
                            DateTime day = StratDate;
                            while (day <= endDate)
                            {
                                TestResultModelNoCloud.FactoryID = factory.ID.ToString();
                                TestResultModelNoCloud.StartTime = day;
                                // Start and end are the same day, so each query covers a single
                                // day.
                                TestResultModelNoCloud.EndTime = day;
                                GetTestResultModelNoCloud(1);
                                if (PageInfoNoCloud.Total > 0)
                                {
                                    string str = $"正在处理{factory.factoryName}工厂{factory.ID},时间{day.ToLongDateString()},当天{PageInfoNoCloud.Total}";
                                    progress?.Invoke(str);
                                    Logger.Info(str);
                                }
                                // A mark takes a record off the list and moves every later page, so
                                // the pages after the first are walked from the last one back to 2,
                                // and page 1, read above, is handled last.
                                ObservableCollection<TestResultModel> firstPage = TestResultModelSNoCloud;
                                for (int i = PageInfoNoCloud.Pages; i >= 2; i--)
                                {
                                    GetTestResultModelNoCloud(i);
                                    foreach (TestResultModel testResultModel in TestResultModelSNoCloud)
                                    {
                                        if (!string.IsNullOrWhiteSpace(testResultModel.DID))
                                        {
                                            string cloudUser = StorageHTTPHeler.Instance.GetDevInfoFormDID(Locator.Main.storage4GUserCloud, testResultModel.DID, testResultModel.CloudUser);

                                            if (!string.IsNullOrWhiteSpace(cloudUser) && cloudUser == testResultModel.CloudUser)
                                            {
                                                DBHelper.Instance.uploadTestResultModelNoCloud(testResultModel, Locator.Main.UserModel);
                                            }
                                        }
                                    }
                                    Thread.Sleep(5);
                                }
                                //导出数据
                                foreach (TestResultModel testResultModel in firstPage)
                                {
                                    if (!string.IsNullOrWhiteSpace(testResultModel.DID))
                                    {
                                        // DeviceType text that is empty or not valid hex leaves
                                        // the type at 0; the exception is swallowed.
                                        UInt32 nDeviceType = 0;
                                        try
                                        {
                                            nDeviceType = Convert.ToUInt32(testResultModel.DeviceType, 16);
                                        }
                                        catch
                                        {

                                        }
                                        string cloudUser = "";
                                        // With a known type, the platform is asked only when
                                        // isVersionType accepts it; with an unknown type it is
                                        // always asked.
                                        if (nDeviceType > 0)
                                        {
                                            if (StorageHTTPHeler.Instance.isVersionType(nDeviceType))
                                            {
                                                cloudUser = StorageHTTPHeler.Instance.GetDevInfoFormDID(Locator.Main.storage4GUserCloud, testResultModel.DID, testResultModel.CloudUser);
                                            }
                                        }
                                        else
                                        {
                                            cloudUser = StorageHTTPHeler.Instance.GetDevInfoFormDID(Locator.Main.storage4GUserCloud, testResultModel.DID, testResultModel.CloudUser);
                                        }

                                        // A record is marked uploaded only when the platform
                                        // reports the same cloud user as the record; an empty
                                        // answer counts as no match.
                                        if (!string.IsNullOrWhiteSpace(cloudUser) && cloudUser == testResultModel.CloudUser)
                                        {
                                            DBHelper.Instance.uploadTestResultModelNoCloud(testResultModel, Locator.Main.UserModel);
                                        }
                                    }
                                }
                                if (!this.isReImportOPS)
                                {
                                    break;
                                }
                                Thread.Sleep(10);

                                // The day moves on before the stop check, so after a stop the next
                                // day is never queried.
                                day = day.AddDays(1);
                                if (!this.isReImportOPS)
                                {
                                    break;
                                }
                            }
                            TestResultModelSNoCloud = new ObservableCollection<TestResultModel>();

                            if (!this.isReImportOPS)
                            {
                                break;
                            }
                            Thread.Sleep(10);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex, "UCNoCloudDB----导出");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "导出");
                }
                this.isReImportOPS = false;
            });
            task.Start();
            isReImportOPS = false;
            return task;
        }
        #endregion

        #region 工单统计
        private int _DateType = 0;
        /// <summary>0: per day, 1: per month.</summary>
        public int DateType { get => _DateType; set => Set(ref _DateType, value); }

        private string _Isgroupstr = "";
        /// <summary>"did": each DID counts once; "": every test counts.</summary>
        public string Isgroupstr { get => _Isgroupstr; set => Set(ref _Isgroupstr, value); }

        private DeviceChartValue _TodayChart = new DeviceChartValue();
        /// <summary>Today's counts for the pie chart.</summary>
        public DeviceChartValue TodayChart { get => _TodayChart; set => Set(ref _TodayChart, value); }

        private ObservableCollection<WorkOrderShowModel> _WorkOrderShowModels = new ObservableCollection<WorkOrderShowModel>();
        /// <summary>Counts per day or month (DeliveryDate is the day or month).</summary>
        public ObservableCollection<WorkOrderShowModel> WorkOrderShowModels { get => _WorkOrderShowModels; set => Set(ref _WorkOrderShowModels, value); }

        private DeviceChartValue _DayChart = new DeviceChartValue();
        /// <summary>The per-day or per-month counts as line series, one point per WorkOrderShowModels entry.</summary>
        public DeviceChartValue DayChart { get => _DayChart; set => Set(ref _DayChart, value); }

        private ObservableCollection<WorkOrderUserData> _WorkOrderUserDatas = new ObservableCollection<WorkOrderUserData>();
        /// <summary>Counts per tester.</summary>
        public ObservableCollection<WorkOrderUserData> WorkOrderUserDatas { get => _WorkOrderUserDatas; set => Set(ref _WorkOrderUserDatas, value); }

        private Dictionary<string, string> StatisticsQuery(string kind)
        {
            return new Dictionary<string, string>
            {
                ["kind"] = kind,
                ["factoryId"] = Locator.Main.UserModel.FactoryID.ToString(),
                ["dateType"] = DateType.ToString(),
                ["group"] = Isgroupstr,
            };
        }

        public void GetTaday()
        {
            var data = GetData("/test-result/statistics", StatisticsQuery("today"));
            if (data == null)
                return;
            TodayChart = Chart(new[] { data.ToObject<WorkOrderShowModel>() });
        }

        public void GetDataFDay()
        {
            var data = GetData("/test-result/statistics", StatisticsQuery("day"));
            if (data is JArray entries)
            {
                var rows = entries.ToObject<List<WorkOrderShowModel>>();
                WorkOrderShowModels = new ObservableCollection<WorkOrderShowModel>(rows);
                DayChart = Chart(rows);
            }
        }

        public void GetDataFUser()
        {
            var data = GetData("/test-result/statistics", StatisticsQuery("user"));
            if (data is JArray entries)
            {
                WorkOrderUserDatas = new ObservableCollection<WorkOrderUserData>(entries.ToObject<List<WorkOrderUserData>>());
            }
        }

        private static DeviceChartValue Chart(IEnumerable<WorkOrderShowModel> rows)
        {
            var fail = new LiveCharts.ChartValues<int>();
            var cloud = new LiveCharts.ChartValues<int>();
            var cloudFail = new LiveCharts.ChartValues<int>();
            foreach (var r in rows)
            {
                fail.Add(r.DeviceFailCount);
                cloud.Add(r.DeviceCloudCount);
                cloudFail.Add(r.DeviceCloudFailCount);
            }
            return new DeviceChartValue() { DeviceFailCount = fail, DeviceCloudCount = cloud, DeviceCloudFailCount = cloudFail };
        }

        System.Timers.Timer ProbeTimer;
        private bool isRefreshing = false;

        /// <summary>
        /// Refreshes the statistics every 60 s while the statistics page is shown.
        /// </summary>
        public void StartProbeTimerReset()
        {
            if (ProbeTimer == null)
            {
                ProbeTimer = new System.Timers.Timer(60000);
                ProbeTimer.Elapsed += OnProbeTimerEvent;
                ProbeTimer.AutoReset = true;
            }
            ProbeTimer.Stop();
            ProbeTimer.Start();
        }

        private void OnProbeTimerEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick that comes while the previous refresh still runs is skipped.
            if (isRefreshing)
                return;
            isRefreshing = true;
            try
            {
                GetTaday();
                GetDataFDay();
                GetDataFUser();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "QueryDIDViewModel 统计");
            }
            isRefreshing = false;
        }

        public void StopSDeviceProbeTimer()
        {
            if (ProbeTimer != null)
                ProbeTimer.Stop();
        }
        #endregion
    }
}
