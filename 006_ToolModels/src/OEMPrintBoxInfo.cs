/*
 * Holds box label data as plain public fields, without change notification.
 */
using System.Collections.ObjectModel;

namespace ToolModels
{
   public class OEMPrintBoxInfo
    {
        public string OMECTNID ="";
        public string OMEDEVNUM = "";
        public string OMCMIITID = "";
        public string ProductName = "";
        public ObservableCollection<OEMKSInfo> OEMKSInfoList;


        /// <summary>
        /// Copies the four strings and builds a new collection from the source's list, so later
        /// adds or removes on either list leave the other untouched; the source and its list must
        /// be non-null, or the collection constructor throws.
        /// </summary>
        public void Copy(OEMPrintBoxInfo OEMPrintBoxInfo)
        {
            OMECTNID = OEMPrintBoxInfo.OMECTNID;
            OMEDEVNUM = OEMPrintBoxInfo.OMEDEVNUM;
            OMCMIITID = OEMPrintBoxInfo.OMCMIITID;
            ProductName = OEMPrintBoxInfo.ProductName;
            OEMKSInfoList = new ObservableCollection<OEMKSInfo>(OEMPrintBoxInfo.OEMKSInfoList);
        }
    }
}
