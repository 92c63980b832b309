/*
 * Holds one pan-tilt preset set as bindable values: a name, an integer nTk, three positions each
 * with a _U companion, and a times count, all starting at 0 or null. Setters use MvvmLight's Set,
 * so only changed values raise PropertyChanged.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
    public class ClassPTZSet : ViewModelBase
    {
        private string _PTZName;
        private int _nTk;
        private int _PTZposition1;
        private int _position1_U;
        private int _position2;
        private int _position2_U;
        private int _position3;
        private int _position3_U;
        private int _Time;
        public string PTZName
        {
            set { this.Set(ref _PTZName, value); }
            get { return _PTZName; }
        }

        public int nTk
        {
            set { this.Set(ref _nTk, value); }
            get { return _nTk; }
        }
        public int position1
        {
            // The field is _PTZposition1 but the notification is "position1", the property name,
            // matching the naming of position2 and position3.
            set { this.Set(ref _PTZposition1, value); }
            get { return _PTZposition1; }
        }
        public int position1_U
        {
            set { this.Set(ref _position1_U, value); }
            get { return _position1_U; }
        }
        public int position2
        {
            set { this.Set(ref _position2, value); }
            get { return _position2; }
        }
        public int position2_U
        {
            set { this.Set(ref _position2_U, value); }
            get { return _position2_U; }
        }
        public int position3
        {
            set { this.Set(ref _position3, value); }
            get { return _position3; }
        }
        public int position3_U
        {
            set { this.Set(ref _position3_U, value); }
            get { return _position3_U; }
        }
        public int times
        {
            // Backed by _Time but announced as "times"; bindings must use this lowercase plural.
            set { this.Set(ref _Time, value); }
            get { return _Time; }
        }
    }
}
