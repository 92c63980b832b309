/*
 * A bindable test-item record in which every property setter goes through ViewModelBase.Set, which
 * stores the value and raises PropertyChanged only when it differs from the current one. It
 * carries identity (ID, NO, Name), mode flags, a background brush, two named parameters, result
 * flags and a file name paired with a second string. Each parameter has a value and Min/Max
 * bounds: Parameter1 uses floats and Parameter2 uses ints. The copy constructor builds a new item
 * from an existing one and copies ID only when asked to. It leaves the mode and result flags, the
 * brush and both file strings at their defaults.
 */
using GalaSoft.MvvmLight;
using System;
using System.Windows.Media;

namespace ToolModels
{
    public class TestitemModel : ViewModelBase
    {

        #region properties


        /// <summary>
        /// The brush is stored by reference, and Set compares brush objects by reference. Assigning
        /// the same brush instance again raises no PropertyChanged from this model. Changing that
        /// brush's Color does not count as a change of this property either.
        /// </summary>
        public SolidColorBrush ToolbarBackg
        {
            get { return _brush; }
            set { Set(ref _brush, value); }
        }






        public int ID
        {
            get { return _ID; }
            set { Set(ref _ID, value); }
        }
        public string NO
        {
            get { return _NO; }
            set { Set(ref _NO, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }


        public bool IsAutomatic
        {
            get { return _isAutomatic; }
            set { Set(ref _isAutomatic, value); }
        }

        public bool IsManual
        {
            get { return _isManual; }
            set { Set(ref _isManual, value); }
        }
        public bool IsArtificial
        {
            get { return _isArtificial; }
            set { Set(ref _isArtificial, value); }
        }

        public bool IsWaitSignal
        {
            get { return _isWaitSignal; }
            set { Set(ref _isWaitSignal, value); }
        }

        public bool Isback
        {
            get { return _isback; }
            set { Set(ref _isback, value); }
        }



        public String Parameter1name
        {
            get {
                return _Parameter1name;
            }
            set {
                Set(ref _Parameter1name, value);
            }
        }
        /// <summary>
        /// Parameter1 and its bounds are floats, so Set uses exact float equality to decide whether
        /// to notify. The setter does not clamp the value into Parameter1Min..Parameter1Max.
        /// </summary>
        public float Parameter1
        {
            get { return _Parameter1; }
            set { Set(ref _Parameter1, value); }
        }
        public float Parameter1Min
        {
            get { return _Parameter1Min; }
            set { Set(ref _Parameter1Min, value); }
        }
        public float Parameter1Max
        {
            get { return _Parameter1Max; }
            set { Set(ref _Parameter1Max, value); }
        }

        public String Parameter2name
        {
            get { return _Parameter2name; }
            set { Set(ref _Parameter2name, value); }
        }

        /// <summary>
        /// Parameter2 and its bounds are ints, and as with Parameter1 no bound is enforced when the
        /// value is set. For example, Parameter2 = 50 with Parameter2Max = 10 is stored as 50.
        /// </summary>
        public int Parameter2
        {
            get { return _Parameter2; }
            set { Set(ref _Parameter2, value); }
        }
        public int Parameter2Min
        {
            get { return _Parameter2Min; }
            set { Set(ref _Parameter2Min, value); }
        }
        public int Parameter2Max
        {
            get { return _Parameter2Max; }
            set { Set(ref _Parameter2Max, value); }
        }

        /// <summary>
        /// IsCheck and IsPass are independent bools that are both false on a new item. Nothing in
        /// this class derives IsPass from the parameter values or their bounds.
        /// </summary>
        public bool IsCheck
        {
            get { return _isCheck; }
            set { Set(ref _isCheck, value); }
        }
        public bool IsPass
        {
            get { return _isPass; }
            set { Set(ref _isPass, value); }
        }

        public String FileName
        {
            get { return _FileName; }
            set { Set(ref _FileName, value); }
        }

        /// <summary>
        /// FileData is a second string beside FileName. This class does not read or write any file;
        /// it only stores both values and notifies on change.
        /// </summary>
        public String FileData
        {
            get { return _FileData; }
            set { Set(ref _FileData, value); }
        }
        #endregion

        #region variable
        private int _ID;
        private string _NO;
        private string _name;

        //自动测试
        private bool _isAutomatic;
        //手动测试
        private bool _isManual;
        //人工测试
        private bool _isArtificial;

        private bool _isWaitSignal;

        private SolidColorBrush _brush;
        private bool _isback;



        private String _Parameter1name;
        private float _Parameter1Min;
        private float _Parameter1;
        private float _Parameter1Max;



        private String _Parameter2name;
        private int _Parameter2;
        private int _Parameter2Min;
        private int _Parameter2Max;


        private String _FileName;
        private String _FileData;

        private bool _isCheck;
        private bool _isPass;

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public TestitemModel()
        {

        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="testitemModel">原始对象</param>
        /// <param name="CopyID">需要克隆ID并不修改id</param>
        public TestitemModel(TestitemModel testitemModel, bool CopyID)
        {
            // The source must not be null: the first property read from it throws
            // NullReferenceException, whichever way CopyID is set. When CopyID is false, ID is
            // never assigned and stays at the int default of 0. For example, cloning an item with
            // ID 7 gives ID 7 when CopyID is true and 0 when it is false.
            if(CopyID)
            {
                this.ID = testitemModel.ID;

            }

            // From here on, NO, Name and both parameter groups are copied. IsAutomatic, IsManual,
            // IsArtificial, IsWaitSignal, Isback, ToolbarBackg, IsCheck, IsPass, FileName and
            // FileData are not copied, so they keep false or null on the new item.
            this.NO = testitemModel.NO;
            this.Name = testitemModel.Name;
            // String values are shared with the source. Strings are immutable, so a later
            // assignment on either object replaces only that object's reference and leaves the
            // other unchanged.
            this.Parameter1name = testitemModel.Parameter1name;
            this.Parameter1 = testitemModel.Parameter1;
            // Max is assigned before Min. The order makes no difference because no setter checks
            // one bound against the other.
            this.Parameter1Max = testitemModel.Parameter1Max;
            this.Parameter1Min = testitemModel.Parameter1Min;
            this.Parameter2name = testitemModel.Parameter2name;
            this.Parameter2 = testitemModel.Parameter2;
            this.Parameter2Max = testitemModel.Parameter2Max;
            this.Parameter2Min = testitemModel.Parameter2Min;
        }




    }
}
