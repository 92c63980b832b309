/*
 * Holds a product name, serial number, Cmei and MAC as strings for binding; each setter uses Set,
 * so PropertyChanged fires only when a value changes, and no format check is made on any of them.
 */
namespace ToolModels
{
    public class OEMCMDvDetailedInfo : GalaSoft.MvvmLight.ViewModelBase
    {
        private string productName;

        public string ProductName
        {
            get { return productName; }
            set { Set("ProductName", ref productName, value); }
        }

        private string  sn;

        public string SN
        {
            get { return sn; }
            set { Set("SN", ref sn, value); }
        }

        private string cmei;

        public string Cmei
        {
            get { return cmei; }
            set { Set("Cmei", ref cmei, value); }
        }

        private string mac;

        public string Mac
        {
            get { return mac; }
            set { Set("Mac", ref mac, value); }
        }

    }
}
