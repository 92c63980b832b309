// Stand-in for the outside DrawToolsLib drawing library, written from its callers: the label template that
// DrawingCanvas.Save/Load write and read and that ToolControls.GDIBMPHelper reads with XmlSerializer.
// Plain types only (no WPF), so the template can be read where WPF is absent.
using System.Drawing;
using System.Xml.Serialization;

namespace DrawToolsLib
{
    public class SerializationHelper
    {
        [XmlArrayItem(typeof(PropertiesGraphicsText))]
        [XmlArrayItem(typeof(PropertiesGraphicsLine))]
        [XmlArrayItem(typeof(PropertiesGraphicsImage))]
        public PropertiesGraphicsBase[] Graphics;
        public double FileDPI;
        public double CanvasW;
        public double CanvasH;
        public bool IsDoubleRow;
    }

    /// <summary>Bounds in canvas units (pixels at FileDPI).</summary>
    public abstract class PropertiesGraphicsBase
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }

    public class PropertiesGraphicsText : PropertiesGraphicsBase
    {
        public string Text;
        public string TextFontFamilyName;
        public double TextFontSize;
        /// <summary>"Bold" or "Normal".</summary>
        public string TextFontWeight;
    }

    public class PropertiesGraphicsLine : PropertiesGraphicsBase
    {
        public PointF Start;
        public PointF End;
        public double LineWidth;
    }

    public class PropertiesGraphicsImage : PropertiesGraphicsBase
    {
        public string ImagePath;
        public bool IsQRcode;
        public bool IsTIME;
        public bool IsFixed;
    }
}
