namespace ToolModels
{
    /// <summary>
    /// Holds the codes returned for one device, together with the OEM product they were issued for.
    /// </summary>
    public class OEMGetImpResult : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// st ring  cnv+12 位 码
        /// </summary>
        private string deviceNum;

        public string DeviceNum
        {
            get { return deviceNum; }
            set { Set("DeviceNum", ref deviceNum, value); }
        }

        /// <summary>
        /// st ring   10 位 编 码 ,v+3 批 次 号 +7 位 序 列 号
        /// </summary>
        private string devicePwd;

        public string DevicePwd
        {
            get { return devicePwd; }
            set { Set("DevicePwd", ref devicePwd, value); }
        }

        /// <summary>
        ///  string  16 位
        /// </summary>
        private string deviceCode;

        public string DeviceCode
        {
            get { return deviceCode; }
            set { Set("DeviceCode", ref deviceCode, value); }
        }

	
		/// <summary>
		/// st ring  cte+12 位 码  OMCMIITID
		/// </summary>
		private string cmei;

        public string Cmei
        {
            get { return cmei; }
            set { Set("Cmei", ref cmei, value); }
        }

        /// <summary>
        /// KS 值  8 位
        /// </summary>
        private string ks;

        public string KS
        {
            get { return ks; }
            set { Set("KS", ref ks, value); }
        }

        /// <summary>
        /// This links the codes to the product, so the batch and code prefixes can be read from the
        /// result itself.
        /// </summary>
        private OEMProducts oEMProduct;

        public OEMProducts OEMProduct
        {
            get { return oEMProduct; }
            set { Set("OEMProduct", ref oEMProduct, value); }
        }

	}
}
