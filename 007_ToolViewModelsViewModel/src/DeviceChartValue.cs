/*
 * Holds three integer series for a LiveCharts chart, each exposed as a bindable property that
 * raises change notification through MvvmLight's Set when the collection is replaced. The
 * constructor seeds every series with one zero value.
 */
using GalaSoft.MvvmLight;

namespace ToolViewModels.ViewModel
{
    public class DeviceChartValue:ViewModelBase
    {
        #region   设备不在线
        LiveCharts.ChartValues<int>
            deviceFailCount;
        public LiveCharts.ChartValues<int> DeviceFailCount
        {
            get => deviceFailCount;
            set
            {
                // Set raises PropertyChanged only when the new collection differs from the stored
                // one; adding or editing items in the existing collection does not pass through
                // here.
                Set(nameof(DeviceFailCount), ref deviceFailCount, value);
            }
        }
        #endregion

        public DeviceChartValue()
        {
            // Fields are assigned directly, so construction raises no notifications; each series
            // starts as a single 0 rather than empty.
            deviceFailCount = new LiveCharts.ChartValues<int>()
            {
                0
            };

            deviceCloudCount = new LiveCharts.ChartValues<int>()
            {
                0
            };

            deviceCloudFailCount = new LiveCharts.ChartValues<int>()
            {
                0
            };
        }

        #region   设备已接入
        LiveCharts.ChartValues<int>
            deviceCloudCount;
        public LiveCharts.ChartValues<int> DeviceCloudCount
        {
            get => deviceCloudCount;
            set
            {
                Set(nameof(DeviceCloudCount), ref deviceCloudCount, value);
            }
        }
        #endregion

        #region   设备已接入不在线
        LiveCharts.ChartValues<int>
            deviceCloudFailCount;
        public LiveCharts.ChartValues<int> DeviceCloudFailCount
        {
            get => deviceCloudFailCount;
            set
            {
                Set(nameof(DeviceCloudFailCount), ref deviceCloudFailCount, value);
            }
        }
        #endregion
    }
}
