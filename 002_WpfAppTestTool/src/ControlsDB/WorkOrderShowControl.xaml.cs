/*
 * Keeps the shared QueryDIDView view model in step with this control: becoming visible restarts
 * its probe timer and reloads data, while hiding stops the timer. A date radio button sets
 * DateType and reloads the day and user data. The checkbox sets Isgroupstr.
 */
#pragma warning disable CS1591

namespace WpfAppTestTool.ControlsDB
{
    using LiveCharts.Wpf;
    using System.Windows;
    using System.Windows.Controls;
    using ToolViewModels.ViewModel;

    public partial class WorkOrderShowControl : System.Windows.Controls.UserControl
    {
        private ViewModelLocator Locator
        {
            // Looks up the application resource on every access, so each call reaches the current
            // locator.
            get { return Application.Current.FindResource("Locator") as ViewModelLocator; }
        }

        /// <summary>
        /// 第一次加载控件
        /// </summary>
        private bool _isFirstRadioChecked = true;

        public WorkOrderShowControl()
        {
            InitializeComponent();
        }
        private void UserControl_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                // Reset runs before the loads, so the timer restarts on each show.
                Locator.QueryDIDView.StartProbeTimerReset();
                Locator.QueryDIDView.GetTaday();
                Locator.QueryDIDView.GetDataFDay();
                Locator.QueryDIDView.GetDataFUser();
            }
            else
            {
                Locator.QueryDIDView.StopSDeviceProbeTimer();
            }
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The first Checked event, raised during loading, is skipped so it triggers no second
            // reload.
            if (_isFirstRadioChecked)
            {
                _isFirstRadioChecked = false;
                return;
            }
            if (this.Visibility == Visibility.Visible && Locator.QueryDIDView != null)
            {
                RadioButton rbn = sender as RadioButton;
                int dateType = 0;
                // A Tag that is not a number leaves dateType at 0.
                int.TryParse(rbn.Tag.ToString(), out dateType);
                Locator.QueryDIDView.DateType = dateType;
                Locator.QueryDIDView.GetDataFDay();
                Locator.QueryDIDView.GetDataFUser();
            }
        }
        private void cb_DID_Checked(object sender, RoutedEventArgs e)
        {
            if (cb_DID.IsChecked == true)
            {
                Locator.QueryDIDView.Isgroupstr = "did";
            }
            else
            {
                Locator.QueryDIDView.Isgroupstr = "";
            }
        }
    }
}

#pragma warning restore CS1591
