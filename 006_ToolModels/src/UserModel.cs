/*
 * A bindable user record whose setters all go through ViewModelBase.Set, so each change is stored
 * and PropertyChanged is raised only when the new value differs. Besides identity (ID, DataID,
 * Name, token) and rank, it groups several pairs of name and password strings used for separate
 * services. It also holds IDs and names for a factory, a service and a flow service. Rank starts
 * at 4 on a new instance, while every other int starts at 0 and every string at null.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class UserModel : ViewModelBase
    {

        /// <summary>
        /// The property names keep their lowercase spelling (token, parentID, account4g and the
        /// others). Any binding or lookup by name must match that spelling exactly.
        /// </summary>
        public string token
        {
            get { return _token; }
            set { Set(ref _token, value); }
        }
        /// <summary>
        /// DataID and ID are two separate ints. Nothing here keeps them equal or links either of
        /// them to parentID.
        /// </summary>
        public int DataID
        {
            get { return _DataID; }
            set { Set(ref _DataID, value); }
        }
        public int ID
        {
            get { return _ID; }
            set { Set(ref _ID, value); }
        }
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }
        /// <summary>
        /// Pssw and the other password strings are ordinary string properties. They raise
        /// PropertyChanged on change like every other field.
        /// </summary>
        public string Pssw
        {
            get { return _pssw; }
            set { Set(ref _pssw, value); }
        }
        /// <summary>
        /// Rank is the only property whose backing field has an initialiser. Because the value
        /// comes from the field declaration, no PropertyChanged fires for it during construction.
        /// </summary>
        public int Rank
        {
            get { return _rank; }
            set { Set(ref _rank, value); }
        }
        public int FactoryID
        {
            get { return _factoryID; }
            set { Set(ref _factoryID, value); }
        }
        public string FactoryInfo
        {
            get { return _factoryInfo; }
            set { Set(ref _factoryInfo, value); }
        }
        public string CloudName
        {
            get { return _cloudName; }
            set { Set(ref _cloudName, value); }
        }
        public string CloudPssw
        {
            get { return _cloudPssw; }
            set { Set(ref _cloudPssw, value); }
        }
        public int ServiceID
        {
            get { return _serviceID; }
            set { Set(ref _serviceID, value); }
        }
        public string ServiceName
        {
            get { return _serviceName; }
            set { Set(ref _serviceName, value); }
        }

        /// <summary>
        /// FlowServiceID and FlowServiceName follow the ServiceID/ServiceName pattern but are
        /// stored and notified separately. Changing one pair never touches the other.
        /// </summary>
        public int FlowServiceID
        {
            get { return _FlowServiceID; }
            set { Set(ref _FlowServiceID, value); }
        }
        public string FlowServiceName
        {
            get { return _FlowServiceName; }
            set { Set(ref _FlowServiceName, value); }
        }
        public string FlowName
        {
            get { return _flowName; }
            set { Set(ref _flowName, value); }
        }
        public string FlowPssw
        {
            get { return _flowPssw; }
            set { Set(ref _flowPssw, value); }
        }
        public string account4g
        {
            get { return _account4g; }
            set { Set(ref _account4g, value); }
        }
        public string password4g
        {
            get { return _password4g; }
            set { Set(ref _password4g, value); }
        }

        public string algoName
        {
            get { return _algoName; }
            set { Set(ref _algoName, value); }
        }
        public string algoPssw
        {
            get { return _algoPssw; }
            set { Set(ref _algoPssw, value); }
        }
        /// <summary>
        /// 可做设备列表
        /// </summary>
        public string SteEquipmentIDS
        {
            // The list is kept as a single string. This class does not split, trim or validate it,
            // so its format is whatever the caller assigns.
            get { return _steEquipmentIDS; }
            set { Set(ref _steEquipmentIDS, value); }
        }

        public int parentID
        {
            get { return _parentID; }
            set { Set(ref _parentID, value); }
        }



        #region variable
 

        /// <summary>
        /// The backing fields are declared in a different order from the properties. Within this
        /// class each field is touched only through its property, so every change goes through Set.
        /// </summary>
        private int _ID;
        private string _name;
        private string _pssw;
        /// <summary>
        /// A new user has Rank 4 until Rank is assigned. Assigning 4 again raises no notification,
        /// because Set finds the value unchanged.
        /// </summary>
        private int _rank = 4;
        private int _factoryID;
        private string _factoryInfo;
        private string _cloudName;
        private string _cloudPssw;
        private int _serviceID;
        private string _serviceName;
        private string _flowName;
        private string _flowPssw;
        private string _account4g;
        private string _password4g;
        private string _algoName;
        private string _algoPssw;
        private string _steEquipmentIDS;
        private int _parentID;
        private int _DataID;
        private string _token;
        private int _FlowServiceID;
        private string _FlowServiceName;
        #endregion

    }
}
