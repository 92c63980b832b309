/*
 * Provides a WPF user control for editing a device's customer-specific parameters, keeping one
 * CategoryInfo list per setting to feed option drop-downs. When the control becomes visible it
 * calls SetData, but only while GmtList is still empty, so switching back to the page does not
 * reload anything once GmtList has entries. GetSetingConfigType fills cb_CustomType1 with the
 * section names of the SetingConfigType INI file and selects the first one. UserControl_Loaded
 * then reads that selection to lay out the sharing panels, and Setlang rebuilds the language
 * choices for one of two device variants.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ToolCore;
using ToolModels;
using static ToolCore.INI;

using ToolControls;
using ToolViewModels.ViewModel;
using GalaSoft.MvvmLight.Messaging;

namespace ToolWPFControl
{
    /// <summary>
    /// 设备客户定制参数
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        /// <summary>
        /// Looks the resource up on every access; FindResource throws if no "Locator" resource
        /// exists, and the as-cast yields null if it exists but is not a ViewModelLocator.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        #region 全局变量

        /// <summary>
        /// Backed by isAFSet, so it reads true until a caller sets it.
        /// </summary>
        public bool IsAFSet { get => isAFSet; set => isAFSet = value; }

        private bool isAFSet = true;

        /// <summary>
        /// Public and null until some caller assigns a handler.
        /// </summary>
        public EventHandler EventHandlerINI = null;

        string lightTag = "";

        //客户类型
        List<string> SetingConfigTypeS = new List<string>();

        List<string> SetingConfigKeyS = new List<string>();

        //界面语言
        List<CategoryInfo> langList = new List<CategoryInfo>();

        //时区
        List<CategoryInfo> GmtList = new List<CategoryInfo>();

        List<CategoryInfo> Light001List = new List<CategoryInfo>();

        List<CategoryInfo> Light002List = new List<CategoryInfo>();

        List<CategoryInfo> Light004List = new List<CategoryInfo>();

        //白光灯报警触发灵敏度：
        List<CategoryInfo> IT001List = new List<CategoryInfo>();

        //PIR检测灵敏度：
        List<CategoryInfo> IT002List = new List<CategoryInfo>();

        List<CategoryInfo> UI001List = new List<CategoryInfo>();

        List<CategoryInfo> UI001List_1 = new List<CategoryInfo>();

        List<CategoryInfo> UI002List = new List<CategoryInfo>();

        List<CategoryInfo> UI003List = new List<CategoryInfo>();

        List<CategoryInfo> UI004List = new List<CategoryInfo>();

        //移动侦测灵敏度(帧差法，0-5，0最低，5最高)
        List<CategoryInfo> IT003List = new List<CategoryInfo>();

        //移动侦测触发时间(长时间才报警)
        List<CategoryInfo> IT004List = new List<CategoryInfo>();

        //智能报警灵敏度(人型大于车型大于宠物) 
        List<CategoryInfo> IT005List = new List<CategoryInfo>();

        //智能报警触发频率(报警一次后隔多久时间再报警) 
        List<CategoryInfo> IT006List = new List<CategoryInfo>();

        //触发视角(人车宠物促发视角)
        List<CategoryInfo> IT007List = new List<CategoryInfo>();

        //报警界面显示当前在线人数 
        List<CategoryInfo> Alarm001List = new List<CategoryInfo>();

        //遮挡报警
        List<CategoryInfo> Alarm000List = new List<CategoryInfo>();

        //平台：
        List<CategoryInfo> PTZ001List = new List<CategoryInfo>();

        //安装类型：
        List<CategoryInfo> PTZ002List = new List<CategoryInfo>();

        //停止画面：
        List<CategoryInfo> PTZ003List = new List<CategoryInfo>();

        //停留画面：
        List<CategoryInfo> PTZ004List = new List<CategoryInfo>();

        //开启垂直巡航：
        List<CategoryInfo> PTZ005List = new List<CategoryInfo>();

        //支持3D降噪：
        List<CategoryInfo> PTZ006List = new List<CategoryInfo>();

        //WIFI实时速率：
        List<CategoryInfo> PTZ007List = new List<CategoryInfo>();

        //是否设置WAN
        List<CategoryInfo> ShareList = new List<CategoryInfo>();

        //N20电源管理规则
        List<CategoryInfo> Power001List = new List<CategoryInfo>();

        //N20_WT012宽频
        List<CategoryInfo> Broad001List = new List<CategoryInfo>();

        //是否支持通过关闭设备画面降低功耗
        List<CategoryInfo> CloseReduceList = new List<CategoryInfo>();

        //摄像头是否支持巡航功能
        List<CategoryInfo> RoundList = new List<CategoryInfo>();

        //摄像头支持巡航时间
        List<CategoryInfo> RoundTimeList = new List<CategoryInfo>();

        //摄像头支持设置左右极限位
        readonly List<CategoryInfo> ShieldSupportList = new List<CategoryInfo>();

        //支持/SDK/DeviceSetting/SupportClould
        List<CategoryInfo> SupportClouldList = new List<CategoryInfo>();

        // 支持/SDK/DeviceSetting/CloudStorageMode
        List<CategoryInfo> CloudStorageModeList = new List<CategoryInfo>();
        //支持/SDK/DeviceSetting/SupportCloudStorage
        List<CategoryInfo> SupportCloudStorageList = new List<CategoryInfo>();

        //支持/SDK/DeviceSetting/SupportCloudUpgrade
        List<CategoryInfo> sSupportCloudUpgradeList = new List<CategoryInfo>();

        List<CategoryInfo> sSupportAlternateResetButtonList = new List<CategoryInfo>();

        //是否支持帧间隔设置
        List<CategoryInfo> SupportFrameIntervalSetting = new List<CategoryInfo>();

        //密码字符类型
        List<CategoryInfo> CharacterPWDIntervalSetting = new List<CategoryInfo>();

        //水印图片生效
        List<CategoryInfo> aterMarkingImageEnableList = new List<CategoryInfo>();

        //摄像头更多设备
        List<CategoryInfo> PTZMore001List = new List<CategoryInfo>();

        List<CategoryInfo> PTZMore002List = new List<CategoryInfo>();

        List<CategoryInfo> PTZMore003List = new List<CategoryInfo>();

        //摄像头更多设备
        List<CategoryInfo> PTZMore004List = new List<CategoryInfo>();

        //摄像头更多设备
        List<CategoryInfo> PTZMoreTrackList = new List<CategoryInfo>();

        List<CategoryInfo> nVarwhiteBrightness_AOVList = new List<CategoryInfo>();

        List<CategoryInfo> light_blackList = new List<CategoryInfo>();

        //AFProtocolList
        List<CategoryInfo> AFProtocolList = new List<CategoryInfo>();

        //BaudRateList
        List<CategoryInfo> BaudRateList = new List<CategoryInfo>();

        //SolarEnergyCurveList
        List<CategoryInfo> SolarEnergyCurveList = new List<CategoryInfo>();

        List<CategoryInfo> CameraZoomList = new List<CategoryInfo>();

        List<CategoryInfo> CameraSupportZoomList = new List<CategoryInfo>();

        List<CategoryInfo> WorkModeList = new List<CategoryInfo>();

        List<CategoryInfo> OpenWiredInBindCardList = new List<CategoryInfo>();

        /// <summary>
        /// The AF lists come in pairs, _1 and _2, for each of the numbers 1 to 4.
        /// </summary>
        List<CategoryInfo> PTZ_AF_1_1 = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_AF_1_2 = new List<CategoryInfo>();

        List<CategoryInfo> PTZ_AF_2_1 = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_AF_2_2 = new List<CategoryInfo>();

        List<CategoryInfo> PTZ_AF_3_1 = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_AF_3_2 = new List<CategoryInfo>();

        List<CategoryInfo> PTZ_AF_4_1 = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_AF_4_2 = new List<CategoryInfo>();

        List<CategoryInfo> HagreementList = new List<CategoryInfo>();

        List<CategoryInfo> OSDFontSizeList = new List<CategoryInfo>();


        /// <summary>
        /// Public counter that starts at 0.
        /// </summary>
        public int PTZMore = 0;
        #endregion



        public CustomParameterConfigControl()
        {
            // Builds the XAML tree that creates cb_CustomType1, wp_share, wp_share1, Row_07 and
            // the other named elements, so it must run before any handler below touches them.
            InitializeComponent();

        }

        /// <summary>
        /// Whether or not the selected type contains "IPC", both sharing panels end up visible and
        /// Row_07 is set to 90 device-independent pixels.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays empty when nothing is selected (SelectedIndex is -1), so the "IPC" test below
            // fails and the else branch runs.
            string sText = "";
            if (cb_CustomType1.SelectedIndex >= 0)
            {
                // The items are the INI section-name strings, so ToString returns the section name
                // itself.
                sText = cb_CustomType1.SelectedItem.ToString();
            }


            // ToUpper makes the match case-insensitive, so a type such as "ipc_v2" counts as IPC.
            if (sText.ToUpper().Contains("IPC"))
            {
                wp_share.Visibility = Visibility.Visible;
                wp_share1.Visibility = Visibility.Visible;
                Row_07.Height = new GridLength(90);
            }
            else
            {
                wp_share.Visibility = Visibility.Visible;
                wp_share1.Visibility = Visibility.Visible;
                Row_07.Height = new GridLength(90);
            }
        }

        //页面切换
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Tests the control's own Visibility property rather than the new value carried in e.
            if (Visibility == Visibility.Visible)
            {
                // An empty GmtList is the only test for whether SetData has run yet. For example,
                // on the first show it is empty and SetData runs; on later shows it is skipped as
                // long as GmtList has entries.
                if (!(GmtList.Count > 0))
                {
                    SetData();
                }
            }

        }


        //读取配置类型
        void GetSetingConfigType()
        {
            // Each section name in the INI file becomes one customer type in the list.
            SetingConfigTypeS = ToolCore.INI.ReadSections(SetingConfigType);

            // The drop-down binds directly to the list of section-name strings, so no display or
            // value path is needed.
            cb_CustomType1.ItemsSource = SetingConfigTypeS;

            // Selects the first section so that UserControl_Loaded has a type name to read.
            cb_CustomType1.SelectedIndex = 0;
        }

        #region N20语言类型不一致 
        /// <summary>
        /// When ntype is 1, builds four options whose values are 1, 2, 16 and 4. Any other ntype
        /// gives three options, with Thai using value 8 instead of 16.
        /// </summary>
        void Setlang(int ntype)
        {
            langList.Clear();
            // List<T> raises no change notifications, so ItemsSource is detached here and
            // reassigned below to make the combo box read the rebuilt list again.
            cb_lang.ItemsSource = null;

            if (ntype == 1)
            {
                langList.Add(new CategoryInfo() { Name = "中文", Value = "1" });
                langList.Add(new CategoryInfo() { Name = "English", Value = "2" });
                langList.Add(new CategoryInfo() { Name = "XT5N_泰语", Value = "16" });
                langList.Add(new CategoryInfo() { Name = "XT5N_土耳其语", Value = "4" });
            }
            else
            {
                langList.Add(new CategoryInfo() { Name = "中文", Value = "1" });
                langList.Add(new CategoryInfo() { Name = "English", Value = "2" });
                langList.Add(new CategoryInfo() { Name = "泰语", Value = "8" });
            }
            cb_lang.ItemsSource = langList;
            // The combo box shows each option's Name, and SelectedValue returns its Value string.
            // For example, choosing "English" yields "2".
            cb_lang.DisplayMemberPath = "Name";
            cb_lang.SelectedValuePath = "Value";
        }
        #endregion
    }
}
#pragma warning restore CS1591
