/*
 * Holds light and night-vision settings for binding, grouped by name into intelligent night,
 * colour night, variable white, variable infrared, normal white and normal infrared blocks, each
 * with support values and thresholds or limits. Every value is an int that starts at 0 and passes
 * through Set, which raises PropertyChanged only on change. Properties are independent: setting
 * one never updates or clears another, so any consistency between a support value and the values
 * under it rests with the code that fills the model.
 */
namespace ToolModels
{
    public class LightMaodel : GalaSoft.MvvmLight.ViewModelBase
    {
        /// <summary>
        /// The b-prefixed members are int, not bool, so any value, not only 0 and 1, is stored;
        /// assigning 1 twice raises one notification, because the second Set sees no change.
        /// </summary>
        private int _bSupportIntelligentNight;

        public int bSupportIntelligentNight
        {
            get { return _bSupportIntelligentNight; }
            set { Set("bSupportIntelligentNight", ref _bSupportIntelligentNight, value); }
        }

        /// <summary>
        /// DLHasIRdetect and DLopenStatus are stored the same way and have no link to the
        /// thresholds below.
        /// </summary>
        private int _DLHasIRdetect;

        public int DLHasIRdetect
        {
            get { return _DLHasIRdetect; }
            set { Set("DLHasIRdetect", ref _DLHasIRdetect, value); }
        }

        private int _DLopenStatus;

        public int DLopenStatus
        {
            get { return _DLopenStatus; }
            set { Set("DLopenStatus", ref _DLopenStatus, value); }
        }

        private int _bSupportColorNight;

        public int bSupportColorNight
        {
            get { return _bSupportColorNight; }
            set { Set("bSupportColorNight", ref _bSupportColorNight, value); }
        }

        private int _bSptColorNightAuto;

        public int bSptColorNightAuto
        {
            get { return _bSptColorNightAuto; }
            set { Set("bSptColorNightAuto", ref _bSptColorNightAuto, value); }
        }

        private int _bSptColorNightPlan;

        public int bSptColorNightPlan
        {
            get { return _bSptColorNightPlan; }
            set { Set("bSptColorNightPlan", ref _bSptColorNightPlan, value); }
        }

        /// <summary>
        /// Both thresholds accept any int, including negatives; no range, and no relation between
        /// nColorNightThreshold and nIntelligentThreshold, is enforced.
        /// </summary>
        private int _nColorNightThreshold;

        public int nColorNightThreshold
        {
            get { return _nColorNightThreshold; }
            set { Set("nColorNightThreshold", ref _nColorNightThreshold, value); }
        }

        private int _nIntelligentThreshold;

        public int nIntelligentThreshold
        {
            get { return _nIntelligentThreshold; }
            set { Set("nIntelligentThreshold", ref _nIntelligentThreshold, value); }
        }

        private int _bSupportVariableWhite;

        public int bSupportVariableWhite
        {
            get { return _bSupportVariableWhite; }
            set { Set("bSupportVariableWhite", ref _bSupportVariableWhite, value); }
        }

        /// <summary>
        /// The four bSptVaryWit values are stored separately, so more than one can be non-zero at
        /// once; nothing here makes them exclusive.
        /// </summary>
        private int _bSptVaryWitAuto;

        public int bSptVaryWitAuto
        {
            get { return _bSptVaryWitAuto; }
            set { Set("bSptVaryWitAuto", ref _bSptVaryWitAuto, value); }
        }

        private int _bSptVaryWitManuPlan;

        public int bSptVaryWitManuPlan
        {
            get { return _bSptVaryWitManuPlan; }
            set { Set("bSptVaryWitManuPlan", ref _bSptVaryWitManuPlan, value); }
        }

        private int _bSptVaryWitManuStd;

        public int bSptVaryWitManuStd
        {
            get { return _bSptVaryWitManuStd; }
            set { Set("bSptVaryWitManuStd", ref _bSptVaryWitManuStd, value); }
        }

        private int _bSptVaryWitManuHsab;

        public int bSptVaryWitManuHsab
        {
            get { return _bSptVaryWitManuHsab; }
            set { Set("bSptVaryWitManuHsab", ref _bSptVaryWitManuHsab, value); }
        }

