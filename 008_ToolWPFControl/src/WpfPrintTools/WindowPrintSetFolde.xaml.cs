/*
 * A small dialog that shows a text value, lets the user edit it, and returns the edited text in
 * M_str when the confirm button sets DialogResult to true. Callers pass the starting value through
 * SetText. The rest of the code drags, minimises, maximises and closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfPrintTools {
    /// <summary>
    /// WindowPrintSetFolde.xaml 的交互逻辑
    /// </summary>
    public partial class WindowPrintSetFolde {
        private ToolViewModels.ViewModel.ViewModelLocator Locator => Application.Current.FindResource("Locator") as ToolViewModels.ViewModel.ViewModelLocator;
        /// <summary>
        /// Holds the dialog's result. It only reflects the edited box after Button_Click; until
        /// then it keeps the value given to SetText, or empty.
        /// </summary>
        public string M_str = "";
        public WindowPrintSetFolde() {
            InitializeComponent();
            
            // With the "neutral" logo setting, the element named Title loses its background brush.
            if (Locator.Main.CunLogo== "neutral")
            {
                Title.Background = null;
            }
        }
        public void SetText(string str) {
            M_str = str;
            tb_StrRQ.Text = str;
        }

        #region 窗体最大化，最小化，大小调整
        private void Grid_MouseMove(object sender, MouseEventArgs e) {
            // DragMove is only valid while the left button is down, hence the check. Moving the
            // pointer with the button held drags the window.
            if (e.LeftButton == MouseButtonState.Pressed) {
                DragMove();
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e) {
            M_str = tb_StrRQ.Text;
            DialogResult = true;
            Close();
        }
        private void btc_max_Click(object sender, RoutedEventArgs e) {
            var btsender = sender as ToolControls.ButtonEx;
            if (btsender != null && btsender.Name != null) {
                switch (btsender.Name) {
                    case "btc_min": WindowState = WindowState.Minimized; break;
                    case "btc_Normal":  //窗体最大化
                        if (WindowState == WindowState.Normal) {
                            this.WindowState = WindowState.Maximized;
                        } else {
                            this.WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        Close();
                        break; //关闭窗体
                    default: break;
                }
            }
        }
        #endregion
    }
}
