// Stand-in for the outside DrawToolsLib drawing library, written from its callers (008 PrintSetControl3 /
// PrintSetControlEx): the label designer's canvas. It places text, lines and images / QR codes / barcodes with
// the current tool, selects (Ctrl+click adds), moves and resizes them with the mouse, keeps undo/redo as
// snapshots, and saves/loads the XML template that ToolControls.GDIBMPHelper prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;

namespace DrawToolsLib
{
    /// <summary>SelectArrow and SelectObj both name the select tool.</summary>
    public enum ToolType
    {
        SelectArrow,
        SelectObj = SelectArrow,
        Text,
        Line,
        Image
    }

    public class DrawingCanvas : Canvas
    {
        private readonly List<GraphicsBase> graphics = new List<GraphicsBase>();
        private readonly List<List<GraphicsBase>> undo = new List<List<GraphicsBase>>();
        private readonly List<List<GraphicsBase>> redo = new List<List<GraphicsBase>>();
        private double zoom = 1;
        private GraphicsBase drawing, gripped;
        private bool moving, moved;
        private Point last;
        private TextBox editor;
        private GraphicsText edited;
        private ToolType tool;
        private double lineWidth = 1, textFontSize = 12;
        private string textFontFamilyName = "Arial";
        private FontWeight textFontWeight = FontWeights.Normal;

        /// <summary>Raised on selection with the selected object, or null when nothing is selected.</summary>
        public EventHandler SetImageEventHandler;
        /// <summary>Raised with the GraphicsImage that was double-clicked.</summary>
        public EventHandler SetImageDoubleEventHandler;
        /// <summary>Raised on selection with the selected object (or null).</summary>
        public EventHandler SetTextEventHandler;

        public ToolType Tool
        {
            get { return tool; }
            set
            {
                tool = value;
                Cursor = value == ToolType.SelectArrow ? null : Cursors.Cross;
            }
        }

        /// <summary>Screen scale; selection marks are drawn at 1/ActualScale so they keep their size.</summary>
        public double ActualScale { get; set; } = 1;
        public int Count => graphics.Count;
        /// <summary>DPI of the canvas units; saved in the template.</summary>
        public double FileDPI { get; set; } = 96;
        public bool IsDirty { get; private set; }
        public bool IsDoubleRow { get; set; }
        public Color ObjectColor { get; set; } = Colors.Black;
        public FontStyle TextFontStyle { get; set; }
        public FontStretch TextFontStretch { get; set; }
        /// <summary>Text the Text tool places; empty lets the user type it.</summary>
        public string fixedText { get; set; }
        /// <summary>Picture file, or QR code / barcode content, of the next image.</summary>
        public string imagePath { get; set; }
        /// <summary>What the next QR code / barcode shows on the canvas (null: a fixed image loads imagePath).</summary>
        public ImageSource imageSource { get; set; }
        public bool isFixed { get; set; }
        public bool isQRcode { get; set; }

