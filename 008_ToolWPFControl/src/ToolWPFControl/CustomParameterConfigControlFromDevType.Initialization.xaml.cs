/*
 * Code-behind for a WPF user control that keeps many lists of CategoryInfo name/value pairs, each
 * meant to back an option list. When the control is added to the visual tree, its Loaded handler
 * calls CollapedAllBox and then VisibilityAllBox, in that order. When visibility changes, SetData
 * runs only if GmtList is still empty, which makes that list the "already loaded" flag. Setlang
 * rebuilds langList and rebinds it to the cb_lang combo box, picking one of two language sets from
 * its argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using ToolModels;
using ToolCore;

using ToolControls;
using GalaSoft.MvvmLight.Messaging;
using ToolWPFControl;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        public System.EventHandler EventHandlerINI = null;
        public System.EventHandler EventHandlerSaveData = null;
        public bool isload = false;
        string lightTag = "";
        List<string> SetingConfigTypeS = new List<string>();
        List<string> SetingConfigKeyS = new List<string>();
        /// <summary>
        /// Setlang clears and refills this list on every call, so its contents always match the
        /// most recent ntype and entries never build up across calls.
        /// </summary>
        List<CategoryInfo> langList = new List<CategoryInfo>();
        /// <summary>
        /// Besides holding its own entries, the count of this list decides whether
        /// UserControl_IsVisibleChanged calls SetData, so it should only be filled as part of
        /// loading.
        /// </summary>
        List<CategoryInfo> GmtList = new List<CategoryInfo>();
        List<CategoryInfo> Light001List = new List<CategoryInfo>();
        List<CategoryInfo> Light002List = new List<CategoryInfo>();
        List<CategoryInfo> Light004List = new List<CategoryInfo>();
        List<CategoryInfo> IT001List = new List<CategoryInfo>();
        List<CategoryInfo> IT002List = new List<CategoryInfo>();
        List<CategoryInfo> UI001List = new List<CategoryInfo>();
        List<CategoryInfo> UI001List_1 = new List<CategoryInfo>();
        List<CategoryInfo> UI002List = new List<CategoryInfo>();
        List<CategoryInfo> UI003List = new List<CategoryInfo>();
        List<CategoryInfo> UI004List = new List<CategoryInfo>();
        List<CategoryInfo> IT003List = new List<CategoryInfo>();
        List<CategoryInfo> IT004List = new List<CategoryInfo>();
        List<CategoryInfo> IT005List = new List<CategoryInfo>();
        List<CategoryInfo> IT006List = new List<CategoryInfo>();
        List<CategoryInfo> IT007List = new List<CategoryInfo>();
        List<CategoryInfo> Alarm001List = new List<CategoryInfo>();
        List<CategoryInfo> Alarm000List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ001List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ002List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ003List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ004List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ003List_L = new List<CategoryInfo>();
        List<CategoryInfo> PTZ004List_L = new List<CategoryInfo>();
        List<CategoryInfo> PTZ003List_R = new List<CategoryInfo>();
        List<CategoryInfo> PTZ004List_R = new List<CategoryInfo>();
        List<CategoryInfo> PTZ005List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ006List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ007List = new List<CategoryInfo>();
        List<CategoryInfo> ShareList = new List<CategoryInfo>();
        List<CategoryInfo> Power001List = new List<CategoryInfo>();
        List<CategoryInfo> Broad001List = new List<CategoryInfo>();
        List<CategoryInfo> CloseReduceList = new List<CategoryInfo>();
        List<CategoryInfo> RoundList = new List<CategoryInfo>();
        List<CategoryInfo> RoundTimeList = new List<CategoryInfo>();
        List<CategoryInfo> SupportIndicatorLightList = new List<CategoryInfo>();
        /// <summary>
        /// Because the field is readonly, the list object itself cannot be swapped, although items
        /// can still be added or removed.
        /// </summary>
        readonly List<CategoryInfo> ShieldSupportList = new List<CategoryInfo>();
        List<CategoryInfo> SupportClouldList = new List<CategoryInfo>();
        List<CategoryInfo> SupportCloudStorageList = new List<CategoryInfo>();
        List<CategoryInfo> sSupportCloudUpgradeList = new List<CategoryInfo>();
        List<CategoryInfo> sSupportAlternateResetButtonList = new List<CategoryInfo>();
        List<CategoryInfo> SupportFrameIntervalSetting = new List<CategoryInfo>();
        List<CategoryInfo> CharacterPWDIntervalSetting = new List<CategoryInfo>();
        List<CategoryInfo> aterMarkingImageEnableList = new List<CategoryInfo>();
        List<CategoryInfo> PTZMore001List = new List<CategoryInfo>();
        List<CategoryInfo> PTZMore002List = new List<CategoryInfo>();
        List<CategoryInfo> PTZMore003List = new List<CategoryInfo>();
        List<CategoryInfo> PTZMore004List = new List<CategoryInfo>();
        List<CategoryInfo> PTZMoreTrackList = new List<CategoryInfo>();
        List<CategoryInfo> PTZMoreZoomList = new List<CategoryInfo>();
        List<CategoryInfo> CameraTypeList = new List<CategoryInfo>();
        List<CategoryInfo> CloudStorageModeList = new List<CategoryInfo>();
        List<CategoryInfo> AFProtocolList = new List<CategoryInfo>();
        List<CategoryInfo> BaudRateList = new List<CategoryInfo>();
        List<CategoryInfo> SolarEnergyCurveList = new List<CategoryInfo>();
        List<CategoryInfo> CameraZoomList = new List<CategoryInfo>();
        List<CategoryInfo> CameraSupportZoomList = new List<CategoryInfo>();
        List<CategoryInfo> WorkModeList = new List<CategoryInfo>();
        List<CategoryInfo> OpenWiredInBindCardList = new List<CategoryInfo>();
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
        List<CategoryInfo> nVarwhiteBrightness_AOVList = new List<CategoryInfo>();
        List<CategoryInfo> light_blackList = new List<CategoryInfo>();
        List<CategoryInfo> light_blackList_APP = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_L_List = new List<CategoryInfo>();
        List<CategoryInfo> PTZ_R_List = new List<CategoryInfo>();
        List<CategoryInfo> GloblePlateModelList = new List<CategoryInfo>();
        List<CategoryInfo> MotorHTypeList = new List<CategoryInfo>();
        List<CategoryInfo> MotorVTypeList = new List<CategoryInfo>();
        List<CategoryInfo> Set_LRPTZ = new List<CategoryInfo>();
        public int PTZMore = 0;
        public bool isRemote = false;

        public CustomParameterConfigControlFromDevType()
        {
            // Builds the elements declared in XAML, such as cb_lang, so it must run before any
            // code that touches those named elements.
            InitializeComponent();           
        }

        #region 事件
        /// <summary>
        /// WPF raises Loaded each time the control enters the visual tree, so this
        /// collapse-then-show sequence can run more than once over the control's lifetime.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            CollapedAllBox();
            VisibilityAllBox();
        }
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The handler runs on both show and hide, and this test on the Visibility property
            // filters out the hide case.
            if (this.Visibility == Visibility.Visible)
            {
                // While GmtList has items, showing the control again does not reload its data. If
                // SetData leaves GmtList empty, it is called again on the next visibility change.
                if(GmtList.Count <= 0)
                    SetData();
            }
        }
        #endregion
        #region     折叠指定控件
        void GetSetingConfigType()
        {   
            
        }
        bool isAFSet = true;
        #region 折叠和激活
        /// <summary>
        /// ntype 1 yields five entries with values -1, 1, 2, 16 and 4. Any other value yields four
        /// entries with values -1, 1, 2 and 8. In both sets the first entry's display text comes
        /// from LangHelper and its value is "-1".
        /// </summary>
        private void Setlang(int ntype)
        {
            langList.Clear();
            // List<T> raises no change notifications, so assigning the same list instance to
            // ItemsSource again would not refresh the combo box. Setting it to null first makes
            // the later assignment rebuild the items from the refilled list.
            this.cb_lang.ItemsSource = null;
            if(ntype==1)
            {
                langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
                langList.Add(new CategoryInfo() { Name = "中文", Value = "1" });
                langList.Add(new CategoryInfo() { Name = "English", Value = "2" });
                // The Thai entry has a different value in each branch. After Setlang(1), choosing
                // it sets SelectedValue to "16". After Setlang(0), the same choice gives "8".
                langList.Add(new CategoryInfo() { Name = "XT5N_泰语", Value = "16" });
                langList.Add(new CategoryInfo() { Name = "XT5N_土耳其语", Value = "4" });
            }
            else
            {
                langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
                langList.Add(new CategoryInfo() { Name = "中文", Value = "1" });
                langList.Add(new CategoryInfo() { Name = "English", Value = "2" });
                langList.Add(new CategoryInfo() { Name = "泰语", Value = "8" });
            }
            // The combo box now shows the current contents of langList.
            cb_lang.ItemsSource = langList;
            // Each item is displayed by its Name text. For example, the second entry appears as
            // 中文.
            cb_lang.DisplayMemberPath = "Name";
            // SelectedValue returns the string Value of the chosen item rather than the
            // CategoryInfo object. For example, choosing English gives "2", and the LangHelper
            // entry gives "-1".
            cb_lang.SelectedValuePath = "Value";
        }
        #endregion
    #endregion
    }
}
