/*
 * Code-behind for a WPF user control that passes list and combo box selections to the SetEquipment
 * view model, which it fetches from the application-wide "Locator" resource. Choosing an equipment
 * item hands it to the view model and then moves the combo box to the view model's current type.
 * Choosing a type starts a query for that type.
 */
using System.Windows.Controls;
using ToolControls;
using ToolModels;
using ToolViewModels.ViewModel;
namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// SetingEquipmentControl.xaml 的交互逻辑
    /// </summary>
    public partial class SetingEquipmentControl : UserControl
    {
        private ViewModelLocator Locator
        {
            get
            {
                // The resource is looked up on every access. FindResource throws if the key is
                // missing, and the "as" cast gives null if the resource is of another type.
                return System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }
        public SetingEquipmentControl()
        {
            InitializeComponent();
        }
        private void lv_TestitemModelS_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Only the first added item is used. If it is not an EquipmentModel, the cast
                // yields null and null is passed on.
                var equipment = e.AddedItems[0] as EquipmentModel;
                Locator.SetEquipment.OnselectedChangedCommand(equipment);
                cb_EquipmentTypesModels.SelectedItem = Locator.SetEquipment.CurEquipmentTypesModel;
            }
        }
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var equipmentType = e.AddedItems[0] as EquipmentType;
                Locator.SetEquipment.OnqueryComman(equipmentType);
            }
        }
    }
}
