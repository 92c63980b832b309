/*
 * Drives a user-settings screen whose editing rights follow the logged-in user's rank from the
 * main view model. On load, rank 1 gets the factory-query controls, a server combo box and enabled
 * credential fields; every other rank gets them hidden or disabled. Selecting a user passes it to
 * the SetUseInfo view model and sets the delete, add and update buttons by comparing the selected
 * rank with the current one. A factory picker dialog and the server combo box write factory and
 * server values back into SetUseInfo.
 */
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using ToolControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// UserInfoControl.xaml 的交互逻辑
    /// </summary>
    public partial class UserInfoControl : UserControl
    {

        /// <summary>
        /// Resolved from application resources on every access; a missing or mistyped "Locator"
        /// resource makes each handler throw at Locator.Main.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        /// <summary>
        /// Replaced only by SetSeverInfo, so it keeps its initial empty list unless a rank-1 user
        /// loads the control.
        /// </summary>
        private List<CategoryInfo> serverListCH = new List<CategoryInfo>();
        public UserInfoControl()
        {
            InitializeComponent();   
        }
        /// <summary>
        /// 用户设置界面
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {            
            // Only rank 1 calls SetSeverInfo. Apart from that, the two branches set the same
            // controls to opposite states.
            if (Locator.Main.UserModel.Rank == 1)//管理员
            {
                SetSeverInfo();
                this.tbk_QFactory.Visibility = Visibility.Visible;
                this.tb_QFactory.Visibility = Visibility.Visible;
                this.Bt_QFactory.Visibility = Visibility.Visible;
                this.Bt_GetFactory.Visibility = Visibility.Visible;
                this.tbk_QFactoryServer.Visibility = Visibility.Visible;
                this.cb_server_ch.Visibility = Visibility.Visible;
                this.tb_CloudName.IsEnabled = true;
                this.tb_CloudPssw.IsEnabled = true;
                this.tb_FlowName.IsEnabled = true;
                this.tb_FlowPssw.IsEnabled = true;
                this.tb_FlowNameSave.IsEnabled = true;
                this.tb_FlowPsswSave.IsEnabled = true;
                this.tb_AlgoNameSave.IsEnabled = true;
                this.tb_AlgoPsswSave.IsEnabled = true;
                this.itemsControl.IsEnabled = true;
            }
            else
            {
                //当前UI界面的操作员的等级，决定操作员什么类型。因此当等级巍峨管理员时，其他操作只能显示
                tbk_QFactory.Visibility = Visibility.Collapsed;
                tb_QFactory.Visibility = Visibility.Collapsed;
                this.Bt_QFactory.Visibility = Visibility.Collapsed;
                this.Bt_GetFactory.Visibility = Visibility.Collapsed;
                this.tbk_QFactoryServer.Visibility = Visibility.Collapsed;
                this.cb_server_ch.Visibility = Visibility.Collapsed;
                this.tb_CloudName.IsEnabled = false;
                this.tb_CloudPssw.IsEnabled = false;
                this.tb_FlowName.IsEnabled = false;
                this.tb_FlowPssw.IsEnabled = false;
                this.tb_FlowNameSave.IsEnabled = false;
                this.tb_FlowPsswSave.IsEnabled = false;
                this.tb_AlgoNameSave.IsEnabled = false;
                this.tb_AlgoPsswSave.IsEnabled = false;
                this.itemsControl.IsEnabled = false;
            }
        }

        /// <summary>
        /// Both the shown text and SelectedValue come from each item's Name. Index -1 leaves
        /// nothing selected, which cb_server_ch_SelectionChanged maps to an empty server.
        /// </summary>
        private void SetSeverInfo()
        {
            // GetServerList's result may be null.
            serverListCH = ToolStatics.GetServerList();
            this.cb_server_ch.ItemsSource = serverListCH;
            this.cb_server_ch.DisplayMemberPath = "Name";
            this.cb_server_ch.SelectedValuePath = "Name";
            this.cb_server_ch.SelectedIndex = -1;
        }
        /// <summary>
        /// 用户ListView选择事件
        /// </summary>
        private void lv_TestitemModelS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used; an event that only removes a selection
            // changes nothing.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // A non-UserModel item becomes null here, and the Rank reads below would then
                // throw for a rank-1 or Standard2 user.
                UserModel _userModel = e.AddedItems[0] as UserModel;
                Locator.SetUseInfo.OnselectedChangedCommand(_userModel);
                // A rank-1 user may edit only users above rank 1: selecting a rank 3 user enables
                // all three buttons, and a rank 1 user disables them. Any other current rank
                // leaves the buttons as they were.
                if (Locator.Main.UserModel.Rank == 1)//管理员，可以修改用户
                {
                    if (_userModel.Rank <= 1)//管理员
                    {
                        this.bt_Del.IsEnabled = false;
                        this.bt_Add.IsEnabled = false;
                        this.bt_Update.IsEnabled = false;
                    }
                    else
                    {
                        this.bt_Del.IsEnabled = true;
                        this.bt_Add.IsEnabled = true;
                        this.bt_Update.IsEnabled = true;
                    }
                }
                else if (Locator.Main.UserModel.Rank == Rank1.Standard2)//操作员，可以修改用户
                {
                    if (_userModel.Rank <= Rank1.Standard2)//操作员,操作员没有修改用户的权限
                    {
                        this.bt_Del.IsEnabled = false;
                        this.bt_Add.IsEnabled = false;
                        this.bt_Update.IsEnabled = false;
                    }
                    else
                    {
                        this.bt_Del.IsEnabled = true;
                        this.bt_Add.IsEnabled = true;
                        this.bt_Update.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the factory picker modally over the main window and acts only on a true result.
        /// Tag "1" writes into the edited user; "2" passes the switch to update SetUseInfo and
        /// rerun the query; any other value does nothing.
        /// </summary>
        private void Bt_GetFactory_Click(object sender, RoutedEventArgs e)
        {
            WindowFactory _window = new WindowFactory();
            _window.Owner = Application.Current.MainWindow;
            if (_window.ShowDialog() == true)
            {
                ButtonEx _ButtonEx = sender as ButtonEx;
                if (_ButtonEx != null)
                {
                    // A direct cast, so a non-string Tag throws InvalidCastException, while a null
                    // Tag reaches default and returns.
                    string _tagInfo = (string)_ButtonEx.Tag;
                    switch (_tagInfo)
                    {
                        case "1":
                            // The server name and its looked-up ID are copied only when the dialog
                            // returned a non-empty server.
                            if (Locator.SetUseInfo.EditUserModel != null)
                            {
                                Locator.SetUseInfo.EditUserModel.FactoryID = _window.FactoryID;
                                Locator.SetUseInfo.EditUserModel.FactoryInfo = _window.FactoryInfo;
                                if (!string.IsNullOrEmpty(_window.FactoryServer)) 
                                {
                                    Locator.SetUseInfo.EditUserModel.ServiceName = _window.FactoryServer;
                                    Locator.SetUseInfo.EditUserModel.ServiceID = ToolStatics.GetServerValue(_window.FactoryServer);
                                }
                                return;
                            }                                                     
                            return;
                        case "2":
                            break;
                        default:
                            return;
                    }
                    // Unlike the Tag "1" path, this path dereferences EditUserModel without a null
                    // check, so it must already exist.
                    Locator.SetUseInfo.FactoryID = _window.FactoryID;
                    Locator.SetUseInfo.FactoryInfo = _window.FactoryInfo;
                    Locator.SetUseInfo.EditUserModel.FactoryID = Locator.SetUseInfo.FactoryID;
                    Locator.SetUseInfo.GetUserRelationFromFactoryID(Locator.SetUseInfo.FactoryID, _window.FactoryInfo);
                    Locator.SetUseInfo.OnqueryComman();
                    // Written again after GetUserRelationFromFactoryID and OnqueryComman, so the
                    // EditUserModel present after them holds the dialog's factory.
                    Locator.SetUseInfo.EditUserModel.FactoryID = Locator.SetUseInfo.FactoryID;
                    Locator.SetUseInfo.EditUserModel.FactoryInfo = _window.FactoryInfo;
                    if (!string.IsNullOrEmpty(_window.FactoryServer))//下拉框供应商，才被选择
                    {
                        Locator.SetUseInfo.EditUserModel.ServiceName = _window.FactoryServer;
                        Locator.SetUseInfo.EditUserModel.ServiceID = ToolStatics.GetServerValue(_window.FactoryServer);
                    }                          
                }
            }
        }

        /// <summary>
        /// Re-enables delete, add and update whatever the rank, undoing any restriction set by the
        /// list selection handler.
        /// </summary>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            this.bt_Del.IsEnabled = true;
            this.bt_Add.IsEnabled = true;
            this.bt_Update.IsEnabled = true;
        }

        private void cb_server_ch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {            
            // Index 0 counts as no selection, so the first server entry always gives an empty
            // FactoryServer; index 2 gives that item's Name through SelectedValuePath.
            if (this.cb_server_ch.SelectedIndex == 0 || this.cb_server_ch.SelectedIndex == -1)
            {
                Locator.SetUseInfo.FactoryServer = "";
            }
            else
            {
                Locator.SetUseInfo.FactoryServer = this.cb_server_ch.SelectedValue.ToString();
            }
        }
    }
}
