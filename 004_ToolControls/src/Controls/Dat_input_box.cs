using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace ToolControls.Controls
{
    /// <summary>
    /// Filters for the numeric text boxes: only digits get in, by typing, by key or by pasting (no
    /// line breaks, no other text).
    /// </summary>
    public static class Dat_input_box
    {
        private static bool IsDigits(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(c => c >= '0' && c <= '9');
        }

        /// <summary>
        /// Typed text that is not all digits is dropped.
        /// </summary>
        public static void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsDigits(e.Text);
        }

        /// <summary>
        /// Lets through only digit keys, Backspace, Delete, Home, End, the arrows and Tab, plus
        /// Ctrl combinations (copy, paste, select all); Space and Enter, which raise no text
        /// input, are stopped here.
        /// </summary>
        public static void TextBox_OnPreviewKeyDown(KeyEventArgs e)
        {
            Key key = e.Key;
            bool allowed = (key >= Key.D0 && key <= Key.D9)
                || (key >= Key.NumPad0 && key <= Key.NumPad9)
                || key == Key.Back || key == Key.Delete || key == Key.Home || key == Key.End
                || key == Key.Left || key == Key.Right || key == Key.Tab
                || (Keyboard.Modifiers & ModifierKeys.Control) != 0;
            e.Handled = !allowed;
        }

        /// <summary>
        /// A paste of anything but plain digits is cancelled.
        /// </summary>
        public static void TextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.DataObject.GetDataPresent(typeof(string)) || !IsDigits((string)e.DataObject.GetData(typeof(string))))
            {
                e.CancelCommand();
            }
        }
    }
}
