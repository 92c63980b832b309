using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

// ButtonEx's default style lives in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace ToolControls
{
    /// <summary>
    /// The button every window uses: a Button whose template also draws BtnIcon, an image brush
    /// laid over the background (for example the menu's collapse and expand arrows).
    /// </summary>
    public class ButtonEx : Button
    {
        public static readonly DependencyProperty BtnIconProperty =
            DependencyProperty.Register("BtnIcon", typeof(ImageBrush), typeof(ButtonEx), new PropertyMetadata(null));

        static ButtonEx()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonEx), new FrameworkPropertyMetadata(typeof(ButtonEx)));
        }

        public ImageBrush BtnIcon
        {
            get { return (ImageBrush)GetValue(BtnIconProperty); }
            set { SetValue(BtnIconProperty, value); }
        }
    }
}