        /// <summary>
        /// WhiteThreshold is independent of bSupportVariableWhite and keeps its value even when
        /// that support value is 0.
        /// </summary>
        private int _WhiteThreshold;

        public int WhiteThreshold
        {
            get { return _WhiteThreshold; }
            set { Set("WhiteThreshold", ref _WhiteThreshold, value); }
        }

        private int _bSupportVariableInfrared;

        public int bSupportVariableInfrared
        {
            get { return _bSupportVariableInfrared; }
            set { Set("bSupportVariableInfrared", ref _bSupportVariableInfrared, value); }
        }

        /// <summary>
        /// The bSptVaryIR values and InfraredThreshold follow the same pattern: separate ints with
        /// no dependence on bSupportVariableInfrared.
        /// </summary>
        private int _bSptVaryIRAuto;

        public int bSptVaryIRAuto
        {
            get { return _bSptVaryIRAuto; }
            set { Set("bSptVaryIRAuto", ref _bSptVaryIRAuto, value); }
        }

        private int _bSptVaryIRManu;

        public int bSptVaryIRManu
        {
            get { return _bSptVaryIRManu; }
            set { Set("bSptVaryIRManu", ref _bSptVaryIRManu, value); }
        }

        private int _bSptVaryIRManuPlan;

        public int bSptVaryIRManuPlan
        {
            get { return _bSptVaryIRManuPlan; }
            set { Set("bSptVaryIRManuPlan", ref _bSptVaryIRManuPlan, value); }
        }

        private int _InfraredThreshold;

        public int InfraredThreshold
        {
            get { return _InfraredThreshold; }
            set { Set("InfraredThreshold", ref _InfraredThreshold, value); }
        }

        private int _bSupportNormalWhite;

        public int bSupportNormalWhite
        {
            get { return _bSupportNormalWhite; }
            set { Set("bSupportNormalWhite", ref _bSupportNormalWhite, value); }
        }

        /// <summary>
        /// Nothing checks the order of the two limits; an on limit of 10 with an off limit of 20 is
        /// kept exactly as set, and so is the reverse.
        /// </summary>
        private int _NormalWhiteLightOnLimit;

        public int NormalWhiteLightOnLimit
        {
            get { return _NormalWhiteLightOnLimit; }
            set { Set("NormalWhiteLightOnLimit", ref _NormalWhiteLightOnLimit, value); }
        }

        private int _NormalWhiteLightOffLimit;

        public int NormalWhiteLightOffLimit
        {
            get { return _NormalWhiteLightOffLimit; }
            set { Set("NormalWhiteLightOffLimit", ref _NormalWhiteLightOffLimit, value); }
        }

        private int _bSupportNormalInfrared;

        public int bSupportNormalInfrared
        {
            get { return _bSupportNormalInfrared; }
            set { Set("bSupportNormalInfrared", ref _bSupportNormalInfrared, value); }
        }

        /// <summary>
        /// The five bSptNormIR values are separate ints like the other groups, with no mutual
        /// exclusion and no dependence on bSupportNormalInfrared.
        /// </summary>
        private int _bSptNormIRPassive;

        public int bSptNormIRPassive
        {
            get { return _bSptNormIRPassive; }
            set { Set("bSptNormIRPassive", ref _bSptNormIRPassive, value); }
        }

        private int _bSptNormIRDay;

        public int bSptNormIRDay
        {
            get { return _bSptNormIRDay; }
            set { Set("bSptNormIRDay", ref _bSptNormIRDay, value); }
        }

        private int _bSptNormIRNight;

        public int bSptNormIRNight
        {
            get { return _bSptNormIRNight; }
            set { Set("bSptNormIRNight", ref _bSptNormIRNight, value); }
        }

        private int _bSptNormIRActive;

        public int bSptNormIRActive
        {
            get { return _bSptNormIRActive; }
            set { Set("bSptNormIRActive", ref _bSptNormIRActive, value); }
        }


        private int _bSptNormIRplan;

        public int bSptNormIRplan
        {
            get { return _bSptNormIRplan; }
            set { Set("bSptNormIRplan", ref _bSptNormIRplan, value); }
        }
    }
}
