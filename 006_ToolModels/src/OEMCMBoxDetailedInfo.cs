/*
 * Describes one packing case as bindable values: case number, product name and print text, plus
 * the list of per-device entries in that case.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;

namespace ToolModels
{
    public class OEMCMBoxDetailedInfo:ViewModelBase
    {
        private string caseNum;
        private string productName;
        private string productPrint;
        private List<OEMCMDvDetailedInfo> oEMCMDvDetailedInfos;

        public string ProductName
        {
            set { Set(ref productName, value); }
            get { return productName; }
        }
        public string ProductPrint
        {
            set { Set(ref productPrint, value); }
            get { return productPrint; }
        }
        public string CaseNum 
        {
            set { Set(ref caseNum, value); }
            get { return caseNum; }
        }
        public List<OEMCMDvDetailedInfo> OEMCMDvDetailedInfos 
        {
            // Set compares list references, so adding or removing items in the existing list
            // raises nothing; only assigning a different list raises OEMCMDvDetailedInfos. The
            // list starts null.
            set { Set(ref oEMCMDvDetailedInfos, value); }
            get { return oEMCMDvDetailedInfos; }
        }
    }
}
