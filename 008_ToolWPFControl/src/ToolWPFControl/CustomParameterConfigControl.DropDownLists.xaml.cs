/*
 * Fills the combo boxes of the custom parameter configuration control with fixed option lists,
 * which the user then picks from. Each list holds CategoryInfo items whose Name is the text shown
 * and whose Value is the string code behind it. Each list is bound by setting ItemsSource,
 * DisplayMemberPath "Name" and SelectedValuePath "Value", so SelectedValue reads and writes codes
 * rather than labels. Some boxes get a default SelectedIndex, and one list grows by an extra entry
 * depending on the logged-in user's FactoryID. After the lists are bound, the method calls
 * ReSetIT003List, SetLight001List with a value parsed from lightTag, and then GetSetingConfigType.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Xml.Serialization;
using ToolCore;
using ToolControls;
namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControl.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        #region
        /// <summary>
        /// Builds and binds every option list in one pass. Nothing here clears a list before adding
        /// to it, so each call appends another full set of entries to whatever the list already
        /// holds. Run it once per control instance. Labels taken from LangHelper.GetResource are
        /// fetched here and stored in Name as plain strings.
        /// </summary>
        private void SetData()
        {

            // The language codes are "1", "2" and "8", not a running sequence, so keep each code
            // paired with its label and do not renumber them by position. These three labels are
            // literals, not resource lookups, so they stay the same in every UI language.
            langList.Add(new CategoryInfo()
            {
                Name = "中文",
                Value = "1"
            });
            langList.Add(new CategoryInfo()
            {
                Name = "English",
                Value = "2"
            });
            langList.Add(new CategoryInfo()
            {
                Name = "泰语",
                Value = "8"
            });

            // DisplayMemberPath makes the box show each item's Name, and SelectedValuePath makes
            // SelectedValue return that item's Value. For example, picking "English" gives
            // SelectedValue "2", and setting SelectedValue to "8" selects the third entry.
            cb_lang.ItemsSource = langList;
            cb_lang.DisplayMemberPath = "Name"; // 当前control绑定
            cb_lang.SelectedValuePath = "Value";

            // Each Value is a UTC offset in hours, written as a decimal string in ascending order
            // from "-12" to "13". Offsets that are not whole hours are written as fractions of an
            // hour. The labels come from the GMTTime fields. The list is not contiguous: -7, -2
            // and -1 have no entry.
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__12, Value = "-12" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__11, Value = "-11" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__10, Value = "-10" });
            // A half-hour offset is stored as .5, so nine and a half hours behind is "-9.5".
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__9_30, Value = "-9.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__9, Value = "-9" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__8, Value = "-8" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__6, Value = "-6" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__5, Value = "-5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__4, Value = "-4" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__3_30, Value = "-3.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__3, Value = "-3" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt, Value = "0" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_1, Value = "1" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_2, Value = "2" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_3, Value = "3" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_3_30, Value = "3.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_4, Value = "4" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_4_30, Value = "4.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_5, Value = "5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_5_30, Value = "5.5" });
            // A 45-minute offset is stored as a fraction of an hour: 5 + 45/60 = 5.75. The same
            // rule gives "8.75" further down.
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_5_45, Value = "5.75" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_6, Value = "6" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_6_30, Value = "6.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_7, Value = "7" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_8, Value = "8" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_8_45, Value = "8.75" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_9, Value = "9" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_9_30, Value = "9.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_10, Value = "10" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_10_30, Value = "10.5" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_11, Value = "11" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_12, Value = "12" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt_13, Value = "13" });
            cb_Datatime.ItemsSource = GmtList;
            cb_Datatime.DisplayMemberPath = "Name";
            cb_Datatime.SelectedValuePath = "Value";
            // The default depends on position. Counting from "-12" at index 0, index 24 is the
            // entry with Value "8". Inserting or removing any entry above it moves the default to
            // a different offset.
            cb_Datatime.SelectedIndex = 24;//设置默认选中东八区

            // In this list the cs_1 label carries "1" and the cs_2 label carries "0". Because "1"
            // is added first, index 0 maps to code "1", not "0".
            Light002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_1"), Value = "1" });
            Light002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_2"), Value ="0" });
            cb_light002.ItemsSource = Light002List;
            cb_light002.DisplayMemberPath = "Name";
            cb_light002.SelectedValuePath = "Value";

            // The cs_3 label carries "1" and the cs_4 label carries "0". cb_UI003 uses the same
            // pairing below.
            IT001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value ="1" });
            IT001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value ="0" });
            cb_IF001.ItemsSource = IT001List;
            cb_IF001.DisplayMemberPath = "Name";
            cb_IF001.SelectedValuePath = "Value";

            // The cs_5 label carries "0" and the cs_6 label carries "1". The lists below that
            // reuse these two keys keep this pairing, whichever order the items are added in.
            IT002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            IT002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });
            cb_IF002.ItemsSource = IT002List;
            cb_IF002.DisplayMemberPath = "Name";
            cb_IF002.SelectedValuePath = "Value";

            // The Values in this list are flag-name strings, not numeric codes. The first two
            // entries have the same Value, so SelectedValue alone cannot tell them apart. Only
            // SelectedIndex or SelectedItem can.
            UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_0"), Value = "IsSupportSplitCh1To2" });
            UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_1"), Value = "IsSupportSplitCh1To2" });
            UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_2"), Value = "IsSupportSplitCh12To2" });
            // The fourth option is added only when the current user's FactoryID is 53 or 96. The
            // check runs once, while the list is built, so the other users get three entries.
            if (Locator.Main.UserModel.FactoryID == 53 || Locator.Main.UserModel.FactoryID == 96)
            {
                UI001List_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_15_3"), Value = "IsSupportSplitCh0123To2" });
            }
            cb_UI001_1.ItemsSource = UI001List_1;
            cb_UI001_1.DisplayMemberPath = "Name";
            cb_UI001_1.SelectedValuePath = "Value";
            // Index 0 preselects the first entry, whose Value is "IsSupportSplitCh1To2".
            cb_UI001_1.SelectedIndex = 0;

            UI001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_51"), Value = "0" });
            UI001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_52"), Value = "1" });
            cb_UI001.ItemsSource = UI001List;
            cb_UI001.DisplayMemberPath = "Name";
            cb_UI001.SelectedValuePath = "Value";

            // The cs_12 label carries "0" and the cs_13 label carries "1". Most of the lists below
            // that use these keys follow this pairing.
            UI002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            UI002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_UI002.ItemsSource = UI002List;
            cb_UI002.DisplayMemberPath = "Name";
            cb_UI002.SelectedValuePath = "Value";

            UI003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value ="1" });
            UI003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value = "0" });
            cb_UI003.ItemsSource = UI003List;
            cb_UI003.DisplayMemberPath = "Name";
            cb_UI003.SelectedValuePath = "Value";

            // Here the cs_3 label carries "0" and the cs_4 label carries "1", the other way round
            // from cb_IF001 and cb_UI003. The same label therefore stands for different codes in
            // different boxes.
            UI004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_3"), Value ="0" });
            UI004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_4"), Value ="1" });
            cb_UI004.ItemsSource = UI004List;
            cb_UI004.DisplayMemberPath = "Name";
            cb_UI004.SelectedValuePath = "Value";

            // This box has three codes, "1", "0" and "2", in that order. Index 2 maps to "2", but
            // indexes 0 and 1 map to "1" and "0".
            Alarm001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_7"), Value ="1" });
            Alarm001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_8"), Value ="0" });
            Alarm001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_9"), Value ="2" });
            cb_alarm001.ItemsSource = Alarm001List;
            cb_alarm001.DisplayMemberPath = "Name";
            cb_alarm001.SelectedValuePath = "Value";

            // "1" is added before "0", so index 0 is code "1". Code-based access through
            // SelectedValue does not depend on this order, but index-based access does.
            Alarm000List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });
            Alarm000List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            cb_alarm000.ItemsSource = Alarm000List;
            cb_alarm000.DisplayMemberPath = "Name";
            cb_alarm000.SelectedValuePath = "Value";

            PTZ001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });
            PTZ001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            cb_PTZ001.ItemsSource = PTZ001List;
            cb_PTZ001.DisplayMemberPath = "Name";
            cb_PTZ001.SelectedValuePath = "Value";

            PTZ003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value ="0" });
            PTZ003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value ="1" });
            cb_PTZ003.ItemsSource = PTZ003List;
            cb_PTZ003.DisplayMemberPath = "Name";
            cb_PTZ003.SelectedValuePath = "Value";

            PTZ004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_10"), Value ="0" });
            PTZ004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_11"), Value ="1" });
            cb_PTZ004.ItemsSource = PTZ004List;
            cb_PTZ004.DisplayMemberPath = "Name";
            cb_PTZ004.SelectedValuePath = "Value";

            ShareList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            ShareList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_share.ItemsSource = ShareList;
            cb_share.DisplayMemberPath = "Name";
            cb_share.SelectedValuePath = "Value";

            SupportCloudStorageList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            SupportCloudStorageList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_SupportCloudStorage.ItemsSource = SupportCloudStorageList;
            cb_SupportCloudStorage.DisplayMemberPath = "Name";
            cb_SupportCloudStorage.SelectedValuePath = "Value";

            // Same cs_12 → "0", cs_13 → "1" pairing, bound to the cloud-upgrade box.
            sSupportCloudUpgradeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            sSupportCloudUpgradeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_SupportCloudUpgrade.ItemsSource = sSupportCloudUpgradeList;
            cb_SupportCloudUpgrade.DisplayMemberPath = "Name";
            cb_SupportCloudUpgrade.SelectedValuePath = "Value";

            ShieldSupportList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            ShieldSupportList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });
            cb_ShieldSupport.ItemsSource = ShieldSupportList;
            cb_ShieldSupport.DisplayMemberPath = "Name";
            cb_ShieldSupport.SelectedValuePath = "Value";

            PTZ005List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            PTZ005List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_PTZ005.ItemsSource = PTZ005List;
            cb_PTZ005.DisplayMemberPath = "Name";
            cb_PTZ005.SelectedValuePath = "Value";

            PTZ006List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            PTZ006List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });
            cb_PTZ006.ItemsSource = PTZ006List;
            cb_PTZ006.DisplayMemberPath = "Name";
            cb_PTZ006.SelectedValuePath = "Value";

            // This list is filled with the same two entries as the other cs_12 / cs_13 lists, but
            // no ItemsSource assignment for it follows here.
            PTZ007List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="0" });
            PTZ007List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="1" });

            // "1" is listed first, so a SelectedIndex of 0 on this box means code "1".
            sSupportAlternateResetButtonList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            sSupportAlternateResetButtonList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            cb_IsSupportAlternateResetButton.ItemsSource = sSupportAlternateResetButtonList;
            cb_IsSupportAlternateResetButton.DisplayMemberPath = "Name";
            cb_IsSupportAlternateResetButton.SelectedValuePath = "Value";
            

            //是否支持系统抓怕间隔设置
            SupportFrameIntervalSetting.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            SupportFrameIntervalSetting.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            cb_Frame.ItemsSource = SupportFrameIntervalSetting;
            cb_Frame.DisplayMemberPath = "Name";
            cb_Frame.SelectedValuePath = "Value";

            // The same two-entry pairing again, bound to cb_CharacterPWD.
            CharacterPWDIntervalSetting.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            CharacterPWDIntervalSetting.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            cb_CharacterPWD.ItemsSource = CharacterPWDIntervalSetting;
            cb_CharacterPWD.DisplayMemberPath = "Name";
            cb_CharacterPWD.SelectedValuePath = "Value";

            //序列叠加图片开关
            aterMarkingImageEnableList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            aterMarkingImageEnableList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            cb_aterMarkingImageEnable.ItemsSource = aterMarkingImageEnableList;
            cb_aterMarkingImageEnable.DisplayMemberPath = "Name";
            cb_aterMarkingImageEnable.SelectedValuePath = "Value";

            Power001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            Power001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            cb_Power001.ItemsSource = Power001List;
            cb_Power001.DisplayMemberPath = "Name";
            cb_Power001.SelectedValuePath = "Value";


            Broad001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            Broad001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
            cb_Broad001.ItemsSource = Broad001List;
            cb_Broad001.DisplayMemberPath = "Name";
            cb_Broad001.SelectedValuePath = "Value";


            // In this list the cs_13 label carries "0" and the cs_12 label carries "1", the
            // reverse of the other lists that use these keys. A stored "0" therefore shows the
            // cs_13 text in this box.
            CloseReduceList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value ="0" });
            CloseReduceList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value ="1" });

            cb_CloseReduce001.ItemsSource = CloseReduceList;
            cb_CloseReduce001.DisplayMemberPath = "Name";
            cb_CloseReduce001.SelectedValuePath = "Value";


            // The cs_5 → "0" and cs_6 → "1" pairing, bound to cb_Round.
            RoundList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            RoundList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });

            cb_Round.ItemsSource = RoundList;
            cb_Round.DisplayMemberPath = "Name";
            cb_Round.SelectedValuePath = "Value";

            // These Values are numeric strings, "30" and "240", not 0/1 flags. Any code reading
            // SelectedValue from cb_RoundTime gets one of these two numbers as text.
            RoundTimeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_14"), Value ="30" });
            RoundTimeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_15"), Value ="240" });

            cb_RoundTime.ItemsSource = RoundTimeList;
            cb_RoundTime.DisplayMemberPath = "Name";
            cb_RoundTime.SelectedValuePath = "Value";


            // Filled with the cs_5 → "0" and cs_6 → "1" pair. No ItemsSource assignment for this
            // list follows here.
            SupportClouldList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value ="0" });
            SupportClouldList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value ="1" });

            // The two labels cs_16 and cs_17 map to "0" and "1", and the box preselects index 0
            // ("0").
            PTZMore001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
            PTZMore001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value ="1" });

            cb_more_PTZ001.ItemsSource = PTZMore001List;
            cb_more_PTZ001.DisplayMemberPath = "Name";
            cb_more_PTZ001.SelectedValuePath = "Value";
            cb_more_PTZ001.SelectedIndex = 0;

            // The same two labels as the previous list, but the second one carries "2" instead of
            // "1", so identical label text yields different codes in the two boxes.
            PTZMore002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
            PTZMore002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value = "2" });

            cb_more_PTZ002.ItemsSource = PTZMore002List;
            cb_more_PTZ002.DisplayMemberPath = "Name";
            cb_more_PTZ002.SelectedValuePath = "Value";
            // Index 1 preselects the second entry, so SelectedValue starts as "2", not "1".
            cb_more_PTZ002.SelectedIndex = 1;

            // A three-way choice with codes "0", "1" and "2" in index order.
            PTZMoreTrackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_9"), Value = "0" });
            PTZMoreTrackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_10"), Value = "1" });
            PTZMoreTrackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_CustomParameterConfigControl_11"), Value = "2" });

            cb_more_PTZ_track.ItemsSource = PTZMoreTrackList;
            cb_more_PTZ_track.DisplayMemberPath = "Name";
            cb_more_PTZ_track.SelectedValuePath = "Value";
            // SelectedIndex -1 leaves the box empty, so SelectedValue is null until something
            // selects an item.
            cb_more_PTZ_track.SelectedIndex = -1;

            // The first option is a localized label with code "0". The other two labels are
            // literal strings that do not change with UI language, and carry "1" and "2".
            AFProtocolList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            AFProtocolList.Add(new CategoryInfo() { Name = "贝斯得", Value = "1" });
            AFProtocolList.Add(new CategoryInfo() { Name = "宇成智能", Value = "2" });

            cb_AF001.ItemsSource = AFProtocolList;
            cb_AF001.DisplayMemberPath = "Name";
            cb_AF001.SelectedValuePath = "Value";

            // Name and Value are the same text, so SelectedValue is the baud rate itself as a
            // string, for example "9600". Only these six rates are offered.
            BaudRateList.Add(new CategoryInfo() { Name = "1200", Value = "1200" });
            BaudRateList.Add(new CategoryInfo() { Name = "2400", Value = "2400" });
            BaudRateList.Add(new CategoryInfo() { Name = "4800", Value = "4800" });
            BaudRateList.Add(new CategoryInfo() { Name = "9600", Value = "9600" });
            BaudRateList.Add(new CategoryInfo() { Name = "57600", Value = "57600" });
            BaudRateList.Add(new CategoryInfo() { Name = "115200", Value = "115200" });

            cb_AF002.ItemsSource = BaudRateList;
            cb_AF002.DisplayMemberPath = "Name";
            cb_AF002.SelectedValuePath = "Value";


            // The only entry. Its Value is a packed string passed on as-is through SelectedValue
            // and is never split or checked in this method. With one entry, picking anything in
            // cb_BatVol always yields this exact string.
            SolarEnergyCurveList.Add(new CategoryInfo() { Name = "A", Value = "100,4170180,4003160,3920140,3848120,3775]10,366415,3466|0,2750" });

            cb_BatVol.ItemsSource = SolarEnergyCurveList;
            cb_BatVol.DisplayMemberPath = "Name";
            cb_BatVol.SelectedValuePath = "Value";

            // The labels describe lens pairs, and the codes are "0" and "1" by position. The box
            // starts with no selection.
            CameraZoomList.Add(new CategoryInfo() { Name = "4mm+12mm", Value = "0" });
            CameraZoomList.Add(new CategoryInfo() { Name = "4mm+8mm", Value = "1" });
            cb_CameraZoom.ItemsSource = CameraZoomList;
            cb_CameraZoom.DisplayMemberPath = "Name";
            cb_CameraZoom.SelectedValuePath = "Value";
            cb_CameraZoom.SelectedIndex = -1;

            // The labels "10X" and "20X" carry codes "1" and "2", so the code is not the zoom
            // factor itself.
            CameraSupportZoomList.Add(new CategoryInfo() { Name = "10X", Value =  "1"});
            CameraSupportZoomList.Add(new CategoryInfo() { Name = "20X", Value =  "2"});
            cb_CameraSupportZoom.ItemsSource = CameraSupportZoomList;
            cb_CameraSupportZoom.DisplayMemberPath = "Name";
            cb_CameraSupportZoom.SelectedValuePath = "Value";
            cb_CameraSupportZoom.SelectedIndex = -1;

            // These two labels are literal Chinese strings, not resource lookups, so they do not
            // follow the UI language. The codes are "0" and "1".
            WorkModeList.Add(new CategoryInfo() { Name = "节能模式", Value ="0" });
            WorkModeList.Add(new CategoryInfo() { Name = "性能模式", Value ="1" });
            cb_workMode.ItemsSource = WorkModeList;
            cb_workMode.DisplayMemberPath = "Name";
            cb_workMode.SelectedValuePath = "Value";
            cb_workMode.SelectedIndex = -1;


            // "1" is listed first with the cs_6 label. The box starts empty at index -1.
            OpenWiredInBindCardList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            OpenWiredInBindCardList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });

            cb_OpenWiredInBindCard.ItemsSource = OpenWiredInBindCardList;
            cb_OpenWiredInBindCard.DisplayMemberPath = "Name";
            cb_OpenWiredInBindCard.SelectedValuePath = "Value";
            cb_OpenWiredInBindCard.SelectedIndex = -1;

            // Eight boxes (cruise start, cruise stop, track start and track stop, each in a _2 and
            // a _4 variant) each get their own list holding the same two entries, xml_52 → "0" and
            // xml_53 → "1". Each box starts with no selection.
            PTZ_AF_1_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_1_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_CruiseStart_2.ItemsSource = PTZ_AF_1_1;
            cb_PTZ_CruiseStart_2.DisplayMemberPath = "Name";
            cb_PTZ_CruiseStart_2.SelectedValuePath = "Value";
            cb_PTZ_CruiseStart_2.SelectedIndex = -1;

            PTZ_AF_1_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_1_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_CruiseStart_4.ItemsSource = PTZ_AF_1_2;
            cb_PTZ_CruiseStart_4.DisplayMemberPath = "Name";
            cb_PTZ_CruiseStart_4.SelectedValuePath = "Value";
            cb_PTZ_CruiseStart_4.SelectedIndex = -1;

            PTZ_AF_2_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_2_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_CruiseStop_2.ItemsSource = PTZ_AF_2_1;
            cb_PTZ_CruiseStop_2.DisplayMemberPath = "Name";
            cb_PTZ_CruiseStop_2.SelectedValuePath = "Value";
            cb_PTZ_CruiseStop_2.SelectedIndex = -1;

            PTZ_AF_2_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_2_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_CruiseStop_4.ItemsSource = PTZ_AF_2_2;
            cb_PTZ_CruiseStop_4.DisplayMemberPath = "Name";
            cb_PTZ_CruiseStop_4.SelectedValuePath = "Value";
            cb_PTZ_CruiseStop_4.SelectedIndex = -1;

            PTZ_AF_3_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_3_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_TrackStart_2.ItemsSource = PTZ_AF_3_1;
            cb_PTZ_TrackStart_2.DisplayMemberPath = "Name";
            cb_PTZ_TrackStart_2.SelectedValuePath = "Value";
            cb_PTZ_TrackStart_2.SelectedIndex = -1;

            PTZ_AF_3_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_3_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_TrackStart_4.ItemsSource = PTZ_AF_3_2;
            cb_PTZ_TrackStart_4.DisplayMemberPath = "Name";
            cb_PTZ_TrackStart_4.SelectedValuePath = "Value";
            cb_PTZ_TrackStart_4.SelectedIndex = -1;

            PTZ_AF_4_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_4_1.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_TrackStop_2.ItemsSource = PTZ_AF_4_1;
            cb_PTZ_TrackStop_2.DisplayMemberPath = "Name";
            cb_PTZ_TrackStop_2.SelectedValuePath = "Value";
            cb_PTZ_TrackStop_2.SelectedIndex = -1;

            PTZ_AF_4_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_52"), Value = "0" });
            PTZ_AF_4_2.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_53"), Value = "1" });

            cb_PTZ_TrackStop_4.ItemsSource = PTZ_AF_4_2;
            cb_PTZ_TrackStop_4.DisplayMemberPath = "Name";
            cb_PTZ_TrackStop_4.SelectedValuePath = "Value";
            cb_PTZ_TrackStop_4.SelectedIndex = -1;

            // Protocol choice: "HTTP" maps to "0" and "HTTPS" maps to "1". No default is selected.
            HagreementList.Add(new CategoryInfo() { Name = "HTTP", Value = "0" });
            HagreementList.Add(new CategoryInfo() { Name = "HTTPS", Value = "1" });

            cb_hagreement.ItemsSource = HagreementList;
            cb_hagreement.DisplayMemberPath = "Name";
            cb_hagreement.SelectedValuePath = "Value";
            cb_hagreement.SelectedIndex = -1;

            // Font sizes 1 to 5, with Name equal to Value.
            OSDFontSizeList.Add(new CategoryInfo() { Name = "1", Value = "1" });
            OSDFontSizeList.Add(new CategoryInfo() { Name = "2", Value = "2" });
            OSDFontSizeList.Add(new CategoryInfo() { Name = "3", Value = "3" });
            OSDFontSizeList.Add(new CategoryInfo() { Name = "4", Value = "4" });
            OSDFontSizeList.Add(new CategoryInfo() { Name = "5", Value = "5" });
            tb_FontSize.ItemsSource = OSDFontSizeList;
            tb_FontSize.DisplayMemberPath = "Name";
            tb_FontSize.SelectedValuePath = "Value";
            // Index 2 preselects the entry with Value "3", the middle of the five sizes.
            tb_FontSize.SelectedIndex = 2;

            //光敏环境亮度
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "10%", Value = "10" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "20%", Value = "20" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "30%", Value = "30" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "35%", Value = "35" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "40%", Value = "40" });
            nVarwhiteBrightness_AOVList.Add(new CategoryInfo() { Name = "50%", Value = "50" });
            cb_nVarwhiteBrightness_AOV.ItemsSource = nVarwhiteBrightness_AOVList;
            cb_nVarwhiteBrightness_AOV.DisplayMemberPath = "Name";
            cb_nVarwhiteBrightness_AOV.SelectedValuePath = "Value";
            cb_nVarwhiteBrightness_AOV.SelectedIndex = -1;

            //光敏白光自适应，联动黑白联动
            light_blackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            light_blackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });
            light_blackList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            cb_light_black.ItemsSource = light_blackList;
            cb_light_black.DisplayMemberPath = "Name";
            cb_light_black.SelectedValuePath = "Value";
            cb_light_black.SelectedIndex = -1;

            // ReSetIT003List is called with the fixed argument 2, after all the lists above are
            // bound.
            ReSetIT003List(2);

            // int.TryParse always writes its out argument. If lightTag is null, empty or not an
            // integer, value becomes 0 rather than keeping 1. If lightTag is "3", SetLight001List
            // receives 3.
            int value = 1;
            int.TryParse(lightTag, out value);
            SetLight001List(value);


            // GetSetingConfigType is the last step, so it runs only after every list above has
            // been built and bound.
            GetSetingConfigType();

        }
        #endregion
    }
}
