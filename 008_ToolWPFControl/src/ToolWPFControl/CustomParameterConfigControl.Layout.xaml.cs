/*
 * Builds the whole control in code. InitializeComponent creates every control, keeps most of them
 * in the internal fields below, hooks them to event handlers defined elsewhere in the class, and
 * groups them into WrapPanels. PlaceInRow then stacks those panels into the rows of grid_Parameter
 * or Grid_AF_PTZ, and grid_PTZ and the HTTP grids each fill a whole row. A DockPanel puts the two
 * type combo boxes at the top, the INI, Clear, Read and Save buttons at the bottom right, and
 * grid_Parameter in a vertical ScrollViewer that fills the space left over. Each field stays null
 * until InitializeComponent has run.
 */
using System.Windows;
using System.Windows.Controls;
using ToolControls;

namespace ToolWPFControl
{
    /// <summary>
    /// 自定义参数配置
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        #region 界面控件
        /// <summary>
        /// cb_CustomType1 and cb_CustomType2 each have their own SelectionChanged handler. They sit
        /// in the top-docked panel, outside the scrolling area.
        /// </summary>
        internal ComboBox cb_CustomType1;
        internal ComboBox cb_CustomType2;
        /// <summary>
        /// grid_Parameter has 18 auto-height rows, indexed 0 to 17. Each row holds one vertical
        /// StackPanel built by PlaceInRow.
        /// </summary>
        internal Grid grid_Parameter;
        /// <summary>
        /// Each of Row_03 to Row_17 is added at the grid index its name gives. Indices 0, 1, 2 and
        /// 6 get unnamed rows, so no field reaches them.
        /// </summary>
        internal RowDefinition Row_03;
        internal RowDefinition Row_04;
        internal RowDefinition Row_05;
        internal RowDefinition Row_07;
        internal RowDefinition Row_08;
        internal RowDefinition Row_09;
        internal RowDefinition Row_10;
        internal RowDefinition Row_11;
        internal RowDefinition Row_12;
        internal RowDefinition Row_13;
        internal RowDefinition Row_14;
        internal RowDefinition Row_15;
        internal RowDefinition Row_16;
        internal RowDefinition Row_17;
        internal WrapPanel wp_TypeName;
        internal TextBox tb_Name;
        internal ComboBox cb_lang;
        /// <summary>
        /// Besides tb_Pssw, wp_Pssw holds a local "No password" CheckBox that is not kept in a
        /// field. Only its Checked event is handled, with cb_Pssw_Checked.
        /// </summary>
        internal WrapPanel wp_Pssw;
        internal TextBox tb_Pssw;
        internal WrapPanel wp_CharacterPWD;
        internal ComboBox cb_CharacterPWD;
        internal ComboBox cb_Datatime;
        internal WrapPanel wp_CloudStorage;
        internal ComboBox cb_CloudStorageMode;
        internal WrapPanel wp_light;
        internal WrapPanel wp_light_1;
        /// <summary>
        /// Each of these ten radio buttons gets a Tag string from the lightTags array, matched by
        /// position. rb_light002 has its own Checked handler and also an Unloaded handler. All the
        /// others share rb_light001_Checked, and rb_light010 also handles Unchecked.
        /// </summary>
        internal RadioButton rb_light001;
        internal RadioButton rb_light002;
        internal RadioButton rb_light003;
        internal RadioButton rb_light004;
        internal RadioButton rb_light005;
        internal RadioButton rb_light006;
        internal RadioButton rb_light007;
        internal RadioButton rb_light008;
        internal RadioButton rb_light009;
        internal RadioButton rb_light010;
        internal WrapPanel wp_LedCfg;
        internal TextBox tb_Light001;
        internal TextBox tb_Light002;
        internal WrapPanel wp_lightSet;
        internal ComboBox cb_light001;
        internal WrapPanel wp_lightSet_2;
        internal ComboBox cb_light002;
        internal WrapPanel wp_DoubleLightSelfCheckTime;
        internal TextBox tb_DoubleLightSelfCheckTime;
        internal WrapPanel wp_nVarwhiteBrightness;
        internal TextBox tb_nVarwhiteBrightness;
        internal WrapPanel wp_light_black;
        internal ComboBox cb_light_black;
        internal WrapPanel wp_nVarwhiteBrightness_AOV;
        internal ComboBox cb_nVarwhiteBrightness_AOV;
        internal WrapPanel wp_TF;
        internal ComboBox cb_IF001;
        internal ComboBox cb_IF002;
        internal WrapPanel wp_TF_1;
        internal WrapPanel wp_TF_1_1;
        internal ComboBox cb_IF003;
        internal WrapPanel wp_TF_1_2;
        internal ComboBox cb_IF004;
        internal WrapPanel wp_TF_2;
        internal ComboBox cb_IF005;
        internal WrapPanel wp_TF_2_1;
        internal ComboBox cb_IF006;
        internal WrapPanel wp_TF_2_2;
        internal ComboBox cb_IF007;
        internal WrapPanel wp_alarm;
        internal ComboBox cb_alarm000;
        internal ComboBox cb_alarm001;
        internal TextBox tb_alarm002;
        internal WrapPanel wp_share;
        internal WrapPanel wp_share1;
        internal WrapPanel wp_share1_1;
        internal ComboBox cb_share;
        internal WrapPanel wp_share1_2;
        internal ComboBox cb_SupportCloudStorage;
        internal WrapPanel wp_share1_3;
        internal ComboBox cb_SupportCloudUpgrade;
        internal WrapPanel wp_share2;
        internal TextBox tb_APPData;
        internal WrapPanel wp_OsdV2Text00;
        internal CheckBox cb_BMPOsdV2Text00;
        internal WrapPanel wp_OsdV2Text00_Size;
        internal ComboBox tb_FontSize;
        internal TextBox tb_OsdV2Text00;
        internal WrapPanel wp_IsSupportAlternateResetButton;
        internal ComboBox cb_IsSupportAlternateResetButton;
        internal WrapPanel wp_CustomVersionInfo;
        internal TextBox tb_CustomVersionInfo;
        internal WrapPanel wp_WaterMarkingImageEnable;
        internal ComboBox cb_aterMarkingImageEnable;
        internal WrapPanel wp_IsSupportShowDetectArea;
        internal ComboBox cb_UI003;
        internal WrapPanel wp_Power;
        internal WrapPanel wp_Power1;
        internal ComboBox cb_Power001;
        internal WrapPanel wp_Power2;
        internal ComboBox cb_Broad001;
        internal WrapPanel wp_Power3;
        internal ComboBox cb_UI004;
        internal WrapPanel wp_OpenWiredInBindCard;
        internal ComboBox cb_OpenWiredInBindCard;
        internal WrapPanel wp_CloseReduce;
        internal ComboBox cb_CloseReduce001;
        internal WrapPanel wp_AF;
        internal ComboBox cb_AF001;
        internal ComboBox cb_AF002;
        /// <summary>
        /// cb_OTASvr is placed in row 12 directly, without a WrapPanel, next to wp_AF. It has both
        /// Checked and Unchecked handlers.
        /// </summary>
        internal CheckBox cb_OTASvr;
        internal WrapPanel wp_SolarEnergy;
        internal ComboBox cb_BatVol;
        internal WrapPanel wp_Frame;
        internal ComboBox cb_Frame;
        internal WrapPanel wp_AOV;
        internal ComboBox cb_workMode;
        internal TextBox tb_EnergyConserThre;
        /// <summary>
        /// grid_PTZ holds a single StackPanel with sixteen panels in a fixed top-to-bottom order,
        /// from wp_Install to wp_SupportClould. The whole grid fills row 14 of grid_Parameter.
        /// </summary>
        internal Grid grid_PTZ;
        internal WrapPanel wp_Install;
        internal ComboBox cb_PTZ002;
        internal WrapPanel wp_MoreInstall;
        internal WrapPanel wp_MoreInstall1;
        internal CheckBox cb_more_ck;
        internal ComboBox cb_more_PTZ001;
        internal TextBlock tb_more_PTZ002;
        internal ComboBox cb_more_PTZ002;
        internal WrapPanel wp_MoreInstal2;
        internal TextBlock tb_more_PTZ_track;
        internal ComboBox cb_more_PTZ_track;
        internal WrapPanel wp_MoreInstall_1;
        internal WrapPanel wp_MoreInstal3;
        internal ComboBox cb_UI001_1;
        internal ComboBox cb_UI001;
        internal WrapPanel wp_MoreInstal4;
        internal TextBlock tb_UI002;
        internal ComboBox cb_UI002;
        internal WrapPanel wp_CameraZoom;
        internal ComboBox cb_CameraZoom;
        internal WrapPanel wp_CameraSupportZoom;
        internal ComboBox cb_CameraSupportZoom;
        internal TextBlock Tb_PTZH;
        internal WrapPanel WP_PTZH1;
        internal ComboBox cb_PTZ001;
        internal WrapPanel WP_PTZH2;
        /// <summary>
        /// tb_PTZ0101Max, tb_PTZ0101 and tb_PTZ0102 share tb_PTZ0101_LostFocus.
        /// </summary>
        internal TextBox tb_PTZ0101Max;
        internal TextBox tb_PTZ0101;
        internal TextBox tb_PTZ0102;
        internal WrapPanel WP_PTZH3;
        /// <summary>
        /// tb_PTZ0201 and tb_PTZ0202 are each followed by a local "Max..." button, wired to
        /// MaxSt_Click_1 and MaxSt_Click_2 in that order.
        /// </summary>
        internal TextBox tb_PTZ0201;
        internal TextBox tb_PTZ0202;
        internal WrapPanel wp_UserVMaxStep;
        /// <summary>
        /// tb_PTZ0203 uses tb_PTZ0301_LostFocus, the same handler as tb_PTZ0301 and tb_PTZ0302.
        /// </summary>
        internal TextBox tb_PTZ0203;
        internal WrapPanel WP_PTZH4;
        internal TextBox tb_PTZ0301;
        internal TextBox tb_PTZ0302;
        internal WrapPanel WP_PTZH5;
        internal ComboBox cb_PTZ003;
        internal ComboBox cb_PTZ004;
        internal WrapPanel wp_IsSupportVertical;
        internal WrapPanel wp_PTZ005;
        internal ComboBox cb_PTZ005;
        internal WrapPanel wp_IsSupportVertical2;
        internal ComboBox cb_PTZ006;
        internal WrapPanel wp_Round;
        internal WrapPanel wp_Round_1;
        internal ComboBox cb_Round;
        internal WrapPanel wp_Round_2;
        internal ComboBox cb_RoundTime;
        internal WrapPanel wp_SupportClould;
        internal ComboBox cb_ShieldSupport;
        internal TextBox tb_UserVMinStep;
        internal TextBox tb_ShieldPosition;
        /// <summary>
        /// G_MAhttpSet stacks cb_MAhttpSet above G_httpSet. G_httpSet holds all ten HTTP controls
        /// in one WrapPanel.
        /// </summary>
        internal Grid G_MAhttpSet;
        internal CheckBox cb_MAhttpSet;
        internal Grid G_httpSet;
        internal CheckBox cb_hEnable;
        internal ComboBox cb_hagreement;
        internal TextBox tb_hserver;
        internal TextBox tb_Url;
        /// <summary>
        /// tb_hport and tb_hovertime are numeric boxes created with a null LostFocus handler, so no
        /// LostFocus handler is attached to them.
        /// </summary>
        internal TextBox tb_hport;
        internal ComboBox cb_hAuthentication;
        internal TextBox tb_hhsecretkey;
        internal TextBox tb_hToken;
        internal TextBox tb_hovertime;
        internal ComboBox cb_hregistration;
        /// <summary>
        /// cb_AFSet fills row 16 on its own, directly above Grid_AF_PTZ in row 17.
        /// </summary>
        internal CheckBox cb_AFSet;
        internal Grid Grid_AF_PTZ;
        /// <summary>
        /// Rows 0 to 3 of Grid_AF_PTZ hold the cruise start, cruise stop, track start and track
        /// stop sets, and row 4 holds WP_DZoom_001.
        /// </summary>
        internal RowDefinition Grid_AF_PTZ_Row00;
        internal RowDefinition Grid_AF_PTZ_Row01;
        internal RowDefinition Grid_AF_PTZ_Row02;
        internal RowDefinition Grid_AF_PTZ_Row03;
        internal RowDefinition Grid_AF_PTZ_Row04;
        internal RowDefinition Grid_AF_PTZ_Row05;
        /// <summary>
        /// In each set of six, _0 is a CheckBox, _2 and _4 are ComboBoxes, and _1, _3 and _5 are
        /// numeric text boxes. _1 and _3 use tb_PTZ_CruiseStart_1_LostFocus, and _5 uses
        /// tb_PTZ_CruiseStart_5_LostFocus.
        /// </summary>
        internal CheckBox tb_PTZ_CruiseStart_0;
        internal TextBox tb_PTZ_CruiseStart_1;
        internal ComboBox cb_PTZ_CruiseStart_2;
        internal TextBox tb_PTZ_CruiseStart_3;
        internal ComboBox cb_PTZ_CruiseStart_4;
        internal TextBox tb_PTZ_CruiseStart_5;
        internal CheckBox tb_PTZ_CruiseStop_0;
        internal TextBox tb_PTZ_CruiseStop_1;
        internal ComboBox cb_PTZ_CruiseStop_2;
        internal TextBox tb_PTZ_CruiseStop_3;
        internal ComboBox cb_PTZ_CruiseStop_4;
        internal TextBox tb_PTZ_CruiseStop_5;
        internal CheckBox tb_PTZ_TrackStart_0;
        internal TextBox tb_PTZ_TrackStart_1;
        internal ComboBox cb_PTZ_TrackStart_2;
        internal TextBox tb_PTZ_TrackStart_3;
        internal ComboBox cb_PTZ_TrackStart_4;
        internal TextBox tb_PTZ_TrackStart_5;
        internal CheckBox tb_PTZ_TrackStop_0;
        internal TextBox tb_PTZ_TrackStop_1;
        internal ComboBox cb_PTZ_TrackStop_2;
        internal TextBox tb_PTZ_TrackStop_3;
        internal ComboBox cb_PTZ_TrackStop_4;
        internal TextBox tb_PTZ_TrackStop_5;
        internal WrapPanel WP_DZoom_001;
        internal TextBox tb_DZoomMax;
        internal TextBox tb_DZoomCustom_1;
        internal TextBox tb_DZoomCustom_2;
        /// <summary>
        /// In the bottom-right panel the order is the local INI button, then Clear, Read and Save.
        /// </summary>
        internal ButtonEx btx_clear;
        internal ButtonEx btx_Read;
        internal ButtonEx btx_Save;
        #endregion

