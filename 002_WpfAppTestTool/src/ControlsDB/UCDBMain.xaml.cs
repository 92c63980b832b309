/*
 * Provides the tab strip of a database view: four ButtonEx tabs switch which of four panels is
 * shown, highlight the chosen tab and set the control's background. The constructor registers the
 * tabs in tabButtons, then simulates a click on the first one so the work-order panel is the
 * starting view. Each click runs the same path: reset all tab brushes, reset the background, reset
 * the query conditions, then act on the clicked button's Tag.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using ToolControls;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.ControlsDB
{
    /// <summary>
    /// UCDBMain.xaml 的交互逻辑
    /// </summary>
    public partial class UCDBMain : UserControl
    {
        /// <summary>
        /// The locator is looked up from the application resources on every access rather than
        /// cached.
        /// </summary>
        ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        /// <summary>
        /// Field initializers run before the constructor, so both brushes are read once when the
        /// control is created; replacing those resource entries later does not change these fields.
        /// </summary>
        SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key6"] as SolidColorBrush;
        SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;

        /// <summary>
        /// Kept in the order btx_Tool01..04; every click resets each of them to normalButtonBrush before
        /// the clicked one gets selectedButtonBrush, so exactly one button stays highlighted.
        /// </summary>
        List<ButtonEx> tabButtons = new List<ButtonEx>();

        public UCDBMain()
        {
            // This must run first, because the btx_Tool buttons and the panels are null until
            // InitializeComponent creates them.
            InitializeComponent();
            tabButtons.Clear();
            tabButtons.Add(btx_Tool01);
            tabButtons.Add(btx_Tool02);
            tabButtons.Add(btx_Tool03);
            tabButtons.Add(btx_Tool04);
            // The event args are passed as null, which is harmless because the handler never reads
            // them.
            ButtonEx_Click(btx_Tool01, null);
        }

        /// <summary>
        /// When true, paints a fixed opaque ARGB colour; when false, restores the application's
        /// Panel_Key4 brush.
        /// </summary>
        private void SetBackground(bool isBlue)
        {
            if (isBlue)
            {
                this.Background = new SolidColorBrush(Color.FromArgb(255, 25, 11, 166));
            }
            else
            {
                this.Background = Application.Current.Resources["Panel_Key4"] as SolidColorBrush;
            }
        }

        private void InitializeButtonExBackg()
        {
            foreach (var item in tabButtons)
            {
                item.Background = normalButtonBrush;
            }
        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            if (sender is ButtonEx)
            {
                this.InitializeButtonExBackg();
                // The default background is restored on every click, so only tab "1" ends with the
                // fixed colour. For example, clicking tab 2 after tab 1 leaves Panel_Key4.
                this.SetBackground(false);

                // This runs on every click, including a click on the tab that is already selected.
                Locator.QueryDIDView.ReSetCondition();
                (sender as ButtonEx).Background = selectedButtonBrush;
                string TagStr = (string)(sender as ButtonEx).Tag;
                // Tags "1" to "4" each show one panel and hide the other three, using Hidden so
                // hidden panels keep their layout space. The visibility guard skips these writes
                // when the target panel is already shown.
                switch (TagStr)
                {
                    case "1":
                        if (this.WorkOrderShowControl.Visibility != Visibility.Visible)
                        {
                            this.WorkOrderShowControl.Visibility = Visibility.Visible;
                            UCCloufDB1.Visibility = Visibility.Hidden;
                            UCNoCloudDB1.Visibility = Visibility.Hidden;
                            UCFailDB2.Visibility = Visibility.Hidden;
                        }
                        this.SetBackground(true);
                        break;
                    case "2":
                        if (UCCloufDB1.Visibility != Visibility.Visible)
                        {
                            this.WorkOrderShowControl.Visibility = Visibility.Hidden;
                            UCCloufDB1.Visibility = Visibility.Visible;
                            UCNoCloudDB1.Visibility = Visibility.Hidden;
                            UCFailDB2.Visibility = Visibility.Hidden;
                        }
                        break;
                    case "3":
                        if (UCNoCloudDB1.Visibility != Visibility.Visible)
                        {
                            this.WorkOrderShowControl.Visibility = Visibility.Hidden;
                            UCCloufDB1.Visibility = Visibility.Hidden;
                            UCNoCloudDB1.Visibility = Visibility.Visible;
                            UCFailDB2.Visibility = Visibility.Hidden;
                        }
                        break;
                    case "4":
                        if (UCFailDB2.Visibility != Visibility.Visible)
                        {
                            this.WorkOrderShowControl.Visibility = Visibility.Hidden;
                            UCCloufDB1.Visibility = Visibility.Hidden;
                            UCNoCloudDB1.Visibility = Visibility.Hidden;
                            UCFailDB2.Visibility = Visibility.Visible;
                        }
                        break;
                    // Any other Tag, including null, changes only the highlight and the
                    // background.
                    default:
                        break;
                }
            }
        }
    }
}
