/*
 * Holds one log line and an int type for binding; NType starts at 0 and no meaning for its values
 * is set here.
 */
using System.Windows;

namespace ToolModels
{
    public class TextLog : GalaSoft.MvvmLight.ViewModelBase
    {

        private string _textLog;

        public string TextLogs
        {
            get { return _textLog; }
            set { Set("TextLogs", ref _textLog, value); }
        }

        private int _nType = 0;
        public int NType
        {
            get { return _nType; }
            set { Set("NType", ref _nType, value); }
        }
    }
}
