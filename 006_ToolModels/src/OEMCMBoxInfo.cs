/*
 * A bindable summary row for one case: case number, creation time and item count, with CreateTime
 * starting at default(DateTime) and Counts at 0 until assigned.
 */
using GalaSoft.MvvmLight;
using System;

namespace ToolModels
{
    public class OEMCMBoxInfo:ViewModelBase
    {
        private string caseNum;
        private DateTime createTime;
        private int counts;

        public int Counts
        {
            set { Set(ref counts, value); }
            get { return counts; }
        }
        public DateTime CreateTime
        {
            set { Set(ref createTime, value); }
            get { return createTime; }
        }
        public string CaseNum 
        {
            set { Set(ref caseNum, value); }
            get { return caseNum; }
        }
    }
}
