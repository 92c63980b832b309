/*
 * Holds one id record as five bindable strings (id, key, pid, license and a result text), each
 * written through MvvmLight's Set so only real changes reach the view.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    /// UUID信息
    /// </summary>
    public class CUUIDinfo : ViewModelBase
    {
        private string struuid;
        private string strkey;
        private string strpid;
        private string strlicense;
        private string result;
        
        public string strUuid
        {
            set { Set(ref struuid, value); }
            get { return struuid; }
        }
        

        public string strKey
        {
            set { Set(ref strkey, value); }
            get { return strkey; }
        }

        public string strPid
        {
            set { Set(ref strpid, value); }
            get { return strpid; }
        }

        public string strLicense
        {
            set { Set(ref strlicense, value); }
            get { return strlicense; }
        }

        public string strResult
        {
            // Backed by the field named result, but the change is announced as "strResult" because
            // Set takes the calling property's name.
            set { Set(ref result, value); }
            get { return result; }
        }
    }
}
