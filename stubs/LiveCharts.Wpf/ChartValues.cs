// Stand-in for LiveCharts.ChartValues<T> of the outside LiveCharts library, written from its callers:
// the values of one chart series, an observable collection the charts redraw from.
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public class ChartValues<T> : ObservableCollection<T>
    {
    }
}
