/*
 * Two bindable records whose properties carry XmlElement attributes naming each element after its
 * property, so XmlSerializer output uses those names. EquipmentModel describes a device model with
 * id, name, type fields, test-item and type strings, a channel count and a check flag, and offers
 * a copy constructor. ParameterFromDevTypeMGModel ties a device type to a test item and a
 * parameter string. Setters use MvvmLight's Set, so the same records can back editable views,
 * raising PropertyChanged only on real changes.
 */
using System.Xml.Serialization;
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    /// 设备型号
    /// </summary>
    public class EquipmentModel : ViewModelBase
    {
        public EquipmentModel()
        {
        }
        /// <summary>
        /// Copies only Name, StrType and StrTestitem, plus ID when CopyID is true; TypeID,
        /// TypeName, TypeClassification, nDevChan and IsCheck keep their defaults. For example,
        /// copying a model with ID 7 and CopyID false yields ID 0. A null source throws
        /// NullReferenceException on its first member access.
        /// </summary>
        public EquipmentModel(EquipmentModel equipmentModel, bool CopyID)
        {
            if (CopyID)
            {
                ID = equipmentModel.ID;
            }
            Name = equipmentModel.Name;
            StrType = equipmentModel.StrType;
            StrTestitem = equipmentModel.StrTestitem;
        }

        private int _ID;
        private string _name;
        private string _TypeID;
        private string _TypeName;
        private string  _TypeClassification;
        private string _strTestitem;
        private string _strType;
        private bool _isCheck;
        //增加一个测试项目计数， 用于统计测试项目使用的通道数量
        public int _bytDevChan = 0;


        [XmlElement("ID")]
        public int ID
        {
            set { Set(ref _ID, value); }
            get { return _ID; }
        }

        [XmlElement("Name")]
        public string Name
        {
            set { Set(ref _name, value); }
            get { return _name; }
        }

        [XmlElement("TypeID")]
        public string TypeID
        {
            set { Set(ref _TypeID, value); }
            get { return _TypeID; }
        }

        [XmlElement("TypeName")]
        public string TypeName
        {
            set { Set(ref _TypeName, value); }
            get { return _TypeName; }
        }
        //增加一个测试项目计数， 用于统计测试项目使用的通道数量
        [XmlElement("nDevChan")]
        public int nDevChan
        {
            // Stores into the public field _bytDevChan; code that assigns that field directly
            // skips this Set and raises no nDevChan notification.
            set { Set(ref _bytDevChan, value); }
            get { return _bytDevChan; }
        }
        [XmlElement("TypeClassification")]
        public string TypeClassification 
        {
            set { Set(ref _TypeClassification, value); }
            get { return _TypeClassification; }
        }

        [XmlElement("StrTestitem")]
        public string StrTestitem
        {
            set { Set(ref _strTestitem, value); }
            get { return _strTestitem; }
        }

        [XmlElement("StrType")]
        public string StrType
        {
            set { Set(ref _strType, value); }
            get { return _strType; }
        }

        [XmlElement("IsCheck")]
        public bool IsCheck
        {
            set { Set(ref _isCheck, value); }
            get { return _isCheck; }
        }

        



    }

    /// <summary>
    /// Links a device type, given both by name and by id, to one test item and its parameter text;
    /// it has no copy constructor, so duplicating one means setting each of its six properties.
    /// </summary>
    public class ParameterFromDevTypeMGModel : ViewModelBase
    {
        private int _ID;
        private string _DevTypename;
        private string _DevTypeID;
        private string _strTestitem;
        private string _strParameter;
        private string _strType;

        [XmlElement("ID")]
        public int ID
        {
            set { Set(ref _ID, value); }
            get { return _ID; }
        }

        [XmlElement("DevTypename")]
        public string DevTypename
        {
            set { Set(ref _DevTypename, value); }
            get { return _DevTypename; }
        }

        [XmlElement("DevTypeID")]
        public string DevTypeID
        {
            set { Set(ref _DevTypeID, value); }
            get { return _DevTypeID; }
        }

        [XmlElement("StrTestitem")]
        public string StrTestitem
        {
            set { Set(ref _strTestitem, value); }
            get { return _strTestitem; }
        }

        [XmlElement("StrParameter")]
        public string StrParameter
        {
            set { Set(ref _strParameter, value); }
            get { return _strParameter; }
        }

        [XmlElement("StrType")]
        public string StrType
        {
            set { Set(ref _strType, value); }
            get { return _strType; }
        }
    }
}
