/*
 * Holds a storage service user's sign-in details and related ids for binding: name, password,
 * token, user and dealer ids, display name, and two service ids with a service name. Each value
 * passes through Set and notifies only on change.
 */
namespace ToolModels
{
    public class StorageUserModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _usreName;

        public string usreName
        {
            get { return _usreName; }
            set { Set("usreName", ref _usreName, value); }
        }

        /// <summary>
        /// The password and token are plain strings with public getters and are raised in
        /// PropertyChanged like any other value, so anything bound to this model can read them.
        /// </summary>
        private string _usrePssw;

        public string usrePssw
        {
            get { return _usrePssw; }
            set { Set("usrePssw", ref _usrePssw, value); }
        }

        private int _serviceID;

        public int ServiceID
        {
            get { return _serviceID; }
            set { Set("ServiceID", ref _serviceID, value); }
        }

        /// <summary>
        /// ServiceID and FlowServiceID are separate ints starting at 0, and FlowServiceName is not
        /// derived from FlowServiceID.
        /// </summary>
        private int _FlowServiceID;

        public int FlowServiceID
        {
            get { return _FlowServiceID; }
            set { Set("FlowServiceID", ref _FlowServiceID, value); }
        }

        private string _FlowServiceName;

        public string FlowServiceName
        {
            get { return _FlowServiceName; }
            set { Set("FlowServiceName", ref _FlowServiceName, value); }
        }

        private string _usreID;

        public string usreID
        {
            get { return _usreID; }
            set { Set("usreID", ref _usreID, value); }
        }

        private string _token;

        public string token
        {
            get { return _token; }
            set { Set("token", ref _token, value); }
        }

        private string _dealerId;

        public string dealerId
        {
            get { return _dealerId; }
            set { Set("dealerId", ref _dealerId, value); }
        }

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { Set("Name", ref _Name, value); }
        }

    }
}
