/*
 * Code-behind for a two-tab settings panel with a language chooser. Both tab buttons share one
 * click handler: it resets them to the normal brush, highlights the clicked one and uses its Tag
 * to show one of two child controls while collapsing the other. The constructor selects the first
 * tab. On load, the language combo box is filled with a Chinese and an English entry. Saving
 * writes the chosen culture to the INI config and, if it differs from the stored one, offers to
 * restart the application.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ToolCore;
using ToolControls;
using ToolViewModels.ViewModel;
using WpfNVRSetApp.Properties;

namespace WpfNVRSetApp
{
    /// <summary>
    /// NVRUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class NVRUserControl : System.Windows.Controls.UserControl
    {
        ViewModelLocator Locator
        {
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        /// <summary>
        /// Both brushes are read once at construction; either is null if the resource is missing or
        /// is not a SolidColorBrush.
        /// </summary>
        SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
        SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;
        
        /// <summary>
        /// Only the buttons in this list are reset when a tab is highlighted.
        /// </summary>
        List<ButtonEx> tabButtons = new List<ButtonEx>();

        List<CategoryInfo> LangList = new List<CategoryInfo>();
    
        public NVRUserControl()
        {
            InitializeComponent();

            tabButtons.Clear();
            tabButtons.Add(this.btx_Tool01);
            tabButtons.Add(this.btx_Tool02);
            // The handler is called directly to start on tab 1; its event args are unused, so null
            // is fine.
            ButtonEx_Click(this.btx_Tool01, null);
        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            if(sender is ButtonEx bt)
            {
                InitializeButtonExBackg();
                bt.Background = this.selectedButtonBrush;
                // Tag must be non-null; "1" or "2" picks a panel, and any other value only changes
                // the highlight.
                string tag = bt.Tag.ToString();
                switch (tag)
                {
                    case "1":
                        // The guard skips the visibility changes when this panel is already
                        // showing.
                        if (NVRSetControl1.Visibility != System.Windows.Visibility.Visible)
                        {
                            NVRSetControl1.Visibility = System.Windows.Visibility.Visible;
                            this.NVRSetParameterControl1_1.Visibility= System.Windows.Visibility.Collapsed;
                        }         
                        break;
                    case "2":
                        if (this.NVRSetParameterControl1_1.Visibility != System.Windows.Visibility.Visible)
                        {
                            this.NVRSetControl1.Visibility = System.Windows.Visibility.Collapsed;
                            this.NVRSetParameterControl1_1.Visibility = System.Windows.Visibility.Visible;
                        }
                        break;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.Set_CustomType();
        }

        private void Set_CustomType()
        {
            LangList.Clear();
            LangList.Add(new CategoryInfo() { Name = "中文", Value = "zh-CN" });
            LangList.Add(new CategoryInfo() { Name = "English", Value = "en-US" });
 
            this.cb_Lang1.ItemsSource = LangList;
            this.cb_Lang1.DisplayMemberPath = "Name";
            // The combo box displays Name, and SelectedValue yields the culture code, for example
            // "en-US".
            this.cb_Lang1.SelectedValuePath = "Value";
        }

        /// <summary>
        /// 初始化按钮颜色
        /// </summary>
        private void InitializeButtonExBackg()
        {
            foreach (var button in tabButtons)
            {
                button.Background = this.normalButtonBrush;
            }
        }

        public void CloseTimer()
        {
            // Forwarded to the first child control; the main window calls this when it closes.
            this.NVRSetControl1.CloseTimer();
        }

        private void bt_Set_Click(object sender, RoutedEventArgs e)
        {
            bool AppRestart = false;
            string currentLang = INI.ReadIni("WinActivation", "Lang", INI.WpfNVRSetAppConfig);
            // With SelectedIndex at -1, nothing is written and AppRestart stays false, so the
            // plain saved message is shown.
            if (this.cb_Lang1.SelectedIndex >= 0)
            {
                // For example, a stored "zh-CN" and a chosen "en-US" lead to the restart prompt.
                if (this.cb_Lang1.SelectedValue.ToString() != currentLang)
                    AppRestart = true;
                INI.WriteIni("WinActivation", "Lang", this.cb_Lang1.SelectedValue.ToString(), INI.WpfNVRSetAppConfig);
            }
            if (AppRestart)
            {
                bool? result = WinPrompt.ShowCenterOKCancel(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_10"), true);
                // The new language is already written; choosing Cancel or closing the prompt keeps
                // it but does not shut down.
                if (result == true)
                {
                    //重启程序
                    Locator.Main.AppRestart = true;
                    Application.Current.Shutdown();
                }
            }
            else
                WinPrompt.ShowCenter(LangHelper.GetResource("WpfAppTestTool_SetingAppInfo_cs_11"), true);
        }
    }
}
