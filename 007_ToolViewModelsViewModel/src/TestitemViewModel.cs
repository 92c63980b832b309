/*
 * Holds the state behind a test-item screen: the test items for one equipment type, the item being
 * edited, and the equipment types to pick from. View commands drive it. Selecting a row puts a new
 * model built from that row into the edit slot. Add and update check the form and save it through
 * DBHelper in EditTestitemModelFun, and query reloads the list for the chosen type. The logged-in
 * user is read from Main in the application's "Locator" resource, and messages appear in a modal
 * WinPrompt on the UI dispatcher.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using System;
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
    public class TestitemViewModel : ViewModelBase
    {
        // 获取数据模型
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;


        // 定义，测试项目与设备类型选择
        private TestitemModel _TestitemModel = new TestitemModel();
        private ObservableCollection<TestitemModel> _TestitemModels = new ObservableCollection<TestitemModel>();
        private ObservableCollection<EquipmentType> _EquipmentTypesModels = new ObservableCollection<EquipmentType>();
        /// <summary>
        /// Starts as a new EquipmentType, not null, and is changed only by the query command;
        /// EditTestitemModelFun reloads the list by this type after every save attempt.
        /// </summary>
        private EquipmentType _CurEquipmentTypesModel = new EquipmentType();

        public TestitemViewModel()
        {
        }


        // 当前编辑的测试项目
        public TestitemModel EditTestitemModel
        {
            get { return _TestitemModel; }
            set
            {
                Set(ref _TestitemModel, value);
            }
        }
        // 测试项目列表
        public ObservableCollection<TestitemModel> TestitemModels
        {
            get { return _TestitemModels; }
            set
            {
                Set(ref _TestitemModels, value);
            }
        }
        // 设备类型列表
        public ObservableCollection<EquipmentType> EquipmentTypesModels
        {
            get { return _EquipmentTypesModels; }
            set
            {
                Set(ref _EquipmentTypesModels, value);
            }
        }
        // 当前设备类型
        public EquipmentType CurEquipmentTypesModel
        {
            get { return _CurEquipmentTypesModel; }
            set
            {
                Set(ref _CurEquipmentTypesModel, value);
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
                    selectedChangedCommand = new RelayCommand<TestitemModel>(OnselectedChangedCommand);
                return selectedChangedCommand;
            }
        }
        /// <summary>
        /// 选择测试项目
        /// </summary>
        public void OnselectedChangedCommand(TestitemModel testitemModel)
        {
            // The edit slot gets a new TestitemModel built from the selected row (second argument
            // true), not the list row object itself.
            EditTestitemModel = new TestitemModel(testitemModel, true);
        }
        // 按钮，添加
        private ICommand addTestitemCommand;
        public ICommand AddTestitemCommand
        {
            get
            {
                if (addTestitemCommand == null)
                    addTestitemCommand = new RelayCommand(OnAddTestitemCommand);
                return addTestitemCommand;
            }
        }
        /// <summary>
        /// 添加测试项目
        /// </summary>
        void OnAddTestitemCommand()
        {
            // Add builds a new model from the form with the flag false and uses mode 1, the only
            // mode that runs the duplicate-NO check.
            TestitemModel testitemModel = new TestitemModel(EditTestitemModel, false);
            int ret = EditTestitemModelFun(testitemModel, 1);
            // Result 0 (saved) and -1 (failed) clear the form, but -2 (bad or duplicate NO) keeps
            // it so the user can correct the entry.
            if (ret > -2)
            {
                ClearEditTestitemModel();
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
            // Update passes the edit object itself with mode 2, so no duplicate check runs and
            // loaded rows with the same NO are patched.
            int ret = EditTestitemModelFun(EditTestitemModel, 2);
            if (ret > -2)
            {
                ClearEditTestitemModel();
            }
        }
        // 按钮， 查询(设备类型改变同步执行)
        private ICommand queryCommand;
        public ICommand QueryCommand
        {
            get
            {
                if (queryCommand == null)
                    queryCommand = new RelayCommand<EquipmentType>(OnqueryComman);
                return queryCommand;
            }
        }
        public void OnqueryComman(EquipmentType equipmentType)
        {
            // Stored first because EditTestitemModelFun reloads by CurEquipmentTypesModel after
            // each later save.
            CurEquipmentTypesModel = equipmentType;
            GetTestitemModels(equipmentType);
            ClearEditTestitemModel();
        }

        // 按钮，导出excel
        private ICommand exportExcelCommand;
        public ICommand ExportExcelCommand
        {
            get
            {
                if (exportExcelCommand == null)
                    exportExcelCommand = new RelayCommand(OnExportExcelCommand);
                return exportExcelCommand;
            }
        }
        void OnExportExcelCommand()
        {
            // A new, empty EquipmentType is passed rather than null, so the cached-list shortcut
            // in GetTestitemModels is skipped and the list is always fetched again.
            EquipmentType equipmentType = new EquipmentType();
            GetTestitemModels(equipmentType);
        }
        #endregion



        // 获取设备类型列表
        public void EquipmentTypes()
        {
            // Loads once: a non-empty list returns early, so later calls keep the first result.
            if (EquipmentTypesModels != null && EquipmentTypesModels.Count > 0)
            {
                return;
            }
            EquipmentTypesModels = DBHelper.Instance.EquipmentTypes(Locator.Main.UserModel);
        }
        /// <summary>
        /// 根据设备类型获取测试项目
        /// </summary>
        /// <param name="equipmentType">null则获取所有 </param>
        public void GetTestitemModels(EquipmentType equipmentType)
        {
            // Only a null type with an already filled list skips the query; any non-null type,
            // even a new empty one, re-queries and replaces the collection.
            if (TestitemModels != null && TestitemModels.Count > 0 && equipmentType == null)
            {
                return;
            }
            TestitemModels = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, equipmentType);
        }
        /// <summary>
        /// Returns 0 when saved, -2 when NO has the wrong length or duplicates a loaded row, and -1
        /// otherwise. A missing item, NO or Name shows a message, but a failed database save
        /// returns -1 with no message. isEdit is 1 for add and 2 for update.
        /// </summary>
        public int EditTestitemModelFun(TestitemModel testitemModel, int isEdit)
        {
            int ret = -1; // 失败
            if(testitemModel != null && !string.IsNullOrEmpty(testitemModel.NO) && !string.IsNullOrEmpty(testitemModel.Name))
            {
                // NO must be exactly 8 characters; "1234567" (7 characters) is rejected with -2
                // before anything is saved.
                if (testitemModel.NO.Length != 8)
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Testitem_MG_2"));
                    ret = -2;
                    return ret;
                }
                // 判断是否已存在
                if (TestitemModels != null && TestitemModels.Count > 0 && isEdit == 1)
                {
                    foreach (TestitemModel item in TestitemModels)
                    {
                        if (item.NO == testitemModel.NO)
                        {
                            MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Testitem_MG_3"));
                            ret = -2;
                            return ret;
                        }
                    }
                }
                bool state = DBHelper.Instance.EditTestitemModel(Locator.Main.UserModel, testitemModel, isEdit);
                if (state)
                {
                    ret = 0; // 成功
                    // After a successful update, each loaded row with the same NO gets Name and
                    // both parameter sets copied in place; no other fields are copied.
                    if(isEdit == 2) // 更新要替换
                    {
                        foreach(TestitemModel item in TestitemModels)
                        {
                            if (item.NO == testitemModel.NO)
                            {
                                item.Name = testitemModel.Name;
                                item.Parameter1name = testitemModel.Parameter1name;
                                item.Parameter1 = testitemModel.Parameter1;
                                item.Parameter1Max = testitemModel.Parameter1Max;
                                item.Parameter1Min = testitemModel.Parameter1Min;

                                item.Parameter2name = testitemModel.Parameter2name;
                                item.Parameter2 = testitemModel.Parameter2;
                                item.Parameter2Max = testitemModel.Parameter2Max;
                                item.Parameter2Min = testitemModel.Parameter2Min;

                            }
                        }
                    }
                }
                // Runs for every item that passed the input check, whether or not the save
                // succeeded, and replaces TestitemModels unless the current type is null and the
                // list is non-empty.
                GetTestitemModels(CurEquipmentTypesModel);
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("ToolViewModels_Testitem_MG_4"));
            }
            return ret;
        }

        /// <summary>
        /// 设置当前编辑的测试项目
        /// </summary>
        /// <param name="testitemModel"></param>
        private void SetEditTestitemModel(TestitemModel testitemModel)
        {
            EditTestitemModel = testitemModel;
        }
        /// <summary>
        /// 清除编辑数据
        /// </summary>
        private void ClearEditTestitemModel()
        {
            // Resets to a blank model rather than null, so bindings and later calls always have an
            // object.
            EditTestitemModel = new TestitemModel();
        }
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            // Dispatcher.Invoke runs the OK-only info dialog on the UI thread and blocks until it
            // closes; the caller gets the ShowDialog result.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dlg = new WinPrompt(messageBoxText, "", PromptType.Info, LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = dlg.ShowDialog();
            }));
            return result;
        }
    }
}
