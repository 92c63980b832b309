/*
 * Root wrapper for the XML form of a list of equipment entries. Each entry is written as its own
 * equipmentModel element directly under the EquipmentModels root, with no element wrapping the
 * list.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace ToolModels
{
    [System.Xml.Serialization.XmlRoot("EquipmentModels")]
    public class EquipmentModelAll
    {
        [XmlElement("equipmentModel")]//英文大小写敏感,与equipmentModel.cs中定义必须一致，否则查不到数据
        public ObservableCollection<EquipmentModel> EquipmentModels { get; set; }
    }
}
