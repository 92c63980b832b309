/*
 * Holds four status booleans for binding, each starting false and notifying through Set only on
 * change; the class sets no relation between them, so any combination can be held.
 */
namespace ToolModels
{
    public class StorageFlowCheckrModel : GalaSoft.MvvmLight.ViewModelBase
    {

        private bool _isBind;

        public bool isBind
        {
            get { return _isBind; }
            set { Set("isBind", ref _isBind, value); }
        }

        private bool _isNormal;

        public bool isNormal
        {
            get { return _isNormal; }
            set { Set("isNormal", ref _isNormal, value); }
        }

        private bool _isAllowedOverlays;

        public bool isAllowedOverlays
        {
            get { return _isAllowedOverlays; }
            set { Set("isAllowedOverlays", ref _isAllowedOverlays, value); }
        }

        private bool _isOwner;

        public bool isOwner
        {
            get { return _isOwner; }
            set { Set("isOwner", ref _isOwner, value); }
        }

    }
}
