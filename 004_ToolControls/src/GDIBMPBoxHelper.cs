/*
 * Turns a label template saved as XML into a bitmap and sends it to the default Windows printer. A
 * template is loaded into the shared helper field, which also records the template's own DPI.
 * CreateBMP then scales every line, text and image element from that DPI to the printer's DPI and
 * draws it on a white canvas. On the way, placeholder tags such as ^SN1^ or ^MAC^ are replaced
 * with values from the device record. SetPrint and SetPrintDemo place the label on a page-sized
 * bitmap, and Printing sends each valid template in a directory to the print queue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using ToolCore;
using ToolModels;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using FontStyle = System.Drawing.FontStyle;

namespace ToolControls
{
    /// <summary>
    /// Single shared instance. Every method reads and writes the same helper, oldDpi and newDpi
    /// fields, so loading a template (GetXml) must come before drawing it (CreateBMP).
    /// </summary>
    public class GDIBMPBoxHelper
    {
        /// <summary>
        /// Created lazily by Instance; the private constructor keeps other code from making a
        /// second copy.
        /// </summary>
        private static GDIBMPBoxHelper _instance;
        private static object _sLock = new object();

        private GDIBMPBoxHelper()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer test avoids taking the lock once the instance exists,
        /// and the inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static GDIBMPBoxHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new GDIBMPBoxHelper();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// 标签助手。
        /// </summary>
        private DrawToolsLib.SerializationHelper helper = null;

        /// <summary>
        /// DPI stored in the loaded template file. It stays 96 until GetXml reads a template that
        /// has graphics.
        /// </summary>
        private double oldDpi = 96;
        /// <summary>
        /// Target printer DPI. The public entry points set it from LocalPrinter.DefaultPrinterDPI
        /// before they load or draw anything.
        /// </summary>
        private double newDpi = 96;

        #region 方法

        /// <summary>
        /// DPI转换计算。
        /// </summary>
        /// <param name="nData"></param>
        /// <returns></returns>
        private float DPIChange(double nData)
        {
            // Scales a template coordinate or size from the file DPI to the printer DPI by
            // multiplying it by the factor ToolStatics.OldDipToNewDip returns for the two DPIs.
            // Every drawing call passes its positions through here, so all elements keep the same
            // relative layout.
            return (float)(ToolStatics.OldDipToNewDip(oldDpi, newDpi) * nData);
        }

        /// <summary>
        /// DPI转换计算。
        /// </summary>
        /// <param name="nData"></param>
        /// <returns></returns>
        private int DPIChangeEx(float nData)
        {
            // Converts a printer page size into pixels at newDpi, treating the value as hundredths
            // of an inch. For example, a width of 400 at 300 dpi gives 300 * 400 / 100 = 1200
            // pixels.
            return (int)(float)(newDpi * nData / 100.0);
        }


        /// <summary>
        /// 装入xml文件资料到helper。
        /// </summary>
        /// <param name="fileName"></param>
        private void GetXml(string fileName)
        {
            // The serializer works on the same SerializationHelper type that isXmlEffective uses,
            // so a file that passed that check deserializes the same way here.
            var serializer = new XmlSerializer(typeof(DrawToolsLib.SerializationHelper));

            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                helper = (DrawToolsLib.SerializationHelper)serializer.Deserialize(stream);
            }


            // A template with no graphics keeps the previous oldDpi, and helper still holds the
            // empty template. CreateBMP then draws only a blank canvas.
            if (helper.Graphics == null)
            {
                return;
            }

            // oldDpi is taken from the file so that DPIChange can rescale this template's
            // coordinates to the printer.
            oldDpi = helper.FileDPI;
            // A printer DPI below 10 is treated as not reported, and 600 is used so the canvas is
            // not scaled down to almost nothing.
            if (newDpi < 10)
                newDpi = 600;
        }

        /// <summary>
        /// 生成打印区域的BMP档。
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Bitmap CreateBMP(DeviceConfigV2Ex deviceConfigV2Ex, out int nOK)
        {
            // nOK reports the status of the last text or image element drawn. Each call to
            // DrawText or DrawImage overwrites it, so an earlier non-zero status can be replaced
            // by a later 0.
            nOK = 0;
            // Without a loaded template there is nothing to size the canvas from, so null is
            // returned and the caller gets no bitmap.
            if (helper == null)
            {
                return null;
            }
            // 画一张代表工作范围的画布。

            Bitmap bitmap = new Bitmap((int)DPIChange(helper.CanvasW), (int)DPIChange(helper.CanvasH));
            // The canvas is the template's CanvasW by CanvasH scaled to the printer DPI, and it is
            // filled white so blank areas print as paper.
            Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            SolidBrush brush = new SolidBrush(Color.White);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, (int)DPIChange(helper.CanvasW),
                (int)DPIChange(helper.CanvasH));
            g.FillRectangle(brush, rect);


            // 接着在画布上画必要资料
            if (helper.Graphics != null)
            {
                // The serial list is cleaned once, here, before any element reads it. Newlines are
                // removed and one trailing comma is dropped, so "A,B," becomes "A,B" and
                // Split(',') gives no empty last entry. This changes the caller's DeviceConfigV2Ex
                // object as well.
                if (deviceConfigV2Ex.SerialNum != null)
                {
                    deviceConfigV2Ex.SerialNum = deviceConfigV2Ex.SerialNum.Replace("\n", "");
                    if (deviceConfigV2Ex.SerialNum.Length > 0 &&
                        deviceConfigV2Ex.SerialNum[deviceConfigV2Ex.SerialNum.Length - 1] == ',')
                    {
                        deviceConfigV2Ex.SerialNum = deviceConfigV2Ex.SerialNum.Remove(
                            deviceConfigV2Ex.SerialNum.Length - 1, 1);
                    }
                }

                // Elements are drawn in array order, so later elements paint over earlier ones.
                // Graphics of any type other than text, line or image are skipped.
                for (int i = 0; i < helper.Graphics.Length; i++)
                {
                    if (helper.Graphics[i] is DrawToolsLib.PropertiesGraphicsText)
                    {
                        // Text and image elements return a status, while lines always succeed and
                        // do not touch nOK.
                        nOK = DrawText(ref g, helper.Graphics[i] as DrawToolsLib.PropertiesGraphicsText, deviceConfigV2Ex);
                    }
                    else if (helper.Graphics[i] is DrawToolsLib.PropertiesGraphicsLine)
                    {
                        DrawLine(ref g, helper.Graphics[i] as DrawToolsLib.PropertiesGraphicsLine);
                    }
                    else if (helper.Graphics[i] is DrawToolsLib.PropertiesGraphicsImage)
                    {
                        nOK = DrawImage(ref g, helper.Graphics[i] as DrawToolsLib.PropertiesGraphicsImage,
                            deviceConfigV2Ex);
                    }
                    else
                    {
                    }
                }
            }

            // The returned bitmap is at the printer DPI, and its size can differ from the printer
            // page. Callers compare the two before placing it on a page.
            return bitmap;
        }

        /// <summary>
        /// 画一条直线到画布上。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="propertiesGraphicsLine"></param>
        private void DrawLine(ref Graphics g, DrawToolsLib.PropertiesGraphicsLine propertiesGraphicsLine)
        {
            // The line is always black. Its width and both end points are scaled to the printer
            // DPI, so a 1-unit line at a 2x DPI ratio becomes 2 pixels wide.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            pen.Width = DPIChange(propertiesGraphicsLine.LineWidth);
            g.DrawLine(pen, DPIChange(propertiesGraphicsLine.Start.X), DPIChange(propertiesGraphicsLine.Start.Y),
                DPIChange(propertiesGraphicsLine.End.X), DPIChange(propertiesGraphicsLine.End.Y));
        }

        /// <summary>
        /// 画一个文字到画布上。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="PropertiesGraphicsText"></param>
        /// <param name="deviceConfigV2Ex"></param>
        private int DrawText(ref Graphics g, DrawToolsLib.PropertiesGraphicsText PropertiesGraphicsText,
            DeviceConfigV2Ex deviceConfigV2Ex)
        {
            // The status stays 0 unless the plain ^ICCID^ tag is used while the device has no
            // ICCID, in which case it is set to -1.
            int nOK = 0;
            string fontFamilyName = PropertiesGraphicsText.TextFontFamilyName;
            // The template font size is scaled to the printer DPI, then multiplied by 2.15 / 3.
            // For example, size 12 at a DPI factor of 1 gives 12 / 3 * 2.15 = 8.6 points.
            float fontSize = DPIChange(PropertiesGraphicsText.TextFontSize) / 3 * (float)2.15;
            string sText = PropertiesGraphicsText.Text;
            var font = new System.Drawing.Font(fontFamilyName, fontSize);
            // Only the exact weight string "Bold" selects bold. Any other value, or none, keeps
            // the regular font.
            if (!string.IsNullOrEmpty(PropertiesGraphicsText.TextFontWeight) &&
                PropertiesGraphicsText.TextFontWeight == "Bold")
            {
                font = new System.Drawing.Font(fontFamilyName, fontSize, FontStyle.Bold);
            }

            // With no device record the template text is drawn unchanged, tags included, which
            // lets a template be previewed without data.
            if (deviceConfigV2Ex != null)

            {
                // The test uses the tag with its closing caret removed ("^SN1"), so both the plain
                // tag "^SN1^" and indexed forms such as "^SN1_2^" reach this branch. The branches
                // form a single else-if chain, so only the first tag family that matches is
                // replaced in a text.
                if (PropertiesGraphicsText.Text.Contains("^SN1^".Remove("^SN1^".Length - 1)))
                {
                    if (PropertiesGraphicsText.Text.Contains("^SN1^"))
                    {
                        string data = deviceConfigV2Ex.SerialNum;
                        if (!string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                        {
                            // The plain tag prints only the first serial in the comma list, with
                            // newlines removed. For "111,222" the text shows 111.
                            string[] parts = deviceConfigV2Ex.SerialNum.Split(',');
                            data = parts[0];
                            data = data.Replace("\n", "");
                        }

                        // A missing or blank serial clears the whole text instead of printing the
                        // bare tag.
                        if (!string.IsNullOrWhiteSpace(data))
                            sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^SN1^", data);
                        else
                        {
                            sText = "";
                        }
                    }
                    else
                    {
                        // An indexed tag is parsed by isContains into the full tag text and a
                        // zero-based index. If no index is found, or the serial list is empty, the
                        // text keeps its raw template value.
                        int tagIndex = -1;
                        string tag = isContains(PropertiesGraphicsText.Text, out tagIndex);
                        if (!string.IsNullOrEmpty(tag) && tagIndex >= 0)
                        {
                            string data = deviceConfigV2Ex.SerialNum;
                            if (!string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                            {
                                // If the list has no entry at that index, the text is cleared.
                                string[] dataStrs = deviceConfigV2Ex.SerialNum.Split(',');
                                if (dataStrs.Length > tagIndex)
                                {
                                    // Serials are sorted before indexing, so the index refers to
                                    // sorted order, not input order. For "B,A" with "^SN1_1^", the
                                    // index is 0, the sorted list is A,B, and A is printed.
                                    Array.Sort(dataStrs);
                                    data = dataStrs[tagIndex];
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        data = data.Replace("\n", "");
                                    }

                                    if (!string.IsNullOrWhiteSpace(data))
                                        sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, tag, data);
                                    else
                                    {
                                        sText = "";
                                    }
                                }
                                else
                                {
                                    // Asking for an index beyond the last serial, for example
                                    // "^SN1_3^" with two serials, prints an empty text.
                                    sText = "";
                                }
                            }
                        }
                    }
                }
                else if (PropertiesGraphicsText.Text.Contains("^IP^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DevIP))
                {
                    // IP, MAC, board name, type and version are replaced only when the device
                    // value is not empty. Otherwise the chain stops at this branch and the tag is
                    // printed as it stands.
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^IP^", deviceConfigV2Ex.DevIP);
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC^") && !string.IsNullOrEmpty(deviceConfigV2Ex.DevMac)
                ) // 设备MAC。需要控制是否为空
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC^", deviceConfigV2Ex.DevMac);
                }
                else if (PropertiesGraphicsText.Text.Contains("^BRDNAME^") &&
                         !string.IsNullOrEmpty(deviceConfigV2Ex.DeviceName))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^BRDNAME^",
                        deviceConfigV2Ex.DeviceName);
                }
                else if (PropertiesGraphicsText.Text.Contains("^BRDTYPE^") &&
                         !string.IsNullOrEmpty(deviceConfigV2Ex.TypeName))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^BRDTYPE^",
                        deviceConfigV2Ex.TypeName);
                }
                else if (PropertiesGraphicsText.Text.Contains("^VERSION^") &&
                         !string.IsNullOrEmpty(deviceConfigV2Ex.DeviceVersion))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^VERSION^",
                        deviceConfigV2Ex.DeviceVersion);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DATE1^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DATE1^",
                        DateTime.Now.ToString("yyyyMMdd"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^DATE2^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DATE2^",
                        DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^TIME1^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TIME1^",
                        DateTime.Now.ToString("HHmmss"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^TIME2^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TIME2^",
                        DateTime.Now.ToString("HH:mm:ss"));
                }
                else if (PropertiesGraphicsText.Text.Contains("^CXEI^"))
                {
                    // From here on, tags are replaced without an empty check, so an empty device
                    // value simply removes the tag from the text.
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CXEI^", deviceConfigV2Ex.OEMCEXI);
                }
                else if (PropertiesGraphicsText.Text.Contains("^SN^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^SN^", deviceConfigV2Ex.OMESN);
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC1^"))
                {
                    // ^MAC1^ and ^MAC2^ pass the device MAC through ToolStatics.GetMasAddress with
                    // '-' and ':' respectively. Neither tag contains "^MAC^", so the earlier MAC
                    // branch does not catch them.
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC1^",
                        ToolStatics.GetMasAddress(deviceConfigV2Ex.DevMac, '-'));
                }
                else if (PropertiesGraphicsText.Text.Contains("^MAC2^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^MAC2^",
                        ToolStatics.GetMasAddress(deviceConfigV2Ex.DevMac, ':'));
                }
                else if (PropertiesGraphicsText.Text.Contains("^CTNID^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CTNID^", deviceConfigV2Ex.OMECTNID);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DEVNUM^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DEVNUM^",
                        deviceConfigV2Ex.OMEDEVNUM);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DEVPWD^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DEVPWD^",
                        deviceConfigV2Ex.OMEDEVPWD);
                }
                else if (PropertiesGraphicsText.Text.Contains("^CMIIT^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^CMIIT^",
                        deviceConfigV2Ex.OMCMIITID);
                }
                else if (PropertiesGraphicsText.Text.Contains("^DID^".Remove("^DID^".Length - 1)))
                {
                    // DID tags follow the same plain and indexed rules as the serial tags above.
                    // Unlike serials, the indexed DID list is not sorted, so an index counts
                    // entries in their stored order.
                    if (PropertiesGraphicsText.Text.Contains("^DID^"))
                    {
                        string data = deviceConfigV2Ex.P2PUUID;
                        if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                        {
                            // The plain ^DID^ uses only the first comma-separated UUID.
                            string[] parts = deviceConfigV2Ex.P2PUUID.Split(',');
                            data = parts[0];
                            data = data.Replace("\n", "");
                        }

                        if (!string.IsNullOrWhiteSpace(data))
                            sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^DID^", data);
                        else
                        {
                            sText = "";
                        }
                    }
                    else
                    {
                        int tagIndex = -1;
                        string tag = isContains(PropertiesGraphicsText.Text, out tagIndex);
                        if (!string.IsNullOrEmpty(tag) && tagIndex >= 0)
                        {
                            string data = deviceConfigV2Ex.P2PUUID;
                            if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                            {
                                // With "U1,U2" and "^DID_2^", isContains gives index 1, so U2 is
                                // printed. An index past the end clears the text.
                                string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                                if (dataStrs.Length > tagIndex)
                                {
                                    data = dataStrs[tagIndex];
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        data = data.Replace("\n", "");
                                    }

                                    if (!string.IsNullOrWhiteSpace(data))
                                        sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, tag, data);
                                    else
                                    {
                                        sText = "";
                                    }
                                }
                                else
                                {
                                    sText = "";
                                }
                            }
                        }
                    }
                }
                else if (PropertiesGraphicsText.Text.Contains("^ICCID^".Remove("^ICCID^".Length - 1)))
                {
                    // A plain ^ICCID^ tag with an empty device ICCID leaves the text as written
                    // and sets status -1. Printing stops on that status and reports an ICCID tip.
                    if (PropertiesGraphicsText.Text.Contains("^ICCID^"))
                    {
                        if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                        {
                            string[] dataStrs = deviceConfigV2Ex.m_istr4GICCID.Split(',');
                            string data = dataStrs[0];
                            if (!string.IsNullOrEmpty(data))
                                sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^ICCID^", data);
                        }
                        else
                        {
                            // This is the only place DrawText reports a non-zero status, which
                            // CreateBMP passes up to SetPrint.
                            nOK = -1;
                        }
                    }
                    else
                    {
                        int tagIndex = -1;
                        string tag = isContains(PropertiesGraphicsText.Text, out tagIndex);
                        // An indexed ICCID tag with no ICCID on the device leaves the tag text in
                        // place and does not change the status.
                        if (!string.IsNullOrEmpty(tag) && !string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID) &&
                            tagIndex >= 0)
                        {
                            string[] dataStrs = deviceConfigV2Ex.m_istr4GICCID.Split(',');
                            if (dataStrs.Length > tagIndex)
                            {
                                string data = dataStrs[tagIndex];
                                if (!string.IsNullOrEmpty(data))
                                {
                                    data = data.Replace("\n", "");
                                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, tag, data);
                                }
                            }
                            else
                            {
                                sText = "";
                            }
                        }
                    }
                }
                else if (PropertiesGraphicsText.Text.Contains("^P6SUID^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^P6SUID^", deviceConfigV2Ex.p6s_uuid);
                }
                else if (PropertiesGraphicsText.Text.Contains("^TUYAUID^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TUYAUID^", deviceConfigV2Ex.tuya_uuid);
                }
                else if (PropertiesGraphicsText.Text.Contains("^TUYAPID^"))
                {
                    sText = ToolStatics.StringReplace(PropertiesGraphicsText.Text, "^TUYAPID^", deviceConfigV2Ex.tuya_pid);
                }
                    
            }

            // The text box is the template rectangle scaled to the printer DPI. Width and height
            // come from Right - Left and Bottom - Top before scaling.
            var rect = new System.Drawing.RectangleF(
                DPIChange(PropertiesGraphicsText.Left),
                DPIChange(PropertiesGraphicsText.Top),
                DPIChange(PropertiesGraphicsText.Right - PropertiesGraphicsText.Left),
                DPIChange(PropertiesGraphicsText.Bottom - PropertiesGraphicsText.Top));

            // DrawString wraps the text inside the rectangle and clips it there, so an over-long
            // value can lose lines at the bottom.
            g.DrawString(sText, font, Brushes.Black, rect);
            return nOK;
        }

        /// <summary>
        /// 画一个图形到画布上。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="PropertiesGraphicsImage"></param>
        /// <param name="deviceConfigV2Ex"></param>
        private int DrawImage(ref Graphics g, DrawToolsLib.PropertiesGraphicsImage PropertiesGraphicsImage,
            DeviceConfigV2Ex deviceConfigV2Ex)
        {
            // The status is set only by the QR and barcode data builders, which use -2 and -3 for
            // missing device data.
            int nOK = 0;
            System.Drawing.Bitmap bitmapEx = null;
            // For codes, ImagePath holds the data template rather than a file path. Only fixed
            // images treat it as a file.
            if (PropertiesGraphicsImage.IsQRcode)
            {
                if (!string.IsNullOrEmpty(PropertiesGraphicsImage.ImagePath))
                {
                    // Templates listed in ToolStatics.SrtAIOTRQAll are encoded in the AIOT format
                    // built by GetQRcodeDataAIOT. All others go through the tag substitution in
                    // GetQRcodeData.
                    if (ToolStatics.SrtAIOTRQAll.Contains(PropertiesGraphicsImage.ImagePath))
                    {
                        string qrcodeData = GetQRcodeDataAIOT(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath,
                            PropertiesGraphicsImage, ref nOK);
                        bitmapEx = CodeHelper.CreateCode_Simple(qrcodeData, "");
                    }
                    else
                    {
                        string qrcodeData = GetQRcodeData(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath, ref nOK);
                        bitmapEx = CodeHelper.CreateCode_Simple(qrcodeData, "");
                    }
                }
                else
                {
                    // With no data template, the QR code carries the first device UUID, or the
                    // sample value "12456789" when there is none.
                    if (deviceConfigV2Ex != null && !string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                    {
                        string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                        string data = dataStrs[0];
                        bitmapEx = CodeHelper.CreateCode_Simple(data, "");
                    }
                    else bitmapEx = CodeHelper.CreateCode_Simple("12456789", "");
                }

                // The QR code is drawn square, with a side equal to the shorter side of the box.
                // For a 100 by 80 box the code is 80 by 80, anchored at the top-left corner.
                double imageSize = (PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left) <
                                   (PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top)
                    ? (PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left)
                    : (PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top);
                g.DrawImage(bitmapEx, DPIChange(PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Top),
                    DPIChange(imageSize), DPIChange(imageSize));
            }
            else
            {
                // A non-fixed image is a barcode stretched to fill the box in both directions. A
                // fixed image is a picture file.
                if (!PropertiesGraphicsImage.IsFixed)
                {
                    if (!string.IsNullOrEmpty(PropertiesGraphicsImage.ImagePath))
                    {
                        string qrcodeData = GetBarCode(deviceConfigV2Ex, PropertiesGraphicsImage.ImagePath, ref nOK);
                        // 取条码
                        bitmapEx = CodeHelper.GeneratorBar(qrcodeData);
                    }
                    else // 使用默认EMS
                    {
                        if (deviceConfigV2Ex != null && !string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                        {
                            bitmapEx = CodeHelper.GeneratorBar(deviceConfigV2Ex.SerialNum);
                        }
                        else bitmapEx = CodeHelper.GeneratorBar("12456789");
                    }

                    if (bitmapEx != null)
                    {
                        g.DrawImage(bitmapEx, DPIChange(PropertiesGraphicsImage.Left),
                            DPIChange(PropertiesGraphicsImage.Top),
                            DPIChange(PropertiesGraphicsImage.Right - PropertiesGraphicsImage.Left),
                            DPIChange(PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top));
                    }
                }
                else
                {
                    // The template path is resolved to a local file by INI.GetnewDetectDirOperate.
                    // A missing or unreadable file leaves bitmapEx null, and nothing is drawn for
                    // that element.
                    string realPath = INI.GetnewDetectDirOperate(PropertiesGraphicsImage.ImagePath);
                    try
                    {
                        if (File.Exists(realPath))
                        {
                            bitmapEx = new System.Drawing.Bitmap(realPath);
                        }
                    }
                    catch
                    {
                    }

                    if (bitmapEx != null)
                    {
                        // The picture keeps its aspect ratio: its height is the box height and its
                        // width follows from that. A 200 by 100 image in a box 50 high is drawn
                        // 100 wide by 50 high.
                        float bh = DPIChange(PropertiesGraphicsImage.Bottom - PropertiesGraphicsImage.Top);
                        float bw = bh * bitmapEx.Width / bitmapEx.Height;
                        g.DrawImage(bitmapEx, DPIChange(PropertiesGraphicsImage.Left), DPIChange(PropertiesGraphicsImage.Top), bw, bh);
                    }

                }
            }

            return nOK;
        }

        /// <summary>
        /// Builds QR data by replacing tags in the template string. Plain tags take the whole
        /// device field, while indexed tags take one comma-separated entry. Text with no recognised
        /// tag is returned unchanged.
        /// </summary>
        private string GetQRcodeData(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath, ref int nok)
        {
            string result = ImagePath;
            // ^CTNID^ is checked before any other tag and skips the indexed logic entirely.
            if (ImagePath.Contains("^CTNID^"))
            {
                result = result.Replace("^CTNID^", deviceConfigV2Ex.OMECTNID);
            }
            else
            {
                int tagIndex = -1;
                string tag = isContains(ImagePath, out tagIndex);
                // isContains gives -1 when no supported tag is present, so the template is
                // returned unchanged.
                if (!string.IsNullOrEmpty(result) && tagIndex >= 0)
                {
                    if (ImagePath.Contains("^DID^".Remove("^DID^".Length - 1)))
                    {
                        if (ImagePath.Contains("^DID^"))
                        {
                            // The plain ^DID^ tag here inserts the whole UUID list, commas
                            // included, unlike DrawText, which uses only the first entry.
                            result = result.Replace("^DID^", deviceConfigV2Ex.P2PUUID);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                            {
                                string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                                if (dataStrs.Length > tagIndex && tagIndex >= 0)
                                {
                                    string value = dataStrs[tagIndex];
                                    result = result.Replace(tag, value);
                                }
                                else
                                {
                                    result = "";
                                }
                            }
                        }
                    }
                    else if (ImagePath.Contains("^ICCID^".Remove("^ICCID^".Length - 1)))
                    {
                        if (ImagePath.Contains("^ICCID^"))
                        {
                            result = result.Replace("^ICCID^", deviceConfigV2Ex.m_istr4GICCID);
                        }
                        else if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                        {
                            string[] dataStrs = deviceConfigV2Ex.m_istr4GICCID.Split(',');
                            if (dataStrs.Length > tagIndex)
                            {
                                string value = dataStrs[tagIndex];
                                value = value.Replace("\n", "");
                                result = result.Replace(tag, value);
                            }
                            else
                            {
                                result = "";
                            }
                        }
                    }
                    else if (ImagePath.Contains("^MAC^".Remove("^MAC^".Length - 1)))
                    {
                        if (ImagePath.Contains("^MAC^"))
                        {
                            result = result.Replace("^MAC^", deviceConfigV2Ex.DevMac);
                        }
                        else if (!string.IsNullOrEmpty(deviceConfigV2Ex.DevMac))
                        {
                            string[] dataStrs = deviceConfigV2Ex.DevMac.Split(',');
                            if (dataStrs.Length > tagIndex)
                            {
                                string value = dataStrs[tagIndex];
                                value = value.Replace("\n", "");
                                result = result.Replace(tag, value);
                            }
                            else
                            {
                                result = "";
                            }
                        }
                    }
                    else if (ImagePath.Contains("^SN1^".Remove("^SN1^".Length - 1)))
                    {
                        if (ImagePath.Contains("^SN1^"))
                        {
                            if (deviceConfigV2Ex.SerialNum != null)
                            {
                                // For the plain ^SN1^ tag, commas become carriage returns, so one
                                // QR code carries every serial on its own line. For "A,B" the data
                                // is A, CR, B.
                                string dataStr = deviceConfigV2Ex.SerialNum.Replace(',', '\r');
                                result = result.Replace("^SN1^", dataStr);
                            }
                        }
                        else
                        {
                            if (deviceConfigV2Ex.SerialNum != null)
                            {
                                string[] dataStrs = deviceConfigV2Ex.SerialNum.Split(',');
                                // As in DrawText, indexed serials are taken from the sorted list,
                                // so "^SN1_1^" always gives the lowest serial in sorted order.
                                Array.Sort(dataStrs);
                                if (dataStrs.Length > tagIndex)
                                {
                                    string value = dataStrs[tagIndex];
                                    value = value.Replace("\n", "");
                                    result = result.Replace(tag, value);
                                }
                                else
                                {
                                    result = "";
                                }
                            }
                        }
                    }
                }
                else
                {
                    result = ImagePath;
                }
            }

            return result;
        }

        /// <summary>
        /// AIOT 产测二维码。
        /// </summary>
        /// <param name="deviceConfigV2Ex"></param>
        /// <param name="ImagePath"></param>
        /// <param name="nok"></param>
        /// <returns></returns>
        private string GetQRcodeDataAIOT(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath,
            DrawToolsLib.PropertiesGraphicsImage PropertiesGraphicsImage, ref int nok)
        {
            // Builds an AIOT QR string from the first device UUID and the template string, adding
            // a suffix for 4G devices. If the required 4G data is missing, a negative status is
            // set and the template string is returned unchanged.
            string result = ImagePath;
            string UUID = "";
            // Only the first comma-separated UUID is used. With no UUID the segment is empty,
            // which gives two slashes in a row in the result.
            if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
            {
                string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                UUID = dataStrs[0];
            }


            // Non-4G devices get no suffix. With UUID "U" and template "A9/1", the result is
            // "p6scloud:V3/U/A9/1".
            if (deviceConfigV2Ex.is4G == true)
            {
                if (PropertiesGraphicsImage.IsTIME == true)
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    {
                        string iccid = deviceConfigV2Ex.m_istr4GICCID;
                        // A 20-character ICCID starting with 898603 or 898611 is cut to its first
                        // 19 characters. All other ICCIDs are used whole.
                        if (deviceConfigV2Ex.m_istr4GICCID.Length == 20 &&
                            (deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898603" ||
                             deviceConfigV2Ex.m_istr4GICCID.Substring(0, 6) == "898611"))
                        {
                            iccid = deviceConfigV2Ex.m_istr4GICCID.Substring(0, 19);
                        }

                        // An IsTIME code ends with the ICCID. A missing ICCID sets status -2
                        // instead.
                        result = "p6scloud:V3/" + UUID + "/" + ImagePath + "/" + iccid;
                    }
                    else
                    {
                        nok = -2;
                    }
                }
                else if (ImagePath == "A9/4")
                {
                    // The "A9/4" template ends with the device OEMCEXI value. If that value is
                    // empty, status -3 is returned.
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.OEMCEXI))
                    {
                        result = "p6scloud:V3/" + UUID + "/" + ImagePath + "/" + deviceConfigV2Ex.OEMCEXI;
                    }
                    else
                    {
                        nok = -3;
                    }
                }
                else
                {
                    result = "p6scloud:V3/" + UUID + "/" + ImagePath + "/OEM";
                }
            }
            else
            {
                // Any other 4G template ends with the fixed suffix "/OEM".
                result = "p6scloud:V3/" + UUID + "/" + ImagePath;
            }

            return result;
        }

        /// <summary>
        /// 获得条码打印数据。
        /// </summary>
        /// <param name="deviceConfigV2Ex"></param>
        /// <param name="ImagePath"></param>
        /// <returns></returns>
        private string GetBarCode(DeviceConfigV2Ex deviceConfigV2Ex, string ImagePath, ref int nok)
        {
            // Builds barcode data. Most tags replace the whole string with a single device field,
            // while serial, DID and ICCID tags substitute within the template.
            string result = ImagePath;
            try
            {
                // With no device record the template is returned as it stands and is encoded as
                // literal barcode text.
                if (deviceConfigV2Ex == null)
                {
                    return result;
                }

                // Serial tags are tested before "^SN", because "^SN1" also contains "^SN" and
                // would otherwise be taken by the OMESN branch.
                if (ImagePath.Contains("^SN1^".Remove("^SN1^".Length - 1)))
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.SerialNum))
                    {
                        if (ImagePath.Contains("^SN1^"))
                        {
                            string[] dataStrs = deviceConfigV2Ex.SerialNum.Split(',');
                            string data = dataStrs[0];
                            result = result.Replace("^SN1^", data);
                        }
                        else
                        {
                            int tagIndex = -1;
                            string tag = isContains(ImagePath, out tagIndex);
                            string[] dataStrs = deviceConfigV2Ex.SerialNum.Split(',');
                            // Indexed serials are sorted before picking, the same as in DrawText
                            // and GetQRcodeData. A missing or out-of-range index gives an empty
                            // result.
                            Array.Sort(dataStrs);
                            if (dataStrs.Length > tagIndex && tagIndex >= 0)
                            {
                                string value = dataStrs[tagIndex];
                                value = value.Replace("\n", "");
                                result = result.Replace(tag, value);
                            }
                            else
                            {
                                result = "";
                            }
                        }
                    }
                    else
                    {
                        nok = -2;
                    }
                }
                else if (ImagePath.Contains("^SN^".Remove("^SN^".Length - 1)))
                {
                    // Here the whole barcode becomes the field value, not just the tag part of the
                    // template. Any text around the tag is dropped.
                    result = deviceConfigV2Ex.OMESN;
                }
                else if (ImagePath.Contains("^MAC^".Remove("^MAC^".Length - 1)))
                {
                    result = deviceConfigV2Ex.DevMac;
                }
                else if (ImagePath.Contains("^CXEI^".Remove("^CXEI^".Length - 1)))
                {
                    result = deviceConfigV2Ex.OEMCEXI;
                }
                else if (ImagePath.Contains("^CTNID^".Remove("^CTNID^".Length - 1)))
                {
                    result = deviceConfigV2Ex.OMECTNID;
                }
                else if (ImagePath.Contains("^CMIIT^".Remove("^CMIIT^".Length - 1)))
                {
                    result = deviceConfigV2Ex.OMCMIITID;
                }
                else if (ImagePath.Contains("^P6SUID^"))
                {
                    result = deviceConfigV2Ex.p6s_uuid;
                }
                else if (ImagePath.Contains("^TUYAUID^"))
                {
                    result = deviceConfigV2Ex.tuya_uuid;
                }
                else if (ImagePath.Contains("^TUYAPID^"))
                {
                    result = deviceConfigV2Ex.tuya_pid;
                }
                else if (ImagePath.Contains("^DEVNUM^"))
                {
                    result = deviceConfigV2Ex.OMEDEVNUM;
                }
                else if (ImagePath.Contains("^DID^".Remove("^DID^".Length - 1)))
                {
                    // An empty UUID list sets status -2 and leaves the template as the barcode
                    // text.
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.P2PUUID))
                    {
                        if (ImagePath.Contains("^DID^"))
                        {
                            string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                            string data = dataStrs[0];
                            result = result.Replace("^DID^", data);
                        }
                        else
                        {
                            int tagIndex = -1;
                            string tag = isContains(ImagePath, out tagIndex);
                            string[] dataStrs = deviceConfigV2Ex.P2PUUID.Split(',');
                            if (dataStrs.Length > tagIndex && tagIndex >= 0)
                            {
                                string value = dataStrs[tagIndex];
                                value = value.Replace("\n", "");
                                result = result.Replace(tag, value);
                            }
                            else
                            {
                                result = "";
                            }
                        }
                    }
                    else
                    {
                        nok = -2;
                    }
                }
                else if (ImagePath.Contains("^ICCID^".Remove("^ICCID^".Length - 1)))
                {
                    if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID))
                    {
                        if (ImagePath.Contains("^ICCID^"))
                        {
                            result = result.Replace("^ICCID^", deviceConfigV2Ex.m_istr4GICCID);
                        }
                        else
                        {
                            int tagIndex = -1;
                            string tag = isContains(ImagePath, out tagIndex);
                            string[] dataStrs = deviceConfigV2Ex.m_istr4GICCID.Split(',');
                            if (dataStrs.Length > tagIndex)
                            {
                                string value = dataStrs[tagIndex];
                                value = value.Replace("\n", "");
                                result = result.Replace(tag, value);
                            }
                            else
                            {
                                result = "";
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged together with the data built so far, and that partial
                // result is still returned and encoded.
                Logger.Error(exp, "GetBarCode --" + result);
            }

            return result;
        }

        /// <summary>
        /// 当条码数据是模板类时，提取，^SN^ ^MAC^ 之类。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string isContains(string text, out int tagIndex)
        {
            // Finds the first caret-delimited tag in text and returns it with its zero-based
            // index, so callers can replace exactly that tag text.
            string tag = "";
            tagIndex = -1;
            // Only these tag families are recognised. Other text returns "" with tagIndex = -1,
            // which callers treat as no tag.
            if (text.Contains("^SN") || text.Contains("^KS") || text.Contains("^CXEI") || text.Contains("^MAC") || text.Contains("^DID") || text.Contains("^ICCID"))
            {
                // Only the first pair of carets is examined. In "x^SN1_2^y" the tag is "^SN1_2^".
                int startindex = text.IndexOf("^");
                int endindex = -1;
                if (startindex >= 0 && startindex < text.Length - 1)
                {
                    // The search for the closing caret starts after the opening one, so the tag
                    // text includes both carets.
                    endindex = text.IndexOf("^", startindex + 1);
                    string tagText = text.Substring(startindex, endindex - startindex + 1);
                    // Splitting on both '^' and '_' gives an empty string, the tag name, then the
                    // index. "^ICCID_3^" gives "", "ICCID", "3", "".
                    string[] dataStrs = tagText.Split('^', '_');
                    if (dataStrs.Length >= 3)
                    {
                        int parsed = -1;
                        // A non-numeric or missing index parses as 0. For the plain form "^SN1^",
                        // the third part is empty, so tagIndex is 0. "_0" and "_1" both give 0.
                        Int32.TryParse(dataStrs[2], out parsed);
                        // Indexes in templates count from 1, so "_3" becomes 2. 0 stays 0, and
                        // negative values are not decremented.
                        if (parsed > 0)
                        {
                            parsed--;
                        }

                        tagIndex = parsed;
                        tag = tagText;
                    }
                }
            }

            return tag;
        }

        /// <summary>
        /// 用示例数据生成模板的预览图像。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public System.Drawing.Bitmap SetPrintDemo(string filePath, double newDPI)
        {
            // Preview rendering uses the default printer's DPI. The newDPI parameter does not
            // affect the result.
            newDpi = LocalPrinter.DefaultPrinterDPI;
            GetXml(filePath);
            // Fixed sample values fill serial, UUID and tuya fields so that tags in a preview show
            // realistic text. Other tags receive empty values.
            DeviceConfigV2Ex deviceConfigV2Ex = new DeviceConfigV2Ex();
            deviceConfigV2Ex.SerialNum = "9662242000000002";
            deviceConfigV2Ex.P2PUUID = "IOTDCC-561886-LMZZM";
            deviceConfigV2Ex.tuya_uuid = "test00001";
            deviceConfigV2Ex.tuya_pid = "test00001tuya_pid";
            RectangleF printSize = LocalPrinter.DefaultPrinterSize;
            // Page size in printer pixels. The label is placed on a page only when it fits.
            int WidthPrint = DPIChangeEx(printSize.Width);
            int HeightPrint = DPIChangeEx(printSize.Height);

            Bitmap bitmap = null;
            int nok = 0;
            Bitmap labelBitmap = CreateBMP(deviceConfigV2Ex, out nok);
            // A page bitmap is built only when the label is smaller than the page in both
            // directions and the page is under 3500 by 3700 pixels. Otherwise the label bitmap is
            // returned alone.
            if (labelBitmap.Height < HeightPrint && labelBitmap.Width < WidthPrint && HeightPrint < 3700 &&
                WidthPrint < 3500)
            {
                try
                {
                    bitmap = new Bitmap(WidthPrint, HeightPrint);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                    SolidBrush brush = new SolidBrush(Color.White);
                    System.Drawing.Rectangle pageRect = new System.Drawing.Rectangle(0, 0, WidthPrint, HeightPrint);
                    g.FillRectangle(brush, pageRect);

                    // The label is copied unscaled to the top-left corner of the white page.
                    g.DrawImage(labelBitmap, 0, 0, labelBitmap.Width, labelBitmap.Height);
                }
                catch
                {
                    bitmap = labelBitmap;
                }
            }
            else
            {
                // When the page is not built, the caller gets the label at its own size.
                bitmap = labelBitmap;
            }

            return bitmap;
        }

        /// <summary>
        /// 用设备数据生成模板的打印图像。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public System.Drawing.Bitmap SetPrint(DeviceConfigV2Ex deviceConfigV2Ex, string filePath, double newDPI,
            out int nok)
        {
            // Loads the template and renders it with real device data for printing. nok carries
            // the status of the last element drawn.
            newDpi = LocalPrinter.DefaultPrinterDPI;
            GetXml(filePath);
            // ICCID values longer than 20 characters have tabs removed and are trimmed before they
            // are split or shortened later.
            if (!string.IsNullOrEmpty(deviceConfigV2Ex.m_istr4GICCID) && deviceConfigV2Ex.m_istr4GICCID.Length > 20)
            {
                deviceConfigV2Ex.m_istr4GICCID = deviceConfigV2Ex.m_istr4GICCID.Replace("\t", "").Trim();
            }

            Bitmap bitmap = null;
            RectangleF printSize = LocalPrinter.DefaultPrinterSize;
            int WidthPrint = DPIChangeEx(printSize.Width);
            int HeightPrint = DPIChangeEx(printSize.Height);

            nok = 0;
            Bitmap labelBitmap = CreateBMP(deviceConfigV2Ex, out nok);
            // Same fitting rule as the preview, except that the page height limit here is 3000
            // pixels.
            if (labelBitmap.Height < HeightPrint && labelBitmap.Width < WidthPrint && HeightPrint < 3000 &&
                WidthPrint < 3500)
            {
                try
                {
                    bitmap = new Bitmap(WidthPrint, HeightPrint);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                    SolidBrush brush = new SolidBrush(Color.White);
                    System.Drawing.Rectangle pageRect = new System.Drawing.Rectangle(0, 0, WidthPrint, HeightPrint);
                    g.FillRectangle(brush, pageRect);

                    g.DrawImage(labelBitmap, 0, 0, labelBitmap.Width, labelBitmap.Height);
                }
                catch
                {
                    bitmap = labelBitmap;
                }
            }
            else
            {
                bitmap = labelBitmap;
            }

            return bitmap;
        }

        /// <summary>
        /// 打印目录下所有有效的模板。
        /// </summary>
        /// <param name="deviceConfigV2Ex"></param>
        /// <param name="filePath"></param>
        /// <param name="newDPI"></param>
        public string Printing(DeviceConfigV2Ex deviceConfigV2Ex, string filePath, double newDPI)
        {
            // Holds the tip that will be returned. A tip set for one label stays set even if later
            // labels print, and an empty string means no tip was raised.
            string strTips = "";
            // 项目打印添加可遍历目录里所有xml文件功能。
            List<string> xmlFiles = XmlFiles(filePath);
            // A missing or unreadable directory, or one with no valid template, returns the
            // "print_1" tip without printing.
            if (xmlFiles == null || !(xmlFiles.Count > 0))
            {
                strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_1");
                Logger.Info(strTips);
                return strTips;
            }
            else
            {
                foreach (string item in xmlFiles)
                {
                    try
                    {
                        // A file that disappears between listing and printing ends the whole run
                        // with the "print_1" tip.
                        if (!File.Exists(item))
                        {
                            strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_1");
                            Logger.Info(strTips);
                            return strTips;
                        }

                        // Garbage collection is forced before each label, which releases bitmaps
                        // and print objects left over from the previous label.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
                        PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
                        PrintQueue defualtQueue = null;
                        // If getting the default queue fails, one more attempt is made after 500
                        // ms. A second failure is caught by the outer handler for this file.
                        try
                        {
                            defualtQueue = LocalPrintServer.GetDefaultPrintQueue();
                        }
                        catch (Exception exp)
                        {
                            strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                            Logger.Error(exp, "Printing_0");
                            Thread.Sleep(500); // 延时后再次获取
                            defualtQueue = LocalPrintServer.GetDefaultPrintQueue();
                        }

                        printDialog.PrintQueue = defualtQueue;
                        System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                        int nok = 0;
                        // SetPrint reloads this template into helper, which the paper-size
                        // calculation below reads.
                        System.Drawing.Bitmap bitmap = SetPrint(deviceConfigV2Ex, item, newDPI, out nok);
                        // Any non-zero status from the code or text builders stops the run and
                        // returns the tip with ",ICCID" appended. Remaining files are not printed.
                        if (nok != 0)
                        {
                            strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2") + ",ICCID";
                            return strTips;
                        }

                        try
                        {
                            PrintTicket printticket = printDialog.PrintTicket;
                            // The canvas size is converted from template units to physical size
                            // with a factor from ToolStatics.CmToDip, then rounded to whole units.
                            double dot = ToolStatics.CmToDip(helper.FileDPI);
                            double w = Math.Round(helper.CanvasW / dot, 0); //宽度
                            double h = Math.Round(helper.CanvasH / dot, 0); //高度
                            // For a two-row template the width becomes two labels plus 2 units,
                            // for example 30 becomes 62.
                            if (helper.IsDoubleRow)
                            {
                                w = w * 2 + 2;
                            }

                            // The differences between the label size and the current page media
                            // size decide whether the paper needs to be changed.
                            int chazhiw = (int)(w - printticket.PageMediaSize.Width);
                            int chazhih = (int)(h - printticket.PageMediaSize.Height);
                            // A difference of less than 20 in both width and height keeps the
                            // current paper. Otherwise a custom page media size is set.
                            if ((-20 < chazhiw) && (chazhiw < 20 && (-20 < chazhih) && (chazhih < 20)))
                            {
                            }
                            else
                            {
                                // 设置纸张，不要传pageMediaSizeName，会少判断要切的纸张没有设置成功问题
                                printticket.PageMediaSize =
                                    new PageMediaSize(PageMediaSizeName.Unknown, w * 96 / 25.4, h * 96 / 25.4);
                                Logger.Info(string.Format("设置打印机纸张={0}，{1}+{2}", w * 90 / 25.4, h * 90 / 25.4,
                                    printticket.PageMediaSize.PageMediaSizeName));
                                try
                                {
                                    // Committing the queue is attempted after changing the ticket.
                                    // A failure here is logged, and printing continues with the
                                    // ticket as it is.
                                    defualtQueue.Commit();
                                }
                                catch (Exception exp)
                                {
                                    Logger.Error(exp, string.Format("设置打印机纸张={0}，{1}", w, h));
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            Logger.Error(exp, "PrintTicket设置打印机纸张");
                        }

                        // The GDI bitmap is converted to a WPF image source because PrintVisual
                        // prints a WPF visual.
                        image.Source = ImageWork.getBitMapSourceFromBitmap(bitmap);
                        Size printableArea = new Size();
                        try
                        {
                            printableArea = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                        }
                        catch
                        {
                            Thread.Sleep(500);
                            printableArea = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                        }

                        // Measure and Arrange lay out the image in the printable area. Without a
                        // layout pass the visual has no size and prints blank.
                        image.Measure(printableArea);
                        image.Arrange(new Rect(new Point(0, 0), printableArea));
                        bool printed = false;
                        // The label is sent up to 10 times until PrintVisual succeeds. If all
                        // attempts fail, an error tip is returned for this label.
                        for (int i = 0; i < 10; i++)
                        {
                            if (printed == true) break;
                            try
                            {
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                printDialog.PrintVisual(image, "labelFile");
                                printed = true;
                            }
                            catch
                            {
                                printed = false;
                            }
                        }

                        // If all ten attempts fail, the error tip is set for this label and the
                        // loop goes on to the next file.
                        if (!printed)
                        {
                            strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                        }
                    }
                    catch (Exception exp)
                    {
                        strTips = LangHelper.GetResource("ToolControls_GDIBMPHelper_print_2");
                        Logger.Error(exp, "Printing");
                    }
                }

                // Returns the last tip set, or an empty string if every step succeeded.
                return strTips;
            }
        }

        /// <summary>
        /// Prints a ready-made bitmap on the default queue, scaled into the printable area. Unlike
        /// the directory printer it makes one attempt and does not catch errors.
        /// </summary>
        public void Printing(System.Drawing.Bitmap bitmap)
        {
            //1.创建打印对话框对象
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            //2.假定从打印队列获取打印机
            PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
            //3.获取默认打印队列并且创建打印对话框的打印队列对象
            PrintQueue defualtQueue = LocalPrintServer.GetDefaultPrintQueue();
            var pInstalledPrinters = PrinterSettings.InstalledPrinters;
            printDialog.PrintQueue = defualtQueue;
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            image.Source = ImageWork.getBitMapSourceFromBitmap(bitmap);
            Size printableArea = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            image.Measure(printableArea);
            image.Arrange(new Rect(new Point(0, 0), printableArea));
            printDialog.PrintVisual(image, "labelFile");
        }

        /// <summary>
        /// 打印二维码
        /// </summary>
        /// <param name="RQData"></param>
        /// <param name="newDpi"></param>
        /// <param name="RQWH"></param>
        /// <param name="printW"></param>
        /// <param name="printH"></param>
        /// <returns></returns>
        public System.Drawing.Bitmap CreateRQBMPEx(string RQData, double newDpi, double RQWH, double printW,
            double printH)
        {
            // The page is given in millimetres and converted to pixels as mm * dpi / 25.4. A 10 mm
            // page at 300 dpi gives 118 pixels.
            Bitmap bitmap = new Bitmap((int)(printW * newDpi / 25.4), (int)(printH * newDpi / 25.4));
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            SolidBrush brush = new SolidBrush(Color.White);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, (int)(printW * newDpi / 25.4),
                (int)(printH * newDpi / 25.4));
            g.FillRectangle(brush, rect);
            Bitmap bitmapEx = CodeHelper.CreateCode_Simple(RQData, "");
            // The code size is clamped to the page so that the centring offset is never negative.
            double imageSize = RQWH;
            imageSize = imageSize < printW ? imageSize : printW;
            imageSize = imageSize < printH ? imageSize : printH;
            // The left and top offsets centre the code. For an 8 mm code on a 10 mm page at 300
            // dpi the offset is 1 mm, which truncates to 11 pixels.
            g.DrawImage(bitmapEx, (int)((printW - imageSize) / 2 * (newDpi / 25.4)),
                (int)((printH - imageSize) / 2 * (newDpi / 25.4)), (int)(newDpi * RQWH / 25.4),
                (int)(newDpi * RQWH / 25.4));
            return bitmap;
        }

        /// <summary>
        /// Prints one 10 by 10 mm QR label for each string in RQData. It returns 0 only when every
        /// label was sent, and -1 if any step threw.
        /// </summary>
        public int Printing(System.Windows.Controls.PrintDialog printDialog0, List<string> RQData, double RQWH = 8)
        {
            int nOK = -1;
            try
            {
                // The work runs on the application dispatcher thread because WPF print dialogs and
                // Image controls must be created and used there.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    
                    newDpi = LocalPrinter.DefaultPrinterDPI;
                    System.Windows.Controls.PrintDialog printDialog = new PrintDialog();
                    PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
                    PrintQueue defualtQueue = LocalPrintServer.GetDefaultPrintQueue();
                    var pInstalledPrinters = PrinterSettings.InstalledPrinters;
                    printDialog.PrintQueue = defualtQueue;
                    // Labels are printed in list order. An exception part way through leaves the
                    // earlier labels printed and returns -1.
                    for (int i = 0; i < RQData.Count; i++)
                    {
                        System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                        image.Source =
                            ImageWork.getBitMapSourceFromBitmap(CreateRQBMPEx(RQData[i], newDpi, RQWH, 10, 10));
                        Size printableArea = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                        image.Measure(printableArea);
                        image.Arrange(new Rect(new Point(0, 0), printableArea));
                        printDialog.PrintVisual(image, "labelFile");
                    }

                    // This is reached only after the loop completes, so a partial run keeps the -1
                    // status.
                    nOK = 0;
                });
            }
            catch (Exception)
            {
            }

            return nOK;
        }

        /// <summary>
        /// Returns a print dialog bound to the system default queue. GetDefaultPrintQueue errors
        /// reach the caller.
        /// </summary>
        public System.Windows.Controls.PrintDialog GetPrintDialog()
        {
            System.Windows.Controls.PrintDialog printDialog = new PrintDialog();
            PrintQueueCollection printQueues = new LocalPrintServer().GetPrintQueues();
            PrintQueue defualtQueue = LocalPrintServer.GetDefaultPrintQueue();
            var pInstalledPrinters = PrinterSettings.InstalledPrinters;
            printDialog.PrintQueue = defualtQueue;
            return printDialog;
        }


        #region 获取 来自 XML 模板

        // 从XML模板中获取信息

        private List<string> XmlFiles(string Sdir)
        {
            // Only files directly in the directory are listed, not those in subfolders. The result
            // keeps the order GetFiles returns.
            List<string> strs = new List<string>();
            DirectoryInfo dir = new DirectoryInfo(Sdir);
            try
            {
                // A missing directory returns null. Printing treats null the same as an empty
                // list.
                if (!dir.Exists) return null;
                FileInfo[] fis = dir.GetFiles();
                foreach (FileInfo f in fis)
                {
                    // The extension is compared in lower case, so ".XML" files are also accepted.
                    if (f != null && f.Extension.ToLower() == ".xml")
                    {
                        // Each file is parsed fully here and parsed again when printed. A file
                        // that fails to parse is skipped.
                        if (isXmlEffective(f.FullName))
                        {
                            strs.Add(f.FullName);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "File_Copy");
                // Any error, including one thrown while checking a single file, discards the whole
                // list and returns null.
                return null;
            }

            return strs;
        }

        /// <summary>
        ///  检测当前绘图模板是否有效
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool isXmlEffective(string filePath)
        {
            // Checking a file also sets the shared newDpi to the printer's DPI.
            newDpi = LocalPrinter.DefaultPrinterDPI;
            var serializer = new XmlSerializer(typeof(DrawToolsLib.SerializationHelper));
            DrawToolsLib.SerializationHelper hlp = null;
            try
            {
                using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    hlp = (DrawToolsLib.SerializationHelper)serializer.Deserialize(stream);
                }
            }
            catch (InvalidOperationException exp)
            {
                // Only deserialization errors mark a file as invalid. Other errors, such as a file
                // that cannot be opened, propagate to the caller.
                Logger.Error(exp, "isXmlEffective");
                return false;
            }

            if (hlp == null)
            {
                return false;
            }

            return true;
        }

        #endregion

        #endregion
    }
}
