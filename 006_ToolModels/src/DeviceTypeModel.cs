/*
 * Holds one device type as an ID and a name, and raises a change notification whenever either one
 * is given a new value.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class DeviceTypeModel:ViewModelBase
    {
        #region 私有变量
        private int _ID;
        private string _DeviceTypeName;

        #endregion

        /// <summary>
        /// 设备类型ID
        /// </summary>
        public int ID
        {
            get => _ID;
            // Set stores the value and raises PropertyChanged only when it differs from the
            // current one, and false skips the messenger broadcast.
            set => Set(ref _ID, value, false, "ID");
        }
        /// <summary>
        /// 设备类型名称
        /// </summary>
        public string DeviceTypeName
        {
            get => _DeviceTypeName;
            set => Set(ref _DeviceTypeName, value, false, "DeviceTypeName");
        }
    }
}
