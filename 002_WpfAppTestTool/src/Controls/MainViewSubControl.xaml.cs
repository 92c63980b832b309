/*
 * Code-behind for a WPF setup page that loads a RAR test archive, extracts it into
 * INI.newDetectDirOperate and decodes the XML file inside with Locator.Main.DecodeXML. The archive
 * can come from the path remembered in config, a local file dialog, a server dialog or a fixed
 * default path. The result of that decode is kept in isLoadFile, which gates both test-start
 * buttons. Shared state lives in view models reached through the application resource "Locator",
 * and choices such as the archive path, device type, upgrade file and PC MAC are written to the
 * tool's config with INI.WriteIni. The IP handlers split a dotted IPv4 string into four octet
 * boxes and rebuild it from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using ToolWPFControl;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// MainViewSubControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainViewSubControl : UserControl
    {
        /// <summary>
        /// True only after a successful DecodeXML following an archive load, or a successful
        /// StrorageDeviceInfosXML import; ReSetfile clears it, and both start buttons refuse to run
        /// while it is false.
        /// </summary>
        private bool isLoadFile = false;

        /// <summary>
        /// Looked up again on every access; the "as" cast gives null if the resource is missing or
        /// of another type, and every caller dereferences the result.
        /// </summary>
        private ViewModelLocator Locator
        {
            get
            {
                return Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }
        public MainViewSubControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds two entries with string values "001" and "002", filled by SetComboBoxInfoS.
        /// </summary>
        public ObservableCollection<ComboBoxInfo> comboBoxInfos = new ObservableCollection<ComboBoxInfo>();

        /// <summary>
        /// Holds integer values 1 to 6, so assigning SelectedValue = nDevChan selects the matching
        /// entry; any other channel count matches nothing.
        /// </summary>
        public ObservableCollection<ComboBoxInfoInt> comboBoxInfoMores = new ObservableCollection<ComboBoxInfoInt>();

        /// <summary>
        /// Entries are added in the order "0", "1", "2", so an item's index equals its value, and
        /// the code compares SelectedIndex directly with ClassAppConfig.DevType.
        /// </summary>
        private List<CategoryInfo> CustomTypeList = new List<CategoryInfo>();

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Lists must be filled before the ItemsSource bindings below, or the SelectedIndex = 0
            // and SelectedValue assignments would find no items.
            SetComboBoxInfoS();
            this.ComboBox01.ItemsSource = this.comboBoxInfos;
            this.ComboBox01.DisplayMemberPath = "Name";
            this.ComboBox01.SelectedValuePath = "Value";
            this.ComboBox01.SelectedIndex = 0;

            this.cb_Box_More.ItemsSource = this.comboBoxInfoMores;
            this.cb_Box_More.DisplayMemberPath = "Name";
            this.cb_Box_More.SelectedValuePath = "Value";
            this.cb_Box_More.SelectedIndex = 0;
            // On a first load isLoadFile is still false here; it is true only if this instance
            // already decoded a file, for example when Loaded fires again after the control is
            // re-added to the tree.
            if (isLoadFile && Locator.Main.nDevChan > 0)
            {
                this.cb_Box_More.SelectedValue = Locator.Main.nDevChan;
                Locator.Main.nMore = Locator.Main.nDevChan;
            }

            // Cleared first so that a repeated Loaded does not add the three entries twice.
            CustomTypeList.Clear();
            CustomTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_1"), Value = "0" });
            CustomTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_2"), Value = "1" });
            CustomTypeList.Add(new CategoryInfo { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_3"), Value = "2" });

            this.cb_CustomType1.ItemsSource = CustomTypeList;
            this.cb_CustomType1.DisplayMemberPath = "Name";
            this.cb_CustomType1.SelectedValuePath = "Value";

            tb_IPS.Text = ToolStatics.GetIPs();

            // For OEM builds the outline button is hidden; nothing here makes it visible again.
            if (Locator.Main.isOEM())
            {
                this.btex_outLine.Visibility = Visibility.Collapsed;
            }

            // isLogoMeg is called up to twice; values other than 1 or 2 fall through to the
            // default logo text.
            if (Locator.Main.isLogoMeg() == 1)
            {
                tb_logo.Text = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_1");
            }
            else if (Locator.Main.isLogoMeg() == 2)
            {
                tb_logo.Text = LangHelper.GetResource("Add_WpfAppTestTool_MainViewSub_xml_33");
            }
            else
            {
                tb_logo.Text = LangHelper.GetResource("WpfAppTestTool_MainViewSub_xml_1");
            }

            // Auto-loads the remembered archive only when a path is configured and the file still
            // exists; otherwise the user must pick one.
            if (Locator.Main.ClassAppConfig != null && !string.IsNullOrEmpty(Locator.Main.ClassAppConfig.TSFilePath)
                 && File.Exists(Locator.Main.ClassAppConfig.TSFilePath))
            {
                // Prevents a repeated Loaded from extracting and decoding the same archive again.
                if (!isLoadFile)
                {
                    // Every loader extracts into this same folder, and DecodeXML always reads the
                    // fixed file name INI.newDetectFile inside it.
                    RARFile.ExtractRarFile(Locator.Main.ClassAppConfig.TSFilePath, INI.newDetectDirOperate);
                    isLoadFile = Locator.Main.DecodeXML(INI.newDetectDirOperate + "\\" + INI.newDetectFile);
                    // Runs whether or not the decode succeeded.
                    Locator.MoreView.GetTestitemModelCollection();

                    if (isLoadFile)
                    {
                        SetfileAndBox_More();
                    }
                }
            }

            // DevType 0, 1 and 2 each adjust visibility; any other value leaves the XAML defaults.
            if (Locator.Main.DevType == 0)
            {
                tb_DevType.Text = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_2");
                btex_MoreTest.Visibility = Visibility.Visible;
                cb_Box_More.Visibility = Visibility.Visible;
                cb_Quality.Visibility = Visibility.Visible;
            }
            else if (Locator.Main.DevType == 1)
            {
                tb_DevType.Text = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_3");
                wp_Upgrade.Visibility = Visibility.Collapsed;
            }
            else if (Locator.Main.DevType == 2)
            {
                btex_ProductTest.Visibility = Visibility.Visible;
                cb_Box_More.Visibility = Visibility.Visible;
                cb_Quality.Visibility = Visibility.Visible;
                tb_DevType.Text = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_4");
                btex_MoreTest.Visibility = Visibility.Visible;
            }

            // This runs after the DevType branches, so for any language other than zh-CN the
            // upgrade panel stays hidden whatever the device type.
            if (LangHelper.m_langName != "zh-CN")
            {
                wp_Upgrade.Visibility = Visibility.Collapsed;
            }

            // The inner upgrade panel is shown only when the outer panel survived the checks above
            // and an upgrade file is flagged.
            if (wp_Upgrade.Visibility == Visibility.Visible && Locator.Main.IsUpgradeFile)
            {
                wp_Upgrade1.Visibility = Visibility.Visible;
            }

            // Any exception in this block, for example from a null ClassAppConfig or strIPs, is
            // swallowed and leaves the controls as they were.
            try
            {
                // Setting the index raises cb_CustomType1_SelectionChanged, but the index then
                // equals DevType, so that handler shows no prompt.
                cb_CustomType1.SelectedIndex = Locator.Main.ClassAppConfig.DevType;

                string[] octets = Locator.Main.strIPs.Split('.');
                if (octets != null && octets.Length > 3)
                {
                    tb_IPS_1.Text = octets[0];
                    tb_IPS_2.Text = octets[1];
                    tb_IPS_3.Text = octets[2];
                    tb_IPS_4.Text = octets[3];
                }
            }
            catch (Exception)
            {
            }
        }

        //取得OPS账号
        public void SetOPSSvrList()
        {
            // Does nothing when the dealer list is null; binding a list lets
            // cb_OPSsvr1_SelectionChanged copy the chosen dealer into the cloud user.
            if (StorageHTTPHeler.Instance.tagDealerListModellist != null)
            {
                cb_OPSsvr1.ItemsSource = StorageHTTPHeler.Instance.tagDealerListModellist;
                cb_OPSsvr1.DisplayMemberPath = "dealerName";
                cb_OPSsvr1.SelectedValuePath = "dealerId";
            }
        }

        /// <summary>
        /// Used after the remembered archive decodes: it shows the path, applies the decoded
        /// channel count and writes the path back to config.
        /// </summary>
        public void SetfileAndBox_More()
        {
            if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.TSFilePath))
            {
                tb_file.Text = Locator.Main.ClassAppConfig.TSFilePath;
            }

            // A channel count of 0 or less keeps the current combo selection and leaves
            // FileProduction unchanged.
            if (Locator.Main.nDevChan > 0)
            {
                cb_Box_More.SelectedValue = Locator.Main.nDevChan;
                Locator.Main.nMore = Locator.Main.nDevChan;
                // Three or more channels turns Quality on; nothing here turns it off again.
                if (Locator.Main.nDevChan >= 3)
                {
                    Locator.Main.Quality = true;
                }
                Locator.Main.FileProduction = tb_file.Text;
            }
            // Written every time, even when the path is empty or unchanged.
            INI.WriteIni("WinActivation", "TSFilePath", Locator.Main.ClassAppConfig.TSFilePath, INI.WpfAppTestToolConfig);
        }

        private void SetComboBoxInfoS()
        {
            comboBoxInfos.Clear();
            comboBoxInfos.Add(new ComboBoxInfo { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_5"), Value = "001" });
            comboBoxInfos.Add(new ComboBoxInfo { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_6"), Value = "002" });

            comboBoxInfoMores.Clear();
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_7"), Value = 1 });
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_8"), Value = 2 });
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_8_1"), Value = 3 });
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_9"), Value = 4 });
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_9_1"), Value = 5 });
            comboBoxInfoMores.Add(new ComboBoxInfoInt { Name = LangHelper.GetResource("WpfAppTestTool_MainViewSub_cs_9_2"), Value = 6 });
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // The cast yields null for any item that is not a ComboBoxInfo.
                var Value = (e.AddedItems[0] as ComboBoxInfo).Value;
            }
        }

        /// <summary>
        /// ClassAppConfig.isFileSvr equal to "1" chooses the server file dialog; any other value
        /// opens a local .rar dialog.
        /// </summary>
        private void btex_SetWorkFile_Click(object sender, RoutedEventArgs e)
        {
            bool isFileSvr = false;
            if (Locator.Main.ClassAppConfig.isFileSvr == "1")
            {
                isFileSvr = true;
            }
            if (!isFileSvr)
            {
                loadingRAR();
                // Runs even if the user cancelled the dialog, as long as a device type id is
                // already set.
                if (!string.IsNullOrEmpty(Locator.Main.DevTypeID))
                {
                    Locator.SetWorkitem.GetParameterFromDevTypeMGModel();
                }
            }
            else
            {
                loadingRARFromSvr();
                if (!string.IsNullOrEmpty(Locator.Main.DevTypeID))
                {
                    Locator.SetWorkitem.GetParameterFromDevTypeMGModel();
                }
            }
        }

        /// <summary>
        /// Starts the single-device test page, but only after a configuration file has been
        /// decoded.
        /// </summary>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            if (isLoadFile)
            {
                // The cloud logon is requested only when a user name is present.
                if (!string.IsNullOrWhiteSpace(Locator.Main.UserModel.Name))
                {
                    Locator.Main.GetG4CloudLogon(); //取得账号
                }

                Locator.Main.isTestOrOTA = true;
                Locator.Main.IsTestPage = true;//在测试界面超时后不回到首页，会给出提示
                Locator.Main.isHome = false;
                Locator.Main.IsMoreTestPage = false;
                // Resets the probe timer after the page flags are set.
                Locator.Main.SDeviceProbeTimerReset();

                // Persists the path only when the text box differs from config, so an unchanged
                // path causes no INI write.
                if (tb_file.Text != Locator.Main.ClassAppConfig.TSFilePath)
                {
                    Locator.Main.ClassAppConfig.TSFilePath = tb_file.Text;
                    INI.WriteIni("WinActivation", "TSFilePath", Locator.Main.ClassAppConfig.TSFilePath, INI.WpfAppTestToolConfig);
                }

                // AnalysisZxsnpre is called only when the ZXSN box has text.
                if (!string.IsNullOrWhiteSpace(tb_ZXSN.Text))
                {
                    Locator.Main.AnalysisZxsnpre();
                }

                // Copies the password from MoreView into Main, and only when Main has none; the
                // multi-device path copies in the opposite direction.
                if (!string.IsNullOrWhiteSpace(Locator.MoreView.Pssw) && string.IsNullOrWhiteSpace(Locator.Main.DevPssw))
                {
                    Locator.Main.DevPssw = Locator.MoreView.Pssw;
                }
            }
            else
            {
                ToolControls.WinPrompt.ShowCenter(LangHelper.GetResource("Add_MainViewSubControl_11"), true);
            }
        }

        /// <summary>
        /// Starts the multi-device test page; unlike the single-device path, the cloud logon is
        /// requested unconditionally.
        /// </summary>
        private void ButtonExMore_Click(object sender, RoutedEventArgs e)
        {
            if (isLoadFile)
            {
                Locator.Main.GetG4CloudLogon(); //取得账号

                Locator.Main.IsMoreTestPage = true;
                Locator.Main.isTestOrOTA = true;
                Locator.Main.IsTestPage = true;//在测试界面超时后不回到首页，会给出提示
                Locator.Main.isHome = false;

                // Each copy here goes from Main to MoreView and fills only values MoreView does
                // not have yet, so values already set in MoreView are kept.
                if (!string.IsNullOrWhiteSpace(Locator.Main.NeedDeviceVersion) && string.IsNullOrWhiteSpace(Locator.MoreView.NeedDeviceVersion))
                {
                    Locator.MoreView.NeedDeviceVersion = Locator.Main.NeedDeviceVersion;
                }

                if (!string.IsNullOrWhiteSpace(Locator.Main.Need4GVersion) && string.IsNullOrWhiteSpace(Locator.MoreView.Need4GVersion))
                {
                    Locator.MoreView.Need4GVersion = Locator.Main.Need4GVersion;
                }

                if (!string.IsNullOrWhiteSpace(Locator.Main.DevPssw) && string.IsNullOrWhiteSpace(Locator.MoreView.Pssw))
                {
                    Locator.MoreView.Pssw = Locator.Main.DevPssw;
                }
                //只有当档案文件更新时更新本地
                if (tb_file.Text != Locator.Main.ClassAppConfig.TSFilePath)
                {
                    Locator.Main.ClassAppConfig.TSFilePath = tb_file.Text;
                    INI.WriteIni("WinActivation", "TSFilePath", Locator.Main.ClassAppConfig.TSFilePath, INI.WpfAppTestToolConfig);
                }

                if (!string.IsNullOrWhiteSpace(tb_ZXSN.Text))
                {
                    Locator.Main.AnalysisZxsnpre();
                }

                // Opened last, after versions, password and path have been synchronized.
                Locator.MoreView.OpenTasklog();
            }
            else
            {
                ToolControls.WinPrompt.ShowCenter(LangHelper.GetResource("Add_MainViewSubControl_11"), true);
            }
        }

        /// <summary>
        /// Local archive picker: it starts in UserWorkItemPath, or in the folder of the previously
        /// used archive when that path has a directory part.
        /// </summary>
        private void loadingRAR()
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = " (.rar)|*.rar";
            openFileDialog.InitialDirectory = INI.UserWorkItemPath;
            if (!string.IsNullOrEmpty(Locator.Main.ClassAppConfig.TSFilePath))
            {
                string path = Path.GetDirectoryName(Locator.Main.ClassAppConfig.TSFilePath);
                if (!string.IsNullOrEmpty(path))
                {
                    openFileDialog.InitialDirectory = path;
                }
            }

            var result = openFileDialog.ShowDialog();
            // Both Yes and OK count as acceptance; any other result leaves the current state
            // untouched.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                RARFile.ExtractRarFile(openFileDialog.FileName, INI.newDetectDirOperate);
                isLoadFile = Locator.Main.DecodeXML(INI.newDetectDirOperate + "\\" + INI.newDetectFile);
                Locator.MoreView.GetTestitemModelCollection();
                if (isLoadFile)
                {
                    // The path box changes only on a successful decode; after a failed decode the
                    // old text remains while isLoadFile is false.
                    tb_file.Text = openFileDialog.FileName;
                    if (Locator.Main.nDevChan > 0)
                    {
                        cb_Box_More.SelectedValue = Locator.Main.nDevChan;
                        Locator.Main.nMore = Locator.Main.nDevChan;
                        if (Locator.Main.nDevChan >= 3)
                        {
                            Locator.Main.Quality = true;
                        }
                        // FileProduction is updated only when the decoded channel count is
                        // positive.
                        Locator.Main.FileProduction = tb_file.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Server archive picker: same extract-decode sequence as loadingRAR, with the path taken
        /// from the WinFileSvr window.
        /// </summary>
        private void loadingRARFromSvr()
        {
            WinFileSvr winFileSvr = new WinFileSvr();
            bool? dialogResult = winFileSvr.ShowDialog();
            // Read before the result is checked, but used only when the dialog returned true.
            var filepath = winFileSvr.filePath;
            if (dialogResult == true)
            {
                RARFile.ExtractRarFile(filepath, INI.newDetectDirOperate);
                isLoadFile = Locator.Main.DecodeXML(INI.newDetectDirOperate + "\\" + INI.newDetectFile);
                Locator.MoreView.GetTestitemModelCollection();
                if (isLoadFile)
                { 
                    tb_file.Text = filepath;
                    if (Locator.Main.nDevChan > 0)
                    {
                        cb_Box_More.SelectedValue = Locator.Main.nDevChan;
                        Locator.Main.nMore = Locator.Main.nDevChan;
                        if (Locator.Main.nDevChan >= 3)
                        {
                            Locator.Main.Quality = true;
                        }
                        Locator.Main.FileProduction = tb_file.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Imports device info from an XML file; a successful import also sets isLoadFile and so
        /// unlocks the start buttons, without changing tb_file.
        /// </summary>
        private void ButtonEx_Click_1(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = " (.xml)|*.xml";
            openFileDialog.InitialDirectory = INI.UserWorkItemPath;
            var result = openFileDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                isLoadFile = Locator.Main.StrorageDeviceInfosXML(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Clears the shown path and locks both start buttons until another file is decoded.
        /// </summary>
        public void ReSetfile()
        {
            tb_file.Text = "";
            isLoadFile = false;
        }

        private void tb_IPS_LostFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^((25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))$");
            if (!reg.IsMatch(tb.Text))
            {
                ToolControls.WinPrompt.ShowCenter(ToolCore.LangHelper.GetResource("ToolWPFControl_PririLiaSet_cs_2"), true);

                // Clears ToolStatics.strIPs before calling GetIPs, and the result replaces the
                // rejected text.
                ToolStatics.strIPs = "";
                tb.Text = ToolStatics.GetIPs();
            }
        }

        private void tb_IPS_LostFocus_1(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            int tag_value = -1;
            // The box's Tag holds its octet index 0 to 3; a Tag outside that range, or a blank
            // box, leaves the text unchanged.
            if (int.TryParse(tb.Tag.ToString(), out tag_value)
                && tag_value >= 0 && tag_value <= 3)
            {
                string octetText = tb.Text;
                if (!string.IsNullOrWhiteSpace(octetText))
                {
                    // SetStrIPs returns false on every path, so the possibly replaced octetText is
                    // always written back into the box.
                    if (!SetStrIPs(tag_value, ref octetText))
                    {
                        tb.Text = octetText;
                    }
                }
            }
        }

        /// <summary>
        /// Validates one octet; on failure octetText is replaced with that octet from GetIPs, and
        /// on success Locator.Main.strIPs is rebuilt from the four boxes.
        /// </summary>
        private bool SetStrIPs(int octetIndex, ref string octetText)
        {
            // Matches 0 to 255 with no leading zero: "7" and "255" pass, "07" and "256" fail.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^(25[0-5]|2[0-4]\d|1\d{2}|[1-9]?\d)$");

            if (!reg.IsMatch(octetText))
            {
                ToolControls.WinPrompt.ShowCenter(ToolCore.LangHelper.GetResource("ToolWPFControl_PririLiaSet_cs_2"), true);

                ToolStatics.strIPs = "";
                // If GetIPs does not split into at least four parts, octetText stays as typed.
                var octets = ToolStatics.GetIPs().Split('.');
                if (octets != null && octets.Length > 3)
                {
                    octetText = octets[octetIndex];
                }
            }
            else
            {
                // This branch reads and writes Locator.Main.strIPs, which is a different value
                // from the ToolStatics.strIPs used in the failure branch.
                var octets = Locator.Main.strIPs.Split('.');
                if (octets != null && octets.Length > 3)
                {
                    octets[octetIndex] = octetText;

                    Locator.Main.strIPs = ("" + ((!string.IsNullOrWhiteSpace(tb_IPS_1.Text)) ? tb_IPS_1.Text : octets[0]) + "."
                        + ((!string.IsNullOrWhiteSpace(tb_IPS_2.Text)) ? tb_IPS_2.Text : octets[1]) + "."
                        + ((!string.IsNullOrWhiteSpace(tb_IPS_3.Text)) ? tb_IPS_3.Text : octets[2]) + "."
                        + ((!string.IsNullOrWhiteSpace(tb_IPS_4.Text)) ? tb_IPS_4.Text : octets[3]) + "");
                }
            }
            return false;
        }

        private void tb_IPS_1_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            // Same single-octet range as in SetStrIPs, checked on every keystroke.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^(25[0-5]|2[0-4]\d|((1\d{2})|[1-9]?\d))$");

            int tag_value = -1;
            bool btag_value = int.TryParse(tb.Tag.ToString(), out tag_value);

            if (!string.IsNullOrWhiteSpace(tb.Text))
            {
                if (!reg.IsMatch(tb.Text))
                {
                    if (btag_value && tag_value >= 0 && tag_value <= 3)
                    {
                        // Invalid text is replaced with that box's octet from GetIPs; setting Text
                        // raises this handler again, and the replacement is checked in turn.
                        var octets = ToolStatics.GetIPs().Split('.');
                        if (octets != null && octets.Length > 3)
                        {
                            tb.Text = octets[tag_value];
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Three characters that form a valid octet, such as "192" in box 0, move focus
                    // to the next box; shorter octets need Enter or Space, and box 3 never
                    // advances.
                    if (tb.Text.Length >= 3)
                    {
                        if (btag_value && tag_value >= 0 && tag_value <= 3)
                        {
                            switch (tag_value)
                            {
                                case 0:
                                    tb_IPS_2.Focus();
                                    break;
                                case 1:
                                    tb_IPS_3.Focus();
                                    break;
                                case 2:
                                    tb_IPS_4.Focus();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter or Space moves focus to the next octet box; if the Tag does not parse, the index
        /// stays -1 and hits the default case.
        /// </summary>
        private void tb_IPS_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                var tb = sender as TextBox;
                int tag_value = -1;
                int.TryParse(tb.Tag.ToString(), out tag_value);

                switch (tag_value)
                {
                    case 0:
                        tb_IPS_2.Focus();
                        break;
                    case 1:
                        tb_IPS_3.Focus();
                        break;
                    case 2:
                        tb_IPS_4.Focus();
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// DevType 0 shows the Wi-Fi dialog and returns; DevType 1 shows it and then passes the
        /// DevType 2 check without a match.
        /// </summary>
        private void btex_ProductTest_Click(object sender, RoutedEventArgs e)
        {
            if (Locator.Main.DevType == 0)
            {
                WindowWIFISet windowWIFISet = new WindowWIFISet();
                windowWIFISet.ShowDialog();
                return;
            }

            if (Locator.Main.DevType == 1)
            {
                WindowWIFISet windowWIFISet = new WindowWIFISet();
                windowWIFISet.ShowDialog();
            }
            if (Locator.Main.DevType == 2)
            {
                ToolStatics.GetAddressIP(true);
                // The save dialog only supplies a folder; choosing C:\X\ProductTest writes the INI
                // to C:\X/output/ProductTest.
                var saveDialog = new System.Windows.Forms.SaveFileDialog();
                saveDialog.FileName = "ProductTest";
                saveDialog.InitialDirectory = INI.desktopPath;
                var result = saveDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                {
                    var saveFolder=Path.GetDirectoryName(saveDialog.FileName);
                    var outputFolder = saveFolder + "/output";
                    var productTestIniPath = saveFolder + "/output/ProductTest";
                    // CreateDirectory does nothing if the folder already exists, so running this
                    // again overwrites the same INI keys.
                    Directory.CreateDirectory(outputFolder);

                    INI.WriteIni("system", "dvr", "idvr9000", productTestIniPath);
                    INI.WriteIni("PC", "PCMAC", ToolStatics.MACaddress, productTestIniPath);
                    INI.WriteIni("end", "dvr", "idvr9000", productTestIniPath);

                    // The same MAC is also stored in the tool's own config.
                    INI.WriteIni("WinActivation", "PCMAC", ToolStatics.MACaddress, INI.WpfAppTestToolConfig);
                }
            }
        }

        /// <summary>
        /// Also raised when the loaders set SelectedValue from nDevChan, so a programmatic
        /// selection updates nMore as well.
        /// </summary>
        private void cb_Box_More_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                ComboBoxInfoInt channelItem = e.AddedItems[0] as ComboBoxInfoInt;
                if (channelItem != null)
                {
                    Locator.Main.nMore = channelItem.Value;
                    // Picking 3 or more channels enables Quality, but picking fewer later does not
                    // disable it.
                    if (channelItem.Value >= 3)
                        Locator.Main.Quality = true;
                }
            }
        }

        private void tb_DEVTYPE_LostFocus(object sender, RoutedEventArgs e)
        {
            // Written on every focus loss, including when the text is empty or unchanged.
            INI.WriteIni("WinActivation", "NeedDeviceType", tb_DEVTYPE.Text, INI.WpfAppTestToolConfig);
        }

        /// <summary>
        /// Copies the chosen .bin with INI.CopyUpgradeFile under its bare file name, and stores
        /// only that name in memory and in config.
        /// </summary>
        private void bte_Upgrade_1_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = " (.bin)|*.bin";
            var result = openFileDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                string file = openFileDialog.FileName;
                string fileName = Path.GetFileName(openFileDialog.FileName);
                INI.CopyUpgradeFile(file, fileName);
                Locator.Main.UpgradeFile = fileName;
                INI.WriteIni("Upgrade", "UpgradeFile", fileName, INI.WpfAppTestToolConfig);
                INI.WriteIni("Upgrade", "isUpgradeFile", "true", INI.WpfAppTestToolConfig);
            }
        }

        private void bte_Upgrade_FTP_Click(object sender, RoutedEventArgs e)
        {
            var window = new WindowFTP();
            if (window.ShowDialog() == true)
            {
                // The name is read back from config rather than from the window, so it reflects
                // whatever the FTP dialog saved to that key.
                Locator.Main.UpgradeFile =
                     INI.ReadIni("Upgrade", "UpgradeFile", INI.WpfAppTestToolConfig);
            }
        }

        private void cb_Upgrade_Checked(object sender, RoutedEventArgs e)
        {
            // The null check covers Checked being raised while the XAML is still loading, before
            // wp_Upgrade1 is assigned.
            if (this.wp_Upgrade1 != null)
            {
                this.wp_Upgrade1.Visibility = Visibility.Visible;
            }
        }

        private void cb_Upgrade_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.wp_Upgrade1 != null)
            {
                this.wp_Upgrade1.Visibility = Visibility.Collapsed;
                // Unchecking persists "false", while checking writes nothing; "true" is written
                // only when a .bin file is chosen.
                INI.WriteIni("Upgrade", "isUpgradeFile", "false", INI.WpfAppTestToolConfig);
            }
        }

        private void cb_CustomType1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index -1 and the current DevType are ignored, so the revert below and the
            // assignment in UserControl_Loaded cause no prompt.
            if (cb_CustomType1.SelectedIndex >= 0 && cb_CustomType1.SelectedIndex != Locator.Main.ClassAppConfig.DevType)
            {
                if (WinPrompt.ShowCenterOKCancel(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_10"), true) == true)
                {
                    // Stores the item's value ("0", "1" or "2"), then flags a restart and shuts
                    // the application down so the new type takes effect on the next start.
                    INI.WriteIni("WinActivation", "DevType", cb_CustomType1.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
                    Locator.Main.ClassAppConfig.DevType = cb_CustomType1.SelectedIndex;
                    Locator.Main.AppRestart = true;
                    Application.Current.Shutdown();
                }
                else
                {
                    // Reverting re-raises this handler, but the index then equals DevType and
                    // nothing happens.
                    cb_CustomType1.SelectedIndex = Locator.Main.ClassAppConfig.DevType;
                }
            }
        }

        private void cb_OPSsvr1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The dealer's id and name are copied into the cloud user used for uploads, and the
            // choice is logged.
            if (cb_OPSsvr1.SelectedIndex != -1)
            {
                var dealer = cb_OPSsvr1.SelectedItem as dealerListModel;
                if (dealer != null)
                {
                    Locator.Main.storageUserCloud.dealerId = dealer.dealerId;
                    Locator.Main.storageUserCloud.Name = dealer.dealerName;

                    Logger.Info($"已选择上传OPS账号{Locator.Main.storageUserCloud.Name}");
                }
            }
        }

        private void btex_SetWorkFiledefault_Click(object sender, RoutedEventArgs e)
        {

            // Fixed default archive, UserWorkItemPath\DetectFile.rar; a prompt appears only when
            // the file is missing, not when decoding fails.
            var newDtetctRarPath = INI.UserWorkItemPath + "\\DetectFile.rar";
            if (File.Exists(newDtetctRarPath))
            {
                RARFile.ExtractRarFile(newDtetctRarPath, INI.newDetectDirOperate);
                isLoadFile = Locator.Main.DecodeXML(INI.newDetectDirOperate + "\\" + INI.newDetectFile);
                Locator.MoreView.GetTestitemModelCollection();
                if (isLoadFile)
                {
                    tb_file.Text = newDtetctRarPath;
                    if (Locator.Main.nDevChan > 0)
                    {
                        cb_Box_More.SelectedValue = Locator.Main.nDevChan;
                        Locator.Main.nMore = Locator.Main.nDevChan;
                        if (Locator.Main.nDevChan >= 3)
                        {
                            Locator.Main.Quality = true;
                        }
                    }
                    // Unlike the other loaders, FileProduction is set even when the channel count
                    // is 0.
                    Locator.Main.FileProduction = tb_file.Text;
                    return;
                }
            }
            else
            {
                ToolControls.WinPrompt.ShowCenter(LangHelper.GetResource("Add_MainViewSubControl_11"), true);
            }
        }

        private void btex_SetIP_Click(object sender, RoutedEventArgs e)
        {
            // Clears the cached string before GetIPs, then reads ToolStatics.strIPs, not
            // Locator.Main.strIPs; setting each box raises its TextChanged handler, so a
            // three-digit octet moves focus onward.
            ToolStatics.strIPs = "";
            ToolStatics.GetIPs();

            var octets = ToolStatics.strIPs.Split('.');
            if (octets != null && octets.Length > 3)
            {
                tb_IPS_1.Text = octets[0];
                tb_IPS_2.Text = octets[1];
                tb_IPS_3.Text = octets[2];
                tb_IPS_4.Text = octets[3];
            }
        }
    }
}
