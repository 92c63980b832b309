/*
 * Holds a set of device properties as text. Each property wraps a private field through Set, so
 * assigning a changed value raises PropertyChanged under the property's own name. No property is
 * parsed or validated, so numbers, flags and versions come in and go out as whatever strings the
 * caller supplies.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class WHDevInfo : ViewModelBase
    {
        #region 私有变量
        /// <summary>
        /// All thirteen fields start as null and stay null until their property is assigned.
        /// </summary>
        private string _DevUUID;
        private string _DevVideo;
        private string _DevAudio;
        private string _DevVersion;
        private string _DevTypeName;
        private string _DevPower;
        private string _SDCard;
        private string _DevInfrared;
        private string _DevWIFI;
        private string _DevTamper;
        private string _ATOFile;
        private string _LoginNo;
        private string _DevSN;
        #endregion

        #region 共有属性
        public string DevUUID
        {
            get => _DevUUID;
            // Each setter passes its property name as a literal string, so renaming a property
            // without changing that string leaves bindings listening for the old name.
            set => Set(ref _DevUUID, value, false, "DevUUID");
        }
        public string DevVideo
        {
            get => _DevVideo;
            set => Set(ref _DevVideo, value, false, "DevVideo");
        }
        public string DevAudio
        {
            get => _DevAudio;
            set => Set(ref _DevAudio, value, false, "DevAudio");
        }
        public string DevVersion
        {
            get => _DevVersion;
            set => Set(ref _DevVersion, value, false, "DevVersion");
        }
        public string DevTypeName
        {
            get => _DevTypeName;
            set => Set(ref _DevTypeName, value, false, "DevTypeName");
        }
        public string DevPower
        {
            get => _DevPower;
            set => Set(ref _DevPower, value, false, "DevPower");
        }
        public string SDCard
        {
            get => _SDCard;
            set => Set(ref _SDCard, value, false, "SDCard");
        }
        public string DevInfrared
        {
            get => _DevInfrared;
            set => Set(ref _DevInfrared, value, false, "DevInfrared");
        }
        public string DevWIFI
        {
            get => _DevWIFI;
            set => Set(ref _DevWIFI, value, false, "DevWIFI");
        }
        public string DevTamper
        {
            get => _DevTamper;
            set => Set(ref _DevTamper, value, false, "DevTamper");
        }
        public string ATOFile
        {
            get => _ATOFile;
            set => Set(ref _ATOFile, value, false, "ATOFile");
        }
        public string LoginNo
        {
            get => _LoginNo;
            set => Set(ref _LoginNo, value, false, "LoginNo");
        }
        /// <summary>
        /// DevSN and DevUUID are separate fields, and neither is filled from the other.
        /// </summary>
        public string DevSN
        {
            get => _DevSN;
            set => Set(ref _DevSN, value, false, "DevSN");
        }
        #endregion
    }
}
