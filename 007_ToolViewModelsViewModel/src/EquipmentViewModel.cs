using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ToolCore;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// View model for the equipment screen (SetingEquipmentControl): equipment types, the
    /// equipment of the selected type and the test items, read through DBHelper as
    /// TestitemViewModel does for test items. An equipment's StrType holds its type's NO.
    /// </summary>
    public class EquipmentViewModel : ViewModelBase
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        private ObservableCollection<EquipmentModel> _EquipmentModels = new ObservableCollection<EquipmentModel>();
        private ObservableCollection<EquipmentType> _EquipmentTypesModels = new ObservableCollection<EquipmentType>();
        private ObservableCollection<TestitemModel> _TestitemModels = new ObservableCollection<TestitemModel>();
        private EquipmentType _CurEquipmentTypesModel = new EquipmentType();

        // 设备列表
        public ObservableCollection<EquipmentModel> EquipmentModels
        {
            get { return _EquipmentModels; }
            set { Set(ref _EquipmentModels, value); }
        }
        // 设备类型列表
        public ObservableCollection<EquipmentType> EquipmentTypesModels
        {
            get { return _EquipmentTypesModels; }
            set { Set(ref _EquipmentTypesModels, value); }
        }
        // 测试项目列表
        public ObservableCollection<TestitemModel> TestitemModels
        {
            get { return _TestitemModels; }
            set { Set(ref _TestitemModels, value); }
        }
        // 当前设备类型
        public EquipmentType CurEquipmentTypesModel
        {
            get { return _CurEquipmentTypesModel; }
            set { Set(ref _CurEquipmentTypesModel, value); }
        }

        /// <summary>
        /// 选择设备: makes the equipment's type the current one and ticks the equipment's test items.
        /// </summary>
        public void OnselectedChangedCommand(EquipmentModel equipmentModel)
        {
            if (equipmentModel == null)
                return;
            var type = EquipmentTypesModels?.FirstOrDefault(t => t.NO == equipmentModel.StrType);
            if (type != null)
                CurEquipmentTypesModel = type;
            var testitems = ParameterFromDevTypeMGViewModel.Split(equipmentModel.StrTestitem);
            foreach (var item in TestitemModels)
                item.IsCheck = testitems.Contains(item.NO);
        }

        /// <summary>
        /// 查询(设备类型改变同步执行)
        /// </summary>
        public void OnqueryComman(EquipmentType equipmentType)
        {
            CurEquipmentTypesModel = equipmentType;
            EquipmentModelsFun(equipmentType);
        }

        // 获取设备类型列表 (loaded once)
        public void EquipmentTypes()
        {
            if (EquipmentTypesModels != null && EquipmentTypesModels.Count > 0)
            {
                return;
            }
            EquipmentTypesModels = DBHelper.Instance.EquipmentTypes(Locator.Main.UserModel);
        }

        // 获取全部测试项目 (loaded once)
        public void GetTestitemModels()
        {
            if (TestitemModels != null && TestitemModels.Count > 0)
            {
                return;
            }
            TestitemModels = DBHelper.Instance.GetTestitemModels(Locator.Main.UserModel, (EquipmentType)null);
        }

        /// <summary>
        /// 获取设备列表; null gives every equipment, a type only the equipment of that type.
        /// </summary>
        public void EquipmentModelsFun(EquipmentType equipmentType = null)
        {
            var all = DBHelper.Instance.GetEquipmentModels(Locator.Main.UserModel);
            if (all != null && equipmentType != null)
            {
                all = new ObservableCollection<EquipmentModel>(all.Where(m => m.StrType == equipmentType.NO));
            }
            EquipmentModels = all ?? new ObservableCollection<EquipmentModel>();
        }
    }
}
