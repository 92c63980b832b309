/*
 * Records one product's test outcome for binding: product and PC MAC addresses, an int result, the
 * passed and failed items as text, and the batch, each notified through Set on change.
 */
namespace ToolModels
{
    public class OEMTestResult : GalaSoft.MvvmLight.ViewModelBase
    {
        private string mac;
        /// <summary>
        /// 产品Mac
        /// </summary>
        public string Mac
        {
            get { return mac; }
            set { Set("Mac", ref mac, value); }
        }

        private string pcMac;

        public string PcMac
        {
            get { return pcMac; }
            set { Set("PcMac", ref pcMac, value); }
        }

        /// <summary>
        /// 测试结果
        /// </summary>
        private int result;

        /// <summary>
        /// Result starts at 0 and accepts any int; this class gives its values no meaning and does
        /// not tie it to SuccessfulItem or FailedItem.
        /// </summary>
        public int Result
        {
            get { return result; }
            set { Set("Result", ref result, value); }
        }

        private string successfulItem;

        public string SuccessfulItem
        {
            get { return successfulItem; }
            set { Set("SuccessfulItem", ref successfulItem, value); }
        }

        /// <summary>
        /// 失败项目
        /// </summary>
        private string failedItem;

        public string FailedItem
        {
            get { return failedItem; }
            set { Set("FailedItem", ref failedItem, value); }
        }

        private string batch;

        public string Batch
        {
            get { return batch; }
            set { Set("Batch", ref batch, value); }
        }

    }
}
