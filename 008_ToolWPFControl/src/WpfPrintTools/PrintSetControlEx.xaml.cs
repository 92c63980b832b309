/*
 * Provides a WPF label designer built around a drawing canvas. The row of tool buttons and the
 * combo boxes choose what the next mouse action places: plain or fixed text, a line, a QR code, a
 * barcode or an image file, or select or delete. Canvas callbacks store the selected image or text
 * object in fields, which the code-info panel and the font controls then read and update.
 * UserControl_Loaded must run first, because it sets DPI and MMscale, which every
 * centimetre-to-canvas conversion uses. Layouts are saved and opened through dialogs filtered to
 * .xml. GDIBMPHelper prints or previews the saved file named in tb_file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using MessageBox = ToolControls.WinPrompt;


namespace WpfPrintTools
{
    public partial class PrintSetControlEx : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Canvas units per centimetre, taken from CmToDip(DPI). Text-box sizes are multiplied by
        /// it to size the canvas, and canvas sizes are divided by it to refill the boxes. Opening a
        /// file recomputes it from the file's DPI.
        /// </summary>
        double MMscale;
        /// <summary>
        /// Set on load from the machine DPI and replaced by drawingCanvas.FileDPI after a file is
        /// opened. It is passed on to GDIBMPHelper for printing and preview.
        /// </summary>
        double DPI;
        /// <summary>
        /// Path of the last layout saved or loaded. It is written on each successful Save or Load
        /// and not read in the code shown here.
        /// </summary>
        string fileName;
        #region 变更字体
        /// <summary>
        /// 系统字体
        /// </summary>
        public ObservableCollection<string> FontFamilies { get => fontFamilies; set => fontFamilies = value; }

        #endregion

        #region 变量 
        /// <summary>
        /// Brushes come from application resources when the control is constructed. The "as" cast
        /// leaves a brush null if the resource is not a SolidColorBrush. normalButtonBrush resets
        /// every tab, and selectedButtonBrush marks the active one.
        /// </summary>
        SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;//选择的背景色
        SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;//选择的背景色

        /// <summary>
        /// Holds the seven tool buttons added in the constructor. InitializeButtonExBackg resets
        /// exactly these before a new tool is highlighted.
        /// </summary>
        List<ToolControls.ButtonEx> tabButtons = new List<ToolControls.ButtonEx>();

        /// <summary>
        /// Backing store of the FontFamilies property. SetFonst replaces the property value with a
        /// newly sorted collection, so after the first call this field holds that sorted copy
        /// rather than the original instance.
        /// </summary>
        public ObservableCollection<string> fontFamilies = new ObservableCollection<string>();


        /// <summary>
        /// 支持压缩文件
        /// </summary>
        public bool isRarFile = false;

        /// <summary>
        /// 选择的字符内容
        /// </summary>
        string SeleteText = "";
        /// <summary>
        /// Placeholder QR picture, built on the first use of tool 4 and reused for every later QR
        /// placement. The actual QR content travels separately through imagePath.
        /// </summary>
        System.Windows.Media.Imaging.BitmapSource bmpResourceRQCode = null;
        /// <summary>
        /// Placeholder barcode picture, cached the same way on the first use of tool 5.
        /// </summary>
        System.Windows.Media.Imaging.BitmapSource bmpResourceBarCode = null;

        /// <summary>
        /// Entries for cb_textStyle, the fixed-text tool. Literal entries take the form
        /// "label:^FIELD^".
        /// </summary>
        List<string> textStyle = new List<string>();
        /// <summary>
        /// Entries for cb_barcode, and the default list of checkboxes in the code-info panel.
        /// </summary>
        List<string> textStyle2 = new List<string>();
        /// <summary>
        /// Checkbox list used in the code-info panel when a QR code is being edited. It is not
        /// bound to any combo box.
        /// </summary>
        List<string> textStyle3 = new List<string>();
        /// <summary>
        /// Barcode field text: the part of the cb_barcode entry after its last ':'. It becomes
        /// imagePath for new barcodes.
        /// </summary>
        string ShowCodeInfo = "";
        /// <summary>
        /// QR content composed in tb_ShowCodeInfo. It becomes imagePath for new QR images and is
        /// passed to print preview. btx_Tool04_Set_Click clears it, and btex_SaveCodeInfo_Click
        /// fills it.
        /// </summary>
        string ShowQCodeInfo = "";
        /// <summary>
        /// Last image object reported by the canvas selection callback. It is null when nothing, or
        /// a non-image object, is selected.
        /// </summary>
        DrawToolsLib.GraphicsImage graphicsImage = null;
        /// <summary>
        /// Last text object reported by the canvas. ButtonEx_Click_5 clears it when the zoom
        /// changes.
        /// </summary>
        DrawToolsLib.GraphicsText graphicsText = null;
        /// <summary>
        /// While this flag is true, CheckBox_Unchecked leaves tb_ShowCodeInfo alone. UnCheckAll
        /// sets it so it can clear the boxes without editing the text.
        /// </summary>
        bool isCheckAll = false;
        #endregion
        /// <summary>
        /// Folder created by btex_box_Click. It is only assigned in the code shown here.
        /// </summary>
        string strBoxFileDirectory = "";


        /// <summary>
        /// Fills tabButtons and hands the canvas three callbacks. They are assigned as properties,
        /// so each assignment replaces any earlier handler rather than adding to it.
        /// </summary>
        public PrintSetControlEx()
        {
            InitializeComponent();
            tabButtons.Clear();
            tabButtons.Add(btx_Tool01);
            tabButtons.Add(btx_Tool02);
            tabButtons.Add(btx_Tool03);
            tabButtons.Add(btx_Tool04);
            tabButtons.Add(btx_Tool05);
            tabButtons.Add(btx_Tool06);
            tabButtons.Add(btx_Tool07);

            // The canvas calls these with the affected object as sender, or with null, and the
            // handlers branch on that sender's type.
            drawingCanvas.SetImageDoubleEventHandler = new EventHandler(SetImageDoubleEventHandler);
            drawingCanvas.SetImageEventHandler = new EventHandler(SetImageEventHandler);
            drawingCanvas.SetTextEventHandler = new EventHandler(SetTextEventHandler);

        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs before DPI is read because font and line lists do not depend on DPI.
            // InitializeDrawingCanvas, however, needs MMscale, so it must come after the two DPI
            // lines.
            SetComboBoxData();
            DPI = ToolCore.ToolStatics.GetDpiByManagement();
            MMscale = ToolCore.ToolStatics.CmToDip(DPI);
            // The canvas keeps the same DPI value, and the open paths later read it back through
            // drawingCanvas.FileDPI.
            drawingCanvas.FileDPI = DPI;
            InitializeDrawingCanvas();
        }
        #region 外部设置

        /// <summary>
        /// 设置字号
        /// </summary>
        /// <param name="isZoom">缩放后，字间距翻倍</param>
        /// <param name="isSelected"></param>
        void SettextSize(bool isZoom = false, bool isSelected = false)
        {

            // Builds 37 sizes because i runs from 5 to 41. Values start at 5 and step by 0.5,
            // giving 5, 5.5, … 23. In zoom mode each value is doubled, giving 10 … 46.
            List<double> listSize = new List<double>();
            double doulSize = 5;
            if (!isZoom)
            {
                for (int i = 5; i < 42; i++)
                {
                    listSize.Add(doulSize);
                    doulSize += 0.5;
                }
            }
            else
            {
                for (int i = 5; i < 42; i++)
                {
                    listSize.Add(doulSize * 2);
                    doulSize += 0.5;
                }
            }
            cb_textSize.ItemsSource = listSize;
            if (isSelected)
            {
                // Index 12 is 5 + 12 × 0.5 = 11, or 22 when zoomed. Setting it raises
                // cb_textSize_SelectionChanged, which pushes the size to the canvas. On first
                // load, InitializeDrawingCanvas then overrides it with 12 on an empty canvas.
                cb_textSize.SelectedIndex = 12;
            }
        }
        /// <summary>
        /// 设置下拉列表数据
        /// </summary>
        void SetComboBoxData()
        {

            // tbex_Zoom1 is disabled only in the zoom-1 state (see setZoom). There, normal sizes
            // are used, with index 12 preselected only when the list is filled for the first time.
            // In the zoom-2 state doubled sizes are used and nothing is preselected.
            if (!tbex_Zoom1.IsEnabled)//1是32开 2是16开
            {
                if (cb_textSize.ItemsSource != null)//重新打开
                {

                    SettextSize(false, false);
                }
                else
                {
                    SettextSize(false, true);
                }
            }
            else
            {
                SettextSize(true);
            }
            // Line widths are built only once: i × 0.3 rounded to two places, giving 0.3, 0.6,
            // 0.9, 1.2, 1.5. Rounding turns the double 3 × 0.3 = 0.8999… into 0.90.
            // cb_LineSize_SelectionChanged recomputes the width from the index, which matches
            // these values.
            if (cb_LineSize.ItemsSource == null)
            {
                List<decimal> listSize = new List<Decimal>();

                for (int i = 1; i < 6; i++)
                {
                    listSize.Add(Decimal.Round((Decimal)(i * 0.3), 2));
                }
                cb_LineSize.ItemsSource = listSize;
            }

            // All three lists are cleared before refilling, so running this again on a later
            // Loaded event does not duplicate entries.
            textStyle.Clear();
            textStyle.Add(ToolCore.ToolStatics.textStyle1);
            textStyle.Add("DID:^DID^");
            textStyle.Add("ICCID:^ICCID^");
            textStyle.Add(ToolCore.ToolStatics.textStyle12);
            textStyle.Add(ToolCore.ToolStatics.textStyle13);
            textStyle.Add(ToolCore.ToolStatics.textStyle14);

            textStyle.Add(ToolCore.ToolStatics.textStyle3);
            textStyle.Add(ToolCore.ToolStatics.textStyle4);

            textStyle.Add(ToolCore.ToolStatics.textStyle5);
            textStyle.Add(ToolCore.ToolStatics.textStyle6);
            textStyle.Add(ToolCore.ToolStatics.textStyle7);
            textStyle.Add(ToolCore.ToolStatics.textStyle8);
            textStyle.Add(ToolCore.ToolStatics.textStyle9);
            textStyle.Add(ToolCore.ToolStatics.textStyle10);
            textStyle.Add(ToolCore.ToolStatics.textStyle11);
            textStyle.Add(ToolCore.ToolStatics.textStyle16);
            textStyle.Add(ToolCore.ToolStatics.textStyle17);
            
            textStyle.Add("CMIIT ID:^CMIIT^");
            textStyle.Add("UID:^P6SUID^");
            textStyle.Add("TUYAUID:^TUYAUID^");
            textStyle.Add("TUYAPID:^TUYAPID^");
            textStyle.Add(ToolCore.ToolStatics.textStyle15);

            cb_textStyle.ItemsSource = textStyle;

            textStyle2.Clear();
            textStyle2.Add(ToolCore.ToolStatics.textStyle1);
            textStyle2.Add(ToolCore.ToolStatics.textStyle3);
            textStyle2.Add("DID:^DID^");
            textStyle2.Add("ICCID:^ICCID^");

            textStyle2.Add("UID:^P6SUID^");
            textStyle2.Add("TUYAUID:^TUYAUID^");
            textStyle2.Add("TUYAPID:^TUYAPID^");
            textStyle2.Add(ToolCore.ToolStatics.textStyle12);
            textStyle2.Add(ToolCore.ToolStatics.textStyle11);
            textStyle2.Add(ToolCore.ToolStatics.textStyle15);

            cb_barcode.ItemsSource = textStyle2;
            // Clears any barcode choice. The SelectionChanged event this raises is ignored,
            // because its handler requires an index of 0 or more.
            cb_barcode.SelectedIndex = -1;

            textStyle3.Clear();
            textStyle3.Add(ToolCore.ToolStatics.textStyle1);
            textStyle3.Add(ToolCore.ToolStatics.textStyle3);
            textStyle3.Add("DID:^DID^");
            textStyle3.Add("ICCID:^ICCID^");


            textStyle3.Add("UID:^P6SUID^");
            textStyle3.Add("TUYAUID:^TUYAUID^");
            textStyle3.Add("TUYAPID:^TUYAPID^");
            textStyle3.Add(ToolCore.ToolStatics.textStyle11);

            SetFonst();

            // Chooses the panel the same way btex_SetCodeInfo_Click does: QR fields for a
            // selected, non-fixed QR image, and barcode fields otherwise.
            if (graphicsImage != null && !graphicsImage.isFixed && graphicsImage.IsQR)
            {
                SetWrapPanel_CodeInfoFromTextStyle3();
            }
            else
            {
                SetWrapPanel_CodeInfo();
            }
        }
        /// <summary>
        /// Rebuilds the panel with one unchecked checkbox per textStyle2 entry. Clearing first
        /// drops the old boxes along with their handlers. Checking or unchecking a box edits
        /// tb_ShowCodeInfo.
        /// </summary>
        void SetWrapPanel_CodeInfo()
        {
            WrapPanel_CodeInfo.Children.Clear();
            foreach (var item in textStyle2)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Margin = new Thickness(5, 5, 3, 5);
                checkBox.Content = item;
                checkBox.Checked += new RoutedEventHandler(CheckBox_Checked);
                checkBox.Unchecked += new RoutedEventHandler(CheckBox_Unchecked);
                WrapPanel_CodeInfo.Children.Add(checkBox);
            }
        }
        /// <summary>
        /// Same as SetWrapPanel_CodeInfo but uses the QR field list textStyle3.
        /// </summary>
        void SetWrapPanel_CodeInfoFromTextStyle3()
        {
            WrapPanel_CodeInfo.Children.Clear();
            foreach (var item in textStyle3)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Margin = new Thickness(5, 5, 3, 5);
                checkBox.Content = item;
                checkBox.Checked += new RoutedEventHandler(CheckBox_Checked);
                checkBox.Unchecked += new RoutedEventHandler(CheckBox_Unchecked);
                WrapPanel_CodeInfo.Children.Add(checkBox);
            }
        }
        /// <summary>
        /// Unchecks every box with isCheckAll false, so each box's Unchecked handler runs and
        /// removes its text. UnCheckAll differs only in suppressing those edits.
        /// </summary>
        void SetCheckBoxS()
        {
            foreach (var item in WrapPanel_CodeInfo.Children)
            {
                CheckBox _checkBox = item as CheckBox;
                if (_checkBox != null)
                    _checkBox.IsChecked = false;
            }
        }
        /// <summary>
        /// Sets isCheckAll around the loop so CheckBox_Unchecked skips its text edits. The boxes
        /// are cleared, but tb_ShowCodeInfo stays as it is.
        /// </summary>
        void UnCheckAll()
        {
            isCheckAll = true;
            foreach (var item in WrapPanel_CodeInfo.Children)
            {
                CheckBox _checkBox = item as CheckBox;
                if (_checkBox != null)
                    _checkBox.IsChecked = false;
            }
            isCheckAll = false;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void InitializeDrawingCanvas()
        {
            // Sets defaults only in the zoom-1 state and only on an empty canvas, so a canvas that
            // already holds objects keeps its settings.
            if (!tbex_Zoom1.IsEnabled)
            {

                if (drawingCanvas.Count > 0)
                {
                }
                else
                {
                    // 0.3 × MMscale equals the first cb_LineSize entry (index 0 → 1 × 0.3 ×
                    // MMscale).
                    drawingCanvas.LineWidth = 0.3 * MMscale;
                    drawingCanvas.ObjectColor = System.Windows.Media.Colors.Black;
                    drawingCanvas.TextFontSize = 12;
                    drawingCanvas.TextFontFamilyName = ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_1");
                    drawingCanvas.TextFontStyle = System.Windows.FontStyles.Normal;
                    drawingCanvas.TextFontWeight = System.Windows.FontWeights.Normal;
                    drawingCanvas.TextFontStretch = System.Windows.FontStretches.Normal;
                    drawingCanvas.Tool = DrawToolsLib.ToolType.SelectObj;
                    int width = 10;
                    int.TryParse(tb_W.Text, out width);
                    int height = 10;
                    int.TryParse(tb_H.Text, out height);
                    // Converts centimetres to canvas units. For example, tb_W "5" and tb_H "3"
                    // give a canvas of 5 × MMscale by 3 × MMscale.
                    drawingCanvas.Width = width * MMscale;
                    drawingCanvas.Height = height * MMscale;
                }
            }
        }


        #endregion

        #region 输入框控制

        /// <summary>
        /// 禁止换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // All three input handlers forward to static Dat_input_box helpers, so the filtering
            // rules live there.
            ToolControls.Controls.Dat_input_box.TextBox_Pasting(sender, e);
        }

        /// <summary>
        /// 判断是否有换行符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Volt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }

        private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }

        #endregion


        /// <summary>
        /// Shared by tb_W and tb_H and told apart by control Name. Each applies its own dimension
        /// and then refreshes the canvas clip. Grid_MouseUp moves focus away from these boxes so
        /// this handler fires.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tBox = sender as TextBox;
            if (tBox.Name == "tb_W")
            {
                int width = 10;
                // TryParse sets width to 0 when the text is not an integer, so the initial 10 is
                // not a fallback. Whole centimetres only: "7.5" fails and gives 0.
                int.TryParse(tBox.Text, out width);
                drawingCanvas.Width = width * MMscale;
                drawingCanvas.RefreshClip();
            }
            else if (tBox.Name == "tb_H")
            {
                int height = 10;
                int.TryParse(tBox.Text, out height);
                drawingCanvas.Height = height * MMscale;
                drawingCanvas.RefreshClip();

            }
        }


        private void SetImageDoubleEventHandler(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// The canvas reports a selection here. A null sender, or one that is not GraphicsImage,
        /// clears the stored image, both code strings and the text box. An image shows its
        /// _imagePath, which holds the code's field text. Dispatcher.Invoke runs the update
        /// synchronously on the control's UI thread.
        /// </summary>
        private void SetImageEventHandler(object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                graphicsImage = null;
                ShowQCodeInfo = "";
                ShowCodeInfo = "";
                this.Dispatcher.Invoke(new Action(() =>
                {
                    tb_ShowCodeInfo.Text = "";
                }));
            }
            else
            {
                if (sender is DrawToolsLib.GraphicsImage)
                {
                    graphicsImage = sender as DrawToolsLib.GraphicsImage;
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        tb_ShowCodeInfo.Text = graphicsImage._imagePath;
                    }));
                }
                else
                {
                    graphicsImage = null;
                    ShowQCodeInfo = "";
                    ShowCodeInfo = "";
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        tb_ShowCodeInfo.Text = "";
                    }));
                }

            }
        }
        /// <summary>
        /// Copies the selected text's size, font and weight into the controls. The canvas weight is
        /// also set, so the next text placed matches. Null or non-text senders leave graphicsText
        /// and the controls unchanged.
        /// </summary>
        private void SetTextEventHandler(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                if (sender is DrawToolsLib.GraphicsText)
                {
                    graphicsText = sender as DrawToolsLib.GraphicsText;
                    cb_textSize.Text = graphicsText.TextFontSize.ToString();
                    cb_textFont.Text = graphicsText.TextFontFamilyName;
                    if (graphicsText.TextFontWeight == System.Windows.FontWeights.Bold)
                    {
                        cb_textWeight.IsChecked = true;
                        drawingCanvas.TextFontWeight = System.Windows.FontWeights.Bold;
                    }
                    else
                    {
                        cb_textWeight.IsChecked = false;
                        drawingCanvas.TextFontWeight = System.Windows.FontWeights.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Items are the double values from SettextSize, so the cast holds. SelectedValue is null
        /// when SettextSize swaps the list and the selection is lost.
        /// </summary>
        private void cb_textSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_textSize.SelectedValue != null)
            {
                double size = (double)cb_textSize.SelectedValue;
                drawingCanvas.TextFontSize = size;
            }
        }


        /// <summary>
        /// The width comes from index + 1, for example index 2 → 3 × 0.3 × MMscale. Picking a width
        /// then switches to the line tool through ButtonEx_Click. The null event args are not
        /// touched by case 3.
        /// </summary>
        private void cb_LineSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = cb_LineSize.SelectedIndex + 1;
            drawingCanvas.LineWidth = index * 0.3 * MMscale;
            ButtonEx_Click(btx_Tool03, null);
        }

        #region 字体相关
        /// <summary>
        /// 设置字体集合
        /// </summary>
        void SetFonst()
        {
            // Lists GDI+ installed font family names through System.Drawing and sorts them in
            // descending order (Z to A). Because FontFamilies is reassigned, the combo box is
            // rebound to the new collection, and its selection is cleared.
            cb_textFont.ItemsSource = null;
            FontFamilies.Clear();
            InstalledFontCollection fonts = new InstalledFontCollection();
            foreach (var item in fonts.Families)
            {
                FontFamilies.Add(item.Name);
            }

            FontFamilies = new ObservableCollection<string>(FontFamilies.OrderByDescending(item => item));
            cb_textFont.ItemsSource = FontFamilies;
            cb_textFont.SelectedIndex = -1;
        }

        /// <summary>
        /// The chosen entry becomes the fixed text for the canvas and activates tool 2. In
        /// ButtonEx_Click, case 2 then sees a selection and does not change the index again.
        /// </summary>
        private void cb_textStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_textStyle.SelectedIndex >= 0)
            {

                SeleteText = cb_textStyle.SelectedValue.ToString();

                drawingCanvas.fixedText = SeleteText;

                ButtonEx_Click(btx_Tool02, null);
            }
        }
        /// <summary>
        /// Keeps the text after the last ':'; for example "DID:^DID^" gives "^DID^". A string
        /// without ':' is kept whole, because Split always returns at least one element. This
        /// becomes the next barcode's imagePath, and tool 5 is activated.
        /// </summary>
        private void cb_barcode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_barcode.SelectedIndex >= 0)
            {
                ShowCodeInfo = cb_barcode.SelectedValue.ToString();
                var showInfos = ShowCodeInfo.Split(':');
                if (showInfos.Length > 0)
                {
                    ShowCodeInfo = showInfos[showInfos.Length - 1];
                    drawingCanvas.imagePath = ShowCodeInfo;
                    ButtonEx_Click(btx_Tool05, null);
                }
            }
        }
        private void cb_textFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb_textFont.SelectedIndex >= 0)
            {
                drawingCanvas.TextFontFamilyName = cb_textFont.SelectedValue.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 不带背景图的打印
        /// </summary>
        void PrintWithoutBackground()
        {
            // Prints the canvas directly, without the saved file. The drawing is rendered into a
            // DrawingVisual and sent to the printer chosen in the dialog.
            PrintDialog pd = new PrintDialog();
            if (pd.ShowDialog() == true)
            {
                // scale the drawing to fit the printable area
                double actualWidth = pd.PrintableAreaWidth / 2;
                // The drawing takes half the printable width, keeps the canvas aspect ratio and is
                // centred. Example: a printable area of 800×1000 and a canvas of 400×200 give a
                // 400×200 rect at left 200, top 400, with scale 1.
                double actualHeight = actualWidth * drawingCanvas.ActualHeight / drawingCanvas.ActualWidth;
                double left = (pd.PrintableAreaWidth - actualWidth) / 2;
                double top = (pd.PrintableAreaHeight - actualHeight) / 2;
                Rect rect = new Rect(left, top, actualWidth, actualHeight);

                DrawingVisual dv = new DrawingVisual();
                DrawingContext dc = dv.RenderOpen();

                double scale = actualWidth / drawingCanvas.ActualWidth;
                // ActualScale is swapped to the print scale only for Draw and then restored. The
                // clip is removed during Draw and refreshed afterwards, so the screen view returns
                // to its prior state.
                double backupScale = drawingCanvas.ActualScale;
                drawingCanvas.ActualScale = scale;
                drawingCanvas.RemoveClip();

                // A 1-unit black border is drawn one unit outside the rect, before the clip is
                // pushed, so the clip does not hide it.
                dc.DrawRectangle(null, new Pen(Brushes.Black, 1), new Rect(rect.Left - 1, rect.Top - 1, rect.Width + 2, rect.Height + 2));

                dc.PushClip(new RectangleGeometry(rect));
                dc.PushTransform(new TranslateTransform(left, top));
                // Translate is pushed before scale, so canvas content is first scaled and then
                // shifted to (left, top).
                dc.PushTransform(new ScaleTransform(scale, scale));

                drawingCanvas.Draw(dc);

                drawingCanvas.ActualScale = backupScale;
                drawingCanvas.RefreshClip();

                // The three Pops match the clip and the two transforms. Close must follow them,
                // because the visual's content is only committed when the DrawingContext is
                // closed.
                dc.Pop();
                dc.Pop();
                dc.Pop();
                dc.Close();

                pd.PrintVisual(dv, "Graphics");

            }
        }

        /// <summary>
        /// 带背景图的打印
        /// </summary>
        /// <param name="image"></param>
        void PrintWithBackgroundImage(Image image)
        {
            PrintDialog pd = new PrintDialog();
            if (pd.ShowDialog() == true)
            {
                // scale the drawing to fit the printable area
                double actualWidth = pd.PrintableAreaWidth / 2;
                // Same layout as PrintWithoutBackground, but the aspect ratio and scale come from
                // the background image rather than the canvas.
                double actualHeight = actualWidth * image.Source.Height / image.Source.Width;
                double left = (pd.PrintableAreaWidth - actualWidth) / 2;
                double top = (pd.PrintableAreaHeight - actualHeight) / 2;
                Rect rect = new Rect(left, top, actualWidth, actualHeight);

                DrawingVisual dv = new DrawingVisual();
                DrawingContext dc = dv.RenderOpen();

                // The image is drawn first, so the canvas drawing lands on top of it. No border is
                // drawn on this path.
                dc.DrawImage(image.Source, rect);

                double scale = actualWidth / image.Source.Width;
                double backupScale = drawingCanvas.ActualScale;
                drawingCanvas.ActualScale = scale;
                drawingCanvas.RemoveClip();

                dc.PushClip(new RectangleGeometry(rect));
                dc.PushTransform(new TranslateTransform(left, top));
                dc.PushTransform(new ScaleTransform(scale, scale));

                drawingCanvas.Draw(dc);

                drawingCanvas.ActualScale = backupScale;
                drawingCanvas.RefreshClip();

                dc.Pop();
                dc.Pop();
                dc.Pop();
                dc.Close();

                pd.PrintVisual(dv, "Graphics");
            }
        }

        /// <summary>
        /// 更新窗口标题
        /// </summary>
        void UpdateTitle()
        {
        }
        /// <summary>
        /// Creates or truncates the file and closes it at once, leaving it empty. It returns true
        /// whenever File.Create succeeds, and failures arrive as exceptions rather than false.
        /// </summary>
        private bool CreateFile(string strFileName)
        {
            FileStream fs = File.Create(strFileName);
            fs.Close();
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        bool Save(string file)
        {
            // Exceptions from the canvas save are logged and turned into false. fileName changes
            // only when the save succeeds.
            try
            {
                drawingCanvas.Save(file);
            }
            catch (Exception ex)
            {
                ToolCore.Logger.Error(ex, "PrintPageControl");
                return false;
            }

            fileName = file;

            UpdateTitle();

            return true;
        }
        #region 标题栏菜单
        /// <summary>
        /// 打印
        /// </summary>
        private void FilePrintCommand(object sender, RoutedEventArgs args)
        {
            //打印工控机背景
            object obj = FindName("imageBackground");
            // FindName looks up a named element in this control's name scope. Only an element
            // named imageBackground that is an Image selects the background print path.
            if (obj != null)
            {
                Image image = obj as Image;

                if (image != null)
                {
                    PrintWithBackgroundImage(image);
                    return;
                }
            }

            PrintWithoutBackground();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void FileCloseCommand(object sender, ExecutedRoutedEventArgs args)
        {
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private void FileOpenCommand(object sender, RoutedEventArgs args)
        {

            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "XML files (*.xml)|*.xml|All Files|*.*";
            dialog.DefaultExt = "xml";
            dialog.InitialDirectory = ToolCore.INI.newDetectDirTemp;
            dialog.RestoreDirectory = true;
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            // Both Yes and OK count as acceptance. Anything else returns without touching the
            // canvas or the controls.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    drawingCanvas.Load(dialog.FileName);
                    fileName = dialog.FileName;
                    UpdateTitle();
                }
                catch (Exception ex)
                {
                    // On a load failure the user is shown a message and the error is logged. The
                    // size boxes and tb_file keep their old values.
                    MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_2"));
                    ToolCore.Logger.Error(ex, "PrintPageControl");
                    return;
                }
            }
            else
            {
                return;
            }
            // These lines run only after a successful load. They reread the current canvas DPI
            // and size, and tb_file is set to the loaded file name.
            DPI = drawingCanvas.FileDPI;
            MMscale = ToolCore.ToolStatics.CmToDip(DPI);

            // Canvas size is converted back to whole centimetres. For example, a width of 378 with
            // MMscale 37.8 gives "10".
            tb_W.Text = ((int)Math.Round(drawingCanvas.Width / MMscale, 0)).ToString();
            tb_H.Text = ((int)Math.Round(drawingCanvas.Height / MMscale, 0)).ToString();
            tb_file.Text = dialog.FileName;
            cb_DoubleRow.IsChecked = drawingCanvas.IsDoubleRow;
        }


        /// <summary>
        /// 打开另存为
        /// </summary>
        private void FileSaveAsCommand(object sender, RoutedEventArgs args)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "XML files (*.xml)|*.xml|All Files|*.*";
            dialog.OverwritePrompt = true;
            dialog.DefaultExt = "xml";
            // The suggested file name comes from a language resource, and the dialog asks before
            // overwriting.
            dialog.FileName = ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_3");
            dialog.InitialDirectory = ToolCore.INI.UserDataPath;
            dialog.RestoreDirectory = true;
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {

                if (!Save(dialog.FileName))
                {
                    return;
                }

                fileName = dialog.FileName;
                // tb_file is what printing and preview read, so they now use the newly saved
                // layout.
                tb_file.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// 撤销
        /// </summary>
        private void EditUndoCommand(object sender, ExecutedRoutedEventArgs args)
        {
            drawingCanvas.Undo();
        }

        /// <summary>
        /// 重做
        /// </summary>
        private void EditRedoCommand(object sender, ExecutedRoutedEventArgs args)
        {
            drawingCanvas.Redo();
        }
        #endregion
        #region 状态栏按钮
        /// <summary>
        /// 状态栏按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            // Handles the tool buttons and is also called from code with null event args. The
            // button's Tag, parsed as an int, selects the case. All tabs are reset, and the sender
            // is highlighted unless the tag is 0 or 8.
            ToolControls.ButtonEx bt = sender as ToolControls.ButtonEx;
            if (bt != null)
            {
                InitializeButtonExBackg();
                int itemIndex = 0;
                int.TryParse(bt.Tag.ToString(), out itemIndex);
                if (itemIndex > 0 && itemIndex != 8)
                {
                    bt.Background = selectedButtonBrush;
                }
                switch (itemIndex)
                {
                    // Plain text: clearing fixedText means the text tool places free text.
                    case 1:
                        drawingCanvas.fixedText = string.Empty;
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Text;
                        break;
                    case 2:
                        drawingCanvas.fixedText = SeleteText;
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Text;
                        // With nothing chosen, selecting index 0 raises
                        // cb_textStyle_SelectionChanged. That sets SeleteText and fixedText and
                        // calls this method again for btx_Tool02. The inner call sees a selection
                        // and stops there.
                        if (cb_textStyle.SelectedIndex < 0)
                        {
                            cb_textStyle.SelectedIndex = 0;
                        }
                        break;
                    case 3:
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Line;
                        if (cb_LineSize.SelectedIndex < 0)
                        {
                            cb_LineSize.SelectedIndex = 0;
                        }
                        break;
                    case 4:
                        // QR tool: the stored QR content becomes the new image's path, and the
                        // cached placeholder bitmap is what appears on the canvas. isFixed false
                        // marks it as a code image rather than a file image.
                        drawingCanvas.imagePath = ShowQCodeInfo;
                        if (bmpResourceRQCode == null)
                        {
                            bmpResourceRQCode = ToolCore.ImageWork.getBitMapSourceFromBitmap(ToolCore.CodeHelper.CreateCode_Simple("000000000000000", ""));
                        }
                        drawingCanvas.imageSource = bmpResourceRQCode;
                        drawingCanvas.isFixed = false;
                        drawingCanvas.isQRcode = true;
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Image;

                        break;
                    case 5:
                        //条形码new
                        if (cb_barcode.SelectedIndex < 0)
                        {
                            cb_barcode.SelectedIndex = 0;
                        }                        
                        if (String.IsNullOrEmpty(ShowCodeInfo)
                            && cb_barcode.SelectedIndex >= 0)
                        {
                            ShowCodeInfo = cb_barcode.SelectedValue.ToString();
                            var showInfos = ShowCodeInfo.Split(':');
                            if (showInfos.Length > 0)
                            {
                                ShowCodeInfo = showInfos[showInfos.Length - 1];
                                drawingCanvas.imagePath = ShowCodeInfo;
                            }
                        }

                        drawingCanvas.imagePath = ShowCodeInfo;
                        if (bmpResourceBarCode == null)
                        {
                            bmpResourceBarCode = ToolCore.ImageWork.getBitMapSourceFromBitmap(ToolCore.CodeHelper.GeneratorBar("12345678912345"));
                        }
                        drawingCanvas.imageSource = bmpResourceBarCode;
                        drawingCanvas.isFixed = false;
                        drawingCanvas.isQRcode = false;
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Image;

                        break;
                    case 6:
                        //加载图片
                        string _ImageFileDirectory;
                        // isRarFile switches both the dialog's start folder and the destination of
                        // copied images between the temp detect folder and the user data folder.
                        if (isRarFile)
                            _ImageFileDirectory = ToolCore.INI.newDetectDirTemp;
                        else
                            _ImageFileDirectory = ToolCore.INI.UserDataPath;

                        // The image source is cleared so the canvas loads from imagePath. isFixed
                        // true marks a picture loaded from a file.
                        drawingCanvas.imageSource = null;                        
                        drawingCanvas.Tool = DrawToolsLib.ToolType.Image;
                        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                        dialog.Filter = "(*.jpg)|*.jpg|(*.png)|*.png|All Files|*.*";
                        dialog.InitialDirectory = _ImageFileDirectory;
                        System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                        {
                            string dir = Path.GetDirectoryName(dialog.FileName);
                            if (!String.IsNullOrEmpty(dir))
                            {                                
                                string imagesName = Path.GetFileName(dialog.FileName);
                                // A picked file is copied into the target folder only when it
                                // comes from a different folder. The stored path always points
                                // into the target folder.
                                if (dir != _ImageFileDirectory)
                                {
                                    ToolCore.INI.CopyFile(dialog.FileName, imagesName, _ImageFileDirectory);
                                }
                                drawingCanvas.imagePath = _ImageFileDirectory + "\\" + imagesName;

                                drawingCanvas.isFixed = true;
                                drawingCanvas.isQRcode = false;
                                drawingCanvas.Tool = DrawToolsLib.ToolType.Image;
                                
                            }
                            e.Handled = true;
                        }
                        break;
                    case 7:
                        drawingCanvas.Tool = DrawToolsLib.ToolType.SelectObj;
                        break;
                    case 8:
                        // Tag 8 deletes the selection without changing the tool, and the sender is
                        // not highlighted.
                        drawingCanvas.Delete();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 初始化按钮背景色
        /// </summary>
        void InitializeButtonExBackg()
        {
            // Applies the normal brush to the seven registered buttons only. Other buttons keep
            // their backgrounds.
            foreach (var item in tabButtons)
            {
                item.Background = normalButtonBrush;
            }
        }


        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btex_file_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the zoom-1 state before opening, so loading always happens at zoom 1.
            if (tbex_Zoom1.IsEnabled)//1是32开 2是16开
            {
                setZoom(1);
            }
            FileOpenCommand(sender, e);
        }
        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_1(object sender, RoutedEventArgs e)
        {
            // The double-row checkbox is copied to the canvas before saving, so the flag is stored
            // with the layout.
            drawingCanvas.IsDoubleRow = cb_DoubleRow.IsChecked.Value;
            if (tbex_Zoom1.IsEnabled)//1是32开 2是16开
            {
                setZoom(1);
            }
            if (isRarFile)
            {
                // The save target is fixed to the temp detect folder plus INI.PrintTemplate. The
                // folder is created if missing. CreateFile leaves an empty file, which Save then
                // fills.
                string filePath = ToolCore.INI.newDetectDirTemp + "\\" + ToolCore.INI.PrintTemplate;
                if (!Directory.Exists(ToolCore.INI.newDetectDirTemp))
                    Directory.CreateDirectory(ToolCore.INI.newDetectDirTemp);
                if (CreateFile(filePath))
                {
                    // A save failure is logged by Save and reported with the failure message.
                    if (Save(filePath))
                        MessageBoxShowOKButton(filePath + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                    else
                        MessageBoxShowOKButton(filePath + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
                else
                    MessageBoxShowOKButton(filePath + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
            }
            else
            {
                FileSaveAsCommand(sender, e);
            }

        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_2(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_file.Text))
            {
                try
                {
                    // Prints the saved file named in tb_file, not the unsaved canvas, using a new
                    // default device config and the current DPI. Any exception is shown as its
                    // message.
                    ToolControls.GDIBMPHelper.Instance.Printing(new ToolModels.DeviceConfigV2Ex(), tb_file.Text, DPI);
                }
                catch (Exception ex)
                {
                    MessageBoxShowOKButton(ex.Message);
                }
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_4"));
            }
        }


        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_3(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_file.Text))
            {
                try
                {
                    // The preview is built from the saved file, using the current QR content and
                    // DPI. The window is modal and owned by the main window.
                    System.Drawing.Bitmap bitmap = ToolControls.GDIBMPHelper.Instance.SetPrintDemo(tb_file.Text, ShowQCodeInfo, DPI);

                    ToolWPFControl.PrintPreviewWin _printPreviewWin = new ToolWPFControl.PrintPreviewWin();
                    _printPreviewWin.Owner = Application.Current.MainWindow;
                    _printPreviewWin.SetBitmap(bitmap);

                    _printPreviewWin.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBoxShowOKButton(ex.Message);
                }
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_4"));
            }
        }

        /// <summary>
        /// Shows an OK-only prompt through the application dispatcher, so it can be called from any
        /// thread. Invoke waits for the dialog, so the ShowDialog result is what gets returned.
        /// </summary>
        bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                MessageBox message = new MessageBox(messageBoxText, "", ToolControls.PromptType.OK, ToolCore.LangHelper.GetResource("Tool_OK"), "", true, false, false, false);
                result = message.ShowDialog();
            }));
            return result;
        }
        #endregion

        /// <summary>
        /// Whenever the canvas is in select mode after a mouse-up, the tab row is reset and
        /// btx_Tool07 is highlighted.
        /// </summary>
        private void drawingCanvas_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (drawingCanvas.Tool == DrawToolsLib.ToolType.SelectObj)
            {
                InitializeButtonExBackg();
                btx_Tool07.Background = selectedButtonBrush;
            }
        }
        /// <summary>
        /// Moving focus to btex_file makes the focused size box raise LostFocus, which applies the
        /// typed width or height to the canvas.
        /// </summary>
        private void Grid_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (tb_W.IsFocused || tb_H.IsFocused)
            {
                btex_file.Focus();
            }
        }


        /// <summary>
        /// Opens the QR field panel with fresh unchecked boxes and empties the stored QR content.
        /// tb_ShowCodeInfo itself is not cleared here.
        /// </summary>
        private void btx_Tool04_Set_Click(object sender, RoutedEventArgs e)
        {
            SetWrapPanel_CodeInfoFromTextStyle3();
            border_CodeInfo.Visibility = Visibility.Visible;
            ShowQCodeInfo = "";
        }

        /// <summary>
        /// The panel opens only for a selected code image (isFixed false), using QR or barcode
        /// fields as appropriate. A selected file image does nothing, and no selection shows a
        /// message.
        /// </summary>
        private void btex_SetCodeInfo_Click(object sender, RoutedEventArgs e)
        {
            if (graphicsImage != null)
            {
                if (!graphicsImage.isFixed)
                {
                    if (graphicsImage.IsQR)
                    {
                        SetWrapPanel_CodeInfoFromTextStyle3();
                    }
                    else
                    {
                        SetWrapPanel_CodeInfo();
                    }
                    border_CodeInfo.Visibility = Visibility.Visible;
                }
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_10"));
            }

        }
        /// <summary>
        /// Writes the text box into the selected image's _imagePath. For a QR image with an empty
        /// path, the text also becomes ShowQCodeInfo. With no image selected, it is kept only as
        /// ShowQCodeInfo for the next QR placement. The panel then closes.
        /// </summary>
        private void btex_SaveCodeInfo_Click(object sender, RoutedEventArgs e)
        {
        
            if (graphicsImage != null)
            {
                if (string.IsNullOrEmpty(graphicsImage._imagePath) && graphicsImage.IsQR)
                {
                    ShowQCodeInfo = tb_ShowCodeInfo.Text??"";
                    tb_ShowCodeInfo.Text = ShowQCodeInfo;
                    graphicsImage._imagePath = tb_ShowCodeInfo.Text;
                }
                else
                    graphicsImage._imagePath = tb_ShowCodeInfo.Text;
            }
            else
            {
                ShowQCodeInfo = tb_ShowCodeInfo.Text??"";
                tb_ShowCodeInfo.Text = ShowQCodeInfo;
            }
            border_CodeInfo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Unless UnCheckAll is running, unchecking a box removes that field's text from a QR's
        /// content. For a barcode, tb_ShowCodeInfo is set to null when it contains tag_Text2.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox _checkBox = sender as CheckBox;
            if (_checkBox != null)
            {
                if (!isCheckAll)
                {
                    string tag_Text = _checkBox.Content.ToString();
                    var showInfos = tag_Text.Split(':');
                    if (showInfos.Length > 0)
                    {
                        tag_Text = showInfos[showInfos.Length - 1];
                        string tag_Text2 = tag_Text.Remove(showInfos.Length - 1, 1);
                        if (graphicsImage != null && graphicsImage.IsQR)
                        {
                            if (tb_ShowCodeInfo.Text.Contains(tag_Text))
                                tb_ShowCodeInfo.Text = tb_ShowCodeInfo.Text.Replace(tag_Text, "");
                        }
                        else
                        {
                            if (tb_ShowCodeInfo.Text.Contains(tag_Text2))
                                tb_ShowCodeInfo.Text = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a QR image, each checked field is appended, so one QR can carry several fields.
        /// Otherwise the box is replaced by that single field, as a barcode holds one.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox _checkBox = sender as CheckBox;
            if (_checkBox != null)
            {
                string tag_Text = _checkBox.Content.ToString();
                var showInfos = tag_Text.Split(':');
                if (showInfos.Length > 0)
                {
                    tag_Text = showInfos[showInfos.Length - 1];
                    string tag_Text2 = tag_Text.Remove(showInfos.Length - 1, 1);

                    if (graphicsImage != null && graphicsImage.IsQR)
                    {
                        if (!tb_ShowCodeInfo.Text.Contains(tag_Text2))
                            tb_ShowCodeInfo.Text += tag_Text;
                    }
                    else
                    {
                        tb_ShowCodeInfo.Text = tag_Text;
                    }

                }
            }
        }

        /// <summary>
        /// Passes the button's Tag, parsed as an int, straight to the canvas Alignmen method.
        /// </summary>
        private void ButtonEx_Click_4(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx bt = sender as ToolControls.ButtonEx;
            if (bt != null)
            {
                int itemIndex = 0;
                int.TryParse(bt.Tag.ToString(), out itemIndex);
                drawingCanvas.Alignmen(itemIndex);
            }
        }

        /// <summary>
        /// Tag 1 or 2 selects the zoom. The size boxes are locked in zoom 2 and unlocked for any
        /// other tag. Other tag values leave the zoom unchanged.
        /// </summary>
        private void ButtonEx_Click_5(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx bt = sender as ToolControls.ButtonEx;
            if (bt != null)
            {
                graphicsText = null;//缩放会改变字号
                int itemIndex = 0;
                int.TryParse(bt.Tag.ToString(), out itemIndex);
                setZoom(itemIndex);
                if (itemIndex == 2)
                    tb_W.IsEnabled = tb_H.IsEnabled = false;
                else
                    tb_W.IsEnabled = tb_H.IsEnabled = true;
            }
        }
        /// <summary>
        /// The weight applies to the next text placed. The null check covers a click arriving
        /// before cb_textWeight is assigned.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (cb_textWeight != null && cb_textWeight.IsChecked == true)
            {
                drawingCanvas.TextFontWeight = System.Windows.FontWeights.Bold;
            }
            else
            {
                drawingCanvas.TextFontWeight = System.Windows.FontWeights.Normal;
            }
        }

        /// <summary>
        /// Creates a folder named by the dialog under the user data folder. An existing folder or
        /// an empty name only shows a message, and strBoxFileDirectory is set only when a folder is
        /// created.
        /// </summary>
        private void btex_box_Click(object sender, RoutedEventArgs e)
        {
            WindowPrintSetFolde _windowPrintSetFolde = new WindowPrintSetFolde();
            if (_windowPrintSetFolde.ShowDialog() == true)
            {
                if (!String.IsNullOrEmpty(_windowPrintSetFolde.M_str))
                {
                    string strDirectryPath = ToolCore.INI.UserDataPath + "\\" + _windowPrintSetFolde.M_str;
                    if (!Directory.Exists(strDirectryPath))
                    {
                        Directory.CreateDirectory(strDirectryPath);
                        strBoxFileDirectory = strDirectryPath;
                        MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_7"));
                    }
                    else
                    {
                        MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_8"));
                    }
                }
                else
                {
                    MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_9"));
                }
            }
        }
        /// <summary>
        /// 响应缩放
        /// </summary>
        /// <param name="nZoom">1 二寸 有两列  2是 一寸    </param>
        void setZoom(int nZoom)
        {

            // In zoom 2, sizes are doubled and tbex_Zoom1 is enabled. That enabled state is what
            // other methods test to detect zoom 2. Zoom 1 reverses both, and any other value
            // changes nothing.
            if (nZoom == 2)//ZOOM 是 1 2 
            {
                SettextSize(true);
                tbex_Zoom1.IsEnabled = true;
                tbex_Zoom2.IsEnabled = false;
                drawingCanvas.Zoom(nZoom);
            }
            else if (nZoom == 1)
            {
                SettextSize();
                tbex_Zoom1.IsEnabled = false;
                tbex_Zoom2.IsEnabled = true;
                drawingCanvas.Zoom(nZoom);
            }

        }

        private void btx_Test01_Click(object sender, RoutedEventArgs e)
        {
            // This local MMscale hides the field and is recomputed from the current DPI.
            double MMscale = ToolCore.ToolStatics.CmToDip(DPI);
            int width = 10;
            int.TryParse(tb_W.Text, out width);
            int height = 10;
            int.TryParse(tb_H.Text, out height);
            drawingCanvas.Width = width * MMscale;
            drawingCanvas.Height = height * MMscale;

            // The page size is read back from the canvas in whole centimetres. In double-row mode
            // the width becomes 2w + 2; for example, 5 gives 12.
            double _w = Math.Round(drawingCanvas.Width / MMscale,0);
            double _h = Math.Round(drawingCanvas.Height / MMscale, 0);
            
            if (drawingCanvas.IsDoubleRow)
                _w = _w * 2+2;//加 2
            if (ToolControls.GDIBMPHelper.Instance.SetPrintPage(_w, _h))
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_PrintSet_xml_25"));
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_PrintSet_xml_26"));
            }
        }
        /// <summary>
        /// Public entry point that loads a given path, following the same steps as FileOpenCommand.
        /// Load errors are only logged, with no message to the user, and the controls are left
        /// unchanged.
        /// </summary>
        public void FileOpen(string strName)
        {
            if (tbex_Zoom1.IsEnabled)//1是32开 2是16开
            {
                setZoom(1);
            }
            try
            {
                drawingCanvas.Load(strName);
                fileName = strName;
                UpdateTitle();
            }
            catch (Exception ex)
            {
                ToolCore.Logger.Error(ex, "PrintPageControl");
                return;
            }
            DPI = drawingCanvas.FileDPI;
            MMscale = ToolCore.ToolStatics.CmToDip(DPI);

            tb_W.Text = ((int)Math.Round(drawingCanvas.Width / MMscale, 0)).ToString();
            tb_H.Text = ((int)Math.Round(drawingCanvas.Height / MMscale, 0)).ToString();
            tb_file.Text = strName;
            cb_DoubleRow.IsChecked = drawingCanvas.IsDoubleRow;
        }



    }
}
