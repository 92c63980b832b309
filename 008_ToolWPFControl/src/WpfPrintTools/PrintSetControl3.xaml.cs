/*
 * Runs a label-template editor around a drawing canvas: the user sizes the canvas, places text,
 * lines, images, barcodes and QR codes with toolbar tools, then saves the layout to XML, previews
 * it or prints it. Toolbar buttons pass a numeric Tag to ButtonEx_Click, which sets the canvas
 * tool and the pending text, image path or placeholder bitmap that the next placed object takes.
 * The canvas calls back through three event handlers when an object is selected or double-clicked,
 * and those handlers fill graphicsImage, graphicsText and the code-info text box the other
 * handlers read. DPI and MMscale are set on Loaded and again whenever a file is opened, and every
 * width, height and line size is converted through MMscale. Whether tbex_Zoom1 is enabled serves
 * as the "zoomed to 2" flag, so file open and save first call setZoom(1).
 */
using DrawToolsLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WpfPrintTools
{
   /// <summary>
   /// PrintSetControl3.xaml 的交互逻辑
   /// </summary>
   public partial class PrintSetControl3 : UserControl
    {
        /// <summary>
        /// Canvas units per unit typed in tb_W and tb_H, from CmToDip(DPI); it must be set before
        /// any canvas size or line width is computed.
        /// </summary>
        private double MMscale;
        /// <summary>
        /// Screen DPI from Loaded, replaced by the file's stored DPI when a layout is opened; it is
        /// also passed to the print and preview helpers.
        /// </summary>
        private double DPI;
        /// <summary>
        /// Path of the file last saved or loaded; when it is empty, FileSaveCommand goes through
        /// Save As.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Read from application resources with "as", so the field is null if the key is missing or
        /// is not a SolidColorBrush.
        /// </summary>
        private SolidColorBrush normalButtonBrush = Application.Current.Resources["Bt_Key1"] as SolidColorBrush;
        private SolidColorBrush selectedButtonBrush = Application.Current.Resources["Bt_Key5"] as SolidColorBrush;

        /// <summary>
        /// Holds the seven tool buttons that InitializeButtonExBackg resets to the normal brush
        /// before one is highlighted.
        /// </summary>
        private readonly List<ToolControls.ButtonEx> tabButtons = new List<ToolControls.ButtonEx>();
        public ObservableCollection<string> fontFamilies = new ObservableCollection<string>();
        /// <summary>
        /// Selects the folder used for picking images and saving: the temporary detect folder when
        /// true, the user data folder otherwise.
        /// </summary>
        public bool isRarFile = false;
        /// <summary>
        /// Labels offered by cb_textStyle; the part after the last colon is the text the canvas
        /// places.
        /// </summary>
        private List<string> textStyle = new List<string>();
        /// <summary>
        /// Labels for cb_barcode and for the check-box panel when the selected object is not a QR
        /// image.
        /// </summary>
        private List<string> textStyle2 = new List<string>();
        /// <summary>
        /// Labels used only for the check-box panel when a QR image is selected; no combo box is
        /// bound to this list.
        /// </summary>
        private List<string> textStyle3 = new List<string>();
        private bool isUpdata = false;

        public PrintSetControl3()
        {

            InitializeComponent();
            // The order of tabButtons does not matter; it is only walked to reset backgrounds.
            this.tabButtons.Clear();
            this.tabButtons.Add(btx_Tool01);
            this.tabButtons.Add(btx_Tool02);
            this.tabButtons.Add(btx_Tool03);
            this.tabButtons.Add(btx_Tool04);
            this.tabButtons.Add(btx_Tool05);
            this.tabButtons.Add(btx_Tool06);
            this.tabButtons.Add(btx_Tool07);
            // The canvas invokes these three callbacks when an image is double-clicked, when the
            // selection changes to an image or to nothing, and when a text object is selected.
            this.drawingCanvas.SetImageDoubleEventHandler = new EventHandler(SetImageDoubleEventHandler);
            this.drawingCanvas.SetImageEventHandler = new EventHandler(SetImageEventHandler);
            this.drawingCanvas.SetTextEventHandler = new EventHandler(SetTextEventHandler);
        }





        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Combo data comes first; DPI and MMscale must be set before InitializeDrawingCanvas,
            // because it sizes the canvas with MMscale.
            this.SetComboBoxData();
            this.DPI = ToolCore.ToolStatics.GetDpiByManagement();
            this.MMscale = ToolCore.ToolStatics.CmToDip(this.DPI);
            // The canvas keeps the DPI so it can store it in saved files; FileOpen reads it back
            // from FileDPI.
            this.drawingCanvas.FileDPI = DPI;
            this.InitializeDrawingCanvas();
        }

        /// <summary>
        /// Replacing this collection through the setter does not rebind cb_textFont; SetFonst sets
        /// ItemsSource again after it replaces it.
        /// </summary>
        public ObservableCollection<string> FontFamilies
        {
            get { return fontFamilies; }
            set { fontFamilies = value; }
        }

        /// <summary>
        /// Fills cb_textSize with 37 sizes, since the loop runs for i from 5 to 41: 5.0, 5.5 up to
        /// 23.0 normally, or each doubled (10 up to 46) when the canvas is zoomed to 2.
        /// </summary>
        private void SettextSize(bool isZoom = false, bool isSelected = false)
        {

            List<double> _textDoubles = new List<double>();
            // The loop counter only counts entries; _point carries the size and grows by 0.5 per
            // pass.
            double _point = 5;

            if (!isZoom)
            {
                for (int i = 5; i < 42; i++)
                {
                    _textDoubles.Add(_point);
                    _point += 0.5;
                }
            }
            else
            {
                for (int i = 5; i < 42; i++)
                {
                    _textDoubles.Add((_point) * 2);
                    _point += 0.5;
                }
            }
            // A fresh list is assigned each time, so any previous selection is dropped unless
            // isSelected asks for a default.
            this.cb_textSize.ItemsSource = _textDoubles;
            if (isSelected)
            {
                // Index 12 is 5 + 12 × 0.5 = 11.0 in the normal list; it is only chosen the first
                // time the list is built.
                this.cb_textSize.SelectedIndex = 12;
            }
        }
        /// <summary>
        /// Runs on every Loaded, so each list is cleared before it is refilled, and only the size
        /// and line lists keep their state between loads.
        /// </summary>
        private void SetComboBoxData()
        {
            // A disabled tbex_Zoom1 means zoom 1 is active; an enabled one means the canvas is at
            // zoom 2 and gets the doubled size list.
            if (!this.tbex_Zoom1.IsEnabled)
            {
                // A non-null ItemsSource means the sizes were built on an earlier load, so no
                // default size is forced over the user's choice.
                if (cb_textSize.ItemsSource != null)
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


            // Built only once; the entries line up with cb_LineSize_SelectionChanged, which
            // computes (index + 1) × 0.3 rather than reading the value.
            if (this.cb_LineSize.ItemsSource == null)
            {
                List<Decimal> _LineSizeList = new List<decimal>();
                for (int i = 1; i < 6; i++)
                {
                    // For i = 1 to 5 this yields 0.3, 0.6, 0.9, 1.2 and 1.5; the decimal
                    // conversion and rounding keep values like 3 × 0.3 from showing floating-point
                    // noise.
                    _LineSizeList.Add(Decimal.Round((Decimal)(i * 0.3), 2));
                }
                this.cb_LineSize.ItemsSource = _LineSizeList;

            }


            this.textStyle.Clear();
            this.textStyle.Add(ToolCore.ToolStatics.textStyle1);
            this.textStyle.Add("DID:^DID^");
            this.textStyle.Add("ICCID:^ICCID^");
            this.textStyle.Add(ToolCore.ToolStatics.textStyle12);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle13);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle14);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle3);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle4);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle5);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle6);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle7);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle8);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle9);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle10);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle11);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle16);
            this.textStyle.Add(ToolCore.ToolStatics.textStyle17);
            this.textStyle.Add("CMIIT ID:^CMIIT^");
            this.textStyle.Add("UID:^P6SUID^");
            this.textStyle.Add("TUYAUID:^TUYAUID^");
            this.textStyle.Add("TUYAPID:^TUYAPID^");
            this.textStyle.Add(ToolCore.ToolStatics.textStyle15);
            this.cb_textStyle.ItemsSource = this.textStyle;
            // No style is preselected, so choosing one raises SelectionChanged and switches to the
            // text-style tool.
            this.cb_textStyle.SelectedIndex = -1;

            this.textStyle2.Clear();
            this.textStyle2.Add(ToolCore.ToolStatics.textStyle1);
            this.textStyle2.Add(ToolCore.ToolStatics.textStyle3);
            this.textStyle2.Add("DID:^DID^");
            this.textStyle2.Add("ICCID:^ICCID^");
            this.textStyle2.Add("UID:^P6SUID^");
            this.textStyle2.Add("TUYAUID:^TUYAUID^");
            this.textStyle2.Add("TUYAPID:^TUYAPID^");
            this.textStyle2.Add(ToolCore.ToolStatics.textStyle12);
            this.textStyle2.Add(ToolCore.ToolStatics.textStyle11);
            this.textStyle2.Add(ToolCore.ToolStatics.textStyle15);
            this.cb_barcode.ItemsSource = this.textStyle2;
            // No barcode label is preselected; tool 5 picks index 0 itself if none is chosen.
            this.cb_barcode.SelectedIndex = -1;

            this.textStyle3.Clear();
            this.textStyle3.Add(ToolCore.ToolStatics.textStyle1);
            this.textStyle3.Add(ToolCore.ToolStatics.textStyle3);
            this.textStyle3.Add("DID:^DID^");
            this.textStyle3.Add("ICCID:^ICCID^");
            this.textStyle3.Add("UID:^P6SUID^");
            this.textStyle3.Add("TUYAUID:^TUYAUID^");
            this.textStyle3.Add("TUYAPID:^TUYAPID^");
            this.textStyle3.Add(ToolCore.ToolStatics.textStyle11);
            // Reloads the installed font list on every Loaded.
            SetFonst();

            // The check-box panel follows the image currently selected on the canvas: only a
            // movable QR image gets the shorter textStyle3 list.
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
        /// Rebuilds the check-box panel from textStyle2; each box edits tb_ShowCodeInfo through
        /// CheckBox_Checked and CheckBox_Unchecked.
        /// </summary>
        private void SetWrapPanel_CodeInfo()
        {
            // Clearing first keeps repeated calls from adding a second set of boxes.
            this.WrapPanel_CodeInfo.Children.Clear();
            foreach (var item in this.textStyle2)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Margin = new Thickness(5, 5, 3, 5);
                checkBox.Content = item;
                checkBox.Checked += CheckBox_Checked;
                checkBox.Unchecked += CheckBox_Unchecked;
                this.WrapPanel_CodeInfo.Children.Add(checkBox);
            }

        }
        /// <summary>
        /// Same as SetWrapPanel_CodeInfo but from textStyle3, the list used while a QR image is
        /// being edited.
        /// </summary>
        private void SetWrapPanel_CodeInfoFromTextStyle3()
        {
            this.WrapPanel_CodeInfo.Children.Clear();
            foreach (var item in this.textStyle3)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Margin = new Thickness(5, 5, 3, 5);
                checkBox.Content = item;
                checkBox.Checked += CheckBox_Checked;
                checkBox.Unchecked += CheckBox_Unchecked;
                this.WrapPanel_CodeInfo.Children.Add(checkBox);
            }

        }

        /// <summary>
        /// Unchecks every box without setting isCheckAll, so CheckBox_Unchecked runs for each box
        /// and can change tb_ShowCodeInfo.
        /// </summary>
        private void SetCheckBoxS()
        {
            foreach (UIElement item in this.WrapPanel_CodeInfo.Children)
            {
                CheckBox checkBox = item as CheckBox;
                if (checkBox != null)
                {
                    checkBox.IsChecked = false;
                }
            }
        }
        /// <summary>
        /// While true, CheckBox_Unchecked ignores the event, so a bulk uncheck leaves
        /// tb_ShowCodeInfo as it is.
        /// </summary>
        bool isCheckAll = false;
        private void UnCheckAll()
        {
            isCheckAll = true;
            foreach (UIElement item in this.WrapPanel_CodeInfo.Children)
            {
                CheckBox checkBox = item as CheckBox;
                if (checkBox != null)
                {
                    checkBox.IsChecked = false;
                }
            }
            // Reset after the loop, because IsChecked = false raises Unchecked synchronously
            // during the loop itself.
            isCheckAll = false;
        }
        /// <summary>
        /// Applies default pen, colour, font and tool and sizes the canvas from tb_W and tb_H, but
        /// only at zoom 1 and while the canvas holds no objects, so a reload does not reset a
        /// drawing already in progress.
        /// </summary>
        private void InitializeDrawingCanvas()
        {
            if (!this.tbex_Zoom1.IsEnabled)
            {
                if (this.drawingCanvas.Count <= 0)
                {
                    // Default line width is the first cb_LineSize entry: 0.3 × MMscale.
                    this.drawingCanvas.LineWidth = 0.3 * this.MMscale;
                    this.drawingCanvas.ObjectColor = System.Windows.Media.Colors.Black;
                    this.drawingCanvas.TextFontSize = 12;
                    this.drawingCanvas.TextFontFamilyName = ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_1");
                    this.drawingCanvas.TextFontStyle = FontStyles.Normal;
                    this.drawingCanvas.TextFontWeight = FontWeights.Normal;
                    this.drawingCanvas.TextFontStretch = FontStretches.Normal;
                    this.drawingCanvas.Tool = ToolType.SelectArrow;
                    int _w = 10;
                    // int.TryParse writes 0 to the out value when parsing fails, so a non-numeric
                    // entry gives a size of 0, not 10.
                    int.TryParse(this.tb_W.Text, out _w);
                    int _h = 10;
                    int.TryParse(this.tb_H.Text, out _h);
                    // For example, a tb_W of 40 with MMscale 10 gives a canvas 400 units wide.
                    drawingCanvas.Width = _w * this.MMscale;
                    drawingCanvas.Height = _h * this.MMscale;
                }
            }
        }

        /// <summary>
        /// The three Volt_ handlers pass paste, key and text input on to the shared Dat_input_box
        /// filters for the size boxes.
        /// </summary>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_Pasting(sender, e);
        }
        private void Volt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }
        private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }

        /// <summary>
        /// Applies a new width or height when tb_W or tb_H loses focus; Grid_MouseUp moves focus
        /// away so a click elsewhere commits the value.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;

            if (box.Name == "tb_W")
            {
                int _w = 10;
                int.TryParse(box.Text, out _w);
                this.drawingCanvas.Width = _w * this.MMscale;
                // RefreshClip runs after each resize so the canvas clip matches its new bounds.
                this.drawingCanvas.RefreshClip();
            }
            else if (box.Name == "tb_H")
            {
                int _h = 10;
                int.TryParse(box.Text, out _h);
                this.drawingCanvas.Height = _h * this.MMscale;
                this.drawingCanvas.RefreshClip();
            }
        }

        /// <summary>
        /// Last image and last text object the canvas reported as selected; the code-info panel and
        /// the Save button read them.
        /// </summary>
        GraphicsImage graphicsImage = null;
        GraphicsText graphicsText = null;
        /// <summary>
        /// 编辑二维码信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetImageDoubleEventHandler(object sender, EventArgs e)
        {
            if (sender is GraphicsImage)
            {
                graphicsImage = sender as GraphicsImage;
                if (graphicsImage._isQRcode)
                {
                    this.ShowQCodeInfo = graphicsImage._imagePath;
                    // An image with an empty path is treated as non-V3 when the dialog opens.
                    if (this.ShowQCodeInfo == "")
                    {
                        isV3 = false;
                    }
                    WindowPrintSetInfo winPrintSet = new WindowPrintSetInfo();
                    winPrintSet.SetText(this.ShowQCodeInfo, isV3, graphicsImage._isTIME);
                    if (winPrintSet.ShowDialog() == true)
                    {
                        this.ShowQCodeInfo = winPrintSet.SrtRQ;
                        this.isV3 = winPrintSet.isV3;
                        graphicsImage._isTIME = winPrintSet.isITEM;
                        // Turning V3 off empties both the shared QR string and the image's path,
                        // so later placements of tool 4 also start empty.
                        if (!this.isV3)
                        {
                            this.ShowQCodeInfo = "";
                            graphicsImage._imagePath = "";
                        }
                        else
                        {
                            graphicsImage._imagePath = this.ShowQCodeInfo;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Whether a QR code carries a content string; tool 4 and the double-click dialog read and
        /// update it.
        /// </summary>
        private bool isV3 = true;
        /// <summary>
        /// 选中item时执行，主要是在二维码码控件中选中值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void SetImageEventHandler(object sender, EventArgs e)
        {
            if (sender == null)
            {
                this.graphicsImage = null;
                ShowQCodeInfo = "A3/3";
                this.ShowCodeInfo = "";
                // Dispatcher.Invoke runs the text box update on the UI thread, whichever thread
                // the canvas raises the callback on.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    tb_ShowCodeInfo.Text = "";
                }));
                return;
            }

            if (sender is GraphicsImage)
            {

                this.graphicsImage = sender as GraphicsImage;
                // Only barcodes and plain images show their path in tb_ShowCodeInfo; a QR image
                // leaves the box unchanged.
                if (!this.graphicsImage._isQRcode)
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        tb_ShowCodeInfo.Text = graphicsImage._imagePath;
                    }));
                }
            }
            else
            {
                this.graphicsImage = null;
                ShowQCodeInfo = "A3/3";
                this.ShowCodeInfo = "";
                this.Dispatcher.Invoke(new Action(() =>
                {
                    tb_ShowCodeInfo.Text = "";
                }));
            }

        }

        /// <summary>
        /// Copies the selected text object's size, font and weight into the controls and sets the
        /// canvas weight to match, so the next text placed has the same boldness.
        /// </summary>
        private void SetTextEventHandler(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (sender is GraphicsText)
            {
                graphicsText = sender as GraphicsText;
                // Setting Text rather than SelectedItem shows sizes that are not in the list, such
                // as 11.2, without changing the selection.
                this.cb_textSize.Text = graphicsText.TextFontSize.ToString();
                this.cb_textFont.Text = graphicsText.TextFontFamilyName;
                if (graphicsText.TextFontWeight == FontWeights.Bold)
                {
                    this.cb_textWeight.IsChecked = true;
                    this.drawingCanvas.TextFontWeight = FontWeights.Bold;
                }
                else
                {
                    this.cb_textWeight.IsChecked = false;
                    this.drawingCanvas.TextFontWeight = FontWeights.Normal;
                }
            }
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_textSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cb_textSize.SelectedValue != null)
            {
                // The cast is valid because ItemsSource is always a List<double> built by
                // SettextSize.
                double size = (double)this.cb_textSize.SelectedValue;
                this.drawingCanvas.TextFontSize = size;
            }
        }

        /// <summary>
        /// Applies the chosen line width and switches to the line tool.
        /// </summary>
        private void cb_LineSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int _index = this.cb_LineSize.SelectedIndex + 1;
            // Selecting index 2 gives 3 × 0.3 × MMscale; if the selection is cleared (index -1)
            // the width becomes 0.
            this.drawingCanvas.LineWidth = _index * 0.3 * this.MMscale;
            // Tool 3 sets index 0 when nothing is selected, which raises this handler once more
            // with a valid index.
            ButtonEx_Click(btx_Tool03, null);

        }
        /// <summary>
        /// 设置系统所有字体
        /// </summary>
        private void SetFonst()
        {
            // ItemsSource is detached before the collection is cleared and replaced, and then
            // bound to the new sorted collection.
            this.cb_textFont.ItemsSource = null;
            this.FontFamilies.Clear();
            var _iac = new System.Drawing.Text.InstalledFontCollection();
            System.Drawing.FontFamily[] fontFamilies = _iac.Families;
            foreach (var fontfamily in fontFamilies)
            {
                FontFamilies.Add(fontfamily.Name);
            }
            this.FontFamilies = new ObservableCollection<string>(this.FontFamilies.OrderByDescending(item => item));
            this.cb_textFont.ItemsSource = this.FontFamilies;
            this.cb_textFont.SelectedIndex = -1;
        }
        /// <summary>
        /// The style label chosen in cb_textStyle; tool 2 places it as fixed text.
        /// </summary>
        private string SeleteText = "";

        private void cb_textStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cb_textStyle.SelectedIndex >= 0)
            {
                SeleteText = this.cb_textStyle.SelectedValue.ToString();
                // fixedText is set here and again inside tool 2, so the style takes effect whether
                // it is chosen from the list or the button.
                this.drawingCanvas.fixedText = SeleteText;
                this.ButtonEx_Click(this.btx_Tool02, null);
            }
        }

        /// <summary>
        /// Barcode content to place: the part after the last colon of the chosen cb_barcode label.
        /// </summary>
        string ShowCodeInfo = "";
        /// <summary>
        /// QR type or content string; "A3/3" is the default that a deselect restores, and
        /// ButtonEx_Click_2 maps it to device settings.
        /// </summary>
        string ShowQCodeInfo = "A3/3";
        /// <summary>
        /// Placeholder bitmaps for QR and barcode placement, built on first use and reused
        /// afterwards.
        /// </summary>
        BitmapSource bmpResourceRQCode = null;
        BitmapSource bmpResourceBarCode = null;
        private void cb_barcode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cb_barcode.SelectedIndex >= 0)
            {
                ShowCodeInfo = this.cb_barcode.SelectedValue.ToString();
                // Split always returns at least one element, so without a colon the whole label is
                // used; "DID:^DID^" gives "^DID^".
                string[] showInfos = ShowCodeInfo.Split(':');
                if (showInfos.Length > 0)
                {
                    ShowCodeInfo = showInfos[showInfos.Length - 1];
                    this.drawingCanvas.imagePath = ShowCodeInfo;
                    // Placing then uses the barcode tool with the new content.
                    this.ButtonEx_Click(btx_Tool05, null);
                }
            }
        }

        private void cb_textFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cb_textFont.SelectedIndex >= 0)
            {
                // Only sets the font for text placed from now on; the selected text object is not
                // changed here.
                this.drawingCanvas.TextFontFamilyName = this.cb_textFont.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// Called before a new drawing replaces the current one; it returns true when the canvas
        /// can be cleared.
        /// </summary>
        private bool PromptToSave()
        {
            // If there aren't any graphics, return
            if (this.drawingCanvas.IsDirty == false)
                return true;

            // The result is fixed to Yes, so a dirty canvas is always saved and the method returns
            // true only if the save left the canvas clean.
            MessageBoxResult result = MessageBoxResult.Yes;

            switch (result)
            {
                case MessageBoxResult.Yes:
                    this.FileSaveCommand(null, null);
                    return !this.drawingCanvas.IsDirty;
                case MessageBoxResult.No:
                    return true;
                case MessageBoxResult.Cancel:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 不使用BackgroundImage的打印方式
        /// </summary>
        private void PrintWithoutBackground()
        {
            // Show the print dialog
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() != true)
                return;

            double width = printDialog.PrintableAreaWidth / 2;
            // For a printable width of 800 and a 400 × 200 canvas, the print is 400 × 200 with x =
            // 200 and scale 1.
            double height = width * (this.drawingCanvas.ActualHeight / this.drawingCanvas.ActualWidth);

            // Calculate the centered area
            double x = (printDialog.PrintableAreaWidth - width) / 2;
            double y = (printDialog.PrintableAreaHeight - height) / 2;
            Rect rect = new Rect(x, y, width, height);

            // Create a visual
            DrawingVisual drawingVisual = new DrawingVisual();

            // Metrafile the drawing object on the drawing visual
            DrawingContext dc = drawingVisual.RenderOpen();

            // The canvas is drawn at print scale without its clip, then its own scale and clip are
            // restored after Draw has recorded into dc.
            var scaleSize = width / this.drawingCanvas.ActualWidth;
            var _actualScale = this.drawingCanvas.ActualScale;
            this.drawingCanvas.ActualScale = scaleSize;
            this.drawingCanvas.RemoveClip();

            // The frame sits 1 unit outside rect so the clip pushed next does not cut it off.
            dc.DrawRectangle(null, new Pen(Brushes.Black, 1), new Rect(rect.Left - 1, rect.Top - 1, rect.Width + 2, rect.Height + 2));
            dc.PushClip(new RectangleGeometry(rect));
            dc.PushTransform(new TranslateTransform(x, y));
            dc.PushTransform(new ScaleTransform(scaleSize, scaleSize));

            this.drawingCanvas.Draw(dc);

            this.drawingCanvas.ActualScale = _actualScale;
            this.drawingCanvas.RefreshClip();
            // One Pop for each of the three pushes (clip, translate, scale) before the context is
            // closed.
            dc.Pop();
            dc.Pop();
            dc.Pop();

            dc.Close();

            // Print the drawing visual
            printDialog.PrintVisual(drawingVisual, "Graphics");
        }

        /// <summary>
        /// 使用BackgroundImage的打印方式
        /// </summary>
        private void PrintWithBackgroundImage(Image image)
        {
            // Show the print dialog
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() != true)
                return;

            double width = printDialog.PrintableAreaWidth / 2;
            // Height keeps the image's aspect ratio, not the canvas's.
            double height = width * image.Source.Height / image.Source.Width;

            // Calculate the centered area
            double x = (printDialog.PrintableAreaWidth - width) / 2;
            double y = (printDialog.PrintableAreaHeight - height) / 2;
            Rect rect = new Rect(x, y, width, height);

            // Create a visual
            DrawingVisual drawingVisual = new DrawingVisual();

            // Metrafile the drawing object on the drawing visual
            DrawingContext dc = drawingVisual.RenderOpen();

            // Draw the image on the drawing visual
            dc.DrawImage(image.Source, rect);

            // Draw the drawing object
            var scaleSize = width / image.Source.Width;
            var _actualScale = this.drawingCanvas.ActualScale;
            this.drawingCanvas.ActualScale = scaleSize;
            this.drawingCanvas.RemoveClip();

            dc.PushClip(new RectangleGeometry(rect));
            dc.PushTransform(new TranslateTransform(x, y));
            dc.PushTransform(new ScaleTransform(scaleSize, scaleSize));

            this.drawingCanvas.Draw(dc);

            this.drawingCanvas.ActualScale = _actualScale;
            this.drawingCanvas.RefreshClip();

            // Pops the clip, translate and scale pushed above, in reverse order.
            dc.Pop();
            dc.Pop();
            dc.Pop();

            dc.Close();

            // Print the drawing visual
            printDialog.PrintVisual(drawingVisual, "Graphics");
        }

        private void UpdateTitle()
        {
        }
        /// <summary>
        /// File.Create makes a new empty file or truncates an existing one, so the following Save
        /// writes into a file that is sure to exist.
        /// </summary>
        private bool CreateFile(string strFileName)
        {
            FileStream fs = File.Create(strFileName);
            fs.Close();
            return true;
        }

        /// <summary>
        /// Saves the canvas to file; failures are logged and reported as false, and fileName only
        /// changes on success.
        /// </summary>
        private bool Save(string file)
        {
            try
            {
                this.drawingCanvas.Save(file);
            }
            catch (Exception ex)
            {
                ToolCore.Logger.Error(ex, "PrintPageControl");
                return false;
            }

            this.fileName = file;
            UpdateTitle();
            return true;
        }
        #region 文件与编辑菜单相关

        /// <summary>
        /// 文件[新建]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FileNewCommand(object sender, RoutedEventArgs args)
        {
            if (PromptToSave() == false)
                return;

            drawingCanvas.Clear();
            fileName = String.Empty;
            UpdateTitle();
        }


        /// <summary>
        /// 文件[打印]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FilePrintCommand(object sender, RoutedEventArgs args)
        {
            object o = this.FindName("imageBackground");
            if (o != null)
            {
                Image image = o as Image; ;
                if (image != null)
                {
                    this.PrintWithBackgroundImage(image);
                    return;
                }
            }
            PrintWithoutBackground();
        }

        /// <summary>
        /// 文件[退出]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FileCloseCommand(object sender, ExecutedRoutedEventArgs args)
        {
        }

        /// <summary>
        /// 文件[打开]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FileOpenCommand(object sender, RoutedEventArgs args)
        {
            // 使用旧版本的文件打开窗口,和PrintPageControl
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "XML files (*.xml)|*.xml|All Files|*.*";
            dlg.DefaultExt = "xml";
            //初始文件夹
            dlg.InitialDirectory = ToolCore.INI.newDetectDirTemp;
            dlg.RestoreDirectory = true;

            System.Windows.Forms.DialogResult result = dlg.ShowDialog();
            // Both Yes and OK count as acceptance; any other result leaves the canvas untouched.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    drawingCanvas.Load(dlg.FileName);
                    fileName = dlg.FileName;
                    UpdateTitle();
                }

                catch (Exception ex)
                {
                    MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_2"));
                    ToolCore.Logger.Error(ex, "PrintPageControl");
                    return;
                }
            }
            else
            {
                return;
            }
            this.DPI = this.drawingCanvas.FileDPI;
            this.MMscale = ToolCore.ToolStatics.CmToDip(this.DPI);
            // Width and height are converted back into units by dividing by MMscale: a 400-wide
            // canvas with MMscale 10 shows "40".
            this.tb_W.Text = ((int)Math.Round(this.drawingCanvas.Width / this.MMscale, 0)).ToString();
            this.tb_H.Text = ((int)Math.Round(this.drawingCanvas.Height / this.MMscale, 0)).ToString();
            this.tb_file.Text = dlg.FileName;
            this.cb_DoubleRow.IsChecked = this.drawingCanvas.IsDoubleRow;
        }

        /// <summary>
        /// 文件[保存]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FileSaveCommand(object sender, RoutedEventArgs args)
        {
            this.drawingCanvas.IsDoubleRow = this.cb_DoubleRow.IsChecked.Value;
            if (String.IsNullOrEmpty(fileName))
                FileSaveAsCommand(sender, args);
            else
                Save(fileName);
        }

        /// <summary>
        /// 文件[另存为]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FileSaveAsCommand(object sender, RoutedEventArgs args)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "XML files (*.xml)|*.xml|All Files|*.*";
            dlg.OverwritePrompt = true;
            dlg.DefaultExt = "xml";

            if (string.IsNullOrEmpty(this.tb_file.Text))
            {
                dlg.FileName = ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_3");
            }
            else
            {
                dlg.FileName = Path.GetFileNameWithoutExtension(this.tb_file.Text);
            }

            dlg.InitialDirectory = ToolCore.INI.UserDataPath;

            dlg.RestoreDirectory = true;

            System.Windows.Forms.DialogResult result =  dlg.ShowDialog();


            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                // isUpdata is set here and cleared by ButtonEx_Click; the file name and tb_file
                // are updated only after a successful save.
                isUpdata = true;
                if (!Save(dlg.FileName))
                    return;

                fileName = dlg.FileName;
                this.tb_file.Text = dlg.FileName;
            }
        }





        /// <summary>
        /// 编辑[撤消]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void EditUndoCommand(object sender, ExecutedRoutedEventArgs args)
        {
            drawingCanvas.Undo();
        }

        /// <summary>
        /// 编辑[恢复]菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void EditRedoCommand(object sender, ExecutedRoutedEventArgs args)
        {
            drawingCanvas.Redo();
        }
        #endregion
        /// <summary>
        /// 工具条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx _buttonEx = sender as ToolControls.ButtonEx;
            if (_buttonEx != null)
            {
                // All tool buttons are reset first, so at most one stays highlighted after the
                // click.
                this.InitializeButtonExBackg();
                int _tag = 0;
                // A Tag that does not parse gives 0, which matches no case and highlights nothing.
                int.TryParse(_buttonEx.Tag.ToString(), out _tag);
                // Delete (tag 8) is an action, not a tool, so it is not highlighted. It is also
                // absent from tabButtons.
                if (_tag > 0 && _tag != 8)
                {
                    _buttonEx.Background = this.selectedButtonBrush;
                }
                switch (_tag)
                {
                    case 1://图片添加字符
                        // Free text clears fixedText so the user types the text instead of getting
                        // the last chosen style.
                        this.drawingCanvas.fixedText = string.Empty;
                        this.drawingCanvas.Tool = ToolType.Text;
                        break;
                    case 2://字符样式添加。

                        this.drawingCanvas.fixedText = SeleteText;

                        this.drawingCanvas.Tool = ToolType.Text;

                        if (cb_textStyle.SelectedIndex < 0)
                        {
                            // Setting index 0 raises cb_textStyle_SelectionChanged, which sets
                            // SeleteText and calls this handler again with tag 2.
                            cb_textStyle.SelectedIndex = 0;
                        }
                        break;
                    case 3:
                        this.drawingCanvas.Tool = ToolType.Line;
                        if (cb_LineSize.SelectedIndex < 0)
                        {
                            this.cb_LineSize.SelectedIndex = 0;
                        }
                        break;
                    case 4://控件二维码可以选择类型

                        // With V3 on, any non-empty QR string is reset to "A3/3" and an empty one
                        // stays empty; with V3 off the string is always emptied.
                        if (isV3)
                        {
                            if (!string.IsNullOrEmpty(this.ShowQCodeInfo))
                            {
                                this.ShowQCodeInfo = "A3/3";
                            }
                        }
                        else
                        {
                            this.ShowQCodeInfo = "";
                        }

                        this.drawingCanvas.imagePath = this.ShowQCodeInfo;
                        if (bmpResourceRQCode == null)
                        {
                            // The placeholder bitmap only gives the placed image its look; the
                            // content that counts is imagePath.
                            this.bmpResourceRQCode = ToolCore.ImageWork.getBitMapSourceFromBitmap(ToolCore.CodeHelper.CreateCode_Simple("000000000000000"));
                        }
                        this.drawingCanvas.imageSource = bmpResourceRQCode;
                        // isFixed false marks code images whose content is edited through the
                        // code-info panel; picture files (tool 6) set it true.
                        this.drawingCanvas.isFixed = false;
                        this.drawingCanvas.isQRcode = true;
                        this.drawingCanvas.Tool = ToolType.Image;
                        break;
                    case 5://控件一维码可选择类型
                        if (cb_barcode.SelectedIndex < 0)
                        {
                            this.cb_barcode.SelectedIndex = 0;
                        }
                        // If no barcode content is held yet, it is taken from the selected label
                        // the same way as in cb_barcode_SelectionChanged.
                        if (string.IsNullOrEmpty(ShowCodeInfo) && cb_barcode.SelectedIndex >= 0)
                        {
                            ShowCodeInfo = this.cb_barcode.SelectedValue.ToString();
                            string[] showInfos = ShowCodeInfo.Split(':');
                            if (showInfos.Length > 0)
                            {
                                ShowCodeInfo = showInfos[showInfos.Length - 1];
                                this.drawingCanvas.imagePath = ShowCodeInfo;
                            }
                        }
                        this.drawingCanvas.imagePath = ShowCodeInfo;
                        if (bmpResourceBarCode == null)
                        {
                            this.bmpResourceBarCode = ToolCore.ImageWork.getBitMapSourceFromBitmap(ToolCore.CodeHelper.GeneratorBar("12345678912345"));
                        }
                        this.drawingCanvas.imageSource = bmpResourceBarCode;
                        this.drawingCanvas.isFixed = false;
                        this.drawingCanvas.isQRcode = false;
                        this.drawingCanvas.Tool = ToolType.Image;
                        break;
                    case 6://控件图片
                        string indexPath;
                        // Picture files are kept in the same folder that layouts are saved to,
                        // chosen by isRarFile.
                        if (isRarFile)
                        {
                            indexPath = ToolCore.INI.newDetectDirTemp;
                        }
                        else
                        {
                            indexPath = ToolCore.INI.UserDataPath;
                        }
                        // The image source is cleared so the canvas loads the picture from
                        // imagePath instead of reusing a code placeholder.
                        this.drawingCanvas.imageSource = null;
                        this.drawingCanvas.Tool = ToolType.Image;
                        System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                        openFileDialog1.Filter = "(*.jpg)|*.jpg|(*.png)|*.png|All Files|*.*";
                        openFileDialog1.InitialDirectory = indexPath;

                        System.Windows.Forms.DialogResult dialogResult = openFileDialog1.ShowDialog();
                        if (dialogResult == System.Windows.Forms.DialogResult.Yes || dialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            string _dirName = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                            if (!string.IsNullOrEmpty(_dirName) )
                            {                                
                                var _fileName = System.IO.Path.GetFileName(openFileDialog1.FileName);
                                // A file outside indexPath is copied in so the layout refers to a
                                // copy next to the template; one already there is used as is.
                                if (_dirName != indexPath)
                                {
                                    ToolCore.INI.CopyFile(openFileDialog1.FileName, _fileName, indexPath);
                                }

                                // The stored path is always indexPath plus the file name, whether
                                // or not the file was copied.
                                this.drawingCanvas.imagePath = indexPath + "\\" + _fileName;
                                this.drawingCanvas.isFixed = true;
                                this.drawingCanvas.isQRcode = false;
                                this.drawingCanvas.Tool = ToolType.Image;
                            }
                            e.Handled = true;
                        }
                        break;
                    case 7:
                        this.drawingCanvas.Tool = ToolType.SelectArrow;
                        break;
                    case 8:
                        this.drawingCanvas.Delete();
                        break;

                }
                // Cleared after every tool click, including those made from code.
                isUpdata = false;
            }
        }
        /// <summary>
        /// Puts the normal brush back on the seven tool buttons; the delete button is not in the
        /// list and keeps its own background.
        /// </summary>
        private void InitializeButtonExBackg()
        {
            foreach (ToolControls.ButtonEx item in this.tabButtons)
            {
                item.Background = normalButtonBrush;

            }
        }

        /// <summary>
        /// Returns the canvas to zoom 1 before opening a file so the loaded sizes are read at base
        /// scale.
        /// </summary>
        private void btex_file_Click(object sender, RoutedEventArgs e)
        {
            if (this.tbex_Zoom1.IsEnabled)
            {
                this.setZoom(1);
            }
            this.FileOpenCommand(sender, e);
        }
        /// <summary>
        /// 另外重置一个 从这里另存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_1(object sender, RoutedEventArgs e)
        {
            // The double-row flag is copied to the canvas first so the saved file carries it.
            this.drawingCanvas.IsDoubleRow = this.cb_DoubleRow.IsChecked.Value;

            if (this.tbex_Zoom1.IsEnabled)
            {
                this.setZoom(1);
            }
            if (isRarFile)
            {
                // In this mode the layout is always saved under the fixed template name in the
                // temporary detect folder, replacing any earlier file there.
                string _path = ToolCore.INI.newDetectDirTemp + "\\" + ToolCore.INI.PrintTemplate;
                if (!System.IO.Directory.Exists(ToolCore.INI.newDetectDirTemp))
                {
                    Directory.CreateDirectory(ToolCore.INI.newDetectDirTemp);
                }
                // CreateFile either returns true or throws, so the failure message is reached when
                // the canvas save fails.
                if (CreateFile(_path) && this.Save(_path))
                {
                    this.tb_file.Text = _path;
                    MessageBoxShowOKButton(_path + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                }
                else
                {
                    MessageBoxShowOKButton(_path + ToolCore.LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            }
            else
            {
                this.FileSaveAsCommand(sender, e);
            }

        }

        /// <summary>
        /// Sends a test print: a device config with fixed sample values is filled in, adjusted by
        /// the current QR string, and printed from the saved file in tb_file at the current DPI.
        /// </summary>
        private void ButtonEx_Click_2(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tb_file.Text))
            {
                try
                {                    
                    ToolModels.DeviceConfigV2Ex _info = new ToolModels.DeviceConfigV2Ex();
                    _info.SerialNum = "9662242000000002";
                    _info.P2PUUID = "IOTFAA-000000-RHLPQ";
                    _info.tuya_uuid = "test00001";
                    _info.tuya_pid = "test00001tuya_pid";

                    // "A8/2" and "A7/2" set TypeName, the listed 2/3 variants clear is4G, and
                    // "A3/4" and "A6/4" set it; any other string leaves the defaults.
                    switch (this.ShowQCodeInfo)
                    {
                        case "A8/2":
                        case "A7/2":
                            _info.TypeName = "P2";
                            break;
                        case "A3/2":
                        case "A3/3":
                        case "A4/2":
                        case "A5/2":
                            _info.is4G = false;
                            break;
                        case "A3/4":
                        case "A6/4":
                            _info.is4G = true;
                            break;
                    }                   
                    // The helper prints from the saved file, not from the canvas, so unsaved edits
                    // are not printed.
                    ToolControls.GDIBMPHelper.Instance.Printing(_info, this.tb_file.Text, this.DPI);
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
        /// Renders the saved file with the current QR string and DPI into a bitmap and shows it in
        /// a modal preview window owned by the main window.
        /// </summary>
        private void ButtonEx_Click_3(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tb_file.Text))
            {
                try
                {            
                    System.Drawing.Bitmap bitmap= ToolControls.GDIBMPHelper.Instance.SetPrintDemo(this.tb_file.Text, this.ShowQCodeInfo, this.DPI);

                    ToolWPFControl.PrintPreviewWin _win = new ToolWPFControl.PrintPreviewWin();
                    _win.Owner = Application.Current.MainWindow;
                    _win.SetBitmap(bitmap);
                    _win.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBoxShowOKButton( ex.Message);
                           
                }
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_4"));
            }
        }

        #region 提示信息
        /// <summary>
        /// 提示信息2
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <returns></returns>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            // Stays false if the dialog cannot set a value; otherwise it holds what ShowDialog
            // returned.
            bool? result = false;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ToolControls.WinPrompt wp = new ToolControls.WinPrompt(messageBoxText, "", ToolControls.PromptType.OKButton, ToolCore.LangHelper.GetResource("Tool_OK"));
                result = wp.ShowDialog();
            }));
            return result;
        }

        #endregion


        /// <summary>
        /// After a mouse-up while the select tool is active, the select button is highlighted,
        /// since the canvas can switch to selection without a toolbar click.
        /// </summary>
        private void drawingCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.drawingCanvas.Tool==ToolType.SelectArrow)
            {
                this.InitializeButtonExBackg();
                this.btx_Tool07.Background = this.selectedButtonBrush;
            }
        }

        /// <summary>
        /// Moving focus to btex_file makes tb_W or tb_H lose focus, which runs TextBox_LostFocus
        /// and applies the typed size.
        /// </summary>
        private void Grid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.tb_W.IsFocused || this.tb_H.IsFocused)
            {
                this.btex_file.Focus();
            }
        }

        /// <summary>
        /// 桌面上的设置二维码信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btx_Tool04_Set_Click(object sender, RoutedEventArgs e)
        {
            SetWrapPanel_CodeInfoFromTextStyle3();
            border_CodeInfo.Visibility = Visibility.Visible;
            this.ShowQCodeInfo = "";
        }

        /// <summary>
        /// 编辑二维码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btex_SetCodeInfo_Click(object sender, RoutedEventArgs e)
        {
            if (graphicsImage != null)
            {
                if (!graphicsImage.isFixed)
                {
                    // For a QR image only the check-box list is rebuilt; the panel's visibility is
                    // left as it is.
                    if (graphicsImage.IsQR)
                    {
                        SetWrapPanel_CodeInfoFromTextStyle3();
                    }
                    else
                    {
                        SetWrapPanel_CodeInfo();
                        border_CodeInfo.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("ToolWPFControl_PrintSet_cs_10"));
            }
        }
        /// <summary>
        /// 保存控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btex_SaveCodeInfo_Click(object sender, RoutedEventArgs e)
        {
            if (graphicsImage != null)
            {
                if (!graphicsImage.IsQR)
                {
                    graphicsImage._imagePath = this.tb_ShowCodeInfo.Text;
                }
            }
            border_CodeInfo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Removes the unchecked label's placeholder from tb_ShowCodeInfo: a QR code loses only
        /// that part, while any other code has the whole text cleared.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                if (!isCheckAll)
                {
                    var _content = checkBox.Content.ToString();

                    string[] showInfos = _content.Split(':');
                    if (showInfos.Length > 0)
                    {
                        _content = showInfos[showInfos.Length - 1];
                        // Remove drops the single character at index showInfos.Length - 1, the count of
                        // colons in the label. For "DID:^DID^" the split gives 2 parts, _content
                        // is "^DID^", and _content2 becomes "^ID^". With no colon it drops index
                        // 0.
                        string _content2 = _content.Remove(showInfos.Length - 1, 1);
                        // QR text is built by joining placeholders, so only the matching part is
                        // cut out.
                        if (graphicsImage != null && graphicsImage.IsQR)
                        {
                            if (this.tb_ShowCodeInfo.Text.Contains(_content))
                            {
                                this.tb_ShowCodeInfo.Text = this.tb_ShowCodeInfo.Text.Replace(_content, "");
                            }
                        }
                        else
                        {
                            // Barcodes hold one placeholder at a time, so a match clears the whole
                            // box.
                            if (this.tb_ShowCodeInfo.Text.Contains(_content2))
                            {
                                this.tb_ShowCodeInfo.Text = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the checked label's placeholder to tb_ShowCodeInfo: a QR code appends it once, any
        /// other code replaces the text with it.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                var _content = checkBox.Content.ToString();

                string[] showInfos = _content.Split(':');
                if (showInfos.Length > 0)
                {
                    _content = showInfos[showInfos.Length - 1];
                    // As in CheckBox_Unchecked, this drops the character at the colon-count index:
                    // "ICCID:^ICCID^" gives "^ICCID^" and "^CCID^".
                    string _content2 = _content.Remove(showInfos.Length - 1, 1);

                    if (graphicsImage != null && graphicsImage.IsQR)
                    {
                        // The duplicate check uses the shortened form, so a placeholder already in
                        // the text is not appended twice.
                        if (!this.tb_ShowCodeInfo.Text.Contains(_content2))
                        {
                            this.tb_ShowCodeInfo.Text += _content;
                        }
                    }
                    else
                    {
                        this.tb_ShowCodeInfo.Text = _content;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the button's Tag to the canvas as an alignment code; a Tag that does not parse
        /// passes 0.
        /// </summary>
        private void ButtonEx_Click_4(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx _buttonEx = sender as ToolControls.ButtonEx;
            if (_buttonEx != null)
            {
                int _tag = 0;
                int.TryParse(_buttonEx.Tag.ToString(), out _tag);
                this.drawingCanvas.Alignmen(_tag);
            }
        }

        /// <summary>
        /// Switches zoom by the button's Tag; the width and height boxes are disabled at zoom 2,
        /// since their values are in unzoomed units.
        /// </summary>
        private void ButtonEx_Click_5(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx _buttonEx = sender as ToolControls.ButtonEx;
            if (_buttonEx != null)
            {
                // The text selection is dropped because zooming changes the scale its size was
                // read at.
                graphicsText = null;
                int _tag = 0;
                int.TryParse(_buttonEx.Tag.ToString(), out _tag);
                setZoom(_tag);
                if (_tag == 2)
                {
                    this.tb_W.IsEnabled = this.tb_H.IsEnabled = false;
                }
                else
                {
                    this.tb_W.IsEnabled = this.tb_H.IsEnabled = true;
                }
            }
        }


        /// <summary>
        /// Sets the font weight for text placed from now on from the bold check box; a null box
        /// counts as unchecked.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (this.cb_textWeight != null && this.cb_textWeight.IsChecked == true)
            {
                this.drawingCanvas.TextFontWeight = FontWeights.Bold;
            }
            else
            {
                this.drawingCanvas.TextFontWeight = FontWeights.Normal;
            }
        }

        /// <summary>
        /// Asks for a folder name and creates it under the user data folder, giving separate
        /// messages for created, already existing and empty names.
        /// </summary>
        private void btex_box_Click(object sender, RoutedEventArgs e)
        {
            WindowPrintSetFolde _win = new WindowPrintSetFolde();
            if (_win.ShowDialog() == true)
            {
                if (!string.IsNullOrEmpty(_win.M_str))
                {
                    var _path = ToolCore.INI.UserDataPath + "\\" + _win.M_str;
                    if (!Directory.Exists(_path))
                    {
                        Directory.CreateDirectory(_path);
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
        /// Zoom 2 switches to the doubled size list and enables tbex_Zoom1 as the way back; zoom 1
        /// restores the normal list. Any other value does nothing.
        /// </summary>
        private void setZoom(int nZoom)
        {
            if (nZoom == 2)
            {
                // No size is preselected here, so the current selection is lost until the user
                // picks a size again.
                SettextSize(true);
                this.tbex_Zoom1.IsEnabled = true;
                this.tbex_Zoom2.IsEnabled = false;
                this.drawingCanvas.Zoom(nZoom);
            }
            else if (nZoom == 1)
            {
                SettextSize();
                this.tbex_Zoom1.IsEnabled = false;
                this.tbex_Zoom2.IsEnabled = true;
                this.drawingCanvas.Zoom(nZoom);
            }
        }

        /// <summary>
        /// 用于测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btx_Test01_Click(object sender, RoutedEventArgs e)
        {
            double _mmsacle = ToolCore.ToolStatics.CmToDip(this.DPI);
            int _w = 10;
            int.TryParse(this.tb_W.Text, out _w);
            int _h = 10;
            int.TryParse(this.tb_H.Text, out _h);
            drawingCanvas.Width = _w * _mmsacle;
            drawingCanvas.Height = _h * _mmsacle;

            // Converting back and rounding gives whole units: 40 × MMscale ÷ MMscale is 40.
            double _w_w = Math.Round(this.drawingCanvas.Width / _mmsacle, 0);
            double _w_h = Math.Round(this.drawingCanvas.Height / _mmsacle, 0);

            //// 如果是2排打印纸时多加2个MM
            if (this.drawingCanvas.IsDoubleRow)
            {
                // On two-row paper the page is two labels wide plus 2: a 40-wide label becomes 82.
                _w_w = _w_w * 2 + 2;
            }
            if (ToolControls.GDIBMPHelper.Instance.SetPrintPage(_w_w, _w_h))
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_PrintSet_xml_25"));
            }
            else
            {
                MessageBoxShowOKButton(ToolCore.LangHelper.GetResource("Add_PrintSet_xml_26"));
            }
        }
        /// <summary>
        /// Loads a layout from a given path without a dialog, returning to zoom 1 first; errors are
        /// only logged, and then DPI, sizes and boxes keep their old values.
        /// </summary>
        public void FileOpen(string strName)
        {

            if (this.tbex_Zoom1.IsEnabled)
            {
                this.setZoom(1);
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
            // Like FileOpenCommand, DPI and MMscale are taken from the file before the size boxes
            // are filled, so the units match how the file was made.
            this.DPI = this.drawingCanvas.FileDPI;
            this.MMscale = ToolCore.ToolStatics.CmToDip(this.DPI);
            this.tb_W.Text = ((int)Math.Round(this.drawingCanvas.Width / this.MMscale, 0)).ToString();
            this.tb_H.Text = ((int)Math.Round(this.drawingCanvas.Height / this.MMscale, 0)).ToString();
            this.tb_file.Text = strName;
            this.cb_DoubleRow.IsChecked = this.drawingCanvas.IsDoubleRow;
        }
    }

}
