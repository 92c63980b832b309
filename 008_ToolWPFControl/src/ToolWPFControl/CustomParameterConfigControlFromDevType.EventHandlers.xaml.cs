/*
 * Event handlers and INI load/save helpers for a device-parameter configuration control, in one
 * part of a partial UserControl whose XAML declares the named text boxes, combo boxes and panels
 * used here. LostFocus handlers clamp typed numbers into fixed ranges, or against limits held in
 * sibling boxes. Checked and SelectionChanged handlers show or hide dependent panels. GetPTZMore
 * and ReadAFData pull values from an INI file into the controls through ToolCore.INI.ReadIni,
 * while SetPTZMore and SaveAFData write them back through ToolCore.INI.WriteIni, mostly only for
 * panels that are currently visible. The PTZMore field is shared by the PTZ read and write paths,
 * and the comma-separated format SaveAFData builds is the one ReadAFData parses.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolCore;
using ToolModels;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {

        #region PTZ
        /// <summary>
        /// Handles the limit boxes tb_PTZ0201 and tb_PTZ0202. The typed limit is kept within
        /// 1..8000, then the paired start box (tb_PTZ0301 or tb_PTZ0302) is lowered to the limit if
        /// it is above it. For example, limit 300 with a start of 500 sets the start box to "300".
        /// An empty box is left as it is.
        /// </summary>
        private void tb_PTZ0201_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                // TryParse writes 0 over the preset 5 when the text is not a number, so such input
                // falls below 1 and is replaced by 400, the same as an entry of 9000.
                int MaxvalusTrack = 5;
                int.TryParse(textBox.Text, out MaxvalusTrack);
                if (MaxvalusTrack > 8000 || MaxvalusTrack < 1)
                {
                    textBox.Text = "400";
                    MaxvalusTrack = 400;
                }
                // A reference comparison picks which paired start box to check; any other sender
                // only gets its own range check.
                if (textBox == this.tb_PTZ0201)
                {
                    if (this.tb_PTZ0301.Text != null)
                    {
                        int TrackStart = 0;
                        int.TryParse(this.tb_PTZ0301.Text, out TrackStart);
                        // A start box that is not numeric parses to 0, which is never above the
                        // limit, so its text is kept.
                        if (TrackStart > MaxvalusTrack)
                        {
                            this.tb_PTZ0301.Text = MaxvalusTrack.ToString();
                        }
                    }
                }
                else if (textBox == this.tb_PTZ0202)
                {
                    if (this.tb_PTZ0302.Text != null)
                    {
                        int TrackEnd = 0;
                        int.TryParse(this.tb_PTZ0302.Text, out TrackEnd);
                        if (TrackEnd > MaxvalusTrack)
                        {
                            this.tb_PTZ0302.Text = MaxvalusTrack.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shared by tb_PTZ0301, tb_PTZ0302 and tb_PTZ0203. Each value is checked against a limit
        /// read from a companion box, and anything outside 1..limit is replaced by the limit
        /// itself.
        /// </summary>
        private void tb_PTZ0301_LostFocus(object sender, RoutedEventArgs e)
        {
            //边界巡航起始位
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                // 8000 remains the limit only when no branch below reads a companion box;
                // otherwise TryParse replaces it, with 0 when the companion text is not numeric.
                int MaxvalusTrack = 8000;
                if (textBox == this.tb_PTZ0301)
                {
                    if (this.tb_PTZ0201.Text != null)
                    {
                        int.TryParse(this.tb_PTZ0201.Text, out MaxvalusTrack);
                    }
                }
                else if (textBox == this.tb_PTZ0302)
                {
                    if (this.tb_PTZ0202.Text != null)
                    {
                        int.TryParse(this.tb_PTZ0202.Text, out MaxvalusTrack);
                    }
                }
                else if (textBox == this.tb_PTZ0203)
                {
                    if (this.tb_PTZ0202.Text != null)
                    {
                        int.TryParse(this.tb_PTZ0202.Text, out MaxvalusTrack);
                    }
                }
                int TrackStart = 5;
                // Non-numeric input parses to 0, falls under 1 and is replaced by the limit; with
                // a limit of 400, entries of "abc" or "450" both become "400".
                int.TryParse(textBox.Text, out TrackStart);
                if (TrackStart > MaxvalusTrack || TrackStart < 1)
                {
                    textBox.Text = MaxvalusTrack.ToString();
                }
            }
        }

        /// <summary>
        /// Forwards the click to EventHandlerINI with a null sender and null arguments, and does
        /// nothing when no handler is attached.
        /// </summary>
        private void ButtonEx_Click_ini(object sender, RoutedEventArgs e)
        {
            if (EventHandlerINI != null)
            {
                EventHandlerINI(null, null);
            }
        }
        /// <summary>
        /// Sets the same seven elements together, so after each call they all share one visibility
        /// state.
        /// </summary>
        public void PTZSetV(bool isShow)
        {
            if (isShow)
            {
                this.Tb_PTZH.Visibility = System.Windows.Visibility.Visible;
                this.WP_PTZH1.Visibility = System.Windows.Visibility.Visible;
                this.WP_PTZH2.Visibility = System.Windows.Visibility.Visible;
                this.WP_PTZH3.Visibility = System.Windows.Visibility.Visible;
                this.WP_PTZH4.Visibility = System.Windows.Visibility.Visible;
                this.WP_PTZH5.Visibility = System.Windows.Visibility.Visible;
                this.wp_IsSupportVertical.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.Tb_PTZH.Visibility = System.Windows.Visibility.Collapsed;
                this.WP_PTZH1.Visibility = System.Windows.Visibility.Collapsed;
                this.WP_PTZH2.Visibility = System.Windows.Visibility.Collapsed;
                this.WP_PTZH3.Visibility = System.Windows.Visibility.Collapsed;
                this.WP_PTZH4.Visibility = System.Windows.Visibility.Collapsed;
                this.WP_PTZH5.Visibility = System.Windows.Visibility.Collapsed;
                this.wp_IsSupportVertical.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Writes PTZ-related settings to the INI file strFileName, one group per panel. A group is
        /// written only when its panel's Visibility is Visible, so hidden options leave their
        /// existing keys unchanged.
        /// </summary>
        private void SetPTZMore(string strFileName)
        {

            if (wp_MoreInstall.Visibility == System.Windows.Visibility.Visible)
            {
                // Index 0 in either combo counts as no choice, so LensOrientation is written only
                // when both combos have a later item selected.
                if (cb_more_PTZ001.SelectedIndex > 0 && cb_more_PTZ002.SelectedIndex > 0)
                {
                    // PTZMore is the shared field that GetPTZMore also fills when reading.
                    PTZMore = 0;
                    int PTZMore1 = 0;
                    int.TryParse(cb_more_PTZ001.SelectedValue.ToString(), out PTZMore1);
                    int PTZMore2 = 0;
                    int.TryParse(cb_more_PTZ002.SelectedValue.ToString(), out PTZMore2);
                    // LensOrientation stores the sum of the two combo values; GetPTZMore later
                    // splits the stored number by bits 8, 4, 2 and 1 to restore the selections.
                    PTZMore = PTZMore1 + PTZMore2;
                    ToolCore.INI.WriteIni("SystemFunction", "LensOrientation", PTZMore, strFileName);
                }

                //IsForceNoSupportMstTrackerMode
                if (wp_MoreInstal2.Visibility == System.Windows.Visibility.Visible)
                {
                    // This key is written only when wp_MoreInstall is visible too. Unlike the
                    // combos above, any selection, including index 0, is accepted.
                    if (cb_more_PTZ_track.SelectedIndex >= 0) //-1
                    {
                        ToolCore.INI.WriteIni("ForceNoSupport", "IsForceNoSupportMstTrackerMode", cb_more_PTZ_track.SelectedValue.ToString(), strFileName);
                    }
                }

            }

            if (wp_MoreInstal2_2.Visibility == System.Windows.Visibility.Visible)
            {
                // Any item past index 0 writes three keys: the zoom value itself, Enable00 forced
                // to 1, and TrackSwitch00 set to "1" only when the zoom value is "1", otherwise
                // "0".
                if (cb_more_PTZ_Zoom.SelectedIndex > 0)
                {
                    ToolCore.INI.WriteIni("PTZ_Track_0", "TrackZoomEnable", cb_more_PTZ_Zoom.SelectedValue.ToString(), strFileName);
                    ToolCore.INI.WriteIni("HumanShapeCfg", "Enable00", 1, strFileName);
                    string data = "0";
                    if (cb_more_PTZ_Zoom.SelectedValue.ToString() == "1")
                        data = "1";
                    ToolCore.INI.WriteIni("HumanShapeCfg", "TrackSwitch00", data, strFileName);
                }
            }


            if (wp_Camera_1.Visibility == System.Windows.Visibility.Visible)
            {
                // SensorType is stored as the selected value's text; index 0 writes nothing.
                if (cb_Camera_1.SelectedIndex > 0)
                {
                    ToolCore.INI.WriteIni("ImageCfg", "SensorType", cb_Camera_1.SelectedValue.ToString(), strFileName);
                }
            }


            if (wp_MoreInstall_1.Visibility == System.Windows.Visibility.Visible)
            {
                if (wp_MoreInstal3.Visibility == System.Windows.Visibility.Visible)
                {
                    // The key name under section UI comes from cb_UI001_1's value and the stored
                    // value from cb_UI001. Both values must be non-empty, and cb_UI001 must be
                    // past index 0.
                    if (cb_UI001.SelectedValue != null && !string.IsNullOrEmpty(cb_UI001.SelectedValue.ToString()) && cb_UI001_1.SelectedValue != null && !string.IsNullOrEmpty(cb_UI001_1.SelectedValue.ToString()) && cb_UI001.SelectedIndex>0)
                        ToolCore.INI.WriteIni("UI", cb_UI001_1.SelectedValue.ToString(), cb_UI001.SelectedValue.ToString(), strFileName);
                }
                //IsSupportAutoHighBright
                if (wp_MoreInstal4.Visibility == System.Windows.Visibility.Visible)
                {
                    // Follows the same index rule as cb_UI001: only an item past index 0 is
                    // written.
                    if (cb_UI002.SelectedValue != null && !string.IsNullOrEmpty(cb_UI002.SelectedValue.ToString()) && cb_UI002.SelectedIndex>0)
                        ToolCore.INI.WriteIni("UI", "IsSupportAutoHighBright", cb_UI002.SelectedValue.ToString(), strFileName);
                }


            }


        }
        /// <summary>
        /// Read-side counterpart of SetPTZMore: it reads LensOrientation and
        /// IsForceNoSupportMstTrackerMode from strFileName and sets the PTZ combos to match.
        /// </summary>
        private void GetPTZMore(string strFileName)
        {
            string lensOrientation = ToolCore.INI.ReadIni("SystemFunction", "LensOrientation", strFileName);
            int remaining = 0;
            // TryParse stores the result straight into the shared PTZMore field; a missing or
            // non-numeric value leaves it at 0 with isnum false.
            bool isnum = int.TryParse(lensOrientation, out PTZMore);
            if (PTZMore == 0)
            {
                // Only an explicit 0 selects index 1 in both combos; an unreadable value leaves
                // both combos untouched.
                if (isnum)
                {
                    cb_more_PTZ001.SelectedIndex = 1;
                    cb_more_PTZ002.SelectedIndex = 1;
                }

            }
            else
            {
                // Because of the ||, a visible wp_MoreInstall is enough on its own to decode the
                // value, even when neither combo has a selection yet.
                if (cb_more_PTZ001.SelectedIndex >= 0 && cb_more_PTZ002.SelectedIndex >= 0
                    || wp_MoreInstall.Visibility == System.Windows.Visibility.Visible
                    )
                {

                    int lr = 0;
                    int du = 0;
                    int up = 0;
                    int dowm = 0;
                    remaining = PTZMore;
                    // Bits are taken from the top down: 8, then 4, then 2, then a remainder of 1.
                    // For example, 11 takes 8 (remaining 3), skips 4, takes 2 (remaining 1,
                    // cb_more_PTZ002 index 2), then 1 (cb_more_PTZ001 index 2). Bits 8 and 4 only
                    // set locals and change no control.
                    if (remaining > 7)
                    {
                        remaining = remaining - 8;
                        dowm = 8;
                    }
                    if (remaining > 3)
                    {
                        remaining = remaining - 4;
                        up = 4;
                    }
                    if (remaining > 1)
                    {
                        remaining = remaining - 2;
                        du = 2;
                        cb_more_PTZ002.SelectedIndex = 2;
                    }
                    else
                    {
                        cb_more_PTZ002.SelectedIndex = 1;
                    }
                    // For stored values up to 15, only 0 or 1 is left after the subtractions, and
                    // 1 selects index 2.
                    if (remaining == 1)
                    {
                        lr = 1;
                        cb_more_PTZ001.SelectedIndex = 2;
                    }
                    else
                    {
                        cb_more_PTZ001.SelectedIndex = 1;
                    }
                }

            }
            //IsForceNoSupportMstTrackerMode

            string track = ToolCore.INI.ReadIni("ForceNoSupport", "IsForceNoSupportMstTrackerMode", strFileName);
            // An empty or whitespace value sets SelectedValue to the int -1 rather than keeping
            // the previous choice.
            if (!string.IsNullOrWhiteSpace(track))
            {
                cb_more_PTZ_track.SelectedValue = track;
            }
            else
            {
                cb_more_PTZ_track.SelectedValue = -1;
            }

        }

        #endregion PTZ





        #region 自动景物
        /// <summary>
        /// Keeps values within 30..100. Anything else becomes "30", including non-numeric text,
        /// which parses to 0.
        /// </summary>
        private void tb_Light001_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 50;
                int.TryParse(textBox.Text, out value);
                if (value > 100 || value < 30)
                {
                    textBox.Text = "30";
                }
            }
        }


        #endregion 自动景物


        #region 自动景物

        private void rb_light010_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        #endregion 自动景物



        #region 智能跟踪
        /// <summary>
        /// Caps tb_UserVMinStep at the number in tb_PTZ0203 and shows a localized message when it
        /// does. If tb_PTZ0203 is empty, the step is cleared and a different localized message is
        /// shown.
        /// </summary>
        private void tb_UserVMinStep_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_PTZ0203.Text))
            {
                int MaxvalusTrack = 0;
                int UserVMinStep = 0;
                // If tb_PTZ0203 is not numeric, the cap becomes 0, so any positive step is reduced
                // to "0".
                int.TryParse(tb_PTZ0203.Text, out MaxvalusTrack);
                bool isuser = int.TryParse(tb_UserVMinStep.Text, out UserVMinStep);
                if (isuser)
                {
                    if (UserVMinStep > MaxvalusTrack)
                    {
                        // GetResource may return null; the ?? passes an empty string to the
                        // message box instead.
                        MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_20") ?? "");
                        tb_UserVMinStep.Text = MaxvalusTrack.ToString();
                    }
                }
                else
                {
                    // Step text that is not a number is cleared without a message.
                    tb_UserVMinStep.Text = "";
                }

            }
            else
            {
                tb_UserVMinStep.Text = "";
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_22") ?? "");
            }
        }

        /// <summary>
        /// Same pattern as tb_UserVMinStep_LostFocus, but the cap comes from tb_PTZ0202 and
        /// different resource keys supply the messages.
        /// </summary>
        private void tb_ShieldPosition_LostFocus(object sender, RoutedEventArgs e)
        {

            if (!string.IsNullOrEmpty(tb_PTZ0202.Text))
            {
                int MaxvalusTrack = 0;
                int ShieldPosition = 0;
                int.TryParse(tb_PTZ0202.Text, out MaxvalusTrack);
                bool isuser = int.TryParse(tb_ShieldPosition.Text, out ShieldPosition);
                // This cap runs before the parse result is checked. The local ShieldPosition still
                // holds the parsed value, so the branch below also shows the message and sets the
                // same text again.
                if (ShieldPosition > MaxvalusTrack)
                {
                    tb_ShieldPosition.Text = MaxvalusTrack.ToString();
                }
                if (isuser)
                {
                    if (ShieldPosition > MaxvalusTrack)
                    {
                        MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_21") ?? "");
                        tb_ShieldPosition.Text = MaxvalusTrack.ToString();
                    }
                }
                else
                {
                    // Non-numeric text parses to 0, passes the cap and is then cleared here.
                    tb_ShieldPosition.Text = "";
                }

            }
            else
            {
                tb_ShieldPosition.Text = "";
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_CS_23") ?? "");
            }
        }

        /// <summary>
        /// Results stay within 1..99. Values of 1 or less, and non-numeric text parsed as 0, become
        /// "1", and values above 99 become "99"; for example "0" becomes "1", "150" becomes "99"
        /// and "50" is kept.
        /// </summary>
        private void tb_EnergyConserThre_LostFocus(object sender, RoutedEventArgs e)
        {
            int EnergyConserThre = 0;
            int.TryParse(tb_EnergyConserThre.Text, out EnergyConserThre);
            if (!(EnergyConserThre > 1))
            {
                tb_EnergyConserThre.Text = "1";
            }
            else if (EnergyConserThre > 99)
            {
                tb_EnergyConserThre.Text = "99";
            }
        }
        private void cb_AF001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any item past index 0 in cb_AF001 preselects index 5 in cb_AF002. Index 0 or no
            // selection clears cb_AF002 with -1.
            if (cb_AF001.SelectedIndex > 0)
                cb_AF002.SelectedIndex = 5;
            else
                cb_AF002.SelectedIndex = -1;
        }
        #endregion 智能跟踪

        #region 双光

        private void tb_DoubleLightSelfCheckTime_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

        }

        private void tb_DoubleLightSelfCheckTime_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Accepts 0..50 and resets anything else to "10"; text that is not a number parses to 0,
        /// which is in range, so it stays as typed.
        /// </summary>
        private void tb_DoubleLightSelfCheckTime_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 1;
                bool isTrue = int.TryParse(textBox.Text, out value);
                if (value > 50 || value < 0)
                {
                    textBox.Text = "10";
                }
            }
        }

        /// <summary>
        /// Same scheme as the self-check time, with range 0..100 and reset value "10".
        /// </summary>
        private void tb_nVarwhiteBrightness_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 1;
                bool isTrue = int.TryParse(textBox.Text, out value);
                if (value > 100 || value < 0)
                {
                    textBox.Text = "10";
                }
            }
        }
        #endregion

        #region 第三方平台获取

        private void btx_clear_Click(object sender, RoutedEventArgs e)
        {
            // Delegates to ClearData, declared in another part of this class.
            ClearData();
        }


        /// <summary>
        /// G_httpSet follows this box: checking shows it, unchecking collapses it.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            G_httpSet.Visibility = Visibility.Visible;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            G_httpSet.Visibility = Visibility.Collapsed;
        }
        #endregion

        /// <summary>
        /// Shows wp_nVarwhiteBrightness only when three things hold: rb_light009 or rb_light007 is
        /// checked, TB_type3 contains "IPC" in any letter case, and the selected value is "12".
        /// Otherwise the panel is collapsed. While the combo or its selection is null, the
        /// visibility is left as it was.
        /// </summary>
        private void cb_light001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_light001 != null && cb_light001.SelectedValue != null)
            {
                if ((rb_light009.IsChecked == true || rb_light007.IsChecked == true) && this.TB_type3.Text.ToUpper().Contains("IPC") && cb_light001.SelectedValue.ToString() == "12")
                {
                    wp_nVarwhiteBrightness.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    wp_nVarwhiteBrightness.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Grid_AF_PTZ follows cb_AFSet, and SaveAFData also needs cb_AFSet checked before it
        /// writes anything.
        /// </summary>
        private void cb_AFSet_Checked(object sender, RoutedEventArgs e)
        {
            Grid_AF_PTZ.Visibility = Visibility.Visible;
        }

        private void cb_AFSet_Unchecked(object sender, RoutedEventArgs e)
        {
            Grid_AF_PTZ.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Accepts 0..255 and clears the box otherwise. For tb_PTZ_CruiseStart_1, a cleared box
        /// makes SaveAFData skip the whole CruiseStart entry, since that entry requires this text.
        /// </summary>
        private void tb_PTZ_CruiseStart_1_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 1;
                bool isTrue = int.TryParse(textBox.Text, out value);
                if (value > 255 || value < 0)
                {
                    textBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Accepts 0..100 and resets anything else to "2"; in SaveAFData the *_5 boxes supply the
        /// retain field.
        /// </summary>
        private void tb_PTZ_CruiseStart_5_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 1;
                bool isTrue = int.TryParse(textBox.Text, out value);
                if (value > 100 || value < 0)
                {
                    textBox.Text = "2";
                }
            }
        }

        #region 高级设置 npos k330

        /// <summary>
        /// Resets the four PTZ advanced groups, the digital zoom boxes and the ODM boxes to
        /// unchecked or empty. ReadAFData only fills fields it finds, so clearing first stops
        /// values from an earlier file from lingering.
        /// </summary>
        private void ClearAFData()
        {
            tb_PTZ_CruiseStart_0.IsChecked = false;
            tb_PTZ_CruiseStart_1.Text = "";
            cb_PTZ_CruiseStart_2.SelectedValue = "";
            tb_PTZ_CruiseStart_3.Text = "";
            cb_PTZ_CruiseStart_4.SelectedValue = "";
            tb_PTZ_CruiseStart_5.Text = "";

            tb_PTZ_CruiseStop_0.IsChecked = false;
            tb_PTZ_CruiseStop_1.Text = "";
            cb_PTZ_CruiseStop_2.SelectedValue = "";
            tb_PTZ_CruiseStop_3.Text = "";
            cb_PTZ_CruiseStop_4.SelectedValue = "";
            tb_PTZ_CruiseStop_5.Text = "";

            tb_PTZ_TrackStart_0.IsChecked = false;
            tb_PTZ_TrackStart_1.Text = "";
            cb_PTZ_TrackStart_2.SelectedValue = "";
            tb_PTZ_TrackStart_3.Text = "";
            cb_PTZ_TrackStart_4.SelectedValue = "";
            tb_PTZ_TrackStart_5.Text = "";

            tb_PTZ_TrackStop_0.IsChecked = false;
            tb_PTZ_TrackStop_1.Text = "";
            cb_PTZ_TrackStop_2.SelectedValue = "";
            tb_PTZ_TrackStop_3.Text = "";
            cb_PTZ_TrackStop_4.SelectedValue = "";
            tb_PTZ_TrackStop_5.Text = "";

            tb_DZoomCustom_1.Text = "";

            tb_DZoomCustom_2.Text = "";

            tb_DZoomMax.Text = "";
            tb_ODMCountry.Text = "";
            tb_ODMCity.Text = "";

            tb_ODMManufacturer.Text = "";

            tb_ODMModel.Text = "";
            tb_ODMName.Text = "";
        }
        /// <summary>
        /// Loads the PTZ_ADV_SET section into the advanced controls. Each of the four entries needs
        /// at least six fields: enable flag, first type, first value, retain, second type and
        /// second value.
        /// </summary>
        private void ReadAFData(string strFileName)
        {
            string PTZ_CruiseStart = ToolCore.INI.ReadIni("PTZ_ADV_SET", "CruiseStart", strFileName);
            string PTZ_CruiseStop = ToolCore.INI.ReadIni("PTZ_ADV_SET", "CruiseStop", strFileName);
            string PTZ_TrackStart = ToolCore.INI.ReadIni("PTZ_ADV_SET", "TrackStart", strFileName);
            string PTZ_TrackStop = ToolCore.INI.ReadIni("PTZ_ADV_SET", "TrackStop", strFileName);
            string DZoomMaxMultiple = ToolCore.INI.ReadIni("PTZ_ADV_SET", "DzoomMaxMultiple", strFileName);
            string DZoomCustomMultiple = ToolCore.INI.ReadIni("PTZ_ADV_SET", "DzoomCustomMultiple", strFileName);
            // Splitting on both the ASCII and the full-width comma lets entries written with
            // either one parse the same way.
            char[] sep = { ',', '，' };
            if (!string.IsNullOrEmpty(PTZ_CruiseStart))
            {
                string[] strT = PTZ_CruiseStart.Split(sep);
                // An entry with fewer than six fields is ignored entirely, and its controls keep
                // what they showed.
                if (!(strT.Length < 6))
                {
                    if (strT[0] == "1")
                        tb_PTZ_CruiseStart_0.IsChecked = true;
                    else
                        tb_PTZ_CruiseStart_0.IsChecked = false;
                    // A blank or "0" value marks the pair as unset, so neither the box nor its
                    // combo is touched. A type of "1" selects index 1 and anything else index 0.
                    // For example, "1,1,30,2,0,45" checks the box, sets 30 with index 1, 45 with
                    // index 0 and a retain of 2.
                    if (!string.IsNullOrWhiteSpace(strT[2]) && strT[2] != "0")
                    {
                        tb_PTZ_CruiseStart_1.Text = strT[2];
                        if (strT[1] == "1")
                            cb_PTZ_CruiseStart_2.SelectedIndex = 1;
                        else
                            cb_PTZ_CruiseStart_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[5]) && strT[5] != "0")
                    {
                        tb_PTZ_CruiseStart_3.Text = strT[5];
                        if (strT[4] == "1")
                            cb_PTZ_CruiseStart_4.SelectedIndex = 1;
                        else
                            cb_PTZ_CruiseStart_4.SelectedIndex = 0;
                    }
                    // Field 3, the retain value, goes into the *_5 box and is skipped when blank
                    // or "0".
                    if (!string.IsNullOrWhiteSpace(strT[3]) && strT[3] != "0")
                        tb_PTZ_CruiseStart_5.Text = strT[3];
                }
            }
            if (!string.IsNullOrEmpty(PTZ_CruiseStop))
            {
                // Parsed with the same six-field layout as CruiseStart.
                string[] strT = PTZ_CruiseStop.Split(sep);
                if (!(strT.Length < 6))
                {
                    if (strT[0] == "1")
                        tb_PTZ_CruiseStop_0.IsChecked = true;
                    else
                        tb_PTZ_CruiseStop_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(strT[2]) && strT[2] != "0")
                    {
                        tb_PTZ_CruiseStop_1.Text = strT[2];
                        if (strT[1] == "1")
                            cb_PTZ_CruiseStop_2.SelectedIndex = 1;
                        else
                            cb_PTZ_CruiseStop_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[5]) && strT[5] != "0")
                    {
                        tb_PTZ_CruiseStop_3.Text = strT[5];
                        if (strT[4] == "1")
                            cb_PTZ_CruiseStop_4.SelectedIndex = 1;
                        else
                            cb_PTZ_CruiseStop_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[3]) && strT[3] != "0")
                        tb_PTZ_CruiseStop_5.Text = strT[3];
                }
            }
            if (!string.IsNullOrEmpty(PTZ_TrackStart))
            {
                // Parsed with the same six-field layout as CruiseStart.
                string[] strT = PTZ_TrackStart.Split(sep);
                if (!(strT.Length < 6))
                {
                    if (strT[0] == "1")
                        tb_PTZ_TrackStart_0.IsChecked = true;
                    else
                        tb_PTZ_TrackStart_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(strT[2]) && strT[2] != "0")
                    {
                        tb_PTZ_TrackStart_1.Text = strT[2];
                        if (strT[1] == "1")
                            cb_PTZ_TrackStart_2.SelectedIndex = 1;
                        else
                            cb_PTZ_TrackStart_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[5]) && strT[5] != "0")
                    {
                        tb_PTZ_TrackStart_3.Text = strT[5];
                        if (strT[4] == "1")
                            cb_PTZ_TrackStart_4.SelectedIndex = 1;
                        else
                            cb_PTZ_TrackStart_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[3]) && strT[3] != "0")
                        tb_PTZ_TrackStart_5.Text = strT[3];
                }
            }
            if (!string.IsNullOrEmpty(PTZ_TrackStop))
            {
                // Parsed with the same six-field layout as CruiseStart.
                string[] strT = PTZ_TrackStop.Split(sep);
                if (!(strT.Length < 6))
                {
                    if (strT[0] == "1")
                        tb_PTZ_TrackStop_0.IsChecked = true;
                    else
                        tb_PTZ_TrackStop_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(strT[2]) && strT[2] != "0")
                    {
                        tb_PTZ_TrackStop_1.Text = strT[2];
                        if (strT[1] == "1")
                            cb_PTZ_TrackStop_2.SelectedIndex = 1;
                        else
                            cb_PTZ_TrackStop_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[5]) && strT[5] != "0")
                    {
                        tb_PTZ_TrackStop_3.Text = strT[5];
                        if (strT[4] == "1")
                            cb_PTZ_TrackStop_4.SelectedIndex = 1;
                        else
                            cb_PTZ_TrackStop_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(strT[3]) && strT[3] != "0")
                        tb_PTZ_TrackStop_5.Text = strT[3];
                }
            }

            if (!string.IsNullOrEmpty(DZoomMaxMultiple))
            {
                // The stored text is copied into the box as is, without range checks.
                tb_DZoomMax.Text = DZoomMaxMultiple;
            }
            if (!string.IsNullOrEmpty(DZoomCustomMultiple))
            {
                // Only the first two parts are used; an entry with a single part leaves both boxes
                // unchanged.
                string[] DZoomCustoms = DZoomCustomMultiple.Split(sep);
                if (!(DZoomCustoms.Length < 2))
                {
                    tb_DZoomCustom_1.Text = DZoomCustoms[0];
                    tb_DZoomCustom_2.Text = DZoomCustoms[1];
                }
            }
        }



        /// <summary>
        /// Builds the four PTZ_ADV_SET entries and the two zoom entries from the controls. They are
        /// written only when cb_AFSet is checked and the IsAFSet field is true. Empty results are
        /// not written, so existing keys for unset groups stay in the file.
        /// </summary>
        private void SaveAFData(string strFileName)
        {

            string PTZ_CruiseStart = "";
            string PTZ_CruiseStop = "";
            string PTZ_TrackStart = "";
            string PTZ_TrackStop = "";
            string DZoomMaxMultiple = "";
            string DZoomCustomMultiple = "";
            // An entry is built only when the first value box has text and its combo has a
            // selection whose value is not "-1"; otherwise the string stays empty and is not
            // saved.
            if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStart_1.Text) && this.cb_PTZ_CruiseStart_2.SelectedIndex >= 0 && this.cb_PTZ_CruiseStart_2.SelectedValue.ToString() != "-1")
            {
                if (tb_PTZ_CruiseStart_0.IsChecked == true)
                {
                    PTZ_CruiseStart += "1,";
                }
                else
                {
                    PTZ_CruiseStart += "0,";
                }
                // The field order written here mirrors ReadAFData. For example, enabled, type 1,
                // value 30, retain 2, type 0, value 45 gives "1,1,30,2,0,45".
                PTZ_CruiseStart += $"{cb_PTZ_CruiseStart_2.SelectedValue},{this.tb_PTZ_CruiseStart_1.Text},";
                int Retain = 0;
                // Retain text that is empty or not numeric becomes 0 in the entry.
                int.TryParse(this.tb_PTZ_CruiseStart_5.Text, out Retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStart_3.Text) && cb_PTZ_CruiseStart_4.SelectedIndex >= 0 && this.cb_PTZ_CruiseStart_4.SelectedValue.ToString() != "-1")
                {
                    PTZ_CruiseStart += $"{Retain},{cb_PTZ_CruiseStart_4.SelectedValue},{tb_PTZ_CruiseStart_3.Text}";
                }
                else
                {
                    // When the second pair is missing, "0,0,0" pads the entry to six fields so
                    // ReadAFData's length check still accepts it.
                    PTZ_CruiseStart += "0,0,0";
                }

            }
            // Built with the same six-field layout and conditions as CruiseStart.
            if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStop_1.Text) && cb_PTZ_CruiseStop_2.SelectedIndex >= 0 && this.cb_PTZ_CruiseStop_2.SelectedValue.ToString() != "-1")
            {
                if (tb_PTZ_CruiseStop_0.IsChecked == true)
                {
                    PTZ_CruiseStop += "1,";
                }
                else
                {
                    PTZ_CruiseStop += "0,";
                }
                PTZ_CruiseStop += $"{cb_PTZ_CruiseStop_2.SelectedValue},{tb_PTZ_CruiseStop_1.Text},";
                int Retain = 0;
                int.TryParse(this.tb_PTZ_CruiseStop_5.Text, out Retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStop_3.Text) && cb_PTZ_CruiseStop_4.SelectedIndex >= 0 && this.cb_PTZ_CruiseStop_4.SelectedValue.ToString() != "-1")
                {
                    PTZ_CruiseStop += $"{Retain},{cb_PTZ_CruiseStop_4.SelectedValue},{tb_PTZ_CruiseStop_3.Text}";
                }
                else
                {
                    PTZ_CruiseStop += "0,0,0";
                }
            }

            // Built with the same six-field layout and conditions as CruiseStart.
            if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStart_1.Text) && cb_PTZ_TrackStart_2.SelectedIndex >= 0 && this.cb_PTZ_TrackStart_2.SelectedValue.ToString() != "-1")
            {
                if (tb_PTZ_TrackStart_0.IsChecked == true)
                {
                    PTZ_TrackStart += "1,";
                }
                else
                {
                    PTZ_TrackStart += "0,";
                }
                PTZ_TrackStart += $"{cb_PTZ_TrackStart_2.SelectedValue},{tb_PTZ_TrackStart_1.Text},";
                int Retain = 0;
                int.TryParse(this.tb_PTZ_TrackStart_5.Text, out Retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStart_3.Text) && cb_PTZ_TrackStart_4.SelectedIndex >= 0 && this.cb_PTZ_TrackStart_4.SelectedValue.ToString() != "-1")
                {
                    PTZ_TrackStart += $"{Retain},{cb_PTZ_TrackStart_4.SelectedValue},{tb_PTZ_TrackStart_3.Text}";
                }
                else
                {
                    PTZ_TrackStart += "0,0,0";
                }
            }
            // Built with the same six-field layout and conditions as CruiseStart.
            if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStop_1.Text) && cb_PTZ_TrackStop_2.SelectedIndex >= 0 && this.cb_PTZ_TrackStop_2.SelectedValue.ToString() != "-1")
            {
                if (tb_PTZ_TrackStop_0.IsChecked == true)
                {
                    PTZ_TrackStop += "1,";
                }
                else
                {
                    PTZ_TrackStop += "0,";
                }
                PTZ_TrackStop += $"{cb_PTZ_TrackStop_2.SelectedValue},{tb_PTZ_TrackStop_1.Text},";
                int Retain = 0;
                int.TryParse(this.tb_PTZ_TrackStop_5.Text, out Retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStop_3.Text) && cb_PTZ_TrackStop_4.SelectedIndex >= 0 && this.cb_PTZ_TrackStop_4.SelectedValue.ToString() != "-1")
                {
                    PTZ_TrackStop += $"{Retain},{cb_PTZ_TrackStop_4.SelectedValue},{tb_PTZ_TrackStop_3.Text}";
                }
                else
                {
                    PTZ_TrackStop += "0,0,0";
                }
            }
            if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
            {
                DZoomMaxMultiple += tb_DZoomMax.Text;
            }
            // The custom zoom pair is saved only when both boxes have text, as "first,second",
            // which matches the two-part split in ReadAFData.
            if (!string.IsNullOrWhiteSpace(tb_DZoomCustom_1.Text) && !string.IsNullOrWhiteSpace(tb_DZoomCustom_2.Text))
            {
                DZoomCustomMultiple += tb_DZoomCustom_1.Text + "," + tb_DZoomCustom_2.Text;
            }
            // If either condition is false, nothing is written, even though all the strings were
            // built.
            if (cb_AFSet.IsChecked == true && IsAFSet)
            {
                if (!string.IsNullOrWhiteSpace(PTZ_CruiseStart))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "CruiseStart", PTZ_CruiseStart, strFileName);
                if (!string.IsNullOrWhiteSpace(PTZ_CruiseStop))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "CruiseStop", PTZ_CruiseStop, strFileName);
                if (!string.IsNullOrWhiteSpace(PTZ_TrackStart))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "TrackStart", PTZ_TrackStart, strFileName);
                if (!string.IsNullOrWhiteSpace(PTZ_TrackStop))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "TrackStop", PTZ_TrackStop, strFileName);
                if (!string.IsNullOrWhiteSpace(DZoomMaxMultiple))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "DzoomMaxMultiple", DZoomMaxMultiple, strFileName);
                if (!string.IsNullOrWhiteSpace(DZoomCustomMultiple))
                    ToolCore.INI.WriteIni("PTZ_ADV_SET", "DzoomCustomMultiple", DZoomCustomMultiple, strFileName);
            }
        }
        /// <summary>
        /// Accepts 0..100 and resets anything else to "10". The two custom zoom boxes use this box
        /// as their upper limit.
        /// </summary>
        private void tb_DZoomMax_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                int value = 1;
                bool isTrue = int.TryParse(textBox.Text, out value);
                if (value > 100 || value < 0)
                {
                    textBox.Text = "10";
                }
            }
        }

        /// <summary>
        /// Checks the entry against tb_DZoomMax. With no max text, or a max that is not numeric,
        /// the box is cleared; out-of-range values become "0". For example, with a max of 20, an
        /// entry of 25 becomes "0".
        /// </summary>
        private void tb_DZoomCustom_1_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (!string.IsNullOrEmpty(tbox.Text))
            {
                if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
                {
                    int value = 1;
                    bool isTrue = int.TryParse(tbox.Text, out value);
                    int MaxZoom = 0;
                    bool isMaxZoom = int.TryParse(tb_DZoomMax.Text, out MaxZoom);
                    if (isMaxZoom)
                    {
                        if (value > MaxZoom || value < 0)
                        {
                            tbox.Text = "0";
                        }
                    }
                    else
                    {
                        tbox.Text = "";
                    }
                }
                else
                {
                    tbox.Text = "";
                }
            }
        }

        /// <summary>
        /// Same checks as tb_DZoomCustom_1, except that out-of-range values become the max itself:
        /// with a max of 20, an entry of 25 becomes "20".
        /// </summary>
        private void tb_DZoomCustom_2_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tbox = sender as TextBox;
            if (!string.IsNullOrEmpty(tbox.Text))
            {
                if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
                {
                    int value = 1;
                    bool isTrue = int.TryParse(tbox.Text, out value);
                    int MaxZoom = 0;
                    bool isMaxZoom = int.TryParse(tb_DZoomMax.Text, out MaxZoom);
                    if (isMaxZoom)
                    {
                        if (value > MaxZoom || value < 0)
                        {
                            tbox.Text = MaxZoom.ToString();
                        }
                    }
                    else
                    {
                        tbox.Text = "";
                    }
                }
                else
                {
                    tbox.Text = "";
                }
            }
        }
        #endregion



        private void cb_Pssw_Checked(object sender, RoutedEventArgs e)
        {
            // Checking cb_Pssw empties tb_Pssw.
            tb_Pssw.Text = "";
        }
        #region 显示OTA升级服务器地址
        private void cb_OTASvr_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void cb_OTASvr_Unchecked(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
