/*
 * Shows a bitmap scaled to fit inside grid_001 and lets the user print it or save it as a JPEG
 * file. A caller stores the bitmap with SetBitmap, and the grid's Loaded handler later sizes and
 * displays it. The print and save buttons then work on that same stored bitmap. A shared click
 * handler runs the minimize, maximize and close buttons, and dragging the grid with the left
 * button moves the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Drawing;

namespace ToolWPFControl
{
    /// <summary>
    /// PrintPreviewWin.xaml 的交互逻辑
    /// </summary>
    public partial class PrintPreviewWin : Window
    {
        public PrintPreviewWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one bitmap shared by display, printing and saving. It stays null until SetBitmap is
        /// called.
        /// </summary>
        Bitmap _bitmap = null;

        /// <summary>
        /// Sizing depends on grid_001's ActualWidth and ActualHeight, which are only set after
        /// layout. SetBitmap must therefore run before the window is shown, and the bitmap must not be
        /// null here.
        /// </summary>
        private void grid_001_Loaded(object sender, RoutedEventArgs e)
        {
            ShowBitmap(_bitmap);
        }


        private void ShowBitmap(Bitmap bitmap)
        {
            // The bitmap is shown at native size only when it is strictly smaller than the grid in
            // both dimensions.
            if (grid_001.ActualWidth > bitmap.Width && grid_001.ActualHeight > bitmap.Height)
            {
                image.Width = bitmap.Width;
                image.Height = bitmap.Height;
            }
            else
            {
                // The extra 0.1 scales the image a little below an exact fit. For example, a
                // 1600x900 bitmap in an 800x600 grid gives ratios 2.1 and 1.6. The larger ratio,
                // 2.1, wins, which yields about 762x429.
                double widthRatio = bitmap.Width / grid_001.ActualWidth + 0.1;

                double heightRatio = bitmap.Height / grid_001.ActualHeight + 0.1;

                // Dividing both sides by the same, larger ratio keeps the aspect ratio and makes
                // the tighter dimension fit.
                if (widthRatio >= heightRatio)
                {
                    image.Width = bitmap.Width / widthRatio;
                    image.Height = bitmap.Height / widthRatio;
                }
                else
                {
                    image.Width = bitmap.Width / heightRatio;
                    image.Height = bitmap.Height / heightRatio;
                }
            }

            image.Source = ToolCore.ImageWork.getBitMapSourceFromBitmap(bitmap);
        }

        public void SetBitmap(Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        private void btex_Printer_Click(object sender, RoutedEventArgs e)
        {
            ToolControls.GDIBMPHelper.Instance.Printing(_bitmap);
        }

        private void btex_BMP_Click(object sender, RoutedEventArgs e)
        {
            // With no bitmap set, the button does nothing.
            if (_bitmap != null)
            {
                System.Windows.Forms.SaveFileDialog _fileDialog = new System.Windows.Forms.SaveFileDialog();
                _fileDialog.Filter = " files (*.jpg)|*.jpg|All Files|*.*";
                _fileDialog.OverwritePrompt = true;
                _fileDialog.DefaultExt = "jpg";
                _fileDialog.RestoreDirectory = true;
                System.Windows.Forms.DialogResult result = _fileDialog.ShowDialog();
                // Only an accepted dialog saves the file. Cancel leaves everything unchanged.
                if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                {
                    // The file is always written as JPEG, even if the user picks the All Files
                    // filter or types another extension.
                    _bitmap.Save(_fileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        private void btc_Normal_Click(object sender, RoutedEventArgs e)
        {
            ToolControls.ButtonEx btn_sender = sender as ToolControls.ButtonEx;
            if (btn_sender != null && btn_sender.Name != null && btn_sender.Name != "")
            {
                // Several buttons share this handler and are told apart by their Name. A name that
                // is not listed is ignored.
                switch (btn_sender.Name)
                {
                    case "btc_min":
                        this.WindowState = WindowState.Minimized;
                        break;
                    case "btc_Normal":
                        // Only the Normal state switches to Maximized. A maximized or minimized
                        // window returns to Normal.
                        if (this.WindowState == WindowState.Normal)
                        {
                            this.WindowState = WindowState.Maximized;
                        }
                        else
                        {
                            this.WindowState = WindowState.Normal;
                        }
                        break;
                    case "btc_Close":
                        this.Close();
                        break;
                }
            }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            // DragMove throws unless the left mouse button is down, so it is only called while
            // that button is pressed.
            if(e.LeftButton == MouseButtonState.Pressed)
            {
            this.DragMove();
            }
        }
    }
}
