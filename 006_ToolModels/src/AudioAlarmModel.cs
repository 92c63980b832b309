/*
 * Holds one audio alarm setting for binding: two string values, an output delay and a volume. Each
 * setter goes through the MvvmLight Set helper, which raises PropertyChanged only when the new
 * value differs.
 */
namespace ToolModels
{
    public class AudioAlarmModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _strEnable;

        public string strEnable
        {
            get { return _strEnable; }
            set { Set("strEnable", ref _strEnable, value); }
        }

        private string _strAudioType;

        public string strAudioType
        {
            get { return _strAudioType; }
            set { Set("strAudioType", ref _strAudioType, value); }
        }

        private int _nAudioDelayOutput;

        public int nAudioDelayOutput
        {
            get { return _nAudioDelayOutput; }
            set { Set("nAudioDelayOutput", ref _nAudioDelayOutput, value); }
        }

        /// <summary>
        /// Any int is stored as given, and no range check is applied to the volume or the delay.
        /// </summary>
        private int _nAudioVolume;

        public int nAudioVolume
        {
            get { return _nAudioVolume; }
            set { Set("nAudioVolume", ref _nAudioVolume, value); }
        }

    }
}
