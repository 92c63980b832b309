/*
 * Holds two integers, upgrade_progress and result, behind plain properties with no validation or
 * range checks; both start at zero.
 */
namespace BelnoLix
{
    public class OTAState
    {
        private int _upgrade_progress;

        public int upgrade_progress
        {
            get { return _upgrade_progress; }
            set { _upgrade_progress = value; }
        }

        private int _result;

        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
