// Stand-in for the chart controls of the outside LiveCharts.Wpf library, written from their callers
// (002 WorkOrderShowControl.xaml): a pie chart (one slice per series, its values summed) and a line chart
// (one polyline per series), both drawn plainly with a legend at the bottom when asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public enum LegendLocation
    {
        None,
        Bottom
    }

    public abstract class Series : FrameworkElement
    {
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(nameof(Values),
            typeof(IEnumerable), typeof(Series), new PropertyMetadata(null, OnValuesChanged));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title),
            typeof(string), typeof(Series), new PropertyMetadata(null, (d, e) => ((Series)d).Redraw()));

        internal Chart Chart;

        /// <summary>The points, e.g. a LiveCharts.ChartValues&lt;int&gt;; its changes redraw the chart.</summary>
        public IEnumerable Values
        {
            get { return (IEnumerable)GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        internal List<double> Points => Values == null ? new List<double>() : Values.Cast<object>().Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToList();

        private static void OnValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Series)d;
            if (e.OldValue is INotifyCollectionChanged o)
                o.CollectionChanged -= s.ValuesChanged;
            if (e.NewValue is INotifyCollectionChanged n)
                n.CollectionChanged += s.ValuesChanged;
            s.Redraw();
        }

        private void ValuesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Redraw();
        }

        /// <summary>Values may change off the UI thread, so the redraw goes through the chart's dispatcher.</summary>
        private void Redraw()
        {
            Chart chart = Chart;
            chart?.Dispatcher.BeginInvoke(new Action(chart.InvalidateVisual));
        }
    }

    public class PieSeries : Series
    {
    }

    public class LineSeries : Series
    {
    }

    public class Axis : FrameworkElement
    {
    }

    public class DefaultTooltip : UserControl
    {
    }

    public abstract class Chart : FrameworkElement
    {
        private static readonly Brush[] Palette = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.Goldenrod, Brushes.SeaGreen, Brushes.MediumPurple };

        public static readonly DependencyProperty LegendLocationProperty = DependencyProperty.Register(nameof(LegendLocation),
            typeof(LegendLocation), typeof(Chart), new FrameworkPropertyMetadata(LegendLocation.None, FrameworkPropertyMetadataOptions.AffectsRender));

        protected Chart()
        {
            Series.CollectionChanged += (s, e) =>
            {
                foreach (Series x in e.OldItems ?? new Series[0])
                {
                    x.Chart = null;
                    RemoveLogicalChild(x);
                }
                foreach (Series x in e.NewItems ?? new Series[0])
                {
                    x.Chart = this;
                    AddLogicalChild(x);
                }
                InvalidateVisual();
            };
        }

        public LegendLocation LegendLocation
        {
            get { return (LegendLocation)GetValue(LegendLocationProperty); }
            set { SetValue(LegendLocationProperty, value); }
        }

        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        /// <summary>The series are logical children, so bindings on them see the chart's DataContext.</summary>
        protected override IEnumerator LogicalChildren => Series.GetEnumerator();

        protected static Brush ColorOf(int i)
        {
            return Palette[i % Palette.Length];
        }

        protected static FormattedText Label(string text)
        {
            return new FormattedText(text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 11, Brushes.Black);
        }

        protected override void OnRender(DrawingContext dc)
        {
            var area = new Rect(0, 0, ActualWidth, ActualHeight);
            if (LegendLocation == LegendLocation.Bottom && Series.Count > 0 && area.Height > 20)
            {
                area.Height -= 20;
                double x = 4;
                for (int i = 0; i < Series.Count; i++)
                {
                    dc.DrawRectangle(ColorOf(i), null, new Rect(x, area.Bottom + 5, 10, 10));
                    FormattedText ft = Label(Series[i].Title);
                    dc.DrawText(ft, new Point(x + 14, area.Bottom + 3));
                    x += 24 + ft.Width;
                }
            }
            area.Inflate(-4, -4);
            if (area.Width > 0 && area.Height > 0)
                Plot(dc, area);
        }

        protected abstract void Plot(DrawingContext dc, Rect area);
    }

    public class PieChart : Chart
    {
        protected override void Plot(DrawingContext dc, Rect area)
        {
            double[] sums = Series.Select(s => Math.Max(0, s.Points.Sum())).ToArray();
            double total = sums.Sum();
            var c = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
            double r = Math.Min(area.Width, area.Height) / 2;
            if (total <= 0)
            {
                dc.DrawEllipse(null, new Pen(Brushes.LightGray, 1), c, r, r);
                return;
            }
            double start = -90;
            for (int i = 0; i < sums.Length; i++)
            {
                double sweep = sums[i] / total * 360;
                if (sweep >= 359.99)
                    dc.DrawEllipse(ColorOf(i), null, c, r, r);
                else if (sweep > 0)
                {
                    var g = new StreamGeometry();
                    using (StreamGeometryContext ctx = g.Open())
                    {
                        ctx.BeginFigure(c, true, true);
                        ctx.LineTo(At(c, r, start), true, false);
                        ctx.ArcTo(At(c, r, start + sweep), new Size(r, r), 0, sweep > 180, SweepDirection.Clockwise, true, false);
                    }
                    dc.DrawGeometry(ColorOf(i), new Pen(Brushes.White, 1), g);
                }
                start += sweep;
            }
        }

        private static Point At(Point c, double r, double degrees)
        {
            double a = degrees * Math.PI / 180;
            return new Point(c.X + r * Math.Cos(a), c.Y + r * Math.Sin(a));
        }
    }

    public class CartesianChart : Chart
    {
        public ObservableCollection<Axis> AxisY { get; } = new ObservableCollection<Axis>();

        public UserControl DataTooltip { get; set; }

        /// <summary>Y from 0 to the largest value (labelled), points spread evenly along X.</summary>
        protected override void Plot(DrawingContext dc, Rect area)
        {
            List<List<double>> lines = Series.Select(s => s.Points).ToList();
            double max = Math.Max(1, lines.SelectMany(l => l).DefaultIfEmpty(0).Max());
            int n = lines.Select(l => l.Count).DefaultIfEmpty(0).Max();
            FormattedText top = Label(max.ToString(CultureInfo.CurrentCulture));
            area = new Rect(area.Left + top.Width + 4, area.Top + top.Height / 2, Math.Max(1, area.Width - top.Width - 4), Math.Max(1, area.Height - top.Height / 2));
            dc.DrawText(top, new Point(area.Left - top.Width - 4, area.Top - top.Height / 2));
            var axis = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axis, area.TopLeft, area.BottomLeft);
            dc.DrawLine(axis, area.BottomLeft, area.BottomRight);
            for (int i = 0; i < lines.Count; i++)
            {
                List<Point> pts = lines[i].Select((v, k) => new Point(
                    n > 1 ? area.Left + k * area.Width / (n - 1) : area.Left + area.Width / 2,
                    area.Bottom - Math.Max(0, v) / max * area.Height)).ToList();
                var pen = new Pen(ColorOf(i), 2);
                for (int k = 1; k < pts.Count; k++)
                    dc.DrawLine(pen, pts[k - 1], pts[k]);
                foreach (Point p in pts)
                    dc.DrawEllipse(ColorOf(i), null, p, 3, 3);
            }
        }
    }
}
