/*
 * Wraps a single batch string for binding, notifying through Set only when it changes.
 */
namespace ToolModels
{
    public class OEMbatch : GalaSoft.MvvmLight.ViewModelBase
    {

        private string batch;
        /// <summary>
        /// 批次
        /// </summary>
        public string Batch
        {
            get { return batch; }
            set { Set("Batch", ref batch, value); }
        }

    }
}
