/*
 * ClassModifyCloudData describes one device to be changed: an integer id, a device id, login name
 * and password, an operation text, two cloud texts and a native handle.
 * ClassModifyCloudDataCollection keeps running tallies for a batch of devices: totals, successes,
 * unconnected, no-data, in-progress and remaining. It also holds the elapsed time in two forms.
 * All properties write through MvvmLight's Set, so a progress view bound to the tallies updates
 * each time a counter actually changes. The two classes hold no reference to each other; keeping
 * the counters in step with the per-device records rests with the code that updates them.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class ClassModifyCloudData : ViewModelBase
    {
        private int id;

        public int ID
        {
            get
            {
                return id;
            }

            set
            {
                Set(ref id, value);
            }
        }

        private string did;

        public string Did
        {
            get
            {
                return did;
            }

            set
            {
                Set(ref did, value);
            }
        }

        private string user;

        public string User
        {
            get
            {
                return user;
            }

            set
            {
                Set(ref user, value);
            }
        }

        private string pswd;

        public string Pswd
        {
            get
            {
                return pswd;
            }

            set
            {
                Set(ref pswd, value);
            }
        }

        private string operation;

        public string Operation
        {
            get
            {
                return operation;
            }

            set
            {
                Set(ref operation, value);
            }
        }

        private string cloud;

        public string Cloud
        {
            get
            {
                return cloud;
            }

            set
            {
                Set(ref cloud, value);
            }
        }

        private string iNTCloud;

        public string INTCloud
        {
            get
            {
                return iNTCloud;
            }

            set
            {
                Set(ref iNTCloud, value);
            }
        }

        /// <summary>
        /// A public field, not a property, so assigning it raises no PropertyChanged; it starts as
        /// an IntPtr holding -1, not IntPtr.Zero.
        /// </summary>
        public System.IntPtr hUser = new System.IntPtr(-1);
    }

    /// <summary>
    /// The counters are independent ints; nothing here derives DvrRemainCount from DvrAllCount and
    /// the others. For example, with 10 total and 4 done, remaining reads 6 only after the caller
    /// writes 6.
    /// </summary>
    public class ClassModifyCloudDataCollection : ViewModelBase
    {
        /// <summary>
        /// Dvr总数
        /// </summary>
        private int dvrAllCount;

        /// <summary>
        /// 当前 Dvr总数
        /// </summary>
        private int curDvrAllCount;

        /// <summary>
        /// Dvr Ok个数
        /// </summary>
        private int dvrCountOK;

        /// <summary>
        /// Dvr 没连接云上数量
        /// </summary>
        private int dvrCountNotconnect;

        /// <summary>
        /// Dvr 没获取到数据的数量
        /// </summary>
        private int dvrNotGetData;

        /// <summary>
        /// Dvr  正在操作的数量
        /// </summary>
        private int dvrOperationCount;

        /// <summary>
        /// Dvr剩余的数量
        /// </summary>
        private int dvrRemainCount;
        /// <summary>
        /// Dvr 所有数量的执行时间
        /// </summary>
        private System.TimeSpan allDateTime;

        /// <summary>
        /// Dvr 所有数量的执行时间
        /// </summary>
        private string allDateTimestr;

        /// <summary>
        /// DvrAllCount
        /// </summary>
        public int DvrAllCount
        {
            set { Set(ref dvrAllCount, value); }
            get { return dvrAllCount; }
        }

        /// <summary>
        /// CurDvrAllCount
        /// </summary>
        public int CurDvrAllCount
        {
            set { Set(ref curDvrAllCount, value); }
            get { return curDvrAllCount; }
        }

        /// <summary>
        /// DvrCountOK
        /// </summary>
        public int DvrCountOK
        {
            set { Set(ref dvrCountOK, value); }
            get { return dvrCountOK; }
        }

        /// <summary>
        /// DvrCountNotconnect
        /// </summary>
        public int DvrCountNotconnect
        {
            set { Set(ref dvrCountNotconnect, value); }
            get { return dvrCountNotconnect; }
        }

        /// <summary>
        /// DvrOperationCount, DvrRemainCount and DvrNotGetData follow the same pattern. Each
        /// notification names the property, e.g. "DvrNotGetData" for the field dvrNotGetData.
        /// </summary>
        public int DvrOperationCount
        {
            set { Set(ref dvrOperationCount, value); }
            get { return dvrOperationCount; }
        }

        public int DvrRemainCount
        {
            set { Set(ref dvrRemainCount, value); }
            get { return dvrRemainCount; }
        }

        public int DvrNotGetData
        {
            set { Set(ref dvrNotGetData, value); }
            get { return dvrNotGetData; }
        }

        /// <summary>
        /// AllDateTime and AllDateTimestr are separate; setting the TimeSpan does not refresh the
        /// string, so a view showing the text needs AllDateTimestr written as well.
        /// </summary>
        public System.TimeSpan AllDateTime 
        {
            set { Set(ref allDateTime, value); }
            get { return allDateTime; }
        }

        public string AllDateTimestr
        {
            set { Set(ref allDateTimestr, value); }
            get { return allDateTimestr; }
        }
    }
}
