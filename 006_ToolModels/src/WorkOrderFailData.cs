/*
 * Pairs one device's number and name with a fail count, and raises change notifications when any
 * of the three changes.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class WorkOrderFailData : ViewModelBase
    {
        #region 私有变量
        private string equipmentNo;
        private string equipmentName;
        /// <summary>
        /// The count is a plain integer with no lower bound. The model does not count failures
        /// itself; it only holds the total it is given.
        /// </summary>
        private int failcount;
        #endregion

        /// <summary>
        /// 设备编号
        /// </summary>
        public string EquipmentNo
        {
            get => equipmentNo;
            set => Set(ref equipmentNo, value, false, "EquipmentNo");
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string EquipmentName
        {
            get => equipmentName;
            set => Set(ref equipmentName, value, false, "EquipmentName");
        }
        /// <summary>
        /// 终端测试未通过数量
        /// </summary>
        public int Failcount
        {
            get => failcount;
            set => Set(ref failcount, value, false, "Failcount");
        }
    }
}
