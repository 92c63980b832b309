/*
 * A WPF user control for editing device-type parameters. It fills a type picker with three fixed
 * entries and forwards list selections to a shared view model, which it reaches through the
 * application's "Locator" resource. It also lets the user choose a device type in a modal window
 * and then starts a new parameter model from that choice.
 */
using System.Collections.Generic;
using System.Windows.Controls;

using ToolCore;

using ToolModels;

namespace WpfAppTestTool.Controls
{
    public partial class SetingDevTypeParameterControl : UserControl
    {
        /// <summary>
        /// Name and Value are equal in each entry, so the displayed text and the selected value are
        /// the same string.
        /// </summary>
        List<CategoryInfo> TypeList = new List<CategoryInfo>();

        public SetingDevTypeParameterControl()
        {
            this.InitializeComponent();
            TypeList.Add(new CategoryInfo() { Name = "AIOT", Value = "AIOT" });
            TypeList.Add(new CategoryInfo() { Name = "IPC", Value = "IPC" });
            TypeList.Add(new CategoryInfo() { Name = "LOW", Value = "LOW" });
            TB_type3.ItemsSource = TypeList;
            TB_type3.DisplayMemberPath = "Name";
            TB_type3.SelectedValuePath = "Value";
        }

        private void lv_TestitemModelS1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared, and only the first added item is
            // forwarded. The as-cast gives null for any other item type, and that null is passed
            // on.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                ParameterFromDevTypeMGModel parameterModel = e.AddedItems[0] as ParameterFromDevTypeMGModel;
                Locator.ParameterFromDevTypeMGView.GetParameterFromDevTypeMGModelOne(parameterModel);
            }
        }

        #region 获取类型里面的基础参数和ID

        /// <summary>
        /// The resource is looked up again on each access. The result is null if the resource is
        /// missing or has another type.
        /// </summary>
        private ToolViewModels.ViewModel.ViewModelLocator Locator => System.Windows.Application.Current.FindResource("Locator") as ToolViewModels.ViewModel.ViewModelLocator;

        private void ButtonEx_GetDevTypeS_Click(object sender, System.Windows.RoutedEventArgs e)
        {
           Locator.ParameterFromDevTypeMGView.GetDeviceTypeInfoModellList();

            WindowDevTypeInfo devTypeWindow = new WindowDevTypeInfo();
            // The choice is applied only when the dialog returns true. Cancelling leaves the view
            // model unchanged.
            if (devTypeWindow.ShowDialog() == true)
            {
                Locator.ParameterFromDevTypeMGView.deviceTypeInfoModel=devTypeWindow.deviceTypeInfoModel;
                // Replaces any current parameter model, so earlier edits held in it no longer
                // reach the view model.
                Locator.ParameterFromDevTypeMGView.parameterFromDevTypeMGModel = new ParameterFromDevTypeMGModel();
                Locator.ParameterFromDevTypeMGView.parameterFromDevTypeMGModel.DevTypeID = Locator.ParameterFromDevTypeMGView.deviceTypeInfoModel.deviceType;
                // The type name is copied only when the description has non-whitespace text.
                // Otherwise DevTypename keeps the new model's default.
                if (!string.IsNullOrWhiteSpace( Locator.ParameterFromDevTypeMGView.deviceTypeInfoModel.moduleDesc))
                {
                    Locator.ParameterFromDevTypeMGView.parameterFromDevTypeMGModel.DevTypename = Locator.ParameterFromDevTypeMGView.deviceTypeInfoModel.moduleDesc;
                }
            }
        }

        #endregion
    }
}
