/*
 * Drives the device-type parameter panel of this control: a comma-separated list of six-digit
 * parameter codes from Locator.SetWorkitem.parameterFromDevTypeMGModel decides which option
 * panels, radio buttons and grid rows appear. VisibilityAllBox reads the codes twice. The first
 * pass, through SetOneBoxData, fills the alarm-type list, an extra Light001List entry and the
 * language mode. The second pass, through VisibilityOneBox, reveals the matching controls.
 * CollapedAllBox hides most of what those passes can reveal and zeroes the autofocus grid rows.
 * After the panels are arranged, saved values are reloaded from the general-parameters INI file
 * when isload is set and the file belongs to the same device type.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolCore;
using System.Security.Cryptography;
namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        /// <summary>
        /// 最大行程【最大Tilt步数】
        /// </summary>
        private void MaxSt_Click_1(object sender, RoutedEventArgs e)
        {
            // Opens the motor dialog modally. The Tilt field is overwritten only when the dialog
            // returns true, so closing or cancelling it (false or null) keeps the value already in
            // the box.
            WindowMotor winMOtor = new WindowMotor();//步进电机最大行程考虑误差，增加取步骤属性                                                                                                     
            if (winMOtor.ShowDialog() == true)
            {
                // MaxStep is cast to int before display; if it carries a fraction, the cast
                // truncates it, e.g. 1234.9 becomes "1234".
                tb_PTZ0201.Text = ((int)winMOtor.MaxStep).ToString();
            }
        }
        /// <summary>
        /// 最大行程【最大Pant步数】
        /// </summary>
        private void MaxSt_Click_2(object sender, RoutedEventArgs e)
        {
            // Same flow as the Tilt button, but the result goes to the Pan step field tb_PTZ0202.
            // Each click builds a fresh WindowMotor, so no dialog state carries over between
            // clicks.
            WindowMotor winMOtor = new WindowMotor();//步进电机最大行程考虑误差，增加取步骤属性                                                                                                     
            if (winMOtor.ShowDialog() == true)
            {
                tb_PTZ0202.Text = ((int)winMOtor.MaxStep).ToString();
            }
        }
        #region 20180822增加BMP字符
        private void tb_OsdV2Text00_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// 折叠界面上所有的框
        /// </summary>
        private void CollapedAllBox()
        {
            // Collapses each option panel and radio button one by one. Only controls listed here
            // start hidden, so a panel that VisibilityOneBox shows but this method does not name
            // (for example wp_TF_1_1, wp_UserVMaxStep, wp_PTZ005 or WP_MAhttpSet) keeps whatever
            // visibility it had before.
            wp_TypeName.Visibility = Visibility.Collapsed;
            wp_Datatime.Visibility = Visibility.Collapsed;
            wp_lang.Visibility = Visibility.Collapsed;
            wp_Pssw.Visibility = Visibility.Collapsed;
            wp_CharacterPWD.Visibility = Visibility.Collapsed;
            wp_light.Visibility = Visibility.Collapsed;
            wp_light_1.Visibility = Visibility.Collapsed;
            // rb_light001 to rb_light010 are the light-mode radio buttons that VisibilityOneBox
            // reveals one per code, from 000008 to 000014. Collapsing all ten here means only the
            // current type's codes decide which of them remain.
            rb_light001.Visibility = Visibility.Collapsed;
            rb_light002.Visibility = Visibility.Collapsed;
            rb_light003.Visibility = Visibility.Collapsed;
            rb_light004.Visibility = Visibility.Collapsed;
            rb_light005.Visibility = Visibility.Collapsed;
            rb_light006.Visibility = Visibility.Collapsed;
            rb_light007.Visibility = Visibility.Collapsed;
            rb_light008.Visibility = Visibility.Collapsed;
            rb_light009.Visibility = Visibility.Collapsed;
            rb_light010.Visibility = Visibility.Collapsed;
            wp_LedCfg.Visibility = Visibility.Collapsed;
            wp_lightSet.Visibility = Visibility.Collapsed;
            wp_lightSet_1.Visibility = Visibility.Collapsed;
            wp_lightSet_2.Visibility = Visibility.Collapsed;
            //三光阈值共调时间
            wp_DoubleLightSelfCheckTime.Visibility = Visibility.Collapsed;
            // There are two brightness panels: a plain one revealed by code 000019 and an AOV one
            // revealed by 000075. Both sit under the shared wp_lightSet container.
            wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
            wp_nVarwhiteBrightness_AOV.Visibility = Visibility.Collapsed;
            wp_light_black.Visibility = Visibility.Collapsed;
            wp_light_black_0.Visibility = Visibility.Collapsed;
            wp_CloudStorage.Visibility = Visibility.Collapsed;
            wp_TF.Visibility = Visibility.Collapsed;
            wp_TF_0.Visibility = Visibility.Collapsed;
            wp_TF_1.Visibility = Visibility.Collapsed;
            wp_TF_1_2.Visibility = Visibility.Collapsed;
            wp_TF_2.Visibility = Visibility.Collapsed;
            wp_TF_2_1.Visibility = Visibility.Collapsed;
            wp_TF_2_2.Visibility = Visibility.Collapsed;
            wp_alarm.Visibility = Visibility.Collapsed;
            wp_share.Visibility = Visibility.Collapsed;
            wp_share1.Visibility = Visibility.Collapsed;
            wp_share1_1.Visibility = Visibility.Collapsed;
            wp_share1_2.Visibility = Visibility.Collapsed;
            wp_share1_3.Visibility = Visibility.Collapsed;
            wp_share2.Visibility = Visibility.Collapsed;
            // wp_OsdV2Text00_Size is also collapsed here and is shown again only by
            // cb_BMPOsdV2Text00_Click when the BMP checkbox is ticked. It therefore starts hidden
            // even for types whose codes include 000032.
            wp_OsdV2Text00.Visibility = Visibility.Collapsed;
            cb_BMPOsdV2Text00.Visibility = Visibility.Collapsed;
            wp_OsdV2Text00_Size.Visibility = Visibility.Collapsed;
            wp_CustomVersionInfo.Visibility = Visibility.Collapsed;
            wp_IsSupportAlternateResetButton.Visibility = Visibility.Collapsed;
            //20181211水印
            wp_WaterMarkingImageEnable.Visibility = Visibility.Collapsed;
            wp_IsSupportShowDetectArea.Visibility = Visibility.Collapsed;
            wp_Power.Visibility = Visibility.Collapsed;
            wp_Power1.Visibility = Visibility.Collapsed;
            wp_Power2.Visibility = Visibility.Collapsed;
            wp_Power3.Visibility = Visibility.Collapsed;
            wp_OpenWiredInBindCard.Visibility = Visibility.Collapsed;
            wp_CloseReduce.Visibility = Visibility.Collapsed;
            wp_AF.Visibility = Visibility.Collapsed;
            wp_SolarEnergy.Visibility = Visibility.Collapsed;
            wp_Frame.Visibility = Visibility.Collapsed;
            wp_AOV.Visibility = Visibility.Collapsed;
            wp_Install.Visibility = Visibility.Collapsed;
            wp_MoreInstall.Visibility = Visibility.Collapsed;
            wp_MoreInstall1.Visibility = Visibility.Collapsed;
            wp_MoreInstal2.Visibility = Visibility.Collapsed;
            wp_MoreInstal2_2.Visibility = Visibility.Collapsed;
            wp_MoreInstall_1.Visibility = Visibility.Collapsed;
            wp_MoreInstal3.Visibility = Visibility.Collapsed;
            wp_MoreInstal4.Visibility = Visibility.Collapsed;
            wp_CameraZoom.Visibility = Visibility.Collapsed;
            wp_CameraSupportZoom.Visibility = Visibility.Collapsed;
            //增加新的ptz界面
            wp_Camera_1.Visibility = Visibility.Collapsed;
            WP_PTZH1.Visibility = Visibility.Collapsed;
            WP_PTZH2.Visibility = Visibility.Collapsed;
            WP_PTZH3.Visibility = Visibility.Collapsed;
            WP_PTZH4.Visibility = Visibility.Collapsed;
            WP_PTZH5.Visibility = Visibility.Collapsed;
            wp_IsSupportVertical.Visibility = Visibility.Collapsed;
            wp_IsSupportVertical2.Visibility = Visibility.Collapsed;
            wp_PTZ_LR_1.Visibility = Visibility.Collapsed;
            wp_PTZ_LR_2.Visibility = Visibility.Collapsed;
            WP_PTZH2_LR.Visibility = Visibility.Collapsed;
            WP_PTZH3_LR.Visibility = Visibility.Collapsed;
            WP_PTZH5_L.Visibility = Visibility.Collapsed;
            WP_PTZH5_R.Visibility = Visibility.Collapsed;
            wp_Round.Visibility = Visibility.Collapsed;
            wp_Round_1.Visibility = Visibility.Collapsed;
            wp_Round_2.Visibility = Visibility.Collapsed;
            wp_SupportClould.Visibility = Visibility.Collapsed;
            // The http and autofocus checkboxes are both hidden and unticked, so a tick left from
            // the previous device type is not carried into the new one. cb_MAhttpSet is revealed
            // again only by code 000071 under a zh-CN UI.
            cb_MAhttpSet.Visibility = Visibility.Collapsed;
            G_httpSet.Visibility = Visibility.Collapsed;
            cb_AFSet.Visibility = Visibility.Collapsed;
            cb_MAhttpSet.IsChecked = false;
            cb_AFSet.IsChecked = false;
            //马达
            wp_PTZ_MotorType.Visibility = Visibility.Collapsed;
            wp_PTZ_MotorHType.Visibility = Visibility.Collapsed;
            wp_PTZ_MotorVType.Visibility = Visibility.Collapsed;
            //聚焦类型
            Grid_AF_PTZ_Row00.Height = new GridLength(0);
            Grid_AF_PTZ_Row01.Height = new GridLength(0);
            Grid_AF_PTZ_Row02.Height = new GridLength(0);
            Grid_AF_PTZ_Row03.Height = new GridLength(0);
            Grid_AF_PTZ_Row04.Height = new GridLength(0);
            Grid_AF_PTZ_Row05.Height = new GridLength(0);
            wp_ONVIF_ODM.Visibility = Visibility.Collapsed;
            //辅助功能
            wp_FunctionFullType.Visibility = Visibility.Collapsed;
            //设置分割
            WP_Set_LR.Visibility = Visibility.Collapsed;
            //增加指示灯
            wp_SupportIndicatoLight.Visibility = Visibility.Collapsed;
            // WP_Set_LR_1 follows the current cb_Set_LR selection instead of simply being hidden.
            // It is visible only when the selected value's text is exactly "1", and collapsed when
            // nothing is selected or any other value is chosen.
            if (cb_Set_LR.SelectedValue != null && cb_Set_LR.SelectedValue.ToString() == "1")
            {
                WP_Set_LR_1.Visibility = Visibility.Visible;
            }
            else
            {
                WP_Set_LR_1.Visibility = Visibility.Collapsed;
            }
            //增加国标车牌地市简称配置
            wp_GloblePlateModel.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Rebuilds the panel for the current device type model; when the model is null, no panel
        /// is touched. Apart from the alarm-type combo and text pair, this method only turns
        /// controls on, so a panel visible before the call stays visible unless something like
        /// CollapedAllBox collapsed it first.
        /// </summary>
        public void VisibilityAllBox()
        {
            if (Locator.SetWorkitem.parameterFromDevTypeMGModel != null)
            {
                // The alarm-type list is emptied and detached from its combo before the first pass
                // refills it, so repeated calls do not pile up entries from earlier device types.
                cb_UI001_1.ItemsSource = null; UI001List_1.Clear();
                TB_typeName.Text = Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypename;
                TB_typeNO.Text = Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID;
                TB_type3.Text = Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType;
                //CustomParameterConfig_xml 界面切换
                //先设置默认值
                string strParameterNos = Locator.SetWorkitem.parameterFromDevTypeMGModel.StrParameter;
                // The language mode defaults to 0 and is switched to 1 only by code 000073 in
                // SetOneBoxData. It must be final before Setlang runs, which is why all codes are
                // scanned in a first pass.
                int langType = 0;
                if (!string.IsNullOrEmpty(strParameterNos))
                {
                    // Codes are matched as exact strings, so the list must contain no spaces.
                    // "000001,000002" matches both codes, while "000001, 000002" yields " 000002",
                    // which hits no case and is ignored.
                    string[] strRes = strParameterNos.Split(',');
                    if (strRes != null)
                    {
                        //重复设置
                        foreach (var parameterNo in strRes)
                        {
                            // The first pass only gathers data (alarm-type entries, the
                            // Light001List entry and the language flag) and changes no visibility.
                            SetOneBoxData(parameterNo, ref langType);
                        }
                    }
                }
                //不同报警类型
                if (UI001List_1.Count == 1)
                {
                    //隐藏下拉框
                    cb_UI001_1.Visibility = Visibility.Collapsed;
                    //设置报警类型
                    tb_UI001.Text = UI001List_1[0].Name;
                    // With exactly one alarm type there is nothing to choose, so its name is shown
                    // as plain text. The combo is still bound and set to index 0 below, so its
                    // SelectedValue matches that single entry.
                    tb_UI001.Visibility = Visibility.Visible;
                }
                else
                {
                    // Zero entries also land here, leaving a visible but empty combo. Two or more
                    // entries give a real choice; this includes duplicates from a code listed
                    // twice, such as 000049 twice.
                    cb_UI001_1.Visibility = Visibility.Visible;
                    tb_UI001.Visibility = Visibility.Collapsed;
                }
                // Binding happens after the visibility switch, in both cases. DisplayMemberPath
                // shows Name, while SelectedValuePath returns Value, e.g. "IsSupportSplitCh1To2".
                cb_UI001_1.ItemsSource = UI001List_1;
                cb_UI001_1.DisplayMemberPath = "Name";
                cb_UI001_1.SelectedValuePath = "Value";
                cb_UI001_1.SelectedIndex = 0;
                //light004-light007显示切换
                if (TB_type3.Text.ToUpper() == "IPC")
                {
                    // This branch requires the type text to equal "IPC" after upper-casing: "ipc"
                    // qualifies but "IPC-2" does not. VisibilityOneBox uses Contains instead, so a
                    // type such as "IPC-2" takes the non-IPC path here yet gets the IPC radio
                    // buttons rb_light007 to rb_light009 there.
                    Showlight001Control("IPC");
                    //PTZ设置
                    ReSetIT003List(3);

                    //设置参数IsSupportZoomTable 4+8
                    CameraSupportZoomList.Clear();
                    // The zoom options are rebuilt from scratch on every IPC call, with Value "1"
                    // for 4X and "2" for 8X, so the list never grows across calls.
                    CameraSupportZoomList.Add(new CategoryInfo() { Name = "4X", Value = "1" });
                    CameraSupportZoomList.Add(new CategoryInfo() { Name = "8X", Value = "2" });
                    // The list object is the same one as before, so ItemsSource is set to null
                    // first to make the combo re-read its items after the Clear and Add calls.
                    cb_CameraSupportZoom.ItemsSource = null;
                    cb_CameraSupportZoom.ItemsSource = CameraSupportZoomList;
                    cb_CameraSupportZoom.DisplayMemberPath = "Name";
                    cb_CameraSupportZoom.SelectedValuePath = "Value";
                    // Index -1 leaves no zoom factor selected, so the user must pick 4X or 8X
                    // explicitly.
                    cb_CameraSupportZoom.SelectedIndex = -1;
                }
                else
                {
                    // Non-IPC types take the other argument set. As in the IPC branch, these calls
                    // run after the first pass, so any Light001List entry for code 000072 is
                    // already present.
                    Showlight001Control("");
                    //PTZ设置
                    ReSetIT003List(2);
                }
                // Setlang receives the mode gathered by the first pass: 1 when code 000073
                // appeared anywhere in the list, otherwise 0.
                Setlang(langType);
                if (!string.IsNullOrEmpty(strParameterNos))
                {
                    // The string is split again for the second pass, so both passes see the same
                    // codes in the same order.
                    string[] strRes = strParameterNos.Split(',');
                    if (strRes != null)
                    {
                        //重复设置
                        foreach (var parameterNo in strRes)
                        {
                            // Visibility is applied code by code in list order. Where two codes
                            // drive the same controls in opposite ways (000003 and 000091 on
                            // TB_lang_1 and TB_lang_2), the later code in the list wins.
                            VisibilityOneBox(parameterNo);
                        }
                    }
                }
            }
            // When isload is true, earlier saved values are loaded back after the panels are
            // arranged, so they land in controls that are already shown.
            if (isload)
            {
                // The path is the detection directory and the general-parameters file name joined
                // by one backslash, e.g. "Dir" and "Gen.ini" give "Dir\Gen.ini".
                string strDevTypePath = ToolCore.INI.newDetectDirOperate + "\\" +
                                        ToolCore.INI.GeneralParameters;
                if (File.Exists(strDevTypePath))
                {
                    // The file records the device type it was saved for, under section TypeS, key
                    // TypeID.
                    string strDevTypeID = INI.ReadIni("TypeS", "TypeID", strDevTypePath);
                    // Saved values are read back only when that ID equals the current model's
                    // DevTypeID, so settings saved for one type are not loaded into another. A
                    // missing file or a null model skips the load.
                    if (Locator.SetWorkitem.parameterFromDevTypeMGModel != null && strDevTypeID == Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID)
                    {
                        ReadFile(strDevTypePath);
                    }
                }
            }
        }
        /// <summary>
        /// 设置Box具体显示
        /// </summary>
        /// <param name="strrParameterNo"></param>
        private void VisibilityOneBox(string strrParameterNo)
        {
            // Reveals the controls for one parameter code. It hides nothing except the two
            // language labels. Codes with no case, as well as 000067 and 000072, leave the panel
            // unchanged.
            switch (strrParameterNo)
            {
                case "000001":
                    //显示设备名称
                    wp_TypeName.Visibility = Visibility.Visible;
                    break;
                case "000002":
                    //打时间戳
                    wp_Datatime.Visibility = Visibility.Visible;
                    break;
                case "000074":
                    wp_CloudStorage.Visibility = Visibility.Visible;
                    break;
                // 000091 and 000003 share wp_lang but show opposite labels: 000091 shows only
                // TB_lang_2, and 000003 shows only TB_lang_1.
                case "000091"://高级版本三语言
                    wp_lang.Visibility = Visibility.Visible;
                    TB_lang_1.Visibility = Visibility.Collapsed;
                    TB_lang_2.Visibility = Visibility.Visible;
                    break;
                case "000003":
                    //界面显示切换
                    wp_lang.Visibility = Visibility.Visible;
                    TB_lang_1.Visibility = Visibility.Visible;
                    TB_lang_2.Visibility = Visibility.Collapsed;
                    break;
                case "000004":
                    //显示用户密码
                    wp_Pssw.Visibility = Visibility.Visible;
                    break;
                case "000005":
                    wp_CharacterPWD.Visibility = Visibility.Visible;
                    break;
                case "000006":
                    //显示灯开关
                    wp_light.Visibility = Visibility.Visible;
                    break;
                case "000007":
                    //显示灯延时
                    wp_light_1.Visibility = Visibility.Visible;
                    break;
                // Each code from 000008 to 000014 shows the light switch and delay panels plus one
                // light-mode radio button. A type listing several of these codes therefore gets
                // several radio choices.
                case "000008":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    rb_light001.Visibility = Visibility.Visible;
                    break;
                case "000009":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    rb_light002.Visibility = Visibility.Visible;
                    break;
                case "000010":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    rb_light003.Visibility = Visibility.Visible;
                    break;
                case "000011":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    // The type is upper-cased before the Contains test, so "ipc" and "IPC-2" both
                    // count as IPC and get rb_light007 where other types get rb_light004. Codes
                    // 000012 and 000013 follow the same split, for 005/008 and 006/009.
                    if (!Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType.ToUpper().Contains("IPC"))
                    {
                        rb_light004.Visibility = Visibility.Visible;
                    }
                    else
                        rb_light007.Visibility = Visibility.Visible;
                    break;
                case "000012":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    if (!Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType.ToUpper().Contains("IPC"))
                    {
                        rb_light005.Visibility = Visibility.Visible;
                    }
                    else
                        rb_light008.Visibility = Visibility.Visible;
                    break;
                case "000013":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                   
                        if (!Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType.ToUpper().Contains("IPC"))
                        {
                            rb_light006.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            rb_light009.Visibility = Visibility.Visible;
                        }
                    break;
                case "000014":
                    wp_light.Visibility = Visibility.Visible;
                    wp_light_1.Visibility = Visibility.Visible;
                    rb_light010.Visibility = Visibility.Visible;
                    break;
                // 000015 shows the switch panel and the LED config but not the delay panel
                // wp_light_1, unlike codes 000008 to 000014.
                case "000015":
                    wp_light.Visibility = Visibility.Visible;
                    wp_LedCfg.Visibility = Visibility.Visible;
                    break;
                // Codes 000016 to 000019, 000075 and 000076 all open the shared wp_lightSet
                // container and add one sub-panel each.
                case "000016":
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_lightSet_1.Visibility = Visibility.Visible;
                    break;
                case "000017":
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_lightSet_2.Visibility = Visibility.Visible;
                    break;
                case "000018":
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_DoubleLightSelfCheckTime.Visibility = Visibility.Visible;
                    break;
                case "000019":
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_nVarwhiteBrightness.Visibility = Visibility.Visible;
                    break;
                // The TF codes always open wp_TF, then one branch: 000020 shows wp_TF_0; 000021
                // and 000022 show wp_TF_1 with its first or second option; 000023 to 000025 show
                // wp_TF_2 alone or with its first or second option.
                case "000020":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_0.Visibility = Visibility.Visible;
                    break;
                case "000021":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_1.Visibility = Visibility.Visible;
                    wp_TF_1_1.Visibility = Visibility.Visible;
                    break;
                case "000022":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_1.Visibility = Visibility.Visible;
                    wp_TF_1_2.Visibility = Visibility.Visible;
                    break;
                case "000023":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_2.Visibility = Visibility.Visible;
                    break;
                case "000024":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_2.Visibility = Visibility.Visible;
                    wp_TF_2_1.Visibility = Visibility.Visible;
                    break;
                case "000025":
                    wp_TF.Visibility = Visibility.Visible;
                    wp_TF_2.Visibility = Visibility.Visible;
                    wp_TF_2_2.Visibility = Visibility.Visible;
                    break;
                case "000026":
                    wp_alarm.Visibility = Visibility.Visible;
                    break;
                // Share codes 000027 to 000029 show wp_share1 with one of its three options, while
                // 000030 shows wp_share2 instead.
                case "000027":
                    wp_share.Visibility = Visibility.Visible;
                    wp_share1.Visibility = Visibility.Visible;
                    wp_share1_1.Visibility = Visibility.Visible;
                    break;
                case "000028":
                    wp_share.Visibility = Visibility.Visible;
                    wp_share1.Visibility = Visibility.Visible;
                    wp_share1_2.Visibility = Visibility.Visible;
                    break;
                case "000029":
                    wp_share.Visibility = Visibility.Visible;
                    wp_share1.Visibility = Visibility.Visible;
                    wp_share1_3.Visibility = Visibility.Visible;
                    break;
                case "000030":
                    wp_share.Visibility = Visibility.Visible;
                    wp_share2.Visibility = Visibility.Visible;
                    break;
                case "000031":
                    wp_OsdV2Text00.Visibility = Visibility.Visible;
                    break;
                case "000032":  //图片转码
                    cb_BMPOsdV2Text00.Visibility = Visibility.Visible;
                    break;
                case "000033":
                    wp_IsSupportAlternateResetButton.Visibility = Visibility.Visible;
                    break;
                case "000034":
                    wp_CustomVersionInfo.Visibility = Visibility.Visible;
                    break;
                case "000035":
                    wp_WaterMarkingImageEnable.Visibility = Visibility.Visible;
                    break;
                case "000036":
                    wp_IsSupportShowDetectArea.Visibility = Visibility.Visible;
                    break;
                // Each of the three power codes reveals the wp_Power container plus one variant
                // panel.
                case "000037":  //120V 1,3,4,5
                    wp_Power.Visibility = Visibility.Visible;
                    wp_Power1.Visibility = Visibility.Visible;
                    break;
                case "000038":  //220V 0,1,3,4,5
                    wp_Power.Visibility = Visibility.Visible;
                    wp_Power2.Visibility = Visibility.Visible;
                    break;
                case "000039":  //120V
                    wp_Power.Visibility = Visibility.Visible;
                    wp_Power3.Visibility = Visibility.Visible;
                    break;
                case "000040":// 绑定被占用
                    wp_OpenWiredInBindCard.Visibility = Visibility.Visible;
                    break;
                case "000041":
                    wp_CloseReduce.Visibility = Visibility.Visible;
                    break;
                case "000042":
                    wp_AF.Visibility = Visibility.Visible;
                    break;
                case "000043":  //太阳能
                    wp_SolarEnergy.Visibility = Visibility.Visible;
                    break;
                case "000044":  //Frame
                    wp_Frame.Visibility = Visibility.Visible;
                    break;
                case "000045":  //AOV
                    wp_AOV.Visibility = Visibility.Visible;
                    break;
                case "000046":  //快速安装
                    wp_Install.Visibility = Visibility.Visible;
                    break;
                case "000047":  //双鉴探测器
                    wp_MoreInstall.Visibility = Visibility.Visible;
                    wp_MoreInstall1.Visibility = Visibility.Visible;
                    break;
                case "000048": //安装高度和视角
                    wp_MoreInstal2.Visibility = Visibility.Visible;
                    break;
                // These three codes fall through to the same two panels. They are told apart only
                // by the alarm-type entries that SetOneBoxData adds for them.
                case "000049": //单通道1V2【老的三光墙灯】
                case "000050": //单通道1V2【新的三光墙灯】
                case "000051": //单通道1V2【老的三光墙灯】,通道一视角切换成2
                    wp_MoreInstall_1.Visibility = Visibility.Visible;
                    wp_MoreInstal3.Visibility = Visibility.Visible;
                    break;
                // Code 000052 shows these panels only for factory IDs 53 or 96. SetOneBoxData also
                // accepts a user named "admin" for this code, so such a user with another factory
                // ID gets the alarm-type entry while these panels stay as they were, unless
                // another code shows them.
                case "000052":
                    if (Locator.Main.UserModel != null && (Locator.Main.UserModel.FactoryID == 53 || Locator.Main.UserModel.FactoryID == 96))
                    {
                        wp_MoreInstall_1.Visibility = Visibility.Visible;
                        wp_MoreInstal3.Visibility = Visibility.Visible;
                    }
                    break;
                case "000053":  //通道3
                    wp_MoreInstall_1.Visibility = Visibility.Visible;
                    wp_MoreInstal4.Visibility = Visibility.Visible;
                    break;
                case "000054": //变倍
                    wp_CameraZoom.Visibility = Visibility.Visible;
                    break;
                case "000055": //支持变倍倍数
                    wp_CameraSupportZoom.Visibility = Visibility.Visible;
                    break;
                case "000056": //支持Pan/Tlit
                    WP_PTZH1.Visibility = Visibility.Visible;
                    break;
                case "000057"://支持PTZ加一级镜像
                    WP_PTZH2.Visibility = Visibility.Visible;
                    break;
                case "000058":  //支持云台水平角度调节
                    WP_PTZH3.Visibility = Visibility.Visible;
                    break;
                // 000059 shows the same horizontal-angle panel as 000058, plus wp_UserVMaxStep.
                case "000059":
                    WP_PTZH3.Visibility = Visibility.Visible;
                    wp_UserVMaxStep.Visibility = Visibility.Visible;
                    break;
                case "000060": //远程角度调节
                    WP_PTZH4.Visibility = Visibility.Visible;
                    break;
                case "000061": //PTZ的垂直镜像
                    WP_PTZH5.Visibility = Visibility.Visible;
                    break;
                // 000062 and 000063 share wp_IsSupportVertical; 000062 adds wp_PTZ005, and 000063
                // adds wp_IsSupportVertical2.
                case "000062": //支持垂直方向角度调节
                    wp_IsSupportVertical.Visibility = Visibility.Visible;
                    wp_PTZ005.Visibility = Visibility.Visible;
                    break;
                case "000063": //是否是鹰眼1代
                    wp_IsSupportVertical.Visibility = Visibility.Visible;
                    wp_IsSupportVertical2.Visibility = Visibility.Visible;
                    break;
                case "000064": //360度旋转    2轴
                    wp_Round.Visibility = Visibility.Visible;
                    wp_Round_1.Visibility = Visibility.Visible;
                    break;
                case "000065": //360度旋转    4轴
                    wp_Round.Visibility = Visibility.Visible;
                    wp_Round_2.Visibility = Visibility.Visible;
                    break;
                case "000066":  //是否支持云台
                    wp_SupportClould.Visibility = Visibility.Visible;
                    break;
                case "000067":
                    break;
                // Autofocus rows are revealed by giving them a fixed 30-pixel height. Row 00 is
                // shared by 000068 and 000069, so a type with both codes shows rows 00 to 04.
                case "000068":  //自动聚焦，线性马达
                    Grid_AF_PTZ_Row00.Height = new GridLength(30);
                    Grid_AF_PTZ_Row01.Height = new GridLength(30);
                    Grid_AF_PTZ_Row02.Height = new GridLength(30);
                    break;
                case "000069":  //自动聚焦+PTZ      非线性马达
                    Grid_AF_PTZ_Row00.Height = new GridLength(30);
                    Grid_AF_PTZ_Row03.Height = new GridLength(30);
                    Grid_AF_PTZ_Row04.Height = new GridLength(30);
                    break;
                // 000070 opens only row 05 of the autofocus grid.
                case "000070":
                    Grid_AF_PTZ_Row05.Height = new GridLength(30);
                    break;
                // The http settings are offered only when the UI language name is exactly "zh-CN";
                // under any other language, code 000071 shows nothing.
                case "000071":  //http配置
                    if (LangHelper.m_langName == "zh-CN")
                    {
                        WP_MAhttpSet.Visibility = Visibility.Visible;
                        cb_MAhttpSet.Visibility = Visibility.Visible;
                    }
                    break;
                // 000072 needs no visibility change here; its effect is the Light001List entry
                // that SetOneBoxData adds.
                case "000072":
                    break;
                case "000075"://Aov
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_nVarwhiteBrightness_AOV.Visibility = Visibility.Visible;
                    break;
                case "000076"://最小黑亮度
                    wp_lightSet.Visibility = Visibility.Visible;
                    wp_light_black.Visibility = Visibility.Visible;
                    break;
                case "000077"://ONVIF_ODM
                    wp_ONVIF_ODM.Visibility = Visibility.Visible;
                    break;
                case "000078"://安装高度
                    wp_MoreInstal2_2.Visibility = Visibility.Visible;
                    break;
                case "000079":
                    wp_light_black_0.Visibility = Visibility.Visible;
                    break;
                case "000080":
                    wp_PTZ_LR_1.Visibility = Visibility.Visible;
                    break;
                case "000081"://支持自动校准
                    wp_PTZ_LR_2.Visibility = Visibility.Visible;
                    break;
                case "000082":
                    WP_PTZH2_LR.Visibility = Visibility.Visible;
                    break;
                case "000083":
                    WP_PTZH3_LR.Visibility = Visibility.Visible;
                    break;
                case "000084":
                    WP_PTZH5_L.Visibility = Visibility.Visible;
                    break;
                case "000085":
                    WP_PTZH5_R.Visibility = Visibility.Visible;
                    break;
                case "000086"://非标2.4G
                    wp_Camera_1.Visibility = Visibility.Visible;
                    break;
                case "000087":  //辅助功能
                    wp_FunctionFullType.Visibility = Visibility.Visible;
                    break;
                case "000088": //设置分割
                    WP_Set_LR.Visibility = Visibility.Visible;
                    break;
                case "000089": //指示灯
                    wp_SupportIndicatoLight.Visibility = Visibility.Visible;
                    break;
                case "000090": //国标车牌简称 
                    wp_GloblePlateModel.Visibility = Visibility.Visible;
                    break;
                // 000092 and 000093 share the motor container and add the horizontal or the
                // vertical motor panel respectively.
                case "000092": //马达
                    wp_PTZ_MotorType.Visibility = Visibility.Visible;
                    wp_PTZ_MotorHType.Visibility = Visibility.Visible;
                    break;
                case "000093": //垂直马达
                    wp_PTZ_MotorType.Visibility = Visibility.Visible;
                    wp_PTZ_MotorVType.Visibility = Visibility.Visible;
                    break;
                // Unknown codes end here without touching the UI. So does 000073, whose only
                // effect is the language flag set in SetOneBoxData.
                default:
                    break;
            }
        }
        /// <summary>
        /// 设置需要显示的镜头配置
        /// </summary>
        /// <param name="strrParameterNo"></param>
        private void SetOneBoxData(string strrParameterNo, ref int langType)
        {
            // Records data for codes that feed lists or the language flag, ignores all other
            // codes, and changes no visibility. Entries are appended once per occurrence, so a
            // code listed twice adds two items.
            switch (strrParameterNo)
            {
                // 000049 and 000050 add entries with different display names but the same Value
                // "IsSupportSplitCh1To2", so the selected value alone cannot tell these two apart.
                case "000049":  //单通道1V2【老的三光墙灯】
                    UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_0"), Value = "IsSupportSplitCh1To2" });
                    break;
                case "000050":  //单通道1V2【新的三光墙灯】
                    UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_1"), Value = "IsSupportSplitCh1To2" });
                    break;
                // 000051 maps to its own value, "IsSupportSplitCh12To2", so it stays
                // distinguishable from 000049 and 000050.
                case "000051": //单通道1V2【老的三光墙灯】,通道一视角切换成2
                    UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_2"), Value = "IsSupportSplitCh12To2" });
                    break;
                case "000052":
                    // The entry is added for factory IDs 53 or 96, or when the user name equals
                    // "admin" ignoring case; "Admin" and "ADMIN" both qualify.
                    if (Locator.Main.UserModel.FactoryID == 53 || Locator.Main.UserModel.FactoryID == 96 || Locator.Main.UserModel.Name.ToLower() == "admin")
                    {
                        UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_3"), Value = "IsSupportSplitCh0123To2" });
                    }
                    break;
                // Adds a light option valued "10" to Light001List. VisibilityAllBox runs this pass
                // before calling Showlight001Control, so the option is already in the list by
                // then.
                case "000072":
                    Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_47"), Value = "10" });
                    break;
                // Sets the ref parameter so that VisibilityAllBox passes 1 to Setlang. Nothing
                // resets it to 0, so one 000073 anywhere in the list is enough.
                case "000073"://高级版三国语言
                    langType = 1;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 20181220设置BMP显示大小的控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_BMPOsdV2Text00_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only an explicit true shows the size panel; false
            // and the indeterminate null state both hide it.
            if (cb_BMPOsdV2Text00.IsChecked == true)
                wp_OsdV2Text00_Size.Visibility = Visibility.Visible;
            else
                wp_OsdV2Text00_Size.Visibility = Visibility.Collapsed;
        }
        private void cb_light_black_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still loading, before cb_light001 is
            // assigned; the null check skips that early call.
            if (cb_light001 != null)
            {
                // Value "1" locks out the other brightness settings: cb_light001 and the AOV
                // brightness combo are disabled and cleared, and cb_light_black_0 is forced to "0"
                // and disabled.
                if (cb_light_black.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black.SelectedValue.ToString()) && cb_light_black.SelectedValue.ToString() == "1")
                {
                    cb_light001.IsEnabled = false;
                    cb_light001.SelectedIndex = -1;
                    cb_nVarwhiteBrightness_AOV.IsEnabled = false;
                    cb_nVarwhiteBrightness_AOV.SelectedIndex = -1;
                    // The value is written before the combo is disabled, so cb_light_black_0 stays
                    // showing "0" while locked.
                    cb_light_black_0.SelectedValue = "0";
                    cb_light_black_0.IsEnabled = false;
                }
                else
                {
                    // Any other value, or no selection, re-enables all three combos. Selections
                    // cleared under "1" are not restored, so the user must pick them again.
                    if (!cb_light001.IsEnabled)
                        cb_light001.IsEnabled = true;
                    if (!cb_nVarwhiteBrightness_AOV.IsEnabled)
                        cb_nVarwhiteBrightness_AOV.IsEnabled = true;
                    cb_light_black_0.IsEnabled = true;
                }
            }
        }
    }
}
