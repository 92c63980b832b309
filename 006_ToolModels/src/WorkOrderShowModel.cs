/*
 * Provides two shapes of the same work-order summary. WorkOrderShowModel keeps the quantities as
 * integers, while WorkOrderShowModelTable holds every field, counts included, as text. Property
 * names match one to one, so filling a table row from a summary is a name-by-name copy with each
 * count turned into a string. Both wrap private fields through Set, raising PropertyChanged only
 * on a changed value, and neither derives one field from another.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class WorkOrderShowModel : ViewModelBase
    {
        #region 私有变量
        private string user;
        private string factoryID;
        private string deviceType;
        /// <summary>
        /// The counts are independent: with DeviceCount 100 and DevicePassCount 95, DeviceFailCount
        /// is not set to 5 automatically, and it holds whatever value the caller assigns.
        /// </summary>
        private int deviceCount;
        private int devicePassCount;
        private int deviceFailCount;
        /// <summary>
        /// The cloud counts are separate from the production counts, and DeviceCloudFailCount is
        /// not checked against DeviceCloudCount.
        /// </summary>
        private int deviceCloudCount;
        private int deviceCloudFailCount;
        /// <summary>
        /// The delivery date is kept as text, so its format is whatever the caller wrote, and
        /// ordering by it compares strings rather than dates.
        /// </summary>
        private string deliveryDate;
        #endregion

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string User
        {
            get => user;
            set => Set(ref user, value, false, "User");
        }
        /// <summary>
        /// 工号名称
        /// </summary>
        public string FactoryID
        {
            get => factoryID;
            set => Set(ref factoryID, value, false, "FactoryID");
        }
        /// <summary>
        /// 研发设备名称
        /// </summary>
        public string DeviceType
        {
            get => deviceType;
            set => Set(ref deviceType, value, false, "DeviceType");
        }

        /// <summary>
        /// 设备生产数量
        /// </summary>
        public int DeviceCount
        {
            get => deviceCount;
            set => Set(ref deviceCount, value, false, "DeviceCount");
        }
        /// <summary>
        /// 生产设备通过数量
        /// </summary>
        public int DevicePassCount
        {
            get => devicePassCount;
            set => Set(ref devicePassCount, value, false, "DevicePassCount");
        }
        /// <summary>
        /// 生产设备未通过数量
        /// </summary>
        public int DeviceFailCount
        {
            get => deviceFailCount;
            set => Set(ref deviceFailCount, value, false, "DeviceFailCount");
        }
        /// <summary>
        /// 云上线测试设备数量
        /// </summary>
        public int DeviceCloudCount
        {
            get => deviceCloudCount;
            set => Set(ref deviceCloudCount, value, false, "DeviceCloudCount");
        }
        /// <summary>
        /// 云上线测试设备未通过数量
        /// </summary>
        public int DeviceCloudFailCount
        {
            get => deviceCloudFailCount;
            set => Set(ref deviceCloudFailCount, value, false, "DeviceCloudFailCount");
        }
        /// <summary>
        /// 预交货期
        /// </summary>
        public string DeliveryDate
        {
            // This is a string, like its counterpart in WorkOrderShowModelTable but unlike the
            // DateTime DeliveryDate in WorkOrderModel, so converting between them needs an
            // explicit format.
            get => deliveryDate; set => Set(ref deliveryDate, value, false, "DeliveryDate");
        }
    }

    /// <summary>
    /// Has the same fields as WorkOrderShowModel, but all of them are strings, so a count can also
    /// hold non-numeric text such as an empty string, and nothing here converts it back to a
    /// number.
    /// </summary>
    public class WorkOrderShowModelTable : ViewModelBase
    {
        #region 私有变量
        private string user;
        private string factoryID;
        private string deviceType;
        /// <summary>
        /// Because the counts are strings, "9" sorts after "10" when compared as text, so numeric
        /// ordering needs a parse first.
        /// </summary>
        private string deviceCount;
        private string devicePassCount;
        private string deviceFailCount;
        private string deviceCloudCount;
        private string deviceCloudFailCount;
        private string deliveryDate;
        #endregion

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string User
        {
            get => user;
            set => Set(ref user, value, false, "User");
        }
        /// <summary>
        /// 工号名称
        /// </summary>
        public string FactoryID
        {
            get => factoryID;
            set => Set(ref factoryID, value, false, "FactoryID");
        }
        /// <summary>
        /// 研发设备名称
        /// </summary>
        public string DeviceType
        {
            get => deviceType;
            set => Set(ref deviceType, value, false, "DeviceType");
        }

        /// <summary>
        /// 设备生产数量
        /// </summary>
        public string DeviceCount
        {
            get => deviceCount;
            set => Set(ref deviceCount, value, false, "DeviceCount");
        }
        /// <summary>
        /// 生产设备通过数量
        /// </summary>
        public string DevicePassCount
        {
            get => devicePassCount;
            set => Set(ref devicePassCount, value, false, "DevicePassCount");
        }
        /// <summary>
        /// 生产设备未通过数量
        /// </summary>
        public string DeviceFailCount
        {
            get => deviceFailCount;
            set => Set(ref deviceFailCount, value, false, "DeviceFailCount");
        }
        /// <summary>
        /// 云上线测试设备数量
        /// </summary>
        public string DeviceCloudCount
        {
            get => deviceCloudCount;
            set => Set(ref deviceCloudCount, value, false, "DeviceCloudCount");
        }
        /// <summary>
        /// 云上线测试设备未通过数量
        /// </summary>
        public string DeviceCloudFailCount
        {
            get => deviceCloudFailCount;
            set => Set(ref deviceCloudFailCount, value, false, "DeviceCloudFailCount");
        }
        /// <summary>
        /// 预交货期
        /// </summary>
        public string DeliveryDate
        {
            get => deliveryDate; set => Set(ref deliveryDate, value, false, "DeliveryDate");
        }
    }
}
