/*
 * Summarises one tester's work: an ID and a name, with counts of devices tested, devices failed
 * and devices passed on the first attempt. Each property raises a change notification when its
 * value changes.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class WorkOrderUserData : ViewModelBase
    {
        #region 私有变量
        private int _ID;
        private string _name;
        private int deviceCount;
        private int deviceFailCount;
        /// <summary>
        /// The three counts are stored as given and never derived. DeviceOnePassCount is not
        /// checked against DeviceCount, and DeviceFailCount is not computed from the other counts,
        /// so a rate such as 80 first-time passes out of 100 is left to the caller to compute.
        /// </summary>
        private int deviceOnePassCount;
        #endregion

        /// <summary>
        /// 人员ID
        /// </summary>
        public int ID
        {
            get => _ID;
            set => Set(ref _ID, value, false, "ID");
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get => _name;
            set => Set(ref _name, value, false, "Name");
        }
        /// <summary>
        /// 已测试设备的数量
        /// </summary>
        public int DeviceCount
        {
            get => deviceCount;
            set => Set(ref deviceCount, value, false, "DeviceCount");
        }
        /// <summary>
        /// 测试失败的设备数量
        /// </summary>
        public int DeviceFailCount
        {
            get => deviceFailCount;
            set => Set(ref deviceFailCount, value, false, "DeviceFailCount");
        }
        /// <summary>
        /// 一次测试就通过的设备数量
        /// </summary>
        public int DeviceOnePassCount
        {
            get => deviceOnePassCount;
            set => Set(ref deviceOnePassCount, value, false, "DeviceOnePassCount");
        }
    }
}
