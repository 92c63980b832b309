/*
 * Renders label templates stored as XML into GDI+ bitmaps and prints them on the default Windows
 * printer. Printing calls SetPrint, which reads the printer DPI into newDpi and calls GetXml to
 * load the template into helper and oldDpi. CreateBMP then walks the template's graphics in array
 * order and hands each one to DrawText, DrawLine or DrawImage, which fill device placeholders from
 * a DeviceConfigV2Ex and report a negative code when a value is missing or a QR type does not fit
 * the device. Printing turns that code into an error message, may resize the printer's page, and
 * prints through PrintVisual or CHighQualityPrinting depending on the static Printing2 flag.
 * CreateRQBMPEx and the list-based Printing overload print bare centred QR codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DrawToolsLib;
using Image = System.Drawing.Image;
using PrintDialog = System.Windows.Controls.PrintDialog;
using System.Printing;
using System.Windows.Media;
using ToolCore;
using System.Xml.Schema;
using System.Xml.Serialization;
using ToolModels;
using Brushes = System.Drawing.Brushes;
using Rectangle = System.Drawing.Rectangle;

namespace ToolControls
{
    /// <summary>
    /// Single shared renderer: helper, oldDpi and newDpi are instance fields written by one call
    /// and read by the next, so loading a template and drawing it must happen in sequence on the
    /// one Instance.
    /// </summary>
    public class GDIBMPHelper
    {
        /// <summary>
        /// Created lazily by Instance; the private constructor leaves this as the only way to
        /// obtain an object.
        /// </summary>
        private static GDIBMPHelper _instance;
        /// <summary>
        /// Template from the last GetXml call. CreateBMP returns null while it is still unset, and
        /// Printing reads CanvasW, CanvasH, FileDPI and IsDoubleRow from it after SetPrint has
        /// loaded it.
        /// </summary>
        SerializationHelper helper = null;
        /// <summary>
        /// Printing mode flag read once from the INI file when Instance first creates the object.
        /// Any value other than "1" prints through the WPF PrintDialog and may change the page
        /// size; "1" sends the bitmap straight to CHighQualityPrinting.PrintImage.
        /// </summary>
        private static string Printing2 = "0";
        private static object _sLock = new object();

        private GDIBMPHelper()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the object exists, and
        /// the inner test inside the lock stops two threads that both saw null from each building
        /// an instance.
        /// </summary>
        public static GDIBMPHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new GDIBMPHelper();
                            // Key "printing2" in section "WinActivation". An empty or missing
                            // value keeps the default "0", which selects the PrintDialog path.
                            string printing2Value = INI.ReadIni("WinActivation", "printing2", INI.WpfAppTestToolConfig);
                            if (!string.IsNullOrEmpty(printing2Value))
                            {
                                Printing2 = printing2Value;

                            }
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// DPI the template was designed at, copied from helper.FileDPI by GetXml. The newDpi field
        /// below is the target DPI, which SetPrint, SetPrintDemo and the QR Printing overload set
        /// from LocalPrinter.DefaultPrinterDPI before drawing.
        /// </summary>
        double oldDpi = 96;
        /// <summary>
        /// 图形文件使用的 xml 的打印分辨率
        /// </summary>
        double newDpi = 96;
        /// <summary>
        /// 图形里的坐标位置
        /// </summary>
        /// <param name="nData"></param>
        /// <returns></returns>
        private float DPIChange(double nData)
        {
            // Converts a template coordinate or length to target pixels by multiplying by the
            // factor ToolStatics.OldDipToNewDip gives for oldDpi and newDpi. Every position, size
            // and pen width drawn by this class passes through here.
            return (float)(ToolStatics.OldDipToNewDip(oldDpi, newDpi) * nData);
        }


        /// <summary>
        /// 图形的字体大小
        /// </summary>
        /// <param name="nData"></param>
        /// <returns></returns>
        private int DPIChangeEx(float nData)
        {
            // Converts a printer page dimension to pixels as newDpi × value / 100, truncated. For
            // example, at 300 DPI a width of 400 becomes 300 × 400 / 100 = 1200 pixels. SetPrint
            // and SetPrintDemo use it to size the full page canvas.
            return (int)(float)(newDpi * nData/100);
        }

        /// <summary>
        /// Replaces helper with the template deserialized from fileName. The file is opened
        /// read-only with FileShare.Read, so other readers can keep it open. Deserialization errors
        /// are not caught here and travel up to the caller.
        /// </summary>
        private void GetXml(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SerializationHelper));
            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read,
                                                                 FileShare.Read))
            {

                helper = ((SerializationHelper)serializer.Deserialize(stream));

            }
            // With no graphics the method stops before oldDpi is updated, so oldDpi keeps the
            // value from the previous template.
            if (helper.Graphics == null)
            {
                return;
            }
            oldDpi = helper.FileDPI;
            // A target DPI below 10 is treated as unset and replaced by 600, so DPIChange never
            // scales by a near-zero factor.
            if (newDpi < 10)
            {
                newDpi = 600;
            }
        }


        /// <summary>
        /// Draws the loaded template onto a white bitmap of the scaled canvas size. nOK carries the
        /// last code returned by DrawText or DrawImage. 0 means every element drew; a negative
        /// value means drawing stopped at the first failing element, but the partly drawn bitmap is
        /// still returned.
        /// </summary>
        private Bitmap CreateBMP(DeviceConfigV2Ex deviceConfigV2Ex, out int nOK)
        {
            nOK = 0;
            if (helper == null)
            {
                return null;
            }

            // Canvas size is the template's CanvasW and CanvasH scaled by DPIChange and truncated
            // to whole pixels.
            Bitmap bitmap = new Bitmap((int)(DPIChange(helper.CanvasW)), (int)(DPIChange(helper.CanvasH)));
            Graphics g = Graphics.FromImage(bitmap);
            SolidBrush whiteBrush = new SolidBrush(System.Drawing.Color.White);
            Rectangle rectangle = new Rectangle(0, 0, (int)(DPIChange(helper.CanvasW)), (int)(DPIChange(helper.CanvasH)));
            g.FillRectangle(whiteBrush, rectangle);
            if (helper.Graphics != null)
            {
                // Elements are drawn in array order, so later ones paint over earlier ones. Text
                // and image elements return codes, lines do not, and elements of any other type
                // are skipped.
                for (int i = 0; i < helper.Graphics.Length; i++)
                {

                    PropertiesGraphicsText PropertiesGraphicsText = helper.Graphics[i] as PropertiesGraphicsText;
                    if (PropertiesGraphicsText != null)
                    {
                        nOK = DrawText(ref g, PropertiesGraphicsText, deviceConfigV2Ex);
                        // A negative code ends the loop at once, so later elements stay undrawn
                        // and nOK keeps that code for the caller.
                        if (nOK < 0)
                        {
                            break;
                        }
                        continue;
                    }

                    PropertiesGraphicsLine PropertiesGraphicsLine = helper.Graphics[i] as PropertiesGraphicsLine;
                    if (PropertiesGraphicsLine != null)
                    {

                        DrawLine(ref g, PropertiesGraphicsLine);
                        continue;
                    }


                    PropertiesGraphicsImage PropertiesGraphicsImage = helper.Graphics[i] as PropertiesGraphicsImage;
                    if (PropertiesGraphicsImage != null)
                    {
                        nOK = DrawImage(ref g, PropertiesGraphicsImage, deviceConfigV2Ex);
                        if (nOK < 0)
                        {
                            break;
                        }
                        continue;
                    }
                }
            }

            // Double-row labels print the same label twice side by side. The finished single
            // bitmap is copied to the left and right of a wider canvas with a gap between them.
            if (helper.IsDoubleRow)
            {
                string gapText = INI.ReadIni("WinActivation", "TestS", INI.WpfAppTestToolConfig);
                int gap = 0;
                int.TryParse(gapText, out gap);
                // The gap comes from INI key "TestS". A missing or non-numeric value parses to 0
                // and falls back to 20, so a configured 0 also becomes 20.
                if (gap == 0) gap = 20;
                double nSTip = ToolStatics.CmToDip(helper.FileDPI);
                int gapPixels = (int)(gap * nSTip);
                // Width is two scaled canvases plus the gap. The gap is converted with
                // ToolStatics.CmToDip of the file DPI rather than through DPIChange.
                Bitmap doubleRowBitmap = new Bitmap((int)(DPIChange(helper.CanvasW)) * 2 + gapPixels, (int)(DPIChange(helper.CanvasH)));
                Graphics doubleRowGraphics = Graphics.FromImage(doubleRowBitmap);
                Rectangle rectangles = new Rectangle(0, 0, (int)(DPIChange(helper.CanvasW)) * 2 + gapPixels, (int)(DPIChange(helper.CanvasH)));
                doubleRowGraphics.FillRectangle(whiteBrush, rectangles);
                doubleRowGraphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                doubleRowGraphics.DrawImage(bitmap, bitmap.Width + gapPixels, 0, bitmap.Width, bitmap.Height);
                return doubleRowBitmap;
            }

            return bitmap;
        }




        /// <summary>
        /// Draws a black straight line whose endpoints and pen width are all scaled by DPIChange.
        /// </summary>
        private void DrawLine(ref Graphics g, PropertiesGraphicsLine propertiesGraphicsLine)
        {
            var pen = new System.Drawing.Pen(Brushes.Black);
            pen.Width = DPIChange(propertiesGraphicsLine.LineWidth);
            g.DrawLine(pen, DPIChange(propertiesGraphicsLine.Start.X), DPIChange(propertiesGraphicsLine.Start.Y)
                , DPIChange(propertiesGraphicsLine.End.X), DPIChange(propertiesGraphicsLine.End.Y));
        }




        /// <summary>
        /// Draws one text element into its layout rectangle after replacing a placeholder token
        /// with device data. It returns -1 only when the text asks for ^ICCID^ and the device has
        /// none; in that case the text is still drawn, with the token left in it.
        /// </summary>
        private int DrawText(ref Graphics g, PropertiesGraphicsText PropertiesGraphicsText, DeviceConfigV2Ex deviceConfigV2Ex)
        {
            int nok = 0;
            string name = PropertiesGraphicsText.TextFontFamilyName;
            // Font size is the scaled template size × 2.15 / 3. For example, a scaled size of 30
            // gives 30 / 3 × 2.15 = 21.5. The Font(string, float) constructor treats this value as
            // points.
            var font = new Font(name, DPIChange(PropertiesGraphicsText.TextFontSize) / 3 * 2.15f);
            string text = PropertiesGraphicsText.Text;

            // Bold is applied only when the weight is exactly "Bold"; every other value draws
            // regular.
            if (!string.IsNullOrEmpty(PropertiesGraphicsText.TextFontWeight) && PropertiesGraphicsText.TextFontWeight == "Bold")
            {
                font = new Font(name, DPIChange(PropertiesGraphicsText.TextFontSize) / 3 * 2.15f, System.Drawing.FontStyle.Bold); ;

            }
            // Without a device config the template text prints unchanged, tokens and all. With
            // one, the else-if chain replaces at most one token kind per element: the first one in
            // this order that matches.
            if (deviceConfigV2Ex != null)
            {

                // The first six checks also require the device value to be non-empty. If it is
                // empty, the chain moves on to the next token, so a text whose serial is missing
                // can still have a later token such as ^IP^ replaced.
                if (PropertiesGraphicsText.Text.Contains("^SN1^") && !string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^SN1^", deviceConfigV2Ex.SerialNum);
                }
                else if (PropertiesGraphicsText.Text.Contains("^IP^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DevIP))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^IP^", deviceConfigV2Ex.DevIP);
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DevMac))
                {

                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC^", deviceConfigV2Ex.DevMac);
                }
                else if (PropertiesGraphicsText.Text.Contains("^BRDNAME^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DeviceName))
                {

                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^BRDNAME^", deviceConfigV2Ex.DeviceName);
                }
                else if (PropertiesGraphicsText.Text.Contains("^BRDTYPE^") && !string.IsNullOrEmpty(deviceConfigV2Ex.TypeName))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^BRDTYPE^", deviceConfigV2Ex.TypeName);
                }
                else if (PropertiesGraphicsText.Text.Contains("^VERSION^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DeviceVersion))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^VERSION^", deviceConfigV2Ex.DeviceVersion);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DATE1^"))
                {
                    // Date and time tokens use the local clock at drawing time. For example,
                    // ^DATE1^ becomes yyyyMMdd and ^DATE2^ becomes yyyy-MM-dd.
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DATE1^", DateTime.Now.ToString("yyyyMMdd"));
                }

                else if (PropertiesGraphicsText.Text.Contains("^DATE2^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DATE2^", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^TIME1^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TIME1^", DateTime.Now.ToString("HHmmss"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^TIME2^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TIME2^", DateTime.Now.ToString("HH:mm:ss"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^CXEI^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CXEI^", deviceConfigV2Ex.OEMCEXI);
                }
                else if (PropertiesGraphicsText.Text.Contains("^SN^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^SN^", deviceConfigV2Ex.OMESN);
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC1^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC1^", ToolStatics.GetMasAddress(deviceConfigV2Ex.DevMac, '-'));
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC2^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC2^", ToolStatics.GetMasAddress(deviceConfigV2Ex.DevMac, ':'));
                }
                else if (PropertiesGraphicsText.Text.Contains("^CTNID^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CTNID^", deviceConfigV2Ex.OMECTNID);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DEVNUM^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DEVNUM^", deviceConfigV2Ex.OMEDEVNUM);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DEVPWD^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DEVPWD^", deviceConfigV2Ex.OMEDEVPWD);
                }
                else if (PropertiesGraphicsText.Text.Contains("^CMIIT^"))
                {
                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CMIIT^", deviceConfigV2Ex.OMCMIITID);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DID^"))
                {
                    // Only the part of P2PUUID before the first comma is used, so "ID1,extra"
                    // prints "ID1". With an empty P2PUUID the ^DID^ token stays in the text.
                    string P2PUUID = deviceConfigV2Ex.P2PUUID;
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                    {
                        string[] strArr = deviceConfigV2Ex.P2PUUID.Split(',');
                        string iotlab_id = strArr[0];
                        P2PUUID = iotlab_id;
                    }
                    if (!string.IsNullOrEmpty(P2PUUID))
                        text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DID^", P2PUUID);
                }

                else if (PropertiesGraphicsText.Text.Contains("^ICCID^"))
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    {
                        string ICCID = deviceConfigV2Ex.m_istr4GICCID;
                        // A 20-character ICCID that starts with either listed six-digit prefix is
                        // cut to its first 19 characters. Any other ICCID prints in full.
                        // GetQRcodeDataAIOT and GetBarCode apply the same rule.
                        if (deviceConfigV2Ex.m_istr4GICCID.Length == 20 && (deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898603" || deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898611"))
                        {
                            ICCID = deviceConfigV2Ex.m_istr4GICCID.Substring(0, 19);
                        }
                        text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^ICCID^", ICCID);
                    }
                    else
                    {
                        // A missing ICCID only sets -1 here. The element is still drawn, and
                        // CreateBMP then stops at this element.
                        nok = -1;
                    }
                }
                else if (PropertiesGraphicsText.Text.Contains("^P6SUID^"))
                {

                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^P6SUID^", deviceConfigV2Ex.p6s_uuid);
                }
                else if (PropertiesGraphicsText.Text.Contains("^TUYAUID^"))
                {

                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TUYAUID^", deviceConfigV2Ex.tuya_uuid);
                }
                else if (PropertiesGraphicsText.Text.Contains("^TUYAPID^"))
                {

                    text = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TUYAPID^", deviceConfigV2Ex.tuya_pid);
                }
            }

            // Layout rectangle spans the element's left/top to right/bottom in scaled pixels, so
            // DrawString wraps and clips the text inside it.
            RectangleF rectangleF = new RectangleF(DPIChange(PropertiesGraphicsText.Left), DPIChange(PropertiesGraphicsText.Top), DPIChange(PropertiesGraphicsText.Right - PropertiesGraphicsText.Left), DPIChange(PropertiesGraphicsText.Bottom - PropertiesGraphicsText.Top));
            g.DrawString(text, font, Brushes.Black, rectangleF);
            if (nok != 0)
            {
                Logger.Info(string.Format("text {0}", nok));
            }
            return nok;
        }


        /// <summary>
        /// Returns the image path only for QR elements whose path is one of the codes in
        /// ToolStatics.SrtAIOTRQAll, and an empty string otherwise.
        /// </summary>
        private string GetQRcodeImagePath(ref Graphics g, PropertiesGraphicsImage PropertiesGraphicsImage, DeviceConfigV2Ex deviceConfigV2Ex)
        {
            string text = "";
            if (PropertiesGraphicsImage.IsQRcode)
            {
                if (string.IsNullOrEmpty(PropertiesGraphicsImage.ImagePath))
                {
                }
                else if (ToolStatics.SrtAIOTRQAll.Contains(PropertiesGraphicsImage.ImagePath))
                {
                    text = PropertiesGraphicsImage.ImagePath;
                }
            }
            return text;
        }

        /// <summary>
        /// Draws one image element, which can be a QR code, a generated barcode or an image file.
        /// The return code is 0, a negative code from isQRcodeType, or a negative code from the
        /// text builders.
        /// </summary>
        private int DrawImage(ref Graphics g, PropertiesGraphicsImage PropertiesGraphicsImage, DeviceConfigV2Ex deviceConfigV2Ex)
        {

            int nok = 0;
            Bitmap bitMap = null;

            if (PropertiesGraphicsImage.IsQRcode)
            {
                if (!string.IsNullOrEmpty(PropertiesGraphicsImage.ImagePath))
                {
                    if (ToolStatics.SrtAIOTRQAll.Contains(PropertiesGraphicsImage.ImagePath))
                    {
                        // Codes listed in SrtAIOTRQAll must first pass isQRcodeType. On a mismatch
                        // (-4) no bitmap is made, nothing is drawn and the -4 goes back to
                        // CreateBMP.
                        nok = isQRcodeType(deviceConfigV2Ex, PropertiesGraphicsImage);
                        if (nok == 0)
                        {
                            // The code text is built even when GetQRcodeDataAIOT reports a missing
                            // value (-2 or -3), so a QR code is still drawn from the partial text
                            // while the negative code goes back.
                            string text = GetQRcodeDataAIOT(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath, PropertiesGraphicsImage, ref nok);
                            bitMap = CodeHelper.CreateCode_Simple(text);
                        }
                    }
                    else
                    {
                        string text = GetQRcodeData(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath, ref nok);
                        bitMap = CodeHelper.CreateCode_Simple(text);
                    }
                }
                else
                {
                    // With no path, the QR code encodes the P2PUUID part before the first comma,
                    // or a fixed sample string when there is no config or no P2PUUID.
                    if (deviceConfigV2Ex != null && !string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                    {
                        string[] strArr = deviceConfigV2Ex.P2PUUID.Split(',');
                        string iotlab_id = strArr[0];
                        bitMap = CodeHelper.CreateCode_Simple(iotlab_id);
                    }
                    else
                    {
                        bitMap = CodeHelper.CreateCode_Simple("12456789");

                    }

                }
                // The QR code is drawn square, with its side equal to the smaller of the element's
                // width and height. For example, a 100 × 80 box gives an 80 × 80 code at the
                // element's top-left.
                double nw = PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left < PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top ? PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left : PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top;
                if (bitMap != null)
                {
                    g.DrawImage(bitMap, DPIChange(PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Top), DPIChange(nw), DPIChange(nw));
                }
            }
            else
            {
                if (!PropertiesGraphicsImage.IsFixed)
                {
                    if (!string.IsNullOrEmpty(PropertiesGraphicsImage.ImagePath))
                    {
                        // Non-fixed, non-QR elements become barcodes that are stretched to fill
                        // the whole element box. Their text comes from GetBarCode, or from
                        // SerialNum or a sample string when the path is empty.
                        string text = GetBarCode(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath, ref nok);
                        bitMap = CodeHelper.GeneratorBar(text);
                    }
                    else
                    {
                        if (deviceConfigV2Ex != null && !string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                        {
                            bitMap = CodeHelper.GeneratorBar(deviceConfigV2Ex.SerialNum);
                        }
                        else
                        {
                            bitMap = CodeHelper.GeneratorBar("12456789");

                        }

                    }
                    if (bitMap != null)
                    {
                        g.DrawImage(bitMap, DPIChange(PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Top), DPIChange(PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top));

                    }
                }
                else
                {
                    // Fixed images are loaded from the path resolved by
                    // INI.GetnewDetectDirOperate. A missing or unreadable file leaves bitMap null,
                    // so nothing is drawn and no error code is set.
                    string imageFile = INI.GetnewDetectDirOperate(PropertiesGraphicsImage.ImagePath);
                    try
                    {
                        if (File.Exists(imageFile))
                        {
                            bitMap = new Bitmap(imageFile);
                        }
                    }
                    catch
                    {

                    }
                    if (bitMap != null)
                    {
                        float nY = DPIChange(PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top);
                        // The image is scaled to the element's height and its width follows the
                        // aspect ratio. For example, a 120-pixel height and a 300 × 150 image give
                        // a width of 120 × 300 / 150 = 240; the element's own width is not used.
                        float nX = nY * bitMap.Width / bitMap.Height;
                        g.DrawImage(bitMap, DPIChange(PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Top), nX, nY);


                    }
                }
            }
            if (nok != 0)
            {
                Logger.Info(string.Format("图片 {0}", nok));
            }
            return nok;
        }

        /// <summary>
        /// 机型 aioet 判断是否是二维码类型
        /// </summary>
        /// <param name="deviceConfigV2Ex"></param>
        /// <param name="PropertiesGraphicsImage"></param>
        /// <returns></returns>
        public int isQRcodeType(DeviceConfigV2Ex deviceConfigV2Ex, PropertiesGraphicsImage PropertiesGraphicsImage)
        {
            // Returns 0 when the QR type in the element's ImagePath fits the device and -4 when it
            // does not. Paths not listed in the switch return 0. Any exception thrown along the
            // way is swallowed, and nok keeps whatever value it had at that moment.
            int nok = 0;
            string iS4G = "";
            try
            {
                // With no QR info, or a blank NetworkType, the check uses the device's model name
                // and its is4G flag. Otherwise it uses the network type, Wi-Fi band, Bluetooth and
                // Wi-Fi speed fields of printtQRcodeInfo.
                if (deviceConfigV2Ex.printtQRcodeInfo == null || (deviceConfigV2Ex.printtQRcodeInfo != null && string.IsNullOrWhiteSpace(deviceConfigV2Ex.printtQRcodeInfo.NetworkType)))
                {
                    switch (PropertiesGraphicsImage.ImagePath)
                    {
                        case "A8/2":


                        case "A7/2":
                            // "A8/2" falls through to "A7/2". Both pass when the first four
                            // characters of TypeName contain one of the listed model strings, or
                            // when the first two contain "H4". A TypeName shorter than four
                            // characters makes Substring throw, and the outer catch returns the
                            // current nok.
                            if (deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("W22") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("P2") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("W33") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("W43T") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("T4P") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("A24") || deviceConfigV2Ex.TypeName.Substring(0, 4).Contains("P5AU") || deviceConfigV2Ex.TypeName.Substring(0, 2).Contains("H4"))
                            {
                                nok = 0;

                            }
                            else
                                nok = -4;
                            break;

                        case "A3/2":
                        case "A4/2":
                        case "A5/2":
                            // These three codes are for devices without 4G; a 4G device gets -4.
                            if (!deviceConfigV2Ex.is4G)
                            {
                                nok = 0;


                            }
                            else
                                nok = -4;
                            break;
                        case "A3/4":


                        case "A6/4":
                            // "A3/4" falls through to "A6/4". Both require a 4G device, the
                            // reverse of the codes above.
                            if (deviceConfigV2Ex.is4G)
                            {
                                nok = 0;

                            }
                            else
                                nok = -4;
                            break;



                    }
                    // This serial always passes the model-based check. SetPrintDemo uses the same
                    // serial, so demo labels are not rejected here.
                    if (deviceConfigV2Ex.SerialNum == "9662242000000002")
                    {
                        nok = 0;
                    }
                }
                else
                {
                    try
                    {
                        int nNetworkType = 0;
                        // A non-numeric NetworkType parses to 0. Every case below then treats it
                        // as below 4.
                        int.TryParse(deviceConfigV2Ex.printtQRcodeInfo.NetworkType, out nNetworkType);
                        switch (PropertiesGraphicsImage.ImagePath)
                        {
                            case "A8/2":

                                // For example, "A8/2" passes with network type 2, WIFIband "1",
                                // Bluetooth "1" and WIFIspeed2 "5g". ToUpper makes the speed
                                // comparison ignore case; a null speed throws and the inner catch
                                // keeps nok at 0.
                                if (nNetworkType < 4 && deviceConfigV2Ex.printtQRcodeInfo.WIFIband == "1" && deviceConfigV2Ex.printtQRcodeInfo.Bluetooth == "1" && (deviceConfigV2Ex.printtQRcodeInfo.WIFIspeed1.ToUpper() == "5G" || deviceConfigV2Ex.printtQRcodeInfo.WIFIspeed2.ToUpper() == "5G"))
                                {
                                    nok = 0;

                                }
                                else
                                    nok = -4;
                                break;

                            case "A7/2":
                                if (nNetworkType < 4 && deviceConfigV2Ex.printtQRcodeInfo.WIFIband == "0" && deviceConfigV2Ex.printtQRcodeInfo.Bluetooth == "1")
                                {
                                    nok = 0;

                                }
                                else
                                    nok = -4;
                                break;

                            case "A3/2":
                                if (nNetworkType < 4 && deviceConfigV2Ex.printtQRcodeInfo.WIFIband == "0")
                                {
                                    nok = 0;

                                }
                                else
                                    nok = -4;
                                break;
                            case "A4/2":
                                if (nNetworkType < 4)
                                {
                                    nok = 0;

                                }
                                else
                                    nok = -4;
                                break;
                            case "A5/2":
                                if (nNetworkType < 4 && deviceConfigV2Ex.printtQRcodeInfo.WIFIband == "1" && (deviceConfigV2Ex.printtQRcodeInfo.WIFIspeed1.ToUpper() == "5G" || deviceConfigV2Ex.printtQRcodeInfo.WIFIspeed2.ToUpper() == "5G"))
                                {
                                    nok = 0;

                                }
                                else
                                    nok = -4;
                                break;
                            case "A3/4":


                            case "A6/4":
                                // This case is the reverse of the others: a network type below 4
                                // is rejected with -4, and 4 or above leaves nok at 0.
                                if (nNetworkType < 4)
                                {
                                    nok = -4;

                                }
                                break;

                        }

                    }
                    catch
                    {
                    }

                }
            }
            catch
            {

            }

            return nok;
        }

        /// <summary>
        /// Fills every token found in the QR template text. Each token has its own if, unlike
        /// DrawText's else-if chain, and string.Replace swaps every occurrence. A null device value
        /// removes the token from the text.
        /// </summary>
        private string GetQRcodeData(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath, ref int nok)
        {
            string text = ImagePath;

            // The Contains tests look at the original ImagePath while the replacements go into
            // text, so a device value that itself contains a token is not filled a second time.
            if (ImagePath.Contains("^SN1^"))
            {
                text = text.Replace("^SN1^", deviceConfigV2Ex.SerialNum);
            }
            if (ImagePath.Contains("^SN^"))
            {
                text = text.Replace("^SN^", deviceConfigV2Ex.OMESN);
            }
            if (ImagePath.Contains("^MAC^"))
            {
                text = text.Replace("^MAC^", deviceConfigV2Ex.DevMac);
            }
            if (ImagePath.Contains("^CXEI^"))
            {
                text = text.Replace("^CXEI^", deviceConfigV2Ex.OEMCEXI);
            }
            if (ImagePath.Contains("^CTNID^"))
            {
                text = text.Replace("^CTNID^", deviceConfigV2Ex.OMECTNID);
            }

            if (ImagePath.Contains("^DID^"))
            {
                if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                {
                    string[] strArr = deviceConfigV2Ex.P2PUUID.Split(',');
                    string iotlab_id = strArr[0];
                    text = text.Replace("^DID^", iotlab_id);
                }
            }

            if (ImagePath.Contains("^ICCID^"))
            {
                // A missing ICCID sets -2 and leaves the token in the text. Here a present ICCID
                // goes in untrimmed, unlike the 19-character rule in DrawText.
                if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    text = text.Replace("^ICCID^", deviceConfigV2Ex.m_istr4GICCID);
                else
                {
                    nok = -2;
                }
            }
            if (ImagePath.Contains("^P6SUID^"))
            {
                text = text.Replace("^P6SUID^", deviceConfigV2Ex.p6s_uuid);
            }
            if (ImagePath.Contains("^TUYAUID^"))
            {
                text = text.Replace("^TUYAUID^", deviceConfigV2Ex.tuya_uuid);
            }
            if (ImagePath.Contains("^TUYAPID^"))
            {
                text = text.Replace("^TUYAPID^", deviceConfigV2Ex.tuya_pid);
            }
            return text;
        }

        /// <summary>
        /// Builds "p6scloud:V3/{id}/{ImagePath}" plus a suffix chosen by the device. For example,
        /// P2PUUID "ID1,x", ImagePath "A3/2" and no 4G give "p6scloud:V3/ID1/A3/2". On a missing
        /// value the text stays the bare ImagePath and nok turns negative.
        /// </summary>
        private string GetQRcodeDataAIOT(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath, PropertiesGraphicsImage PropertiesGraphicsImage, ref int nok)
        {
            string text = ImagePath;
            string iotlab_id = "";
            if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
            {
                string[] strArr = deviceConfigV2Ex.P2PUUID.Split(',');
                iotlab_id = strArr[0];
            }
            else
            {
                // A missing P2PUUID sets -3, but building continues with an empty id, giving
                // "p6scloud:V3//..."; a later -2 can overwrite this code.
                nok = -3;
            }
            if (deviceConfigV2Ex.is4G)
            {
                if (PropertiesGraphicsImage.IsTIME)
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    {
                        string ICCID = deviceConfigV2Ex.m_istr4GICCID;
                        if (deviceConfigV2Ex.m_istr4GICCID.Length == 20 && (deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898603" || deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898611"))
                        {
                            ICCID = deviceConfigV2Ex.m_istr4GICCID.Substring(0, 19);
                        }
                        // 4G elements with IsTIME set append the ICCID, using the same
                        // 19-character trimming rule as DrawText.
                        text = "p6scloud:V3/" + iotlab_id + "/" + ImagePath + "/" + ICCID;
                    }
                    else
                    {
                        nok = -2;
                    }
                }
                else
                {
                    if (ImagePath == "A9/4")
                    {
                        if (!string.IsNullOrEmpty(deviceConfigV2Ex.OEMCEXI))
                        {
                            text = "p6scloud:V3/" + iotlab_id + "/" + ImagePath + "/" + deviceConfigV2Ex.OEMCEXI;
                        }
                        else
                        {
                            nok = -3;
                        }
                    }
                    else
                    {
                        // For 4G codes other than "A9/4" without IsTIME, the suffix is the fixed
                        // text "/OEM". "A9/4" appends OEMCEXI instead and sets -3 when it is
                        // empty.
                        text = "p6scloud:V3/" + iotlab_id + "/" + ImagePath + "/OEM";
                    }
                }

            }
            else
            {
                // Non-4G devices get no suffix, whatever IsTIME says.
                text = "p6scloud:V3/" + iotlab_id + "/" + ImagePath;
            }
            return text;
        }

        /// <summary>
        /// Chooses the barcode text. Most tokens replace the whole text with one device value
        /// rather than substituting inside it. A null config returns the path unchanged, and
        /// exceptions are logged with the current text returned.
        /// </summary>
        private string GetBarCode(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath, ref int nok)
        {

            string text = ImagePath;
            try
            {
                if (deviceConfigV2Ex == null)
                {
                    return text;
                }

                // The first six tokens are matched with their closing caret removed, so "^SN1"
                // already matches. Order matters: "^SN1^" also contains "^SN", so SN1 must be
                // tested before SN.
                if (ImagePath.Contains("^SN1^".Remove("^SN1^".Length - 1)))
                {
                    text = deviceConfigV2Ex.SerialNum;
                }
                else if (ImagePath.Contains("^SN^".Remove("^SN^".Length - 1)))
                {
                    text = deviceConfigV2Ex.OMESN;
                }
                else if (ImagePath.Contains("^MAC^".Remove("^MAC^".Length - 1)))
                {
                    text = deviceConfigV2Ex.DevMac;
                }
                else if (ImagePath.Contains("^CXEI^".Remove("^CXEI^".Length - 1)))
                {
                    text = deviceConfigV2Ex.OEMCEXI;
                }
                else if (ImagePath.Contains("^CTNID^".Remove("^CTNID^".Length - 1)))
                {
                    text = deviceConfigV2Ex.OMECTNID;
                }

                else if (ImagePath.Contains("^CMIIT^".Remove("^CMIIT^".Length - 1)))
                {
                    text = deviceConfigV2Ex.OMCMIITID;
                }
                else if (ImagePath.Contains("^P6SUID^"))
                {
                    text = deviceConfigV2Ex.p6s_uuid;
                }
                else if (ImagePath.Contains("^TUYAUID^"))
                {
                    text = deviceConfigV2Ex.tuya_uuid;
                }
                else if (ImagePath.Contains("^TUYAPID^"))
                {
                    text = deviceConfigV2Ex.tuya_pid;
                }
                else if (ImagePath.Contains("^DID^"))
                {
                    // ^DID^ is substituted inside the text, unlike the branches above, and a
                    // missing P2PUUID sets -2.
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                    {
                        string[] strArr = deviceConfigV2Ex.P2PUUID.Split(',');
                        string iotlab_id = strArr[0];
                        text = text.Replace("^DID^", iotlab_id);
                    }
                    else
                    {
                        nok = -2;
                    }
                }
                // ICCID is tested on its own, outside the chain. If a branch above already
                // replaced the text with a device value, the token is gone and this replace does
                // nothing. A missing ICCID sets no error code here.
                if (ImagePath.Contains("^ICCID^"))
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    {
                        string ICCID = deviceConfigV2Ex.m_istr4GICCID;
                        if (deviceConfigV2Ex.m_istr4GICCID.Length == 20 && (deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898603" || deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898611"))
                        {
                            ICCID = deviceConfigV2Ex.m_istr4GICCID.Substring(0, 19);
                        }
                        text = text.Replace("^ICCID^", ICCID);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetBarCode --" + text);
            }
            return text;
        }



        /// <summary>
        /// 生成演示用的标签图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="ImagePath"></param>
        /// <param name="newDPI"></param>
        /// <returns></returns>
        public Bitmap SetPrintDemo(string filePath, string ImagePath, double newDPI)
        {

            // Renders a preview label with fixed sample device data at the printer's DPI and does
            // not print it. Drawing errors are not reported; whatever CreateBMP produced is
            // returned.
            newDpi = LocalPrinter.DefaultPrinterDPI;
            GetXml(filePath);
            DeviceConfigV2Ex deviceConfigV2Ex = new DeviceConfigV2Ex();
            deviceConfigV2Ex.SerialNum = "9662242000000002";
            deviceConfigV2Ex.P2PUUID = "IOTFAA-000000-RHLPQ";
            deviceConfigV2Ex.tuya_uuid ="test00001";
            deviceConfigV2Ex.tuya_pid = "test00001tuya_pid";

            // Sample fields are set so that the QR type check for the chosen template code passes.
            // "A8/2" falls through to "A7/2"; codes not listed keep the defaults.
            switch (ImagePath)
            {

                case "A3/3":
                    deviceConfigV2Ex.m_istr4GICCID = "8986001234563333333";
                    break;
                case "A8/2":


                case "A7/2":
                    deviceConfigV2Ex.TypeName = "P2";
                    break;


                case "A3/2":
                case "A4/2":
                case "A5/2":
                    deviceConfigV2Ex.is4G = false;
                    break;
                case "A3/4":


                case "A6/4":
                    deviceConfigV2Ex.is4G = true;
                    deviceConfigV2Ex.m_istr4GICCID = "89860012345612345670";
                    break;
            }
            System.Drawing.RectangleF rectangleF = LocalPrinter.DefaultPrinterSize;
            int nW = this.DPIChangeEx(rectangleF.Width);
            int nH = this.DPIChangeEx(rectangleF.Height);

            Bitmap BitmapOK = null;
            int nSuccess = 0;
            Bitmap bm = CreateBMP(deviceConfigV2Ex, out nSuccess);
            // A label smaller than the printer page is copied to the top-left of a white
            // page-sized canvas, but only while the page stays under 3500 × 3700 pixels.
            // Otherwise, or if creating the canvas fails, the bare label bitmap is returned.
            if (bm != null && bm.Height < nH && bm.Width < nW && nH < 3700 && nW < 3500)
            {
                try
                {
                    BitmapOK = new Bitmap(nW, nH);
                    Graphics g = Graphics.FromImage(BitmapOK);
                    SolidBrush whiteBrush = new SolidBrush(System.Drawing.Color.White);
                    Rectangle rectangle = new Rectangle(0, 0, nW, nH);
                    g.FillRectangle(whiteBrush, rectangle);
                    g.DrawImage(bm, 0, 0, bm.Width, bm.Height);
                }
                catch
                {
                    BitmapOK = bm;
                }
            }
            else
            {
                BitmapOK = bm;
            }
            return BitmapOK;
        }

        public Bitmap SetPrint(DeviceConfigV2Ex deviceConfigV2Ex, string filePath, double newDPI, out int nok)
        {
            // Loads the template at the printer's DPI and renders it for one device. nok receives
            // CreateBMP's code. The page padding rule matches SetPrintDemo except that the height
            // limit here is 3000 pixels.
            newDpi = LocalPrinter.DefaultPrinterDPI;
            GetXml(filePath);
            // Only ICCIDs longer than 20 characters are cleaned, by removing tabs and trimming.
            // The caller's config object is changed in place.
            if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID) && deviceConfigV2Ex.m_istr4GICCID.Length > 20)
            {
                deviceConfigV2Ex.m_istr4GICCID = deviceConfigV2Ex.m_istr4GICCID.Replace("\t", "").Trim();

            }

            Bitmap BitmapOK = null;
            System.Drawing.RectangleF rectangleF = LocalPrinter.DefaultPrinterSize;
            int nW = this.DPIChangeEx(rectangleF.Width);
            int nH = this.DPIChangeEx(rectangleF.Height);
            nok = 0;

            Bitmap bitmap = CreateBMP(deviceConfigV2Ex, out nok);
            // Any label too big for the page, or a page at or above the limits, goes out at its
            // own size; the sizes are logged for diagnosis.
            if (bitmap.Height < nH && bitmap.Width < nW && nH < 3000 && nW < 3500)
            {
                try
                {
                    BitmapOK = new Bitmap(nW, nH);
                    Graphics g = Graphics.FromImage(BitmapOK);
                    SolidBrush whiteBrush = new SolidBrush(System.Drawing.Color.White);
                    Rectangle rectangle = new Rectangle(0, 0, nW, nH);
                    g.FillRectangle(whiteBrush, rectangle);

                    g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                }
                catch
                {
                    Logger.Info("CreateBMP 错误1");
                    BitmapOK = bitmap;
                }
            }
            else
            {
                Logger.Info(string.Format("CreateBMP小标签 2  nH:{0}，nW{1} ；bitmap.{2}，{3};rectangleF:{4}:{5}", nH, nW, bitmap.Width, bitmap.Height, rectangleF.Width, rectangleF.Height));
                BitmapOK = bitmap;
            }

            return BitmapOK;
        }

        /// <summary>
        /// Prints one device label and returns an empty string on success, or a localized error
        /// message. Exceptions anywhere in the sequence are caught by the outer handler and turned
        /// into the generic print message.
        /// </summary>
        public string Printing(DeviceConfigV2Ex deviceConfigV2Ex, string filePath, double newDPI)
        {
            string errorMessage = "";
            try
            {
                GC.Collect();

                if (!File.Exists(filePath))
                {
                    errorMessage = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_1");
                    Logger.Info(errorMessage);
                    return errorMessage;
                }
                PrintDialog printDialog = new PrintDialog();
                PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
                System.Printing.PrintQueue queue = null;
                try
                {
                    // If the default queue cannot be read, the message is set, the code waits 500
                    // ms and tries once more. A second failure throws to the outer catch.
                    queue = LocalPrintServer.GetDefaultPrintQueue();
                }
                catch (Exception ex)
                {
                    errorMessage = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                    Logger.Error(ex, "Printing_0001");
                    System.Threading.Thread.Sleep(500);
                    queue = LocalPrintServer.GetDefaultPrintQueue();


                }
                printDialog.PrintQueue = queue;


                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                int nok = 0;
                // SetPrint must run before the page-size code below, because it loads the helper
                // that code reads.
                Bitmap bitmap = SetPrint(deviceConfigV2Ex, filePath, newDPI, out nok);


                PrintTicket printTicket = null;

                // Canvas size divided by ToolStatics.CmToDip of the file DPI, rounded to whole
                // units. The later × 96 / 25.4 conversion treats these values as millimetres.
                double nSTip = ToolStatics.CmToDip(helper.FileDPI);
                double nPrintW = Math.Round(helper.CanvasW / nSTip, 0);
                double nPrintH = Math.Round(helper.CanvasH / nSTip, 0);
                if (helper.IsDoubleRow)
                {
                    // Double-row labels double the width and add 2 units between the two copies.
                    nPrintW = nPrintW * 2 + 2;
                }
                if (Printing2 != "1")
                {
                    printTicket = printDialog.PrintTicket;
                    var nW = (int)(nPrintW - printTicket.PageMediaSize.Width).Value;
                    var nH = (int)(nPrintH - printTicket.PageMediaSize.Height).Value;
                    // The current page size is kept when both differences lie within −20 to +20.
                    // Otherwise a custom size is written and committed, and a failed commit is
                    // only logged.
                    if (nW >= -20 && nW <= 20 && nH >= -20 && nH <= 20)//说明已经设置好
                    {
                        Logger.Info(string.Format("不用设置打印机纸张"));
                    }
                    else
                    {
                        #region


                        // Converts millimetres to 1/96-inch units. For example, a 40 mm width
                        // gives 40 × 96 / 25.4 ≈ 151.2.
                        printTicket.PageMediaSize = new System.Printing.PageMediaSize(System.Printing.PageMediaSizeName.Unknown, nPrintW * 96 / 25.4, nPrintH * 96 / 25.4);
                        try
                        {
                            queue.Commit();
                        }
                        catch (Exception exSetprint)
                        {
                            Logger.Error(exSetprint, string.Format("设置打印机纸张={0}，{1}", nPrintW, nPrintH));
                        }
                        #endregion
                    }
                }
                // The page setup above has already happened by now, so the printer's page size may
                // change even when the label is rejected. -4 comes from isQRcodeType; any other
                // negative code means missing device data.
                if (nok == -4)//型号不符
                {
                    errorMessage = "二维码设置与设备不匹配，请检查二维码设置";
                    Logger.Info(errorMessage);
                    return errorMessage;
                }
                else if (nok != 0)
                {
                    errorMessage = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                    Logger.Info(string.Format("{0}+ok={1}", errorMessage, nok));
                    return errorMessage;
                }

                if (Printing2 != "1")
                {

                    try
                    {

                        // The bitmap becomes a WPF Image laid out to the printable area. The Image
                        // control's default Uniform stretch scales it to fit while keeping its
                        // aspect ratio.
                        image.Source = ImageWork.getBitMapSourceFromBitmap(bitmap);
                        System.Windows.Size sz = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                        image.Measure(sz);
                        image.Arrange(new System.Windows.Rect(new System.Windows.Point(0, 0), sz));//要打钱的内容的大小
                        bool isOK = false;
                        // PrintVisual is tried up to 10 times and the loop stops at the first
                        // success. After 10 failures errorMessage holds the print error, but the
                        // method still returns normally.
                        for (int i = 0; i < 10; i++)
                        {
                            if (isOK)
                            {
                                break;
                            }
                            try
                            {
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                printDialog.PrintVisual(image, "labelFile");
                                isOK = true;
                            }
                            catch (Exception ex)
                            {
                                isOK = false;
                                errorMessage = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                                Logger.Error(ex, "Printing");
                            }
                        }
                    }
                    //还是采用最新的打印方案
                    catch (Exception)
                    {
                        // If preparing the visual fails, the bitmap goes to
                        // CHighQualityPrinting.PrintImage, tried up to 10 times. Failures here are
                        // only logged and do not change errorMessage.
                        bool isOK = false;
                        for (int i = 0; i < 10; i++)
                        {
                            if (isOK)
                            {
                                break;
                            }
                            try
                            {
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                Logger.Info("获取打印机信息失败。启用被用打印机");

                                CHighQualityPrinting.PrintImage(bitmap);
                                isOK = true;
                            }
                            catch (Exception ex2)
                            {
                                isOK = false;
                                Logger.Error(ex2, " CHighQualityPrinting.PrintImage");
                            }
                        }
                    }
                }
                else
                {
                    // With Printing2 set to "1", PrintDialog is skipped and the bitmap goes
                    // straight to CHighQualityPrinting, tried up to 10 times. Failures are logged
                    // but not returned as a message.
                    bool isOK = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (isOK)
                        {
                            break;
                        }
                        try
                        {
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Logger.Info("获取打印机信息失败。启用被用打印机");

                            CHighQualityPrinting.PrintImage(bitmap);
                            Logger.Info("启用被用打印机完成");
                            isOK = true;
                        }
                        catch (Exception ex2)
                        {
                            isOK = false;
                            Logger.Error(ex2, " CHighQualityPrinting.PrintImage");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                Logger.Error(ex, "Printing");
            }
            return errorMessage;
        }

        /// <summary>
        /// Prints an existing bitmap once on the default queue, scaled into the printable area.
        /// There is no retry, and exceptions reach the caller.
        /// </summary>
        public void Printing(Bitmap bitmap)
        {
            PrintDialog printDialog = new PrintDialog();
            PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
            System.Printing.PrintQueue queue = LocalPrintServer.GetDefaultPrintQueue();
            System.Drawing.Printing.PrinterSettings.StringCollection PrinterSettings = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            printDialog.PrintQueue = queue;


            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.Source = ImageWork.getBitMapSourceFromBitmap(bitmap);
            System.Windows.Size sz = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            image.Measure(sz);
            image.Arrange(new System.Windows.Rect(new System.Windows.Point(0, 0), sz));//要打钱的内容的大小
            printDialog.PrintVisual(image, "labelFile");
        }

        /// <summary>
        /// 生成居中的二维码图片
        /// </summary>
        /// <param name="RQData"></param>
        /// <param name="newDpi"></param>
        /// <returns></returns>
        public Bitmap CreateRQBMPEx(string RQData, double newDpi, double RQWH, double printW, double printH)
        {
            // Page pixels are mm × dpi / 25.4, truncated. For example, 10 mm at 203 DPI gives 79
            // pixels. The newDpi parameter hides the field of the same name here.
            Bitmap bitmap = new Bitmap((int)(printW * newDpi / 25.4), (int)(printH * newDpi / 25.4));

            Graphics g = Graphics.FromImage(bitmap);
            SolidBrush whiteBrush = new SolidBrush(System.Drawing.Color.White);
            Rectangle rectangle = new Rectangle(0, 0, (int)(printW * newDpi / 25.4), (int)(printH * newDpi / 25.4));
            g.FillRectangle(whiteBrush, rectangle);
            Bitmap bitMap = CodeHelper.CreateCode_Simple(RQData);
            double dRQWH = RQWH;
            // The size used for centring is clamped to the page, so the offset never goes
            // negative. For example, an 8 mm code on a 10 mm page gets a 1 mm offset.
            dRQWH = dRQWH < printW ? dRQWH : printW;
            dRQWH = dRQWH < printH ? dRQWH : printH;
            // The offset uses the clamped size, but the drawn size uses RQWH as given. For
            // example, at 203 DPI the 8 mm code is drawn at (7, 7) with a side of 8 × 203 / 25.4 ≈
            // 63 pixels.
            g.DrawImage(bitMap, (int)((printW - dRQWH) / 2 * (newDpi / 25.4)), (int)((printH - dRQWH) / 2 * (newDpi / 25.4)), (int)(newDpi * RQWH / 25.4), (int)(newDpi * RQWH / 25.4));
            return bitmap;
        }
        /// <summary>
        /// 打印二维码型号打印 5W22二维码（11*11）带电池,8M 二维码（11*11）带电池
        /// </summary>
        /// <param name="printDialog0"></param>
        /// <param name="RQData"></param>
        /// <param name="RQWH">二维码的尺寸</param>
        /// <returns></returns>
        public int Printing(PrintDialog printDialog0, List<string> RQData, double RQWH = 8)
        {
            // Prints each string in RQData as a centred QR code on its own 10 × 10 mm page. It
            // returns 0 when all pages were sent and -1 on any exception; pages sent before the
            // failure stay printed.
            int nOK = -1;

            try
            {
                // Dispatcher.Invoke runs the block on the UI thread and waits for it. Exceptions
                // thrown inside come back through Invoke to the catch below. This call also sets
                // the shared newDpi field.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    newDpi = LocalPrinter.DefaultPrinterDPI;

                    PrintDialog printDialog = new PrintDialog();
                    PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
                    System.Printing.PrintQueue queue = LocalPrintServer.GetDefaultPrintQueue();
                    System.Drawing.Printing.PrinterSettings.StringCollection PrinterSettings = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                    printDialog.PrintQueue = queue;

                    for (int i = 0; i < RQData.Count; i++)
                    {
                        System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                        // One PrintVisual call per entry, so an empty list prints nothing and
                        // still returns 0.
                        image.Source = ImageWork.getBitMapSourceFromBitmap(CreateRQBMPEx(RQData[i], newDpi, RQWH, 10, 10));
                        System.Windows.Size sz = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                        image.Measure(sz);
                        image.Arrange(new System.Windows.Rect(new System.Windows.Point(0, 0), sz));//要打钱的内容的大小
                        printDialog.PrintVisual(image, "labelFile");
                    }
                    nOK = 0;

                });


            }
            catch (Exception)
            {
            }
            return nOK;
        }

        /// <summary>
        /// 获取打印路径
        /// </summary>
        /// <returns></returns>
        public PrintDialog GetPrintDialog()
        {
            // Returns a PrintDialog bound to the default queue without showing it. Failure to read
            // the default queue is not caught here.
            PrintDialog printDialog = new PrintDialog();
            PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
            System.Printing.PrintQueue queue = LocalPrintServer.GetDefaultPrintQueue();
            System.Drawing.Printing.PrinterSettings.StringCollection PrinterSettings = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            printDialog.PrintQueue = queue;
            return printDialog;
        }

        /// <summary>
        /// Sets the default printer's page to W × H millimetres. It returns true after a successful
        /// commit, and false when there is no queue or setting the page throws; that exception is
        /// logged.
        /// </summary>
        public bool SetPrintPage(double W, double H)
        {
            bool isOK = false;
            PrintDialog printDialog = new PrintDialog();
            // This call sits outside the try, so an error reading the default queue reaches the
            // caller instead of returning false.
            PrintQueue queue = LocalPrintServer.GetDefaultPrintQueue();
            try
            {

                if (queue != null)
                {
                    printDialog.PrintQueue = queue;
                    PrintTicket printTicket = printDialog.PrintTicket;
                    // Millimetres become 1/96-inch units, as in Printing. For example, 50 × 30 mm
                    // becomes about 189.0 × 113.4.
                    printTicket.PageMediaSize = new System.Printing.PageMediaSize(System.Printing.PageMediaSizeName.Unknown, W * 96 / 25.4, H * 96 / 25.4);
                    queue.Commit();

                    System.Windows.Size sz = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                    Logger.Info(string.Format("printDialog2--{0},{1},{2}+打印机纸张={3}，{4}{5}",
                                         printTicket.PageMediaSize.Width, printTicket.PageMediaSize.Height,
                                         printTicket.PageBorderless,
                                         printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight, printTicket.PageMediaSize.PageMediaSizeName));
                    isOK = true;
                }
                else
                {
                    isOK = false;
                }
            }
            catch (Exception ex)
            {
                isOK = false;
                Logger.Error(ex, "SetPrintPage");
            }

            return isOK;
        }
    }
}
