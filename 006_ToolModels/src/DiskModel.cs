/*
 * Holds one disk's storage status for binding. Every value, including the MB capacities and the
 * percentages, is kept as a string and raised through Set only when it changes.
 */
namespace ToolModels
{
    /// <summary>
    /// 储存状态
    /// </summary>
    public class DiskModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _DiskID;
        /// <summary>
        /// 磁盘编号
        /// </summary>
        public string DiskID
        {
            get { return _DiskID; }
            set { Set("DiskID", ref _DiskID, value); }
        }


        private string _DiskTypeName;
        /// <summary>
        /// 磁盘类型名称
        /// </summary>
        public string DiskTypeName
        {
            get { return _DiskTypeName; }
            set { Set("DiskTypeName", ref _DiskTypeName, value); }
        }



        /// <summary>
        /// Capacities are strings, so no arithmetic or unit conversion happens here; a caller
        /// needing a number must parse it, e.g. "1024" for 1024 MB, and a non-numeric value is
        /// stored without complaint.
        /// </summary>
        private string _TotalCapacity;
        /// <summary>
        /// 总容量（单位MB）
        /// </summary>
        public string TotalCapacity
        {
            get { return _TotalCapacity; }
            set { Set("TotalCapacity", ref _TotalCapacity, value); }
        }


        private string _AvailableCapacity;
        /// <summary>
        /// 可用容量（单位MB）
        /// </summary>
        public string AvailableCapacity
        {
            get { return _AvailableCapacity; }
            set { Set("AvailableCapacity", ref _AvailableCapacity, value); }
        }


        private string _DiskStorageType;
        /// <summary>
        /// 磁盘储存类型
        /// </summary>
        public string DiskStorageType
        {
            get { return _DiskStorageType; }
            set { Set("DiskStorageType", ref _DiskStorageType, value); }
        }


        private string _DiskStorageAttribute;
        /// <summary>
        /// 储存属性
        /// </summary>
        public string DiskStorageAttribute
        {
            get { return _DiskStorageAttribute; }
            set { Set("DiskStorageAttribute", ref _DiskStorageAttribute, value); }
        }


        /// <summary>
        /// The two percentages are independent strings; nothing checks that they lie between 0 and
        /// 100 or that picture and record shares add up, so "60" for both is accepted.
        /// </summary>
        private string _PictureCapacityPercent;
        /// <summary>
        /// 分配到图片容量所占百分比
        /// </summary>
        public string PictureCapacityPercent
        {
            get { return _PictureCapacityPercent; }
            set { Set("PictureCapacityPercent", ref _PictureCapacityPercent, value); }
        }


        private string _RecordCapacityPercent;
        /// <summary>
        ///   分配到录像所占百分比
        /// </summary>
        public string RecordCapacityPercent
        {
            get { return _RecordCapacityPercent; }
            set { Set("RecordCapacityPercent", ref _RecordCapacityPercent, value); }
        }


        /// <summary>
        /// The format status is stored as supplied text; no state is tracked or changed by this
        /// class.
        /// </summary>
        private string _DiskFormatStatus;
        /// <summary>
        /// 磁盘格式化状态
        /// </summary>
        public string DiskFormatStatus
        {
            get { return _DiskFormatStatus; }
            set { Set("DiskFormatStatus", ref _DiskFormatStatus, value); }
        }

    }
}
