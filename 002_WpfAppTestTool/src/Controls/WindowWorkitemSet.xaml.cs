/*
 * A dialog window that hosts SWCFDF_01 and closes according to it. On load it subscribes to the
 * control's close event and calls GetInfo, closing at once when that returns nonzero. When the
 * control raises the event, DialogResult becomes true, which ends a ShowDialog call with true. Its
 * caption-button and drag handling match the Wi-Fi window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ToolControls;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowWorkitemSet.xaml 的交互逻辑
    /// </summary>
    public partial class WindowWorkitemSet : Window
    {
        ViewModelLocator Locator
        {
            get
            {
                return Application.Current.FindResource("Locator") as ViewModelLocator;
            }
        }


        public WindowWorkitemSet()
        {
            InitializeComponent();
            // As in the Wi-Fi window, the "neutral" logo setting removes the background of the
            // Title element.
            if (Locator.Main.CunLogo == "neutral") { Title.Background = null; }
        }

        /// <summary>
        /// 最大化、最小化、关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btc_max_Click(object sender, RoutedEventArgs e)
        {
            var _Sender = sender as ButtonEx;
            if (_Sender != null)
            {
                // Dispatches by the caption button's x:Name; any other name does nothing.
                switch (_Sender.Name)
                {
                    case "btc_min":
                        {
                            this.WindowState = WindowState.Minimized;
                        }
                        break;
                    case "btc_Normal":
                        {
                            if (this.WindowState == WindowState.Normal)
                            {
                                this.WindowState = WindowState.Maximized;
                            }
                            else
                            {
                                this.WindowState = WindowState.Normal;
                            }
                        }
                        break;
                    case "btc_Close":
                        {
                            this.Close();

                        }
                        break;
                    default:
                        break;

                }
            }
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {

            // Guarded because DragMove requires the left button to be held down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Wired before GetInfo is called, so a close request raised from then on reaches this
            // window.
            SWCFDF_01.EventHandlerClose = new EventHandler(EventHandlerParameterSet);
            // A nonzero result closes the window immediately; zero leaves it open and brings it to
            // the front.
            if (SWCFDF_01.GetInfo() != 0)
            {
                Close();
            }
            Activate();
        }

        private void EventHandlerParameterSet(object sender, EventArgs e)
        {
            // On a window opened with ShowDialog, setting DialogResult also closes it.
            this.DialogResult = true;
        }


    }
}
