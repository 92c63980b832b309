/*
 * Holds one device key record as bindable values: the KS text, the id named Cmei, MAC, product id
 * and name, case number and print text. It also keeps the production time in two forms, effect and
 * result codes, password, code, serial number and a check flag. Setters go through MvvmLight's
 * Set, raising PropertyChanged only when the value differs. ProducedTime and ProducedTimezoneStr
 * are independent fields, so setting one leaves the other unchanged.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class OEMKSInfo : ViewModelBase
    {
        private string ks;

        private string cmei;

        private string mac;

        /// <summary>
        /// A long with no unit stated here; it starts at 0 until assigned.
        /// </summary>
        private long producedTime;

        /// <summary>
        /// Effect and Result are plain ints starting at 0; writing the same code twice raises one
        /// notification, not two.
        /// </summary>
        private int effect;

        private int productID;

        private string productName;

        private int result;

        private string caseNum;

        private string productPrint;

        private string producedTimezoneStr;

        private string devicePwd;

        private string deviceCode;

        private string sn;

        //当前否检测中是否选中
        private bool isCheck;
             
            /// <summary>
            /// The property is KS in capitals while the field is ks; the notification uses "KS".
            /// </summary>
            public string KS
        {
            get
            {
                return ks;
            }

            set
            {
                Set(ref ks, value);
            }

            
        }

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

        public string ProductPrint
        {
            get
            {
                return productPrint;
            }

            set
            {
                Set(ref productPrint, value);
            }
        }


        public long ProducedTime
        {
            get
            {
                return producedTime;
            }

            set
            {
                Set(ref producedTime, value);
            }
        }

        public int Effect
        {
            get
            {
                return effect;
            }

            set
            {
                Set(ref effect, value);
            }
        }

        public int ProductID
        {
            get
            {
                return productID;
            }

            set
            {
                Set(ref productID, value);
            }
        }

        public int Result
        {
            get
            {
                return result;
            }

            set
            {
                Set(ref result, value);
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

        public string SN
        {
            get
            {
                return sn;
            }

            set
            {
                Set(ref sn, value);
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
        /// <summary>
        /// Tracks selection for this row and starts false; toggling it raises IsCheck, so a bound
        /// checkbox stays in step.
        /// </summary>
        public bool IsCheck
        {
            set { Set(ref isCheck, value); }
            get { return isCheck; }
        }
    }
}
