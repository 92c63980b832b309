/*
 * Binds two combo boxes to separate server lists from ToolStatics.GetServerList: one sets the
 * factory server and the other sets the beacon of the selected factory model on the SetFactory
 * view model. Choosing a model in the list view passes it to the view model and moves the beacon
 * combo to the server whose Name matches. In both combos index 0 and -1 mean no server and write
 * an empty string.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ToolViewModels.ViewModel;
using System.Windows.Threading;
namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// FactoryControl.xaml 的交互逻辑
    /// </summary>
    public partial class FactoryControl : UserControl
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        /// <summary>
        /// Filled by separate GetServerList calls, so each combo box gets its own items source.
        /// </summary>
        private List<ToolCore.CategoryInfo> serverListCH = new List<ToolCore.CategoryInfo>();
        private List<ToolCore.CategoryInfo> serverList = new List<ToolCore.CategoryInfo>();
        public FactoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The server lists are reloaded and both selections reset on every Loaded event.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetSeverInfo();
        }

        private void lv_TestitemModelS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                ToolModels.FactoryModel model = e.AddedItems[0] as ToolModels.FactoryModel;
                // The model goes to the view model before cb_server moves; moving it raises
                // cb_server_SelectionChanged, which writes the beacon back into factoryModel.
                Locator.SetFactory.OnselectedChangedCommand(model);
                if (string.IsNullOrEmpty(model.beacon))
                {
                    // Index -1 makes cb_server_SelectionChanged set the beacon to an empty string.
                    cb_server.SelectedIndex = -1;
                    return;
                }
                // serverIndex ends at the index of the first server whose Name equals the beacon.
                int serverIndex = 0; //根据名字找索引号
                foreach (ToolCore.CategoryInfo item in serverList)
                {
                    if (item.Name == model.beacon)
                    {
                        break;
                    }
                    ++serverIndex;
                }
                // A match at index 0 leaves the combo unchanged, matching the rule that index 0
                // means no server; a beacon equal to the third server's Name gives serverIndex 2.
                if (serverIndex > 0)
                {
                    cb_server.SelectedIndex = serverIndex;
                }

            }
        }

        /// <summary>
        /// With both paths set to "Name", SelectedValue is the server's name, which the selection
        /// handlers store as text.
        /// </summary>
        private void SetSeverInfo()
        {
            serverListCH = ToolCore.ToolStatics.GetServerList();
            serverList = ToolCore.ToolStatics.GetServerList();
           
                        cb_server_ch.ItemsSource = serverListCH;
            cb_server_ch.DisplayMemberPath = "Name";
            cb_server_ch.SelectedValuePath = "Name";
            cb_server_ch.SelectedIndex = -1;
            cb_server.ItemsSource = serverList;
            cb_server.DisplayMemberPath = "Name";
            cb_server.SelectedValuePath = "Name";
            cb_server.SelectedIndex = -1;
        }
        private void cb_server_ch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is treated like no selection and clears FactoryServer.
            if (cb_server_ch.SelectedIndex == 0 || cb_server_ch.SelectedIndex == -1)
            {
                Locator.SetFactory.FactoryServer = "";
                return;
            }
            Locator.SetFactory.FactoryServer = cb_server_ch.SelectedValue.ToString();
        }
        private void cb_server_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writes straight into factoryModel.beacon, the same field the list view selection
            // reads.
            if (cb_server.SelectedIndex == 0 || cb_server.SelectedIndex == -1)
            {
                Locator.SetFactory.factoryModel.beacon = "";
                return;
            }
            Locator.SetFactory.factoryModel.beacon = cb_server.SelectedValue.ToString();
        }
    }
}
