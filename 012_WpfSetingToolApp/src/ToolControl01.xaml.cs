/*
 * Tool page showing one of five configuration panels at a time, chosen by a row of six tab
 * buttons. The constructor gathers the tabs into tabButtons, sets IsAFSet on the custom parameter
 * panel and then calls the click handler for btx_Tool04, so a panel is chosen before the user
 * clicks. Each click resets every tab to the normal brush, highlights the clicked one and switches
 * panel visibility by the button's Tag.
 */
namespace WpfSetingToolApp {
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using ToolControls;
    using ToolViewModels.ViewModel;
    using ToolWPFControl;
    using WpfPrintTools;

    /// <summary>
    /// ToolControl01.xaml 的交互逻辑
    /// </summary>
    public partial class ToolControl01 : UserControl {
        /// <summary>
        /// Both brushes are read from application resources when the control is built; a missing or
        /// non-brush resource leaves them null, giving tabs no background.
        /// </summary>
        SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
        SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;
        /// <summary>
        /// Lets InitializeButtonExBackg reset all highlights in one pass; it is cleared before the
        /// six tabs are added.
        /// </summary>
        List<ButtonEx> tabButtons = new List<ButtonEx>();

        public ToolControl01() {
            InitializeComponent();
            tabButtons.Clear();
            CustomParameterConfigControl_01.IsAFSet = true;
            tabButtons.Add(btx_Tool01);
            tabButtons.Add(btx_Tool02);
            tabButtons.Add(btx_Tool03);
            tabButtons.Add(btx_Tool04);
            tabButtons.Add(btx_Tool05);
            tabButtons.Add(btx_Tool06);
            // The handler never reads its event args, so passing null is fine; the panel shown at
            // start is the case matching btx_Tool04's Tag.
            ButtonEx_Click(btx_Tool04, null);
        }

        /// <summary>
        /// Every tab needs a non-null Tag because ToString is called on it. A Tag other than "2" to
        /// "6" only moves the highlight and leaves the panels as they were.
        /// </summary>
        private void ButtonEx_Click(object sender, RoutedEventArgs e) {
            ButtonEx buttonEx = sender as ButtonEx;
            if (buttonEx != null) {
                InitializeButtonExBackg();
                buttonEx.Background = selectedButtonBrush;
                string tag = buttonEx.Tag.ToString();
                switch (tag) {
                    case "2":
                        // The Visible check skips the work when the panel already shows. The other
                        // four are set to Hidden, not Collapsed, so they keep their layout space.
                        if (parameterConfigControl_01.Visibility != Visibility.Visible) {
                            parameterConfigControl_01.Visibility = Visibility.Visible;
                            printSetControl_01.Visibility = Visibility.Hidden;
                            CustomParameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControlEx_01.Visibility = Visibility.Hidden;
                            pririLiaSetControl_01.Visibility = Visibility.Hidden;
                        }
                        break;
                    case "3":
                        if (printSetControl_01.Visibility != Visibility.Visible) {
                            parameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControl_01.Visibility = Visibility.Visible;
                            CustomParameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControlEx_01.Visibility = Visibility.Hidden;
                            pririLiaSetControl_01.Visibility = Visibility.Hidden;
                        }
                        break;
                    case "4":
                        if (CustomParameterConfigControl_01.Visibility != Visibility.Visible) {
                            parameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControl_01.Visibility = Visibility.Hidden;
                            CustomParameterConfigControl_01.Visibility = Visibility.Visible;
                            printSetControlEx_01.Visibility = Visibility.Hidden;
                            pririLiaSetControl_01.Visibility = Visibility.Hidden;
                        }
                        break;
                    // Example: clicking a tab with Tag "5" paints all six tabs normal, paints that
                    // tab selected, hides the four other panels and shows printSetControlEx_01.
                    case "5":
                        if (printSetControlEx_01.Visibility != Visibility.Visible) {
                            parameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControl_01.Visibility = Visibility.Hidden;
                            CustomParameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControlEx_01.Visibility = Visibility.Visible;
                            pririLiaSetControl_01.Visibility = Visibility.Hidden;
                        }
                        break;
                    case "6":
                        if (pririLiaSetControl_01.Visibility != Visibility.Visible) {
                            parameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControl_01.Visibility = Visibility.Hidden;
                            CustomParameterConfigControl_01.Visibility = Visibility.Hidden;
                            printSetControlEx_01.Visibility = Visibility.Hidden;
                            pririLiaSetControl_01.Visibility = Visibility.Visible;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 初始化工具按钮样式
        /// </summary>
        private void InitializeButtonExBackg() {
            // The caller paints the clicked tab afterwards, so after a click only that tab carries
            // the selected brush.
            foreach (ButtonEx button in tabButtons) {
                button.Background = normalButtonBrush;
            }
        }
    }
}
