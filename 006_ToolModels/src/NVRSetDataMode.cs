/*
 * Bindable settings for recorder customisation: paths for logo, start, channel and web images,
 * channel and PoE count texts, a parameter file path, five per-image flags and a three-state
 * default-image flag. The paths and counts go through MvvmLight's Set and notify views. The five
 * _is flags are public fields and raise no notifications when changed.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class NVRSetDataMode : ViewModelBase
    {
        private string _LogoImagePtah;
        private string _startImagePtah;
        private string _channelImagePtah;

         private string _WebLogoImagePtah;
        private string _WebImagePtah;


        /// <summary>
        /// Counts are kept as strings, not ints, so any numeric use needs a parse first.
        /// </summary>
        private string _channelCountSet;
        private string _POECountSet;
        private string _setParameterPtah;
        public bool _isLogoImage = false;
        public bool _isstartImage = false;
        public bool _ischannelImage = false;
        public bool _isWebLogoImage = false;
        public bool _isWebImage = false;

        /// <summary>
        /// Nullable, so it can hold null as well as true and false; Set treats null and false as
        /// different, so moving from false to null raises isDefaultImage.
        /// </summary>
        private bool? _isDefaultImage = false;



        public string logoImagePtah
        {
            set { Set(ref _LogoImagePtah, value); }
            get { return _LogoImagePtah; }
        }

        public string startImagePtah
        {
            set { Set(ref _startImagePtah, value); }
            get { return _startImagePtah; }
        }

        public string channelImagePtah
        {
            set { Set(ref _channelImagePtah, value); }
            get { return _channelImagePtah; }
        }

        public bool? isDefaultImage { set => Set(ref _isDefaultImage, value); get => _isDefaultImage; }

        public string channelCountSet
        {
            set { Set(ref _channelCountSet, value); }
            get { return _channelCountSet; }
        }

        public string POECountSet
        {
            set { Set(ref _POECountSet, value); }
            get { return _POECountSet; }
        }

        public string setParameterPtah
        {
            set { Set(ref _setParameterPtah, value); }
            get { return _setParameterPtah; }
        }


        public string WeblogoImagePtah
        {
            // Backed by _WebLogoImagePtah but announced as "WeblogoImagePtah", with the lowercase
            // l of the property name.
            set { Set(ref _WebLogoImagePtah, value); }
            get { return _WebLogoImagePtah; }
        }

        public string webImagePtah
        {
            set { Set(ref _WebImagePtah, value); }
            get { return _WebImagePtah; }
        }

    }
}
