using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 校准界面 (CalibrateWorkitemControl, not in the repo yet); registered in ViewModelLocator, no member is used so far.
    /// </summary>
    public class CalibrateViewModel : ViewModelBase
    {
    }
}
