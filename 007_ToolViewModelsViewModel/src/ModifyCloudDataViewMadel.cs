using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 修改参数界面; registered in ViewModelLocator, no member is used so far.
    /// </summary>
    public class ModifyCloudDataViewMadel : ViewModelBase
    {
    }
}
