using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace ToolControls
{
    /// <summary>
    /// The default printer's resolution and page, read through System.Drawing.Printing.
    /// </summary>
    public static class LocalPrinter
    {
        /// <summary>
        /// Horizontal resolution in dots per inch. A printer that reports only a quality level
        /// (draft, low, …) gives a negative number; GDIBMPHelper then renders at 600.
        /// </summary>
        public static double DefaultPrinterDPI
        {
            get { return new PrinterSettings().DefaultPageSettings.PrinterResolution.X; }
        }

        /// <summary>
        /// The printable area of the default page, in hundredths of an inch.
        /// </summary>
        public static RectangleF DefaultPrinterSize
        {
            get { return new PrinterSettings().DefaultPageSettings.PrintableArea; }
        }
    }

    /// <summary>
    /// The second print path (INI WinActivation/printing2 = "1", or when the WPF path fails): prints
    /// a bitmap rendered at the printer's resolution on the default printer through GDI+, at its
    /// true size and with high-quality scaling.
    /// </summary>
    public static class CHighQualityPrinting
    {
        public static void PrintImage(Bitmap bitmap)
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = "labelFile";
                document.PrintPage += (sender, e) =>
                {
                    float dpi = e.PageSettings.PrinterResolution.X;
                    if (dpi < 10)
                    {
                        dpi = 600;
                    }
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    // Graphics units are 1/100 inch, so a pixel of the bitmap is 100 / dpi units.
                    e.Graphics.DrawImage(bitmap, new RectangleF(0, 0, bitmap.Width * 100f / dpi, bitmap.Height * 100f / dpi));
                    e.HasMorePages = false;
                };
                document.Print();
            }
        }
    }
}
