/*
 * Describes one WiFi access point for binding: id, SSID, MAC, signal, authentication, encryption
 * and wireless mode, all stored as strings and notified through Set only when they change.
 */
namespace ToolModels
{
    /// <summary>
    /// WIFI
    /// </summary>
    public class WIFIAccessModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { Set("ID", ref _ID, value); }
        }

        private string _SSID;

        public string SSID
        {
            get { return _SSID; }
            set { Set("SSID", ref _SSID, value); }
        }

        private string _MACAddress;

        public string MACAddress
        {
            get { return _MACAddress; }
            set { Set("MACAddress", ref _MACAddress, value); }
        }

        /// <summary>
        /// The signal is a string, so comparing or sorting it as text differs from numeric order,
        /// e.g. "9" sorts after "10"; callers needing numbers must parse it, and any text is stored
        /// without a check.
        /// </summary>
        private string _SignalValue;

        public string SignalValue
        {
            get { return _SignalValue; }
            set { Set("SignalValue", ref _SignalValue, value); }
        }

        private string _Authentication;

        public string Authentication
        {
            get { return _Authentication; }
            set { Set("Authentication", ref _Authentication, value); }
        }

        private string _EncryptType;

        public string EncryptType
        {
            get { return _EncryptType; }
            set { Set("EncryptType", ref _EncryptType, value); }
        }

        private string _WirelessMode;

        public string WirelessMode
        {
            get { return _WirelessMode; }
            set { Set("WirelessMode", ref _WirelessMode, value); }
        }





    }
}
