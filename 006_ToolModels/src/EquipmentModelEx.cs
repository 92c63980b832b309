/*
 * Plain XML-mapped record of one equipment entry, where each property is read from and written to
 * a child element of the same name.
 */
using System.Xml.Serialization;

namespace ToolModels
{
    public class EquipmentModelEx
    {
        [XmlElement("ID")]
        public int ID { get; set; }

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("StrTestitem")]//英文大小写敏感,与equipmentModel.cs中定义必须一致，否则查不到数据
        public string StrTestitem { get; set; }

        [XmlElement("StrType")]//英文大小写敏感,与equipmentModel.cs中定义必须一致，否则查不到数据
        public string StrType { get; set; }

        /// <summary>
        /// The element text must be a valid xs:boolean such as true, false, 1 or 0, or
        /// deserialization fails.
        /// </summary>
        [XmlElement("IsCheck")]//英文大小写敏感,与equipmentModel.cs中定义必须一致，否则查不到数据
        public bool IsCheck { get; set; }
    }
}
