/*
 * Renders a string as black text on white, converts it to a 1-bit-per-pixel BMP and writes it into
 * the INI.newDetectDirTemp folder. CreateBMP sizes a canvas from the GetSizeEx character cell. It
 * draws once so that GetBestFitFont can shrink the font and report the text's measured width,
 * narrows the canvas to that width, and then draws again on a fresh bitmap of the final size.
 * BMPTo2B thresholds that bitmap into packed rows, prepends a 62-byte header with a white/black
 * palette, and saves the result under a clock-based name. The caller gets the bare file name, an
 * empty string if the write failed, or null if drawing threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ToolCore
{
    public class BMPFile
    {

      

        /// <summary>
        /// The starting width is the byte count of str in Encoding.Default times the cell width, so
        /// multi-byte characters get wider room. Any exception is swallowed and leaves the result
        /// null.
        /// </summary>
        public static string CreateBMP(string str,int FontSize=3)
        {
            string IMG_FILE = null;
            try
            {
                //取得合适的字体大小

                Size s = GetSizeEx(FontSize);//(6, 12);
                int WidthPx = Encoding.Default.GetByteCount(str) * s.Width;
                int HeightPx = s.Height;

                int FontH = s.Height;

                // The width is kept a multiple of 8 so each row packs into whole bytes, and an
                // already aligned width still gets half the cell height of blank margin. For
                // example, at FontSize 3 with 3 bytes, 24 is aligned, so 8 is added to give 32. At
                // FontSize 1 with 3 bytes, 18 rounds up to 24.
                if (WidthPx % 8 != 0)
                {
                    WidthPx = WidthPx + 8 - WidthPx % 8;
                }
                else
                {
                    //补个空白
                    WidthPx += FontH/2;
                    if (WidthPx % 8 != 0)
                        WidthPx = WidthPx + 8 - WidthPx % 8;
                }
                // The height is rounded up to a multiple of 16, so the 12- and 14-pixel cells
                // become 16 rows and the 20- and 24-pixel cells become 32.
                if(HeightPx % 16 != 0)
                {
                    HeightPx = HeightPx + 16 - HeightPx % 16;
                }

                Bitmap img = new Bitmap(WidthPx, HeightPx);
                if (img != null)
                {
                    Graphics g = Graphics.FromImage(img);
                    if (g != null)
                    {

                    
                    // Set up the graphics.
                    g.Clear(Color.White);
                    // Choose a font.
                    Font try_font = new Font("SimSun-ExtB", FontH);
                    // The first pass is drawn to learn the width GetBestFitFont measured when
                    // fitting the text within WidthPx - 4 and the cell height.
                    float newWidth = -1;
                    Font font = GetBestFitFont(g, str, try_font, WidthPx - 4,FontH,out newWidth);

                        //控制精度
                        int fittedWidth = (int)(newWidth + 1);

                        // The measured width plus one is aligned the same way as WidthPx, and the
                        // canvas is only narrowed to it, never widened.
                        if (fittedWidth % 8 != 0)
                        {
                            fittedWidth = fittedWidth + 8 - fittedWidth % 8;
                        }
                        else
                        {
                            //补个空白
                            fittedWidth += FontH/2;
                            if (fittedWidth % 8 != 0)
                                fittedWidth = fittedWidth + 8 - fittedWidth % 8;
                        }
                        
                        if (WidthPx > fittedWidth)
                        {
                            WidthPx = fittedWidth;
                        }

                        // textTop centres the cell vertically. At FontSize 1, HeightPx is 16 and
                        // FontH is 12, so textTop is 2 and FontH becomes 14. The enlarged FontH
                        // carries into the second pass.
                        int textTop = 1;
                        if (HeightPx > FontH)
                        {
                            textTop = (HeightPx - FontH) / 2;
                            FontH += textTop;
                        }

                    // Create a rectangle for drawing.
                    RectangleF rect = new RectangleF(0, textTop, WidthPx, FontH);

                    // Draw the text.
                    g.DrawString(str, font, Brushes.Black, rect);

                    g.Dispose();
                    }
                }

                Bitmap outputimg = new Bitmap(WidthPx, HeightPx);
                if (outputimg != null)
                {
                    Graphics og = Graphics.FromImage(outputimg);
                    if (og != null)
                    {
                        // Set up the graphics.
                        og.Clear(Color.White);
                        // Choose a font.
                        Font try_font2 = new Font("SimSun-ExtB", FontH);
                        // The second font starts from the FontH the first pass left behind. In the
                        // FontSize 1 example it starts at 14, textTop becomes 1, and FontH becomes
                        // 15.
                        float newWidth2 = -1;
                        Font font = GetBestFitFont(og, str, try_font2, WidthPx - 4,FontH,out newWidth2);

                        int textTop = 1;
                        if (HeightPx > FontH)
                        {
                            textTop = (HeightPx - FontH) / 2;
                            FontH += textTop;
                        }

                        // Create a rectangle for drawing.
                        RectangleF rect = new RectangleF(0, textTop, WidthPx, FontH);

                        // Draw the text.
                        og.DrawString(str, font, Brushes.Black, rect);                    
                        og.Dispose();
                    }

                    // Only this second bitmap, drawn at the narrowed width, is converted and
                    // saved.
                    IMG_FILE = BMPTo2B(outputimg, str);
              
                }

            }
            catch (System.Exception)
            {

            }
            return IMG_FILE;
        }

        /// <summary>
        /// Maps a size level to a character cell in pixels (width × height). Levels 1 to 5 give
        /// 6×12 up to 12×24, and any other value falls back to 8×16.
        /// </summary>
        public static Size GetSizeEx(int FontSize=3)
        {
            Size size = new Size(8, 16);
            switch (FontSize)
            {
                case 1:
                    size = new Size(6, 12);
                    break;
                case 2:
                    size = new Size(7, 14);
                    break;
                case 3:
                    size = new Size(8, 16);
                    break;
                case 4:
                    size = new Size(10, 20);
                    break;
                case 5:
                    size = new Size(12, 24);
                    break;
            }

            return size;
        }
        /// <summary>
        /// Shrinks the font half a point at a time, keeping the same family, style and unit. It
        /// stops once the text measures under maxWidth + 1 wide and no taller than maxN, or once
        /// the size reaches 1. newWidth holds the last measured width, or stays -1 if the starting
        /// font already fit.
        /// </summary>
        private static Font GetBestFitFont(Graphics g, string text,
Font baseFont,int maxWidth,int maxN, out float newWidth)
        {
            Font fnt = baseFont;
            SizeF size = g.MeasureString(text, fnt);
            newWidth = -1;

            // A limit of 16 is tightened to 15, so text in the default 16-pixel cell must measure
            // at most 15 high.
            if(maxN==16)
            {
                maxN = 15;

            }
            while (
                (size.Width >= (maxWidth + 1) ||
                size.Height > maxN) &&
                fnt.Size > 1)
            {
                fnt = new Font(fnt.FontFamily,
                    fnt.SizeInPoints - 0.5f, fnt.Style, fnt.Unit);
                size = g.MeasureString(text, fnt);
                newWidth = size.Width;

            }

            return fnt;
        }

        /// <summary>
        /// Packs pixels 8 per byte with the leftmost pixel in the most significant bit, row by row
        /// from the top. Bits past the right edge stay 0, which the palette maps to white.
        /// </summary>
        private static string BMPTo2B(Bitmap inputImage,string strF)
        {
            Bitmap bmp = inputImage;
            List<byte> content = new List<byte>();
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width; j += 8)
                {
                    byte pbyte = 0;
                    for (int k = 0; k < 8; k++)
                    {
                        //超出宽度填充为空白/
                        if (j + k >= bmp.Width)
                        {
                            break;
                        }

                        Color piexlColor = bmp.GetPixel(j + k, i);

                        // Luminance uses the weights 0.3, 0.59 and 0.11. A pixel below the
                        // threshold becomes bit 1 (black). Bitmaps under 16 rows use 220, so more
                        // grey edge pixels count as dark.
                        double val = (piexlColor.R * 0.3 + piexlColor.G * 0.59 + piexlColor.B * 0.11);

                        int darkThreshold = 200;
                        if (bmp.Height < 16)
                        {
                            darkThreshold = 220;
                        }

                            byte bit = (byte)(val < darkThreshold ? 1 : 0); //图像二值化

                        pbyte |= (byte)(bit << (7 - k % 8));
                    }

                    content.Add(pbyte);

                }

                // Each row must end on a 4-byte boundary. Because every earlier row is already
                // padded, the running total modulo 4 equals this row's length modulo 4. A 24-pixel
                // row (3 bytes) gets 1 zero byte, while a 32-pixel row gets none.
                int n = 4 - content.Count % 4; //图片的一行数据 要按4字节的倍数数

                if (n == 4)
                {
                    n = 0;
                }

                for (int m = 0; m < n; ++m)
                {
                    byte pbyte = 0;
                    content.Add(pbyte);
                }
            }

            int imageDataLen = content.Count;
            //创建一个byte数组，用于装载BMP文件的最终数据
            byte[] bmpDataArray = new byte[62]; //图片要处理成二色图，才能用于打印机，
            // The 14-byte file header, the 40-byte info header and two 4-byte palette entries make
            // 62 bytes, which is also the pixel data offset stored at byte 10. BitConverter gives
            // the little-endian order BMP expects on x86/x64.
            bmpDataArray[0] = 0x42;//B
            bmpDataArray[1] = 0x4D;//M
            byte[] fileLenArray = BitConverter.GetBytes(imageDataLen);
            Buffer.BlockCopy(fileLenArray, 0, bmpDataArray, 2, fileLenArray.Length);

            byte[] headlen = BitConverter.GetBytes(62);
            Buffer.BlockCopy(headlen, 0, bmpDataArray, 10, headlen.Length);

            byte[] infoHeaderSizeBytes = BitConverter.GetBytes(40);
            Buffer.BlockCopy(infoHeaderSizeBytes, 0, bmpDataArray, 14, infoHeaderSizeBytes.Length);

            byte[] WidthArray = BitConverter.GetBytes(bmp.Width);
            Buffer.BlockCopy(WidthArray, 0, bmpDataArray, 18, WidthArray.Length);

            // A negative height marks the rows as top-down, matching the order in which the loop
            // emitted them.
            byte[] HeightArray = BitConverter.GetBytes(-bmp.Height);
            Buffer.BlockCopy(HeightArray, 0, bmpDataArray, 22, HeightArray.Length);

            byte[] MCounterArray = new byte[] { 0x01, 0x00 };//必须是1
            Buffer.BlockCopy(MCounterArray, 0, bmpDataArray, 26, MCounterArray.Length);

            byte[] bitCountBytes = new byte[] { 0x01, 0x00 };//必须是1
            Buffer.BlockCopy(bitCountBytes, 0, bmpDataArray, 28, bitCountBytes.Length);

            // Compression 0 means uncompressed rows, and 3780 pixels per metre is about 96 DPI.
            byte[] compressionBytes = BitConverter.GetBytes(0);
            Buffer.BlockCopy(compressionBytes, 0, bmpDataArray, 30, compressionBytes.Length);

            byte[] imageSizeBytes = BitConverter.GetBytes(imageDataLen);
            Buffer.BlockCopy(imageSizeBytes, 0, bmpDataArray, 34, imageSizeBytes.Length);

            byte[] xPixelsPerMetreBytes = BitConverter.GetBytes(3780);
            Buffer.BlockCopy(xPixelsPerMetreBytes, 0, bmpDataArray, 38, xPixelsPerMetreBytes.Length);

            byte[] yPixelsPerMetreBytes = BitConverter.GetBytes(3780);
            Buffer.BlockCopy(yPixelsPerMetreBytes, 0, bmpDataArray, 42, yPixelsPerMetreBytes.Length);

            byte[] coloursUsedBytes = BitConverter.GetBytes(2);
            Buffer.BlockCopy(coloursUsedBytes, 0, bmpDataArray, 46, coloursUsedBytes.Length);

            byte[] importantColoursBytes = BitConverter.GetBytes(0);
            Buffer.BlockCopy(importantColoursBytes, 0, bmpDataArray, 50, importantColoursBytes.Length);

            // Palette entries are in blue, green, red, reserved order. Index 0 is white and index
            // 1 is black, so a set bit prints dark.
            byte[] paletteWhite = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
            Buffer.BlockCopy(paletteWhite, 0, bmpDataArray, 54, paletteWhite.Length);

            byte[] paletteBlack = new byte[] { 0x00, 0x00, 0x00, 0xFF };
            Buffer.BlockCopy(paletteBlack, 0, bmpDataArray, 58, paletteBlack.Length);



            byte[] bmpContendArray = new byte[content.Count + bmpDataArray.Length];
            Buffer.BlockCopy(bmpDataArray, 0, bmpContendArray, 0, 62);
            Buffer.BlockCopy(content.ToArray(), 0, bmpContendArray, 62, content.Count);

            // The name comes from the clock, not from strF, so "To2B_1.bmp" is used only if that
            // result is blank.
            string writerName = RemoveInvalidFileNameChars(strF);
            bool iswriter = false;
            if (string.IsNullOrWhiteSpace(writerName))
            {
                writerName = "To2B_1.bmp";
            }
            else
            {
                writerName = writerName + ".bmp";
            }

            // Only the bare name is returned, and joining it with INI.newDetectDirTemp gives the
            // full path. A failed write is swallowed and reported as an empty string.
            string path = INI.newDetectDirTemp + "\\" + writerName;
            try
            {
                using (System.IO.FileStream s = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate))
                {
                    s.Write(bmpContendArray, 0, bmpContendArray.Length);
                    iswriter = true;
                }
            }
            catch { }
            if (!iswriter)
            {
                writerName = "";
            }

            return writerName;
        }
        /// <summary>
        /// Ignores fileName and returns the local time formatted as yyyyMMddhhmmssfff, where hh is
        /// the 12-hour clock and fff is milliseconds.
        /// </summary>
        public static string RemoveInvalidFileNameChars(string fileName)
        {

            return DateTime.Now.ToString("yyyyMMddhhmmssfff").ToString();
        }
    }
}
