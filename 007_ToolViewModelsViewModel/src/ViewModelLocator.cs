/*
 * Builds the application's view-model registry. The constructor points ServiceLocator at
 * SimpleIoc.Default and registers each view-model type, and every property then resolves its type
 * through ServiceLocator.Current. SimpleIoc returns one default instance per type, so repeated
 * reads of a property give the same object. Their state is therefore shared by every caller, such
 * as the stream handles inside VideoOneModel. The constructor must have run before any property is
 * read.
 */
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace ToolViewModels.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            // SetLocatorProvider makes ServiceLocator.Current return SimpleIoc.Default, which
            // every property below relies on.
            ServiceLocator.SetLocatorProvider(() =>SimpleIoc.Default);
            // Each type is registered without a key and is created lazily on its first
            // GetInstance. LightViewModel is registered but has no property here, so it is reached
            // only through the container directly.
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<MoreViewModel>();
            SimpleIoc.Default.Register<SetingWorkitem>();
            SimpleIoc.Default.Register<EquipmentViewModel>(); 
            SimpleIoc.Default.Register<TestitemViewModel>();
            SimpleIoc.Default.Register<UseInfoViewModel>();
            SimpleIoc.Default.Register<FactoryViewModel>();
            SimpleIoc.Default.Register<ParameterConfigViewModel>();
            SimpleIoc.Default.Register<LightViewModel>();
            SimpleIoc.Default.Register<PririLiaSetViewMode>();
            SimpleIoc.Default.Register<CalibrateViewModel>();
            SimpleIoc.Default.Register<NVRSetViewModle>();
            SimpleIoc.Default.Register<EasySearchViewMadel>();
            SimpleIoc.Default.Register<QueryDIDViewModel>();
            SimpleIoc.Default.Register<VideoOneModel>();
            SimpleIoc.Default.Register<ModifyCloudDataViewMadel>();
            SimpleIoc.Default.Register<EasyFocuViewModel>();
            SimpleIoc.Default.Register<ParameterFromDevTypeMGViewModel>();
            SimpleIoc.Default.Register<RemoteViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                // This is the MainViewModel that VideoOneModel calls through Locator.Main for its
                // player and P2P wrappers.
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }
        /// <summary>
        /// 设置主界面workitem 逻辑类
        /// </summary>
        public SetingWorkitem SetWorkitem
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SetingWorkitem>();
            }
        }
        /// <summary>
        /// 设备设置类
        /// </summary>
        public EquipmentViewModel SetEquipment
        {
            get
            {
                return ServiceLocator.Current.GetInstance<EquipmentViewModel>();
            }
        }
        /// <summary>
        /// 检测项设置类
        /// </summary>
        public TestitemViewModel SetTestitem
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TestitemViewModel>();
            }
        }
        /// <summary>
        /// 使用信息设置类
        /// </summary>
        public UseInfoViewModel SetUseInfo
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UseInfoViewModel>();
            }
        }
        /// <summary>
        /// 厂家信息设置类
        /// </summary>
        public FactoryViewModel SetFactory
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FactoryViewModel>();
            }
        }
        /// <summary>
        /// 参数配置
        /// </summary>
        public ParameterConfigViewModel SetParameterConfig
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ParameterConfigViewModel>();
            }
        }

        /// <summary>
        /// WeHeme配置
        /// </summary>
        public PririLiaSetViewMode SetPririLiaSet
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PririLiaSetViewMode>();
            }
        }
        /// <summary>
        /// 信号设置界面
        /// </summary>
        public MoreViewModel MoreView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MoreViewModel>();
            }
        }
        /// <summary>
        /// 校准界面
        /// </summary>
        public CalibrateViewModel CalibrateView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CalibrateViewModel>();
            }
        }
        /// <summary>
        /// nvr 设置界面
        /// </summary>
        public NVRSetViewModle NVRSetView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<NVRSetViewModle>();
            }
        }
        /// <summary>
        /// 简单查询
        /// </summary>
        public EasySearchViewMadel EasySearchView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<EasySearchViewMadel>();
            }
        }
        /// <summary>
        /// 一键查询DID
        /// </summary>
        public QueryDIDViewModel QueryDIDView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<QueryDIDViewModel>();
            }
        }
        /// <summary>
        /// Returns the same VideoOneModel on every read, so its hUser, hStream and player port
        /// persist between callers.
        /// </summary>
        public VideoOneModel VideoOneView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<VideoOneModel>();
            }
        }
        /// <summary>
        /// 修改参数界面
        /// </summary>
        public ModifyCloudDataViewMadel ModifyCloudDataView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ModifyCloudDataViewMadel>();
            }
        }
        /// <summary>
        /// 简单优良对焦工具
        /// </summary>
        public EasyFocuViewModel EasyFocuView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<EasyFocuViewModel>();
            }
        }
        /// <summary>
        /// 按品牌型号管理参数
        /// </summary>
        public ParameterFromDevTypeMGViewModel ParameterFromDevTypeMGView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ParameterFromDevTypeMGViewModel>();
            }
        }
        /// <summary>
        /// 远程升级
        /// </summary>
        public RemoteViewModel RemoteView
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RemoteViewModel>();
            }
        }
        /// <summary>
        /// The body is empty, so nothing is unregistered or reset, and SimpleIoc.Default keeps
        /// every instance it has created.
        /// </summary>
        public static void Cleanup()
        {

        }
    }
}
