/*
 * Drives the custom-parameter page by showing, hiding and checking its controls, and reads and
 * writes a few of its values to an INI file. The model selection handler first puts the panels
 * into one baseline state. It then layers substring rules on the selected model name and device
 * type, and later rules override earlier ones. LostFocus handlers pull numeric text boxes back
 * into fixed ranges, and some cap one box by a paired range box. SetPTZMore and GetPTZMore move
 * lens orientation, tracker mode and UI keys between the INI file and the combo boxes, and they
 * only touch rows the selection handler has left visible, so that handler must run first.
 */
using System;
using System.Linq;
using ToolCore;
using System.Windows.Controls;
using ToolModels;
using System.Windows;
using System.Windows.Input;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControl.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        #region 自定义参数页面事件处理
        //机型改变，自定义参数配置页面也跟着改变
        private void cb_CustomType2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region 自定义参数页面事件处理
            // When the model selection is cleared, this whole block is skipped, but the
            // light-strip block further down still runs on the device type alone.
            if (cb_CustomType2.SelectedItem != null)
            {
                // Baseline reset: each panel the rules below might change starts from a fixed
                // state, so switching from one model to another leaves nothing shown from the
                // previous model.
                wp_CloudStorage.Visibility = System.Windows.Visibility.Collapsed;
                wp_CameraZoom.Visibility = System.Windows.Visibility.Collapsed;
                wp_CameraSupportZoom.Visibility = System.Windows.Visibility.Collapsed;
                wp_OpenWiredInBindCard.Visibility = System.Windows.Visibility.Collapsed;
                wp_MoreInstall.Visibility = System.Windows.Visibility.Collapsed;
                wp_MoreInstall_1.Visibility = System.Windows.Visibility.Collapsed;
                wp_share1_2.Visibility = System.Windows.Visibility.Collapsed;
                wp_TF.Visibility = System.Windows.Visibility.Collapsed;
                wp_lightSet_2.Visibility = System.Windows.Visibility.Visible;
                wp_TF_1_2.Visibility = System.Windows.Visibility.Visible;
                wp_alarm.Visibility = System.Windows.Visibility.Visible;
                wp_Power.Visibility = System.Windows.Visibility.Visible;
                wp_Power1.Visibility = System.Windows.Visibility.Visible;
                // These two rows copy whatever visibility wp_share has at this moment; this method
                // never sets wp_share itself.
                wp_share1_1.Visibility = wp_share.Visibility;
                wp_share1_3.Visibility = wp_share.Visibility;
                wp_OsdV2Text00.Visibility = System.Windows.Visibility.Visible;
                wp_Round_1.Visibility = System.Windows.Visibility.Visible;
                wp_UserVMaxStep.Visibility = System.Windows.Visibility.Collapsed;
                wp_IsSupportVertical.Visibility = System.Windows.Visibility.Collapsed;
                wp_IsSupportAlternateResetButton.Visibility = System.Windows.Visibility.Collapsed;
                wp_WaterMarkingImageEnable.Visibility = System.Windows.Visibility.Collapsed;
                wp_MoreInstal4.Visibility = System.Windows.Visibility.Collapsed;
                wp_CloseReduce.Visibility = System.Windows.Visibility.Collapsed;
                wp_IsSupportShowDetectArea.Visibility = System.Windows.Visibility.Collapsed;
                wp_Power3.Visibility = System.Windows.Visibility.Collapsed;
                cb_BMPOsdV2Text00.Visibility = System.Windows.Visibility.Collapsed;
                cb_BMPOsdV2Text00.IsChecked = false;
                wp_OsdV2Text00_Size.Visibility = System.Windows.Visibility.Collapsed;
                cb_AFSet.Visibility = System.Windows.Visibility.Collapsed;
                cb_AFSet.IsChecked = false;
                cb_MAhttpSet.IsChecked = false;
                // The detect-area row is collapsed in the baseline above and made visible here, so
                // the baseline ends with it visible for every model.
                wp_IsSupportShowDetectArea.Visibility = System.Windows.Visibility.Visible;
                wp_PTZ005.Visibility = System.Windows.Visibility.Visible;
                // modelName comes from the second combo box and devType from the first;
                // cb_CustomType1 must already have a selection, because its SelectedItem is
                // converted without a null check.
                string modelName = cb_CustomType2.SelectedItem.ToString();
                string devType = cb_CustomType1.SelectedItem.ToString();
                
                // Low-power names pass 1 to Setlang, while XT5H and X25H names without a low-power
                // marker pass 0. The wp_Round branch is reached only by AIOT device types that
                // match none of these four markers.
                if (modelName.Contains("低功耗")||modelName.Contains("low-power")||modelName.Contains("XT5H") || modelName.Contains("X25H"))
                {
                    if (modelName.Contains("低功耗") || modelName.Contains("low-power"))
                    {
                        Setlang(1);
                    }
                    else
                    {
                        Setlang(0);
                    }
                   

                }
                else if (devType.Contains("AIOT"))
                {
                    wp_Round.Visibility = System.Windows.Visibility.Visible;
                }
                // The first test compares against a localized resource string, so whether it
                // matches depends on the current language resources. Matching AIOT models get four
                // extra rows, and rows 9 and 10 grow to 30 pixels to fit them.
                if (modelName.Contains(LangHelper.GetResource("File_AIOT_Shak")) || modelName.Contains("WIFI")||modelName.Contains("P5A"))
                {
                    if (devType.Contains("AIOT"))
                    {
                        wp_UserVMaxStep.Visibility = System.Windows.Visibility.Visible;
                        wp_IsSupportVertical.Visibility = System.Windows.Visibility.Visible;
                        wp_IsSupportAlternateResetButton.Visibility = System.Windows.Visibility.Visible;
                        wp_WaterMarkingImageEnable.Visibility = System.Windows.Visibility.Visible;
                        Row_09.Height = new GridLength(30);
                        Row_10.Height = new GridLength(30);
                        
                    }
                  
                }
                // SetInitializelight runs on both branches; the only difference for 4G AIOT models
                // is that the max-step row is shown.
                if (modelName.Contains("4G"))
                {
                    SetInitializelight();
                    if (devType.Contains("AIOT"))
                    {
                        wp_UserVMaxStep.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    SetInitializelight();
                }
                #region 独立支持类型

               
                // This match is case-insensitive, because the name is upper-cased first. The later
                // check that hides wp_Round matches "AOV" case-sensitively, so a name containing
                // "aov" takes this branch but keeps wp_Round.
                if (modelName.ToUpper().Contains("AOV"))
                {
                    wp_CloudStorage.Visibility = System.Windows.Visibility.Collapsed;
                    wp_light.Visibility = System.Windows.Visibility.Collapsed;
                    wp_lightSet.Visibility = System.Windows.Visibility.Collapsed;
                    wp_alarm.Visibility = System.Windows.Visibility.Collapsed;
                    wp_share2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_Power1.Visibility = System.Windows.Visibility.Collapsed;
                    wp_MoreInstal2.Visibility = System.Windows.Visibility.Collapsed;
                    cb_MAhttpSet.Visibility = System.Windows.Visibility.Collapsed;
                    // For AOV models rows 3 and 4 shrink to zero height and row 14 opens to 30
                    // pixels. The else branch reverses this to 60, 60 and 0, so the two layouts
                    // swap cleanly when the model changes.
                    Row_03.Height = new GridLength(0);
                    Row_04.Height = new GridLength(0);
                    Row_14.Height = new GridLength(30);
                    wp_AOV.Visibility = System.Windows.Visibility.Visible;
                    wp_share1_2.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // The cloud-storage row is shown only for AIOT device types whose model is not
                    // AOV; the low-power block further down hides it again.
                    if (devType.Contains("AIOT"))
                    {
                        wp_CloudStorage.Visibility = System.Windows.Visibility.Visible;
                    }
                    wp_share1_2.Visibility = System.Windows.Visibility.Visible;
                    wp_light.Visibility = System.Windows.Visibility.Visible;
                    wp_lightSet.Visibility = System.Windows.Visibility.Visible;
                    wp_share2.Visibility = System.Windows.Visibility.Visible;
                    Row_03.Height = new GridLength(60);
                    Row_04.Height = new GridLength(60);
                    Row_14.Height = new GridLength(0);
                    wp_AOV.Visibility = System.Windows.Visibility.Collapsed;
                }

                // Only model names containing "P5A" show the cloud-support row, and every other
                // model collapses it.
                if (modelName.Contains("P5A"))
                {
                    wp_SupportClould.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    wp_SupportClould.Visibility = System.Windows.Visibility.Collapsed;
                }
                #region 区分手电筒和全景产品

                // "zoom" is matched in any letter case because the name is lower-cased. Zoom
                // models hide the alarm, power and several support rows and show the two zoom
                // rows.
                if (modelName.ToLower().Contains("zoom") || modelName.Contains("变焦"))
                {
                    wp_alarm.Visibility = System.Windows.Visibility.Collapsed;
                    wp_Power1.Visibility = System.Windows.Visibility.Collapsed;
                    wp_IsSupportVertical2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_WaterMarkingImageEnable.Visibility = System.Windows.Visibility.Collapsed;
                    wp_IsSupportAlternateResetButton.Visibility = System.Windows.Visibility.Collapsed;
                    wp_CameraZoom.Visibility = System.Windows.Visibility.Visible;
                    wp_CameraSupportZoom.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    wp_IsSupportVertical2.Visibility = System.Windows.Visibility.Visible;
                }
                #endregion
                // PTZ rows are shown by default and only the IPC1 branch below hides them.
                // PTZSetV(true) also makes wp_IsSupportVertical visible, which overrides its
                // baseline collapse for every model except the IPC1 one.
                PTZSetV(true);
                // The four branches are tried in order and only the first match applies. A name
                // that contains both the PTZPIC and the IPC1 resource strings is therefore treated
                // as PTZPIC.
                if (modelName.Contains(LangHelper.GetResource("File_IPC_PTZPIC")))//PTZPIC
                {
                    rb_light001.Visibility = System.Windows.Visibility.Visible;
                    rb_light002.Visibility = System.Windows.Visibility.Visible;
                    rb_light007.Visibility = System.Windows.Visibility.Visible;
                    rb_light008.Visibility = System.Windows.Visibility.Visible;
                    wp_CameraSupportZoom.Visibility = System.Windows.Visibility.Visible;
                    wp_TF.Visibility = System.Windows.Visibility.Visible;
                    //电池显示逻辑
                    wp_Power.Visibility = System.Windows.Visibility.Collapsed;
                    wp_OpenWiredInBindCard.Visibility = System.Windows.Visibility.Visible;//PTZPIC
                    //自动降码率调节 、PTZPIC
                    wp_CloseReduce.Visibility = System.Windows.Visibility.Visible;

                    cb_BMPOsdV2Text00.Visibility = System.Windows.Visibility.Visible;
                    // The AF checkbox and the MA HTTP group appear only when the IsAFSet flag is
                    // set. The baseline has already hidden and unchecked cb_AFSet, so no stale AF
                    // choice survives a model change.
                    if (IsAFSet)
                    {
                        G_MAhttpSet.Visibility = System.Windows.Visibility.Visible;
                        cb_AFSet.Visibility = System.Windows.Visibility.Visible;
                    }
                  
                   
                }
                else if (modelName.Contains(LangHelper.GetResource("File_IPC_IPC1")))//IPC
                {
                    PTZSetV(false);
                    wp_TF.Visibility = System.Windows.Visibility.Visible;
                    wp_Power.Visibility = System.Windows.Visibility.Visible;
                    wp_CameraSupportZoom.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light001.Visibility = System.Windows.Visibility.Visible;
                    rb_light002.Visibility = System.Windows.Visibility.Visible;
                    rb_light007.Visibility = System.Windows.Visibility.Visible;
                    rb_light008.Visibility = System.Windows.Visibility.Visible;
                    cb_BMPOsdV2Text00.Visibility = System.Windows.Visibility.Visible;
                    if (IsAFSet)
                    {
                        G_MAhttpSet.Visibility = System.Windows.Visibility.Visible;
                        cb_AFSet.Visibility = System.Windows.Visibility.Visible;
                    }
                   
                }
                else if (modelName.Contains(LangHelper.GetResource("File_IPC_A5PIC")))
                {
                    rb_light001.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light002.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light007.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light008.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    rb_light001.Visibility = System.Windows.Visibility.Visible;
                    rb_light002.Visibility = System.Windows.Visibility.Visible;
                    rb_light007.Visibility = System.Windows.Visibility.Visible;
                    rb_light008.Visibility = System.Windows.Visibility.Visible;
                    
                }


                // For this model family the normal install row is replaced by the two
                // multi-install rows. The tracker combo and cb_UI001 are reset so that values from
                // a previous model are not saved by SetPTZMore.
                if (modelName.Contains(LangHelper.GetResource("File_AIOT_More"))) //氛围灯特殊处理
                {
                    wp_Install.Visibility = System.Windows.Visibility.Collapsed;
                    wp_MoreInstall.Visibility = System.Windows.Visibility.Visible;
                    wp_MoreInstall_1.Visibility = System.Windows.Visibility.Visible;
                    cb_more_PTZ_track.SelectedValue = -1;
                    cb_UI001.SelectedIndex = -1;
                    // The prefix test needs modelName to be at least three characters long, or
                    // Substring throws. Only names starting with "IPC" hide wp_MoreInstal3.
                    if (modelName.Substring(0,3).Contains("IPC") )
                        wp_MoreInstal3.Visibility = System.Windows.Visibility.Collapsed;
                    else
                    {
                        wp_MoreInstal3.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    wp_Install.Visibility = System.Windows.Visibility.Visible;
                }
                #endregion
                #region 机型特殊处理
                if (modelName.Contains("AOV"))
                {
                    
                    wp_Round.Visibility = System.Windows.Visibility.Collapsed;
                  
                }
                // This block repeats the low-power match after all the generic rules, so it
                // overrides them. For example, the IPC1 branch shows wp_Power, this block hides
                // it, and the XT5H and X25H branches show it again. Low-power names without XT5H
                // or X25H end with only the common settings.
                if (modelName.Contains("低功耗") || modelName.Contains("low-power") || modelName.Contains("XT5H") || modelName.Contains("X25H"))
                {
                    wp_AF.Visibility = System.Windows.Visibility.Collapsed;
                    wp_CloudStorage.Visibility = System.Windows.Visibility.Collapsed;
                    wp_light.Visibility = System.Windows.Visibility.Collapsed;
                    wp_lightSet_2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_alarm.Visibility = System.Windows.Visibility.Collapsed;
                    wp_TF_1_2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_share2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_Power.Visibility = System.Windows.Visibility.Collapsed;
                    wp_Power1.Visibility = System.Windows.Visibility.Collapsed;
                    wp_IsSupportAlternateResetButton.Visibility = System.Windows.Visibility.Collapsed;
                    wp_WaterMarkingImageEnable.Visibility = System.Windows.Visibility.Collapsed;
                   
                    wp_AOV.Visibility = System.Windows.Visibility.Collapsed;
                    wp_OsdV2Text00.Visibility = System.Windows.Visibility.Collapsed;
                    wp_CameraZoom.Visibility = System.Windows.Visibility.Collapsed;
                    wp_Round.Visibility = System.Windows.Visibility.Visible;
                    wp_Round_2.Visibility = System.Windows.Visibility.Collapsed;
                    wp_TF_2.Visibility = System.Windows.Visibility.Visible;
                    wp_IsSupportShowDetectArea.Visibility = System.Windows.Visibility.Visible;
                    wp_share1_2.Visibility = System.Windows.Visibility.Visible;
                    wp_TF_2_1.Visibility = System.Windows.Visibility.Visible;
                    wp_TF_2_2.Visibility = System.Windows.Visibility.Collapsed;
                    // XT5H and X25H share most settings. They differ in that XT5H hides the
                    // install row and shows Power3, the multi-install rows and AF, while X25H
                    // shows the install row and hides those.
                    if (modelName.Contains("XT5H"))
                    {
                        wp_Install.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light002.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light003.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light010.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light005.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light006.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light007.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light008.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light009.Visibility = System.Windows.Visibility.Collapsed;
                        wp_TF_2_1.Visibility = System.Windows.Visibility.Collapsed;
                        wp_TF_2_2.Visibility = System.Windows.Visibility.Visible;
                        wp_Round_1.Visibility = System.Windows.Visibility.Collapsed;
                        wp_light.Visibility = System.Windows.Visibility.Visible;
                        rb_light001.Visibility = System.Windows.Visibility.Visible;
                        rb_light004.Visibility = System.Windows.Visibility.Visible;
                        wp_Power.Visibility = System.Windows.Visibility.Visible;
                        wp_Power2.Visibility = System.Windows.Visibility.Visible;
                        wp_Power3.Visibility = System.Windows.Visibility.Visible;
                        wp_MoreInstall.Visibility = System.Windows.Visibility.Visible;//XT5H
                        wp_MoreInstall_1.Visibility = System.Windows.Visibility.Visible;//XT5H
                        
                        wp_OsdV2Text00.Visibility = System.Windows.Visibility.Visible;
                        wp_AF.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (modelName.Contains("X25H"))
                    {
                        wp_Install.Visibility = System.Windows.Visibility.Visible;
                        rb_light002.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light003.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light010.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light005.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light006.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light007.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light008.Visibility = System.Windows.Visibility.Collapsed;
                        rb_light009.Visibility = System.Windows.Visibility.Collapsed;
                        wp_TF_2_1.Visibility = System.Windows.Visibility.Collapsed;
                        wp_TF_2_2.Visibility = System.Windows.Visibility.Visible;
                        wp_Round_1.Visibility = System.Windows.Visibility.Collapsed;
                        wp_light.Visibility = System.Windows.Visibility.Visible;
                        rb_light001.Visibility = System.Windows.Visibility.Visible;
                        rb_light004.Visibility = System.Windows.Visibility.Visible;
                        wp_Power.Visibility = System.Windows.Visibility.Visible;
                        wp_Power2.Visibility = System.Windows.Visibility.Visible;
                        wp_Power3.Visibility = System.Windows.Visibility.Collapsed;
                        wp_MoreInstall.Visibility = System.Windows.Visibility.Collapsed;//X25H
                        wp_MoreInstall_1.Visibility = System.Windows.Visibility.Collapsed;//X25H
                        wp_OsdV2Text00.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    // Outside the low-power family the second TF row is always hidden.
                    wp_TF_2.Visibility = System.Windows.Visibility.Collapsed;
                }
                #endregion
            }
            #endregion
            #region 灯带类型
            // This light-strip block runs after the model rules and overrides them. With an IPC
            // device type, lights 003–006 are hidden. With any other type, lights 007–009 are
            // hidden, even where a model branch above made 007 and 008 visible.
            if (cb_CustomType1.SelectedIndex >= 0)
            {
                string devType = cb_CustomType1.SelectedItem.ToString();
                // The device type is upper-cased, so "ipc" in any letter case selects the IPC
                // light set.
                if (!string.IsNullOrEmpty(devType) && devType.ToUpper().Contains("IPC"))//IPC
                {
                    rb_light003.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light004.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light005.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light006.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    rb_light007.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light008.Visibility = System.Windows.Visibility.Collapsed;
                    rb_light009.Visibility = System.Windows.Visibility.Collapsed;
                }

            }
            #endregion
        }
        #region 灯光配置
        #region 报警时间间隔
        /// <summary>
        /// Valid range is 5–300. int.TryParse writes 0 when parsing fails, so non-numeric text such
        /// as "abc" becomes 0, is below 5 and is replaced by "5". An empty box is left empty.
        /// </summary>
        private void tb_alarm002_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;

            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 5;
                int.TryParse(ts.Text, out val);
                if (val > 300 || val < 5)
                {
                    ts.Text = "5";
                }
            }
        }

        #endregion

        #region PTZ位置调整
        /// <summary>
        /// Valid range is 0–9, and out-of-range values are replaced by "5", so "12" becomes "5".
        /// Because a failed parse yields 0, which is in range, non-numeric text is left in the box
        /// unchanged.
        /// </summary>
        private void tb_PTZ0101_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;

            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 1;
                bool bol = int.TryParse(ts.Text, out val);
                if (val > 9 || val < 0)
                {
                    ts.Text = "5";
                }
            }
        }

        /// <summary>
        /// Range boxes accept 1–8000, and anything else, including non-numeric text, becomes 400.
        /// The matching display box is then capped at the new range. For example, tb_PTZ0202 = 300
        /// with tb_PTZ0302 = 500 changes tb_PTZ0302 to "300".
        /// </summary>
        private void tb_PTZ0201_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;

            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 5;
                int.TryParse(ts.Text, out val);
                if (val > 8000 || val < 1)
                {
                    ts.Text = "400";
                    val = 400;
                }
                // The reset value 400 is stored in val as well, so the paired display box is
                // capped by the corrected range and not by the rejected input.
                if (ts == tb_PTZ0201) //左右
                {
                    if (tb_PTZ0301.Text != null)
                    {
                        int angle = 0;
                        int.TryParse(tb_PTZ0301.Text, out angle);
                        if (angle > val)
                        {
                            tb_PTZ0301.Text = val.ToString();
                        }
                    }
                }
                else if (ts == tb_PTZ0202) //上下
                {
                    if (tb_PTZ0302.Text != null)
                    {
                        int angle = 0;
                        int.TryParse(tb_PTZ0302.Text, out angle);
                        if (angle > val)
                        {
                            tb_PTZ0302.Text = val.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display boxes must lie between 1 and the value in their paired range box; tb_PTZ0301
        /// pairs with tb_PTZ0201, while tb_PTZ0302 and tb_PTZ0203 both pair with tb_PTZ0202. If the
        /// sender matches none of these, the bound stays 8000.
        /// </summary>
        private void tb_PTZ0301_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;
            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 8000;
                if (ts == tb_PTZ0301) //左右展示
                {
                    if (tb_PTZ0201.Text != null)
                    {
                        // If the range box is empty or non-numeric, the failed parse makes the
                        // bound 0. Every entry then exceeds the bound and is replaced by "0".
                        int.TryParse(tb_PTZ0201.Text, out val);
                    }
                }
                else if (ts == tb_PTZ0302) //上下展示
                {
                    if (tb_PTZ0202.Text != null)
                    {
                        int.TryParse(tb_PTZ0202.Text, out val);
                    }
                }else if (ts == tb_PTZ0203) //上下展示
                {
                    if (tb_PTZ0202.Text != null)
                    {
                        int.TryParse(tb_PTZ0202.Text, out val);
                    }
                }


                int res = 5;
                int.TryParse(ts.Text, out res);

                // Out-of-range entries, including values below 1 and non-numeric text, are
                // replaced by the maximum and not by 1. For example, range 400 with input "0"
                // gives "400".
                if (res > val || res < 1)
                {
                    ts.Text = val.ToString();
                }
            }
        }
        #endregion

        #region INI
        //ini下载前先读取AIOT相关INI至配置界签
        private void ButtonEx_Click_ini(object sender, RoutedEventArgs e)
        {
            // Subscribers receive null for both sender and arguments, so they cannot rely on
            // either.
            EventHandlerINI?.Invoke(null, null);
        }
        #endregion
        /// <summary>
        /// Each index is applied only if it is within its item count; otherwise the existing
        /// selection is kept. A negative index passes the check and clears the selection. Type1 is
        /// set first, so cb_CustomType1 already holds the new device type by the time
        /// cb_CustomType2 changes.
        /// </summary>
        private void ReCustomType(int Type1, int Type2)
        {
            if (cb_CustomType1.Items.Count > Type1)
            {
                cb_CustomType1.SelectedIndex = Type1;
            }
            if (cb_CustomType2.Items.Count > Type2)
            {
                cb_CustomType2.SelectedIndex = Type2;
            }
        }
        #region PTZ位置
        /// <summary>
        /// The horizontal PTZ rows and the vertical-support row always toggle together. Callers
        /// that want the vertical row in some other state must set it after calling this method.
        /// </summary>
        public void PTZSetV(bool isShow)
        {
            if (isShow)
            {
                Tb_PTZH.Visibility = System.Windows.Visibility.Visible;


                WP_PTZH1.Visibility = System.Windows.Visibility.Visible;
                WP_PTZH2.Visibility = System.Windows.Visibility.Visible;
                WP_PTZH3.Visibility = System.Windows.Visibility.Visible;

                WP_PTZH4.Visibility = System.Windows.Visibility.Visible;

                WP_PTZH5.Visibility = System.Windows.Visibility.Visible;
                wp_IsSupportVertical.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                Tb_PTZH.Visibility = System.Windows.Visibility.Collapsed;


                WP_PTZH1.Visibility = System.Windows.Visibility.Collapsed;
                WP_PTZH2.Visibility = System.Windows.Visibility.Collapsed;
                WP_PTZH3.Visibility = System.Windows.Visibility.Collapsed;

                WP_PTZH4.Visibility = System.Windows.Visibility.Collapsed;

                WP_PTZH5.Visibility = System.Windows.Visibility.Collapsed;
                wp_IsSupportVertical.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion
        #region INI设置
        #region 氛围灯亮度特殊设置
        /// <summary>
        /// Shows the two orientation combos and their label only while the box is checked.
        /// GetPTZMore calls this handler directly with null arguments to keep the combos in step
        /// after it changes IsChecked in code.
        /// </summary>
        private void cb_more_ck_Click(object sender, RoutedEventArgs e)
        {
            if (cb_more_ck.IsChecked == true)
            {
                cb_more_PTZ001.Visibility = System.Windows.Visibility.Visible;
                tb_more_PTZ002.Visibility = System.Windows.Visibility.Visible;
                cb_more_PTZ002.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                cb_more_PTZ001.Visibility = System.Windows.Visibility.Collapsed;
                tb_more_PTZ002.Visibility = System.Windows.Visibility.Collapsed;
                cb_more_PTZ002.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Only sections whose rows are visible are written, so the model rules in the selection
        /// handler decide which keys reach the file. When the checkbox is unchecked,
        /// LensOrientation is not written at all.
        /// </summary>
        private void SetPTZMore(string strFileName)
        {
            if (wp_MoreInstall.Visibility == Visibility.Visible)
            {
                if (cb_more_ck.IsChecked == true)
                {

                    // The orientation is saved as the sum of the two combos' values; GetPTZMore
                    // decodes the 1 bit into cb_more_PTZ001 and the 2 bit into cb_more_PTZ002.
                    // Both combos need a selection here, since SelectedValue is converted without
                    // a null check, and a value that fails to parse counts as 0.
                    PTZMore = 0;
                    int PTZMore1 = 0;
                    int.TryParse(cb_more_PTZ001.SelectedValue.ToString(), out PTZMore1);
                    int PTZMore2 = 0;
                    int.TryParse(cb_more_PTZ002.SelectedValue.ToString() , out PTZMore2);
                    PTZMore = PTZMore1 + PTZMore2;
                    INI.WriteIni("SystemFunction", "LensOrientation", PTZMore, strFileName);
                }
                // The tracker mode is written only when its row is visible and an item is
                // selected. AOV models collapse this row, so they never write the key.
                if (wp_MoreInstal2.Visibility == Visibility.Visible)
                {
                    if (cb_more_PTZ_track.SelectedIndex >= 0)
                    {
                        INI.WriteIni("ForceNoSupport", "IsForceNoSupportMstTrackerMode", cb_more_PTZ_track.SelectedValue.ToString(), strFileName);
                    }
                }
            }
            if (wp_MoreInstall_1.Visibility == Visibility.Visible)
            {
                if (wp_MoreInstal3.Visibility == Visibility.Visible)
                {
                    // In the UI section the key name comes from cb_UI001_1 and the value from
                    // cb_UI001. Both must be non-null and non-empty, or nothing is written.
                    if (cb_UI001.SelectedValue != null && !string.IsNullOrEmpty(cb_UI001.SelectedValue.ToString())&&cb_UI001_1.SelectedValue != null && !string.IsNullOrEmpty(cb_UI001_1.SelectedValue.ToString()))                      INI.WriteIni("UI", cb_UI001_1.SelectedValue.ToString(), cb_UI001.SelectedValue.ToString(), strFileName);
                }
                if (wp_MoreInstal4.Visibility == Visibility.Visible)
                {
                    // The auto-high-bright key is written only when its row is visible, and the
                    // selection handler's baseline collapses that row.
                    if (cb_UI002.SelectedValue != null && !string.IsNullOrEmpty(cb_UI002.SelectedValue.ToString())) INI.WriteIni("UI", "IsSupportAutoHighBright", cb_UI002.SelectedValue.ToString(), strFileName);
                }
            }
        }

        /// <summary>
        /// Fills the orientation controls from the INI file. A missing or non-numeric
        /// LensOrientation parses to 0, which unchecks the box and hides the combos.
        /// </summary>
        private void GetPTZMore(string strFileName)
        {
            string lensOrientation = INI.ReadIni("SystemFunction", "LensOrientation", strFileName);

            int remaining = 0;
            // The parsed value goes into the PTZMore field, the same field SetPTZMore fills when
            // saving.
            int.TryParse(lensOrientation, out PTZMore);
            if (PTZMore == 0)
            {
                cb_more_ck.IsChecked = false;
                cb_more_ck_Click(cb_more_ck, null);
            }
            else
            {
                cb_more_ck.IsChecked = true;
                cb_more_ck_Click(cb_more_ck, null);
                if (cb_more_ck.IsChecked == true || wp_MoreInstall.Visibility == Visibility.Visible)
                {
                    int PTZMore1 = 0;
                    int PTZMore2 = 0;
                    int PTZMore3 = 0;
                    int PTZMore4 = 0;
                    // The value is decoded by peeling off 8, 4, 2 and 1 in turn. For example, 11
                    // takes 8 (leaving 3), skips 4, takes 2 so cb_more_PTZ002 gets index 1, and
                    // leaves 1 so cb_more_PTZ001 gets index 1. The 8 and 4 parts are only held in
                    // locals and no control is set from them.
                    remaining = PTZMore;
                    if (remaining > 7)
                    {
                        remaining = remaining - 8;
                        PTZMore4 = 8;
                    }
                    else
                    {

                    }

                    if (remaining > 3)
                    {
                        remaining = remaining - 4;
                        PTZMore3 = 4;
                    }
                    else
                    {

                    }

                    if (remaining > 1)
                    {
                        remaining = remaining - 2;
                        PTZMore2 = 2;
                        cb_more_PTZ002.SelectedIndex = 1;

                    }
                    else
                    {
                        // Index 0 means the flag is absent and index 1 means it is present. Each
                        // combo must therefore hold at least two items, with the "set" option
                        // second.
                        cb_more_PTZ002.SelectedIndex = 0;
                    }
                    if (remaining == 1)
                    {
                        PTZMore1 = 1;
                        cb_more_PTZ001.SelectedIndex = 1;
                    }
                    else
                    {
                        cb_more_PTZ001.SelectedIndex = 0;
                    }
                }
            }
            // The tracker-mode key is read whatever LensOrientation holds, as SetPTZMore writes it
            // whenever its row is shown.
            string IsForceMstTrackerMode = INI.ReadIni("ForceNoSupport", "IsForceNoSupportMstTrackerMode", strFileName);

            if (!string.IsNullOrWhiteSpace(IsForceMstTrackerMode))
            {
                cb_more_PTZ_track.SelectedValue = IsForceMstTrackerMode;
            }
            else
            {
                // A blank or missing key resets the tracker combo to -1, the same value the
                // selection handler uses when it clears this combo.
                cb_more_PTZ_track.SelectedValue = -1;
            }
        }
        #endregion
        #region 灯光
        /// <summary>
        /// Valid range is 30–100, and out-of-range or non-numeric input becomes "30". For example,
        /// "120" becomes "30", and so does "abc", which parses as 0.
        /// </summary>
        private void tb_Light001_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;
            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 50;
                int.TryParse(ts.Text, out val);
                if (val > 100 || val < 30)
                {
                    ts.Text = "30";
                }
            }
        }

        private void rb_light010_Unchecked(object sender, RoutedEventArgs e)
        {
           
        }

        #endregion
        #region 防抖灵敏度
        /// <summary>
        /// The minimum step may not exceed the value in tb_PTZ0203, and a larger entry triggers a
        /// message and is cut to that maximum; for example, max 50 with input 80 gives "50".
        /// Non-numeric input is cleared without a message. An empty tb_PTZ0203 clears this box and
        /// shows a different message.
        /// </summary>
        private void tb_UserVMinStep_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_PTZ0203.Text))
            {
                int max = 0;
                int min = 0;
                int.TryParse(tb_PTZ0203.Text, out max);

                bool isNumber = int.TryParse(tb_UserVMinStep.Text, out min);
                if (isNumber)
                {
                    if (min > max)
                    {
                        MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_20")??"");
                      
                        tb_UserVMinStep.Text = max.ToString();
                    }
                }
                else
                {
                    tb_UserVMinStep.Text = "";
                }
            }
            else
            {
                tb_UserVMinStep.Text = "";
                MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_22")??"");
               
            }
        }
        #endregion
        #region 屏蔽车道线
        /// <summary>
        /// The shield position is capped by tb_PTZ0202. A too-large number is clamped straight
        /// away, and because min still holds the old value, the message branch below also fires and
        /// clamps again. Non-numeric input parses as 0 and is then cleared.
        /// </summary>
        private void tb_ShieldPosition_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_PTZ0202.Text))
            {
                int max = 0;
                int min = 0;
                int.TryParse(tb_PTZ0202.Text, out max);

                bool isNumber = int.TryParse(tb_ShieldPosition.Text, out min);
                if (min > max)
                {
                    tb_ShieldPosition.Text = max.ToString();
                }

                if (isNumber)
                {
                    if (min > max)
                    {
                        MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_21") ?? "");
                       
                        tb_ShieldPosition.Text = max.ToString();
                    }
                }
                else
                {
                    tb_ShieldPosition.Text = "";
                }
            }
            else
            {
                tb_ShieldPosition.Text = "";
                MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_23") ?? "");
               
            }
        }

        #endregion
        #region 省电
        /// <summary>
        /// The threshold is kept within 1–99. Unlike the other handlers this one also runs on empty
        /// text, which parses as 0 and becomes "1", as does any value of 1 or less.
        /// </summary>
        private void tb_EnergyConserThre_LostFocus(object sender, RoutedEventArgs e)
        {
            int threshold = 0;
            int.TryParse(tb_EnergyConserThre.Text, out threshold);
            if (threshold <= 1)
            {
                tb_EnergyConserThre.Text = "1";
            }
            else if (threshold > 99)
            {
                tb_EnergyConserThre.Text = "99";
            }
        }
        #endregion
        #region AF
        /// <summary>
        /// Picking any item after the first in cb_AF001 selects item 5 in cb_AF002. Picking the
        /// first item or clearing the selection clears cb_AF002.
        /// </summary>
        private void cb_AF001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_AF001.SelectedIndex > 0)
                cb_AF002.SelectedIndex = 5;
            else
                cb_AF002.SelectedIndex = -1;
        }
        #endregion
        #region 补光灯出厂检测
        private void tb_DoubleLightSelfCheckTime_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        private void tb_DoubleLightSelfCheckTime_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Valid range is 0–50, and out-of-range values become "10". Non-numeric text parses as 0,
        /// which is in range, so it is left in the box.
        /// </summary>
        private void tb_DoubleLightSelfCheckTime_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;

            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 1;
                bool bol = int.TryParse(ts.Text, out val);
                if (val > 50 || val < 0)
                {
                    ts.Text = "10";
                }
            }
        }
        #endregion
        #region 夜视白光亮度补偿
        /// <summary>
        /// Valid range is 0–100, and out-of-range values become "10". As above, non-numeric text
        /// parses as 0 and stays unchanged.
        /// </summary>
        private void tb_nVarwhiteBrightness_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox ts = sender as TextBox;

            if (!string.IsNullOrEmpty(ts.Text))
            {
                int val = 1;
                bool bol = int.TryParse(ts.Text, out val);
                if (val > 100 || val < 0)
                {
                    ts.Text = "10";
                }
            }
        }
        #endregion
        private void btx_clear_Click(object sender, RoutedEventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// This pair shows G_httpSet while its checkbox is checked and hides it when unchecked; the
        /// MA HTTP group is a separate group controlled by the selection handler.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            G_httpSet.Visibility = System.Windows.Visibility.Visible;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            G_httpSet.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion
        #endregion
        #endregion
    }


}
