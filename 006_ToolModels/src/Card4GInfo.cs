/*
 * Two bindable state holders. Card4GInfo keeps a SIM card's text identifiers and operator details
 * next to three yes/no status flags, an integer signal value and a GetStatus flag. AlgorithmInfo
 * keeps two text flags and an integer progress. Every setter goes through MvvmLight's Set, which
 * writes the field and raises PropertyChanged only when the value differs. Repeated writes of the
 * same reading therefore cause no extra view updates.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    /// <summary>
    ///4GSIM卡信息类
    /// </summary>
    public class Card4GInfo : ViewModelBase
    {
        private string _strIMSI;
        private string _strIMEI;
        private string _strACT;
        private string _strOperator;
        private string _strBand;
        private string _strICCID;
        private bool _bCardStatus;
        private bool _bNetworkStatus;
        private bool _bNetworkConnection;
        /// <summary>
        /// An int that starts at 0, so until it is first written a bound view shows 0 rather than
        /// an empty value.
        /// </summary>
        private int _nNetworkSignal;
        private bool _bGetStatus;
        /// <summary>
        /// strICCID
        /// </summary>
        public string strICCID
        {
            set { Set(ref _strICCID, value); }
            get { return _strICCID; }
        }
        /// <summary>
        /// strIMSI
        /// </summary>
        public string strIMSI
        {
            set { Set(ref _strIMSI, value); }
            get { return _strIMSI; }
        }
        /// <summary>
        /// strIMEI
        /// </summary>
        public string strIMEI
        {
            set { Set(ref _strIMEI, value); }
            get { return _strIMEI; }
        }
        /// <summary>
        /// strACT
        /// </summary>
        public string strACT
        {
            set { Set(ref _strACT, value); }
            get { return _strACT; }
        }
        /// <summary>
        /// strOperator
        /// </summary>
        public string strOperator
        {
            set { Set(ref _strOperator, value); }
            get { return _strOperator; }
        }
        /// <summary>
        /// strBand
        /// </summary>
        public string strBand
        {
            set { Set(ref _strBand, value); }
            get { return _strBand; }
        }
        /// <summary>
        /// CardStatus
        /// </summary>
        public bool bCardStatus
        {
            set { Set(ref _bCardStatus, value); }
            get { return _bCardStatus; }
        }
        /// <summary>
        /// bNetworkStatus
        /// </summary>
        public bool bNetworkStatus
        {
            set { Set(ref _bNetworkStatus, value); }
            get { return _bNetworkStatus; }
        }
        /// <summary>
        /// NetworkConnection
        /// </summary>
        public bool bNetworkConnection
        {
            set { Set(ref _bNetworkConnection, value); }
            get { return _bNetworkConnection; }
        }
        /// <summary>
        /// NetworkSignal
        /// </summary>
        public int nNetworkSignal
        {
            set { Set(ref _nNetworkSignal, value); }
            get { return _nNetworkSignal; }
        }
        /// <summary>
        /// GetStatus
        /// </summary>
        public bool GetStatus
        {
            // Stored in _bGetStatus but announced as "GetStatus", the property name, without the b
            // prefix that the other flag properties carry.
            set { Set(ref _bGetStatus, value); }
            get { return _bGetStatus; }
        }
    }
    /// <summary>
    /// isExistence and iseffective are strings rather than bools, so they hold whatever text the
    /// caller writes; nProgress is an int starting at 0.
    /// </summary>
    public class AlgorithmInfo : ViewModelBase
    {
        private string _isExistence;
        private int _nProgress;
        private string _iseffective;
        public string isExistence
        {
            set { Set(ref _isExistence, value); }
            get { return _isExistence; }
        }
        public int nProgress 
        {
            // Writing the same progress twice, e.g. 40 then 40, raises no second notification; 40
            // then 41 raises one for nProgress.
            set { Set(ref _nProgress, value); }
            get { return _nProgress; }
        }
        public string iseffective
        {
            set { Set(ref _iseffective, value); }
            get { return _iseffective; }
        }
    }
}
