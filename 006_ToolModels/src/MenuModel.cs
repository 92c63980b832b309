/*
 * Describes one menu entry for WPF binding: a name and number as text, a visibility for its label
 * and three brushes for image, background and text, each notifying through Set only on change.
 */
using System.Windows;
using System.Windows.Media;

namespace ToolModels
{
    public class MenuModel : GalaSoft.MvvmLight.ViewModelBase
    {

        private string _name;

        public string Name
        {
            get { return _name; }
            set { Set("Name", ref _name, value); }
        }

        private string _No;

        public string NO
        {
            get { return _No; }
            set { Set("NO", ref _No, value); }
        }

        /// <summary>
        /// The label starts visible, while the three brushes stay null until a caller assigns them.
        /// </summary>
        private Visibility _TextVisibility = Visibility.Visible;

        public Visibility TextVisibility
        {
            get { return _TextVisibility; }
            set { Set("TextVisibility", ref _TextVisibility, value); }
        }

        /// <summary>
        /// Set compares brushes by reference, so assigning the same brush object again raises
        /// nothing, while a new brush instance raises PropertyChanged.
        /// </summary>
        private ImageBrush _BMPBrush;

        public ImageBrush BMPBrush
        {
            get { return _BMPBrush; }
            set { Set("BMPBrush", ref _BMPBrush, value); }
        }

        private SolidColorBrush _BGBrush;

        public SolidColorBrush BGBrush
        {
            get { return _BGBrush; }
            set { Set("BGBrush", ref _BGBrush, value); }
        }

        private SolidColorBrush _TextBrush;

        public SolidColorBrush TextBrush
        {
            get { return _TextBrush; }
            set { Set("TextBrush", ref _TextBrush, value); }
        }

    }
}
