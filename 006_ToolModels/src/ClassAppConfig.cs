/*
 * Keeps the tool's settings as one bindable object: login switches and credentials, service ids,
 * Wi-Fi credentials and threshold, a brush text, file paths, language and several on/off options
 * held as strings. Each setter routes through MvvmLight's Set, so a settings view bound to it
 * repaints only the properties whose values really change. Only two fields are given starting
 * values. Every string starts as null until something assigns it, so readers must handle null
 * before the settings are filled.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class ClassAppConfig : ViewModelBase
    {
        private bool _AutomaticLogon;
        private bool _SavePssw;
        /// <summary>
        /// DevType starts at 0 explicitly, the same as the int default; isShare has no initializer
        /// and also starts at 0.
        /// </summary>
        private int _DevType = 0;
        private string _User;
        private string _Pssw;
        private string _serviceID;
        private string _FlowServiceID;
        private string _WIFIUser;
        private string _WIFIPssw;
        private int _isShare;
        /// <summary>
        /// The one non-zero default: WIFIthreshold reads 80 before any assignment. Writing 80 again
        /// raises no PropertyChanged because Set sees no change, while writing 75 raises one for
        /// WIFIthreshold.
        /// </summary>
        private int _WIFIthreshold = 80;
        private string _RGBrush;
        private string _TSFilePath;
        private string _P6SOTASFilePath;
        private string _repeatPrint;

        /// <summary>
        /// 重复打印100排线
        /// </summary>
        public string repeatPrint
        {
            set { this.Set(ref _repeatPrint, value); }
            get { return _repeatPrint; }
        }

        public int DevType
        {
            set { this.Set(ref _DevType, value); }
            get { return _DevType; }
        }

        public bool AutomaticLogon
        {
            set { this.Set(ref _AutomaticLogon, value); }
            get { return _AutomaticLogon; }
        }

        public bool SavePssw
        {
            set { this.Set(ref _SavePssw, value); }
            get { return _SavePssw; }
        }

        public string User
        {
            set { this.Set(ref _User, value); }
            get { return _User; }
        }

        public string Pssw
        {
            set { this.Set(ref _Pssw, value); }
            get { return _Pssw; }
        }

        public string WIFIUser
        {
            set { this.Set(ref _WIFIUser, value); }
            get { return _WIFIUser; }
        }

        public string WIFIPssw
        {
            set { this.Set(ref _WIFIPssw, value); }
            get { return _WIFIPssw; }
        }

        public int WIFIthreshold
        {
            set { this.Set(ref _WIFIthreshold, value); }
            get { return _WIFIthreshold; }
        }

        public string RGBrush
        {
            set { this.Set(ref _RGBrush, value); }
            get { return _RGBrush; }
        }
        public string ServiceID
        {
            set { this.Set(ref _serviceID, value); }
            get { return _serviceID; }
        }
        public string FlowServiceID
        {
            set { this.Set(ref _FlowServiceID, value); }
            get { return _FlowServiceID; }
        }
        /// <summary>
        /// An int rather than a bool, so values other than 0 and 1 are stored exactly as given.
        /// </summary>
        public int isShare
        {
            set { this.Set(ref _isShare, value); }
            get { return _isShare; }
        }


        /// <summary>
        /// 配置文件中的时时合成文件地址
        /// </summary>
        public string TSFilePath
        {
            get
            {
                return _TSFilePath;
            }

            set
            {
                Set(ref _TSFilePath, value);
            }
        }

        /// <summary>
        /// 配置文件中P6 sotas.zip 存放地址
        /// </summary>
        public string P6SOTASFilePath
        {
            get
            {
                return _P6SOTASFilePath;
            }

            set
            {
                Set(ref _P6SOTASFilePath, value);
            }
        }

        /// <summary>
        /// Declared next to its property rather than with the fields at the top; like them it
        /// starts null.
        /// </summary>
        private string _L4KVersion;

        /// <summary>
        /// 配置文件中A9芯片版本的更新文件选择
        /// </summary>
        public string L4KVersion
        {
            get
            {
                return _L4KVersion;
            }

            set
            {
                Set(ref _L4KVersion, value);
            }
        }

        private string _Lang;
        /// <summary>
        /// 语言
        /// </summary>
        public string Lang
        {
            get
            {
                return _Lang;
            }

            set
            {
                Set(ref _Lang, value);
            }
        }

        /// <summary>
        /// Like printing2 and isFileSvr below, this on/off option is a string, not a bool, so any
        /// test of it must compare against the exact text the caller stores.
        /// </summary>
        private string _isrecord;
        /// <summary>
        /// 是否启用录像测试
        /// </summary>
        public string isrecord
        {
            set { Set(ref _isrecord, value); }
            get { return _isrecord; }
        }

        private string _printing2;
        /// <summary>
        /// 是否启用2智开关
        /// </summary>
        public string printing2//是否启用2智开关
        {
            set { Set(ref _printing2, value); }
            get { return _printing2; }
        }

        /// <summary>
        /// OEM工模下使用文件服务器
        /// </summary>
        private string _isFileSvr;
        public string isFileSvr
        {
            set { Set(ref _isFileSvr, value); }
            get { return _isFileSvr; }
        }

    }
}
