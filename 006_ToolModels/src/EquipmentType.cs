/*
 * A bindable device type entry with an id, an ordering number kept as a string and a name, plus a
 * copy constructor.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    /// 设备型号
    /// </summary>
    public class EquipmentType : ViewModelBase
    {
        public EquipmentType()
        {
        }
        /// <summary>
        /// Copies Name and NO, and copies ID only when CopyID is true; otherwise ID stays 0. NO is
        /// a string, so a text sort puts "10" before "9".
        /// </summary>
        public EquipmentType(EquipmentType equipmentType, bool CopyID)
        {
            if (CopyID)
            {
                ID = equipmentType.ID;
            }
            Name = equipmentType.Name;
            NO = equipmentType.NO;
        }

        private int _ID;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { Set(ref _ID, value); }
            get { return _ID; }
        }

        private string _NO;
        /// <summary>
        /// 排列编号
        /// </summary>
        public string NO
        {
            set { Set(ref _NO, value); }
            get { return _NO; }
        }

        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { Set(ref _name, value); }
            get { return _name; }
        }
    }
}
