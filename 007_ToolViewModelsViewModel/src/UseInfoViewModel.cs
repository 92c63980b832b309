/*
 * Backs an account-management screen made of a query form, a list of accounts, the account being
 * edited, and equipment checkboxes. The checked equipment IDs are kept on the account as the
 * comma-separated SteEquipmentIDS. Selecting a row loads the account's relation data and factory,
 * copies the fields into a new edit model and re-marks the checkboxes. Add, update and delete
 * first write the checkboxes back to the string, then go through EditUserModelFun, which saves via
 * DBHelper and patches UserModels in place. Queries list accounts one rank below the logged-in
 * user from Main in the "Locator" resource. The connect buttons try the edited credentials against
 * cloud, flow, 4G storage and algorithm logins and report the outcome.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    public class UseInfoViewModel : ViewModelBase
    {
        // 获取数据模型
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        // 查询条件
        private UserModel _userModelQuery;
        private string _name;
        private string _factoryInfo;

        // 定义，选择用户账户
        private UserModel _userModel = new UserModel();
        private ObservableCollection<UserModel> _userModels = new ObservableCollection<UserModel>();

        // 定义，编辑设备账户（左侧选项框）
        private ObservableCollection<EquipmentModel> _EquipmentModel = new ObservableCollection<EquipmentModel>();

        // 工厂ID
        private int _factoryID = 0;

        // 服务器名称
        private string _factoryServer = "";


        public UseInfoViewModel()
        {
        }

        
        // 当前编辑用户的模型
        public UserModel EditUserModel
        {
            get { return _userModel; }
            set
            {
                Set(ref _userModel, value);
            }
        }
        // 用户列表
        public ObservableCollection<UserModel> UserModels
        {
            get { return _userModels; }
            set
            {
                Set(ref _userModels, value);
            }
        }
        // 设备列表
        public ObservableCollection<EquipmentModel> EditEquipmentModel
        {
            get { return _EquipmentModel; }
            set
            {
                Set(ref _EquipmentModel, value);
            }
        }



        // 账户管理用户模型查询 /////////////////
        public UserModel userModelQuery
        {
            get { return _userModelQuery; }
            set
            {
                Set(ref _userModelQuery, value);
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value);
            }
        }

   
        /// <summary>
        /// Query filter used only when the logged-in user has rank 1; a value of 0 or less makes
        /// GetUserModels ignore FactoryID, FactoryInfo and FactoryServer.
        /// </summary>
        public int FactoryID
        {
            get { return _factoryID; }
            set
            {
                Set(ref _factoryID, value);
            }
        }
        public string FactoryInfo
        {
            get { return _factoryInfo; }
            set
            {
                Set(ref _factoryInfo, value);
            }
        }

        public string FactoryServer
        {
            get { return _factoryServer; }
            set
            {
                Set(ref _factoryServer, value);
            }
        }

        #region 命令
        // 双击选择 
        private ICommand selectedChangedCommand;
        public ICommand SelectedChangedCommand
        {
            get
            {
                if (selectedChangedCommand == null)
                    selectedChangedCommand = new RelayCommand<UserModel>(OnselectedChangedCommand);
                return selectedChangedCommand;
            }
        }

        // 双击事件,选中一行 // 数据选择
        public void OnselectedChangedCommand(UserModel userModel)
        {
            // 获取等级完全信息
            DBHelper.Instance.GetUserRelation(Locator.Main.UserModel, ref userModel);
            // The factory is looked up by the FactoryID that the GetUserRelation call may have
            // filled through its ref argument; the result is null when no factory with that ID
            // comes back.
            FactoryModel factoryModel = GetfactoryModel(userModel.FactoryID);
            // 赋值
            EditUserModel = new UserModel();
            // Fields are copied one by one into a new model, so editing the form does not change
            // the row object in UserModels; fields not copied keep the new model's defaults.
            EditUserModel.ID = userModel.ID;
            EditUserModel.Name = userModel.Name;
            EditUserModel.parentID = userModel.parentID;
            EditUserModel.Pssw = userModel.Pssw;
            EditUserModel.Rank = userModel.Rank;
            EditUserModel.SteEquipmentIDS = userModel.SteEquipmentIDS;
            EditUserModel.token = userModel.token;
            EditUserModel.FactoryID = userModel.FactoryID;
            EditUserModel.DataID = userModel.DataID;
            
            EditUserModel.FlowPssw = userModel.FlowPssw;
            EditUserModel.FlowName = userModel.FlowName;

            EditUserModel.CloudPssw = userModel.CloudPssw;
            EditUserModel.CloudName = userModel.CloudName;
            EditUserModel.account4g = userModel.account4g;
            EditUserModel.password4g = userModel.password4g;
            EditUserModel.algoName = userModel.algoName;
            EditUserModel.algoPssw = userModel.algoPssw;
           

            EditUserModel.FactoryInfo = userModel.FactoryInfo;
            // ServiceName and ServiceID are set only when the factory has a non-empty beacon; the
            // ID is derived from the name by ToolStatics.GetServerValue.
            if(factoryModel != null && !string.IsNullOrEmpty(factoryModel.beacon))
            {
                EditUserModel.ServiceName = factoryModel.beacon;
                EditUserModel.ServiceID = ToolStatics.GetServerValue(EditUserModel.ServiceName);
            }
            // Re-marks the equipment checkboxes from the SteEquipmentIDS just copied, unchecking
            // the rest.
            SetEditEquipmentModelCheck();
        }
        // 按钮，添加
        private ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                    addCommand = new RelayCommand(OnAddCommand);
                return addCommand;
            }
        }
        void OnAddCommand()
        {
            // 解决等级较高的账户账户添加存在的问题, 获取UUID， TOKEN
            // 当当前账户不是超级用户才去做这一步
            if (Locator.Main.UserModel.Rank > 1)
            {
                GetUserRelationFromFactoryID(Locator.Main.UserModel.FactoryID, Locator.Main.UserModel.FactoryInfo);
            }
           
            // Runs after the factory copy, so the saved equipment list is whatever is checked,
            // replacing the SteEquipmentIDS taken from the factory relation.
            SetUserModelEquipmentIDS();
            EditUserModel.parentID = Locator.Main.UserModel.ID;
            // The new account is one rank below its creator, and parentID links it back to the
            // creator. When the creator's rank is already above Rank1.Familiar, the account gets
            // Rank1.Familiar instead.
            EditUserModel.Rank = Locator.Main.UserModel.Rank + 1; // 新建账户都是比上一级账户低一级
            if(Locator.Main.UserModel.Rank > Rank1.Familiar) // 特殊处理
            {
                EditUserModel.Rank = Rank1.Familiar;
            }

            bool ret = EditUserModelFun(1); // 添加
            if(ret)
            {
                ClearEditUserModel();
            }
            else
            {
                // On a failed add, the form is still cleared when the model carries an ID above 0,
                // such as one loaded by row selection; a new entry with ID 0 stays for correction.
                if (EditUserModel.ID > 0)
                {
                    ClearEditUserModel();
                }
            }
        }


        // 按钮， 更新
        private ICommand updateCommand;
        public ICommand UpdateCommand
        {
            get
            {
                if (updateCommand == null)
                    updateCommand = new RelayCommand(OnupdateCommand);
                return updateCommand;
            }
        }
        void OnupdateCommand()
        {
            SetUserModelEquipmentIDS();
            // An ID below 1 means the account was never saved, so update is refused; the
            // checkboxes were already written into the model above.
            if (EditUserModel.ID < 1) // ==0 不存在，修改，直接返回
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_1"));
                return ;
            }
            else
            {
                bool ret = EditUserModelFun(2); // 更新现有数据
                if (ret)
                {
                    ClearEditUserModel();
                }
            }
        }


        // 按钮， 清除编辑
        private ICommand emptyCommand;
        public ICommand EmptyCommand
        {
            get
            {
                if (emptyCommand == null)
                    emptyCommand = new RelayCommand(OnemptyCommand);
                return emptyCommand;
            }
        }
        void OnemptyCommand()
        {
            ClearEditUserModel();
        }

        // 按钮， 删除
        private ICommand delCommand;
        public ICommand DelCommand
        {
            get
            {
                if (delCommand == null)
                    delCommand = new RelayCommand(OndelCommand);
                return delCommand;
            }
        }
        void OndelCommand()
        {
            if (EditUserModel.ID < 1) // ==0 不存在，直接返回
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_2"));
                return;
            }
            else // 否则删除
            {
                // Only an explicit true from the OK/Cancel prompt deletes; Cancel or closing the
                // dialog leaves the account and the form unchanged.
                var result = MessageBoxShowEx(LangHelper.GetResource("ToolViewModels_UseInfo_MG_3"));
                if (result == true)
                {
                    bool ret = EditUserModelFun(3); // 删除
                    if (ret)
                    {
                        ClearEditUserModel();
                    }
                }
            }
         
        }

        // 按钮， 查询
        private ICommand queryCommand;
        public ICommand QueryCommand
        {
            get
            {
                if (queryCommand == null)
                    queryCommand = new RelayCommand(OnqueryComman);
                return queryCommand;
            }
        }
        public void OnqueryComman()
        {
            GetUserModels();
            ClearEditUserModel(); // clear
        }

        // 按钮，连接云
        private ICommand connectcloudCommand;
        public ICommand ConnectcloudCommand
        {
            get
            {
                if (connectcloudCommand == null)
                    connectcloudCommand = new RelayCommand(OnconnectcloudCommand);
                return connectcloudCommand;
            }
        }
        // 尝试连接云
        void OnconnectcloudCommand()
        {
            int error = -1;
            // The out error code is not inspected. Success means a non-null result with a
            // non-empty token, and a null result or an empty token both show the same failure
            // message.
            StorageUserModel userModel = StorageHTTPHeler.Instance.GetCloudLogon(EditUserModel, out error);
            if (userModel != null)
            {
                if (string.IsNullOrEmpty(userModel.token))
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_4"));
                }
                else
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_5"));
                }
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_4"));
            }
        }

        // 通过工厂ID获取工厂信息
        FactoryModel GetfactoryModel(int factoryID)
        {
            FactoryModel outFactoryModel = null;

            FactoryModel factoryModel = new FactoryModel();
            factoryModel.ID = factoryID;
            // Uses DBHelper's GetTestitemModels overload with a FactoryModel filter. The loop
            // keeps the last entry whose ID matches exactly, and with no match the method returns
            // null.
            ObservableCollection<FactoryModel> factoryModels = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, factoryModel);
            foreach(FactoryModel findFactoryModel in factoryModels)
            {
                if(findFactoryModel.ID == factoryID)
                {
                    outFactoryModel = findFactoryModel;
                }
            }
            return outFactoryModel;
        }
       
        // 按钮，连接工业中台
        private ICommand connectflowCommand;
        public ICommand ConnectflowCommand
        {
            get
            {
                if (connectflowCommand == null)
                    connectflowCommand = new RelayCommand(OnconnectflowCommand);
                return connectflowCommand;
            }
        }
        // 尝试连接工业中台
        void OnconnectflowCommand()
        {
            // The flow login uses the logged-in user's FlowServiceID, written into the edit model
            // before the call, rather than any value on the edited account.
            EditUserModel.FlowServiceID = Locator.Main.UserModel.FlowServiceID;

            StorageUserModel userModel = StorageHTTPHeler.Instance.GetFlowLogon(EditUserModel);
            if (userModel != null)
            {
                if (string.IsNullOrEmpty(userModel.token))
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_7"));
                }
                else
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_8"));
                }
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_9"));
            }
        }

        // 按钮，保存到4G
        private ICommand connectflowwSaveCommand;
        public ICommand ConnectflowSaveCommand
        {
            get
            {
                if (connectflowwSaveCommand == null)
                    connectflowwSaveCommand = new RelayCommand(OnconnectflowwSaveCommand);
                return connectflowwSaveCommand;
            }
        }
        // 尝试连接4G存储
        void OnconnectflowwSaveCommand()
        {

            int error = -1;
            // Same checks as the flow login: null result, empty token and a valid token each map
            // to their own message.
            StorageUserModel userModel = StorageHTTPHeler.Instance.Get4GSaveLogon(EditUserModel, out error);
            if (userModel != null)
            {
                if (string.IsNullOrEmpty(userModel.token))
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_10"));
                }
                else
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_11"));
                }
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_12"));
            }
        }

        // 按钮，连接算法
        private ICommand connectAlgoCommand;
        public ICommand ConnectAlgoCommand
        {
            get
            {
                if (connectAlgoCommand == null)
                    connectAlgoCommand = new RelayCommand(OnconnectAlgoCommand);
                return connectAlgoCommand;
            }
        }
        // 尝试连接算法
        void OnconnectAlgoCommand()
        {
            int error = -1;
            // Tries the algorithm login with the edited credentials; the out error code is ignored
            // as in the other connect handlers.
            StorageUserModel userModel = StorageHTTPHeler.Instance.GetAlgoLogon(EditUserModel, out error);
            if (userModel != null)
            {
                if (string.IsNullOrEmpty(userModel.token))
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_13"));
                }
                else
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_14"));

                }
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_15"));
            }
        }



        #endregion


        /// <summary>
        /// 获取用户账户列表
        /// 注：区分是否是超级管理用户
        /// </summary>

        private void GetUserModels()
        {
            // The query is rebuilt from scratch on every call, so no filter from an earlier query
            // carries over.
            userModelQuery = new UserModel();
            // The rank-1 user filters by the typed factory only when FactoryID > 0, and by server
            // only when FactoryServer is non-empty. Its own ID becomes parentID, so it sees the
            // accounts it created, since add sets parentID to the creator. Any other rank is
            // always held to its own factory, whatever is typed.
            if (Locator.Main.UserModel.Rank == 1) // 超级管理员考虑输入框，不是，不考虑
            {
                if (FactoryID > 0) // >0才有效, (指定厂家切换查询)
                {
                    userModelQuery.FactoryID = FactoryID;
                    userModelQuery.FactoryInfo = FactoryInfo;
                    if(! string.IsNullOrEmpty(FactoryServer))
                    {
                        userModelQuery.ServiceID = ToolStatics.GetServerValue(FactoryServer);
                    }
                }
                if (Locator.Main.UserModel.ID > 0) // 从上一级
                {
                    userModelQuery.parentID = Locator.Main.UserModel.ID;
                }
            }
            else
            {
                userModelQuery.FactoryID = Locator.Main.UserModel.FactoryID; // 当前账户的厂家信息
                userModelQuery.FactoryInfo = Locator.Main.UserModel.FactoryInfo;
            }

            // 因为设计上是:每个级别走这里只查询到,其下一级, 比如，主管查操作员
            userModelQuery.Rank = Locator.Main.UserModel.Rank + 1;
            // Name comes straight from the query box and may be null or empty; how DBHelper treats
            // that is up to GetUserModels.
            userModelQuery.Name = Name;
           
            UserModels = DBHelper.Instance.GetUserModels(Locator.Main.UserModel, userModelQuery);
            // Rows whose FactoryID equals the query's get the query's FactoryInfo text filled in
            // for display.
            if(UserModels != null)
            {
                foreach(UserModel userModel in UserModels)
                {
                    if(userModel.FactoryID == userModelQuery.FactoryID)
                    {
                        userModel.FactoryInfo = userModelQuery.FactoryInfo;
                    }
                }
            }

        }

        /// <summary>
        /// 账户更行
        /// </summary>
        /// <param name="isEdit">1: 添加 2：修改 3：删除</param>
        private bool EditUserModelFun(int isEdit)
        {
            // Returns true only when DBHelper reports success. Missing name or password shows its
            // own message and returns false, and declining the no-factory prompt returns false
            // with no message. Every other false shows the generic failure message.
            bool ret = false;;
            if (EditUserModel == null || string.IsNullOrEmpty(EditUserModel.Name) || string.IsNullOrEmpty(EditUserModel.Pssw))
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_16"));
                return ret;
            }
            // A factory ID below 1 is allowed only after the user confirms with OK.
            if(EditUserModel.FactoryID < 1)
            {
                var result = MessageBoxShowEx(LangHelper.GetResource("ToolViewModels_UseInfo_MG_17"));
                if (result != true)
                {
                   return ret;
                }
            }

            try
            {
                // A property cannot be passed by ref, so the model goes through a local and is
                // assigned back; the DB layer may then replace or fill it, and the assignment
                // raises PropertyChanged.
                UserModel editUserModel = EditUserModel;
                ret = DBHelper.Instance.EditUserModel(Locator.Main.UserModel, ref editUserModel, isEdit);
                EditUserModel = editUserModel;

                if (ret)
                {
                    // 更新列表
                    switch (isEdit)
                    {
                        case 1: // 添加
                            // The saved object itself is appended; OnAddCommand then clears the
                            // form, so the list row and the form stop sharing the object.
                            UserModels.Add(EditUserModel);
                            break;
                        case 2: // 更新
                            for (int i = 0; i < UserModels.Count; i++)
                            {
                                if (EditUserModel.ID == UserModels[i].ID)
                                {
                                    // Replacing by index raises a collection Replace notification
                                    // so the bound row refreshes; only the first matching ID is
                                    // replaced.
                                    UserModels[i] = EditUserModel; // 直接替换
                                    break;
                                }
                            }
                            break;
                        case 3: // 删除
                            for (int i = 0; i < UserModels.Count; i++)
                            {
                              if(EditUserModel.ID == UserModels[i].ID)
                              {
                                  UserModels.RemoveAt(i);
                                    break;
                              }
                            }
                            // After a delete the form is reset to a blank model; the caller's
                            // ClearEditUserModel also resets ServiceID and the checkboxes.
                            EditUserModel = new UserModel(); // 清空
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged and not rethrown. If one occurs after a successful save,
                // while the list is being patched, ret stays true and no failure message appears.
                Logger.Error(ex, "EditUserModelFun");
            }
            if (!ret)
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_UseInfo_MG_18"));
            }
            return ret;
        }
        /// <summary>
        /// 设置当前编辑的用户账户
        /// </summary>
        /// <param name="userModel"></param>
        private void SetEditUserModel(UserModel userModel)
        {
            EditUserModel = userModel;
        }

        // 核心转换函数 is add
        public void GetUserRelationFromFactoryID(int FactoryID, string FactoryInfo )
        {
            // Looks up relation data for a factory through a temporary model that carries only the
            // FactoryID.
            UserModel userModel = new UserModel();
            userModel.FactoryID = FactoryID;
            DBHelper.Instance.GetUserRelation(Locator.Main.UserModel, ref userModel);

            SetUserModelEquipmentIDS();
            SetEditEquipmentModelCheck();
            // Credentials and equipment IDs are copied only when the looked-up model still has a
            // FactoryID above 0. FactoryInfo comes from the caller's argument, not from the
            // database.
            if (EditUserModel != null && userModel.FactoryID > 0)
            {
                EditUserModel.FactoryID = FactoryID;
                EditUserModel.CloudName = userModel.CloudName;
                EditUserModel.CloudPssw = userModel.CloudPssw;
                EditUserModel.FlowName = userModel.FlowName;
                EditUserModel.FlowPssw = userModel.FlowPssw;
                EditUserModel.DataID = userModel.DataID;
                EditUserModel.account4g = userModel.account4g;
                EditUserModel.password4g = userModel.password4g;
                EditUserModel.algoName = userModel.algoName;
                EditUserModel.algoPssw = userModel.algoPssw;

                EditUserModel.SteEquipmentIDS = userModel.SteEquipmentIDS;

                EditUserModel.FactoryInfo = FactoryInfo;
            }
        }
        /// <summary>
        /// 清除编辑数据
        /// </summary>
        private void ClearEditUserModel()
        {
            EditUserModel = new UserModel();
            // The cleared form carries ServiceID -1 rather than the model's default; the
            // checkboxes are then all unchecked because SteEquipmentIDS is empty.
            EditUserModel.ServiceID = -1;
            // 左侧选项框归0
            SetEditEquipmentModelCheck();
        }
        /// <summary>
        /// 注册账户管理界面，左侧选项框的数据
        /// </summary>
        public void GetTestitemModels()
        {
            // Loads the equipment checkbox list and hands it to Main's ReEquipmentModelsName;
            // until this runs, the checkbox sync has no items to mark.
            EditEquipmentModel = DBHelper.Instance.GetEquipmentModels(Locator.Main.UserModel);
            Locator.Main.ReEquipmentModelsName(EditEquipmentModel);
        }

        /// <summary>
        /// // 编辑界面，左侧选项框状态设置
        /// </summary>
        private void SetEditEquipmentModelCheck()
        {
            // Each box is unchecked, then checked if its ID appears in the string. With "3,7,x",
            // boxes 3 and 7 are checked, and "x" or any value below 1 is skipped because TryParse
            // leaves 0 or the parsed value fails the > 0 test.
            if (EditUserModel != null  && ! string.IsNullOrEmpty(EditUserModel.SteEquipmentIDS))
            {
                string[] values = EditUserModel.SteEquipmentIDS.Split(',');

                foreach (EquipmentModel item in EditEquipmentModel)
                {
                    item.IsCheck = false;
                    foreach (string idText in values)
                    {
                        int findID = -1;
                        int.TryParse(idText, out findID);
                        if (findID > 0)
                        {
                            if (item.ID == findID)
                            {
                                item.IsCheck = true;
                                break;
                            }
                        }

                    }
                }
            }
            else
            {
                if (EditEquipmentModel != null)
                {
                    foreach (EquipmentModel item in EditEquipmentModel)
                    {
                        item.IsCheck = false;
                    }
                }
            }
        }

        /// <summary>
        /// 编辑界面，左侧选项框设置数据到账户中去
        /// </summary>
        private void SetUserModelEquipmentIDS()
        {
            // Checked IDs 3 and 7 build "3,7,", and the trailing comma is removed to give "3,7";
            // with nothing checked the string stays empty, which also clears the account's list.
            string checkIDS = "";
            if(EditEquipmentModel != null)
            {
                foreach (EquipmentModel item in EditEquipmentModel)
                {
                    if (item.IsCheck)
                    {
                        checkIDS += $"{item.ID},";
                    }
                }
            }
            if (checkIDS.Length > 0)
            {
                checkIDS = checkIDS.Remove(checkIDS.Length - 1);
            }
            EditUserModel.SteEquipmentIDS = checkIDS;
        }

        /// <summary>
        /// Same OK-only info prompt as the other view models, run synchronously on the UI
        /// dispatcher.
        /// </summary>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dlg = new WinPrompt(messageBoxText, "", PromptType.Info, LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = dlg.ShowDialog();
            }));
            return result;
        }

        /// <summary>
        /// Ask prompt with OK and Cancel buttons; callers treat only a true result as confirmation,
        /// so false and null both mean no.
        /// </summary>
        private bool? MessageBoxShowEx(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dlg = new WinPrompt(messageBoxText, "", PromptType.Ask, LangHelper.GetResource("Tool_OK"), LangHelper.GetResource("Tool_Cancel"), true, false, false, false);
                result = dlg.ShowDialog();
            }));
            return result;
        }
    }
}