        // The following settings apply to new objects and to the selected ones.
        public double LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Apply<GraphicsLine>(l => l.LineWidth != value, l => l.LineWidth = value); }
        }

        public double TextFontSize
        {
            get { return textFontSize; }
            set { textFontSize = value; Apply<GraphicsText>(t => t.TextFontSize != value, t => t.TextFontSize = value); }
        }

        public string TextFontFamilyName
        {
            get { return textFontFamilyName; }
            set { textFontFamilyName = value; Apply<GraphicsText>(t => t.TextFontFamilyName != value, t => t.TextFontFamilyName = value); }
        }

        public FontWeight TextFontWeight
        {
            get { return textFontWeight; }
            set { textFontWeight = value; Apply<GraphicsText>(t => t.TextFontWeight != value, t => t.TextFontWeight = value); }
        }

        private double W => double.IsNaN(Width) ? ActualWidth : Width;
        private double H => double.IsNaN(Height) ? ActualHeight : Height;

        private void Apply<T>(Func<T, bool> differs, Action<T> set) where T : GraphicsBase
        {
            List<T> targets = graphics.Where(g => g.IsSelected).OfType<T>().Where(differs).ToList();
            if (targets.Count == 0)
                return;
            Snapshot();
            foreach (T g in targets)
            {
                set(g);
                (g as GraphicsText)?.Fit();
            }
            Changed();
        }

        private void Snapshot()
        {
            undo.Add(graphics.Select(g => g.Clone()).ToList());
            redo.Clear();
        }

        private void Changed()
        {
            IsDirty = true;
            InvalidateVisual();
        }

        private void Selected(GraphicsBase g)
        {
            SetImageEventHandler?.Invoke(g, EventArgs.Empty);
            SetTextEventHandler?.Invoke(g, EventArgs.Empty);
        }

        private void Add(GraphicsBase g)
        {
            Snapshot();
            graphics.ForEach(x => x.IsSelected = false);
            g.IsSelected = true;
            graphics.Add(g);
            Changed();
            Selected(g);
        }

        /// <summary>1 left, 2 right, 3 top, 4 bottom: the selected objects line up on the outer edge of the
        /// selection, or a single selected object on the canvas edge.</summary>
        public void Alignmen(int n)
        {
            List<GraphicsBase> sel = graphics.Where(g => g.IsSelected).ToList();
            if (sel.Count == 0 || n < 1 || n > 4)
                return;
            Rect all = sel.Count == 1 ? new Rect(0, 0, W, H) : sel.Select(g => g.Bounds).Aggregate(Rect.Union);
            Snapshot();
            foreach (GraphicsBase g in sel)
            {
                Rect b = g.Bounds;
                if (n == 1) g.Move(all.Left - b.Left, 0);
                else if (n == 2) g.Move(all.Right - b.Right, 0);
                else if (n == 3) g.Move(0, all.Top - b.Top);
                else g.Move(0, all.Bottom - b.Bottom);
            }
            Changed();
        }

        public void Clear()
        {
            CommitEditor();
            graphics.Clear();
            undo.Clear();
            redo.Clear();
            IsDirty = false;
            InvalidateVisual();
        }

        /// <summary>Deletes the selected objects.</summary>
        public void Delete()
        {
            if (!graphics.Any(g => g.IsSelected))
                return;
            Snapshot();
            graphics.RemoveAll(g => g.IsSelected);
            Changed();
            Selected(null);
        }

        /// <summary>Draws the objects (no selection marks), e.g. for printing.</summary>
        public void Draw(DrawingContext dc)
        {
            foreach (GraphicsBase g in graphics)
                g.Draw(dc);
        }

        public void Load(string fileName)
        {
            SerializationHelper helper;
            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                helper = (SerializationHelper)new XmlSerializer(typeof(SerializationHelper)).Deserialize(stream);
            CommitEditor();
            graphics.Clear();
            undo.Clear();
            redo.Clear();
            zoom = 1;
            if (helper.Graphics != null)
                graphics.AddRange(helper.Graphics.Select(p => GraphicsBase.FromProperties(p, Path.GetDirectoryName(Path.GetFullPath(fileName)))));
            FileDPI = helper.FileDPI;
            Width = helper.CanvasW;
            Height = helper.CanvasH;
            IsDoubleRow = helper.IsDoubleRow;
            IsDirty = false;
            if (Clip != null)
                RefreshClip();
            InvalidateVisual();
        }

        /// <summary>Writes the template at zoom 1.</summary>
        public void Save(string fileName)
        {
            CommitEditor();
            var helper = new SerializationHelper
            {
                FileDPI = FileDPI,
                CanvasW = W / zoom,
                CanvasH = H / zoom,
                IsDoubleRow = IsDoubleRow,
                Graphics = graphics.Select(g =>
                {
                    GraphicsBase c = g.Clone();
                    c.Scale(1 / zoom);
                    return c.CreateProperties();
                }).ToArray()
            };
            using (Stream stream = new FileStream(fileName, FileMode.Create))
                new XmlSerializer(typeof(SerializationHelper)).Serialize(stream, helper);
            IsDirty = false;
        }

        public void Undo()
        {
            Restore(undo, redo);
        }

        public void Redo()
        {
            Restore(redo, undo);
        }

        private void Restore(List<List<GraphicsBase>> from, List<List<GraphicsBase>> to)
        {
            CommitEditor();
            if (from.Count == 0)
                return;
            to.Add(graphics.ToList());
            graphics.Clear();
            graphics.AddRange(from[from.Count - 1]);
            from.RemoveAt(from.Count - 1);
            Changed();
        }

        public void RefreshClip()
        {
            Clip = new RectangleGeometry(new Rect(0, 0, W, H));
        }

        public void RemoveClip()
        {
            Clip = null;
        }

        /// <summary>Scales the canvas, its objects and the text/line defaults to n times the template size.</summary>
        public void Zoom(double n)
        {
            CommitEditor();
            double f = n / zoom;
            zoom = n;
            Width = W * f;
            Height = H * f;
            lineWidth *= f;
            textFontSize *= f;
            foreach (GraphicsBase g in graphics.Concat(undo.Concat(redo).SelectMany(s => s)))
                g.Scale(f);
            if (Clip != null)
                RefreshClip();
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            Draw(dc);
            drawing?.Draw(dc);
            double s = 6 / ActualScale;
            var pen = new Pen(Brushes.DodgerBlue, 1 / ActualScale) { DashStyle = DashStyles.Dash };
            foreach (GraphicsBase g in graphics.Where(x => x.IsSelected))
            {
                dc.DrawRectangle(null, pen, g.Bounds);
                dc.DrawRectangle(Brushes.DodgerBlue, null, new Rect(g.Grip.X - s / 2, g.Grip.Y - s / 2, s, s));
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            CommitEditor();
            Point p = e.GetPosition(this);
            last = p;
            moved = false;
            switch (Tool)
            {
                case ToolType.Text:
                    var t = new GraphicsText
                    {
                        Left = p.X, Top = p.Y, Text = fixedText, ObjectColor = ObjectColor,
                        TextFontFamilyName = TextFontFamilyName, TextFontSize = TextFontSize, TextFontWeight = TextFontWeight,
                        TextFontStyle = TextFontStyle, TextFontStretch = TextFontStretch
                    };
                    t.Fit();
                    if (string.IsNullOrEmpty(fixedText))
                        BeginEdit(t);
                    else
                        Add(t);
                    Tool = ToolType.SelectArrow;
                    return;
                case ToolType.Line:
                    drawing = new GraphicsLine { Start = p, End = p, LineWidth = LineWidth, ObjectColor = ObjectColor };
                    break;
                case ToolType.Image:
                    drawing = new GraphicsImage
                    {
                        Left = p.X, Top = p.Y, Right = p.X, Bottom = p.Y, ObjectColor = ObjectColor,
                        _imagePath = imagePath, _isQRcode = isQRcode, isFixed = isFixed,
                        Source = imageSource ?? (isFixed ? GraphicsImage.LoadImage(imagePath) : null)
                    };
                    break;
                default:
                    gripped = graphics.LastOrDefault(g => g.IsSelected && (g.Grip - p).Length <= 6 / ActualScale);
                    if (gripped != null)
                        break;
                    GraphicsBase hit = graphics.LastOrDefault(g => g.Contains(p));
                    if (hit != null && e.ClickCount == 2)
                    {
                        if (hit is GraphicsText text)
                            BeginEdit(text);
                        else if (hit is GraphicsImage)
                            SetImageDoubleEventHandler?.Invoke(hit, EventArgs.Empty);
                        return;
                    }
                    if (Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
                    {
                        if (hit != null)
                            hit.IsSelected = !hit.IsSelected;
                    }
                    else if (hit == null || !hit.IsSelected)
                    {
                        graphics.ForEach(g => g.IsSelected = false);
                        if (hit != null)
                            hit.IsSelected = true;
                    }
                    moving = hit != null && hit.IsSelected;
                    Selected(moving ? hit : null);
                    InvalidateVisual();
                    break;
            }
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsMouseCaptured)
                return;
            Point p = e.GetPosition(this);
            if (drawing != null)
                drawing.MoveGrip(p);
            else if (gripped != null || moving)
            {
                if (!moved)
                {
                    Snapshot();
                    moved = true;
                }
                if (gripped != null)
                    gripped.MoveGrip(p);
                else
                    graphics.Where(g => g.IsSelected).ToList().ForEach(g => g.Move(p.X - last.X, p.Y - last.Y));
                IsDirty = true;
            }
            last = p;
            InvalidateVisual();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (drawing != null)
            {
                GraphicsBase g = drawing;
                drawing = null;
                if (g is GraphicsImage img && img.Bounds.Width < 4 && img.Bounds.Height < 4)
                {
                    // A click without a drag places a 10 mm square.
                    double d = FileDPI / 25.4 * 10 * zoom;
                    img.Right = img.Left + d;
                    img.Bottom = img.Top + d;
                }
                (g as GraphicsRectangleBase)?.Normalize();
                if (g.Bounds.Width + g.Bounds.Height >= 2)
                    Add(g);
                Tool = ToolType.SelectArrow;
            }
            (gripped as GraphicsRectangleBase)?.Normalize();
            gripped = null;
            moving = false;
            if (IsMouseCaptured)
                ReleaseMouseCapture();
            InvalidateVisual();
        }

        /// <summary>Opens a text box over the text; Enter or leaving it commits.</summary>
        private void BeginEdit(GraphicsText t)
        {
            edited = t;
            editor = new TextBox
            {
                Text = t.Text ?? "",
                MinWidth = 40,
                FontFamily = new FontFamily(t.TextFontFamilyName),
                FontSize = t.TextFontSize,
                FontWeight = t.TextFontWeight
            };
            SetLeft(editor, t.Left);
            SetTop(editor, t.Top);
            editor.KeyDown += (s, e) => { if (e.Key == Key.Enter) CommitEditor(); };
            editor.LostKeyboardFocus += (s, e) => CommitEditor();
            editor.Loaded += (s, e) => { ((TextBox)s).Focus(); ((TextBox)s).SelectAll(); };
            Children.Add(editor);
        }

        /// <summary>An emptied text is removed; a new one is added only once it has text.</summary>
        private void CommitEditor()
        {
            if (editor == null)
                return;
            TextBox box = editor;
            GraphicsText t = edited;
            editor = null;
            edited = null;
            Children.Remove(box);
            bool isNew = !graphics.Contains(t);
            if (box.Text == "")
            {
                if (!isNew)
                {
                    Snapshot();
                    graphics.Remove(t);
                    Changed();
                    Selected(null);
                }
                return;
            }
            if (isNew)
            {
                t.Text = box.Text;
                t.Fit();
                Add(t);
            }
            else if (box.Text != t.Text)
            {
                Snapshot();
                t.Text = box.Text;
                t.Fit();
                Changed();
            }
        }
    }
}
