/*
 * Describes one recorder device as bindable values: its DID, user name, password, a share count
 * and three further strings that the field comments call new, old and host encryption. Each setter
 * uses MvvmLight's Set, which stores and announces a value only when it differs from the current
 * one. The class only holds these values. It does not compute the encryption strings from DID or
 * the credentials, so they stay as whatever the caller last assigned.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    /// Dvr设备信息类
    /// </summary>
    public class DvrEquipmentType : ViewModelBase
    {
        private string _DID;
        private string _UserName;
        private string _PWD;
        /// <summary>
        /// An int starting at 0. Setting ShareNumber from 0 to 0 raises nothing, while 0 to 2
        /// raises one "ShareNumber" notification.
        /// </summary>
        private int _shareNumber;
        /// <summary>
        /// 新加密
        /// </summary>
        private string _newEncrypt;
        /// <summary>
        /// 老加密
        /// </summary>
        private string _oldEncrypt;
        /// <summary>
        /// host加密
        /// </summary>
        private string _host;

        /// <summary>
        /// DID
        /// </summary>
        public string DID
        {
            set { Set(ref _DID, value); }
            get { return _DID; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            set { Set(ref _UserName, value); }
            get { return _UserName; }
        }

        /// <summary>
        /// PWD
        /// </summary>
        public string PWD
        {
            set { Set(ref _PWD, value); }
            get { return _PWD; }
        }

        /// <summary>
        /// ShareNumber
        /// </summary>
        public int ShareNumber
        {
            set { Set(ref _shareNumber, value); }
            get { return _shareNumber; }
        }

        /// <summary>
        /// newEncrypt
        /// </summary>
        public string newEncrypt
        {
            set { Set(ref _newEncrypt, value); }
            get { return _newEncrypt; }
        }

        /// <summary>
        /// oldEncrypt
        /// </summary>
        public string oldEncrypt
        {
            set { Set(ref _oldEncrypt, value); }
            get { return _oldEncrypt; }
        }

        /// <summary>
        /// host
        /// </summary>
        public string host
        {
            set { Set(ref _host, value); }
            get { return _host; }
        }
    }
}
