/*
 * Plays one video channel of a device through the shared VideoOneView. It uses the direct stream
 * calls when Main.DevType is 0 and the P2P calls when it is 2. The first config passed to
 * VideoPlay is kept in a field, so the channel button or the Right, Space or Down key can stop the
 * stream and open the next channel. On closing it stops the stream and logs out P2P devices. Once
 * closed, it calls Main.TempP2P_UserLoginOneStream.
 */
using System;
using System.Windows;
using System.Windows.Input;
using ToolControls;
using ToolViewModels.ViewModel;
using VideoNetSDK;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// WindowVideoPlay.xaml 的交互逻辑
    /// </summary>
    public partial class WindowVideoPlay : Window
    {
        private ViewModelLocator Locator
        {
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }
        /// <summary>
        /// Set only by the first VideoPlay call. Later calls play their own config but do not
        /// replace this field, so channel switching keeps using the first one.
        /// </summary>
        private tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex;
        /// <summary>
        /// Zero-based channel index, updated by VideoPlay and by the channel button.
        /// </summary>
        private int m_Index = 0;
        public WindowVideoPlay()
        {
            InitializeComponent();
            UserControlPerviewerPaly.SetPanelBg(0);
            // The first entry of the player control's intPtrs is handed to VideoOneView before any
            // stream is opened.
            Locator.VideoOneView.IntPtrs = UserControlPerviewerPaly.intPtrs[0];
            if (Locator.Main.CunLogo == "neutral")
            {
                Title.Background = null;
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Activate();
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            Locator.Main.TempP2P_UserLoginOneStream();
        }
        /// <summary>
        /// Closing runs before Closed, so the stream is stopped and a P2P session logged out before
        /// Main.TempP2P_UserLoginOneStream runs in Window_Closed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            VideoStop();
            if (Locator.Main.DevType==2)
            {
                Locator.VideoOneView.P2P_LogOut();
            }
        }
        private void WindowsFormsHostPalys_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 切换通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btc_Video_Click(object sender, RoutedEventArgs e)
        {
            VideoStop();
            // Without a stored config the stream is still stopped, but nothing is restarted.
            if (tagDeviceProbeConfigV2Ex!=null)
            {
                // Cycles through channels 0 to m_bytDevChan − 1. With 4 channels, index 2 becomes
                // 3 and index 3 returns to 0; with one channel the index stays 0.
                if (tagDeviceProbeConfigV2Ex.m_bytDevChan > m_Index + 1)
                {
                    m_Index += 1 ;
                }
                else
                {
                    m_Index = 0;
                }
                VideoPlay(tagDeviceProbeConfigV2Ex, m_Index);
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

        /// <summary>
        /// 一次性登录
        /// </summary>
        public int P2P_UserLoginOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            return Locator.VideoOneView.P2P_UserLoginOne(tagDeviceProbeConfigV2Exp);
        }

        /// <summary>
        /// 开始播放
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp">需播放的视频主码流配置结构体</param>
        /// <param name="Index">视频的通道</param>
        /// <returns>是否播放成功</returns>
        public int VideoPlay(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Index)
        {
            // Stays -1 when DevType is neither 0 nor 2, or when the open call throws.
            int Outvalue = -1;
            try
            {
                if (tagDeviceProbeConfigV2Ex == null)
                {
                    tagDeviceProbeConfigV2Ex = tagDeviceProbeConfigV2Exp;
                }
                m_Index = Index;
                if (Locator.Main.DevType==0)
                {
                    //任意视频通道播放
                    Outvalue = Locator.VideoOneView.StreamsOpen(tagDeviceProbeConfigV2Exp, Index);
                }
                else if (Locator.Main.DevType == 2)
                {
                    Outvalue = Locator.VideoOneView.OpenStreamP2P(tagDeviceProbeConfigV2Exp, Index);
                }
            }
            catch { }
            return Outvalue;
        }

        /// <summary>
        /// 视频播放退出
        /// </summary>
        private void VideoStop()
        {
            // Other DevType values stop nothing, just as VideoPlay opens nothing for them.
            if (Locator.Main.DevType == 0)
            {
                Locator.VideoOneView.OnlyStopStream();
            }
            else if (Locator.Main.DevType == 2)
            {
                Locator.VideoOneView.P2P_UserLogOutOneStream();
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Right|| e.Key == Key.Space|| e.Key == Key.Down)
            {
                // btc_Video_Click never reads its sender or arguments, so passing null is enough
                // to reuse it.
                btc_Video_Click(null, null);
            }
        }
    }
}
