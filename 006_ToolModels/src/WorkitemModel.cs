/*
 * Groups test items for XML serialization: one class ties a piece of equipment to its test items,
 * and the other holds the items alone. Unlike the notifying models, both use plain backing fields
 * with no change notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace ToolModels
{
    /// <summary>
    /// 测试项目及测试工序显示
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TestitemModel))]
    public class WorkitemModel
    {
        /// <summary>
        /// With no XmlElement attribute, the property name becomes the element name, so the
        /// lowercase equipmentModel is what appears in the XML, and the match is case sensitive.
        /// </summary>
        private EquipmentModel _equipmentModel;
        /// <summary>
        /// 测试设备
        /// </summary>
        public EquipmentModel equipmentModel
        {
            get { return _equipmentModel; }
            set { _equipmentModel = value; }
        }

        private ObservableCollection<TestitemModel> _testitemModels;
        /// <summary>
        /// 测试项目集合
        /// </summary>
        public ObservableCollection<TestitemModel> TestitemModels
        {
            get { return _testitemModels; }
            set { _testitemModels = value; }
        }
    }

    /// <summary>
    /// XmlInclude registers TestitemModel as a known type with XmlSerializer for this class as
    /// well.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TestitemModel))]
    public class WorkitemModelAll
    {
        private ObservableCollection<TestitemModel> _testitemModels;
        /// <summary>
        /// 测试项目集合
        /// </summary>
        public ObservableCollection<TestitemModel> TestitemModels
        {
            get { return _testitemModels; }
            set { _testitemModels = value; }
        }
    }


}
