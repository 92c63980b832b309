/*
 * A dialog that shows a QR image for one device and submits a password change for it. SetDevice
 * must be called before the window is shown. It clears the view model's SuperPassword, stores the
 * device, and converts the System.Drawing bitmap from GetQRBMP into a WPF BitmapSource. OK closes
 * the window only when ModifyPassword returns true; Cancel just closes it.
 */
namespace WPFEasySearch
{
    using NLog;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Interop;
    using ToolViewModels.ViewModel;

    public partial class WindowQR : Window
    {
        private static ViewModelLocator Locator => System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
        private ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Ex;

        public WindowQR()
        {
            InitializeComponent();
        }

        public void SetDevice(ToolModels.DeviceConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            Locator.EasySearchView.classModifyPassword.SuperPassword = "";
            tagDeviceProbeConfigV2Ex = tagDeviceProbeConfigV2Exp;

            System.Drawing.Bitmap bitmapQR = Locator.EasySearchView.GetQRBMP(tagDeviceProbeConfigV2Exp);

            // WPF's Image needs an ImageSource, so the GDI+ bitmap is converted through its
            // HBITMAP handle.
            BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(
            bitmapQR.GetHbitmap(),
                IntPtr.Zero,
                System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            Image_PsswQR.Source = bitmapSource;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // The device field is null if SetDevice was never called, and in that case OK does
            // nothing.
            if (tagDeviceProbeConfigV2Ex != null)
            {
                if (Locator.EasySearchView.ModifyPassword(tagDeviceProbeConfigV2Ex))
                {
                    this.Close();
                }
            }
        }


    }
}
