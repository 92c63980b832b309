using GalaSoft.MvvmLight;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ToolCore;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 按品牌型号管理参数 (002 SetingDevTypeParameterControl, SetingGeneralParameterControl): the
    /// parameter sets per device type, the general parameters and the test items a set ticks.
    /// A set's StrTestitem and StrParameter hold the NOs of its test items and general
    /// parameters. Lists come from the production server (GET /devtype-parameter/list and
    /// /general-parameter/list, see QueryDIDViewModel.GetData), the test items from
    /// DBHelper, the device types from the cloud platform (StorageHTTPHeler).
    /// </summary>
    public class ParameterFromDevTypeMGViewModel : ViewModelBase
    {
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        private StorageHTTPHeler.DeviceTypeInfo _deviceTypeInfoModel = new StorageHTTPHeler.DeviceTypeInfo();
        /// <summary>The device type picked in WindowDevTypeInfo.</summary>
        public StorageHTTPHeler.DeviceTypeInfo deviceTypeInfoModel
        {
            get => _deviceTypeInfoModel;
            set => Set(ref _deviceTypeInfoModel, value);
        }

        private List<StorageHTTPHeler.DeviceTypeInfo> _deviceTypeInfoModelList = new List<StorageHTTPHeler.DeviceTypeInfo>();
        public List<StorageHTTPHeler.DeviceTypeInfo> deviceTypeInfoModelList
        {
            get => _deviceTypeInfoModelList;
            set => Set(ref _deviceTypeInfoModelList, value);
        }

        private ParameterFromDevTypeMGModel _parameterFromDevTypeMGModel = new ParameterFromDevTypeMGModel();
        /// <summary>The parameter set being edited.</summary>
        public ParameterFromDevTypeMGModel parameterFromDevTypeMGModel
        {
            get => _parameterFromDevTypeMGModel;
            set => Set(ref _parameterFromDevTypeMGModel, value);
        }

        private ObservableCollection<ParameterFromDevTypeMGModel> _ParameterFromDevTypeMGModels = new ObservableCollection<ParameterFromDevTypeMGModel>();
        public ObservableCollection<ParameterFromDevTypeMGModel> ParameterFromDevTypeMGModels
        {
            get => _ParameterFromDevTypeMGModels;
            set => Set(ref _ParameterFromDevTypeMGModels, value);
        }

        private ObservableCollection<GeneralParametersModel> _GeneralParametersModels = new ObservableCollection<GeneralParametersModel>();
        public ObservableCollection<GeneralParametersModel> GeneralParametersModels
        {
            get => _GeneralParametersModels;
            set => Set(ref _GeneralParametersModels, value);
        }

        private ObservableCollection<TestitemModel> _TestitemModels = new ObservableCollection<TestitemModel>();
        public ObservableCollection<TestitemModel> TestitemModels
        {
            get => _TestitemModels;
            set => Set(ref _TestitemModels, value);
        }

        public void GetDeviceTypeInfoModellList()
        {
            deviceTypeInfoModelList = StorageHTTPHeler.Instance.GetDeviceTypeInfoList(Locator.Main.storageUserCloud) ?? new List<StorageHTTPHeler.DeviceTypeInfo>();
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
        /// Loads every device type's parameter set; without isReload only while the list is empty.
        /// </summary>
        public void GetParameterFromDevTypeMGModelAll(bool isReload)
        {
            if (!isReload && ParameterFromDevTypeMGModels.Count > 0)
            {
                return;
            }
            ParameterFromDevTypeMGModels = new ObservableCollection<ParameterFromDevTypeMGModel>(GetList<ParameterFromDevTypeMGModel>("/devtype-parameter/list"));
        }

        /// <summary>
        /// Loads the general parameters; without isReload only while the list is empty.
        /// </summary>
        public void GetGeneralParametersModelAll(bool isReload)
        {
            if (!isReload && GeneralParametersModels.Count > 0)
            {
                return;
            }
            GeneralParametersModels = new ObservableCollection<GeneralParametersModel>(GetList<GeneralParametersModel>("/general-parameter/list"));
        }

        private List<T> GetList<T>(string path)
        {
            var data = QueryDIDViewModel.GetData(path, new Dictionary<string, string>());
            return data is JArray entries ? entries.ToObject<List<T>>() : new List<T>();
        }

        /// <summary>
        /// Selects a parameter set for editing and ticks its test items and general parameters.
        /// </summary>
        public void GetParameterFromDevTypeMGModelOne(ParameterFromDevTypeMGModel model)
        {
            if (model == null)
            {
                return;
            }
            parameterFromDevTypeMGModel = model;
            var testitems = Split(model.StrTestitem);
            foreach (var item in TestitemModels)
            {
                item.IsCheck = testitems.Contains(item.NO);
            }
            var parameters = Split(model.StrParameter);
            foreach (var item in GeneralParametersModels)
            {
                item.IsCheck = parameters.Contains(item.NO);
            }
        }

        internal static HashSet<string> Split(string nos)
        {
            return new HashSet<string>((nos ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }

        /// <summary>
        /// The general-parameter list's selection. No screen in the repo edits the selected
        /// parameter, so nothing is kept.
        /// </summary>
        public void GetGeneralParametersModel(GeneralParametersModel model)
        {
        }
    }
}
