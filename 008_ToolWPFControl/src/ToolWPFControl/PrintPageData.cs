/*
 * Holds the settings for one print job as bindable properties, so that WPF bindings or any other
 * listener learn of each change. Each property pairs a private backing field with a setter that
 * stores the value and then raises PropertyChanged. The event carries a name string spelled
 * exactly like the property, which a binding needs in order to refresh. No setter checks the value
 * or compares it with the old one, so assigning the same value again still raises the event.
 * Fields start at fixed defaults, and the strings without an initializer start as null.
 */
using System.ComponentModel;

namespace ToolWPFControl
{
    public class PrintPageData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at 0. The class itself never reads this value, so its meaning comes from whoever
        /// consumes the data.
        /// </summary>
        private int _printType = 0;

        public int printType
        {
            get { return _printType; }
            set
            {
                // The value is stored before the event fires, so a handler that reads printType
                // back already sees the new value.
                _printType = value;
                // With no subscriber the event is null, and invoking it would throw, so the
                // notification is skipped.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("printType"));
                }
            }
        }

        private string _printFile;

        public string printFile
        {
            get { return _printFile; }
            set
            {
                _printFile = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("printFile"));
                }
            }
        }

        private string _printFileSN;

        public string printFileSN
        {
            get { return _printFileSN; }
            set
            {
                _printFileSN = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("printFileSN"));
                }
            }
        }

        /// <summary>
        /// Defaults to 20, unlike the other counters here, which start at 0.
        /// </summary>
        private int _singleNumber = 20;

        public int singleNumber
        {
            get { return _singleNumber; }
            set
            {
                _singleNumber = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("singleNumber"));
                }
            }
        }

        /// <summary>
        /// The backing field name differs in case from the property, but the event string must
        /// match the property name "number", not the field.
        /// </summary>
        private int _Number = 0;

        public int number
        {
            get { return _Number; }
            set
            {
                _Number = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("number"));
                }
            }
        }

        /// <summary>
        /// The event string reproduces the property's spelling "allNumer" exactly, because a
        /// binding path written with a different spelling would never be notified.
        /// </summary>
        private int _AllNumer = 0;

        public int allNumer
        {
            get { return _AllNumer; }
            set
            {
                _AllNumer = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("allNumer"));
                }
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a consumer can concatenate it without a
        /// null check.
        /// </summary>
        private string _BoxNOPre = "";

        public string BoxNOPre
        {
            get { return _BoxNOPre; }
            set
            {
                _BoxNOPre = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("BoxNOPre"));
                }
            }
        }

        private string _printDataFile = "";

        public string printDataFile
        {
            get { return _printDataFile; }
            set
            {
                _printDataFile = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("printDataFile"));
                }
            }
        }

        /// <summary>
        /// Defaults to 1, so a job that never sets printCount still has a count of one.
        /// </summary>
        private int _printCount = 1;

        public int printCount
        {
            get { return _printCount; }
            set
            {
                _printCount = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("printCount"));
                }
            }
        }

        
        private string _factoryNO;

        public string factoryNO
        {
            get { return _factoryNO; }
            set
            {
                _factoryNO = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("factoryNO"));
                }
            }
        }



        private string _devType;

        public string devType
        {
            get { return _devType; }
            set
            {
                _devType = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("devType"));
                }
            }
        }
        /// <summary>
        /// Left uninitialized, so it stays null until a caller assigns it.
        /// </summary>
        private string _hsabSN;
        /// <summary>
        /// 主板SN
        /// </summary>
       public string hsabSN
        {
        get { return _hsabSN; }
        set
        {
            _hsabSN = value;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("hsabSN"));
            }
        }
    }
        private bool _ISPrintedFile = false;
        /// <summary>
        /// 是否是打印机内文件
        /// </summary>
        public bool ISPrintedFile
        {
            get { return _ISPrintedFile; }
            set
            {
                _ISPrintedFile = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ISPrintedFile"));
                }
            }
        }
        private bool _ISSN = false;
        /// <summary>
        /// 是否是打印SN
        /// </summary>
        public bool ISSN
        {
            get { return _ISSN; }
            set
            {
                _ISSN = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ISSN"));
                }
            }
        }

        /// <summary>
        /// Raised by every setter above. Any listener attached here receives the sender and the
        /// property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

    }
}
