using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 校准; registered in ViewModelLocator, no member is used so far (CalibrateWorkitemControl binds MoreView).
    /// </summary>
    public class CalibrateViewModel : ViewModelBase
    {
    }
}
