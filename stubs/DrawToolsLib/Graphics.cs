// Stand-in for the outside DrawToolsLib drawing library, written from its callers: the objects a DrawingCanvas
// holds (text, line, image / QR code / barcode), each drawing itself and turning into its template properties.
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DrawToolsLib
{
    public abstract class GraphicsBase
    {
        internal bool IsSelected;
        internal Color ObjectColor = Colors.Black;

        internal abstract Rect Bounds { get; }
        /// <summary>The handle that is dragged to resize: bottom-right corner, or the end of a line.</summary>
        internal abstract Point Grip { get; }
        internal abstract void MoveGrip(Point p);
        internal abstract void Move(double dx, double dy);
        internal abstract void Scale(double f);
        internal abstract void Draw(DrawingContext dc);
        internal abstract PropertiesGraphicsBase CreateProperties();

        internal virtual bool Contains(Point p)
        {
            Rect r = Bounds;
            r.Inflate(3, 3);
            return r.Contains(p);
        }

        internal GraphicsBase Clone()
        {
            return (GraphicsBase)MemberwiseClone();
        }

        /// <summary>dir: the template's folder, where a fixed picture's file name is looked up.</summary>
        internal static GraphicsBase FromProperties(PropertiesGraphicsBase p, string dir)
        {
            GraphicsBase g;
            if (p is PropertiesGraphicsLine l)
                return new GraphicsLine { Start = new Point(l.Start.X, l.Start.Y), End = new Point(l.End.X, l.End.Y), LineWidth = l.LineWidth };
            if (p is PropertiesGraphicsText t)
                g = new GraphicsText
                {
                    Text = t.Text,
                    TextFontFamilyName = t.TextFontFamilyName,
                    TextFontSize = t.TextFontSize,
                    TextFontWeight = t.TextFontWeight == "Bold" ? FontWeights.Bold : FontWeights.Normal
                };
            else
            {
                var i = (PropertiesGraphicsImage)p;
                g = new GraphicsImage { _imagePath = i.ImagePath, _isQRcode = i.IsQRcode, _isTIME = i.IsTIME, isFixed = i.IsFixed, Source = i.IsFixed ? GraphicsImage.LoadImage(Path.Combine(dir, i.ImagePath ?? "")) : null };
            }
            var r = (GraphicsRectangleBase)g;
            r.Left = p.Left; r.Top = p.Top; r.Right = p.Right; r.Bottom = p.Bottom;
            return g;
        }
    }

    public abstract class GraphicsRectangleBase : GraphicsBase
    {
        internal double Left, Top, Right, Bottom;

        public virtual bool IsQR => false;

        internal override Rect Bounds => new Rect(new Point(Left, Top), new Point(Right, Bottom));
        internal override Point Grip => new Point(Right, Bottom);

        internal override void MoveGrip(Point p)
        {
            Right = p.X;
            Bottom = p.Y;
        }

        /// <summary>Puts Left/Top back on the smaller side after a drag in any direction.</summary>
        internal void Normalize()
        {
            Rect r = Bounds;
            Left = r.Left; Top = r.Top; Right = r.Right; Bottom = r.Bottom;
        }

        internal override void Move(double dx, double dy)
        {
            Left += dx; Right += dx; Top += dy; Bottom += dy;
        }

        internal override void Scale(double f)
        {
            Left *= f; Top *= f; Right *= f; Bottom *= f;
        }

        protected T Fill<T>(T p) where T : PropertiesGraphicsBase
        {
            p.Left = Left; p.Top = Top; p.Right = Right; p.Bottom = Bottom;
            return p;
        }
    }

    public class GraphicsText : GraphicsRectangleBase
    {
        internal string Text;
        internal FontStyle TextFontStyle;
        internal FontStretch TextFontStretch;

        public string TextFontFamilyName { get; internal set; }
        public double TextFontSize { get; internal set; }
        public FontWeight TextFontWeight { get; internal set; }

        private FormattedText Format()
        {
            var typeface = new Typeface(new FontFamily(TextFontFamilyName), TextFontStyle, TextFontWeight, TextFontStretch);
            return new FormattedText(Text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, TextFontSize, new SolidColorBrush(ObjectColor));
        }

        /// <summary>Sizes the box to the text, with room for the wider GDI+ layout used when printing.</summary>
        internal void Fit()
        {
            FormattedText ft = Format();
            Right = Left + ft.WidthIncludingTrailingWhitespace + TextFontSize / 2;
            Bottom = Top + ft.Height + TextFontSize / 5;
        }

        internal override void Scale(double f)
        {
            base.Scale(f);
            TextFontSize *= f;
        }

        internal override void Draw(DrawingContext dc)
        {
            FormattedText ft = Format();
            ft.MaxTextWidth = Math.Max(1, Right - Left);
            dc.DrawText(ft, new Point(Left, Top));
        }

        internal override PropertiesGraphicsBase CreateProperties()
        {
            return Fill(new PropertiesGraphicsText
            {
                Text = Text,
                TextFontFamilyName = TextFontFamilyName,
                TextFontSize = TextFontSize,
                TextFontWeight = TextFontWeight == FontWeights.Bold ? "Bold" : "Normal"
            });
        }
    }

    /// <summary>A fixed picture (file), or a QR code / barcode whose content is _imagePath.</summary>
    public class GraphicsImage : GraphicsRectangleBase
    {
        public string _imagePath;
        public bool _isQRcode;
        public bool _isTIME;
        public bool isFixed;
        internal ImageSource Source;

        public override bool IsQR => _isQRcode;

        internal static ImageSource LoadImage(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return null;
                var b = new BitmapImage();
                b.BeginInit();
                b.CacheOption = BitmapCacheOption.OnLoad;
                b.UriSource = new Uri(Path.GetFullPath(path));
                b.EndInit();
                return b;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Same placement as the printed label: QR codes square on the shorter side, fixed
        /// pictures at the box height with their own aspect ratio, barcodes stretched.</summary>
        internal override void Draw(DrawingContext dc)
        {
            Rect r = Bounds;
            if (_isQRcode)
                r.Width = r.Height = Math.Min(r.Width, r.Height);
            else if (isFixed && Source != null && Source.Height > 0)
                r.Width = r.Height * Source.Width / Source.Height;
            if (Source != null)
            {
                dc.DrawImage(Source, r);
                return;
            }
            dc.DrawRectangle(null, new Pen(Brushes.Gray, 1), r);
            string label = (isFixed ? "IMG " : _isQRcode ? "QR " : "BAR ") + _imagePath;
            var ft = new FormattedText(label, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Arial"), 10, Brushes.Gray);
            ft.MaxTextWidth = Math.Max(1, r.Width);
            ft.MaxTextHeight = Math.Max(1, r.Height);
            dc.DrawText(ft, r.TopLeft);
        }

        /// <summary>A fixed picture is handed over by its file name: the printer (GDIBMPHelper) looks
        /// it up in the work order's folders (INI.GetnewDetectDirOperate), where the designer copies it.</summary>
        internal override PropertiesGraphicsBase CreateProperties()
        {
            return Fill(new PropertiesGraphicsImage { ImagePath = isFixed ? Path.GetFileName(_imagePath) : _imagePath, IsQRcode = _isQRcode, IsTIME = _isTIME, IsFixed = isFixed });
        }
    }

    internal class GraphicsLine : GraphicsBase
    {
        internal Point Start, End;
        internal double LineWidth;

        internal override Rect Bounds => new Rect(Start, End);
        internal override Point Grip => End;

        internal override void MoveGrip(Point p)
        {
            End = p;
        }

        internal override bool Contains(Point p)
        {
            Vector d = End - Start;
            double t = d.LengthSquared > 0 ? Math.Max(0, Math.Min(1, Vector.Multiply(p - Start, d) / d.LengthSquared)) : 0;
            return (p - (Start + t * d)).Length <= Math.Max(LineWidth / 2, 3);
        }

        internal override void Move(double dx, double dy)
        {
            Start.Offset(dx, dy);
            End.Offset(dx, dy);
        }

        internal override void Scale(double f)
        {
            Start = new Point(Start.X * f, Start.Y * f);
            End = new Point(End.X * f, End.Y * f);
            LineWidth *= f;
        }

        internal override void Draw(DrawingContext dc)
        {
            dc.DrawLine(new Pen(new SolidColorBrush(ObjectColor), LineWidth), Start, End);
        }

        internal override PropertiesGraphicsBase CreateProperties()
        {
            Rect r = Bounds;
            return new PropertiesGraphicsLine
            {
                Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom,
                Start = new System.Drawing.PointF((float)Start.X, (float)Start.Y),
                End = new System.Drawing.PointF((float)End.X, (float)End.Y),
                LineWidth = LineWidth
            };
        }
    }
}
