/*
 * A bindable record holding an int ID, two strings (NO, Name) and a bool IsCheck. Every setter
 * calls ViewModelBase.Set, which stores the value and raises PropertyChanged only when the new
 * value differs from the current one.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class GeneralParametersModel : ViewModelBase
    {
        #region properties
        public int ID
        {
            get { return _ID; }
            set { Set(ref _ID, value); }
        }
        public string NO
        {
            get { return _NO; }
            set { Set(ref _NO, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public bool IsCheck
        {
            get { return _isCheck; }
            set { Set(ref _isCheck, value); }
        }
        #endregion

        #region variable
        private int _ID;
        private string _NO;
        private string _name;

        private bool _isCheck;


        #endregion


    }
}
