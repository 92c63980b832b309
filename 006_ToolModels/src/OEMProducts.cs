/*
 * Describes one OEM product entry for binding: name, numeric ID, model, operator, batch and the
 * CTEI and KS code prefixes. ID is an int starting at 0 and every other value is a string starting
 * null; each setter goes through Set and notifies only on change.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class OEMProducts : ViewModelBase
    {
      private  string productName;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set { Set("ProductName", ref productName, value); }
        }


        private int id;
        /// <summary>
        /// 产品ID
        /// </summary>
        public int ID
        {
            get { return id; }
            set { Set("ID", ref id, value); }
        }

        private string modelId;
        /// <summary>
        /// 型号
        /// </summary>
        public string ModelId
        {
            get { return modelId; }
            set { Set("ModelId", ref modelId, value); }
        }

        private string _operator;

        public string Operator
        {
            get { return _operator; }
            set { Set("Operator", ref _operator, value); }
        }

        private string batch;
        /// <summary>
        /// 批次
        /// </summary>
        public string Batch
        {
            get { return batch; }
            set { Set("Batch", ref batch, value); }
        }

        /// <summary>
        /// The prefixes are kept exactly as given; nothing here checks their length or builds a
        /// full code from them.
        /// </summary>
        private string cteiPrefix;
        /// <summary>
        /// CTEI码前缀
        /// </summary>
        public string CteiPrefix
        {
            get { return cteiPrefix; }
            set { Set("CteiPrefix", ref cteiPrefix, value); }
        }

        private string ksPrefix;
        /// <summary>
        /// KS码前缀
        /// </summary>
        public string KsPrefix
        {
            get { return ksPrefix; }
            set { Set("KsPrefix", ref ksPrefix, value); }
        }


    }
}
