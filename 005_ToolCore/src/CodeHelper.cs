using System.Drawing;
using System.IO;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace ToolCore
{
    /// <summary>
    /// QR code and barcode images for labels; callers scale them when drawing.
    /// </summary>
    public static class CodeHelper
    {
        public static Bitmap CreateCode_Simple(string content)
        {
            return CreateCode_Simple(content, "");
        }

        /// <summary>
        /// QR code; logo (an image file, may be "") is drawn in the middle, a fifth of the width.
        /// </summary>
        public static Bitmap CreateCode_Simple(string content, string logo)
        {
            bool hasLogo = !string.IsNullOrEmpty(logo) && File.Exists(logo);
            QrCodeEncodingOptions options = new QrCodeEncodingOptions
            {
                Width = 300,
                Height = 300,
                Margin = 1,
                CharacterSet = "UTF-8",
                ErrorCorrection = hasLogo ? ErrorCorrectionLevel.H : ErrorCorrectionLevel.M
            };
            BarcodeWriter writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = options };
            Bitmap bitmap = writer.Write(content);
            if (hasLogo)
            {
                using (Image image = Image.FromFile(logo))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    int size = bitmap.Width / 5;
                    g.DrawImage(image, (bitmap.Width - size) / 2, (bitmap.Height - size) / 2, size, size);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// CODE_128 barcode without the human-readable line.
        /// </summary>
        public static Bitmap GeneratorBar(string content)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 100, Margin = 0, PureBarcode = true }
            };
            return writer.Write(content);
        }
    }
}
