/*
 * Builds a settings screen of tab buttons and panels, where a tab click shows one of seven panels
 * and collapses the other six. The constructor reads the device type from the main view model to
 * choose which tab buttons are visible, which join tabButtons for highlight resets, and which tab
 * starts selected. UserControl_Loaded then adjusts button visibility by the user's rank and the
 * file-server setting, overriding some constructor choices. An event from the custom-parameter
 * panel goes back through the same click handler to reselect btx_Tool02.
 */
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;
using ToolWPFControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ToolControls;
using WpfPrintTools;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// 工装设置界面
    /// </summary>
    public partial class ToolControl : UserControl
    {
        /// <summary>
        /// Looked up in application resources on every access, not cached; if "Locator" is missing
        /// or is not a ViewModelLocator, this yields null and every Locator.Main read throws.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        /// <summary>
        /// normalButtonBrush is the idle tab colour and selectedButtonBrush the selected one; both come from
        /// application resources and are null if the keys are missing.
        /// </summary>
        private SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
        private SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;
        /// <summary>
        /// Only buttons in this list get the idle brush back on each click. It is filled only in
        /// the constructor, so its contents depend on DevType at that moment.
        /// </summary>
        List<ButtonEx> tabButtons = new List<ButtonEx>();
        public ToolControl()
        {
            InitializeComponent();         
            tabButtons.Clear();
            // DevType 1 keeps only btx_Tool05 and btx_Tool06; when isLogoMeg() returns 1,
            // btx_Tool05 is hidden too and btx_Tool06 becomes the only tab and is selected.
            if (Locator.Main.DevType == 1)//其他的工具
            {
                btx_Tool02.Visibility = Visibility.Collapsed;
                btx_Tool03.Visibility = Visibility.Collapsed;
                btx_Tool04.Visibility = Visibility.Collapsed;
                btx_Tool07.Visibility = Visibility.Collapsed;
                btx_Tool08.Visibility = Visibility.Collapsed;
                if (Locator.Main.isLogoMeg() == 1)
                {
                    btx_Tool05.Visibility = Visibility.Collapsed;
                    tabButtons.Add(btx_Tool06);
                    ButtonEx_Click(btx_Tool06, null);
                }
                else
                {
                    tabButtons.Add(btx_Tool05);
                    tabButtons.Add(btx_Tool06);
                    ButtonEx_Click(btx_Tool05, null);
                }                
            }
            else if (Locator.Main.DevType == 0 || Locator.Main.DevType == 2)//打印机设置、老化工具
            {
                // DevType 0 and 2 register btx_Tool02 and btx_Tool05. btx_Tool07 is registered
                // only for type 0. btx_Tool08 is registered only when isFileSvr is the string "1",
                // but it stays collapsed until UserControl_Loaded shows it.
                btx_Tool06.Visibility = Visibility.Collapsed;
                btx_Tool08.Visibility = Visibility.Collapsed;              
                tabButtons.Add(btx_Tool02);
                tabButtons.Add(btx_Tool05);
                if (Locator.Main.DevType == 2)
                {                   
                    btx_Tool07.Visibility = Visibility.Collapsed;//老化工装没有不需要设置项目顺序                  
                }
                else
                {
                    tabButtons.Add(btx_Tool07);
                }
                if (Locator.Main.ClassAppConfig.isFileSvr == "1")
                {
                    tabButtons.Add(btx_Tool08);
                }
                ButtonEx_Click(btx_Tool02, null);               
            }
            // Runs for every device type; for a DevType other than 0, 1 or 2 no branch ran, so no
            // tab is selected and tabButtons is empty.
            CustomParameterConfigControl_01.EventHandlerINI = EventHandlerini;
            // btx_Tool04 and btx_Tool03 end up collapsed for every device type, and
            // UserControl_Loaded never makes either visible.
            btx_Tool04.Visibility = Visibility.Collapsed;
            btx_Tool03.Visibility = Visibility.Collapsed;
            UCFileSvr_01.DelFile(true);         
        }
      
        /// <summary>
        /// Resets the registered tab backgrounds, highlights the sender, then uses its Tag as a
        /// string key "2" to "8" to pick the panel; a sender that is not a ButtonEx is ignored.
        /// </summary>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx _ButtonEx = sender as ButtonEx;
            if (_ButtonEx != null)
            {
                InitializeButtonExBackg();
                _ButtonEx.Background = this.selectedButtonBrush;

                // Tag must be non-null or ToString throws. A Tag outside "2" to "8" still gets the
                // selected brush but leaves every panel as it was.
                string _tag = _ButtonEx.Tag.ToString();
                switch (_tag)
                {
                    case "2":
                        // Each case changes visibility only if its panel is not already visible.
                        // For example, Tag "2" while parameterConfigControl_01 is visible leaves
                        // all seven panels untouched, and only the button colours change.
                        if (parameterConfigControl_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Visible;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case "3":
                        if (printSetControl_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Visible;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case "4":
                        if (CustomParameterConfigControl_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Visible;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case "5":
                        if (printSetControlEx_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Visible;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;                         
                        }
                        break;
                    case "6":
                        if (pririLiaSetControl_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Visible;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case "7":
                        if (CalibrateWorkitemControl_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Visible;
                            UCFileSvr_01.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case "8":
                        if (UCFileSvr_01.Visibility != Visibility.Visible)
                        {
                            parameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControl_01.Visibility = Visibility.Collapsed;
                            CustomParameterConfigControl_01.Visibility = Visibility.Collapsed;
                            printSetControlEx_01.Visibility = Visibility.Collapsed;
                            pririLiaSetControl_01.Visibility = Visibility.Collapsed;
                            CalibrateWorkitemControl_01.Visibility = Visibility.Collapsed;
                            UCFileSvr_01.Visibility = Visibility.Visible;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Touches registered tabs only; if the Bt_Key6 resource was missing, the brush is null and
        /// these buttons end up with no background.
        /// </summary>
        private void InitializeButtonExBackg()
        {
            foreach (ButtonEx _item in tabButtons)
            {
                _item.Background = this.normalButtonBrush;
            }
        }
        /// <summary>
        /// Going through ButtonEx_Click re-highlights btx_Tool02, but the panels switch only if the
        /// panel for its Tag is not already visible.
        /// </summary>
        private void EventHandlerini(object sender,EventArgs e)
        {
            //修改成功后，需要再读取一下最新的配置文件
            ButtonEx_Click(btx_Tool02, null);
        }

        /// <summary>
        /// WPF can raise Loaded more than once when the control re-enters the visual tree, so this
        /// runs again each time, after the constructor. Only DevType 0 and 2 are adjusted.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Locator.Main.DevType == 0 || Locator.Main.DevType == 2)
            {
                // Production rank hides btx_Tool02, btx_Tool03 and btx_Tool07 and selects
                // btx_Tool05 instead of the constructor's btx_Tool02. btx_Tool02 stays in
                // tabButtons while hidden.
                if (this.Locator.Main.UserModel.Rank == Rank1.Production)//当等级为4时不可编辑,设置只允许查看
                {
                    btx_Tool02.Visibility = Visibility.Collapsed;
                    btx_Tool03.Visibility = Visibility.Collapsed;
                    btx_Tool07.Visibility = Visibility.Collapsed;//工步&server地址
                    ButtonEx_Click(btx_Tool05, null);
                }
                else
                {
                    // Re-shows btx_Tool07 only for DevType 0, the same type for which the
                    // constructor registered it.
                    if (Locator.Main.DevType == 0) 
                    {
                        btx_Tool07.Visibility = Visibility.Visible;//老化工装只默认显示文件传输按键，其他都要屏蔽
                    }                  
                    btx_Tool02.Visibility = Visibility.Visible;
                    btx_Tool03.Visibility = Visibility.Collapsed;
                }
                // The constructor collapses btx_Tool08 for DevType 0 and 2, so this is the only
                // place it becomes visible. That needs isFileSvr equal to "1" and a rank below
                // Rank1.Familiar.
                if (Locator.Main.ClassAppConfig.isFileSvr == "1"&& Locator.Main.UserModel.Rank < Rank1.Familiar )
                {
                    this.btx_Tool08.Visibility = Visibility.Visible;
                }
            }                                     
        }
    }
}
