/*
 * Drives the advanced pan-tilt and zoom part of the custom parameter form, along with a few other
 * rows of it. ReadAFData turns the six-part comma lists of the PTZ_ADV_SET section into checkbox,
 * combo and text values. SaveAFData turns the same controls back into those lists, and writes them
 * only while cb_AFSet is checked and IsAFSet is true. ClearAFData empties the fields and is meant
 * to run before ReadAFData. LostFocus handlers clamp or blank numbers as the user leaves a box,
 * and the other handlers show, hide, enable or clear rows as choices change, with CollapAllBox
 * putting every optional row back to hidden.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolCore;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControl.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        /// <summary>
        /// Shows the variable white-brightness row only for value "12" together with either
        /// rb_light009 checked, or rb_light007 checked and a custom type whose value contains IPC
        /// in any letter case. For example, rb_light007 checked, type "ipc_pro" and value "12"
        /// shows the row, while the same with only rb_light008 checked hides it.
        /// </summary>
        private void cb_light001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, such as the one left after cb_light_black_SelectionChanged sets
            // the index to -1, skips the update, so the row keeps whatever visibility it had.
            if (cb_light001 != null && cb_light001.SelectedValue != null)
            {
                // The || short-circuits, so when rb_light009 is checked the custom type combo is
                // not read at all.
                if ((rb_light009.IsChecked == true || (rb_light007.IsChecked == true && cb_CustomType1.SelectedValue.ToString().ToUpper().Contains("IPC"))) && cb_light001.SelectedValue.ToString() == "12")
                {
                    wp_nVarwhiteBrightness.Visibility = Visibility.Visible;
                }
                else
                {
                    wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Checking cb_AFSet reveals the advanced pan-tilt and zoom grid; the same check is one of
        /// the two conditions SaveAFData needs before it writes anything.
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
        /// Used as a LostFocus handler that reads its box from sender, so any TextBox wired to it
        /// gets the same rule. An empty box is left alone, and a number outside 0 to 255, such as
        /// 300 or -1, blanks the box.
        /// </summary>
        private void tb_PTZ_CruiseStart_1_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox onlyTb = sender as TextBox;
            if (!string.IsNullOrEmpty(onlyTb.Text))
            {
                int checkV = 1;
                bool bHasV = int.TryParse(onlyTb.Text, out checkV);
                if (checkV > 255 || checkV < 0)
                {
                    onlyTb.Text = "";
                }
            }
        }
        /// <summary>
        /// Same pattern as the handler above, but with the range 0 to 100 and a reset to "2"
        /// instead of a blank, so 150 becomes 2 while 100 stays.
        /// </summary>
        private void tb_PTZ_CruiseStart_5_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox onlyTb = sender as TextBox;
            if (!string.IsNullOrEmpty(onlyTb.Text))
            {
                int checkV = 1;
                bool bHasV = int.TryParse(onlyTb.Text, out checkV);
                if (checkV > 100 || checkV < 0)
                {
                    onlyTb.Text = "2";
                }
            }
        }
        /// <summary>
        /// Empties every advanced pan-tilt and zoom field. This clears out old values before
        /// ReadAFData, which only fills fields.
        /// </summary>
        private void ClearAFData()
        {
            #region 巡航开始
            // Unchecked flags save as 0, and blanking each group's first text box makes SaveAFData
            // skip that group entirely until it is filled again.
            tb_PTZ_CruiseStart_0.IsChecked = false;
            tb_PTZ_CruiseStart_1.Text = "";
            cb_PTZ_CruiseStart_2.SelectedValue = "";
            tb_PTZ_CruiseStart_3.Text = "";
            cb_PTZ_CruiseStart_4.SelectedValue = "";
            tb_PTZ_CruiseStart_5.Text = "";
            #endregion
            #region 巡航结束
            tb_PTZ_CruiseStop_0.IsChecked = false;
            tb_PTZ_CruiseStop_1.Text = "";
            cb_PTZ_CruiseStop_2.SelectedValue = "";
            tb_PTZ_CruiseStop_3.Text = "";
            cb_PTZ_CruiseStop_4.SelectedValue = "";
            tb_PTZ_CruiseStop_5.Text = "";
            #endregion
            #region 聚焦开始
            tb_PTZ_TrackStart_0.IsChecked = false;
            tb_PTZ_TrackStart_1.Text = "";
            cb_PTZ_TrackStart_2.SelectedValue = "";
            tb_PTZ_TrackStart_3.Text = "";
            cb_PTZ_TrackStart_4.SelectedValue = "";
            tb_PTZ_TrackStart_5.Text = "";
            #endregion
            #region 聚焦结束
            tb_PTZ_TrackStop_0.IsChecked = false;
            tb_PTZ_TrackStop_1.Text = "";
            cb_PTZ_TrackStop_2.SelectedValue = "";
            tb_PTZ_TrackStop_3.Text = "";
            cb_PTZ_TrackStop_4.SelectedValue = "";
            tb_PTZ_TrackStop_5.Text = "";
            #endregion
            #region DzoomCustom
            // Clearing the maximum as well means the DZoomCustom LostFocus handlers blank any
            // custom value typed before a new maximum is entered.
            tb_DZoomCustom_1.Text = "";
            tb_DZoomCustom_2.Text = "";
            tb_DZoomMax.Text = "";
            #endregion
        }
        /// <summary>
        /// Fills the advanced pan-tilt and zoom fields from the PTZ_ADV_SET section. It only sets
        /// fields; it never clears them. A missing key, a short list or a "0" leaves whatever the
        /// control already shows, so ClearAFData has to run first or values from an earlier file
        /// stay on screen.
        /// </summary>
        private void ReadAFData(string strFileName)
        {
            // All six keys are read up front, and a key that reads back empty leaves its controls
            // unchanged.
            string strCruisestart = INI.ReadIni("PTZ_ADV_SET", "CruiseStart", strFileName);
            string strCruiseStop = INI.ReadIni("PTZ_ADV_SET", "CruiseStop", strFileName);
            string strTrackStart = INI.ReadIni("PTZ_ADV_SET", "TrackStart", strFileName);
            string strTrackStop = INI.ReadIni("PTZ_ADV_SET", "TrackStop", strFileName);
            string strDzoomMaxMultiple = INI.ReadIni("PTZ_ADV_SET", "DzoomMaxMultiple", strFileName);
            string strDzoomCustomMultiple = INI.ReadIni("PTZ_ADV_SET", "DzoomCustomMultiple", strFileName);
            // Both the ASCII comma and the full-width comma split fields, so hand-edited files
            // typed with either keyboard mode still parse. SaveAFData always writes the ASCII
            // comma.
            char[] charArr = { ',', '，' }; //逗号分隔符 英文状态下的和中文状态下的
            #region 巡航开始
            if (!string.IsNullOrEmpty(strCruisestart))
            {
                // Field order is flag, first combo, first value, the _5 value, second combo,
                // second value. For example, "1,1,30,5,0,60" checks the box, selects index 1 with
                // 30, sets _5 to 5 and selects index 0 with 60.
                string[] arr = strCruisestart.Split(charArr);
                // A list with fewer than six parts is ignored as a whole, and parts past the sixth
                // are never read.
                if (arr.Length >= 6)
                {
                    // Any first part other than exactly "1" unchecks the box, including "" or
                    // "true".
                    if (arr[0] == "1") tb_PTZ_CruiseStart_0.IsChecked = true; else tb_PTZ_CruiseStart_0.IsChecked = false;
                    // An empty or "0" value means the pair is unset. Its combo is left unchanged,
                    // so the "0,0,0" tail that SaveAFData writes for a missing second pair reads
                    // back as nothing.
                    if (!string.IsNullOrWhiteSpace(arr[2]) && arr[2] != "0")
                    {
                        tb_PTZ_CruiseStart_1.Text = arr[2];
                        // Only "1" selects index 1; every other value, "2" included, selects index
                        // 0.
                        if (arr[1] == "1") cb_PTZ_CruiseStart_2.SelectedIndex = 1; else cb_PTZ_CruiseStart_2.SelectedIndex = 0;
                    }
                    // The second pair uses parts 4 and 5 and follows the same empty-or-0 rule as
                    // the first pair.
                    if (!string.IsNullOrWhiteSpace(arr[5]) && arr[5] != "0")
                    {
                        tb_PTZ_CruiseStart_3.Text = arr[5];
                        if (arr[4] == "1") cb_PTZ_CruiseStart_4.SelectedIndex = 1; else cb_PTZ_CruiseStart_4.SelectedIndex = 0;
                    }
                    // The _5 value is filled independently of the two pairs, so a list like
                    // "0,0,0,5,0,0" unchecks the box, sets _5 to 5 and touches nothing else.
                    if (!string.IsNullOrWhiteSpace(arr[3]) && arr[3] != "0") tb_PTZ_CruiseStart_5.Text = arr[3];
                }
            }
            #endregion
            #region 巡航结束
            if (!string.IsNullOrEmpty(strCruiseStop))
            {
                // CruiseStop, TrackStart and TrackStop follow the same six-part layout and rules
                // as CruiseStart, each with its own set of controls.
                string[] arr = strCruiseStop.Split(charArr);
                if (arr.Length >= 6)
                {
                    if (arr[0] == "1") tb_PTZ_CruiseStop_0.IsChecked = true; else tb_PTZ_CruiseStop_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(arr[2]) && arr[2] != "0")
                    {
                        tb_PTZ_CruiseStop_1.Text = arr[2];
                        if (arr[1] == "1") cb_PTZ_CruiseStop_2.SelectedIndex = 1; else cb_PTZ_CruiseStop_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[5]) && arr[5] != "0")
                    {
                        tb_PTZ_CruiseStop_3.Text = arr[5];
                        if (arr[4] == "1") cb_PTZ_CruiseStop_4.SelectedIndex = 1; else cb_PTZ_CruiseStop_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[3]) && arr[3] != "0") tb_PTZ_CruiseStop_5.Text = arr[3];
                }
            }
            #endregion
            #region 聚焦开始
            if (!string.IsNullOrEmpty(strTrackStart))
            {
                string[] arr = strTrackStart.Split(charArr);
                if (arr.Length >= 6)
                {
                    if (arr[0] == "1") tb_PTZ_TrackStart_0.IsChecked = true; else tb_PTZ_TrackStart_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(arr[2]) && arr[2] != "0")
                    {
                        tb_PTZ_TrackStart_1.Text = arr[2];
                        if (arr[1] == "1") cb_PTZ_TrackStart_2.SelectedIndex = 1; else cb_PTZ_TrackStart_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[5]) && arr[5] != "0")
                    {
                        tb_PTZ_TrackStart_3.Text = arr[5];
                        if (arr[4] == "1") cb_PTZ_TrackStart_4.SelectedIndex = 1; else cb_PTZ_TrackStart_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[3]) && arr[3] != "0") tb_PTZ_TrackStart_5.Text = arr[3];
                }
            }
            #endregion
            #region 聚焦结束
            if (!string.IsNullOrEmpty(strTrackStop))
            {
                string[] arr = strTrackStop.Split(charArr);
                if (arr.Length >= 6)
                {
                    if (arr[0] == "1") tb_PTZ_TrackStop_0.IsChecked = true; else tb_PTZ_TrackStop_0.IsChecked = false;
                    if (!string.IsNullOrWhiteSpace(arr[2]) && arr[2] != "0")
                    {
                        tb_PTZ_TrackStop_1.Text = arr[2];
                        if (arr[1] == "1") cb_PTZ_TrackStop_2.SelectedIndex = 1; else cb_PTZ_TrackStop_2.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[5]) && arr[5] != "0")
                    {
                        tb_PTZ_TrackStop_3.Text = arr[5];
                        if (arr[4] == "1") cb_PTZ_TrackStop_4.SelectedIndex = 1; else cb_PTZ_TrackStop_4.SelectedIndex = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(arr[3]) && arr[3] != "0") tb_PTZ_TrackStop_5.Text = arr[3];
                }
            }
            #endregion
            #region Dzoom最大倍数
            if (!string.IsNullOrEmpty(strDzoomMaxMultiple))
            {
                // The maximum is copied as text with no range check; the 0 to 100 rule only runs
                // when the box loses focus.
                tb_DZoomMax.Text = strDzoomMaxMultiple;
            }
            #endregion
            #region Dzoom自定义倍数
            if (!string.IsNullOrEmpty(strDzoomCustomMultiple))
            {
                // Custom zoom needs at least two parts, first then second. A single value such as
                // "4" leaves both boxes unchanged, parts past the second are ignored, and neither
                // value is checked against the maximum here.
                string[] arr = strDzoomCustomMultiple.Split(charArr);
                if (arr.Length >= 2)
                {
                    tb_DZoomCustom_1.Text = arr[0];
                    tb_DZoomCustom_2.Text = arr[1];
                }
            }
            #endregion

        }
        /// <summary>
        /// Builds each key in the same six-part order that ReadAFData expects. A group is produced
        /// only when its first text and first combo are both filled, so a half-filled group is
        /// dropped rather than written.
        /// </summary>
        private void SaveAFData(string strFileName)
        {
            // Each string stays empty unless its group is complete, and an empty string later
            // means that key is not written.
            string strCreateCruiseStart = "";
            string strCreateCruiseStop = "";
            string strCreateTrackStart = "";
            string strCreateTrackStop = "";
            string strCreateDZoomMax = "";
            string strCreateDZoomCustom = "";
            #region 巡航开始
            // The group needs a non-blank first value and a selected first combo. For example,
            // with the flag checked, a first combo whose value is 1, first value 30, _5 set to 5,
            // second combo value 0 and second value 60, the result is "1,1,30,5,0,60".
            if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStart_1.Text) && cb_PTZ_CruiseStart_2.SelectedIndex >= 0)
            {
                if (tb_PTZ_CruiseStart_0.IsChecked == true)
                {
                    strCreateCruiseStart += "1,";
                }
                else
                {
                    strCreateCruiseStart += "0,";
                }
                // This writes the combo's SelectedValue, while ReadAFData restores it by index
                // ("1" means index 1). The two agree only while the combo values line up with
                // their indices.
                strCreateCruiseStart += string.Format("{0},{1},", cb_PTZ_CruiseStart_2.SelectedValue, tb_PTZ_CruiseStart_1.Text);
                int retain = 0;
                // TryParse leaves 0 when the _5 box is empty or not a number, and ReadAFData
                // treats 0 as unset.
                int.TryParse(tb_PTZ_CruiseStart_5.Text, out retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStart_3.Text) && cb_PTZ_CruiseStart_4.SelectedIndex >= 0)
                {
                    strCreateCruiseStart += string.Format("{0},{1},{2}", retain, cb_PTZ_CruiseStart_4.SelectedValue, tb_PTZ_CruiseStart_3.Text);
                }
                else
                {
                    // Without a complete second pair the _5 value is dropped too, so "1,1,30,"
                    // plus this tail gives "1,1,30,0,0,0" even if _5 held 5.
                    strCreateCruiseStart += "0,0,0";
                }
            }
            #endregion
            #region 巡航结束
            // The remaining three groups repeat the CruiseStart build with their own controls.
            if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStop_1.Text) && cb_PTZ_CruiseStop_2.SelectedIndex >= 0)
            {
                if (tb_PTZ_CruiseStop_0.IsChecked == true)
                {
                    strCreateCruiseStop += "1,";
                }
                else
                {
                    strCreateCruiseStop += "0,";
                }
                strCreateCruiseStop += string.Format("{0},{1},", cb_PTZ_CruiseStop_2.SelectedValue, tb_PTZ_CruiseStop_1.Text);
                int retain = 0;
                int.TryParse(tb_PTZ_CruiseStop_5.Text, out retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_CruiseStop_3.Text) && cb_PTZ_CruiseStop_4.SelectedIndex >= 0)
                {
                    strCreateCruiseStop += string.Format("{0},{1},{2}", retain, cb_PTZ_CruiseStop_4.SelectedValue, tb_PTZ_CruiseStop_3.Text);
                }
                else
                {
                    strCreateCruiseStop += "0,0,0";
                }
            }
            #endregion
            #region 聚焦开始
            if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStart_1.Text) && cb_PTZ_TrackStart_2.SelectedIndex >= 0)
            {
                if (tb_PTZ_TrackStart_0.IsChecked == true)
                {
                    strCreateTrackStart += "1,";
                }
                else
                {
                    strCreateTrackStart += "0,";
                }
                strCreateTrackStart += string.Format("{0},{1},", cb_PTZ_TrackStart_2.SelectedValue, tb_PTZ_TrackStart_1.Text);
                int retain = 0;
                int.TryParse(tb_PTZ_TrackStart_5.Text, out retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStart_3.Text) && cb_PTZ_TrackStart_4.SelectedIndex >= 0)
                {
                    strCreateTrackStart += string.Format("{0},{1},{2}", retain, cb_PTZ_TrackStart_4.SelectedValue, tb_PTZ_TrackStart_3.Text);
                }
                else
                {
                    strCreateTrackStart += "0,0,0";
                }
            }
            #endregion
            #region 聚焦结束
            if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStop_1.Text) && cb_PTZ_TrackStop_2.SelectedIndex >= 0)
            {
                if (tb_PTZ_TrackStop_0.IsChecked == true)
                {
                    strCreateTrackStop += "1,";
                }
                else
                {
                    strCreateTrackStop += "0,";
                }
                strCreateTrackStop += string.Format("{0},{1},", cb_PTZ_TrackStop_2.SelectedValue, tb_PTZ_TrackStop_1.Text);
                int retain = 0;
                int.TryParse(tb_PTZ_TrackStop_5.Text, out retain);
                if (!string.IsNullOrWhiteSpace(tb_PTZ_TrackStop_3.Text) && cb_PTZ_TrackStop_4.SelectedIndex >= 0)
                {
                    strCreateTrackStop += string.Format("{0},{1},{2}", retain, cb_PTZ_TrackStop_4.SelectedValue, tb_PTZ_TrackStop_3.Text);
                }
                else
                {
                    strCreateTrackStop += "0,0,0";
                }
            }
            #endregion
            #region DZoom最大倍数
            if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
            {
                // The maximum is written as typed, without parsing.
                strCreateDZoomMax += tb_DZoomMax.Text;
            }
            #endregion
            #region DZoom自定义倍数
            if (!string.IsNullOrWhiteSpace(tb_DZoomCustom_1.Text) && !string.IsNullOrWhiteSpace(tb_DZoomCustom_2.Text))
            {
                // Both boxes must be filled, and with only one filled neither is saved. The two
                // are joined with the ASCII comma, so 4 and 8 give "4,8".
                strCreateDZoomCustom += tb_DZoomCustom_1.Text + "," + tb_DZoomCustom_2.Text;
            }
            #endregion
            //最后保存 有哪些数值就保存那些
            if (cb_AFSet.IsChecked == true && IsAFSet)
            {
                // All groups are built even when saving is off, but they are written only while
                // cb_AFSet is checked and IsAFSet is true. A group with no value skips its
                // WriteIni call, so whatever the file already holds for that key is left in place.
                if (!string.IsNullOrWhiteSpace(strCreateCruiseStart)) INI.WriteIni("PTZ_ADV_SET", "CruiseStart", strCreateCruiseStart, strFileName);
                if (!string.IsNullOrWhiteSpace(strCreateCruiseStop)) INI.WriteIni("PTZ_ADV_SET", "CruiseStop", strCreateCruiseStop, strFileName);
                if (!string.IsNullOrWhiteSpace(strCreateTrackStart)) INI.WriteIni("PTZ_ADV_SET", "TrackStart", strCreateTrackStart, strFileName);
                if (!string.IsNullOrWhiteSpace(strCreateTrackStop)) INI.WriteIni("PTZ_ADV_SET", "TrackStop", strCreateTrackStop, strFileName);
                if (!string.IsNullOrWhiteSpace(strCreateDZoomMax)) INI.WriteIni("PTZ_ADV_SET", "DzoomMaxMultiple", strCreateDZoomMax, strFileName);
                if (!string.IsNullOrWhiteSpace(strCreateDZoomCustom)) INI.WriteIni("PTZ_ADV_SET", "DzoomCustomMultiple", strCreateDZoomCustom, strFileName);
            }
        }
        /// <summary>
        /// Keeps the maximum digital zoom within 0 to 100 and resets anything outside it to "10",
        /// so 120 becomes 10.
        /// </summary>
        private void tb_DZoomMax_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox onlyTb = sender as TextBox;
            if (!string.IsNullOrEmpty(onlyTb.Text))
            {
                int checkV = 1;
                bool bHasV = int.TryParse(onlyTb.Text, out checkV);
                if (checkV > 100 || checkV < 0)
                {
                    onlyTb.Text = "10";
                }
            }
        }

        /// <summary>
        /// Checks the first custom zoom against the maximum currently in tb_DZoomMax. If the
        /// maximum is blank or not a whole number the box is blanked, so the maximum has to be
        /// entered first. With a maximum of 10, entering 12 or -3 resets the box to 0, while 10 is
        /// kept. Changing the maximum later does not re-run this check.
        /// </summary>
        private void tb_DZoomCustom_1_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox onlyTb = sender as TextBox;
            if (!string.IsNullOrEmpty(onlyTb.Text))
            {
                if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
                {
                    int value = 0;
                    bool bHasValue = int.TryParse(onlyTb.Text, out value);
                    int iMax = 0;
                    bool isMaxZoom = int.TryParse(tb_DZoomMax.Text, out iMax);
                    if (isMaxZoom)
                    {
                        if (value > iMax || value < 0)
                        {
                            onlyTb.Text = "0";
                        }
                    }
                    else
                    {
                        onlyTb.Text = "";
                    }
                }
                else
                {
                    onlyTb.Text = "";
                }
            }
        }
        /// <summary>
        /// Same check for the second custom zoom, except that an out-of-range value is replaced by
        /// the maximum itself; with a maximum of 10, entering 12 becomes 10.
        /// </summary>
        private void tb_DZoomCustom_2_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox onlyTb = sender as TextBox;
            if (!string.IsNullOrEmpty(onlyTb.Text))
            {
                if (!string.IsNullOrWhiteSpace(tb_DZoomMax.Text))
                {
                    int value = 0;
                    bool bHasValue = int.TryParse(onlyTb.Text, out value);
                    int iMax = 0;
                    bool isMaxZoom = int.TryParse(tb_DZoomMax.Text, out iMax);
                    if (isMaxZoom)
                    {
                        if (value > iMax || value < 0)
                        {
                            onlyTb.Text = iMax.ToString();
                        }
                    }
                    else
                    {
                        onlyTb.Text = "";
                    }
                }
                else
                {
                    onlyTb.Text = "";
                }
            }
        }
        /// <summary>
        /// Checking the box wipes any text already in tb_Pssw; unchecking leaves the text alone.
        /// </summary>
        private void cb_Pssw_Checked(object sender, RoutedEventArgs e)
        {
            tb_Pssw.Text = "";
        }

        private void cb_OTASvr_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void cb_OTASvr_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the motor window modally and copies its MaxStep, cast to int, into tb_PTZ0201 only
        /// when the dialog returns true. Cancelling or closing the window leaves the box unchanged.
        /// </summary>
        private void MaxSt_Click_1(object sender, RoutedEventArgs e)
        {

            WindowMotor m_Motor = new WindowMotor();
            if (m_Motor.ShowDialog() == true)
            {
                tb_PTZ0201.Text = ((int)m_Motor.MaxStep).ToString();
            }
        }

        /// <summary>
        /// Same as MaxSt_Click_1, but fills tb_PTZ0202.
        /// </summary>
        private void MaxSt_Click_2(object sender, RoutedEventArgs e)
        {
            WindowMotor m_Motor = new WindowMotor();
            if (m_Motor.ShowDialog() == true)
            {
                tb_PTZ0202.Text = ((int)m_Motor.MaxStep).ToString();
            }
        }

        private void tb_OsdV2Text00_PreviewKeyDown(object sender, KeyEventArgs e)
        {
          
        }
        /// <summary>
        /// Hides every optional row and option handled here, from the light choices to the pan-tilt
        /// and install rows. cb_AFSet is the only element this method makes visible, so any row a
        /// caller wants shown has to be set visible after this call.
        /// </summary>
        private void CollapAllBox()
        {
            wp_TypeName.Visibility = Visibility.Collapsed;
            wp_Pssw.Visibility = Visibility.Collapsed;
            wp_CharacterPWD.Visibility = Visibility.Collapsed;
            wp_light.Visibility = Visibility.Collapsed;
            wp_light_1.Visibility = Visibility.Collapsed;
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
            wp_lightSet_2.Visibility = Visibility.Collapsed;
            wp_DoubleLightSelfCheckTime.Visibility = Visibility.Collapsed;
            wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
            wp_TF.Visibility = Visibility.Collapsed;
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
            wp_OsdV2Text00.Visibility = Visibility.Collapsed;
            cb_BMPOsdV2Text00.Visibility = Visibility.Collapsed;
            wp_OsdV2Text00_Size.Visibility = Visibility.Collapsed;
            wp_CustomVersionInfo.Visibility = Visibility.Collapsed;
            wp_IsSupportAlternateResetButton.Visibility = Visibility.Collapsed;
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
            wp_MoreInstall_1.Visibility = Visibility.Collapsed;
            wp_MoreInstal3.Visibility = Visibility.Collapsed;
            wp_MoreInstal4.Visibility = Visibility.Collapsed;
            wp_CameraZoom.Visibility = Visibility.Collapsed;
            wp_CameraSupportZoom.Visibility = Visibility.Collapsed;
            WP_PTZH1.Visibility = Visibility.Collapsed;
            WP_PTZH2.Visibility = Visibility.Collapsed;
            WP_PTZH3.Visibility = Visibility.Collapsed;
            WP_PTZH4.Visibility = Visibility.Collapsed;
            WP_PTZH5.Visibility = Visibility.Collapsed;
            wp_IsSupportVertical.Visibility = Visibility.Collapsed;
            wp_IsSupportVertical2.Visibility = Visibility.Collapsed;
            wp_Round.Visibility = Visibility.Collapsed;
            wp_Round_1.Visibility = Visibility.Collapsed;
            wp_Round_2.Visibility = Visibility.Collapsed;
            wp_SupportClould.Visibility = Visibility.Collapsed;
            cb_MAhttpSet.Visibility = Visibility.Collapsed;
            G_httpSet.Visibility = Visibility.Collapsed;
            cb_AFSet.Visibility = Visibility.Visible;
            // The HTTP settings checkbox is unchecked as well as hidden, so its state does not
            // carry over.
            cb_MAhttpSet.IsChecked = false;
            // Unchecking raises cb_AFSet_Unchecked when the box was checked, which also collapses
            // Grid_AF_PTZ. It also keeps SaveAFData from writing until the user checks it again.
            cb_AFSet.IsChecked = false;
        }

        /// <summary>
        /// Uses Click rather than Checked, so the size row follows only user clicks; setting
        /// IsChecked in code does not raise this handler.
        /// </summary>
        private void cb_BMPOsdV2Text00_Click(object sender, RoutedEventArgs e)
        {
            if (cb_BMPOsdV2Text00.IsChecked == true)
                wp_OsdV2Text00_Size.Visibility = Visibility.Visible;
            else
                wp_OsdV2Text00_Size.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Value "1" disables both brightness combos and clears their selection. Any other value,
        /// or no selection at all, re-enables them without restoring what was selected before.
        /// </summary>
        private void cb_light_black_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_light001 != null)
            {
                if (cb_light_black.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black.SelectedValue.ToString()) && cb_light_black.SelectedValue.ToString() == "1")
                {
                    cb_light001.IsEnabled = false;
                    // Setting index -1 raises cb_light001_SelectionChanged with a null value,
                    // which leaves the white-brightness row's visibility unchanged.
                    cb_light001.SelectedIndex = -1;
                    cb_nVarwhiteBrightness_AOV.IsEnabled = false;
                    cb_nVarwhiteBrightness_AOV.SelectedIndex = -1;
                }
                else
                {
                    if (!cb_light001.IsEnabled)
                        cb_light001.IsEnabled = true;
                    if (!cb_nVarwhiteBrightness_AOV.IsEnabled)
                        cb_nVarwhiteBrightness_AOV.IsEnabled = true;
                }
            }
        }
    }
}
