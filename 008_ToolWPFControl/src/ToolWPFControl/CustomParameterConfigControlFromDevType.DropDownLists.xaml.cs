/*
 * Fills the combo boxes of a device-type custom parameter control with fixed option lists, then
 * may restore earlier choices from an INI file. Each option is a CategoryInfo pairing a caption,
 * mostly fetched through LangHelper.GetResource, with a string code. Each box shows the caption
 * and reports the code through SelectedValue. Most lists open with a "-1" entry, and a few boxes
 * get a starting selection by index. After the lists are bound, light-related lists are set up by
 * helper calls. A saved parameter file is read only when isload is set and the device type stored
 * in the file equals the current device-type model's DevTypeID.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using ToolCore;
using BelnoLix;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        /// <summary>
        /// Builds every option list in sequence by appending to it, and binds most of them to their
        /// boxes; nothing here clears a list first, so calling this twice on one instance would
        /// show each option twice. The file restore at the end runs only after all the ItemsSource
        /// assignments in this method, so whatever ReadFile does to these boxes happens with their
        /// items already in place. Apart from that last step, the blocks are independent of each
        /// other and can be reordered.
        /// </summary>
        void SetData()
        {
            #region 语言

            // This resource key with the value "-1" starts the language list and most lists below,
            // and -1 lies outside every real code those lists use. Code that reads SelectedValue
            // gets the text "-1" for this entry, not an integer, and must treat it apart from the
            // real codes.
            this.langList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            // The language captions are literal strings rather than resource lookups, so they read
            // the same whatever language LangHelper serves. The codes 1, 2 and 8 are not
            // consecutive, so a box position and a code are different things: index 3 holds "8",
            // not "3".
            this.langList.Add(new CategoryInfo { Name = "中文", Value = "1" });
            this.langList.Add(new CategoryInfo { Name = "English", Value = "2" });
            this.langList.Add(new CategoryInfo { Name = "泰语", Value = "8" });
            // Binding pattern used by nearly every block: ItemsSource supplies the CategoryInfo
            // objects, DisplayMemberPath "Name" picks the caption shown, and SelectedValuePath
            // "Value" makes SelectedValue read and write the code string of the chosen item.
            this.cb_lang.ItemsSource = this.langList;
            this.cb_lang.DisplayMemberPath = "Name";
            // Because every Value here is a string, code that sets or compares SelectedValue has
            // to work with text such as "1", not with the integer 1.
            this.cb_lang.SelectedValuePath = "Value";

            #endregion

            #region 时区
            // Time zone codes are decimal hours, listed in ascending order from "-12" up to "13".
            // Not every whole hour appears (there is no "-7", "-2" or "-1"), so the list position
            // does not follow from the offset. The field names mark a negative offset with a
            // double underscore and carry minutes after the hour.
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__12, Value = "-12" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__11, Value = "-11" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__10, Value = "-10" });
            // Thirty minutes is written as .5, so str_gmt__9_30 maps to "-9.5"; str_gmt__3_30
            // below maps to "-3.5" in the same way.
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__9_30, Value = "-9.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__9, Value = "-9" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__8, Value = "-8" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__6, Value = "-6" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__5, Value = "-5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__4, Value = "-4" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__3_30, Value = "-3.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt__3, Value = "-3" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt, Value = "0" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_1, Value = "1" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_2, Value = "2" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_3, Value = "3" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_3_30, Value = "3.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_4, Value = "4" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_4_30, Value = "4.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_5, Value = "5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_5_30, Value = "5.5" });
            // Forty-five minutes is 45/60 = 0.75 of an hour, so str_gmt_5_45 carries "5.75", and
            // str_gmt_8_45 further down carries "8.75".
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_5_45, Value = "5.75" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_6, Value = "6" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_6_30, Value = "6.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_7, Value = "7" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_8, Value = "8" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_8_45, Value = "8.75" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_9, Value = "9" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_9_30, Value = "9.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_10, Value = "10" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_10_30, Value = "10.5" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_11, Value = "11" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_12, Value = "12" });
            this.GmtList.Add(new CategoryInfo { Name = GMTTime.str_gmt_13, Value = "13" });
            // Unlike most lists, the time zone list has no "-1" entry, so every item in this box
            // is a real offset.
            this.cb_Datatime.ItemsSource = this.GmtList;
            this.cb_Datatime.DisplayMemberPath = "Name";
            this.cb_Datatime.SelectedValuePath = "Value";
            // Index 24 is the default. Counting from 0 at "-12": indexes 0–10 run from "-12" to
            // "-3", 11 is "0", 12–19 run from "1" to "5.5", 20 is "5.75", 21 is "6", 22 is "6.5",
            // 23 is "7", and 24 is "8". So the box opens on str_gmt_8. Inserting or removing an
            // entry ahead of it moves this default to another zone unless the index is adjusted
            // too.
            this.cb_Datatime.SelectedIndex = 24;
            #endregion

            #region 光线强度

            // Light list: caption cs_1 carries "1" and cs_2 carries "0". Here and in several lists
            // below, the display order does not follow numeric order, so code must select by value
            // and not by position.
            this.Light002List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Light002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_1"), Value = "1" });
            this.Light002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_2"), Value = "0" });
            this.cb_light002.ItemsSource = this.Light002List;
            this.cb_light002.DisplayMemberPath = "Name";
            this.cb_light002.SelectedValuePath = "Value";
            #endregion

            #region i2C_7_36_INIT_001

            // IT001 maps cs_3 to "1" and cs_4 to "0"; UI003 and SupportIndicatorLight below use
            // the same pairing.
            this.IT001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.IT001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value = "1" });
            this.IT001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value = "0" });
            this.cb_IF001.ItemsSource = this.IT001List;
            this.cb_IF001.DisplayMemberPath = "Name";
            this.cb_IF001.SelectedValuePath = "Value";
            #endregion

            #region i2C_7_36_INIT_002

            // IT002 maps cs_5 to "0" and cs_6 to "1". The alarm000 list further down keeps this
            // same caption-to-code mapping but lists the two entries in the opposite order.
            this.IT002List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.IT002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.IT002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.cb_IF002.ItemsSource = this.IT002List;
            this.cb_IF002.DisplayMemberPath = "Name";
            this.cb_IF002.SelectedValuePath = "Value";
            #endregion

            #region 视频扩展

            // The video extension list has no "-1" entry, and its codes are flag names rather than
            // digits, so any code reading this box gets a text flag back from SelectedValue.
            this.UI001List_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_0"), Value = "IsSupportSplitCh1To2" });

            this.UI001List_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_1"), Value = "IsSupportSplitCh1To2" });

            this.UI001List_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_2"), Value = "IsSupportSplitCh12To2" });

            // The fourth option is added only when Locator.Main.UserModel.FactoryID is 53 or 96;
            // for any other id the box offers three entries. The test runs once, while the list is
            // built, so a later change to FactoryID does not add or remove the option.
            // Locator.Main.UserModel must already be set here, or this line throws a
            // NullReferenceException.
            if (Locator.Main.UserModel.FactoryID == 53 || Locator.Main.UserModel.FactoryID == 96)
            {
                this.UI001List_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_3"), Value = "IsSupportSplitCh0123To2" });
            }
            this.cb_UI001_1.ItemsSource = this.UI001List_1;
            this.cb_UI001_1.DisplayMemberPath = "Name";
            this.cb_UI001_1.SelectedValuePath = "Value";
            // Index 0 selects the first entry (xml_15_0), so this box starts with a choice rather
            // than empty.
            this.cb_UI001_1.SelectedIndex = 0;
            #endregion

            #region UI001_amplify

            // The amplify list maps cs_51 to "0" and cs_52 to "1"; these two captions appear in no
            // other list in this method.
            this.UI001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.UI001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_51"), Value = "0" });
            this.UI001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_52"), Value = "1" });
            this.cb_UI001.ItemsSource = this.UI001List;
            this.cb_UI001.DisplayMemberPath = "Name";
            this.cb_UI001.SelectedValuePath = "Value";
            #endregion

            #region UI002
            // UI002 maps cs_12 to "0" and cs_13 to "1". The share, cloud storage, cloud upgrade,
            // PTZ005, PTZ006, PTZ007, power, broadcast, zoom-record and light_blackList_APP lists
            // below use the same pairing.
            this.UI002List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.UI002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.UI002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_UI002.ItemsSource = this.UI002List;
            this.cb_UI002.DisplayMemberPath = "Name";
            this.cb_UI002.SelectedValuePath = "Value";
            #endregion

            #region UI003
            // UI003 maps cs_3 to "1" and cs_4 to "0", the same as IT001.
            this.UI003List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.UI003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value = "1" });
            this.UI003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value = "0" });
            this.cb_UI003.ItemsSource = this.UI003List;
            this.cb_UI003.DisplayMemberPath = "Name";
            this.cb_UI003.SelectedValuePath = "Value";
            #endregion

            #region UI004
            // UI004 uses the same two captions with the codes swapped: cs_3 is "0" and cs_4 is
            // "1". The same caption therefore means opposite codes in UI003 and UI004, so a block
            // copied from another must keep its own values.
            this.UI004List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.UI004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value = "0" });
            this.UI004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value = "1" });
            this.cb_UI004.ItemsSource = this.UI004List;
            this.cb_UI004.DisplayMemberPath = "Name";
            this.cb_UI004.SelectedValuePath = "Value";
            #endregion

            #region SupportIndicatorLight

            // Indicator light follows the UI003 mapping: cs_3 is "1" and cs_4 is "0".
            this.SupportIndicatorLightList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.SupportIndicatorLightList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value = "1" });
            this.SupportIndicatorLightList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value = "0" });
            this.cb_SupportIndicatorLight.ItemsSource = this.SupportIndicatorLightList;
            this.cb_SupportIndicatorLight.DisplayMemberPath = "Name";
            this.cb_SupportIndicatorLight.SelectedValuePath = "Value";
            #endregion

            #region 报警001

            // Alarm001 is the only on/off-style list here with a third real code. It lists "1",
            // "0" and "2" in that order, so its positions 1, 2 and 3 hold the codes 1, 0 and 2.
            this.Alarm001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Alarm001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_7"), Value = "1" });
            this.Alarm001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_8"), Value = "0" });
            this.Alarm001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_9"), Value = "2" });
            this.cb_alarm001.ItemsSource = this.Alarm001List;
            this.cb_alarm001.DisplayMemberPath = "Name";
            this.cb_alarm001.SelectedValuePath = "Value";
            #endregion

            #region 报警000

            // Alarm000 maps cs_6 to "1" and cs_5 to "0", with the "1" entry shown first.
            this.Alarm000List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Alarm000List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.Alarm000List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_alarm000.ItemsSource = this.Alarm000List;
            this.cb_alarm000.DisplayMemberPath = "Name";
            this.cb_alarm000.SelectedValuePath = "Value";
            #endregion

            #region 云台转向

            // PTZ001 repeats the alarm000 mapping and order exactly, but fills its own list and
            // box.
            this.PTZ001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.PTZ001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_PTZ001.ItemsSource = this.PTZ001List;
            this.cb_PTZ001.DisplayMemberPath = "Name";
            this.cb_PTZ001.SelectedValuePath = "Value";
            #endregion

            #region 左右反向

            // PTZ003 maps cs_10 to "0" and cs_11 to "1". The next five blocks (PTZ004 and the _L
            // and _R variants of both) repeat this mapping, each filling the list named in its own
            // block.
            this.PTZ003List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ003List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ003.ItemsSource = this.PTZ003List;
            this.cb_PTZ003.DisplayMemberPath = "Name";
            this.cb_PTZ003.SelectedValuePath = "Value";
            #endregion

            #region 上下反向

            this.PTZ004List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ004List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ004.ItemsSource = this.PTZ004List;
            this.cb_PTZ004.DisplayMemberPath = "Name";
            this.cb_PTZ004.SelectedValuePath = "Value";
            #endregion

            #region 左右反向 左开串口

            // The _L variant builds the same three entries as PTZ003 into its own list, so
            // selecting in cb_PTZ003_L does not change what cb_PTZ003 shows.
            this.PTZ003List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ003List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ003List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ003_L.ItemsSource = this.PTZ003List_L;
            this.cb_PTZ003_L.DisplayMemberPath = "Name";
            this.cb_PTZ003_L.SelectedValuePath = "Value";
            #endregion

            #region 上下反向 左开串口

            this.PTZ004List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ004List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ004List_L.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ004_L.ItemsSource = this.PTZ004List_L;
            this.cb_PTZ004_L.DisplayMemberPath = "Name";
            this.cb_PTZ004_L.SelectedValuePath = "Value";
            #endregion


            #region 左右反向 右开串口

            // The _R variants mirror the _L blocks entry for entry; only the list and the box
            // differ.
            this.PTZ003List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ003List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ003List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ003_R.ItemsSource = this.PTZ003List_R;
            this.cb_PTZ003_R.DisplayMemberPath = "Name";
            this.cb_PTZ003_R.SelectedValuePath = "Value";
            #endregion

            #region 上下反向 右开串口

            this.PTZ004List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ004List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value = "0" });
            this.PTZ004List_R.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value = "1" });
            this.cb_PTZ004_R.ItemsSource = this.PTZ004List_R;
            this.cb_PTZ004_R.DisplayMemberPath = "Name";
            this.cb_PTZ004_R.SelectedValuePath = "Value";
            #endregion

            #region 分享状态
            // The share list follows the cs_12 "0" / cs_13 "1" pairing.
            this.ShareList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.ShareList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.ShareList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_share.ItemsSource = this.ShareList;
            this.cb_share.DisplayMemberPath = "Name";
            this.cb_share.SelectedValuePath = "Value";
            #endregion

            #region 消息列表

            // The cloud storage box uses the same share-style pairing, so "0" and "1" read back
            // exactly as they do from cb_share.
            this.SupportCloudStorageList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.SupportCloudStorageList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.SupportCloudStorageList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_SupportCloudStorage.ItemsSource = this.SupportCloudStorageList;
            this.cb_SupportCloudStorage.DisplayMemberPath = "Name";
            this.cb_SupportCloudStorage.SelectedValuePath = "Value";
            #endregion

            #region 云升级
            // The cloud upgrade list also uses the share-style pairing.
            this.sSupportCloudUpgradeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.sSupportCloudUpgradeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.sSupportCloudUpgradeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_SupportCloudUpgrade.ItemsSource = this.sSupportCloudUpgradeList;
            this.cb_SupportCloudUpgrade.DisplayMemberPath = "Name";
            this.cb_SupportCloudUpgrade.SelectedValuePath = "Value";
            #endregion

            #region 屏蔽支持
            // Shield support maps cs_5 to "0" and cs_6 to "1", the order used by IT002.
            this.ShieldSupportList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.ShieldSupportList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.ShieldSupportList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.cb_ShieldSupport.ItemsSource = this.ShieldSupportList;
            this.cb_ShieldSupport.DisplayMemberPath = "Name";
            this.cb_ShieldSupport.SelectedValuePath = "Value";
            #endregion

            #region 云台管理

            // PTZ005 and PTZ006 both use the share-style pairing, each in its own list and box.
            this.PTZ005List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ005List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.PTZ005List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_PTZ005.ItemsSource = this.PTZ005List;
            this.cb_PTZ005.DisplayMemberPath = "Name";
            this.cb_PTZ005.SelectedValuePath = "Value";
            #endregion

            #region 云台升级

            this.PTZ006List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ006List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.PTZ006List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_PTZ006.ItemsSource = this.PTZ006List;
            this.cb_PTZ006.DisplayMemberPath = "Name";
            this.cb_PTZ006.SelectedValuePath = "Value";
            #endregion

            #region 本地升级

            this.PTZ007List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ007List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.PTZ007List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            #endregion

            #region 替代复位按钮 
            // The alternate reset button list shows cs_6 ("1") before cs_5 ("0"); the frame,
            // wrong-password interval, open-bind and light_black lists below use this same order.
            this.sSupportAlternateResetButtonList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.sSupportAlternateResetButtonList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.sSupportAlternateResetButtonList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_IsSupportAlternateResetButton.ItemsSource = this.sSupportAlternateResetButtonList;
            this.cb_IsSupportAlternateResetButton.DisplayMemberPath = "Name";
            this.cb_IsSupportAlternateResetButton.SelectedValuePath = "Value";
            #endregion

            #region 帧率
            // The frame interval list stores "1" at index 1 and "0" at index 2, so position and
            // code differ in this box.
            this.SupportFrameIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.SupportFrameIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.SupportFrameIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_Frame.ItemsSource = this.SupportFrameIntervalSetting;
            this.cb_Frame.DisplayMemberPath = "Name";
            this.cb_Frame.SelectedValuePath = "Value";
            #endregion
            #region 错误密码间隔

            // The wrong-password interval list has the same entries and order as the frame list
            // above.
            this.CharacterPWDIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.CharacterPWDIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.CharacterPWDIntervalSetting.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_CharacterPWD.ItemsSource = this.CharacterPWDIntervalSetting;
            this.cb_CharacterPWD.DisplayMemberPath = "Name";
            this.cb_CharacterPWD.SelectedValuePath = "Value";
            #endregion

            #region 图·片·水·印

            // The watermark list swaps that order: cs_5 ("0") comes before cs_6 ("1"), so here
            // index 1 holds "0".
            this.aterMarkingImageEnableList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.aterMarkingImageEnableList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.aterMarkingImageEnableList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.cb_aterMarkingImageEnable.ItemsSource = this.aterMarkingImageEnableList;
            this.cb_aterMarkingImageEnable.DisplayMemberPath = "Name";
            this.cb_aterMarkingImageEnable.SelectedValuePath = "Value";
            #endregion
            #region IPCpower_001
            // Power001 uses the share-style pairing.
            this.Power001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Power001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.Power001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_Power001.ItemsSource = this.Power001List;
            this.cb_Power001.DisplayMemberPath = "Name";
            this.cb_Power001.SelectedValuePath = "Value";
            #endregion

            #region 广播
            // Broadcast uses the share-style pairing.
            this.Broad001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Broad001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.Broad001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_Broad001.ItemsSource = this.Broad001List;
            this.cb_Broad001.DisplayMemberPath = "Name";
            this.cb_Broad001.SelectedValuePath = "Value";
            #endregion


            #region 红外·减·光
            // The infrared reduce list reverses the share-style pairing: cs_13 carries "0" and
            // cs_12 carries "1". In this box the same caption stands for the opposite code from
            // cb_share and the other share-style boxes.
            this.CloseReduceList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.CloseReduceList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "0" });
            this.CloseReduceList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "1" });
            this.cb_CloseReduce001.ItemsSource = this.CloseReduceList;
            this.cb_CloseReduce001.DisplayMemberPath = "Name";
            this.cb_CloseReduce001.SelectedValuePath = "Value";
            #endregion

            #region 回·中

            // The return-to-center list maps cs_5 to "0" and cs_6 to "1".
            this.RoundList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.RoundList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.RoundList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.cb_Round.ItemsSource = this.RoundList;
            this.cb_Round.DisplayMemberPath = "Name";
            this.cb_Round.SelectedValuePath = "Value";
            #endregion


            #region 回·中·时·间
            // Return time has only two real codes, "30" and "240", and they are not small indexes,
            // so they go through SelectedValue unchanged. Any other stored value matches none of
            // these items.
            this.RoundTimeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.RoundTimeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_14"), Value = "30" });
            this.RoundTimeList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_15"), Value = "240" });
            this.cb_RoundTime.ItemsSource = this.RoundTimeList;
            this.cb_RoundTime.DisplayMemberPath = "Name";
            this.cb_RoundTime.SelectedValuePath = "Value";
            #endregion

            #region 支持云台
            this.SupportClouldList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.SupportClouldList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.SupportClouldList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            #endregion

            #region 球机上下左右(速度、记录) 
            // PTZMore001 maps cs_16 to "0" and cs_17 to "1".
            this.PTZMore001List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZMore001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
            this.PTZMore001List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value = "1" });
            this.cb_more_PTZ001.ItemsSource = this.PTZMore001List;
            this.cb_more_PTZ001.DisplayMemberPath = "Name";
            this.cb_more_PTZ001.SelectedValuePath = "Value";
            // Index 0 here is the "-1" entry, so the box opens showing that caption rather than
            // empty, and SelectedValue reads "-1" until the user picks another entry.
            this.cb_more_PTZ001.SelectedIndex = 0;
            #endregion

            #region 球机肖像(速度、记录)
            // PTZMore002 uses the same two captions as PTZMore001, but cs_17 carries "2" instead
            // of "1", so the two boxes report different codes for the same caption.
            this.PTZMore002List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZMore002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
            this.PTZMore002List.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value = "2" });
            this.cb_more_PTZ002.ItemsSource = this.PTZMore002List;
            this.cb_more_PTZ002.DisplayMemberPath = "Name";
            this.cb_more_PTZ002.SelectedValuePath = "Value";
            this.cb_more_PTZ002.SelectedIndex = 0;
            #endregion

            #region 云台线性轨迹配置
            // The track list has no "-1" entry. The key that starts other lists with "-1"
            // (Add_CustomParameterConfigControl_9) carries "0" here, and the real codes are 0, 1
            // and 2.
            this.PTZMoreTrackList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "0" });
            this.PTZMoreTrackList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_10"), Value = "1" });
            this.PTZMoreTrackList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_11"), Value = "2" });
            this.cb_more_PTZ_track.ItemsSource = this.PTZMoreTrackList;
            this.cb_more_PTZ_track.DisplayMemberPath = "Name";
            this.cb_more_PTZ_track.SelectedValuePath = "Value";
            // With SelectedIndex -1 the box starts with nothing selected, even though a "0" item
            // exists. SelectedValue is then null rather than "0" or "-1".
            this.cb_more_PTZ_track.SelectedIndex = -1;
            #endregion

            #region 摄像机1配置 
            // In the camera type list the same key carries "-1", followed by codes "0" and "1".
            this.CameraTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "-1" });
            this.CameraTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_88"), Value = "0" });
            this.CameraTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_89"), Value = "1" });
            this.cb_Camera_1.ItemsSource = this.CameraTypeList;
            this.cb_Camera_1.DisplayMemberPath = "Name";
            this.cb_Camera_1.SelectedValuePath = "Value";
            // A box left at index -1 reports null from SelectedValue until the user picks
            // something, so code reading these boxes has to handle null as well as "-1".
            this.cb_Camera_1.SelectedIndex = -1;
            #endregion


            #region 球机焦距配置(记录焦距)
            // The zoom-record list starts with the Add_CustomParameterConfigControl_9 "-1" entry
            // and then uses the share-style cs_12 "0" / cs_13 "1" pairing.
            this.PTZMoreZoomList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "-1" });
            this.PTZMoreZoomList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.PTZMoreZoomList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_more_PTZ_Zoom.ItemsSource = this.PTZMoreZoomList;
            this.cb_more_PTZ_Zoom.DisplayMemberPath = "Name";
            this.cb_more_PTZ_Zoom.SelectedValuePath = "Value";
            this.cb_more_PTZ_Zoom.SelectedIndex = -1;
            #endregion

            #region 球机聚焦强度
            // The autofocus protocol list mixes a resource caption for "0" with two literal
            // captions for "1" and "2". Those two are fixed strings and do not follow the UI
            // language.
            this.AFProtocolList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.AFProtocolList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.AFProtocolList.Add(new CategoryInfo { Name = "协议商甲", Value = "1" });
            this.AFProtocolList.Add(new CategoryInfo { Name = "协议商乙", Value = "2" });
            this.cb_AF001.ItemsSource = this.AFProtocolList;
            this.cb_AF001.DisplayMemberPath = "Name";
            this.cb_AF001.SelectedValuePath = "Value";
            #endregion

            #region 通用平台状态
            // The platform mode list has real codes "1" and "2" and no "0", so a stored "0"
            // selects nothing.
            this.GloblePlateModelList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "-1" });
            this.GloblePlateModelList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_96"), Value = "1" });
            this.GloblePlateModelList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_97"), Value = "2" });
            this.cb_GloblePlateModel.ItemsSource = this.GloblePlateModelList;
            this.cb_GloblePlateModel.DisplayMemberPath = "Name";
            this.cb_GloblePlateModel.SelectedValuePath = "Value";
            this.cb_GloblePlateModel.SelectedIndex = -1;
            #endregion

            #region 步进电压
            // Each motor step entry shows a ratio caption and stores only the number after the
            // colon: "1:32" carries "32" and "1:64" carries "64".
            this.MotorHTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "-1" });
            this.MotorHTypeList.Add(new CategoryInfo { Name = "1:32", Value = "32" });
            this.MotorHTypeList.Add(new CategoryInfo { Name = "1:64", Value = "64" });
            this.cb_PTZ_MotorHType.ItemsSource = this.MotorHTypeList;
            this.cb_PTZ_MotorHType.DisplayMemberPath = "Name";
            this.cb_PTZ_MotorHType.SelectedValuePath = "Value";
            this.cb_PTZ_MotorHType.SelectedIndex = -1;
            #endregion

            #region 垂直步进模式
            // The vertical list holds the same pairs as the horizontal one but is a separate list
            // bound to its own box.
            this.MotorVTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "-1" });
            this.MotorVTypeList.Add(new CategoryInfo { Name = "1:32", Value = "32" });
            this.MotorVTypeList.Add(new CategoryInfo { Name = "1:64", Value = "64" });
            this.cb_PTZ_MotorVType.ItemsSource = this.MotorVTypeList;
            this.cb_PTZ_MotorVType.DisplayMemberPath = "Name";
            this.cb_PTZ_MotorVType.SelectedValuePath = "Value";
            this.cb_PTZ_MotorVType.SelectedIndex = -1;
            #endregion

            #region 波特率
            // Each baud rate caption equals its code. A rate other than these six matches no item,
            // so it cannot be shown as selected in cb_AF002.
            this.BaudRateList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.BaudRateList.Add(new CategoryInfo { Name = "1200", Value = "1200" });
            this.BaudRateList.Add(new CategoryInfo { Name = "2400", Value = "2400" });
            this.BaudRateList.Add(new CategoryInfo { Name = "4800", Value = "4800" });
            this.BaudRateList.Add(new CategoryInfo { Name = "9600", Value = "9600" });
            this.BaudRateList.Add(new CategoryInfo { Name = "57600", Value = "57600" });
            this.BaudRateList.Add(new CategoryInfo { Name = "115200", Value = "115200" });
            this.cb_AF002.ItemsSource = this.BaudRateList;
            this.cb_AF002.DisplayMemberPath = "Name";
            this.cb_AF002.SelectedValuePath = "Value";
            #endregion

            #region 电压曲线
            this.SolarEnergyCurveList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            // This list has one real entry, captioned "A". Its code is a single long composite
            // string, passed through SelectedValue as it stands and never split or checked here.
            this.SolarEnergyCurveList.Add(new CategoryInfo { Name = "A", Value = "100,4170180,4003160,3920140,3848120,3775]10,366415,3466|0,2750" });
            this.cb_BatVol.ItemsSource = this.SolarEnergyCurveList;
            this.cb_BatVol.DisplayMemberPath = "Name";
            this.cb_BatVol.SelectedValuePath = "Value";
            #endregion

            #region 摄像机焦距
            // The camera zoom codes are indexes: the "4mm+12mm" pair stores "0" and the "4mm+8mm"
            // pair stores "1".
            this.CameraZoomList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.CameraZoomList.Add(new CategoryInfo { Name = "4mm+12mm", Value = "0" });
            this.CameraZoomList.Add(new CategoryInfo { Name = "4mm+8mm", Value = "1" });
            this.cb_CameraZoom.ItemsSource = this.CameraZoomList;
            this.cb_CameraZoom.DisplayMemberPath = "Name";
            this.cb_CameraZoom.SelectedValuePath = "Value";
            this.cb_CameraZoom.SelectedIndex = -1;
            #endregion

            #region 摄像机支持倍速
            // The zoom multiple is stored as a tenth of the caption: "10X" carries "1" and "20X"
            // carries "2".
            this.CameraSupportZoomList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.CameraSupportZoomList.Add(new CategoryInfo { Name = "10X", Value = "1" });
            this.CameraSupportZoomList.Add(new CategoryInfo { Name = "20X", Value = "2" });
            this.cb_CameraSupportZoom.ItemsSource = this.CameraSupportZoomList;
            this.cb_CameraSupportZoom.DisplayMemberPath = "Name";
            this.cb_CameraSupportZoom.SelectedValuePath = "Value";
            this.cb_CameraSupportZoom.SelectedIndex = -1;
            #endregion

            #region 工作模式
            // The two work mode captions are literal strings carrying "0" and "1"; they are not
            // resource lookups.
            this.WorkModeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.WorkModeList.Add(new CategoryInfo { Name = "节能模式", Value = "0" });
            this.WorkModeList.Add(new CategoryInfo { Name = "性能模式", Value = "1" });
            this.cb_workMode.ItemsSource = this.WorkModeList;
            this.cb_workMode.DisplayMemberPath = "Name";
            this.cb_workMode.SelectedValuePath = "Value";
            this.cb_workMode.SelectedIndex = -1;
            #endregion

            #region 开机绑定
            // The open-bind list maps cs_6 to "1" and cs_5 to "0", with "1" shown first.
            this.OpenWiredInBindCardList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.OpenWiredInBindCardList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.OpenWiredInBindCardList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_OpenWiredInBindCard.ItemsSource = this.OpenWiredInBindCardList;
            this.cb_OpenWiredInBindCard.DisplayMemberPath = "Name";
            this.cb_OpenWiredInBindCard.SelectedValuePath = "Value";
            this.cb_OpenWiredInBindCard.SelectedIndex = -1;
            #endregion

            #region 内联
            // The eight blocks from here down all build xml_52 "0" / xml_53 "1" after the "-1"
            // entry. Each fills its own list and binds it to one cruise or track start/stop box,
            // which is left unselected.
            this.PTZ_AF_1_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_1_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_1_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            // Lists and boxes are paired by these assignments, not by similar names: PTZ_AF_1_1
            // feeds cb_PTZ_CruiseStart_2, and PTZ_AF_1_2 feeds cb_PTZ_CruiseStart_4.
            this.cb_PTZ_CruiseStart_2.ItemsSource = this.PTZ_AF_1_1;
            this.cb_PTZ_CruiseStart_2.DisplayMemberPath = "Name";
            this.cb_PTZ_CruiseStart_2.SelectedValuePath = "Value";
            this.cb_PTZ_CruiseStart_2.SelectedIndex = -1;
            #endregion
            #region 外联

            this.PTZ_AF_1_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_1_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_1_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            this.cb_PTZ_CruiseStart_4.ItemsSource = this.PTZ_AF_1_2;
            this.cb_PTZ_CruiseStart_4.DisplayMemberPath = "Name";
            this.cb_PTZ_CruiseStart_4.SelectedValuePath = "Value";
            this.cb_PTZ_CruiseStart_4.SelectedIndex = -1;
            #endregion
            #region 内联臂

            this.PTZ_AF_2_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_2_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_2_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            // The PTZ_AF_2_x lists feed the cruise stop boxes (_2 and _4), in the same order as
            // the start pair above.
            this.cb_PTZ_CruiseStop_2.ItemsSource = this.PTZ_AF_2_1;
            this.cb_PTZ_CruiseStop_2.DisplayMemberPath = "Name";
            this.cb_PTZ_CruiseStop_2.SelectedValuePath = "Value";
            this.cb_PTZ_CruiseStop_2.SelectedIndex = -1;
            #endregion
            #region 外臂

            this.PTZ_AF_2_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_2_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_2_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            this.cb_PTZ_CruiseStop_4.ItemsSource = this.PTZ_AF_2_2;
            this.cb_PTZ_CruiseStop_4.DisplayMemberPath = "Name";
            this.cb_PTZ_CruiseStop_4.SelectedValuePath = "Value";
            this.cb_PTZ_CruiseStop_4.SelectedIndex = -1;
            #endregion

            #region 臂·内联

            this.PTZ_AF_3_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_3_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_3_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            // The PTZ_AF_3_x lists feed the track start boxes.
            this.cb_PTZ_TrackStart_2.ItemsSource = this.PTZ_AF_3_1;
            this.cb_PTZ_TrackStart_2.DisplayMemberPath = "Name";
            this.cb_PTZ_TrackStart_2.SelectedValuePath = "Value";
            this.cb_PTZ_TrackStart_2.SelectedIndex = -1;
            #endregion
            #region 臂·外联

            this.PTZ_AF_3_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_3_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_3_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            this.cb_PTZ_TrackStart_4.ItemsSource = this.PTZ_AF_3_2;
            this.cb_PTZ_TrackStart_4.DisplayMemberPath = "Name";
            this.cb_PTZ_TrackStart_4.SelectedValuePath = "Value";
            this.cb_PTZ_TrackStart_4.SelectedIndex = -1;
            #endregion
            #region 臂·外臂

            this.PTZ_AF_4_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_4_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_4_1.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            // The PTZ_AF_4_x lists feed the track stop boxes, completing the four start/stop
            // pairs.
            this.cb_PTZ_TrackStop_2.ItemsSource = this.PTZ_AF_4_1;
            this.cb_PTZ_TrackStop_2.DisplayMemberPath = "Name";
            this.cb_PTZ_TrackStop_2.SelectedValuePath = "Value";
            this.cb_PTZ_TrackStop_2.SelectedIndex = -1;
            #endregion
            #region 臂·外联

            this.PTZ_AF_4_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_AF_4_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            this.PTZ_AF_4_2.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });
            this.cb_PTZ_TrackStop_4.ItemsSource = this.PTZ_AF_4_2;
            this.cb_PTZ_TrackStop_4.DisplayMemberPath = "Name";
            this.cb_PTZ_TrackStop_4.SelectedValuePath = "Value";
            this.cb_PTZ_TrackStop_4.SelectedIndex = -1;
            #endregion
            #region 传输协议

            // The protocol codes are "0" for HTTP and "1" for HTTPS.
            this.HagreementList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.HagreementList.Add(new CategoryInfo { Name = "HTTP", Value = "0" });
            this.HagreementList.Add(new CategoryInfo { Name = "HTTPS", Value = "1" });
            this.cb_hagreement.ItemsSource = this.HagreementList;
            this.cb_hagreement.DisplayMemberPath = "Name";
            this.cb_hagreement.SelectedValuePath = "Value";
            this.cb_hagreement.SelectedIndex = -1;
            #endregion


            #region OSD字号配置
            // Each font size caption equals its code, from "1" to "5".
            this.OSDFontSizeList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.OSDFontSizeList.Add(new CategoryInfo { Name = "1", Value = "1" });
            this.OSDFontSizeList.Add(new CategoryInfo { Name = "2", Value = "2" });
            this.OSDFontSizeList.Add(new CategoryInfo { Name = "3", Value = "3" });
            this.OSDFontSizeList.Add(new CategoryInfo { Name = "4", Value = "4" });
            this.OSDFontSizeList.Add(new CategoryInfo { Name = "5", Value = "5" });
            this.tb_FontSize.ItemsSource = this.OSDFontSizeList;
            this.tb_FontSize.DisplayMemberPath = "Name";
            this.tb_FontSize.SelectedValuePath = "Value";
            // Index 2 selects the item "2": index 0 is the "-1" entry and index 1 is "1". So the
            // default font size code is "2", not "3".
            this.tb_FontSize.SelectedIndex = 2;
            #endregion

            #region 白光亮度调节
            // Each brightness code is the percentage without the sign. The steps are uneven (30,
            // 35, 40), so a value such as "25" or "45" matches no item.
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "10%", Value = "10" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "20%", Value = "20" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "30%", Value = "30" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "35%", Value = "35" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "40%", Value = "40" });
            this.nVarwhiteBrightness_AOVList.Add(new CategoryInfo { Name = "50%", Value = "50" });
            this.cb_nVarwhiteBrightness_AOV.ItemsSource = this.nVarwhiteBrightness_AOVList;
            this.cb_nVarwhiteBrightness_AOV.DisplayMemberPath = "Name";
            this.cb_nVarwhiteBrightness_AOV.SelectedValuePath = "Value";
            this.cb_nVarwhiteBrightness_AOV.SelectedIndex = -1;
            #endregion

            #region 黑夜红外灯控制方法
            // The infrared light method list shows cs_6 ("1") before cs_5 ("0").
            this.light_blackList.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.light_blackList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.light_blackList.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_light_black.ItemsSource = this.light_blackList;
            this.cb_light_black.DisplayMemberPath = "Name";
            this.cb_light_black.SelectedValuePath = "Value";
            this.cb_light_black.SelectedIndex = -1;
            #endregion

            #region 黑夜红外灯控制方法_0
            // The APP variant instead uses the share-style pairing (cs_12 "0", cs_13 "1"), so its
            // captions differ from cb_light_black's even though both hold codes 0 and 1.
            this.light_blackList_APP.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.light_blackList_APP.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            this.light_blackList_APP.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            this.cb_light_black_0.ItemsSource = this.light_blackList_APP;
            this.cb_light_black_0.DisplayMemberPath = "Name";
            this.cb_light_black_0.SelectedValuePath = "Value";
            this.cb_light_black_0.SelectedIndex = -1;
            #endregion

            #region 电动光圈L驱动方式
            // The L iris drive codes are "0", "1" and "3", with no "2". A stored "2" would leave
            // the box with nothing selected.
            this.PTZ_L_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_L_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_81"), Value = "0" });
            this.PTZ_L_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_82"), Value = "1" });
            this.PTZ_L_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_83"), Value = "3" });
            this.cb_PTZ_L.ItemsSource = this.PTZ_L_List;
            this.cb_PTZ_L.DisplayMemberPath = "Name";
            this.cb_PTZ_L.SelectedValuePath = "Value";
            this.cb_PTZ_L.SelectedIndex = -1;
            #endregion

            #region 电动光圈R驱动方式
            // The R iris drive list holds the same captions and codes as the L list, built
            // separately for cb_PTZ_R.
            this.PTZ_R_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.PTZ_R_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_81"), Value = "0" });
            this.PTZ_R_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_82"), Value = "1" });
            this.PTZ_R_List.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_83"), Value = "3" });
            this.cb_PTZ_R.ItemsSource = this.PTZ_R_List;
            this.cb_PTZ_R.DisplayMemberPath = "Name";
            this.cb_PTZ_R.SelectedValuePath = "Value";
            this.cb_PTZ_R.SelectedIndex = -1;
            #endregion
            #region 手动微调云台左右
            // The pan fine-tune list shows cs_6 ("1") before cs_5 ("0") and starts unselected.
            this.Set_LRPTZ.Add(new CategoryInfo { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            this.Set_LRPTZ.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            this.Set_LRPTZ.Add(new CategoryInfo { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            this.cb_Set_LR.ItemsSource = this.Set_LRPTZ;
            this.cb_Set_LR.DisplayMemberPath = "Name";
            this.cb_Set_LR.SelectedValuePath = "Value";
            this.cb_Set_LR.SelectedIndex = -1;
            #endregion

            //灯光个数一定初始化成2
            ReSetIT003List(2);
            #region 灯光个数一定初始化
            // The starting value 1 never reaches SetLight001List, because int.TryParse always
            // writes its out argument. For example, lightTag "3" gives 3, while null, "" or "abc"
            // gives 0, not 1.
            int index = 1;
            int.TryParse(lightTag, out index);
            // This call runs after ReSetIT003List(2), so both light-related lists are set up
            // before GetSetingConfigType and the file restore below.
            SetLight001List(index);
            #endregion


            // GetSetingConfigType runs on every call, whether or not isload is set, and before any
            // file is read.
            GetSetingConfigType();
            // When isload is false, no file is touched and every box keeps the defaults chosen
            // above.
            if (isload)
            {
                // The path is the INI.newDetectDirOperate folder joined to the
                // INI.GeneralParameters name with a literal backslash, so this is a Windows-style
                // path.
                string filePath = INI.newDetectDirOperate + "\\" + INI.GeneralParameters;
                // If the file is missing, the restore is skipped without any message, and the
                // boxes keep their defaults.
                if (File.Exists(filePath))
                {
                    //获取文件当前配置所对应的机型，判断当前机型是否与文件的机型相同，只有相同的情况下才采用缓存的值
                    string typeNow = INI.ReadIni("TypeS", "TypeID", filePath);
                    // Because && short-circuits, DevTypeID is never read when
                    // parameterFromDevTypeMGModel is null, and in that case the file is ignored.
                    // The type check is an ordinal, case-sensitive string equality, so "A1" and
                    // "a1" count as different device types.
                    if (Locator.SetWorkitem.parameterFromDevTypeMGModel != null && typeNow == Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID) //说明机型一致
                    {
                        //读取一般通用参数下发ini文件里面的数据
                        ReadFile(filePath);
                    }
                }
            }
        }
    }
}
