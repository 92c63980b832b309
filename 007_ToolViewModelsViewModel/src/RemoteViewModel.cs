using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 远程升级 (RemoteUserControl's DataContext); registered in ViewModelLocator, no member is used so far.
    /// </summary>
    public class RemoteViewModel : ViewModelBase
    {
    }
}
