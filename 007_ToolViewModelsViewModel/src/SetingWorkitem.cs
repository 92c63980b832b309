/*
 * Backs a test-item setup view model: it keeps a catalogue of test items and splits it into
 * file-based items and optional items. It tracks the ordered list the user has picked and writes
 * or reads that choice as a WorkitemModel XML. The equipment list and the item catalogue come from
 * DBHelper for ranks below Production and from cached template XML files for Production. Checkbox
 * and button commands lead into add, remove and move helpers that edit TestitemModelCollection.
 * The save methods reorder a copy of that list by fixed NO codes, copy referenced files into
 * INI.newDetectDirTemp and serialize the result. SetTestitemModels rebuilds lists and checks from
 * SaveTestitemModelCollectionTmp, which only DecodeXML fills, so it has to follow a DecodeXML
 * call.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ToolModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.IO;
using System.Xml.Serialization;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 设置工位VM
    /// </summary>
    public class SetingWorkitem : ViewModelBase
    {
        /// <summary>
        /// Looks the shared ViewModelLocator up in the application resources on every access; the
        /// as-cast yields null if the resource has another type. Main supplies the user, the device
        /// type and the renaming helpers, and SetWorkitem is used by SetTestitemModelS.
        /// </summary>
        private ViewModelLocator Locator { get => (Application.Current.FindResource("Locator") as ViewModelLocator); }

        #region 变量
        /// <summary>
        /// Template caches filled by DecodeDetectionItemTemplateXML and reused while they are set.
        /// workitemModelAll feeds the Production-rank item filtering and equipmentModelAll the
        /// Production-rank equipment list.
        /// </summary>
        WorkitemModelAll workitemModelAll = null;
        EquipmentModelAll equipmentModelAll = null;

        /// <summary>
        /// Starts true and is recomputed only by GetParameterFromDevTypeMGModel, after a query that
        /// returns code 0.
        /// </summary>
        private bool _isAF = true;
        /// <summary>
        /// 变量
        /// </summary>
        public bool isAF { get { return _isAF; } set { Set(ref _isAF, value); } }

        /// <summary>
        /// Full catalogue of test items. SetTestitemModelS puts the same objects into the file and
        /// optional collections, so an IsCheck or Parameter change on a catalogue item shows in the
        /// split collections too.
        /// </summary>
        private ObservableCollection<TestitemModel> allTestitemModelCollection = new ObservableCollection<TestitemModel>();

        /// <summary>
        /// Set only by SetFilePath, as XmlHelper.UserDataPath joined to a file name with a
        /// backslash.
        /// </summary>
        string _TestToolConfigPath = "";
        public string TestToolConfigPath { get { return _TestToolConfigPath; } set { Set(ref _TestToolConfigPath, value); } }

        private ObservableCollection<EquipmentModel> _EquipmentTypeCollection;
        /// <summary>
        /// 设备集合
        /// </summary>
        public ObservableCollection<EquipmentModel> EquipmentTypeCollection { get { return _EquipmentTypeCollection; } set { Set(ref _EquipmentTypeCollection, value); } }

        //所有可选待检项集合
        private ObservableCollection<TestitemModel> _allOptionalTestitemModelCollection = new ObservableCollection<TestitemModel>();
        /// <summary>
        /// Catalogue items whose NO neither starts with 0001 to 0004 nor equals 00000036. The save
        /// methods copy Parameter1 and Parameter2 from here onto the saved items with the same NO.
        /// </summary>
        public ObservableCollection<TestitemModel> AllOptionalTestitemModelCollection { get { return _allOptionalTestitemModelCollection; } set { Set(ref _allOptionalTestitemModelCollection, value); } }

        //所有文件待检项集合
        private ObservableCollection<TestitemModel> _allFileTestitemModelCollection = new ObservableCollection<TestitemModel>();
        /// <summary>
        /// Catalogue items with NO prefix 0001, 0002, 0003 or 0004, or NO 00000036. They carry a
        /// FileName and are inserted or appended by the save methods rather than held in
        /// TestitemModelCollection.
        /// </summary>
        public ObservableCollection<TestitemModel> AllFileTestitemModelCollection { get { return _allFileTestitemModelCollection; } set { Set(ref _allFileTestitemModelCollection, value); } }

        //当前待检项集合
        private ObservableCollection<TestitemModel> _testitemModelCollection = new ObservableCollection<TestitemModel>();
        /// <summary>
        /// Ordered list of selected non-file items. Move commands reorder it in place, and its
        /// order is the starting order that the save methods rearrange.
        /// </summary>
        public ObservableCollection<TestitemModel> TestitemModelCollection { get { return _testitemModelCollection; } set { Set(ref _testitemModelCollection, value); } }

        //保存当前设备
        private EquipmentModel _CurEquipmentModel = new EquipmentModel();
        /// <summary>
        /// Replaced by OnEquipmentChangedCommand and by DecodeXML, and written as equipmentModel
        /// into every saved WorkitemModel.
        /// </summary>
        public EquipmentModel CurEquipmentModel { get { return _CurEquipmentModel; } set { Set(ref _CurEquipmentModel, value); } }

        //记录加载Xml时，当前待检项集合
        private ObservableCollection<TestitemModel> SaveTestitemModelCollectionTmp = new ObservableCollection<TestitemModel>();
        /// <summary>
        /// Filled by GetParameterFromDevTypeMGModel; its StrParameter decides isAF.
        /// </summary>
        private ParameterFromDevTypeMGModel _parameterFromDevTypeMGModel;
        #endregion

        #region 地址绑定
        public ParameterFromDevTypeMGModel parameterFromDevTypeMGModel
        {
            get { return _parameterFromDevTypeMGModel; }
            set
            {
                Set(ref _parameterFromDevTypeMGModel, value);
            }
        }

        private ICommand moveUpTestitemModel;
        public ICommand MoveUpTestitemModel
        {
            get
            {
                // The command is created on first read and cached in the field, so every binding
                // shares one RelayCommand; the bound argument is the row's TestitemModel.
                return moveUpTestitemModel ?? (moveUpTestitemModel = new RelayCommand<TestitemModel>(OnMoveUpTestitemModelCommand));
            }
        }

        void OnMoveUpTestitemModelCommand(TestitemModel testitemModel)
        {
            // true means one step toward index 0.
            MoveTestitemModelCollection(testitemModel, true);
        }

        private ICommand moveDownTestitemModel;
        public ICommand MoveDownTestitemModel
        {
            get
            {
                return moveDownTestitemModel ?? (moveDownTestitemModel = new RelayCommand<TestitemModel>(OnMoveDownTestitemModelCommand));
            }
        }

        void OnMoveDownTestitemModelCommand(TestitemModel testitemModel)
        {
            MoveTestitemModelCollection(testitemModel, false);
        }

        private ICommand seleteTestitemModelCommand;
        /// <summary>
        /// Bindings must use the public name FeleteTestitemModelCommand; it runs
        /// OnSeleteTestitemModelCommand.
        /// </summary>
        public ICommand FeleteTestitemModelCommand
        {
            get
            {
                return seleteTestitemModelCommand ?? (seleteTestitemModelCommand = new RelayCommand<TestitemModel>(OnSeleteTestitemModelCommand));
            }
        }

        /// <summary>
        /// Reads IsCheck as the item's new state, so it relies on the checkbox binding having
        /// already toggled the flag. Checked adds the item to TestitemModelCollection and unchecked
        /// removes it; null is ignored.
        /// </summary>
        public void OnSeleteTestitemModelCommand(TestitemModel testitemModel)
        {
            if (testitemModel != null)
            {
                if (testitemModel.IsCheck)
                {
                    AddTestitemModelCollection(testitemModel);
                }
                else
                {
                    DelTestitemModelCollection(testitemModel);
                }
            }
        }

        private ICommand fileChangedCommand;
        public ICommand FileChangedCommand
        {
            get
            {
                return fileChangedCommand ?? (fileChangedCommand = new RelayCommand<TestitemModel>(OnFileChangedCommand));
            }
        }

        /// <summary>
        /// Copies a file item's edit onto every entry of AllFileTestitemModelCollection with the
        /// same NO and marks that entry checked; items with ID 0 or less are ignored. Exceptions,
        /// such as Substring on a NO shorter than four characters, are logged and not rethrown.
        /// </summary>
        public void OnFileChangedCommand(TestitemModel testitemModel)
        {
            try
            {
                if (testitemModel != null && testitemModel.ID > 0)
                {
                    foreach (var testitem in AllFileTestitemModelCollection)
                    {
                        if (testitem.NO == testitemModel.NO)
                        {
                            testitem.IsCheck = true;
                            testitem.Parameter1name = testitemModel.Parameter1name;
                            //测试时间
                            if (testitemModel.NO.Substring(0, 4) == "0002")
                            {
                                // For the 0002 prefix group only, Parameter1 is copied too, and
                                // the bounds are overwritten with Parameter1Max 1 and
                                // Parameter1Min 3 whatever they were. The save methods later reset
                                // Parameter1 to 1 when it lies outside (0, 3].
                                testitem.Parameter1 = testitemModel.Parameter1;
                                testitem.Parameter1Max = 1;
                                testitem.Parameter1Min = 3;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnFileChangedCommand");
            }
        }
        #endregion

        #region private

        /// <summary>
        /// 获取7.8参数
        /// </summary>
        /// <returns></returns>
        public int GetParameterFromDevTypeMGModel()
        {
            // The out code decides the outcome. Non-zero shows a prompt and leaves isAF unchanged;
            // zero sets isAF from whether StrParameter contains 000042. The code is returned to
            // the caller unchanged.
            int code = -1;
            parameterFromDevTypeMGModel = DBHelper.Instance.GetParameterFromDevTypeMGModel(Locator.Main.UserModel, Locator.Main.DevTypeID, out code);
            if (code != 0)
            {
                // The ?? gives the prompt an empty text when the resource is missing, instead of
                // null.
                WinPrompt.ShowCenter(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_16") ?? "", true);
            }
            else
            {
                // Contains is a substring test, so 000042 anywhere in StrParameter counts.
                if (parameterFromDevTypeMGModel.StrParameter.Contains("000042"))
                {
                    isAF = true;
                }
                else
                {
                    isAF = false;
                }
            }
            return code;
        }

        /// <summary>
        /// 重新添加待检项
        /// </summary>
        public void ReAddTestitemModelS()
        {
        }

        /// <summary>
        /// 设置文件路径
        /// </summary>
        /// <param name="FileName">文件名</param>
        private void SetFilePath(string FileName) {
            // Builds the path by plain concatenation with a backslash; it does not check whether
            // the file exists.
            TestToolConfigPath = XmlHelper.UserDataPath + "\\" + FileName;
        }

        /// <summary>
        /// 设置所有文件待检项
        /// </summary>
        private void SetTestitemModelS()
        {
            // Rebuilds both split collections from the catalogue on each call; clearing them first
            // keeps repeated calls from duplicating entries.
            try
            {
                AllFileTestitemModelCollection.Clear();
                AllOptionalTestitemModelCollection.Clear();
                if (allTestitemModelCollection != null)
                {
                    foreach (var ti in allTestitemModelCollection)
                    {
                        //前缀为0001的是清晰度文件
                        if (ti.NO.Substring(0, 4) == "0001" || ti.NO.Substring(0, 4) == "0002" || ti.NO.Substring(0, 4) == "0003" || ti.NO.Substring(0, 4) == "0004" || ti.NO == "00000036")
                        {
                            // Prefixes 0001 to 0004 and the single NO 00000036 form the file
                            // group: 00030002 lands here, while 00000026 goes to the optional
                            // list. A NO shorter than four characters makes Substring throw, which
                            // ends the loop, and the catch logs it.
                            AllFileTestitemModelCollection.Add(ti);
                        }
                        else
                        {
                            AllOptionalTestitemModelCollection.Add(ti);
                        }
                    }
                }
                // Clears IsCheck on every optional item of the instance the locator exposes as
                // SetWorkitem, so a split starts with nothing optional checked. SetTestitemModels
                // and OnEquipmentChangedCommand set the checks again afterwards.
                foreach (var item in Locator.SetWorkitem.AllOptionalTestitemModelCollection)
                {
                    item.IsCheck = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SetTestitemModelS");
            }
        }
        /// <summary>
        /// 设置所有设备
        /// </summary>
        public void SetEquipmentTypeCollection()
        {
            // Ranks below Production always reload the equipment from the database using the
            // user's SteEquipmentIDS. Production loads from the template XML only while the list
            // is empty, so later calls keep the first result. Any other rank leaves the list as it
            // is. Every rank ends by passing the list to Main.ReEquipmentModelsName.
            if (Locator.Main.UserModel.Rank < Rank1.Production)
            {
                EquipmentTypeCollection = DBHelper.Instance.GetEquipmentModels(Locator.Main.UserModel, Locator.Main.UserModel.SteEquipmentIDS);
            }
            else
            if (Locator.Main.UserModel.Rank == Rank1.Production)
            {
                if (EquipmentTypeCollection == null)
                {
                    EquipmentTypeCollection = new ObservableCollection<EquipmentModel>();
                }
                // The list is non-null at this point, so this acts as an empty-list test.
                if (EquipmentTypeCollection == null || (EquipmentTypeCollection != null && EquipmentTypeCollection.Count == 0))
                {
                    // A failed template load shows a prompt. If equipmentModelAll stayed null the
                    // list stays empty, and the next call tries again.
                    DecodeDetectionItemTemplateXML();
                    if (equipmentModelAll != null)
                    {
                        if (EquipmentTypeCollection != null) { EquipmentTypeCollection.Clear(); }
                        // The list becomes the template's own EquipmentModels instance, shared
                        // with the cache.
                        EquipmentTypeCollection = equipmentModelAll.EquipmentModels;
                    }
                }
            }
            Locator.Main.ReEquipmentModelsName(EquipmentTypeCollection);
        }

        /// <summary>
        /// 设置待检项集合
        /// </summary>
        public void SetAddTestitemModelS()
        {
            // Loads the catalogue from the database once, passing a null EquipmentType. A
            // non-empty catalogue is kept, so a catalogue built by SetAddTestitemModelS(string) is
            // not replaced here.
            if (allTestitemModelCollection != null && allTestitemModelCollection.Count > 0)
            {
            }
            else
            {
                EquipmentType type = null;
                allTestitemModelCollection = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, type);
            }
        }
        /// <summary>
        /// 设置待检项集合
        /// </summary>
        /// <param name="strNOs">多序号</param>
        public void SetAddTestitemModelS(string strNOs)
        {
            // Below Production the database filters by strNOs. Production clears the catalogue in
            // place and refills it from the cached template, keeping template order: the outer
            // loop walks the template items, sorted by NO, and the inner loop only tests
            // membership. For strNOs "00000013,00000007" the catalogue becomes 00000007 then
            // 00000013. Other ranks leave the catalogue untouched.
            if (Locator.Main.UserModel.Rank < Rank1.Production)
            {
                allTestitemModelCollection = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, strNOs);
            }
            else
            if (Locator.Main.UserModel.Rank == Rank1.Production)
            {
                if (allTestitemModelCollection != null)
                {
                    allTestitemModelCollection.Clear();
                }
                else
                {
                    allTestitemModelCollection = new ObservableCollection<TestitemModel>();
                }
                // Without a cached template the Production catalogue stays empty.
                // DecodeDetectionItemTemplateXML fills workitemModelAll, for example when
                // SetEquipmentTypeCollection calls it.
                if (workitemModelAll != null)
                {
                    var nos = strNOs.Split(',');
                    if (workitemModelAll.TestitemModels != null && nos != null)
                    {
                        foreach (var item in workitemModelAll.TestitemModels)
                        {
                            foreach (var no in nos)
                            {
                                if (item.NO == no)
                                {
                                    allTestitemModelCollection.Add(item);
                                    // break only ends the inner scan, so a template holding two
                                    // items with the same NO adds both, while a NO listed twice in
                                    // strNOs adds each matching item once.
                                    break;
                                }
                            }
                        }
                    }                    
                }
            }
            // Runs for every rank, after the catalogue has been rebuilt.
            Locator.Main.ReTestitemModelsName(allTestitemModelCollection);
        }

        /// <summary>
        /// 添加该项
        /// </summary>
        /// <param name="testitemModel"></param>
        private void AddTestitemModelCollection(TestitemModel testitemModel)
        {
            // Adds the item once, as judged by Contains. Adding 00000026 pulls in 00000007 as
            // well. If 00000007 is already in the list the method returns at once; otherwise the
            // optional 00000007 is checked and appended after 00000026. Exceptions are logged.
            try
            {
                if (testitemModel != null)
                {
                    if (!TestitemModelCollection.Contains(testitemModel))
                    {
                        TestitemModelCollection.Add(testitemModel);
                        if (testitemModel.NO == "00000026")
                        {
                            bool isCheck = false;
                            foreach (var toptionalTi in TestitemModelCollection)
                            {
                                if (toptionalTi.NO == "00000007")
                                {
                                    isCheck = true;
                                    // Returns from the whole method, not only from the loop;
                                    // nothing follows in this branch, so the effect is the same as
                                    // skipping the add below.
                                    return;
                                }
                            }
                            if (!isCheck)
                            {
                                foreach (var optionalTi in AllOptionalTestitemModelCollection)
                                {
                                    if (optionalTi.NO == "00000007")
                                    {
                                        optionalTi.IsCheck = true;
                                        TestitemModelCollection.Add(optionalTi);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "AddTestitemModelCollection");
            }
        }

        /// <summary>
        /// 删除该项
        /// </summary>
        /// <param name="testitemModel"></param>
        private void DelTestitemModelCollection(TestitemModel testitemModel)
        {
            // Mirrors AddTestitemModelCollection. When the exact object is in the list it is
            // removed, and removing 00000026 also unchecks and removes the optional 00000007 if
            // that object is in the list. When Contains does not find the object, every entry with
            // its NO is removed instead. That covers lists filled by SetTestitemModels with read
            // objects that may not equal the catalogue instances.
            try
            {
                if (testitemModel != null)
                {
                    if (TestitemModelCollection.Contains(testitemModel))
                    {
                        TestitemModelCollection.Remove(testitemModel);
                        if (testitemModel.NO == "00000026")
                        {
                            foreach (var optionalTi in AllOptionalTestitemModelCollection)
                            {
                                if (optionalTi.NO == "00000007")
                                {
                                    if (TestitemModelCollection.Contains(optionalTi))
                                    {
                                        optionalTi.IsCheck = false;
                                        TestitemModelCollection.Remove(optionalTi);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Walks backward so that a removal does not shift the indexes still to
                        // visit; with NO matches at 1 and 3, index 3 goes first and index 1 stays
                        // valid.
                        for (int i = TestitemModelCollection.Count() - 1; i >= 0; i--)
                        {
                            TestitemModel item = TestitemModelCollection[i];
                            if (item.NO == testitemModel.NO)
                            {
                                TestitemModelCollection.Remove(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DelTestitemModelCollection");
            }
        }

        /// <summary>
        /// 移动检测项
        /// </summary>
        /// <param name="testitemModel"></param>
        /// <param name="isUP">向上</param>
        public void MoveTestitemModelCollection(TestitemModel testitemModel, bool isUP)
        {
            // Moves the item one step within TestitemModelCollection; the first item cannot go up
            // and the last cannot go down. In a list of 4, moving index 3 down does nothing, and
            // moving it up swaps it with index 2. An item missing from the list gives IndexOf -1,
            // so Move gets an out-of-range index and throws; the catch logs it and nothing
            // changes.
            try
            {
                if (testitemModel != null && !string.IsNullOrEmpty(testitemModel.NO))
                {
                    var Index = TestitemModelCollection.IndexOf(testitemModel);
                    if (isUP)
                    {
                        if (Index != 0)
                        {
                            TestitemModelCollection.Move(Index, Index - 1);
                        }
                    }
                    else
                    {
                        if (Index < (TestitemModelCollection.Count - 1))
                        {
                            TestitemModelCollection.Move(Index, Index + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "MoveTestitemModelCollection");
            }
        }

        /// <summary>
        /// 设置检测项集合
        /// </summary>
        /// <param name="equipmentModel"></param>
        public void OnEquipmentChangedCommand(EquipmentModel equipmentModel)
        {
            // Only equipment with an ID above 0 is applied, and the order matters. First the
            // catalogue is rebuilt for the equipment's StrTestitem list; an empty StrTestitem
            // keeps the current list. Next the optional checkboxes are synced to the current list.
            // Last, SetTestitemDefault may replace the current list for type 02 and check the
            // catalogue items it adds.
            try
            {
                if (equipmentModel != null && equipmentModel.ID > 0)
                {
                    CurEquipmentModel = equipmentModel;
                    GetTestitemModels(equipmentModel.StrTestitem);
                    SetAllOptionalTestitemModelCollectionCheck();

                    //制定设备类型默认选项
                    SetTestitemDefault(equipmentModel);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnEquipmentChangedCommand");
            }
        }

        /// <summary>
        /// 加载DetectionItemTemplateXML文件
        /// </summary>
        public bool DecodeDetectionItemTemplateXML()
        {
            // Loads the two template files and caches them. The equipment file is read when its
            // cache or its EquipmentModels is null, and the item file only when its cache is null.
            // A failed read shows the path with a message and returns false at once, so an
            // equipment-file failure also skips the item file. Returns true otherwise.
            var pathEquipment = LocalFilePath.DetectionItemTemplateType;
            if (equipmentModelAll == null || (equipmentModelAll != null && equipmentModelAll.EquipmentModels == null))
            {
                equipmentModelAll = XmlHelper.DecodeXML<EquipmentModelAll>(pathEquipment);
                if (equipmentModelAll == null)
                {
                    WinPrompt.ShowCenter(pathEquipment + LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_1"), true);
                    return false;
                }
            }
            var path = LocalFilePath.DetectionItemTemplateC;
            if (workitemModelAll == null)
            {
                workitemModelAll = XmlHelper.DecodeXML<WorkitemModelAll>(path);
                if (workitemModelAll == null)
                {
                    WinPrompt.ShowCenter(path + LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_1"), true);
                    return false;
                }
                else
                {
                    // The items are wrapped again sorted by NO, which sets the order that
                    // SetAddTestitemModelS(string) produces.
                    workitemModelAll.TestitemModels = new ObservableCollection<TestitemModel>(workitemModelAll.TestitemModels.OrderBy(item => item.NO));
                }

            }
            return true;
        }

        /// <summary>
        /// 保存xml
        /// </summary>
        /// <param name="path">xml文件路径</param>
        public void SaveXml(string path)
        {
            // Writes the selection to path as a WorkitemModel XML. It works on a new collection
            // built from an array copy of TestitemModelCollection, so reordering never touches the
            // bound list. The items are the same objects, though, so the parameter adjustments
            // below also change the items on screen. The steps run in a fixed order, and a later
            // move can displace an earlier one. Any exception is logged and shown in an OK box,
            // and the method stops there.
            try
            {
                string direPath = System.IO.Path.GetDirectoryName(path);
                // Creates the target folder if it is missing. For a bare file name
                // GetDirectoryName returns an empty string, and CreateDirectory then throws into
                // the outer catch.
                if (!Directory.Exists(direPath))
                {
                    System.IO.Directory.CreateDirectory(direPath);
                }
                var TestitemModelCollectionForeach = new TestitemModel[TestitemModelCollection.Count];
                TestitemModelCollection.CopyTo(TestitemModelCollectionForeach, 0);
                var TestitemModelCollectionNew = new ObservableCollection<TestitemModel>(TestitemModelCollectionForeach);
                //测试清屏序列号
                int indexMax = -1;
                // If 04010005 is present it goes to index 0, and 00000003 is then moved in front
                // of it, giving 00000003, 04010005, and so on. Each loop breaks right after its
                // Move, because enumeration cannot continue once the collection has changed.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "04010005")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, 0);
                        //测试Flash
                        int indexMaxTmp = -1;
                        foreach (var tiTmp in TestitemModelCollectionNew)
                        {
                            if (tiTmp.NO == "00000003")
                            {
                                indexMaxTmp = TestitemModelCollectionNew.IndexOf(tiTmp);
                                TestitemModelCollectionNew.Move(indexMaxTmp, 0);
                                break;
                            }
                        }
                        break;
                    }
                }
                //擦除产测日期序列号
                indexMax = -1;
                int indexMax1 = -1;
                //信噪比阈值
                foreach (var ti in TestitemModelCollectionNew)
                {
                    // Copies Parameter1 and Parameter2 from the optional item with the same NO, so
                    // values edited in the optional list win. Items without an optional
                    // counterpart keep their own values.
                    foreach(var tiaft in AllOptionalTestitemModelCollection)
                    {
                        if (tiaft.NO == ti.NO)
                        {
                            ti.Parameter1 = tiaft.Parameter1;
                            ti.Parameter2 = tiaft.Parameter2;
                            break;
                        }
                    }
                }
                // Each tail move breaks out of the loop right after Move, unless the loop walks a
                // copy. Continuing to enumerate
                // an ObservableCollection after changing it throws. When the item is already last,
                // no Move is made, so the loop just runs on.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "00000018")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                // Runs after the 00000018 move, so 00000019 ends up behind it at the very end.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000019")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                // Walks a ToList snapshot, so the 00000020 move does not end the loop, and
                // 00000033 and 00000013 are still adjusted in the same pass.
                foreach (var ti in TestitemModelCollectionNew.ToList())
                {
                    //产测结果
                    if (ti.NO == "00000020")
                    {
                        // With Parameter1Max above 1, a Parameter1 below 50 becomes 75 and an
                        // empty name gets the resource text; Max 100 with Parameter1 30 saves as
                        // 75. The item then goes to the end in either case.
                        if(ti.Parameter1Max > 1)
                        {
                            if (ti.Parameter1 < 50)
                            {
                                ti.Parameter1 = 75;
                            }
                            if (string.IsNullOrEmpty(ti.Parameter1name))
                            {
                                ti.Parameter1name = LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_2");
                            }
                        }
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                        }
                    }
                    else
                    if (ti.NO == "00000033")
                    {
                        // A Parameter1 that truncates to 0 is derived from Parameter1Min divided
                        // by 10; Min 40 gives 4.
                        if ((int)ti.Parameter1 == 0)
                        {
                            ti.Parameter1 = ti.Parameter1Min / 10;
                        }
                    }
                    else
                    if (ti.NO == "00000013")
                    {
                        // Keeps 100 and values that truncate to 1 through 9, and sets everything
                        // else to 10: 0 or 25 becomes 10, while 7.5 stays because it truncates to
                        // 7.
                        if((int)ti.Parameter1 == 100)
                        {

                        }
                        else
                        {
                            if ((int)ti.Parameter1 > 0 && (int)ti.Parameter1 < 10)
                            {

                            }
                            else
                            {
                                ti.Parameter1 = 10;
                            }
                        }
                    }
                }
                // Moved to the end after the 00000020 pass, so it follows 00000020.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "00000054")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                //扬声器
                foreach (var ti in TestitemModelCollectionNew)
                {
                    // Unlike the tail moves above, 00000027 and the OSD codes move without an
                    // index test. For an item that is already last, Move gets the same index twice
                    // and the loop then breaks.
                    if (ti.NO == "00000027")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //OSD
                    if (ti.NO == "04010004" || ti.NO == "04010002")
                    {
                        // Only the first of 04010004 or 04010002 in list order is moved; the other
                        // one stays where it is.
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }

                //关灯先测彩色
                int index1 = -1;
                // 00000026 goes to the front. When it is present, 00000007 must be last, and it is
                // appended from the optional list if missing. A saved 00000026 therefore brings
                // 00000007 along whenever the optional list holds it.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000026")
                    {
                        index1 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index1, 0);
                        break;
                    }
                }
                if (index1 >= 0)
                {
                    indexMax1 = -1;
                    foreach (var ti in TestitemModelCollectionNew)
                    {
                        if (ti.NO == "00000007")
                        {
                            indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                            if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                            {
                                TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                                break;
                            }
                        }
                    }
                    //判断assy有没有
                    if (indexMax1 == -1)
                    {
                        // indexMax1 is still -1 only when no 00000007 was seen, because finding
                        // one sets it even when that item is already last.
                        foreach (var ti in AllOptionalTestitemModelCollection)
                        {
                            if (ti.NO == "00000007")
                            {
                                TestitemModelCollectionNew.Add(ti);
                                break;
                            }
                        }
                    }
                }

                //再移动一次
                foreach (var ti in TestitemModelCollectionNew)
                {
                    // When 00000026 was absent the block above was skipped, so this loop is what
                    // puts 00000007 last in that case; otherwise 00000007 is already last.
                    if (ti.NO == "00000007")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }

                //参考模式插入切白色
                foreach (var fileTi in AllFileTestitemModelCollection)
                {
                    // File item 00000036 is inserted at the front whenever it has a FileName,
                    // checked or not. A path with a folder part is cut to its file name, after the
                    // file is copied into INI.newDetectDirTemp unless it is already there. The
                    // shortened FileName stays on the shared item, so the next save sees a bare
                    // name and skips the copy.
                    if (fileTi.NO == "00000036" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                        if (!string.IsNullOrEmpty(fileDir))
                        {
                            string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                            if (fileDir != INI.newDetectDirTemp)
                            {
                                INI.CopyFile(fileTi.FileName, fileName, INI.newDetectDirTemp);
                            }
                            fileTi.FileName = fileName;
                        }
                        TestitemModelCollectionNew.Insert(0, fileTi);
                    }
                }


                foreach (var fileTi in AllFileTestitemModelCollection)
                {
                    //参考模式
                    if (fileTi.NO.Substring(0, 4) == "0001" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                        if (!string.IsNullOrEmpty(fileDir))
                        {
                            string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                            if (fileDir != INI.newDetectDirTemp)
                            {
                                INI.CopyFile(fileTi.FileName, fileName, INI.newDetectDirTemp);
                            }
                            fileTi.FileName = fileName;
                        }
                        TestitemModelCollectionNew.Insert(0, fileTi);
                    }
                    else
                    //测试时间
                    if (fileTi.NO.Substring(0, 4) == "0002" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                        if (!string.IsNullOrEmpty(fileDir))
                        {
                            string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                            if (fileDir != INI.newDetectDirTemp)
                            {
                                INI.CopyFile(fileTi.FileName, fileName, INI.newDetectDirTemp);
                            }
                            fileTi.FileName = fileName;
                        }
                        //测试时间检测
                        if (fileTi.Parameter1 <= 0 || fileTi.Parameter1 > 3)
                        {
                            // A Parameter1 outside (0, 3] is reset to 1 and a prompt is shown, but
                            // the item is still saved; 5 is saved as 1.
                            fileTi.Parameter1 = 1;
                            WinPrompt.ShowCenter(LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_3"), true);
                        }
                        TestitemModelCollectionNew.Add(fileTi);
                    }
                    else
                    //播放声音
                    if (fileTi.NO.Substring(0, 4) == "0003" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                        if (!string.IsNullOrEmpty(fileDir))
                        {
                            string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                            if (fileDir != INI.newDetectDirTemp)
                            {
                                INI.CopyFile(fileTi.FileName, fileName, INI.newDetectDirTemp);
                            }
                            fileTi.FileName = fileName;
                        }
                        TestitemModelCollectionNew.Add(fileTi);
                    }
                    else
                    //升级文件
                    if (fileTi.NO.Substring(0, 4) == "0004" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        TestitemModelCollectionNew.Add(fileTi);
                    }
                }

                // 00010002 and then 00000003 are pulled to the front, so 00000003 ends first and
                // 00010002 second, ahead of everything inserted earlier.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00010002")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00000003")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                //关灯产测结果放到最后
                foreach (var ti in TestitemModelCollectionNew)
                {
                    // 00000023 goes last, after every earlier tail move and every appended file
                    // item.
                    if (ti.NO == "00000023")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }

                // The saved equipment is whatever CurEquipmentModel holds at this point, which may
                // be the one DecodeXML loaded.
                WorkitemModel workitemModel = new WorkitemModel();
                workitemModel.equipmentModel = CurEquipmentModel;
                workitemModel.TestitemModels = TestitemModelCollectionNew;

                // A failed delete only shows a message; SaveObjAsXml still runs afterwards.
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                        MessageBoxShowOKButton(LangHelper.GetResource("Add_SetingWorkitem_12"));
                    }
                }

                XmlHelper.SaveObjAsXml(workitemModel, path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SaveXml");
                MessageBoxShowOKButton(ex.Message);
            }
        }


        /// <summary>
        /// 保存xml
        /// </summary>
        /// <param name="path">xml文件路径</param>
        public void SaveXmlEx(string path)
        {
            // Runs the same save pipeline as SaveXml, with these differences. A first pass turns a
            // checked 00010008 or 00010009 value into an INI setting and toggles the 00010001 file
            // item. Files are copied with INI.CopyFileTemp, and only checked file items of the
            // 0001 to 0004 groups are added. 00040001, 00040002 and 00010001 also go to the front.
            // Errors are logged under the SaveXml tag.
            try
            {
                string direPath = System.IO.Path.GetDirectoryName(path);
                if (!Directory.Exists(direPath))
                {
                    System.IO.Directory.CreateDirectory(direPath);
                }
                var TestitemModelCollectionForeach = new TestitemModel[TestitemModelCollection.Count];
                TestitemModelCollection.CopyTo(TestitemModelCollectionForeach, 0);
                var TestitemModelCollectionNew = new ObservableCollection<TestitemModel>(TestitemModelCollectionForeach);
                // Only the first checked 00010008 or 00010009 is handled; the break below ends the
                // scan. A Parameter1 outside 1 to 255 is first set to 0, so the two tests that
                // follow split cleanly into writing (1 to 255) and clearing (0).
                foreach (var ti in AllFileTestitemModelCollection)
                {
                    //6.0删除 产测结果
                    if ((ti.NO == "00010008" || ti.NO == "00010009") &&
                        ti.IsCheck)
                    {
                        if (ti.Parameter1 > 255 || ti.Parameter1 < 1)
                        {
                            ti.Parameter1 = 0;
                        }
                        if (ti.Parameter1 <= 255 && ti.Parameter1 >= 1)
                        {
                            // Writes the truncated value as LogoOSDFgAlpha in the Device section
                            // of the INI file in the temp folder. It then checks 00010001 with
                            // that INI file's name, so the file is saved with the item list; an
                            // already checked 00010001 keeps its FileName.
                            string newIniPath = INI.newDetectDirTemp + "\\" + INI.GeneralParameters;
                            INI.WriteIni("Device", "LogoOSDFgAlpha", ((int)ti.Parameter1).ToString(), newIniPath);
                            foreach (var ti1 in AllFileTestitemModelCollection)
                            {
                                if (ti1.NO == "00010001")
                                {
                                    if (!ti1.IsCheck)
                                    {
                                        ti1.FileName = INI.GeneralParameters;
                                        ti1.IsCheck = true;
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // For 0 the Device section is removed. The 00010001 item is unchecked
                            // and its FileName cleared only when the remaining file is under 20
                            // bytes, or when the INI file does not exist; otherwise 00010001 keeps
                            // its state.
                            string newIniPath = INI.newDetectDirTemp + "\\" + INI.GeneralParameters;
                            if (File.Exists(newIniPath))
                            {
                                INI.Delsection("Device", newIniPath);
                                FileInfo fi = new FileInfo(newIniPath);
                                if (fi.Length < 20)
                                {
                                    foreach (var ti1 in AllFileTestitemModelCollection)
                                    {
                                        if (ti1.NO == "00010001")
                                        {
                                            if (ti1.IsCheck)
                                            {
                                                ti1.FileName = null;
                                                ti1.IsCheck = false;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (var ti1 in AllFileTestitemModelCollection)
                                {
                                    if (ti1.NO == "00010001")
                                    {
                                        if (ti1.IsCheck)
                                        {
                                            ti1.FileName = null;
                                            ti1.IsCheck = false;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
                //测试清屏序列号
                int indexMax = -1;
                // From here to the OSD moves the reordering matches SaveXml step for step, so the
                // items end up in the same relative order at the front and the end.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "04010005")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, 0);
                        //测试Flash
                        int indexMaxTmp = -1;
                        foreach (var tiTmp in TestitemModelCollectionNew)
                        {
                            if (tiTmp.NO == "00000003")
                            {
                                indexMaxTmp = TestitemModelCollectionNew.IndexOf(tiTmp);
                                TestitemModelCollectionNew.Move(indexMaxTmp, 0);
                                break;
                            }
                        }
                        break;
                    }
                }
                //擦除产测日期序列号
                indexMax = -1;
                int indexMax1 = -1;
                //信噪比阈值
                foreach (var ti in TestitemModelCollectionNew)
                {
                    foreach (var tiaft in AllOptionalTestitemModelCollection)
                    {
                        if (tiaft.NO == ti.NO)
                        {
                            ti.Parameter1 = tiaft.Parameter1;
                            ti.Parameter2 = tiaft.Parameter2;
                            break;
                        }
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "00000018")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000019")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                // Walks a ToList snapshot, so the 00000020 move does not stop the 00000033 and
                // 00000013 adjustments.
                foreach (var ti in TestitemModelCollectionNew.ToList())
                {
                    //产测结果
                    if (ti.NO == "00000020")
                    {
                        if (ti.Parameter1Max > 1)
                        {
                            if (ti.Parameter1 < 50)
                            {
                                ti.Parameter1 = 75;
                            }
                            if (string.IsNullOrEmpty(ti.Parameter1name))
                            {
                                ti.Parameter1name = LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_2");
                            }
                        }
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                        }
                    }
                    else
                    if (ti.NO == "00000033")
                    {
                        if ((int)ti.Parameter1 == 0)
                        {
                            ti.Parameter1 = ti.Parameter1Min / 10;
                        }
                    }
                    else
                    if (ti.NO == "00000013")
                    {
                        if ((int)ti.Parameter1 == 100)
                        {

                        }
                        else
                        {
                            if ((int)ti.Parameter1 > 0 && (int)ti.Parameter1 < 10)
                            {

                            }
                            else
                            {
                                ti.Parameter1 = 10;
                            }
                        }
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //清输出
                    if (ti.NO == "00000054")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }
                //扬声器
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000027")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    //OSD
                    if (ti.NO == "04010004" || ti.NO == "04010002")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }

                //关灯先测彩色
                int index1 = -1;
                // Same rule as in SaveXml: with 00000026 present, 00000007 ends last and is
                // appended from the optional list if missing.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000026")
                    {
                        index1 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index1, 0);
                        break;
                    }
                }
                if (index1 >= 0)
                {
                    indexMax1 = -1;
                    foreach (var ti in TestitemModelCollectionNew)
                    {
                        if (ti.NO == "00000007")
                        {
                            indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                            if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                            {
                                TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                                break;
                            }
                        }
                    }
                    //判断assy有没有
                    if (indexMax1 == -1)
                    {
                        foreach (var ti in AllOptionalTestitemModelCollection)
                        {
                            if (ti.NO == "00000007")
                            {
                                TestitemModelCollectionNew.Add(ti);
                                break;
                            }
                        }
                    }
                }

                //再移动一次
                foreach (var ti in TestitemModelCollectionNew)
                {
                    if (ti.NO == "00000007")
                    {
                        indexMax1 = TestitemModelCollectionNew.IndexOf(ti);
                        if (indexMax1 != TestitemModelCollectionNew.Count - 1)
                        {
                            TestitemModelCollectionNew.Move(indexMax1, TestitemModelCollectionNew.Count - 1);
                            break;
                        }
                    }
                }

                //参考模式插入切白色
                foreach (var fileTi in AllFileTestitemModelCollection)
                {
                    // Unlike the group loop below, 00000036 is inserted without an IsCheck test,
                    // as long as it has a FileName.
                    if (fileTi.NO == "00000036" && !string.IsNullOrEmpty(fileTi.FileName))
                    {
                        string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                        if (!string.IsNullOrEmpty(fileDir))
                        {
                            string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                            if (fileDir != INI.newDetectDirTemp)
                            {
                                INI.CopyFileTemp(fileTi.FileName, fileName);
                            }
                            fileTi.FileName = fileName;
                        }
                        TestitemModelCollectionNew.Insert(0, fileTi);
                    }
                }


                foreach (var fileTi in AllFileTestitemModelCollection)
                {
                    // Only checked file items are added here. 00010001, checked above with a bare
                    // INI file name, has no folder part, so it skips the copy and is inserted at
                    // the front.
                    if (fileTi.IsCheck)
                    {
                        //参考模式
                        if (fileTi.NO.Substring(0, 4) == "0001" && !string.IsNullOrEmpty(fileTi.FileName))
                        {
                            string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                            if (!string.IsNullOrEmpty(fileDir))
                            {
                                string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                                if (fileDir != INI.newDetectDirTemp)
                                {
                                    INI.CopyFileTemp(fileTi.FileName, fileName);
                                }
                                fileTi.FileName = fileName;
                            }
                            TestitemModelCollectionNew.Insert(0, fileTi);
                        }
                        else
                        //测试时间
                        if (fileTi.NO.Substring(0, 4) == "0002" && !string.IsNullOrEmpty(fileTi.FileName))
                        {
                            string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                            if (!string.IsNullOrEmpty(fileDir))
                            {
                                string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                                if (fileDir != INI.newDetectDirTemp)
                                {
                                    INI.CopyFileTemp(fileTi.FileName, fileName);
                                }
                                fileTi.FileName = fileName;
                            }
                            //测试时间检测
                            if (fileTi.Parameter1 <= 0 || fileTi.Parameter1 > 3)
                            {
                                fileTi.Parameter1 = 1;
                                // As in SaveXml, an out-of-range Parameter1 becomes 1 with a
                                // prompt, and the item is still appended.
                                WinPrompt.ShowCenter(LangHelper.GetResource("ToolViewModels_SetingWorkitem_MG_3"), true);
                            }
                            TestitemModelCollectionNew.Add(fileTi);
                        }
                        else
                        //播放声音
                        if (fileTi.NO.Substring(0, 4) == "0003" && !string.IsNullOrEmpty(fileTi.FileName))
                        {
                            string fileDir = System.IO.Path.GetDirectoryName(fileTi.FileName);
                            if (!string.IsNullOrEmpty(fileDir))
                            {
                                string fileName = System.IO.Path.GetFileName(fileTi.FileName);
                                if (fileDir != INI.newDetectDirTemp)
                                {
                                    INI.CopyFileTemp(fileTi.FileName, fileName);
                                }
                                fileTi.FileName = fileName;
                            }
                            TestitemModelCollectionNew.Add(fileTi);
                        }
                        else
                        //升级文件
                        if (fileTi.NO.Substring(0, 4) == "0004" && !string.IsNullOrEmpty(fileTi.FileName))
                        {
                            TestitemModelCollectionNew.Add(fileTi);
                        }
                    }
                }

                // Five front moves run in sequence, each putting its NO at index 0. The head of
                // the list therefore reads 00000003, 00010002, 00010001, 00040002, 00040001 for
                // whichever of these are present.
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00040001")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00040002")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00010001")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00010002")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                foreach (var ti in TestitemModelCollectionNew)
                {
                    int index0 = -1;
                    if (ti.NO == "00000003")
                    {
                        index0 = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(index0, 0);
                        break;
                    }
                }
                //关灯产测结果放到最后
                foreach (var ti in TestitemModelCollectionNew)
                {
                    // 00000023 is moved last after all other moves, as in SaveXml.
                    if (ti.NO == "00000023")
                    {
                        indexMax = TestitemModelCollectionNew.IndexOf(ti);
                        TestitemModelCollectionNew.Move(indexMax, TestitemModelCollectionNew.Count - 1);
                        break;
                    }
                }

                // Built and written the same way as in SaveXml, including the delete-then-save
                // step.
                WorkitemModel workitemModel = new WorkitemModel();
                workitemModel.equipmentModel = CurEquipmentModel;
                workitemModel.TestitemModels = TestitemModelCollectionNew;

                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                        MessageBoxShowOKButton(LangHelper.GetResource("Add_SetingWorkitem_12"));
                    }
                }

                XmlHelper.SaveObjAsXml(workitemModel, path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SaveXml");
                MessageBoxShowOKButton(ex.Message);
            }
        }

        /// <summary>
        /// 解析xml
        /// </summary>
        /// <param name="path"></param>
        public void DecodeXML(string path)
        {
            // Clears the current list and the read buffer first, so a file that cannot be read
            // leaves the selection empty once the prompt is shown.
            TestitemModelCollection.Clear();
            SaveTestitemModelCollectionTmp.Clear();
            var workitemModel = XmlHelper.DecodeXML<WorkitemModel>(path);
            if (workitemModel == null)
            {
                WinPrompt.ShowCenter(LangHelper.GetResource("ToolViewModels_Main_MG_Test_63"), true);
                return;
            }
            try
            {
                // The read items are kept in SaveTestitemModelCollectionTmp for SetTestitemModels,
                // and the equipment from the file replaces CurEquipmentModel.
                SaveTestitemModelCollectionTmp = workitemModel.TestitemModels;
                CurEquipmentModel = workitemModel.equipmentModel;
                Locator.Main.ReTestitemModelsName(SaveTestitemModelCollectionTmp);
                foreach (var testitemModel in SaveTestitemModelCollectionTmp)
                {
                    // Copies each read Parameter1 onto the catalogue item with the same NO,
                    // stopping at the first match; read items without a catalogue entry are left
                    // out here. For 00010008 and 00010009 a value outside 1 to 255 is stored as 0
                    // on both objects, so 300 becomes 0.
                    foreach (var catalogueItem in allTestitemModelCollection)
                    {
                        if (testitemModel.NO == catalogueItem.NO)
                        {
                            //6.0扩展
                            if (testitemModel.NO == "00010008" ||
                                testitemModel.NO == "00010009")
                            {
                                if (testitemModel.Parameter1 < 1 || testitemModel.Parameter1 > 255)
                                {
                                    testitemModel.Parameter1 = 0;
                                }
                            }
                            catalogueItem.Parameter1 = testitemModel.Parameter1;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DecodeXML");
                MessageBoxShowOKButton(ex.Message);
            }
        }

        /// <summary>
        /// 设置checkbox
        /// </summary>
        public void SetTestitemModels()
        {
            try
            {
                // GetTestitemModels clears the current list, loads the catalogue if it is empty
                // and splits it again, which unchecks all optional items. File items with a
                // FileName are then reset, so only the files named in the read buffer end up
                // checked.
                GetTestitemModels();
                //清掉原有文件特性
                foreach (var tiaft in AllFileTestitemModelCollection)
                {
                    if (!string.IsNullOrEmpty(tiaft.FileName))
                    {
                        tiaft.IsCheck = false;
                        tiaft.FileName = "";
                    }
                }
                // A read file-group item, 00000036 included, checks the file item with the same NO
                // and gives it the read FileName; for prefix 0002 Parameter1 and both bounds are
                // copied as well. Every other read item is appended to the current list as the
                // read object itself, so the list follows the XML order. The optional item with
                // its NO then gets its Parameter1, its Parameter2 and a check.
                foreach (var ti in SaveTestitemModelCollectionTmp)
                {
                    //6.0扩展
                    if (ti.NO == "00000036" ||
                        ti.NO.Substring(0, 4) == "0001" ||
                        ti.NO.Substring(0, 4) == "0002" ||
                        ti.NO.Substring(0, 4) == "0003" || //音频文件
                        ti.NO.Substring(0, 4) == "0004")//升级文件
                    {
                        foreach (var tiaft in AllFileTestitemModelCollection)
                        {
                            if (tiaft.NO == ti.NO)
                            {
                                tiaft.IsCheck = true;
                                tiaft.FileName = ti.FileName;
                                if (ti.NO.Substring(0, 4) == "0002")
                                {
                                    tiaft.Parameter1 = ti.Parameter1;
                                    tiaft.Parameter1Max = ti.Parameter1Max;
                                    tiaft.Parameter1Min = ti.Parameter1Min;
                                }
                            }
                        }
                    }
                    else
                    {
                        TestitemModelCollection.Add(ti);
                        foreach (var tiaft in AllOptionalTestitemModelCollection)
                        {
                            if (tiaft.NO == ti.NO)
                            {
                                tiaft.Parameter1 = ti.Parameter1;
                                tiaft.Parameter2 = ti.Parameter2;
                                tiaft.IsCheck = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SetTestitemModels");
            }
        }

        /// <summary>
        /// 获得待检子集
        /// </summary>
        public void GetTestitemModels(bool isClearTestitemModelCollection = true)
        {
            // Clearing is optional so a caller can keep the current selection while the catalogue
            // is refreshed and split again.
            if (isClearTestitemModelCollection)
            {
                TestitemModelCollection.Clear();
            }
            SetAddTestitemModelS();
            SetTestitemModelS();
        }
        /// <summary>
        /// 根据多序号获得待检子集
        /// </summary>
        /// <param name="strNOs"></param>
        public void GetTestitemModels(string strNOs)
        {
            // An empty strNOs keeps the current list; the catalogue is still rebuilt from it and
            // split.
            if(!string.IsNullOrEmpty(strNOs))
            {
                TestitemModelCollection.Clear();
            }
            SetAddTestitemModelS(strNOs);
            SetTestitemModelS();
        }

        /// <summary>
        /// 制定设备类型默认选项
        /// </summary>
        /// <param name="equipmentModel"></param>
        private void SetTestitemDefault(EquipmentModel equipmentModel)
        {
            // Only equipment with StrType 02 has defaults: the name 4G selects one fixed list and
            // any other name selects the other. For other types testitemModelNOs stays empty and
            // the current list is not touched.
            string testitemModelNOs = "";
            if (TestitemModelCollection == null)
            {
                TestitemModelCollection = new ObservableCollection<TestitemModel>();
            }
            if (equipmentModel.StrType == "02")
            {
                if (equipmentModel.Name == "4G")
                {
                    testitemModelNOs = "00000008,00000009,00000010,00000011,00000012,00000013,00000017,00000020,00000022,00000023";
                }
                else
                {
                    testitemModelNOs = "00000007,00000008,00000009,00000010,00000011,00000012,00000013,00000022,00000023";
                }
            }
            if (!string.IsNullOrWhiteSpace(testitemModelNOs))
            {
                TestitemModelCollection.Clear();
                if (allTestitemModelCollection != null)
                {
                    foreach (var tiaft in allTestitemModelCollection)
                    {
                        // Membership is a substring search on the comma-joined list. Matching
                        // catalogue items are checked and appended in catalogue order, and a
                        // listed NO missing from the catalogue is dropped.
                        if (testitemModelNOs.Contains(tiaft.NO))
                        {
                            tiaft.IsCheck = true;
                            TestitemModelCollection.Add(tiaft);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置可选项集合
        /// </summary>
        public void SetAllOptionalTestitemModelCollectionCheck()
        {
            try
            {
                // Each optional item ends up checked only when some item in the current list has
                // its NO. Matching by NO also covers read objects that are not the optional
                // instances.
                if (AllOptionalTestitemModelCollection != null && TestitemModelCollection != null)
                {
                    foreach (var tiaSat in AllOptionalTestitemModelCollection)
                    {
                        tiaSat.IsCheck = false;
                        foreach (var tc in TestitemModelCollection)
                        {
                            if (tc.NO == tiaSat.NO)
                            {
                                tiaSat.IsCheck = true;
                            }
                        }
                    }
                }
                else
                {
                    // If either collection is null, every optional item is unchecked instead.
                    foreach (var tiaSat in AllOptionalTestitemModelCollection)
                    {
                        tiaSat.IsCheck = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "SetAllOptionalTestitemModelCollectionCheck");
            }
        }
        #endregion

        /// <summary>
        /// 弹出OK窗
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <returns></returns>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? dr = false;
            // Shows the prompt modally through the application dispatcher, so callers off the UI
            // thread also wait for OK. The ShowDialog result is returned, or false if it is never
            // set.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var win = new WinPrompt(messageBoxText, "", PromptType.簡単メッセージ, ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                dr = win.ShowDialog();
            }));
            return dr;
        }
    }
}
