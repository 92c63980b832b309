/*
 * Holds one factory record as bindable values: id, name, contact person, phone, address, a beacon
 * string and a topic path, plus a delete flag kept as a plain field.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    /// 工厂
    /// </summary>
    public class FactoryModel : ViewModelBase
    {
        /// <summary>
        /// Public and starting at -1, so a new FactoryModel reads ID -1 until an id is assigned;
        /// writing this field directly skips the ID notification.
        /// </summary>
        public int _id = -1;
        private string _factoryName;
        private string _phone;
        private string _informMan;
        private string _address;
        /// <summary>
        /// beacon and topicPath start as empty strings rather than null, unlike the other strings
        /// here, so they can be read on a new instance without a null check.
        /// </summary>
        private string _beacon = "";
        private string _topicPath = "";//产测一代字段

        public string beacon
        {
            set { Set(ref _beacon, value); }
            get { return _beacon; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { Set(ref _id, value); }
            get { return _id; }
        }

        /// <summary>
        /// factoryName
        /// </summary>
        public string factoryName
        {
            set { Set(ref _factoryName, value); }
            get { return _factoryName; }
        }

        /// <summary>
        /// informMan
        /// </summary>
        public string informMan
        {
            set { Set(ref _informMan, value); }
            get { return _informMan; }
        }

        /// <summary>
        /// phone
        /// </summary>
        public string phone
        {
            set { Set(ref _phone, value); }
            get { return _phone; }
        }

        /// <summary>
        /// address
        /// </summary>
        public string address
        {
            set { Set(ref _address, value); }
            get { return _address; }
        }
        public string topicPath
        {
            set { Set(ref _topicPath, value); }
            get { return _topicPath; }
        }
        /// <summary>
        /// A plain public field: changing it raises no PropertyChanged, so views bound to the
        /// record do not see the change.
        /// </summary>
        public bool isDelete = false;
    }

}
