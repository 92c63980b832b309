/*
 * Dialog that lists factories and hands back the one the user picks. On load it builds a
 * FactoryModel from the locator's current SetUseInfo name and server and passes it to
 * SetFactory.GetTestitemModels. Picking a row copies its ID, name and beacon into the public
 * fields and sets DialogResult, so the caller reads those fields after ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfAppTestTool
{
    ///<summary>
    ///WindowFactory.xaml 的交互逻辑
    ///</summary>
    public partial class WindowFactory : Window
    {
        private ToolViewModels.ViewModel.ViewModelLocator Locator => Application.Current.FindResource("Locator") as ToolViewModels.ViewModel.ViewModelLocator;

        /// <summary>
        /// Filled only by a selection; if the dialog closes another way they keep 0 and null.
        /// </summary>
        public int FactoryID;
        public string FactoryInfo;
        public string FactoryServer;
        /// <summary>
        /// 构造函数
        /// </summary>
        public WindowFactory() => InitializeComponent();



        /// <summary>
        /// One handler for the minimize, maximize/restore and close buttons, told apart by the
        /// control Name; any other name does nothing.
        /// </summary>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            if (sender is ToolControls.ButtonEx btn && btn.Name != null)
            {
                switch (btn.Name)
                {
                    case "btc_min":
                        this.WindowState = WindowState.Minimized;
                        break;
                    case "btc_Normal":
                        //最大化
                        if (WindowState == WindowState.Normal)
                        {
                            WindowState = WindowState.Maximized;
                        }
                        else
                        {
                            this.WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
        }

        private void lv_TestitemModelS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Only the first newly added item is used, even if several are selected at once.
                ToolModels.FactoryModel factoryModel = (e.AddedItems[0] as ToolModels.FactoryModel);
                this.FactoryID = factoryModel.ID;
                this.FactoryInfo = factoryModel.factoryName;
                this.FactoryServer = factoryModel.beacon;
                // Setting DialogResult closes a window opened with ShowDialog; on a window opened
                // with Show, WPF throws InvalidOperationException.
                DialogResult = true;
            }
        }
        ///加载方法
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ToolModels.FactoryModel factory = new ToolModels.FactoryModel();
            factory.factoryName = Locator.SetUseInfo.FactoryInfo;
            factory.beacon = Locator.SetUseInfo.FactoryServer;
            Locator.SetFactory.GetTestitemModels(factory);

            if (this.Owner != null)
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // isLogoBratetec is called up to twice: a result of 1 applies the brush resource named
            // here, 2 clears the title background, and any other value leaves the background set
            // in XAML.
            if (Locator.Main.isLogoBratetec() == 1)
            {
                this.Title.Background = Application.Current.Resources["logoMegv"] as System.Windows.Media.ImageBrush;
            }
            else if (Locator.Main.isLogoBratetec() == 2)
            {
                this.Title.Background = null;
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            //拖动功能
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove is called only while the left button is down, since WPF throws
                // otherwise; this lets the window be moved by dragging the grid.
                DragMove();
            }
        }
    }
}
