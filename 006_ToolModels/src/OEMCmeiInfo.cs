/*
 * Holds one device production record as bindable strings: MAC, allocation number, device number,
 * password and code, the id named Cmei, and the product name. It also keeps creation and
 * production time texts, success and failure item texts, the case number and the tester's user
 * name. Every field is a string, including the two time values, so any date or count handling
 * needs parsing outside this class. Each setter routes through MvvmLight's Set, which skips
 * PropertyChanged when the new text equals the old one.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class OEMCmeiInfo : ViewModelBase
    {
        private string productName;

        /// <summary>
        /// Kept as text; nothing here converts it to a DateTime or checks its format.
        /// </summary>
        private string createTimezoneStr;

        private string apportionNum;

        /// <summary>
        /// SuccessfulItem and FailedItem are separate strings; setting one does not change the
        /// other.
        /// </summary>
        private string successfulItem;

        private string failedItem;

        private string producedTimezoneStr;

        private string cmei;

        private string deviceNum;

        private string mac;

        private string caseNum;

        private string devicePwd;

        private string deviceCode;
        /// <summary>
        /// Declared apart from the other fields but used the same way; it starts null.
        /// </summary>
        private string testUserName;


        public string Mac
        {
            get
            {
                return mac;
            }

            set
            {
                Set(ref mac, value);
            }

            
        }

        /// <summary>
        /// Though named like a number, ApportionNum is a string, so "07" and "7" are stored and
        /// compared as different values, and changing one to the other raises a notification.
        /// </summary>
        public string ApportionNum
        {
            get
            {
                return apportionNum;
            }

            set
            {
                Set(ref apportionNum, value);
            }

            
        }

        public string DeviceNum
        {
            get
            {
                return deviceNum;
            }

            set
            {
                Set(ref deviceNum, value);
            }

            
        }

        public string DevicePwd
        {
            get
            {
                return devicePwd;
            }

            set
            {
                Set(ref devicePwd, value);
            }
        }

        public string DeviceCode
        {
            get
            {
                return deviceCode;
            }

            set
            {
                Set(ref deviceCode, value);
            }
        }

        public string Cmei
        {
            get
            {
                return cmei;
            }

            set
            {
                Set(ref cmei, value);
            }

            
        }

        public string ProductName
        {
            get
            {
                return productName;
            }

            set
            {
                Set(ref productName, value);
            }

            
        }

        public string CreateTimezoneStr
        {
            get
            {
                return createTimezoneStr;
            }

            set
            {
                Set(ref createTimezoneStr, value);
            }

            
        }

        public string SuccessfulItem
        {
            get
            {
                return successfulItem;
            }

            set
            {
                Set(ref successfulItem, value);
            }

            
        }


        public string FailedItem
        {
            get
            {
                return failedItem;
            }

            set
            {
                Set(ref failedItem, value);
            }

            
        }


        public string ProducedTimezoneStr
        {
            get
            {
                return producedTimezoneStr;
            }

            set
            {
                Set(ref producedTimezoneStr, value);
            }
        }

        public string CaseNum
        {
            get
            {
                return caseNum;
            }

            set
            {
                Set(ref caseNum, value);
            }
        }

        public string TestUserName
        {
            get
            {
                return testUserName;
            }

            set
            {
                Set(ref testUserName, value);
            }
        }
    }
}
