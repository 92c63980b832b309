/*
 * Holds the paging state for a list as six independent counters, and each one raises a change
 * notification when it is given a new value.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class PageInfo : ViewModelBase
    {
        #region 私有变量
        /// <summary>
        /// No member is derived from another, so setting Total or PageSize leaves Pages unchanged,
        /// and zero or negative values are stored as given; callers keep them consistent.
        /// </summary>
        private int realTotal;
        private int total;
        private int pageSize;
        private int size;
        private int page;
        private int pages;
        #endregion

        public int RealTotal
        {
            get => realTotal;
            set => Set(ref realTotal, value, false, "RealTotal");
        }
        public int Total
        {
            get => total;
            set => Set(ref total, value, false, "Total");
        }
        public int PageSize
        {
            get => pageSize;
            set => Set(ref pageSize, value, false, "PageSize");
        }
        public int Size
        {
            get => size;
            set => Set(ref size, value, false, "Size");
        }
        public int Page
        {
            get => page;
            set => Set(ref page, value, false, "Page");
        }
        public int Pages
        {
            get => pages;
            set => Set(ref pages, value, false, "Pages");
        }
    }
}
