/*
 * Backs a factory maintenance screen: a form bound to factoryModel, a list bound to
 * factoryModelLest, and two query fields. Picking a list row copies it into the form, and Add and
 * Update send the form to ToolCore.DBHelper through EditFactoryModelFun. On success that method
 * mirrors the change into the list, and the command then clears the form. Query replaces the whole
 * list with a database result filtered by FactoryInfo and FactoryServer. User feedback goes
 * through modal prompts raised on the UI dispatcher, and the current user is read from the
 * application-wide "Locator" resource.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    public class FactoryViewModel : ViewModelBase
    {

        /// <summary>
        /// Resolved from application resources on every access rather than cached; the as-cast
        /// yields null if "Locator" is missing or is another type.
        /// </summary>
        private ViewModelLocator Locator
        {
            get
            {
                return System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }

        /// <summary>
        /// Read once when the view model is built; the as-cast leaves it null if "WinBg_Key1" is
        /// absent or not a SolidColorBrush.
        /// </summary>
        private System.Windows.Media.SolidColorBrush _WinBackg = System.Windows.Application.Current.Resources["WinBg_Key1"] as System.Windows.Media.SolidColorBrush;
        public System.Windows.Media.SolidColorBrush WinBackg
        {
            get { return this._WinBackg; }
            set
            {
                // Set only raises PropertyChanged when the value differs, and the false argument
                // means no Messenger broadcast is sent.
                this.Set<System.Windows.Media.SolidColorBrush>(ref this._WinBackg, value, false, "WinBackg");
            }
        }

        public FactoryViewModel()
        {

        }
        #region Variable
        /// <summary>
        /// Form-bound item that Add and Update send to the database.
        /// </summary>
        private FactoryModel _factoryModel = new FactoryModel();
        public FactoryModel factoryModel
        {
            get { return _factoryModel; }
            set
            {
                this.Set<FactoryModel>(ref this._factoryModel, value, false, "factoryModel");
            }
        }
        /// <summary>
        /// Replaced wholesale by GetTestitemModels and edited in place by EditFactoryModelFun.
        /// </summary>
        private ObservableCollection<FactoryModel> _factoryModelLest = new ObservableCollection<FactoryModel>();
        public ObservableCollection<FactoryModel> factoryModelLest
        {
            get { return _factoryModelLest; }
            set
            {
                this.Set<ObservableCollection<FactoryModel>>(ref this._factoryModelLest, value, false, "factoryModelLest");
            }
        }

        /// <summary>
        /// Query text sent as the factoryName filter.
        /// </summary>
        string _factoryInfo = "";
        public string FactoryInfo
        {
            get { return _factoryInfo; }
            set
            {
                this.Set<string>(ref this._factoryInfo, value, false, "FactoryInfo");
            }
        }
        /// <summary>
        /// Query text sent as the beacon filter.
        /// </summary>
        string _factoryServer = "";
        public string FactoryServer
        {
            get { return _factoryServer; }
            set
            {
                this.Set<string>(ref this._factoryServer, value, false, "FactoryServer");
            }
        }
        #endregion
        #region SelectedChangedCommand
        private System.Windows.Input.ICommand selectedChangedCommand;
        public System.Windows.Input.ICommand SelectedChangedCommand
        {
            get
            {
                if (selectedChangedCommand == null)
                {
                    selectedChangedCommand = new RelayCommand<FactoryModel>(OnselectedChangedCommand);
                }
                return selectedChangedCommand;
            }
        }
        /// <summary>
        /// Copies the selected row field by field into a fresh model, so typing in the form changes
        /// the copy and not the row held in factoryModelLest until Update succeeds and swaps it in
        /// by ID.
        /// </summary>
        public void OnselectedChangedCommand(FactoryModel factoryModelp)
        {
            factoryModel = new FactoryModel();
            factoryModel.ID = factoryModelp.ID;
            factoryModel.address = factoryModelp.address;
            factoryModel.beacon = factoryModelp.beacon;
            factoryModel.factoryName = factoryModelp.factoryName;
            factoryModel.informMan = factoryModelp.informMan;
            factoryModel.isDelete = factoryModelp.isDelete;
            factoryModel.phone = factoryModelp.phone;
            factoryModel.topicPath = factoryModelp.topicPath;
        }
        #endregion
        #region AddCommand
        private ICommand addCommand;
        public ICommand AddCommand
        {
            get { return addCommand ?? (addCommand = new RelayCommand(OnAddCommand)); }
        }
        private void OnAddCommand()
        {
            // The list has already been updated inside EditFactoryModelFun with the current
            // instance, so resetting factoryModel afterwards leaves that instance in the list and
            // only clears the form.
            bool saved = AddFactoryModelFun();
            if(saved)
            {
                factoryModel = new FactoryModel();
            }
        }     
        #endregion
        #region UpdateCommand
        private ICommand updateCommand;
        public ICommand UpdateCommand
        {
            get { return updateCommand ?? (updateCommand = new RelayCommand(OnupdateCommand)); }
        }
        private void OnupdateCommand()
        {
            bool saved = UpdataFactoryModelFun();
            if (saved)
            {
                factoryModel = new FactoryModel();
            }
        }
        #endregion
        #region EmptyCommand
        private ICommand emptyCommand;
        public ICommand EmptyCommand
        {
            get { return emptyCommand ?? (emptyCommand = new RelayCommand(OnemptyCommand)); }
        }
        private void OnemptyCommand()
        {
            factoryModel = new FactoryModel();
        }
        #endregion
        #region QueryCommand
        private ICommand queryCommand;
        public ICommand QueryCommand
        {
            get { return queryCommand ?? (queryCommand = new RelayCommand(OnqueryComman)); }
        }
        /// <summary>
        /// The local factoryModel here is a separate filter object; the form-bound property is left
        /// untouched.
        /// </summary>
        private void OnqueryComman()
        {
            FactoryModel factoryModel = new FactoryModel();
            factoryModel.factoryName = FactoryInfo;
            factoryModel.beacon = FactoryServer;
            GetTestitemModels(factoryModel);
        }
        #endregion
        /// <summary>
        /// 添加工厂信息
        /// </summary>
        /// <returns></returns>
        public bool AddFactoryModelFun()
        {
            return EditFactoryModelFun(1);
        }
        /// <summary>
        /// 更新工厂信息
        /// </summary>
        /// <returns></returns>
        public bool UpdataFactoryModelFun()
        {
            return EditFactoryModelFun(2);
        }
        /// <summary>
        /// isEdit selects the database operation and the list update: 1 appends, 2 replaces the
        /// entry with the same ID. Returns true only when the database call reports success.
        /// </summary>
        private bool EditFactoryModelFun(int isEdit)
        {
            bool isupdate = false;
            // All four fields must be non-empty; otherwise the first message is shown and false is
            // returned without touching the database.
            if (factoryModel == null || string.IsNullOrEmpty(factoryModel.informMan)
                || string.IsNullOrEmpty(factoryModel.phone)
                || string.IsNullOrEmpty(factoryModel.address)
                || string.IsNullOrEmpty(factoryModel.factoryName))
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolViewModels_Factory_MG_1"));
                return isupdate;
            }
            try
            {
                // An exception here is logged and leaves isupdate false, so it ends in the same
                // failure prompt as a false return.
                isupdate = ToolCore.DBHelper.Instance.EditFactoryModel(Locator.Main.UserModel, factoryModel, isEdit);
                if (isupdate)
                {
                    switch(isEdit)
                    {
                        case 1:
                            // Adds the form instance itself, which is why callers then assign a
                            // new model rather than clear fields on this one.
                            factoryModelLest.Add(factoryModel);
                            break;
                        case 2:
                            // Linear search by ID; only the first match is replaced, and nothing
                            // changes if no row has that ID.
                            for (int i = 0; i < factoryModelLest.Count; i++)
                            {
                                if (factoryModel.ID == factoryModelLest[i].ID)
                                {
                                    factoryModelLest[i] = factoryModel;
                                    break;
                                }
                            }
                            break;
                        case 3:
                            for (int i = 0; i < factoryModelLest.Count; i++)
                            {
                                if (factoryModel.ID == factoryModelLest[i].ID)
                                {
                                    factoryModelLest.RemoveAt(i);
                                    break;
                                }
                            }
                            factoryModel = new FactoryModel();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ToolCore.Logger.Error(ex, "EditFactoryModelFun");
            }
            // Reached on both a false result and a caught exception, so the user sees one failure
            // message either way.
            if (!isupdate)
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolViewModels_Factory_MG_2"));
            }
            return isupdate;
        }

        public void GetTestitemModels(FactoryModel factoryModel)
        {
            // Assigning through the property raises PropertyChanged, so bound lists rebind to the
            // new collection.
            factoryModelLest = ToolCore.DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, factoryModel);
        }

        private System.Nullable<bool> MessageBoxShowOKButton(string messageBoxText)
        {
            System.Nullable<bool> ret = false;
            // Invoke runs the dialog synchronously on the UI thread, so callers block until it
            // closes. ret starts as false and takes the dialog's result.
            System.Windows.Application.Current.Dispatcher.Invoke(
                   new System.Action(() =>
                   {
                        ToolControls.WinPrompt dlg = new ToolControls.WinPrompt(messageBoxText, "", ToolControls.PromptType.Pay, ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                        ret = dlg.ShowDialog();
                   }));
            return ret;
        }

    }
}
