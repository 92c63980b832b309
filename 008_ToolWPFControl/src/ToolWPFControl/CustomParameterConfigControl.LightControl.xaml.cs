/*
 * Fills the light, infrared, recording, PTZ and cloud-storage combo boxes from fixed option lists,
 * and shows or hides parts of the custom-parameter form depending on the selected custom type and
 * the light radio button that is checked. Each option is a CategoryInfo whose Name is displayed
 * and whose string Value is the selected value. A checked light radio button stores its Tag in
 * lightTag and passes it as the number that SetLight001List branches on. SetInitializelight clears
 * those radio buttons and lightTag again. The save and read buttons pick an .ini file under
 * INI.UserDataPath and hand it to SaveFile or ReadFile.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls.Controls;
using ToolCore;

namespace ToolWPFControl
{
    public partial class CustomParameterConfigControl : UserControl
    {
        #region 灯光控制
        /// <summary>
        /// 红外列表
        /// </summary>
        /// <param name="n">机芯类型，1: 低照度自研提示（红外种类：自动、开、手动、关）,6: 低照度提示，4:三光切提示,7:IPC低照度提示,11:IPC+飞马低照度</param>
        private void ReSetIT003List(int n)
        {
            // Each of the combo boxes below is refilled the same way: the list is cleared,
            // ItemsSource is detached and the selection reset to -1, then the list is added and
            // rebound, so no earlier selection survives a call.
            IT003List.Clear();
            cb_IF003.ItemsSource = null;
            cb_IF003.SelectedIndex = -1;
            IT003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_18"), Value = "0" });
            // Only the first combo box depends on n: n = 1 gives one entry (Value "0"), n = 2
            // gives two, and any n of 3 or more gives all three, so n = 6, 4, 7 and 11 all end up
            // with three entries.
            if (n > 1)
                IT003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_19"), Value = "1" });
            if (n > 2)
                IT003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_20"), Value = "2" });
            cb_IF003.ItemsSource = IT003List;
            cb_IF003.DisplayMemberPath = "Name";
            cb_IF003.SelectedValuePath = "Value";

            IT004List.Clear();
            cb_IF004.ItemsSource = null;
            cb_IF004.SelectedIndex = -1;
            // From here down the lists do not depend on n, so they are rebuilt identically on
            // every call.
            IT004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_21"), Value = "0" });
            IT004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_22"), Value = "1" });
            cb_IF004.ItemsSource = IT004List;
            cb_IF004.DisplayMemberPath = "Name";
            cb_IF004.SelectedValuePath = "Value";

            IT005List.Clear();
            cb_IF005.ItemsSource = null;
            cb_IF005.SelectedIndex = -1;
            // These two labels are literal text rather than resource lookups, so they are shown
            // untranslated in every language.
            IT005List.Add(new CategoryInfo { Name = "触发录像", Value = "0" });
            IT005List.Add(new CategoryInfo { Name = "混合录像", Value = "1" });
            cb_IF005.ItemsSource = IT005List;
            cb_IF005.DisplayMemberPath = "Name";
            cb_IF005.SelectedValuePath = "Value";

            IT006List.Clear();
            cb_IF006.ItemsSource = null;
            cb_IF006.SelectedIndex = -1;
            // Value holds the percentage number without the percent sign, so SelectedValue reads
            // back as "50", "40" and so on.
            IT006List.Add(new CategoryInfo { Name = "50%", Value = "50" });
            IT006List.Add(new CategoryInfo { Name = "40%", Value = "40" });
            IT006List.Add(new CategoryInfo { Name = "30%", Value = "30" });
            IT006List.Add(new CategoryInfo { Name = "20%", Value = "20" });
            cb_IF006.ItemsSource = IT006List;
            cb_IF006.DisplayMemberPath = "Name";
            cb_IF006.SelectedValuePath = "Value";

            IT007List.Clear();
            cb_IF007.ItemsSource = null;
            cb_IF007.SelectedIndex = -1;
            IT007List.Add(new CategoryInfo { Name = "10%", Value = "10" });
            IT007List.Add(new CategoryInfo { Name = "15%", Value = "15" });
            IT007List.Add(new CategoryInfo { Name = "20%", Value = "20" });
            cb_IF007.ItemsSource = IT007List;
            cb_IF007.DisplayMemberPath = "Name";
            cb_IF007.SelectedValuePath = "Value";

            //云存储模式
            CloudStorageModeList.Clear();
            // This combo box is not cleared or reset before rebinding, unlike the ones above; the
            // first entry's label joins two resource strings with a slash.
            CloudStorageModeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_2") + "/" + LangHelper.GetResource("ToolCore_ToolStatics_ServerList_4"), Value = "0" });
            CloudStorageModeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_3"), Value = "1" });
            cb_CloudStorageMode.ItemsSource = CloudStorageModeList;
            cb_CloudStorageMode.DisplayMemberPath = "Name";
            cb_CloudStorageMode.SelectedValuePath = "Value";

        }

        /// <summary>
        /// 设置灯光列表
        /// </summary>
        /// <param name="n">机芯类型</param>
        private void SetLight001List(int n)
        {
            // The null checks let this run while some named elements are still unassigned; the
            // list itself is filled either way.
            if (cb_light001 != null)
            {
                cb_light001.ItemsSource = null;
            }
            Light001List.Clear();
            string devtype = "";
            // devtype is the ToString text of the selected custom type, and the IPC and low-power
            // tests below match substrings of that text.
            if (cb_CustomType1.SelectedIndex >= 0)
            {
                devtype = cb_CustomType1.SelectedItem.ToString();
            }
            // Both optional panels are collapsed first, so only the n = 7 or 11 IPC branch can
            // make the self-check panel visible again.
            if (wp_DoubleLightSelfCheckTime != null)
                wp_DoubleLightSelfCheckTime.Visibility = Visibility.Collapsed;
            if (wp_nVarwhiteBrightness != null)
                wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
            // The IPC check uses the text of the selected custom type. When nothing is selected,
            // devtype stays empty, so the non-IPC options are offered.
            if (devtype.ToUpper().Contains("IPC"))//IPC类型
            {
                // Under IPC only n of 1, 3, 4, 6, 7 and 11 add options; any other n, such as 13
                // from a light radio button tag, leaves Light001List empty.
                if (n == 1)
                {
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_23"), Value = "0" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_24"), Value = "1" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_25"), Value = "2" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_26"), Value = "3" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_27"), Value = "4" });
                }
                else if (n == 6)
                {
                    // Values are device codes rather than list positions: this branch offers 6,
                    // 19, 20 and 0, in that display order.
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_29"), Value = "19" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_30"), Value = "20" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_31"), Value = "0" });
                }
                else if (n == 3)
                {
                    // The same Value can appear under different labels in different branches (10
                    // here and for the low-power entry below), so a stored value only makes sense
                    // together with the branch that produced it.
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_32"), Value = "10" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_33"), Value = "11" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_36"), Value = "12" });
                }
                else if (n == 4)
                {
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_34"), Value = "15" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_35"), Value = "16" });   
                }
                else if (n == 7 || n == 11)
                {
                    // n = 7 and n = 11 share one list of six entries that mixes codes from the n =
                    // 6, 3 and 4 branches, and they are the only cases that show the self-check
                    // time panel.
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_37"), Value = "10" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_38"), Value = "11" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_34"), Value = "15" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_35"), Value = "16" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_36"), Value = "12" });
                    wp_DoubleLightSelfCheckTime.Visibility = Visibility.Visible;
                }
            }
            else//非IPC类型
            {
                // Outside IPC only n = 1 and n = 4 get the three-entry list; every other n,
                // including 6, 7, 13 or 0, falls to the else list with 6, 5 and 0.
                if (n == 1 || n == 4)
                {
                    // The display order is 0, 2, 1, so positions in the combo box do not match the
                    // stored values.
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_41"), Value = "0" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_42"), Value = "2" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_43"), Value = "1" });//开启
                }
                else
                {
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_45"), Value = "5" });
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_46"), Value = "0" });
                }
                // The low-power entry is added after either non-IPC list when devtype contains
                // either marker; ToUpper makes the "LOW" test case-insensitive. For example, n = 4
                // with a low-power type yields four entries: 0, 2, 1, 10.
                if (devtype.ToUpper().Contains("低功耗")|| devtype.ToUpper().Contains("LOW"))
                {
                    Light001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_47"), Value = "10" });//低功耗
                }
            }
            if (cb_light001 != null)
            {
                cb_light001.ItemsSource = Light001List;
                cb_light001.DisplayMemberPath = "Name";
                cb_light001.SelectedValuePath = "Value";
            }

        }
        #endregion

        #region 显示
        /// <summary>
        /// 显示修改23版本的PTZ001控件内对象
        /// </summary>
        /// <param name="section">类型：IPC，彩1</param>
        private void Showlight001Control(string section = "")
        {
            // Row 15 is collapsed on every call whatever the branch, and rows 07, 08 and 09 get
            // fixed pixel heights.
            Row_15.Height = new GridLength(0);
            // The IPC layout needs all three: a selected custom type, a non-empty section and
            // "IPC" in it; the default empty section always takes the non-IPC layout.
            if (cb_CustomType1.SelectedIndex >= 0 && !string.IsNullOrEmpty(section) && section.ToUpper().Contains("IPC"))
            {
                rb_light003.Visibility = Visibility.Collapsed;//开
                rb_light004.Visibility = Visibility.Collapsed;//关
                rb_light005.Visibility = Visibility.Collapsed;//自动
                rb_light006.Visibility = Visibility.Collapsed;//手动
                rb_light010.Visibility = Visibility.Collapsed;//低功耗

                // Controls that one branch sets and the other does not (rows 08 and 09,
                // wp_SupportClould, wp_Round_2) keep whatever visibility an earlier call gave
                // them.
                rb_light007.Visibility = Visibility.Visible;
                rb_light008.Visibility = Visibility.Visible;
                rb_light009.Visibility = Visibility.Visible;
                wp_Pssw.Visibility = Visibility.Visible;
                wp_CharacterPWD.Visibility= Visibility.Visible;
                Row_08.Height = new GridLength(30);
                Row_09.Height = new GridLength(30);
                wp_CustomVersionInfo.Visibility = Visibility.Visible;
                wp_TypeName.Visibility= Visibility.Visible;
                wp_Round.Visibility = Visibility.Collapsed;
                wp_share.Visibility = Visibility.Visible;
                wp_share1.Visibility = Visibility.Visible;
                wp_SupportClould.Visibility = Visibility.Collapsed;
                Row_07.Height = new GridLength(60);
                wp_AF.Visibility = Visibility.Visible;
            }
            else
            {
                // rb_light005 and rb_light006 are collapsed in both branches, so this method never
                // shows them.
                rb_light003.Visibility = Visibility.Visible;
                rb_light004.Visibility = Visibility.Visible;
                rb_light010.Visibility = Visibility.Visible;

                rb_light005.Visibility = Visibility.Collapsed;
                rb_light006.Visibility = Visibility.Collapsed;
                rb_light007.Visibility = Visibility.Collapsed;
                rb_light008.Visibility = Visibility.Collapsed;
                rb_light009.Visibility = Visibility.Collapsed;
                wp_Pssw.Visibility = Visibility.Collapsed;
                wp_CharacterPWD.Visibility = Visibility.Collapsed;
                wp_CustomVersionInfo.Visibility = Visibility.Collapsed;
                wp_TypeName.Visibility = Visibility.Collapsed;
                wp_Round.Visibility = Visibility.Visible;
                wp_Round_2.Visibility = Visibility.Visible;
                wp_share.Visibility = Visibility.Visible;
                wp_share1.Visibility = Visibility.Visible;
                Row_07.Height = new GridLength(60);
                wp_AF.Visibility = Visibility.Collapsed;
            }

            // The PTZ002 options follow the same IPC test as the layout above, so layout and list
            // always match for a given section.
            PTZ002List.Clear();
            cb_PTZ002.ItemsSource = null;
            cb_PTZ002.SelectedIndex = -1;
            if (cb_CustomType1.SelectedIndex >= 0 && !string.IsNullOrEmpty(section) && section.ToUpper().Contains("IPC"))
            {
                // IPC gets four values, 0 to 3; the other layout gets only 0 and 3, so a stored 3
                // stays selectable after switching between them.
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_48"), Value = "1" });
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_49"), Value = "2" });
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_50"), Value = "3" });
            }
            else
            {
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
                PTZ002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value = "3" });
            }
            cb_PTZ002.ItemsSource = PTZ002List;
            cb_PTZ002.DisplayMemberPath = "Name";
            cb_PTZ002.SelectedValuePath = "Value";
        }
        private void SetInitialize()
        {
            // Only the light state is reset here.
            SetInitializelight();
        }
        private void SetInitializelight()
        {
            // Setting IsChecked to false raises Unchecked, not Checked, so the Checked handlers do
            // not run and Light001List keeps its last contents.
            rb_light001.IsChecked = false;//自研23
            rb_light002.IsChecked = false;//自研非23
            rb_light003.IsChecked = false;
            rb_light004.IsChecked = false;
            rb_light005.IsChecked = false;
            rb_light006.IsChecked = false;
            rb_light007.IsChecked = false;//白光模式切黑白模式
            rb_light008.IsChecked = false;//ir模式切黑白模式
            rb_light009.IsChecked = false;//报警自动开启夜视
            rb_light010.IsChecked = false;//低功耗
            // Emptying lightTag clears the value the Checked handlers stored.
            lightTag = "";
            if (wp_DoubleLightSelfCheckTime != null)
                wp_DoubleLightSelfCheckTime.Visibility = Visibility.Collapsed;
            if (wp_nVarwhiteBrightness != null)
                wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
        }
        #endregion

        /// <summary>
        /// 只能输入数字
        /// </summary>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Each of these three handlers passes its event unchanged to the matching
            // Dat_input_box helper.
            Dat_input_box.TextBox_Pasting(sender, e);
        }
        private void Volt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }
        private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }
        #region 灯光类
        private void rb_light002_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rb)
            {
                // The radio button's Tag is the number used as n, so changing a Tag in the XAML
                // changes which options SetLight001List builds.
                string tag = rb.Tag.ToString();
                if (!string.IsNullOrEmpty(tag))
                {
                    lightTag = tag;
                    int n = 1;
                    int.TryParse(lightTag, out n);
                    // The light list is rebuilt before the LED panel is hidden; this handler never
                    // shows wp_LedCfg.
                    SetLight001List(n);

                    if (wp_LedCfg.Visibility == Visibility.Visible)
                        wp_LedCfg.Visibility = Visibility.Collapsed;
                }

            }
        }
        private void rb_light002_Unloaded(object sender, RoutedEventArgs e)
        {
            // Re-enables cb_light002 when this radio button is unloaded.
            cb_light002.IsEnabled = true;
        }

        private void rb_light001_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rb)
            {
                string tag = rb.Tag.ToString();
                if (!string.IsNullOrEmpty(tag))
                {
                    lightTag = tag;
                    int n = 6;
                    int.TryParse(lightTag, out n);
                    // A Tag of 13 shows the LED configuration panel; under an IPC type, 13 matches
                    // no branch in SetLight001List, so the light list stays empty while the panel
                    // is shown.
                    SetLight001List(n);
                    if (wp_LedCfg != null)
                    {
                        if (n == 13)
                        {
                            wp_LedCfg.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Any other tag hides the panel if it is showing.
                            if (wp_LedCfg.Visibility == Visibility.Visible)
                                wp_LedCfg.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }
        #endregion
        #region PTZ类
        /// <summary>
        /// 云台0控制搭限位值
        /// </summary>
        private void cb_PTZ001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a selected value of "0" disables the limit fields; any other value, and also no
            // selection (SelectedValue null), enables all six text boxes and both combo boxes.
            if (cb_PTZ001 != null && cb_PTZ001.SelectedValue!=null && cb_PTZ001.SelectedValue.ToString() == "0")
            {
                tb_PTZ0101.IsEnabled = false;
                tb_PTZ0102.IsEnabled = false;
                tb_PTZ0201.IsEnabled = false;
                tb_PTZ0202.IsEnabled = false;
                tb_PTZ0301.IsEnabled = false;
                tb_PTZ0302.IsEnabled = false;
                cb_PTZ003.IsEnabled = false;
                cb_PTZ004.IsEnabled = false;
            }
            else
            {
                tb_PTZ0101.IsEnabled = true;
                tb_PTZ0102.IsEnabled = true;
                tb_PTZ0201.IsEnabled = true;
                tb_PTZ0202.IsEnabled = true;
                tb_PTZ0301.IsEnabled = true;
                tb_PTZ0302.IsEnabled = true;
                cb_PTZ003.IsEnabled = true;
                cb_PTZ004.IsEnabled = true;
            }
        }
        #endregion
        #region 存取
        /// <summary>
        /// 保存
        /// </summary>
        private void btx_Save_Click(object sender, RoutedEventArgs e)
        {
            // A Windows Forms dialog is used here, so DialogResult comes from System.Windows.Forms
            // and not from WPF.
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = " (.ini)|*.ini";
            sfd.FileName = "customizedfile";
            sfd.InitialDirectory = INI.UserDataPath;
            System.Windows.Forms.DialogResult dr = sfd.ShowDialog();
            // Both Yes and OK are accepted; cancelling does nothing and shows no message.
            if (dr == System.Windows.Forms.DialogResult.Yes || dr == System.Windows.Forms.DialogResult.OK)
            {
                string filname = sfd.FileName;
                // CreateFile must succeed first: it creates or empties the file and closes it, and
                // only then does SaveFile write to it. The message text is the chosen path
                // followed by a resource string.
                if (CreateFile(filname))
                {
                    SaveFile(filname);
                    MessageBoxShowOKButton(filname + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                }
                else
                {
                    // If the file could not be created, SaveFile is not called and nothing is
                    // written.
                    MessageBoxShowOKButton(filname + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 读取
        /// </summary>
        private void btx_Read_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts in the same folder and with the same default name as the save
            // dialog.
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = " (.ini)|*.ini";
            ofd.FileName = "customizedfile";
            ofd.InitialDirectory = INI.UserDataPath;
            System.Windows.Forms.DialogResult dr = ofd.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.Yes || dr == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path is passed to ReadFile, which fills the form from that file.
                ReadFile(ofd.FileName);
            }
            else
            {
            }
        }


        private bool CreateFile(string strFileName)
        {
            // File.Create overwrites an existing file; a path that cannot be written returns false.
            // The stream is closed at once so that SaveFile can open the same file.
            try
            {
                System.IO.FileStream fs = System.IO.File.Create(strFileName);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        #endregion
    }
}
