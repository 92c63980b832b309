using System;
using System.Windows;
using System.Windows.Threading;
using ToolModels;

namespace ToolControls
{
    /// <summary>
    /// Countdowns (in seconds) the view models pass to their toasts.
    /// RESET: a factory reset, the same 20 s other reset calls pass. Restart: a device restart; the
    /// restart loop waits 2 s and then polls up to 50 times every 0.5 s, so about 30 s.
    /// </summary>
    public enum EnumToast
    {
        RESET = 20,
        Restart = 30,
    }

    /// <summary>
    /// A small top-most notice showing a test item and a countdown. It closes itself when the
    /// countdown reaches 0, or earlier through CloseWin, which may be called from any thread.
    /// </summary>
    public partial class Toast : Window
    {
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        private int seconds;
        private bool isClosed = false;

        public Toast(TestitemModel testitemModel, int seconds)
        {
            InitializeComponent();
            this.tbMsg.Text = string.IsNullOrEmpty(testitemModel.Name) ? testitemModel.NO : testitemModel.Name;
            this.seconds = seconds;
            this.tbTime.Text = seconds.ToString();
            timer.Tick += Timer_Tick;
            this.Closed += (s, e) => { isClosed = true; timer.Stop(); };
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            seconds--;
            this.tbTime.Text = seconds.ToString();
            if (seconds <= 0)
            {
                this.Close();
            }
        }

        public void CloseWin()
        {
            this.Dispatcher.Invoke(() =>
            {
                if (!isClosed)
                {
                    this.Close();
                }
            });
        }
    }
}
