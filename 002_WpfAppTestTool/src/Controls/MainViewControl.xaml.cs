/*
 * Hosts a collapsible left menu and a WorkGrid that shows one child view at a time, chosen by the
 * NO of the clicked MenuModel. The child views are named instances from the XAML that are reused,
 * so every switch clears WorkGrid before adding the next one. Menu state lives in Locator.Main,
 * which the rest of the app shares. Before a menu switch, the device probes on both
 * SetParameterConfig and Main are stopped. Other code can reopen the app info view, or forward
 * calls to MainViewSubControl01, through the public methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using ToolControls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// MainViewControl.xaml 的交互逻辑
    /// </summary>

    public partial class MainViewControl : UserControl
    {
        /// <summary>
        /// Looked up in the application resources on every access instead of being cached.
        /// </summary>
        ViewModelLocator Locator
        {
            get
            {
                return App.Current.FindResource("Locator") as ViewModelLocator;
            }
        }
        /// <summary>
        /// Read once per instance from the application resources and swapped into btx_Left to show
        /// which way the menu will move on the next click.
        /// </summary>
        private ImageBrush leftArrowIcon = Application.Current.Resources["ibLeft"] as ImageBrush;
        private ImageBrush rightArrowIcon = Application.Current.Resources["ibRight"] as ImageBrush;
        public MainViewControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // A WPF element can have only one parent, so the grid is cleared first. This avoids
            // adding MainViewSubControl01 twice if Loaded fires again.
            WorkGrid.Children.Clear();
            WorkGrid.Children.Add(MainViewSubControl01);
        }
        /// <summary>
        /// 切换缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {

            // Toggles on the current width. At 130, which is above 100, the menu collapses to 60
            // and hides its labels. At 60 it expands back to 130 and shows them.
            if (this.leftGrid.Width.Value > 100)
            {
                this.leftGrid.Width = new GridLength(60);
                // MenuModels may be null before the menu is filled; then only the width and the
                // icon change.
                if (Locator.Main.MenuModels != null)
                {
                    foreach (var item in Locator.Main.MenuModels)
                    {
                        item.TextVisibility = Visibility.Collapsed;
                    }
                }
                this.btx_Left.BtnIcon = rightArrowIcon;
            }
            else
            {
                this.leftGrid.Width = new GridLength(130);
                if (Locator.Main.MenuModels != null)
                {
                    foreach (var item in Locator.Main.MenuModels)
                    {
                        item.TextVisibility = Visibility.Visible;
                    }
                }
                this.btx_Left.BtnIcon = leftArrowIcon;
            }

        }
        /// <summary>
        /// 左侧菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_1(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is expected to be a MenuModel; any other
            // DataContext makes the click do nothing.
            var menuModel = (sender as ButtonEx).DataContext as MenuModel;
            if (menuModel != null)
            {

                // Probing on both view models is stopped before the view changes, whichever view
                // is chosen next.
                Locator.SetParameterConfig.DeviceProbeStopV2();
                Locator.Main.DeviceProbeStopV2();

                Locator.Main.InitializMenuModelText(menuModel);
                // Cleared before the switch, so an NO not listed below leaves WorkGrid empty.
                WorkGrid.Children.Clear();

                #region   视图展示
                switch (menuModel.NO)
                {

                    //WifiSet
                    case "001":

                        {
                            WorkGrid.Children.Add(MainViewSubControl01);
                            // Called each time this view is reselected from the menu, not only
                            // when it is first shown.
                            MainViewSubControl01.ReSetfile();
                        }
                        break;
                    //WorkitemSet
                    case "002":

                        {
                            WorkGrid.Children.Add(SetingMainControl01);
                            SetingMainControl01.SetWorkitemDate();
                        }
                        break;
                    //GraphicsTest
                    case "003":

                        {
                            // The flag is set to false just before the tool view is shown from the
                            // menu.
                            Locator.Main.isTestOrOTA = false;
                            WorkGrid.Children.Add(ToolControl01);
                        }
                        break;
                    //AppConfig
                    case "004":

                        {
                            WorkGrid.Children.Add(SetFactoryMainControl01);
                            SetFactoryMainControl01.SetUserDate();
                        }
                        break;
                    //ProdData
                    case "008":
                        {
                            WorkGrid.Children.Add(UCDBMain01);
                        }
                        break;
                    //AppInfo
                    case "006":

                        {
                            WorkGrid.Children.Add(SetingAppInfoControl01);
                        }
                        break;
                    //About
                    case "007":

                        {
                            WorkGrid.Children.Add(AboutControl01);
                        }
                        break;
                    case "009":

                        {
                            WorkGrid.Children.Add(RemoteUserControl01);
                        }
                        break;
                    default:
                        break;
                }

                #endregion

            }
        }
        /// <summary>
        /// Shows the app info view like menu NO "006", but without stopping the device probes or
        /// updating the menu text.
        /// </summary>
        public void OpenSetingAppInfo()
        {
            WorkGrid.Children.Clear();
            WorkGrid.Children.Add(SetingAppInfoControl01);
        }
        /// <summary>
        /// Forwards to MainViewSubControl01 even when it is not the view currently in WorkGrid.
        /// </summary>
        public void SetfileAndBox_More()
        {
            MainViewSubControl01.SetfileAndBox_More();
        }
        public void SetOPSSvrList()
        {
            MainViewSubControl01.SetOPSSvrList();
        }
    }
}
