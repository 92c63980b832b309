/*
 * Hosts several parameter-editing controls in one window and shows the one chosen by
 * SetWindowInfo. The constructor sets no control's visibility itself. The device-parameter modes
 * give the shared control a save callback that closes the dialog with DialogResult true. The
 * factory modes instead flag the print control and preload a template file when one exists. The
 * remaining handlers drag the window and run its minimize, maximize and close buttons.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls;
using ToolCore;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowParameterSet.xaml 的交互逻辑
    /// </summary>
    public partial class WindowParameterSet : Window
    {
        private ViewModelLocator Locator
        {
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        #region 窗体事件

        public WindowParameterSet()
        {
            InitializeComponent();
            if (Locator.Main.CunLogo == "neutral")
            {
                Title.Background = null;
            }
        }

        #region 按钮事件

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
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 参数设置窗口
        /// </summary>
        public void SetWindowInfo(int nType)
        {
            // Cases 1 and 4 both use CPCFDF_01 and differ only in its flags: case 1 sets isload
            // true, while case 4 sets isload false and isRemote true. Case 1 never resets
            // isRemote. Any other value changes nothing.
            switch (nType)
            {
                case 1://设备参数
                    
                    // When the control raises EventHandlerSaveData, EventHandlerParameterSet sets
                    // DialogResult true, which closes the dialog.
                    this.CPCFDF_01.EventHandlerSaveData = EventHandlerParameterSet;
                    this.CPCFDF_01.Visibility = Visibility.Visible;
                    this.CPCFDF_01.isload = true;
                    break;
                case 4://远程升级设备参数
                    
                    this.CPCFDF_01.EventHandlerSaveData = EventHandlerParameterSet;
                    this.CPCFDF_01.Visibility = Visibility.Visible;
                    this.CPCFDF_01.isload = false;
                    this.CPCFDF_01.isRemote = true;
                    break;
                case 2://厂家参数
                    // The template path is INI.newDetectDirOperate joined with INI.PrintTemplate.
                    // If that file does not exist, FileOpen is not called.
                    PrintSetControl3_01.isRarFile = true;
                    this.PrintSetControl3_01.Visibility = Visibility.Visible;
                    string strExportFilePathTemplate = INI.newDetectDirOperate + "\\" + INI.PrintTemplate;
                    if (File.Exists(strExportFilePathTemplate))
                    {
                        this.PrintSetControl3_01.FileOpen(strExportFilePathTemplate);
                    }
                    break;
                case 3://厂家参数，扫描整机码
                    // Same steps as case 2, but on PrintSetControlEx_01.
                    PrintSetControlEx_01.isRarFile = true;
                    this.PrintSetControlEx_01.Visibility = Visibility.Visible;
                    string strExportFilePathTemplate2 = INI.newDetectDirOperate + "\\" + INI.PrintTemplate;
                    if (File.Exists(strExportFilePathTemplate2))
                    {
                        this.PrintSetControlEx_01.FileOpen(strExportFilePathTemplate2);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The save callback used by modes 1 and 4. Setting DialogResult is what ends the dialog
        /// and reports success to the caller.
        /// </summary>
        private void EventHandlerParameterSet(object sender, EventArgs e)
        {
            this.DialogResult = true;
        }

    }
}
