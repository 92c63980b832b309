/*
 * Code-behind for a WPF user control that exposes a boolean flag and fetches the application's
 * shared "Locator" resource as a ViewModelLocator on each access.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using ToolViewModels.ViewModel;
using System.Windows.Threading;
using ToolModels;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Reads and writes isAFSet directly, with no checks and no change notification.
        /// </summary>
        public bool IsAFSet { get => isAFSet; set => isAFSet = value; }

        private ViewModelLocator Locator
        {
            // FindResource throws if no "Locator" resource exists, while "as" returns null if the
            // resource is of another type.
            get => System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
        }
    }
}
