/*
 * Carries one device's MAC bytes, a target IP string and two int counters for binding, each setter
 * notifying through Set only on a changed value.
 */
namespace ToolModels
{
    /// <summary>
    /// 用于将设备IP恢复到指定网段
    /// </summary>
    public class DevSetIP : GalaSoft.MvvmLight.ViewModelBase
    {
        private byte[] devMac;

        /// <summary>
        /// Set compares arrays by reference, so changing bytes inside the current array raises
        /// nothing; only assigning a different array raises PropertyChanged.
        /// </summary>
        public byte[] DevMac
        {
            get { return devMac; }
            set { Set("DevMac", ref devMac, value); }
        }

        private string strIP;

        public string StrIP
        {
            get { return strIP; }
            set { Set("StrIP", ref strIP, value); }
        }

        private int setIPtimes;

        public int SetIPtimes
        {
            get { return setIPtimes; }
            set { Set("SetIPtimes", ref setIPtimes, value); }
        }

        private int getIPtimes;

        public int GetIPtimes
        {
            get { return getIPtimes; }
            set { Set("GetIPtimes", ref getIPtimes, value); }
        }

    }
}
