/*
 * Code-behind for a WPF list of general parameters: selecting an entry hands the chosen
 * GeneralParametersModel to the ParameterFromDevTypeMGView view model, and a button scrolls the
 * list to its last entry.
 */
using System.Windows.Controls;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// SetingGeneralParameterControl.xaml 的交互逻辑
    /// </summary>
    public partial class SetingGeneralParameterControl : UserControl
    {

        ViewModelLocator Locator
        {
            // Looked up on every access from application resources; FindResource throws if the key
            // is absent.
            get { return System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        public SetingGeneralParameterControl()
        {
            InitializeComponent();
        }

        private void lv_TestitemModelS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Only the first added item is used; a non-matching item becomes null and is still
                // passed on.
                var item = e.AddedItems[0] as ToolModels.GeneralParametersModel;
                Locator.ParameterFromDevTypeMGView.GetGeneralParametersModel(item);
            }
        }

        private void ButtonEx_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Guard keeps Items[Count - 1] from indexing an empty list.
            if (lv_TestitemModelS.Items.Count > 0)
            {
                lv_TestitemModelS.ScrollIntoView(this.lv_TestitemModelS.Items[this.lv_TestitemModelS.Items.Count - 1]);
            }
        }
    }
}
