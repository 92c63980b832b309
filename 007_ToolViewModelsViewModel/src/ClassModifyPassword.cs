/*
 * Bindable holder for the current administrator password and two entries for a new one. It only
 * stores the three strings; no comparison or validation happens in this class.
 */
using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 修改管理密码
    /// </summary>
    public class ClassModifyPassword : ViewModelBase
    {
        private string _SuperPassword;
        /// <summary>
        /// 管理密码
        /// </summary>
        public string SuperPassword
        {
            get =>_SuperPassword;
            set => Set(ref _SuperPassword , value);
        }

        private string _ModifyPassword1;
        /// <summary>
        /// 修改密码1
        /// </summary>
        public string ModifyPassword1
        {
            get => _ModifyPassword1;
            // The two new-password fields are independent strings, so nothing here keeps
            // ModifyPassword2 matching ModifyPassword1.
            set => Set(ref _ModifyPassword1, value);
        }

        private string _ModifyPassword2;
        /// <summary>
        /// 修改密码2
        /// </summary>
        public string ModifyPassword2
        {
            get => _ModifyPassword2;
            set => Set(ref _ModifyPassword2, value);
        }
    }
}
