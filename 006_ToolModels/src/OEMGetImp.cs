namespace ToolModels
{
    /// <summary>
    /// Holds the request fields used to get OEM import codes for one camera.
    /// </summary>
    public class OEMGetImp: GalaSoft.MvvmLight.ViewModelBase
    {

        /// <summary>
        ///  int  产品 id 16
        /// </summary>
        private int productId;
        public int ProductId
        {
            get { return productId; }
            set { Set("ProductId", ref productId, value); }
        }

        /// <summary>
        ///   string  批次号 XX150321110017 XX150321110017
        /// </summary>
        private string batch;
        public string Batch
        {
            get { return batch; }
            set { Set("Batch", ref batch, value); }
        }

        /// <summary>
        /// string 从 1开始递增 1-199(最大999） 1-199 001
        /// </summary>
        private string apportionNum;

        /// <summary>
        /// This is kept as text, so a value such as "001" keeps its leading zeros.
        /// </summary>
        public string ApportionNum
        {
            get { return apportionNum; }
            set { Set("ApportionNum", ref apportionNum, value); }
        }

        /// <summary>
        /// string 摄像头 mac 地址 6C6F7274300C 6C6F7274300C
        /// </summary>
        private string mac;

        /// <summary>
        /// The MAC is written as twelve hex digits with no separators, unlike DevMac, which uses
        /// colons.
        /// </summary>
        public string Mac
        {
            get { return mac; }
            set { Set("Mac", ref mac, value); }
        }

    }
}
