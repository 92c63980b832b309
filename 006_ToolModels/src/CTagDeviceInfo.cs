/*
 * Two bindable records for a tagged device row: a check flag for selection plus text fields for
 * type, test id, id, name, firmware version and a message. Each value sits in a private field
 * behind a property whose setter calls MvvmLight's Set. Set compares the new value with the field
 * and stores it only when it differs. It then raises PropertyChanged under the property's own
 * name, so a bound view refreshes just that cell. CTagDeviceInfoEx4G repeats the first class
 * without its two extra id strings; the two share nothing beyond ViewModelBase, so a change to one
 * class is not carried into the other.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class CTagDeviceInfoEx : ViewModelBase
    {
        private bool _IsCheck;

        private string _devType;
        private string _test_uid;
        private string _uid;
        private string _devName;
        private string _fwVer;
        private string _tuya_uuid;
        private string _tuya_pid;
        private string _messages;


        public bool IsCheck
        {
            set { Set(ref _IsCheck, value); }
            get { return _IsCheck; }
        }

        public string devType
        {
            set { Set(ref _devType, value); }
            get { return _devType; }
        }

        public string test_uid
        {
            set { Set(ref _test_uid, value); }
            get { return _test_uid; }
        }

        /// <summary>
        /// The notification name is "Uid", taken from the property and not from the field _uid;
        /// bindings must use this capitalised spelling even though the neighbouring members are
        /// lowercase.
        /// </summary>
        public string Uid
        {
            set { Set(ref _uid, value); }
            get { return _uid; }
        }

        public string devName
        {
            set { Set(ref _devName, value); }
            get { return _devName; }
        }

        public string fwVer
        {
            set { Set(ref _fwVer, value); }
            get { return _fwVer; }
        }

        public string tuya_uuid
        {
            set { Set(ref _tuya_uuid, value); }
            get { return _tuya_uuid; }
        }

        public string tuya_pid
        {
            set { Set(ref _tuya_pid, value); }
            get { return _tuya_pid; }
        }

        public string messages
        {
            set { Set(ref _messages, value); }
            get { return _messages; }
        }
    }

    public class CTagDeviceInfoEx4G : ViewModelBase
    {
        private bool _IsCheck;

        private string _devType;
        private string _test_uid;
        private string _uid;
        private string _devName;
        private string _fwVer;

        private string _messages;

        public bool IsCheck
        {
            set { Set(ref _IsCheck, value); }
            get { return _IsCheck; }
        }

        public string devType
        {
            set { Set(ref _devType, value); }
            get { return _devType; }
        }

        public string test_uid
        {
            set { Set(ref _test_uid, value); }
            get { return _test_uid; }
        }

        public string Uid
        {
            set { Set(ref _uid, value); }
            get { return _uid; }
        }

        public string devName
        {
            set { Set(ref _devName, value); }
            get { return _devName; }
        }

        public string fwVer
        {
            set { Set(ref _fwVer, value); }
            get { return _fwVer; }
        }

        public string messages
        {
            set { Set(ref _messages, value); }
            get { return _messages; }
        }
    }
}
