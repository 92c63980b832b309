/*
 * Edits the application settings and changes the user's password. On load, the combo boxes are
 * filled with fixed or localized options and preselected from ClassAppConfig and the Main view
 * model. Saving writes each value to the WinActivation section of the tool's INI file and mirrors
 * it into the in-memory config. A change of device type or language needs confirmation and then
 * shuts the application down with AppRestart set. A password change is stored through DBHelper
 * and, when password saving is on, also in the INI file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolViewModels.ViewModel;
using ToolControls;
using ToolControls.Controls;
using ToolCore;

namespace WpfAppTestTool.Controls {
  /// <summary>
  /// SetingAppInfoControl.xaml 的交互逻辑
  /// </summary>
  public partial class SetingAppInfoControl : UserControl {
    private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
    /// <summary>
    /// Option lists for the combo boxes. Each CategoryInfo shows Name and supplies Value as the
    /// combo's SelectedValue. Set_CustomType clears and refills them on every load.
    /// </summary>
    List<CategoryInfo> CustomTypeList = new List<CategoryInfo>();
    List<CategoryInfo> LangList = new List<CategoryInfo>();
    List<CategoryInfo> printingTypeList = new List<CategoryInfo>();
    List<CategoryInfo> RepeatPrintList = new List<CategoryInfo>();
    List<CategoryInfo> FileSvrList = new List<CategoryInfo>();
    public SetingAppInfoControl() {
      InitializeComponent();
    }


    private void UserControl_Loaded(object sender, RoutedEventArgs e) {
      // Users at or above the Production rank get the restricted view, which hides the auto-logon
      // checkbox.
      if (Locator.Main.UserModel.Rank >= Rank1.Production) {
        this.CollapsedToolControls(true);
      } else {
        this.CollapsedToolControls(false);
      }
      this.Set_CustomType();
      this.tb_wifithreshold.Text = Locator.Main.ClassAppConfig.WIFIthreshold.ToString();
    }
    private void Volt_PreviewKeyDown(object sender, KeyEventArgs e) {
      Dat_input_box.TextBox_OnPreviewKeyDown(e);
    }
    private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e) {
      Dat_input_box.TextBox_PreviewTextInput(sender, e);
    }
    /// <summary>
    /// Range check shared by the numeric text boxes. Any text that is not an integer is cleared.
    /// tb_PTZspeed keeps only 4 to 10 and tb_MICVolume only 60 to 100, so a PTZ speed of "3" or a
    /// volume of "120" becomes empty. Blank or whitespace text is left alone, and a cleared box is
    /// skipped when saving, so the stored value stays unchanged.
    /// </summary>
    private void TextBox_LostFocus(object sender, RoutedEventArgs e) {
      var tb = sender as TextBox;
      if (!string.IsNullOrWhiteSpace(tb.Text)) {
        int val = 0;
        bool parsed = int.TryParse(tb.Text, out val);
        if (parsed) {
          if (tb.Name == "tb_PTZspeed") {
            if (val < 4 || val > 10) {
              tb.Text = "";
            }
          } else if (tb.Name == "tb_MICVolume") {
            if (val < 60 || val > 100) {
              tb.Text = "";
            }
          }
        } else {
          tb.Text = "";
        }
      }
    }

    /// <summary>
    /// Binds each combo to its option list, then preselects entries from the current config. The
    /// lists must be bound before the selections are set, because SelectedValue is matched against
    /// the bound items' Value.
    /// </summary>
    private void Set_CustomType() {
      this.CustomTypeList.Clear();
      CustomTypeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_1"), Value = "0" });
      CustomTypeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_2"), Value = "1" });
      CustomTypeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_3"), Value = "2" });
      this.cb_CustomType1.ItemsSource = CustomTypeList;
      this.cb_CustomType1.DisplayMemberPath = "Name";
      this.cb_CustomType1.SelectedValuePath = "Value";
      this.printingTypeList.Clear();
      printingTypeList.Add(new CategoryInfo() { Name = "0", Value = "0" });
      printingTypeList.Add(new CategoryInfo() { Name = "1", Value = "1" });
      this.cb_printing2Name.ItemsSource = printingTypeList;
      this.cb_printing2Name.DisplayMemberPath = "Name";
      this.cb_printing2Name.SelectedValuePath = "Value";

      this.RepeatPrintList.Clear();
      RepeatPrintList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_12"), Value = "0" });
      RepeatPrintList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_13"), Value = "1" });
      this.cb_RepeatPrint.ItemsSource = RepeatPrintList;
      this.cb_RepeatPrint.DisplayMemberPath = "Name";
      this.cb_RepeatPrint.SelectedValuePath = "Value";

      this.LangList.Clear();
      LangList.Add(new CategoryInfo() { Name = "中文", Value = "zh-CN" });
      LangList.Add(new CategoryInfo() { Name = "English", Value = "en-US" });
      this.cb_Lang1.ItemsSource = LangList;
      this.cb_Lang1.DisplayMemberPath = "Name";
      this.cb_Lang1.SelectedValuePath = "Value";

      this.FileSvrList.Clear();
      FileSvrList.Add(new CategoryInfo() { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_xml_43"), Value = "0" });
      FileSvrList.Add(new CategoryInfo() { Name = LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_xml_44"), Value = "1" });
      this.cb_FileSvr1.ItemsSource = FileSvrList;
      this.cb_FileSvr1.DisplayMemberPath = "Name";
      this.cb_FileSvr1.SelectedValuePath = "Value";


      // DevType is used directly as an index into the three device-type entries, so DevType 2
      // selects the third. Each restore step has its own try block, so a failure in one still lets
      // the rest run.
      try {
        this.cb_CustomType1.SelectedIndex = Locator.Main.ClassAppConfig.DevType;
      } catch (Exception) {

      }
      try {
        if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.Lang)) {
          this.cb_Lang1.SelectedValue = Locator.Main.ClassAppConfig.Lang;
        }
      } catch (Exception) {
      }
      try {
        if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.printing2)) {
          this.cb_printing2Name.SelectedValue = Locator.Main.ClassAppConfig.printing2;
        }
      } catch (Exception) {

      }
      try {
        if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.repeatPrint)) {
          this.cb_RepeatPrint.SelectedValue = Locator.Main.ClassAppConfig.repeatPrint;
        }
      } catch (Exception) {

      }
      try {
        // Only a stored speed of 1 to 8 is shown. A stored 9, for example, leaves the box empty.
        if (Locator.Main.PTZspeed > 0 && Locator.Main.PTZspeed < 9) {
          tb_PTZspeed.Text = Locator.Main.PTZspeed.ToString();
        }
      } catch (Exception) {

      }
      try {
        if (!string.IsNullOrWhiteSpace(Locator.Main.MICVolume)) {
          tb_MICVolume.Text = Locator.Main.MICVolume;
        }
      } catch (Exception) {

      }
      try {
        if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.isFileSvr)) {
          this.cb_FileSvr1.SelectedValue = Locator.Main.ClassAppConfig.isFileSvr;
        }
      } catch (Exception) {

      }
    }

    /// <summary>
    /// Changes the password only after a chain of checks: the user name is present and is not
    /// "test01", the new password matches its confirmation, the old password matches the stored
    /// one, and the new password differs from the old. Each failed check shows its own localized
    /// message. A failed database update also shows its own message.
    /// </summary>
    private void bt_pssw_Click(object sender, RoutedEventArgs e) {
      if (!string.IsNullOrEmpty(Locator.Main.UserModel.Name) && Locator.Main.UserModel.Name != "test01") {
        if (this.tb_Pssw_Copy.Password == this.tb_Pssw_Copy1.Password) {
          if (this.tb_Pssw.Password == Locator.Main.UserModel.Pssw) {
            if (this.tb_Pssw_Copy.Password != Locator.Main.UserModel.Pssw) {
              bool result = DBHelper.Instance.UpdataPssw(Locator.Main.UserModel, this.tb_Pssw_Copy.Password);
              if (result) {
                if (Locator.Main.ClassAppConfig.SavePssw) {
                  // Only when password saving is on does the new password replace the one kept in
                  // the INI file.
                  INI.WriteIni("WinActivation", "pssw", this.tb_Pssw_Copy.Password, INI.WpfAppTestToolConfig);
                }
                WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_4"), true);
              } else {
                WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_5"), true);
              }
            } else {
              WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_6"), true);
            }
          } else {
            WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_7"), true);
          }
        } else {
          WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_8"), true);
        }
      } else {
        WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_9"), true);
      }
    }

    /// <summary>
    /// Saves the settings along one of two paths. If the device type or language differs from the
    /// config, the user must confirm, and then everything is written and the application shuts
    /// down. Otherwise the same settings, apart from device type and language, are written in place
    /// and a confirmation message is shown.
    /// </summary>
    private void bt_Set_Click(object sender, RoutedEventArgs e) {
      bool ischanged = false;
      // SelectedIndex -1 means nothing is selected, so an empty combo never counts as a change.
      if (cb_CustomType1.SelectedIndex >= 0 && cb_CustomType1.SelectedIndex != Locator.Main.ClassAppConfig.DevType) {
        ischanged = true;
      }
      // For example, with the config Lang "zh-CN", choosing English yields "en-US" and marks the
      // settings as changed.
      if (cb_Lang1.SelectedIndex >= 0 && cb_Lang1.SelectedValue.ToString() != Locator.Main.ClassAppConfig.Lang) {
        ischanged = true;
      }

      if (ischanged) {
        var confirmed = WinPrompt.ShowCenterOKCancel(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_10"), true);
        // The prompt's result is compared with true, so a null result is handled the same as
        // Cancel.
        if (confirmed == true) {
          if (cb_SavePssw.IsChecked != null) {
            Locator.Main.ClassAppConfig.SavePssw = cb_SavePssw.IsChecked.Value;
            INI.WriteIni("WinActivation", "savePssw", cb_SavePssw.IsChecked.ToString(), INI.WpfAppTestToolConfig);
          }

          if (cb_AutLogon.IsChecked != null) {
            Locator.Main.ClassAppConfig.AutomaticLogon = cb_AutLogon.IsChecked.Value;
            INI.WriteIni("WinActivation", "automaticLogon", cb_AutLogon.IsChecked.ToString(), INI.WpfAppTestToolConfig);
          }
          if (Locator.Main.ClassAppConfig.SavePssw) {
            INI.WriteIni("WinActivation", "pssw", Locator.Main.UserModel.Pssw, INI.WpfAppTestToolConfig);
          }
          INI.WriteIni("WinActivation", "RGBrush", Locator.Main.WinBackgKey, INI.WpfAppTestToolConfig);
          INI.WriteIni("WinActivation", "WIFIuser", tb_wifiName.Text, INI.WpfAppTestToolConfig);
          INI.WriteIni("WinActivation", "WIFIpssw", tb_wifiPssw.Text, INI.WpfAppTestToolConfig);
          INI.WriteIni("WinActivation", "WIFIthreshold", tb_wifithreshold.Text, INI.WpfAppTestToolConfig);
          if (cb_CustomType1.SelectedIndex >= 0) {
            // The INI file gets the selected Value while the config gets the index. The two agree
            // because the values "0", "1" and "2" match their positions.
            INI.WriteIni("WinActivation", "DevType", cb_CustomType1.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.ClassAppConfig.DevType = cb_CustomType1.SelectedIndex;
          }
          if (cb_Lang1.SelectedIndex >= 0) {
            INI.WriteIni("WinActivation", "Lang", cb_Lang1.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.ClassAppConfig.Lang = cb_Lang1.SelectedValue.ToString();
          }

          if (cb_RepeatPrint.SelectedIndex >= 0) {
            INI.WriteIni("WinActivation", "RepeatPrint", cb_RepeatPrint.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.ClassAppConfig.repeatPrint = cb_RepeatPrint.SelectedValue.ToString();
          }
          if (cb_printing2Name.SelectedIndex >= 0) {
            INI.WriteIni("WinActivation", "printing2", cb_printing2Name.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.ClassAppConfig.printing2 = cb_printing2Name.SelectedValue.ToString();
          }
          // Volume and speed are saved only when the box holds an integer. Text cleared by
          // TextBox_LostFocus leaves the previous value in place.
          if (!string.IsNullOrWhiteSpace(tb_MICVolume.Text)) {
            int val = 0;
            bool parsed = int.TryParse(tb_MICVolume.Text, out val);
            if (parsed) {
              INI.WriteIni("WinActivation", "MICVolume", val.ToString(), INI.WpfAppTestToolConfig);
              Locator.Main.MICVolume = val.ToString();
            }
          }
          if (!string.IsNullOrWhiteSpace(tb_PTZspeed.Text)) {
            int val = 0;
            bool parsed = int.TryParse(tb_PTZspeed.Text, out val);
            if (parsed) {
              INI.WriteIni("WinActivation", "PTZspeed", val.ToString(), INI.WpfAppTestToolConfig);
              Locator.Main.PTZspeed = val;
            }
          }
          if (cb_FileSvr1.SelectedIndex >= 0) {
            INI.WriteIni("WinActivation", "isFileSvr", cb_FileSvr1.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.ClassAppConfig.isFileSvr = cb_FileSvr1.SelectedValue.ToString();
          }
          Locator.Main.ClassAppConfig.WIFIUser = this.tb_wifiName.Text;
          Locator.Main.ClassAppConfig.WIFIPssw = this.tb_wifiPssw.Text;
          int wifiThreshold = 0;
          // If the text does not parse, the threshold becomes 0 in memory, while the INI entry
          // above still holds the raw text.
          int.TryParse(this.tb_wifithreshold.Text, out wifiThreshold);
          Locator.Main.ClassAppConfig.WIFIthreshold = wifiThreshold;
          Locator.Main.SetWIFI();
          // AppRestart is set before Shutdown so the flag is in place when the application closes.
          Locator.Main.AppRestart = true;
          Application.Current.Shutdown();
        } else {
          // On cancel, the two combos that triggered the prompt are put back to the stored values,
          // so the next save does not prompt again for the same change.
          this.cb_CustomType1.SelectedIndex = Locator.Main.ClassAppConfig.DevType;
          this.cb_Lang1.SelectedValue = Locator.Main.ClassAppConfig.Lang;
        }
      } else {
        // No restart is needed on this path. Device type and language are not written here because
        // they are equal to the stored values.
        if (cb_SavePssw.IsChecked != null) {
          Locator.Main.ClassAppConfig.SavePssw = cb_SavePssw.IsChecked.Value;
          INI.WriteIni("WinActivation", "savePssw", cb_SavePssw.IsChecked.ToString(), INI.WpfAppTestToolConfig);
        }
        if (cb_AutLogon.IsChecked != null) {
          Locator.Main.ClassAppConfig.AutomaticLogon = cb_AutLogon.IsChecked.Value;
          INI.WriteIni("WinActivation", "automaticLogon", cb_AutLogon.IsChecked.ToString(), INI.WpfAppTestToolConfig);
        }
        if (Locator.Main.ClassAppConfig.SavePssw) {
          INI.WriteIni("WinActivation", "pssw", Locator.Main.UserModel.Pssw, INI.WpfAppTestToolConfig);
        }
        INI.WriteIni("WinActivation", "RGBrush", Locator.Main.WinBackgKey, INI.WpfAppTestToolConfig);
        INI.WriteIni("WinActivation", "WIFIuser", this.tb_wifiName.Text, INI.WpfAppTestToolConfig);
        INI.WriteIni("WinActivation", "WIFIpssw", this.tb_wifiPssw.Text, INI.WpfAppTestToolConfig);
        INI.WriteIni("WinActivation", "WIFIthreshold", tb_wifithreshold.Text, INI.WpfAppTestToolConfig);
        if (cb_RepeatPrint.SelectedIndex >= 0) {
          INI.WriteIni("WinActivation", "RepeatPrint", cb_RepeatPrint.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
          Locator.Main.ClassAppConfig.repeatPrint = cb_RepeatPrint.SelectedValue.ToString();
        }

        if (cb_printing2Name.SelectedIndex >= 0) {
          INI.WriteIni("WinActivation", "printing2", cb_printing2Name.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
          Locator.Main.ClassAppConfig.printing2 = cb_printing2Name.SelectedValue.ToString();
        }
        if (!string.IsNullOrWhiteSpace(tb_MICVolume.Text)) {
          int val = 0;
          bool parsed = int.TryParse(tb_MICVolume.Text, out val);
          if (parsed) {
            INI.WriteIni("WinActivation", "MICVolume", val.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.MICVolume = val.ToString();
          }
        }
        if (!string.IsNullOrWhiteSpace(tb_PTZspeed.Text)) {
          int val = 0;
          bool parsed = int.TryParse(tb_PTZspeed.Text, out val);
          if (parsed) {
            INI.WriteIni("WinActivation", "PTZspeed", val.ToString(), INI.WpfAppTestToolConfig);
            Locator.Main.PTZspeed = val;
          }
        }
        if (this.cb_FileSvr1.SelectedIndex >= 0) {
          INI.WriteIni("WinActivation", "isFileSvr", cb_FileSvr1.SelectedValue.ToString(), INI.WpfAppTestToolConfig);
          Locator.Main.ClassAppConfig.isFileSvr = cb_FileSvr1.SelectedValue.ToString();
        }
        Locator.Main.ClassAppConfig.WIFIUser = this.tb_wifiName.Text;
        Locator.Main.ClassAppConfig.WIFIPssw = this.tb_wifiPssw.Text;
        int wifiThreshold = 0;
        int.TryParse(this.tb_wifithreshold.Text, out wifiThreshold);
        Locator.Main.ClassAppConfig.WIFIthreshold = wifiThreshold;
        Locator.Main.SetWIFI();
        // The success message is shown only here; the restart path ends with the shutdown instead.
        WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_11"), true);
      }
    }
    

    /// <summary>
    /// Only a true argument has an effect: it hides the auto-logon checkbox.
    /// </summary>
    public void CollapsedToolControls(bool isCollapsed) {
      if (isCollapsed) {
        this.cb_AutLogon.Visibility = Visibility.Collapsed;
      }

    }

  }
}
