using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// Light模块
    /// </summary>
    public class LightViewModel : ViewModelBase
    {
        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public LightViewModel()
        {
        }

        #endregion
    }
}
