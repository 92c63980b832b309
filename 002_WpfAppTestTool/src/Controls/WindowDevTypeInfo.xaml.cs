/*
 * A dialog for picking a device model. The selection handler keeps the chosen list entry in the
 * public deviceTypeInfoModel field, and OK or Esc set DialogResult so the caller can read that
 * field afterwards. The other handlers drag the window and run its minimize, maximize and close
 * buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowDevTypeInfo.xaml 的交互逻辑
    /// </summary>
    public partial class WindowDevTypeInfo : Window
    {
        /// <summary>
        /// Looks up the application resource "Locator" on every access. If it is missing, the
        /// as-cast yields null and the constructor's Locator.Main access throws.
        /// </summary>
        private ViewModelLocator Locator
        {
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        /// <summary>
        /// 设备型号
        /// </summary>
        public ToolCore.StorageHTTPHeler.DeviceTypeInfo deviceTypeInfoModel = new ToolCore.StorageHTTPHeler.DeviceTypeInfo();
        public WindowDevTypeInfo()
        {
            InitializeComponent();
            // When the main view model's CunLogo is "neutral", the background of the Title element
            // is cleared.
            if (Locator.Main.CunLogo == "neutral")
            {
                Title.Background = null;
            }
        }
        /// <summary>
        /// 通用窗口控制：最小化，最大化，关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx btnc = sender as ButtonEx;
            if (btnc != null && btnc.Name != null)
            {
                switch (btnc.Name)
                {
                    case "btc_min":
                        WindowState = WindowState.Minimized;
                        break;
                    case "btc_Normal":
                        // Toggles between Maximized and Normal. From any other state, including
                        // Minimized, the window goes back to Normal.
                        if (WindowState == WindowState.Normal)
                        {
                            WindowState = WindowState.Maximized;
                        }
                        else
                        {
                            WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        Close();
                        break;
                    default:
                        break;
                }
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            // DragMove requires the left button to be down, so this check keeps plain mouse moves
            // from calling it.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void bt_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult also closes a window that was opened with ShowDialog.
            this.DialogResult = true;
        }

        private void bt_ESC_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void lv_TestitemModelS1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null&& e.AddedItems.Count>0)
            {
                // Only the first added item is kept. An item that is not a DeviceTypeInfo makes
                // the field null, and a deselection with no new item leaves the previous choice in
                // place.
                deviceTypeInfoModel = e.AddedItems[0] as ToolCore.StorageHTTPHeler.DeviceTypeInfo;
            }
        }
    }
}
