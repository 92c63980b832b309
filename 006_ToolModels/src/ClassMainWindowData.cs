/*
 * ICCIDCardInfo is a plain data holder for a SIM card record: it does not derive from
 * ViewModelBase, and its auto-properties raise no change notifications, so a view bound to it will
 * not see later edits.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{   public class ICCIDCardInfo
    {
        private string _iccid;
        private string _appid;
        private string _secret;
        private string _expireTime;
        private string _status;
        public string iccid
        { get;set;}
        public string appid
        { get;set;}
        public string  secret
        { get;set;}
        public string expireTime
        { get;set;}
        public string status
        { get;set;}
        public string supplierSign
        { get; set;}
        public string supplierIdName
        { get; set;}
        public string supplierId
        { get; set;}
    }
}
