/*
 * Holds one dealer's id, name and code as bindable properties. Each setter goes through
 * MvvmLight's Set, which raises PropertyChanged only when the new value differs from the stored
 * one.
 */
namespace ToolModels
{
    public class dealerListModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _dealerName;
        public string dealerId
        {
            get { return _dealerId; }
            set { Set(ref _dealerId, value); }
        }

        public string dealerName
        {
            get { return _dealerName; }
            set { Set(ref _dealerName, value); }
        }
        private string _dealerId;

        public string dealerCode
        {
            get { return _dealerCode; }
            set { Set(ref _dealerCode, value); }
        }
        private string _dealerCode;
    }
}