        #region 界面布局
        /// <summary>
        /// 创建界面控件并绑定事件
        /// </summary>
        private void InitializeComponent()
        {
            this.Loaded += UserControl_Loaded;
            this.IsVisibleChanged += UserControl_IsVisibleChanged;

            //自定义类型
            this.cb_CustomType1 = new ComboBox();
            this.cb_CustomType1.SelectionChanged += cb_CustomType1_SelectionChanged;
            this.cb_CustomType2 = new ComboBox();
            this.cb_CustomType2.SelectionChanged += cb_CustomType2_SelectionChanged;

            //参数区域
            this.grid_Parameter = new Grid();
            this.Row_03 = CreateRow();
            this.Row_04 = CreateRow();
            this.Row_05 = CreateRow();
            this.Row_07 = CreateRow();
            this.Row_08 = CreateRow();
            this.Row_09 = CreateRow();
            this.Row_10 = CreateRow();
            this.Row_11 = CreateRow();
            this.Row_12 = CreateRow();
            this.Row_13 = CreateRow();
            this.Row_14 = CreateRow();
            this.Row_15 = CreateRow();
            this.Row_16 = CreateRow();
            this.Row_17 = CreateRow();
            this.grid_Parameter.RowDefinitions.Add(CreateRow());
            this.grid_Parameter.RowDefinitions.Add(CreateRow());
            this.grid_Parameter.RowDefinitions.Add(CreateRow());
            this.grid_Parameter.RowDefinitions.Add(this.Row_03);
            this.grid_Parameter.RowDefinitions.Add(this.Row_04);
            this.grid_Parameter.RowDefinitions.Add(this.Row_05);
            this.grid_Parameter.RowDefinitions.Add(CreateRow());
            this.grid_Parameter.RowDefinitions.Add(this.Row_07);
            this.grid_Parameter.RowDefinitions.Add(this.Row_08);
            this.grid_Parameter.RowDefinitions.Add(this.Row_09);
            this.grid_Parameter.RowDefinitions.Add(this.Row_10);
            this.grid_Parameter.RowDefinitions.Add(this.Row_11);
            this.grid_Parameter.RowDefinitions.Add(this.Row_12);
            this.grid_Parameter.RowDefinitions.Add(this.Row_13);
            this.grid_Parameter.RowDefinitions.Add(this.Row_14);
            this.grid_Parameter.RowDefinitions.Add(this.Row_15);
            this.grid_Parameter.RowDefinitions.Add(this.Row_16);
            this.grid_Parameter.RowDefinitions.Add(this.Row_17);

            //名称、密码、云存储
            this.tb_Name = new TextBox();
            this.cb_lang = new ComboBox();
            this.wp_TypeName = CreatePanel(this.tb_Name, this.cb_lang);
            this.tb_Pssw = new TextBox();
            CheckBox noPassword = new CheckBox();
            noPassword.Content = "No password";
            noPassword.Checked += cb_Pssw_Checked;
            this.wp_Pssw = CreatePanel(this.tb_Pssw, noPassword);
            this.cb_CharacterPWD = new ComboBox();
            this.cb_Datatime = new ComboBox();
            this.wp_CharacterPWD = CreatePanel(this.cb_CharacterPWD, this.cb_Datatime);
            this.cb_CloudStorageMode = new ComboBox();
            this.wp_CloudStorage = CreatePanel(this.cb_CloudStorageMode);

            //补光灯模式
            this.rb_light001 = new RadioButton();
            this.rb_light001.Checked += rb_light001_Checked;
            this.rb_light002 = new RadioButton();
            this.rb_light002.Checked += rb_light002_Checked;
            this.rb_light002.Unloaded += rb_light002_Unloaded;
            this.rb_light003 = new RadioButton();
            this.rb_light003.Checked += rb_light001_Checked;
            this.rb_light004 = new RadioButton();
            this.rb_light004.Checked += rb_light001_Checked;
            this.rb_light005 = new RadioButton();
            this.rb_light005.Checked += rb_light001_Checked;
            this.rb_light006 = new RadioButton();
            this.rb_light006.Checked += rb_light001_Checked;
            this.rb_light007 = new RadioButton();
            this.rb_light007.Checked += rb_light001_Checked;
            this.rb_light008 = new RadioButton();
            this.rb_light008.Checked += rb_light001_Checked;
            this.rb_light009 = new RadioButton();
            this.rb_light009.Checked += rb_light001_Checked;
            this.rb_light010 = new RadioButton();
            this.rb_light010.Checked += rb_light001_Checked;
            this.rb_light010.Unchecked += rb_light010_Unchecked;
            // The Checked handlers read the light board type from Tag (the values ReadFile maps back).
            string[] lightTags = { "6", "1", "4", "7", "12", "3", "11", "4", "3", "13" };
            RadioButton[] lights = { this.rb_light001, this.rb_light002, this.rb_light003, this.rb_light004, this.rb_light005,
                this.rb_light006, this.rb_light007, this.rb_light008, this.rb_light009, this.rb_light010 };
            for (int i = 0; i < lights.Length; i++)
            {
                lights[i].Tag = lightTags[i];
            }
            this.wp_light_1 = CreatePanel(this.rb_light001, this.rb_light002, this.rb_light003, this.rb_light004, this.rb_light005,
                this.rb_light006, this.rb_light007, this.rb_light008, this.rb_light009, this.rb_light010);
            this.wp_light = CreatePanel(this.wp_light_1);

            this.tb_Light001 = CreateNumericTextBox(tb_Light001_LostFocus);
            this.tb_Light002 = CreateNumericTextBox(tb_Light001_LostFocus);
            this.wp_LedCfg = CreatePanel(this.tb_Light001, this.tb_Light002);

            this.cb_light001 = new ComboBox();
            this.cb_light001.SelectionChanged += cb_light001_SelectionChanged;
            this.wp_lightSet = CreatePanel(this.cb_light001);
            this.cb_light002 = new ComboBox();
            this.wp_lightSet_2 = CreatePanel(this.cb_light002);
            this.tb_DoubleLightSelfCheckTime = CreateNumericTextBox(tb_DoubleLightSelfCheckTime_LostFocus);
            this.tb_DoubleLightSelfCheckTime.PreviewTextInput += tb_DoubleLightSelfCheckTime_PreviewTextInput;
            this.tb_DoubleLightSelfCheckTime.PreviewKeyDown += tb_DoubleLightSelfCheckTime_PreviewKeyDown;
            this.wp_DoubleLightSelfCheckTime = CreatePanel(this.tb_DoubleLightSelfCheckTime);

            this.tb_nVarwhiteBrightness = CreateNumericTextBox(tb_nVarwhiteBrightness_LostFocus);
            this.wp_nVarwhiteBrightness = CreatePanel(this.tb_nVarwhiteBrightness);
            this.cb_light_black = new ComboBox();
            this.cb_light_black.SelectionChanged += cb_light_black_SelectionChanged;
            this.wp_light_black = CreatePanel(this.cb_light_black);
            this.cb_nVarwhiteBrightness_AOV = new ComboBox();
            this.wp_nVarwhiteBrightness_AOV = CreatePanel(this.cb_nVarwhiteBrightness_AOV);

            //画面翻转
            this.cb_IF001 = new ComboBox();
            this.cb_IF002 = new ComboBox();
            this.wp_TF = CreatePanel(this.cb_IF001, this.cb_IF002);
            this.cb_IF003 = new ComboBox();
            this.wp_TF_1_1 = CreatePanel(this.cb_IF003);
            this.cb_IF004 = new ComboBox();
            this.wp_TF_1_2 = CreatePanel(this.cb_IF004);
            this.wp_TF_1 = CreatePanel(this.wp_TF_1_1, this.wp_TF_1_2);
            this.cb_IF005 = new ComboBox();
            this.cb_IF006 = new ComboBox();
            this.wp_TF_2_1 = CreatePanel(this.cb_IF006);
            this.cb_IF007 = new ComboBox();
            this.wp_TF_2_2 = CreatePanel(this.cb_IF007);
            this.wp_TF_2 = CreatePanel(this.cb_IF005, this.wp_TF_2_1, this.wp_TF_2_2);

            //报警
            this.cb_alarm000 = new ComboBox();
            this.cb_alarm001 = new ComboBox();
            this.tb_alarm002 = CreateNumericTextBox(tb_alarm002_LostFocus);
            this.wp_alarm = CreatePanel(this.cb_alarm000, this.cb_alarm001, this.tb_alarm002);

            //分享、云存储、云升级
            this.cb_share = new ComboBox();
            this.wp_share1_1 = CreatePanel(this.cb_share);
            this.cb_SupportCloudStorage = new ComboBox();
            this.wp_share1_2 = CreatePanel(this.cb_SupportCloudStorage);
            this.cb_SupportCloudUpgrade = new ComboBox();
            this.wp_share1_3 = CreatePanel(this.cb_SupportCloudUpgrade);
            this.wp_share1 = CreatePanel(this.wp_share1_1, this.wp_share1_2, this.wp_share1_3);
            this.tb_APPData = new TextBox();
            this.wp_share2 = CreatePanel(this.tb_APPData);
            this.wp_share = CreatePanel(this.wp_share1, this.wp_share2);

            //OSD
            this.cb_BMPOsdV2Text00 = new CheckBox();
            this.cb_BMPOsdV2Text00.Click += cb_BMPOsdV2Text00_Click;
            this.tb_FontSize = new ComboBox();
            this.wp_OsdV2Text00_Size = CreatePanel(this.tb_FontSize);
            this.tb_OsdV2Text00 = new TextBox();
            this.tb_OsdV2Text00.PreviewKeyDown += tb_OsdV2Text00_PreviewKeyDown;
            this.wp_OsdV2Text00 = CreatePanel(this.cb_BMPOsdV2Text00, this.wp_OsdV2Text00_Size, this.tb_OsdV2Text00);

            //常用设置
            this.cb_IsSupportAlternateResetButton = new ComboBox();
            this.wp_IsSupportAlternateResetButton = CreatePanel(this.cb_IsSupportAlternateResetButton);
            this.tb_CustomVersionInfo = new TextBox();
            this.wp_CustomVersionInfo = CreatePanel(this.tb_CustomVersionInfo);
            this.cb_aterMarkingImageEnable = new ComboBox();
            this.wp_WaterMarkingImageEnable = CreatePanel(this.cb_aterMarkingImageEnable);
            this.cb_UI003 = new ComboBox();
            this.wp_IsSupportShowDetectArea = CreatePanel(this.cb_UI003);

            this.cb_Power001 = new ComboBox();
            this.wp_Power1 = CreatePanel(this.cb_Power001);
            this.cb_Broad001 = new ComboBox();
            this.wp_Power2 = CreatePanel(this.cb_Broad001);
            this.cb_UI004 = new ComboBox();
            this.wp_Power3 = CreatePanel(this.cb_UI004);
            this.wp_Power = CreatePanel(this.wp_Power1, this.wp_Power2, this.wp_Power3);
            this.cb_OpenWiredInBindCard = new ComboBox();
            this.wp_OpenWiredInBindCard = CreatePanel(this.cb_OpenWiredInBindCard);
            this.cb_CloseReduce001 = new ComboBox();
            this.wp_CloseReduce = CreatePanel(this.cb_CloseReduce001);

            //安防、OTA
            this.cb_AF001 = new ComboBox();
            this.cb_AF001.SelectionChanged += cb_AF001_SelectionChanged;
            this.cb_AF002 = new ComboBox();
            this.wp_AF = CreatePanel(this.cb_AF001, this.cb_AF002);
            this.cb_OTASvr = new CheckBox();
            this.cb_OTASvr.Checked += cb_OTASvr_Checked;
            this.cb_OTASvr.Unchecked += cb_OTASvr_Unchecked;

            //太阳能、帧率、AOV
            this.cb_BatVol = new ComboBox();
            this.wp_SolarEnergy = CreatePanel(this.cb_BatVol);
            this.cb_Frame = new ComboBox();
            this.wp_Frame = CreatePanel(this.cb_Frame);
            this.cb_workMode = new ComboBox();
            this.tb_EnergyConserThre = CreateNumericTextBox(tb_EnergyConserThre_LostFocus);
            this.wp_AOV = CreatePanel(this.cb_workMode, this.tb_EnergyConserThre);

            //云台设置
            this.cb_PTZ002 = new ComboBox();
            this.wp_Install = CreatePanel(this.cb_PTZ002);

            this.cb_more_ck = new CheckBox();
            this.cb_more_ck.Click += cb_more_ck_Click;
            this.cb_more_PTZ001 = new ComboBox();
            this.tb_more_PTZ002 = new TextBlock();
            this.cb_more_PTZ002 = new ComboBox();
            this.wp_MoreInstall1 = CreatePanel(this.cb_more_ck, this.cb_more_PTZ001, this.tb_more_PTZ002, this.cb_more_PTZ002);
            this.tb_more_PTZ_track = new TextBlock();
            this.cb_more_PTZ_track = new ComboBox();
            this.wp_MoreInstal2 = CreatePanel(this.tb_more_PTZ_track, this.cb_more_PTZ_track);
            this.wp_MoreInstall = CreatePanel(this.wp_MoreInstall1, this.wp_MoreInstal2);

            this.cb_UI001_1 = new ComboBox();
            this.cb_UI001 = new ComboBox();
            this.wp_MoreInstal3 = CreatePanel(this.cb_UI001_1, this.cb_UI001);
            this.tb_UI002 = new TextBlock();
            this.cb_UI002 = new ComboBox();
            this.wp_MoreInstal4 = CreatePanel(this.tb_UI002, this.cb_UI002);
            this.wp_MoreInstall_1 = CreatePanel(this.wp_MoreInstal3, this.wp_MoreInstal4);

            this.cb_CameraZoom = new ComboBox();
            this.wp_CameraZoom = CreatePanel(this.cb_CameraZoom);
            this.cb_CameraSupportZoom = new ComboBox();
            this.wp_CameraSupportZoom = CreatePanel(this.cb_CameraSupportZoom);

            this.Tb_PTZH = new TextBlock();
            this.cb_PTZ001 = new ComboBox();
            this.cb_PTZ001.SelectionChanged += cb_PTZ001_SelectionChanged;
            this.WP_PTZH1 = CreatePanel(this.cb_PTZ001);

            this.tb_PTZ0101Max = CreateNumericTextBox(tb_PTZ0101_LostFocus);
            this.tb_PTZ0101 = CreateNumericTextBox(tb_PTZ0101_LostFocus);
            this.tb_PTZ0102 = CreateNumericTextBox(tb_PTZ0101_LostFocus);
            this.WP_PTZH2 = CreatePanel(this.tb_PTZ0101Max, this.tb_PTZ0101, this.tb_PTZ0102);

            this.tb_PTZ0201 = CreateNumericTextBox(tb_PTZ0201_LostFocus);
            ButtonEx maxStepButton1 = new ButtonEx();
            maxStepButton1.Content = "Max...";
            maxStepButton1.Click += MaxSt_Click_1;
            this.tb_PTZ0202 = CreateNumericTextBox(tb_PTZ0201_LostFocus);
            ButtonEx maxStepButton2 = new ButtonEx();
            maxStepButton2.Content = "Max...";
            maxStepButton2.Click += MaxSt_Click_2;
            this.WP_PTZH3 = CreatePanel(this.tb_PTZ0201, maxStepButton1, this.tb_PTZ0202, maxStepButton2);

            this.tb_PTZ0203 = CreateNumericTextBox(tb_PTZ0301_LostFocus);
            this.wp_UserVMaxStep = CreatePanel(this.tb_PTZ0203);

            this.tb_PTZ0301 = CreateNumericTextBox(tb_PTZ0301_LostFocus);
            this.tb_PTZ0302 = CreateNumericTextBox(tb_PTZ0301_LostFocus);
            this.WP_PTZH4 = CreatePanel(this.tb_PTZ0301, this.tb_PTZ0302);

            this.cb_PTZ003 = new ComboBox();
            this.cb_PTZ004 = new ComboBox();
            this.WP_PTZH5 = CreatePanel(this.cb_PTZ003, this.cb_PTZ004);

            this.cb_PTZ005 = new ComboBox();
            this.wp_PTZ005 = CreatePanel(this.cb_PTZ005);
            this.wp_IsSupportVertical = CreatePanel(this.wp_PTZ005);
            this.cb_PTZ006 = new ComboBox();
            this.wp_IsSupportVertical2 = CreatePanel(this.cb_PTZ006);

            this.cb_Round = new ComboBox();
            this.wp_Round_1 = CreatePanel(this.cb_Round);
            this.cb_RoundTime = new ComboBox();
            this.wp_Round_2 = CreatePanel(this.cb_RoundTime);
            this.wp_Round = CreatePanel(this.wp_Round_1, this.wp_Round_2);

            this.cb_ShieldSupport = new ComboBox();
            this.tb_UserVMinStep = CreateNumericTextBox(tb_UserVMinStep_LostFocus);
            this.tb_ShieldPosition = CreateNumericTextBox(tb_ShieldPosition_LostFocus);
            this.wp_SupportClould = CreatePanel(this.cb_ShieldSupport, this.tb_UserVMinStep, this.tb_ShieldPosition);

            this.grid_PTZ = new Grid();
            StackPanel ptzPanel = new StackPanel();
            ptzPanel.Children.Add(this.wp_Install);
            ptzPanel.Children.Add(this.wp_MoreInstall);
            ptzPanel.Children.Add(this.wp_MoreInstall_1);
            ptzPanel.Children.Add(this.wp_CameraZoom);
            ptzPanel.Children.Add(this.wp_CameraSupportZoom);
            ptzPanel.Children.Add(this.Tb_PTZH);
            ptzPanel.Children.Add(this.WP_PTZH1);
            ptzPanel.Children.Add(this.WP_PTZH2);
            ptzPanel.Children.Add(this.WP_PTZH3);
            ptzPanel.Children.Add(this.wp_UserVMaxStep);
            ptzPanel.Children.Add(this.WP_PTZH4);
            ptzPanel.Children.Add(this.WP_PTZH5);
            ptzPanel.Children.Add(this.wp_IsSupportVertical);
            ptzPanel.Children.Add(this.wp_IsSupportVertical2);
            ptzPanel.Children.Add(this.wp_Round);
            ptzPanel.Children.Add(this.wp_SupportClould);
            this.grid_PTZ.Children.Add(ptzPanel);

            //HTTP认证
            this.cb_MAhttpSet = new CheckBox();
            this.cb_MAhttpSet.Checked += CheckBox_Checked;
            this.cb_MAhttpSet.Unchecked += CheckBox_Unchecked;
            this.cb_hEnable = new CheckBox();
            this.cb_hagreement = new ComboBox();
            this.tb_hserver = new TextBox();
            this.tb_Url = new TextBox();
            this.tb_hport = CreateNumericTextBox(null);
            this.cb_hAuthentication = new ComboBox();
            this.tb_hhsecretkey = new TextBox();
            this.tb_hToken = new TextBox();
            this.tb_hovertime = CreateNumericTextBox(null);
            this.cb_hregistration = new ComboBox();
            this.G_httpSet = new Grid();
            this.G_httpSet.Children.Add(CreatePanel(this.cb_hEnable, this.cb_hagreement, this.tb_hserver, this.tb_Url, this.tb_hport,
                this.cb_hAuthentication, this.tb_hhsecretkey, this.tb_hToken, this.tb_hovertime, this.cb_hregistration));
            this.G_MAhttpSet = new Grid();
            StackPanel httpPanel = new StackPanel();
            httpPanel.Children.Add(this.cb_MAhttpSet);
            httpPanel.Children.Add(this.G_httpSet);
            this.G_MAhttpSet.Children.Add(httpPanel);

            //AF安防参数设置
            this.cb_AFSet = new CheckBox();
            this.cb_AFSet.Checked += cb_AFSet_Checked;
            this.cb_AFSet.Unchecked += cb_AFSet_Unchecked;

            this.tb_PTZ_CruiseStart_0 = new CheckBox();
            this.tb_PTZ_CruiseStart_1 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_CruiseStart_2 = new ComboBox();
            this.tb_PTZ_CruiseStart_3 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_CruiseStart_4 = new ComboBox();
            this.tb_PTZ_CruiseStart_5 = CreateNumericTextBox(tb_PTZ_CruiseStart_5_LostFocus);

            this.tb_PTZ_CruiseStop_0 = new CheckBox();
            this.tb_PTZ_CruiseStop_1 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_CruiseStop_2 = new ComboBox();
            this.tb_PTZ_CruiseStop_3 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_CruiseStop_4 = new ComboBox();
            this.tb_PTZ_CruiseStop_5 = CreateNumericTextBox(tb_PTZ_CruiseStart_5_LostFocus);

            this.tb_PTZ_TrackStart_0 = new CheckBox();
            this.tb_PTZ_TrackStart_1 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_TrackStart_2 = new ComboBox();
            this.tb_PTZ_TrackStart_3 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_TrackStart_4 = new ComboBox();
            this.tb_PTZ_TrackStart_5 = CreateNumericTextBox(tb_PTZ_CruiseStart_5_LostFocus);

            this.tb_PTZ_TrackStop_0 = new CheckBox();
            this.tb_PTZ_TrackStop_1 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_TrackStop_2 = new ComboBox();
            this.tb_PTZ_TrackStop_3 = CreateNumericTextBox(tb_PTZ_CruiseStart_1_LostFocus);
            this.cb_PTZ_TrackStop_4 = new ComboBox();
            this.tb_PTZ_TrackStop_5 = CreateNumericTextBox(tb_PTZ_CruiseStart_5_LostFocus);

            this.tb_DZoomMax = CreateNumericTextBox(tb_DZoomMax_LostFocus);
            this.tb_DZoomCustom_1 = CreateNumericTextBox(tb_DZoomCustom_1_LostFocus);
            this.tb_DZoomCustom_2 = CreateNumericTextBox(tb_DZoomCustom_2_LostFocus);
            this.WP_DZoom_001 = CreatePanel(this.tb_DZoomMax, this.tb_DZoomCustom_1, this.tb_DZoomCustom_2);

            this.Grid_AF_PTZ = new Grid();
            this.Grid_AF_PTZ_Row00 = CreateRow();
            this.Grid_AF_PTZ_Row01 = CreateRow();
            this.Grid_AF_PTZ_Row02 = CreateRow();
            this.Grid_AF_PTZ_Row03 = CreateRow();
            this.Grid_AF_PTZ_Row04 = CreateRow();
            this.Grid_AF_PTZ_Row05 = CreateRow();
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row00);
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row01);
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row02);
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row03);
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row04);
            this.Grid_AF_PTZ.RowDefinitions.Add(this.Grid_AF_PTZ_Row05);
            PlaceInRow(this.Grid_AF_PTZ, 0, this.tb_PTZ_CruiseStart_0, this.tb_PTZ_CruiseStart_1, this.cb_PTZ_CruiseStart_2,
                this.tb_PTZ_CruiseStart_3, this.cb_PTZ_CruiseStart_4, this.tb_PTZ_CruiseStart_5);
            PlaceInRow(this.Grid_AF_PTZ, 1, this.tb_PTZ_CruiseStop_0, this.tb_PTZ_CruiseStop_1, this.cb_PTZ_CruiseStop_2,
                this.tb_PTZ_CruiseStop_3, this.cb_PTZ_CruiseStop_4, this.tb_PTZ_CruiseStop_5);
            PlaceInRow(this.Grid_AF_PTZ, 2, this.tb_PTZ_TrackStart_0, this.tb_PTZ_TrackStart_1, this.cb_PTZ_TrackStart_2,
                this.tb_PTZ_TrackStart_3, this.cb_PTZ_TrackStart_4, this.tb_PTZ_TrackStart_5);
            PlaceInRow(this.Grid_AF_PTZ, 3, this.tb_PTZ_TrackStop_0, this.tb_PTZ_TrackStop_1, this.cb_PTZ_TrackStop_2,
                this.tb_PTZ_TrackStop_3, this.cb_PTZ_TrackStop_4, this.tb_PTZ_TrackStop_5);
            PlaceInRow(this.Grid_AF_PTZ, 4, this.WP_DZoom_001);

            //参数区域行
            PlaceInRow(this.grid_Parameter, 0, this.wp_TypeName);
            PlaceInRow(this.grid_Parameter, 1, this.wp_Pssw, this.wp_CharacterPWD);
            PlaceInRow(this.grid_Parameter, 2, this.wp_CloudStorage);
            PlaceInRow(this.grid_Parameter, 3, this.wp_light, this.wp_LedCfg);
            PlaceInRow(this.grid_Parameter, 4, this.wp_lightSet, this.wp_lightSet_2, this.wp_DoubleLightSelfCheckTime);
            PlaceInRow(this.grid_Parameter, 5, this.wp_nVarwhiteBrightness, this.wp_light_black, this.wp_nVarwhiteBrightness_AOV);
            PlaceInRow(this.grid_Parameter, 6, this.wp_TF, this.wp_TF_1, this.wp_TF_2);
            PlaceInRow(this.grid_Parameter, 7, this.wp_alarm);
            PlaceInRow(this.grid_Parameter, 8, this.wp_share);
            PlaceInRow(this.grid_Parameter, 9, this.wp_OsdV2Text00);
            PlaceInRow(this.grid_Parameter, 10, this.wp_IsSupportAlternateResetButton, this.wp_CustomVersionInfo,
                this.wp_WaterMarkingImageEnable, this.wp_IsSupportShowDetectArea);
            PlaceInRow(this.grid_Parameter, 11, this.wp_Power, this.wp_OpenWiredInBindCard, this.wp_CloseReduce);
            PlaceInRow(this.grid_Parameter, 12, this.wp_AF, this.cb_OTASvr);
            PlaceInRow(this.grid_Parameter, 13, this.wp_SolarEnergy, this.wp_Frame, this.wp_AOV);
            PlaceInRow(this.grid_Parameter, 14, this.grid_PTZ);
            PlaceInRow(this.grid_Parameter, 15, this.G_MAhttpSet);
            PlaceInRow(this.grid_Parameter, 16, this.cb_AFSet);
            PlaceInRow(this.grid_Parameter, 17, this.Grid_AF_PTZ);

            //操作按钮
            this.btx_clear = new ButtonEx();
            this.btx_clear.Click += btx_clear_Click;
            this.btx_Read = new ButtonEx();
            this.btx_Read.Click += btx_Read_Click;
            this.btx_Save = new ButtonEx();
            this.btx_Save.Click += btx_Save_Click;
            ButtonEx iniButton = new ButtonEx();
            iniButton.Click += ButtonEx_Click_ini;
            this.btx_clear.Content = "Clear";
            this.btx_Read.Content = "Read";
            this.btx_Save.Content = "Save";
            iniButton.Content = "INI";

            WrapPanel typePanel = CreatePanel(this.cb_CustomType1, this.cb_CustomType2);
            DockPanel.SetDock(typePanel, Dock.Top);

            StackPanel buttonPanel = new StackPanel();
            buttonPanel.Orientation = Orientation.Horizontal;
            buttonPanel.HorizontalAlignment = HorizontalAlignment.Right;
            buttonPanel.Children.Add(iniButton);
            buttonPanel.Children.Add(this.btx_clear);
            buttonPanel.Children.Add(this.btx_Read);
            buttonPanel.Children.Add(this.btx_Save);
            DockPanel.SetDock(buttonPanel, Dock.Bottom);

            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scrollViewer.Content = this.grid_Parameter;

            DockPanel root = new DockPanel();
            root.Children.Add(typePanel);
            root.Children.Add(buttonPanel);
            root.Children.Add(scrollViewer);
            this.Content = root;
        }

        /// <summary>
        /// Auto height makes each row size to its content, so a row whose content takes no space
        /// shrinks to zero height.
        /// </summary>
        private static RowDefinition CreateRow()
        {
            RowDefinition row = new RowDefinition();
            row.Height = GridLength.Auto;
            return row;
        }

        /// <summary>
        /// Children appear in the order they are passed, and the panel wraps to a new line when it
        /// runs out of width. A WPF element can have only one visual parent, so passing a control
        /// that already sits in another panel throws an InvalidOperationException.
        /// </summary>
        private static WrapPanel CreatePanel(params UIElement[] children)
        {
            WrapPanel panel = new WrapPanel();
            foreach (UIElement child in children)
            {
                panel.Children.Add(child);
            }
            return panel;
        }

        /// <summary>
        /// The children go into a vertical StackPanel, so several panels share one grid row, one
        /// under another. The row index should match a RowDefinition already added, because WPF
        /// clamps a larger index to the last row.
        /// </summary>
        private static void PlaceInRow(Grid grid, int row, params UIElement[] children)
        {
            StackPanel rowPanel = new StackPanel();
            foreach (UIElement child in children)
            {
                rowPanel.Children.Add(child);
            }
            Grid.SetRow(rowPanel, row);
            grid.Children.Add(rowPanel);
        }

        /// <summary>
        /// 创建只允许输入数字的文本框
        /// </summary>
        private TextBox CreateNumericTextBox(RoutedEventHandler lostFocus)
        {
            // Every numeric box gets the shared Volt_PreviewTextInput, Volt_PreviewKeyDown and
            // pasting handlers. Handlers a caller adds later, such as those on
            // tb_DoubleLightSelfCheckTime, run after the shared ones because they are registered
            // later.
            TextBox textBox = new TextBox();
            textBox.PreviewTextInput += Volt_PreviewTextInput;
            textBox.PreviewKeyDown += Volt_PreviewKeyDown;
            DataObject.AddPastingHandler(textBox, Volt_Pasting);
            // When lostFocus is null, no LostFocus handler is attached.
            if (lostFocus != null)
            {
                textBox.LostFocus += lostFocus;
            }
            return textBox;
        }
        #endregion
    }
}
