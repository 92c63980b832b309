/*
 * Holds one network adapter's name, address, mask and gateway as strings for data binding, and
 * notifies bound views when any of them changes.
 */
using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    public class ClassIPInfo : ViewModelBase
    {
        private string _IPName;
        private string _IPAddr;
        private string _mask;
        private string _gateway;
        public string IPAddr
        {
            get => _IPAddr;
            // Set assigns and raises PropertyChanged only when the new value differs, so writing
            // the same text again triggers no update.
            set => Set(ref _IPAddr, value);
        }

        public string Mask
        {
            get => _mask;
            set => Set(ref _mask, value);
        }

        public string Gateway
        {
            get => _gateway;
            set => Set(ref _gateway, value);
        }

        public string IPName
        {
            get => _IPName;
            set => Set(ref _IPName, value);
        }
    }
}
