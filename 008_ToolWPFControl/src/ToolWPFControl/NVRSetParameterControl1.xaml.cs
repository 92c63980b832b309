/*
 * Edits an NVR customization file in INI format through one WPF user control. On first load
 * SetData fills every combo box with display names and string values. Save empties the chosen
 * file, then WriteData writes each selected combo value, text box, checked language and, when the
 * image panel is shown, each slider value into named sections; the file is then rewritten as
 * UTF-8. Read runs ClearData and then ReadData, which selects the combo item whose Value equals
 * the stored text and fills text boxes and sliders only where a key holds a value. Language check
 * boxes inside WrapPanel_Lang_1 are found by walking the visual tree, and their Tag texts are
 * joined with commas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Net.Sockets;
using ToolControls;
using System.Windows.Markup;
using ToolCore;
using System.Windows.Resources;
using System.Windows.Interop;

namespace ToolWPFControl
{
    /// <summary>
    /// Interaction logic for NVRSetParameterControl1.xaml
    /// </summary>
    public partial class NVRSetParameterControl1 : System.Windows.Controls.UserControl
    {
        #region Lists
        /// <summary>
        /// Each list below is kept as a field because it stays bound as the ItemsSource of its
        /// combo box for the life of the control. Each item pairs a display Name with a Value
        /// string, and only that Value string is written to or read from the file.
        /// </summary>
        List<CategoryInfo> langList = new List<CategoryInfo>();
        /// <summary>
        /// Besides feeding cb_TimeZone, this list serves as the "already filled" flag in
        /// UserControl_Loaded. SetData fills all the lists in one pass, so an empty GmtList means
        /// none of them has been filled yet.
        /// </summary>
        List<CategoryInfo> GmtList = new List<CategoryInfo>();
        /// <summary>
        /// Items use "width,height,refresh" text as both Name and Value. The whole comma-separated
        /// text, for example "1920,1080,60", is stored as a single INI value.
        /// </summary>
        List<CategoryInfo> ResolvingPowerList = new List<CategoryInfo>();
        List<CategoryInfo> ChnNumList = new List<CategoryInfo>();
        List<CategoryInfo> AutoBindProbeList = new List<CategoryInfo>();
        List<CategoryInfo> CrossNetworkList = new List<CategoryInfo>();
        List<CategoryInfo> AppShareList = new List<CategoryInfo>();
        List<CategoryInfo> StrongPasswordList = new List<CategoryInfo>();
        List<CategoryInfo> CloudUpdateList = new List<CategoryInfo>();
        /// <summary>
        /// Holds the same 11 choices as ChnNumList in separate instances, so the two combos keep
        /// separate selections while showing identical numbers.
        /// </summary>
        List<CategoryInfo> ChnMaxNumList = new List<CategoryInfo>();
        List<CategoryInfo> POEPortNumList = new List<CategoryInfo>();
        List<CategoryInfo> P6SList = new List<CategoryInfo>();
        List<CategoryInfo> ONVIFList = new List<CategoryInfo>();
        List<CategoryInfo> SwitchModeList = new List<CategoryInfo>();
        List<CategoryInfo> AudioDiscardList = new List<CategoryInfo>();
        List<CategoryInfo> ForgotPwTipList = new List<CategoryInfo>();
        List<CategoryInfo> RemotePbCapList = new List<CategoryInfo>();
        List<CategoryInfo> RetrievePwModeKeyList = new List<CategoryInfo>();
        List<CategoryInfo> DiskInfoCustomList = new List<CategoryInfo>();
        List<CategoryInfo> SpecialCharPWDList = new List<CategoryInfo>();
        List<CategoryInfo> SunStreamList = new List<CategoryInfo>();
        List<CategoryInfo> AISetingList = new List<CategoryInfo>();
        List<CategoryInfo> NVRAIAIList = new List<CategoryInfo>();
        List<CategoryInfo> BuzzerAlarmList = new List<CategoryInfo>();
        #endregion 

        #region 只读参数

        /// <summary>
        /// Language names in a fixed order. GetLangIndex returns a name's zero-based position in
        /// this string, and WriteData stores that position as MenuLanguage. The string holds 23
        /// names, so positions run 0 to 22, the same range as the Value strings in langList. A
        /// language check box Tag only maps to a menu language if it is spelled exactly as one of
        /// these names.
        /// </summary>
        private string strDefaultLanguageOpt = "SimpChinese,TranChinese,English,Japanese,Korean,French,German,Italian,Russian,Thai,Indonesian,Turkish,Portugues,Spanish,Vietnamese,NorthKorean,Greek,Czech,Arabic,Persian,Mongolian,Polish,Romanian";
        #endregion

        /// <summary>
        /// InitializeComponent builds the XAML controls. The lists stay empty until the Loaded
        /// event calls SetData, so nothing here reads the combos.
        /// </summary>
        public NVRSetParameterControl1()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is removed from the
        /// visual tree and added back. The handler must therefore tolerate repeated calls.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without this guard a second Loaded event would add every entry again, and each combo
            // would show duplicate items.
            if (GmtList.Count <= 0)
            {
                SetData();
            }
        }

        /// <summary>
        /// Fills each list and binds it to its combo. Each combo gets ItemsSource, then
        /// DisplayMemberPath "Name" and SelectedValuePath "Value". Because of that binding,
        /// SelectedValue returns the item's Value string, and WriteData and ReadData work with
        /// those strings only. Apart from the time zone, every combo starts with no selection.
        /// </summary>
        private void SetData()
        {
            // The Value strings "0" to "22" are what MenuLanguage holds in the file. The display
            // text comes from localized resources, so it changes with the tool's language while
            // the stored number stays the same.
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_00"), Value = "0" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_01"), Value = "1" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_02"), Value = "2" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_03"), Value = "3" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_04"), Value = "4" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_05"), Value = "5" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_06"), Value = "6" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_07"), Value = "7" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_08"), Value = "8" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_09"), Value = "9" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_10"), Value = "10" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_11"), Value = "11" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_12"), Value = "12" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_13"), Value = "13" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_14"), Value = "14" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_15"), Value = "15" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_16"), Value = "16" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_17"), Value = "17" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_18"), Value = "18" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_19"), Value = "19" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_20"), Value = "20" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_21"), Value = "21" });
            langList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_Lang_22"), Value = "22" });

            // Binding happens after the list is complete, so the combo receives all 23 items at
            // once.
            cb_lang.ItemsSource = langList;
            cb_lang.DisplayMemberPath = "Name";
            cb_lang.SelectedValuePath = "Value";

            // Values are UTC offsets in hours written as decimal text. Fractional zones use
            // decimals: 9 hours 30 minutes becomes "-9.5", and 5 hours 45 minutes becomes "5.75".
            // ReadData compares these as strings, so a file holding "-9.50" matches no item.
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__12, Value = "-12" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__11, Value = "-11" });
            GmtList.Add(new CategoryInfo() { Name = GMTTime.str_gmt__10, Value = "-10" });
            // The list has no entries for -7, -2 or -1. A file value such as "-7" therefore has no
            // item to select.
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

            cb_TimeZone.ItemsSource = GmtList;
            cb_TimeZone.DisplayMemberPath = "Name";
            cb_TimeZone.SelectedValuePath = "Value";
            // Index 24 counts from 0 through the list above: -12, -11, -10, -9.5, -9, -8, -6, -5,
            // -4, -3.5, -3, 0, 1, 2, 3, 3.5, 4, 4.5, 5, 5.5, 5.75, 6, 6.5, 7, and then 8 at index
            // 24. A fresh control therefore starts with the "8" zone selected, and WriteData
            // writes TimeZone=8 unless the user changes it.
            cb_TimeZone.SelectedIndex = 24;

            // Every entry but the last two ends in 60. The 2560 and 3840 widths end in 30, so the
            // third number differs by mode.
            ResolvingPowerList.Add(new CategoryInfo() { Name = "1024,768,60", Value = "1024,768,60" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "1366,768,60", Value = "1366,768,60" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "1280,1024,60", Value = "1280,1024,60" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "1440,900,60", Value = "1440,900,60" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "1920,1080,60", Value = "1920,1080,60" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "2560,1440,30", Value = "2560,1440,30" });
            ResolvingPowerList.Add(new CategoryInfo() { Name = "3840,2160,30", Value = "3840,2160,30" });

            cb_ResolvingPower.ItemsSource = ResolvingPowerList;
            cb_ResolvingPower.DisplayMemberPath = "Name";
            cb_ResolvingPower.SelectedValuePath = "Value";

            // Choices are fixed counts, not a range. Only these eleven strings, "0" to "36", can
            // be selected back from a file.
            ChnNumList.Add(new CategoryInfo() { Name = "0", Value = "0" });
            ChnNumList.Add(new CategoryInfo() { Name = "4", Value = "4" });
            ChnNumList.Add(new CategoryInfo() { Name = "6", Value = "6" });
            ChnNumList.Add(new CategoryInfo() { Name = "8", Value = "8" });
            ChnNumList.Add(new CategoryInfo() { Name = "9", Value = "9" });
            ChnNumList.Add(new CategoryInfo() { Name = "10", Value = "10" });
            ChnNumList.Add(new CategoryInfo() { Name = "12", Value = "12" });
            ChnNumList.Add(new CategoryInfo() { Name = "16", Value = "16" });
            ChnNumList.Add(new CategoryInfo() { Name = "25", Value = "25" });
            ChnNumList.Add(new CategoryInfo() { Name = "32", Value = "32" });
            ChnNumList.Add(new CategoryInfo() { Name = "36", Value = "36" });

            cb_ChnNum.ItemsSource = ChnNumList;
            cb_ChnNum.DisplayMemberPath = "Name";
            cb_ChnNum.SelectedValuePath = "Value";

            // Resource keys _12 and _13 give the labels for off and on. The same pair is reused by
            // several other yes/no combos below, and each maps to "0" and "1".
            AutoBindProbeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            AutoBindProbeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_AutoBindProbe.ItemsSource = AutoBindProbeList;
            cb_AutoBindProbe.DisplayMemberPath = "Name";
            cb_AutoBindProbe.SelectedValuePath = "Value";

            // SwitchMode uses its own labels but the same "0"/"1" values. WriteData stores it
            // under FunctionCustomized rather than DefaultValue.
            SwitchModeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_44"), Value = "0" });
            SwitchModeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_45"), Value = "1" });

            cb_SwitchMode.ItemsSource = SwitchModeList;
            cb_SwitchMode.DisplayMemberPath = "Name";
            cb_SwitchMode.SelectedValuePath = "Value";

            CrossNetworkList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            CrossNetworkList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_CrossNetwork.ItemsSource = CrossNetworkList;
            cb_CrossNetwork.DisplayMemberPath = "Name";
            cb_CrossNetwork.SelectedValuePath = "Value";

            AppShareList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            AppShareList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });

            cb_AppShare.ItemsSource = AppShareList;
            cb_AppShare.DisplayMemberPath = "Name";
            cb_AppShare.SelectedValuePath = "Value";

            AudioDiscardList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            AudioDiscardList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });

            cb_AudioDiscard.ItemsSource = AudioDiscardList;
            cb_AudioDiscard.DisplayMemberPath = "Name";
            cb_AudioDiscard.SelectedValuePath = "Value";

            StrongPasswordList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_51"), Value = "0" });
            StrongPasswordList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_52"), Value = "1" });

            cb_StrongPassword.ItemsSource = StrongPasswordList;
            cb_StrongPassword.DisplayMemberPath = "Name";
            cb_StrongPassword.SelectedValuePath = "Value";

            SpecialCharPWDList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_51"), Value = "0" });
            SpecialCharPWDList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_52"), Value = "1" });

            cb_SpecialCharPWD.ItemsSource = SpecialCharPWDList;
            cb_SpecialCharPWD.DisplayMemberPath = "Name";
            cb_SpecialCharPWD.SelectedValuePath = "Value";

            CloudUpdateList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            CloudUpdateList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });

            cb_CloudUpdate.ItemsSource = CloudUpdateList;
            cb_CloudUpdate.DisplayMemberPath = "Name";
            cb_CloudUpdate.SelectedValuePath = "Value";

            SunStreamList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            SunStreamList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_SunStream.ItemsSource = SunStreamList;
            cb_SunStream.DisplayMemberPath = "Name";
            cb_SunStream.SelectedValuePath = "Value";

            AISetingList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            AISetingList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_AISeting.ItemsSource = AISetingList;
            cb_AISeting.DisplayMemberPath = "Name";
            cb_AISeting.SelectedValuePath = "Value";

            // This is the only on/off combo with three choices. "0" reuses the shared label, and
            // "1" and "2" take their own resource strings.
            NVRAIAIList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            NVRAIAIList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_65"), Value = "1" });
            NVRAIAIList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_66"), Value = "2" });

            cb_NVRAI.ItemsSource = NVRAIAIList;
            cb_NVRAI.DisplayMemberPath = "Name";
            cb_NVRAI.SelectedValuePath = "Value";

            BuzzerAlarmList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            BuzzerAlarmList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_BuzzerAlarm.ItemsSource = BuzzerAlarmList;
            cb_BuzzerAlarm.DisplayMemberPath = "Name";
            cb_BuzzerAlarm.SelectedValuePath = "Value";

            // Feeds cb_ChnMaxNum, which is written to FunctionCustomized/ChnMaxNum, while
            // ChnNumList is written to DefaultValue/ChnNum.
            ChnMaxNumList.Add(new CategoryInfo() { Name = "0", Value = "0" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "4", Value = "4" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "6", Value = "6" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "8", Value = "8" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "9", Value = "9" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "10", Value = "10" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "12", Value = "12" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "16", Value = "16" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "25", Value = "25" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "32", Value = "32" });
            ChnMaxNumList.Add(new CategoryInfo() { Name = "36", Value = "36" });

            cb_ChnMaxNum.ItemsSource = ChnMaxNumList;
            cb_ChnMaxNum.DisplayMemberPath = "Name";
            cb_ChnMaxNum.SelectedValuePath = "Value";

            // POE port counts are limited to multiples of four from 0 to 16.
            POEPortNumList.Add(new CategoryInfo() { Name = "0", Value = "0" });
            POEPortNumList.Add(new CategoryInfo() { Name = "4", Value = "4" });
            POEPortNumList.Add(new CategoryInfo() { Name = "8", Value = "8" });
            POEPortNumList.Add(new CategoryInfo() { Name = "12", Value = "12" });
            POEPortNumList.Add(new CategoryInfo() { Name = "16", Value = "16" });

            cb_POEPortNum.ItemsSource = POEPortNumList;
            cb_POEPortNum.DisplayMemberPath = "Name";
            cb_POEPortNum.SelectedValuePath = "Value";

            P6SList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            P6SList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });

            cb_P6S.ItemsSource = P6SList;
            cb_P6S.DisplayMemberPath = "Name";
            cb_P6S.SelectedValuePath = "Value";

            ONVIFList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_5"), Value = "0" });
            ONVIFList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_6"), Value = "1" });

            cb_ONVIF.ItemsSource = ONVIFList;
            cb_ONVIF.DisplayMemberPath = "Name";
            cb_ONVIF.SelectedValuePath = "Value";
            

            ForgotPwTipList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            ForgotPwTipList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_ForgotPwTips.ItemsSource = ForgotPwTipList;
            cb_ForgotPwTips.DisplayMemberPath = "Name";
            cb_ForgotPwTips.SelectedValuePath = "Value";

            // Values are powers of two from 1 to 16. The display Name equals the Value, so the
            // combo's Text and SelectedValue hold the same string.
            RemotePbCapList.Add(new CategoryInfo() { Name = "1", Value = "1" });
            RemotePbCapList.Add(new CategoryInfo() { Name = "2", Value = "2" });
            RemotePbCapList.Add(new CategoryInfo() { Name = "4", Value = "4" });
            RemotePbCapList.Add(new CategoryInfo() { Name = "8", Value = "8" });
            RemotePbCapList.Add(new CategoryInfo() { Name = "16", Value = "16" });

            cb_RemotePbCap.ItemsSource = RemotePbCapList;
            cb_RemotePbCap.DisplayMemberPath = "Name";
            cb_RemotePbCap.SelectedValuePath = "Value";

            // RetrievePwModeKey takes two choices with their own resource labels, stored as "0"
            // and "1".
            RetrievePwModeKeyList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_52"), Value = "0" });
            RetrievePwModeKeyList.Add(new CategoryInfo() { Name = LangHelper.GetResource("NVR_NVRSetParameterControl1_53"), Value = "1" });

            cb_RetrievePwModeKey.ItemsSource = RetrievePwModeKeyList;
            cb_RetrievePwModeKey.DisplayMemberPath = "Name";
            cb_RetrievePwModeKey.SelectedValuePath = "Value";

            DiskInfoCustomList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
            DiskInfoCustomList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });

            cb_DiskInfoCustom.ItemsSource = DiskInfoCustomList;
            cb_DiskInfoCustom.DisplayMemberPath = "Name";
            cb_DiskInfoCustom.SelectedValuePath = "Value";
        }

        /// <summary>
        /// Returns the zero-based position of the first name in checkedLanguages within
        /// DefaultLanguageOpt. Any later names in checkedLanguages are ignored. For
        /// "English,French" checked against the field strDefaultLanguageOpt, the first name is
        /// "English", the loop stops on the third name, and the result is 2. If the first entry is
        /// blank, the loop is skipped and -1 is returned.
        /// </summary>
        private int GetLangIndex(string DefaultLanguageOpt, string checkedLanguages)
        {
            // -1 is the "nothing found" result. The loop increments before comparing, so the first
            // name gets position 0.
            int langIndex = -1;
            // Both inputs are split on commas only. Spaces are kept, so " English" with a leading
            // space does not equal "English".
            String[] DefaultLanguageOptArr = DefaultLanguageOpt.Split(new char[] { ',' });
            String[] checkedLanguageArr = checkedLanguages.Split(new char[] { ',' });

            if (checkedLanguageArr != null)
            {
                // A checkedLanguages value of "" splits into one empty string. This test catches
                // that case and leaves langIndex at -1.
                if (!string.IsNullOrWhiteSpace(checkedLanguageArr[0]))
                {

                    // The comparison is ordinal and case-sensitive, so the check box Tag text must
                    // match the spelling in the option string exactly.
                    foreach (String s in DefaultLanguageOptArr)
                    {
                        langIndex++;
                        // On a match the loop breaks with langIndex at that name's position.
                        // Without the break, the count would carry on to the end of the list.
                        if (s == checkedLanguageArr[0])
                        {
                            break;
                        }
                    }

                }
            }

            // WriteData writes the result only when it is 0 or greater.
            return langIndex;


        }

        #region File operations

        /// <summary>
        /// File.Create truncates an existing file to zero length. Every save therefore starts from
        /// an empty file, and no keys from an earlier file survive. A path that cannot be
        /// written returns false.
        /// </summary>
        private bool CreateFile(string strFileName)
        {
            // Close releases the file handle straight away. That lets WriteData, and then the
            // re-encoding in btx_Save_Click, open the same path again.
            try
            {
                FileStream fs = System.IO.File.Create(strFileName);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the current form state into an INI file that CreateFile has just emptied. A combo
        /// key is written only when its SelectedValue is non-null with non-empty text, so an
        /// unselected combo leaves its key out of the file. The key is not written as empty. Text
        /// boxes are written only when non-empty, except AdminPasswd, which is always written.
        /// </summary>
        private void WriteData(string strFileName)
        {
            // The NVR/DevName key is written first and always with the same text, so every saved
            // file has at least this one entry.
            INI.WriteIni("NVR", "DevName", "NVR", strFileName);
         
            // SelectedValue is the item's Value string, for example "2", not the localized name
            // shown in the combo.
            if (cb_lang.SelectedValue != null && !string.IsNullOrEmpty(cb_lang.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "MenuLanguage", cb_lang.SelectedValue.ToString(), strFileName);

           
            // The time zone combo starts at index 24, so unless it is cleared this key is always
            // present. After ClearData it is skipped like the others.
            if (cb_TimeZone.SelectedValue != null && !string.IsNullOrEmpty(cb_TimeZone.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "TimeZone", cb_TimeZone.SelectedValue.ToString(), strFileName);
               

            // Stores the whole "width,height,refresh" text, for example
            // ResolvingPower=1366,768,60.
            if (cb_ResolvingPower.SelectedValue != null && !string.IsNullOrEmpty(cb_ResolvingPower.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "ResolvingPower", cb_ResolvingPower.SelectedValue.ToString(), strFileName);
                

            if (cb_ChnNum.SelectedValue != null && !string.IsNullOrEmpty(cb_ChnNum.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "ChnNum", cb_ChnNum.SelectedValue.ToString(), strFileName);
                

            if (cb_AutoBindProbe.SelectedValue != null && !string.IsNullOrEmpty(cb_AutoBindProbe.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "AutoBindProbe", cb_AutoBindProbe.SelectedValue.ToString(), strFileName);
                

            if (cb_CrossNetwork.SelectedValue != null && !string.IsNullOrEmpty(cb_CrossNetwork.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "CrossNetwork", cb_CrossNetwork.SelectedValue.ToString(), strFileName);
            
            // This is the only key in the first group stored under FunctionCustomized. ReadData
            // reads it back from the same section.
            if (cb_SwitchMode.SelectedValue != null && !string.IsNullOrEmpty(cb_SwitchMode.SelectedValue.ToString()))
                INI.WriteIni("FunctionCustomized", "SwitchMode", cb_SwitchMode.SelectedValue.ToString(), strFileName);
            
            // Starts empty because GetDefaultLanguage appends to the string it receives through
            // ref, rather than replacing it.
            string strDefaultLanguage = "";
            // Collects the Tag of each checked box in visual-tree order, each followed by a comma.
            // With English and French checked, the result is "English,French,".
            GetDefaultLanguage(WrapPanel_Lang_1, ref strDefaultLanguage);
            int langIndex = -1;
            // When no language box is checked, the string stays empty. DefaultLanguageOpt is then
            // left out, and no MenuLanguage fallback is computed.
            if (strDefaultLanguage.Length > 0)
            {
                // Drops the trailing comma left by GetDefaultLanguage, so "English,French," is
                // stored as "English,French".
                strDefaultLanguage = strDefaultLanguage.Remove(strDefaultLanguage.Length - 1, 1);
                INI.WriteIni("DefaultValue", "DefaultLanguageOpt", strDefaultLanguage, strFileName);

                // The fallback applies only when the user picked no menu language. An explicit
                // cb_lang choice, already written above, is never overwritten here.
                if (cb_lang.SelectedValue == null || cb_lang.SelectedIndex < 0)
                {
                    // Derives MenuLanguage from the first checked language's position in
                    // strDefaultLanguageOpt. For "French,German", French is at position 5, so
                    // MenuLanguage=5 is written.
                    langIndex = GetLangIndex(strDefaultLanguageOpt, strDefaultLanguage);
                    if (langIndex >= 0)
                    {
                        INI.WriteIni("DefaultValue", "MenuLanguage", langIndex.ToString(), strFileName);
                    }
                }

                
            }
            
            


            // Written even when the box is empty, so the file always has an AdminPasswd key,
            // possibly with no value.
            INI.WriteIni("DefaultValue", "AdminPasswd", tb_Pssw.Text, strFileName);

            if (cb_AppShare.SelectedValue != null && !string.IsNullOrEmpty(cb_AppShare.SelectedValue.ToString()))
                INI.WriteIni("FunctionSupport", "AppShare", cb_AppShare.SelectedValue.ToString(), strFileName);
                

            if (cb_StrongPassword.SelectedValue != null && !string.IsNullOrEmpty(cb_StrongPassword.SelectedValue.ToString()))
                INI.WriteIni("FunctionSupport", "StrongPassword", cb_StrongPassword.SelectedValue.ToString(), strFileName);

            if (cb_SpecialCharPWD.SelectedValue != null && !string.IsNullOrEmpty(cb_SpecialCharPWD.SelectedValue.ToString()))
                INI.WriteIni("FunctionSupport", "SpecialCharPWD", cb_SpecialCharPWD.SelectedValue.ToString(), strFileName);

            if (cb_CloudUpdate.SelectedValue != null && !string.IsNullOrEmpty(cb_CloudUpdate.SelectedValue.ToString()))
                INI.WriteIni("FunctionSupport", "CloudUpdate", cb_CloudUpdate.SelectedValue.ToString(), strFileName);

            if (cb_AudioDiscard.SelectedValue != null && !string.IsNullOrEmpty(cb_AudioDiscard.SelectedValue.ToString()))
                INI.WriteIni("FunctionSupport", "AudioDiscard", cb_AudioDiscard.SelectedValue.ToString(), strFileName);

            // Free-text fields are skipped when empty, and the text is written as typed, with no
            // trimming or validation.
            if (!string.IsNullOrEmpty(tb_AppUrl.Text))
            {
                INI.WriteIni("FunctionCustomized", "AppUrl", tb_AppUrl.Text, strFileName);
            }

            if (!string.IsNullOrEmpty(tb_CustomName.Text))
            {
                INI.WriteIni("FunctionCustomized", "CustomName", tb_CustomName.Text, strFileName);
            }

            if (cb_ChnMaxNum.SelectedValue != null && !string.IsNullOrEmpty(cb_ChnMaxNum.SelectedValue.ToString()))
                INI.WriteIni("FunctionCustomized", "ChnMaxNum", cb_ChnMaxNum.SelectedValue.ToString(), strFileName);

            if (cb_POEPortNum.SelectedValue != null && !string.IsNullOrEmpty(cb_POEPortNum.SelectedValue.ToString()))
                INI.WriteIni("FunctionCustomized", "POEPortNum", cb_POEPortNum.SelectedValue.ToString(), strFileName);

            // AliasEnable stores the on/off switch for each alias, while the Alias section below
            // stores the alias text itself. The two are written independently, so a file can hold
            // one without the other.
            if (cb_P6S.SelectedValue != null && !string.IsNullOrEmpty(cb_P6S.SelectedValue.ToString()))
                INI.WriteIni("AliasEnable", "P6S", cb_P6S.SelectedValue.ToString(), strFileName);

            if (cb_ONVIF.SelectedValue != null && !string.IsNullOrEmpty(cb_ONVIF.SelectedValue.ToString()))
                INI.WriteIni("AliasEnable", "ONVIF", cb_ONVIF.SelectedValue.ToString(), strFileName);

            // The Alias/P6S text is written whatever cb_P6S holds, including "0" or no selection.
            if (!string.IsNullOrEmpty(tb_P6S.Text))
            {
                INI.WriteIni("Alias", "P6S", tb_P6S.Text, strFileName);
            }

            if (!string.IsNullOrEmpty(tb_ONVIF.Text))
            {
                INI.WriteIni("Alias", "ONVIF", tb_ONVIF.Text, strFileName);
            }

            if (!string.IsNullOrEmpty(tb_Devicemodel.Text))
            {
                INI.WriteIni("FunctionCustomized", "DeviceType", tb_Devicemodel.Text, strFileName);
            }

            // This test uses the combo's Text, the displayed name, rather than SelectedValue. The
            // key written is still the Value string, "0" or "1".
            if (!string.IsNullOrEmpty(cb_ForgotPwTips.Text))
            {
                INI.WriteIni("FunctionSupport", "ForgotPwTips", cb_ForgotPwTips.SelectedValue.ToString(), strFileName);
            }

            if (!string.IsNullOrEmpty(cb_RemotePbCap.Text))
            {
                INI.WriteIni("FunctionSupport", "RemotePbCap", cb_RemotePbCap.SelectedValue.ToString(), strFileName);
            }

            if (cb_RetrievePwModeKey.SelectedValue != null && !string.IsNullOrEmpty(cb_RetrievePwModeKey.SelectedValue.ToString()))
            {
                INI.WriteIni("FunctionSupport", "RetrievePwModeKey", cb_RetrievePwModeKey.SelectedValue.ToString(), strFileName);
            }

            if (cb_DiskInfoCustom.SelectedValue != null && !string.IsNullOrEmpty(cb_DiskInfoCustom.SelectedValue.ToString()))
            {
                INI.WriteIni("FunctionSupport", "DiskInfoCustom", cb_DiskInfoCustom.SelectedValue.ToString(), strFileName);
            }

            // The four slider groups are written only while the image option is checked and its
            // panel is showing. Otherwise none of the OutputMode_ sections appear in the file.
            if (cb_Img.IsChecked == true && wp_Img.Visibility == Visibility.Visible)
            {
                // A slider at 0 is treated as "not set" and skipped. On reading, ReadData likewise
                // ignores values of 0 or less, so 0 never round-trips.
                if (sd_Brightness_1.Value > 0)
                {
                    // The cast truncates the double slider value, so 54.9 is stored as 54.
                    INI.WriteIni("OutputMode_Standard", "Brightness", (int)sd_Brightness_1.Value, strFileName);
                }
                if (sd_Contrast_1.Value > 0)
                {
                    INI.WriteIni("OutputMode_Standard", "Contrast", (int)sd_Contrast_1.Value, strFileName);
                }
                if (sd_Hue_1.Value > 0)
                {
                    INI.WriteIni("OutputMode_Standard", "Hue", (int)sd_Hue_1.Value, strFileName);
                }
                if (sd_Saturation_1.Value > 0)
                {
                    INI.WriteIni("OutputMode_Standard", "Saturation", (int)sd_Saturation_1.Value, strFileName);
                }

                // The second group of sliders goes to OutputMode_Bright, with the same four keys
                // and the same greater-than-zero rule.
                if (sd_Brightness_2.Value > 0)
                {
                    INI.WriteIni("OutputMode_Bright", "Brightness", (int)sd_Brightness_2.Value, strFileName);
                }
                if (sd_Contrast_2.Value > 0)
                {
                    INI.WriteIni("OutputMode_Bright", "Contrast", (int)sd_Contrast_2.Value, strFileName);
                }
                if (sd_Hue_2.Value > 0)
                {
                    INI.WriteIni("OutputMode_Bright", "Hue", (int)sd_Hue_2.Value, strFileName);
                }
                if (sd_Saturation_2.Value > 0)
                {
                    INI.WriteIni("OutputMode_Bright", "Saturation", (int)sd_Saturation_2.Value, strFileName);
                }

                // The third group of sliders writes to the section named exactly
                // "OutputMode_Sotf". ReadData reads the same spelling, so renaming the section on
                // one side alone would break the round trip.
                if (sd_Brightness_3.Value > 0)
                {
                    INI.WriteIni("OutputMode_Sotf", "Brightness", (int)sd_Brightness_3.Value, strFileName);
                }
                if (sd_Contrast_3.Value > 0)
                {
                    INI.WriteIni("OutputMode_Sotf", "Contrast", (int)sd_Contrast_3.Value, strFileName);
                }
                if (sd_Hue_3.Value > 0)
                {
                    INI.WriteIni("OutputMode_Sotf", "Hue", (int)sd_Hue_3.Value, strFileName);
                }
                if (sd_Saturation_3.Value > 0)
                {
                    INI.WriteIni("OutputMode_Sotf", "Saturation", (int)sd_Saturation_3.Value, strFileName);
                }

                // The fourth group of sliders writes to OutputMode_Velvie, with the same rule that
                // values above zero are written as whole numbers.
                if (sd_Brightness_4.Value > 0)
                {
                    INI.WriteIni("OutputMode_Velvie", "Brightness", (int)sd_Brightness_4.Value, strFileName);
                }
                if (sd_Contrast_4.Value > 0)
                {
                    INI.WriteIni("OutputMode_Velvie", "Contrast", (int)sd_Contrast_4.Value, strFileName);
                }
                if (sd_Hue_4.Value > 0)
                {
                    INI.WriteIni("OutputMode_Velvie", "Hue", (int)sd_Hue_4.Value, strFileName);
                }
                if (sd_Saturation_4.Value > 0)
                {
                    INI.WriteIni("OutputMode_Velvie", "Saturation", (int)sd_Saturation_4.Value, strFileName);
                }
            }

            //cb_SunStream
            if (cb_SunStream.SelectedValue != null && !string.IsNullOrEmpty(cb_SunStream.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "SubRecord", cb_SunStream.SelectedValue.ToString(), strFileName);
            //cb_AISeting
            if (cb_AISeting.SelectedValue != null && !string.IsNullOrEmpty(cb_AISeting.SelectedValue.ToString()))
                INI.WriteIni("AIConfDefault", "IPCFaceReco", cb_AISeting.SelectedValue.ToString(), strFileName);
            //cb_NVRAI
            if (cb_NVRAI.SelectedValue != null && !string.IsNullOrEmpty(cb_NVRAI.SelectedValue.ToString()))
                INI.WriteIni("AIConfDefault", "NVRAI", cb_NVRAI.SelectedValue.ToString(), strFileName);
            //cb_BuzzerAlarm
            if (cb_BuzzerAlarm.SelectedValue != null && !string.IsNullOrEmpty(cb_BuzzerAlarm.SelectedValue.ToString()))
                INI.WriteIni("DefaultValue", "DiskErrBeepAlarm", cb_BuzzerAlarm.SelectedValue.ToString(), strFileName);
        }

        /// <summary>
        /// Encodes the string as UTF-8 bytes and decodes them straight back. For a well-formed
        /// string the result equals the input. A lone surrogate character comes back as the
        /// replacement character U+FFFD, because Encoding.UTF8 replaces what it cannot encode.
        /// </summary>
        private string ToUTF8(string text)
        {
            return Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Loads an INI file into the form. Keys that are missing or empty leave their control as
        /// it is, which is why btx_Read_Click calls ClearData first. Combo selection works through
        /// SelectedValue, so the stored text must equal one item's Value string exactly. For
        /// example, TimeZone=5.75 selects the 5:45 entry, while 5.750 matches nothing.
        /// </summary>
        private void ReadData(string PathFile)
        {
            // A blank path skips the whole read, and the form keeps whatever state it had.
            if (!string.IsNullOrWhiteSpace(PathFile))
            {
                // strvalue is reused later for several keys that are read in sequence. Each key is
                // tested right after it is read, so no value carries over to the next key.
                string strvalue = INI.ReadIni("DefaultValue", "MenuLanguage", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    // The file holds the number, for example "3", and SelectedValue finds the item
                    // whose Value is "3".
                    cb_lang.SelectedValue = strvalue;
                }

                // The time zone is matched as text, so only the offsets listed in GmtList, such as
                // "-3.5" or "8", can be selected.
                string strTimeZone = INI.ReadIni("DefaultValue", "TimeZone", PathFile);
                if (!string.IsNullOrEmpty(strTimeZone))
                {
                    cb_TimeZone.SelectedValue = strTimeZone;
                }

                string strResolvingPower = INI.ReadIni("DefaultValue", "ResolvingPower", PathFile);
                if (!string.IsNullOrEmpty(strResolvingPower))
                {
                    cb_ResolvingPower.SelectedValue = strResolvingPower;
                }

                string strChnNum = INI.ReadIni("DefaultValue", "ChnNum", PathFile);
                if (!string.IsNullOrEmpty(strChnNum))
                {
                    cb_ChnNum.SelectedValue = strChnNum;
                }

                string strAutoBindProbe = INI.ReadIni("DefaultValue", "AutoBindProbe", PathFile);
                if (!string.IsNullOrEmpty(strAutoBindProbe))
                {
                    cb_AutoBindProbe.SelectedValue = strAutoBindProbe;
                }

                string strCrossNetwork = INI.ReadIni("DefaultValue", "CrossNetwork", PathFile);
                if (!string.IsNullOrEmpty(strCrossNetwork))
                {
                    cb_CrossNetwork.SelectedValue = strCrossNetwork;
                }

                // A stored password is shown in the text box as plain text. An empty stored value
                // leaves the box as ClearData left it.
                string strAdminPasswd = INI.ReadIni("DefaultValue", "AdminPasswd", PathFile);
                if (!string.IsNullOrEmpty(strAdminPasswd))
                {
                    tb_Pssw.Text = strAdminPasswd;
                }

             

                // The text-box keys mirror WriteData: they are read only when non-empty, so
                // ClearData's empty text stays when a key is absent.
                string strAppUrl = INI.ReadIni("FunctionCustomized", "AppUrl", PathFile);
                if (!string.IsNullOrEmpty(strAppUrl))
                {
                    tb_AppUrl.Text = strAppUrl;
                }

                string strCustomName = INI.ReadIni("FunctionCustomized", "CustomName", PathFile);
                if (!string.IsNullOrEmpty(strCustomName))
                {
                    tb_CustomName.Text = strCustomName;
                }

                string strAppShare = INI.ReadIni("FunctionSupport", "AppShare", PathFile);
                if (!string.IsNullOrEmpty(strAppShare))
                {
                    cb_AppShare.SelectedValue = strAppShare;
                }

                string strStrongPassword = INI.ReadIni("FunctionSupport", "StrongPassword", PathFile);
                if (!string.IsNullOrEmpty(strStrongPassword))
                {
                    cb_StrongPassword.SelectedValue = strStrongPassword;
                }

                string strCloudUpdate = INI.ReadIni("FunctionSupport", "CloudUpdate", PathFile);
                if (!string.IsNullOrEmpty(strCloudUpdate))
                {
                    cb_CloudUpdate.SelectedValue = strCloudUpdate;
                }

                string strChnMaxNum = INI.ReadIni("FunctionCustomized", "ChnMaxNum", PathFile);
                if (!string.IsNullOrEmpty(strChnMaxNum))
                {
                    cb_ChnMaxNum.SelectedValue = strChnMaxNum;
                }
                string strPOEPortNum = INI.ReadIni("FunctionCustomized", "POEPortNum", PathFile);
                if (!string.IsNullOrEmpty(strPOEPortNum))
                {
                    cb_POEPortNum.SelectedValue = strPOEPortNum;
                }

                String P6S = INI.ReadIni("AliasEnable", "P6S", PathFile);
                if (!string.IsNullOrEmpty(P6S))
                {
                    cb_P6S.SelectedValue = P6S;
                }

                String ONVIF = INI.ReadIni("AliasEnable", "ONVIF", PathFile);
                if (!string.IsNullOrEmpty(ONVIF))
                {
                    cb_ONVIF.SelectedValue = ONVIF;
                }

                string strAP6S = INI.ReadIni("Alias", "P6S", PathFile);
                if (!string.IsNullOrEmpty(strAP6S))
                {
                    tb_P6S.Text = strAP6S;
                }


                string strAONVIF = INI.ReadIni("Alias", "ONVIF", PathFile);
                if (!string.IsNullOrEmpty(strAONVIF))
                {
                    tb_ONVIF.Text = strAONVIF;
                }


                string strDeviceType = INI.ReadIni("FunctionCustomized", "DeviceType", PathFile);
                if (!string.IsNullOrEmpty(strDeviceType))
                {
                    tb_Devicemodel.Text = strDeviceType;
                }

                // ReadIniToint returns an int for the key. Only results above 0 update the slider,
                // so an absent key or a 0 keeps the reset value from ClearData. For example, 54 is
                // kept for the first brightness slider.
                int brightness = INI.ReadIniToint("OutputMode_Standard", "Brightness", PathFile);
                // Values are assigned without range checks, and the slider's own Minimum and
                // Maximum from the XAML decide what it shows.
                if (brightness > 0)
                {
                    sd_Brightness_1.Value = brightness;
                }
                int contrast = INI.ReadIniToint("OutputMode_Standard", "Contrast", PathFile);
                if (contrast > 0)
                {
                    sd_Contrast_1.Value = contrast;
                }
                int hue = INI.ReadIniToint("OutputMode_Standard", "Hue", PathFile);
                if (hue > 0)
                {
                    sd_Hue_1.Value = hue;
                }
                int saturation = INI.ReadIniToint("OutputMode_Standard", "Saturation", PathFile);
                if (saturation > 0)
                {
                    sd_Saturation_1.Value = saturation;
                }

                int brightness2 = INI.ReadIniToint("OutputMode_Bright", "Brightness", PathFile);
                if (brightness2 > 0)
                {
                    sd_Brightness_2.Value = brightness2;
                }
                int contrast2 = INI.ReadIniToint("OutputMode_Bright", "Contrast", PathFile);
                if (contrast2 > 0)
                {
                    sd_Contrast_2.Value = contrast2;
                }
                int hue2 = INI.ReadIniToint("OutputMode_Bright", "Hue", PathFile);
                if (hue2 > 0)
                {
                    sd_Hue_2.Value = hue2;
                }
                int saturation2 = INI.ReadIniToint("OutputMode_Bright", "Saturation", PathFile);
                if (saturation2 > 0)
                {
                    sd_Saturation_2.Value = saturation2;
                }

                int brightness3 = INI.ReadIniToint("OutputMode_Sotf", "Brightness", PathFile);
                if (brightness3 > 0)
                {
                    sd_Brightness_3.Value = brightness3;
                }
                int contrast3 = INI.ReadIniToint("OutputMode_Sotf", "Contrast", PathFile);
                if (contrast3 > 0)
                {
                    sd_Contrast_3.Value = contrast3;
                }
                int hue3 = INI.ReadIniToint("OutputMode_Sotf", "Hue", PathFile);
                if (hue3 > 0)
                {
                    sd_Hue_3.Value = hue3;
                }
                int saturation3 = INI.ReadIniToint("OutputMode_Sotf", "Saturation", PathFile);
                if (saturation3 > 0)
                {
                    sd_Saturation_3.Value = saturation3;
                }

                int brightness4 = INI.ReadIniToint("OutputMode_Velvie", "Brightness", PathFile);
                if (brightness4 > 0)
                {
                    sd_Brightness_4.Value = brightness4;
                }
                int contrast4 = INI.ReadIniToint("OutputMode_Velvie", "Contrast", PathFile);
                if (contrast4 > 0)
                {
                    sd_Contrast_4.Value = contrast4;
                }
                int hue4 = INI.ReadIniToint("OutputMode_Velvie", "Hue", PathFile);
                if (hue4 > 0)
                {
                    sd_Hue_4.Value = hue4;
                }
                int saturation4 = INI.ReadIniToint("OutputMode_Velvie", "Saturation", PathFile);
                if (saturation4 > 0)
                {
                    sd_Saturation_4.Value = saturation4;
                }

                // SwitchMode is read from FunctionCustomized, the same section WriteData uses for
                // it.
                string strSwitchMode = INI.ReadIni("FunctionCustomized", "SwitchMode", PathFile);
                if (!string.IsNullOrEmpty(strSwitchMode))
                {
                    cb_SwitchMode.SelectedValue = strSwitchMode;
                }

                string strAudioDiscard = INI.ReadIni("FunctionSupport", "AudioDiscard", PathFile);
                if (!string.IsNullOrEmpty(strAudioDiscard))
                {
                    cb_AudioDiscard.SelectedValue = strAudioDiscard;
                }

                string strForgotPwTips = INI.ReadIni("FunctionSupport", "ForgotPwTips", PathFile);
                if (!string.IsNullOrEmpty(strForgotPwTips))
                {
                    cb_ForgotPwTips.SelectedValue = strForgotPwTips;
                }

                string strRemotePbCap = INI.ReadIni("FunctionSupport", "RemotePbCap", PathFile);
                if (!string.IsNullOrEmpty(strRemotePbCap))
                {
                    cb_RemotePbCap.SelectedValue = strRemotePbCap;
                }

                // RetrievePwModeKey and DiskInfoCustom follow the same exact-text rule as the
                // other combos, with "0" or "1" expected.
                strvalue = INI.ReadIni("FunctionSupport", "RetrievePwModeKey", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_RetrievePwModeKey.SelectedValue = strvalue;
                }

                strvalue = INI.ReadIni("FunctionSupport", "DiskInfoCustom", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_DiskInfoCustom.SelectedValue = strvalue;
                }

                // All boxes are unchecked first, so only the languages named in the file end up
                // checked. ClearData does not reset them.
                SetDefaultLanguage(WrapPanel_Lang_1, false);
                // The stored list is the comma-separated Tag text, for example "English,French".
                // Each check box whose Tag appears in it is checked.
                strvalue = INI.ReadIni("DefaultValue", "DefaultLanguageOpt", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    // The string overload only checks boxes and never unchecks them. That is why
                    // the unconditional false call above must come first.
                    SetDefaultLanguage(WrapPanel_Lang_1, strvalue);
                }


                strvalue = INI.ReadIni("FunctionSupport", "SpecialCharPWD", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_SpecialCharPWD.SelectedValue = strvalue;
                }

                // The SubRecord key feeds cb_SunStream. The key and the control names differ, and
                // WriteData uses the same pairing.
                strvalue = INI.ReadIni("DefaultValue", "SubRecord", PathFile);
               
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_SunStream.SelectedValue = strvalue;
                }
                strvalue = INI.ReadIni("AIConfDefault", "IPCFaceReco", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_AISeting.SelectedValue = strvalue;
                }
                strvalue = INI.ReadIni("AIConfDefault", "NVRAI", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_NVRAI.SelectedValue = strvalue;
                }
                strvalue = INI.ReadIni("DefaultValue", "DiskErrBeepAlarm", PathFile);
                if (!string.IsNullOrEmpty(strvalue))
                {
                    cb_BuzzerAlarm.SelectedValue = strvalue;
                }
            }
        }



        /// <summary>
        /// Resets the combos to no selection, empties the text boxes and puts the sliders back to
        /// the same numbers the XAML starts with. The language check boxes and the output image
        /// switch are left untouched.
        /// </summary>
        private void ClearData()
        {
            // ClearData sets the index to -1 and the SelectedValue to null, so each combo shows
            // nothing. Any combo left in this state is skipped by WriteData's non-null test.
            cb_lang.SelectedIndex = -1;
            cb_lang.SelectedValue = null;

            // For these combos the selection is cleared by the null SelectedValue on the next
            // line, with SelectedItem set first.
            cb_TimeZone.SelectedItem = (-1);
            cb_TimeZone.SelectedValue = null;
          

            cb_ResolvingPower.SelectedItem = (-1);
            cb_ResolvingPower.SelectedValue = null;
           

            cb_ChnNum.SelectedIndex = -1;
            cb_ChnNum.SelectedValue = null;

            cb_AutoBindProbe.SelectedItem = (-1);
            cb_AutoBindProbe.SelectedValue = null;
           

            cb_CrossNetwork.SelectedItem = (-1);
            cb_CrossNetwork.SelectedValue = null;
            

            
            cb_AppShare.SelectedIndex = -1;
            cb_AppShare.SelectedValue = null;

            cb_StrongPassword.SelectedItem = (-1);
            cb_StrongPassword.SelectedValue = null;
                

            cb_SpecialCharPWD.SelectedItem = (-1);
            cb_SpecialCharPWD.SelectedValue = null;

            cb_CloudUpdate.SelectedItem = (-1);
            cb_CloudUpdate.SelectedValue = null;

            cb_ChnMaxNum.SelectedItem = (-1);
            cb_ChnMaxNum.SelectedValue = null;


            cb_POEPortNum.SelectedItem = (-1);
            cb_POEPortNum.SelectedValue = null;
           

            cb_P6S.SelectedItem = (-1);
            cb_P6S.SelectedValue = null;
            

            cb_ONVIF.SelectedItem = (-1);
            cb_ONVIF.SelectedValue = null;

            // These combos are reset through SelectedValue alone, which clears the selection
            // because null matches no item's Value.
            cb_SwitchMode.SelectedValue = null;
            cb_AudioDiscard.SelectedValue = null;
            cb_ForgotPwTips.SelectedValue = null;
            cb_RemotePbCap.SelectedValue = null;
            cb_RetrievePwModeKey.SelectedValue = null;
            cb_DiskInfoCustom.SelectedValue = null;
            cb_SunStream.SelectedValue = null;
            cb_AISeting.SelectedValue = null;
            cb_NVRAI.SelectedValue = null;
            cb_BuzzerAlarm.SelectedValue = null;
            // Empty text boxes are left out of the file by WriteData, except the password box,
            // which is always written.
            tb_Devicemodel.Text = "";


            tb_Pssw.Text = "";

          
            tb_AppUrl.Text = "";
            tb_CustomName.Text = "";

            tb_P6S.Text = "";
            tb_ONVIF.Text = "";


            // The reset numbers are above 0, so a save right after ClearData with the image option
            // shown writes all sixteen slider keys.
            sd_Brightness_1.Value = 54;
            sd_Contrast_1.Value = 50;
            sd_Hue_1.Value = 51;
            sd_Saturation_1.Value = 52;

            sd_Brightness_2.Value = 63;
            sd_Contrast_2.Value = 56;
            sd_Hue_2.Value = 55;
            sd_Saturation_2.Value = 67;

            sd_Brightness_3.Value = 43;
            sd_Contrast_3.Value = 52;
            sd_Hue_3.Value = 52;
            sd_Saturation_3.Value = 60;

            sd_Brightness_4.Value = 58;
            sd_Contrast_4.Value = 56;
            sd_Hue_4.Value = 55;
            sd_Saturation_4.Value = 72;
        }
        #endregion

        #region Messages
        /// <summary>
        /// Shows an information prompt with a single OK button and returns the dialog's result. The
        /// code runs through the application dispatcher, so it can be called from any thread. The
        /// result starts as false and is replaced by what ShowDialog returns.
        /// </summary>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            // Dispatcher.Invoke is synchronous. The caller waits until the dialog closes, so
            // result holds the dialog's answer when it is returned.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WinPrompt dg = new WinPrompt(messageBoxText, "", ToolControls.PromptType.info, ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                // ShowDialog returns a nullable bool, which is why the method returns bool? rather
                // than bool.
                result = dg.ShowDialog();
            }));
            return result;
        }
        #endregion

        #region Button handlers

        /// <summary>
        /// Resets the form without touching any file. The language check boxes and the image switch
        /// keep their state.
        /// </summary>
        private void btx_Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// Lets the user pick an .ini file and load it. A cancelled dialog leaves the form
        /// unchanged.
        /// </summary>
        private void btx_Read_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms dialog inside WPF, so results are compared against
            // System.Windows.Forms.DialogResult values.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            // The filter text has an empty description before "(.ini)", and the pattern *.ini
            // limits the listing to INI files.
            openFileDialog.Filter = " (.ini)|*.ini";
            openFileDialog.FileName = "NVRCustomizedfile";
            openFileDialog.InitialDirectory = INI.UserDataPath;

            System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog();

            // Accepts either OK or Yes as confirmation. Any other result, such as Cancel, does
            // nothing.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                string PathFile = openFileDialog.FileName;


                // Clearing first means keys missing from the file leave their controls empty or at
                // the reset numbers, rather than at values from the previous file or from user
                // edits.
                ClearData();
                // The path comes straight from the dialog. ReadData itself skips a blank path.
                ReadData(PathFile);
            }
        }

        /// <summary>
        /// Writes the form to a user-chosen file. The file is emptied, filled key by key, then read
        /// back and rewritten as UTF-8. A message reports success or failure with the path in
        /// front.
        /// </summary>
        private void btx_Save_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = " (.ini)|*.ini";
            // The default name offered for saving is "customizedfile", while the read dialog
            // offers "NVRCustomizedfile". Both start in INI.UserDataPath.
            saveFileDialog.FileName = "customizedfile";
            saveFileDialog.InitialDirectory = INI.UserDataPath;

            System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                string PathFile = saveFileDialog.FileName;


                // WriteData runs only when the file could be created or truncated. Otherwise the
                // second message is shown and nothing else happens.
                if (CreateFile(PathFile))
                {
                    // Every key goes into the freshly emptied file, so no key from an older file
                    // at the same path survives.
                    WriteData(PathFile);
                    // Reads the file back as text using Encoding.Default, the encoding the runtime
                    // treats as the system default.
                    string str = System.IO.File.ReadAllText(PathFile, Encoding.Default);
                    // The file is deleted before being rewritten, so the UTF-8 copy below replaces
                    // it completely.
                    File.Delete(PathFile);
                    // Encoding.UTF8 writes a byte order mark at the start, so the saved file
                    // begins with the UTF-8 preamble, followed by the same text in UTF-8.
                    File.WriteAllText(PathFile, str, Encoding.UTF8);

                    // The localized success text is appended directly after the full path, with no
                    // separator added here.
                    MessageBoxShowOKButton(PathFile + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                }
                else
                {
                    // Reached when CreateFile returned false, for example for a path that cannot
                    // be opened for writing.
                    MessageBoxShowOKButton(PathFile + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            }


        }
        #endregion


        /// <summary>
        /// Shows the image panel only while the box is checked. WriteData writes the slider
        /// sections only when both this box is checked and the panel is visible.
        /// </summary>
        private void cb_Img_Click(object sender, RoutedEventArgs e)
        {
            if (cb_Img.IsChecked == true)
            {
                wp_Img.Visibility = Visibility.Visible;
            }
            else
            {
                wp_Img.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Checks or unchecks every check box found under WrapPanel_Lang_1, following IsChecked. A
        /// null IsChecked counts as unchecked.
        /// </summary>
        private void cb_Lang_all_Click(object sender, RoutedEventArgs e)
        {
            if (cb_Lang_all.IsChecked == true)
            {
                SetDefaultLanguage(WrapPanel_Lang_1, true);
            }
            else
            {
                SetDefaultLanguage(WrapPanel_Lang_1, false);
            }
        }

        /// <summary>
        /// Walks the visual tree below parent depth-first and appends the Tag of each checked box,
        /// followed by a comma, to strDefaultLanguage. The order follows the child order of the
        /// tree, so the first checked box in layout order becomes the first name, and GetLangIndex
        /// uses that first name. The walk depends on the visual tree, so it finds the boxes only
        /// once the panel has been built and loaded.
        /// </summary>
        public void GetDefaultLanguage(DependencyObject parent, ref string strDefaultLanguage)
        {
            // A control with no visual children gives a count of 0, and the loop simply ends.
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // Non-UIElement children are not tested as check boxes, but the Panel test below
                // still applies to them.
                UIElement uie = child as UIElement;
                if (uie != null)
                {
                    CheckBox chk = child as CheckBox;
                    if (chk != null)
                    {
                        // The Tag text is the language name that goes into the file, so it must
                        // match a name in strDefaultLanguageOpt for the MenuLanguage fallback to
                        // work.
                        string strTag = chk.Tag.ToString();
                        if (chk.IsChecked == true && !string.IsNullOrEmpty(strTag))
                        {
                            // Each name is followed by a comma. WriteData strips only the final
                            // one, so "English," becomes "English".
                            strDefaultLanguage = strDefaultLanguage + strTag + ",";
                        }
                    }
                }

                // This method descends only into Panel children, so check boxes inside other
                // container types are not collected.
                if (child is Panel || child is WrapPanel)
                {
                    GetDefaultLanguage(child, ref strDefaultLanguage);
                }
            }
        }

        /// <summary>
        /// Checks each box below parent whose Tag appears in the comma-separated list. Boxes not
        /// named are left as they are. The recursion enters WrapPanel and GroupBox children.
        /// </summary>
        public void SetDefaultLanguage(DependencyObject parent, string strDefaultLanguage)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                UIElement uie = child as UIElement;
                if (uie != null)
                {
                    CheckBox chk = child as CheckBox;
                    if (chk != null)
                    {
                        // Boxes with an empty Tag can never match and are left alone.
                        string strTag = chk.Tag.ToString();
                        if (!string.IsNullOrEmpty(strTag))
                        {
                            // The list is split again for each box, and whole names are compared
                            // exactly. "English,French" checks a box tagged "French" but not one
                            // tagged "french" or "Fren".
                            if (strDefaultLanguage.Split(',').Contains(strTag))
                            {
                                // Only sets true. Unchecking is done beforehand by the bool
                                // overload, as ReadData does.
                                chk.IsChecked = true;
                            }
                        }
                    }

                }

                // Recursion follows WrapPanel and GroupBox children, which are the same containers
                // the bool overload walks.
                if (child is WrapPanel || child is GroupBox)
                {
                    SetDefaultLanguage(child, strDefaultLanguage);
                }
            }
        }

        /// <summary>
        /// Sets every check box below parent to the same state, recursing into WrapPanel and
        /// GroupBox children. cb_Lang_all_Click and ReadData both rely on it to reach the boxes
        /// nested under WrapPanel_Lang_1.
        /// </summary>
        public int SetDefaultLanguage(DependencyObject parent, bool isChecked)
        {
            // intResult is never changed, so every call returns -1, including the recursive ones
            // whose results are discarded.
            int intResult = -1;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                UIElement uie = child as UIElement;
                if (uie != null)
                {
                    CheckBox chk = child as CheckBox;
                    if (chk != null)
                    {
                        // Assigning a plain bool leaves no box in the indeterminate state.
                        chk.IsChecked = isChecked;
                    }

                }

                // Nested containers are handled by the same method, so boxes at any depth within
                // these container types are set.
                if (child is WrapPanel || child is GroupBox)
                {
                    SetDefaultLanguage(child, isChecked);
                }
            }
            // Callers in this control ignore the returned value.
            return intResult;
        }

    }
}
