/*
 * Describes one work order: its ID and name, the device type it builds, the planned and passed
 * quantities, and its delivery and creation dates. Each property raises a change notification when
 * its value changes.
 */
using GalaSoft.MvvmLight;
using System;

namespace ToolModels
{
    public class WorkOrderModel:ViewModelBase
    {
        #region 私有变量
        private int _ID;
        private string _WorkOrderName;
        private string _DeviceTypeName;
        private int deviceCount;
        /// <summary>
        /// DevicePassCount is not checked against DeviceCount, so 120 passed out of 100 is stored
        /// as given. Any pass rate must be computed and guarded by the reader, including the case
        /// where the count is zero.
        /// </summary>
        private int devicePassCount;
        /// <summary>
        /// Both dates are DateTime and stay DateTime.MinValue when unset, unlike the string
        /// DeliveryDate in the show models.
        /// </summary>
        private DateTime deliveryDate;
        private DateTime createDate;
        #endregion

        /// <summary>
        /// 工单ID
        /// </summary>
        public int ID
        {
            get => _ID;
            set => Set(ref _ID, value, false, "ID");
        }
        /// <summary>
        /// 工单名称
        /// </summary>
        public string WorkOrderName
        {
            get => _WorkOrderName;
            set => Set(ref _WorkOrderName, value, false, "WorkOrderName");
        }
        /// <summary>
        /// 系统设备名称
        /// </summary>
        public string DeviceTypeName
        {
            get => _DeviceTypeName;
            set => Set(ref _DeviceTypeName, value, false, "DeviceTypeName");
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
        /// 预交货期
        /// </summary>
        public DateTime DeliveryDate
        {
            get => deliveryDate; set => Set(ref deliveryDate, value, false, "DeliveryDate");
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get => createDate; set => Set(ref createDate, value, false, "CreateDate");
        }
    }
}
