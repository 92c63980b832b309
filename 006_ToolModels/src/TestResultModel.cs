/*
 * Carries one device test record: who ran it, the device's identifiers, the pass and cloud flags,
 * the timing and the values the device reported. Every property wraps a private field through Set,
 * which updates the field and raises PropertyChanged only when the new value differs. Nothing is
 * computed or checked between fields, so IsPass and FailTestitemNo, for example, agree only if
 * whoever fills them in keeps them so.
 */
using GalaSoft.MvvmLight;
using System;

namespace ToolModels
{
    /// <summary>
    /// 测试结果
    /// </summary>
    public class TestResultModel : ViewModelBase
    {
        #region 私有变量
        /// <summary>
        /// Unassigned fields keep their defaults: strings are null, bools false, ints 0, and the
        /// three DateTime fields DateTime.MinValue.
        /// </summary>
        private string user;
        private string factoryID;
        private string deviceTypeName;
        private string cloudUser;
        private string did;
        private string mac;
        private string imei;
        private string iccid;
        private string iccid2;
        private bool isPass;
        private bool isCloud;
        private string failTestitemNo;
        private int id;
        private int dbid;
        /// <summary>
        /// TestTime, StartTime and EndTime are stored separately, and nothing orders them or
        /// derives one from another, so an EndTime earlier than StartTime is accepted.
        /// </summary>
        private DateTime testTime;
        private DateTime startTime;
        private DateTime endTime;
        private bool subtype;
        private string maxChannel;
        private string szChipID;
        private string deviceType;
        private string boardId;
        private string devicesn;
        private string dealerId;
        #endregion
        /// <summary>
        /// 测试时间
        /// </summary>
        public DateTime TestTime
        {
            get => testTime;
            set => Set(ref testTime, value, false, "TestTime");
        }

        /// <summary>
        /// 测试开始时间
        /// </summary>
        public DateTime StartTime
        {
            get => startTime; set => Set(ref startTime, value, false, "StartTime");
        }
        /// <summary>
        /// 测试结束时间
        /// </summary>
        public DateTime EndTime
        {
            get => endTime; set => Set(ref endTime, value, false, "EndTime");
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string User
        {
            get => user;
            set => Set(ref user, value, false, "User");
        }
        /// <summary>
        /// 工号
        /// </summary>
        public string FactoryID
        {
            get => factoryID;
            set => Set(ref factoryID, value, false, "FactoryID");
        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceTypeName
        {
            get => deviceTypeName;
            set => Set(ref deviceTypeName, value, false, "DeviceTypeName");
        }
        public string CloudUser
        {
            get => cloudUser;
            set => Set(ref cloudUser, value, false, "CloudUser");
        }
        /// <summary>
        /// 是否通过
        /// </summary>
        public bool IsPass
        {
            get => isPass;
            // Assigning the same value again raises no notification, so a bound view refreshes
            // only on an actual change from false to true or back.
            set => Set(ref isPass, value, false, "IsPass");
        }
        /// <summary>
        /// 是否通过云上线测试
        /// </summary>
        public bool IsCloud
        {
            get => isCloud;
            // This flag is independent of IsPass, so a record can carry any combination of the
            // two.
            set => Set(ref isCloud, value, false, "IsCloud");
        }
        /// <summary>
        /// 设备DID
        /// </summary>
        public string DID
        {
            get => did;
            set => Set(ref did, value, false, "DID");
        }
        /// <summary>
        /// 设备mac地址
        /// </summary>
        public string MAC
        {
            get => mac;
            set => Set(ref mac, value, false, "MAC");
        }
        /// <summary>
        /// IMEI号
        /// </summary>
        public string IMEI
        {
            get => imei;
            set => Set(ref imei, value, false, "IMEI");
        }
        /// <summary>
        /// ICCID号
        /// </summary>
        public string ICCID
        {
            get => iccid;
            set => Set(ref iccid, value, false, "ICCID");
        }
        /// <summary>
        /// ICCID号2
        /// </summary>
        public string ICCID2
        {
            get => iccid2;
            set => Set(ref iccid2, value, false, "ICCID2");
        }
        /// <summary>
        /// 测试不通过的编号
        /// </summary>
        public string FailTestitemNo
        {
            get => failTestitemNo;
            set => Set(ref failTestitemNo, value, false, "FailTestitemNo");
        }
        /// <summary>
        /// 外键ID
        /// </summary>
        public int ID
        {
            get => id;
            // ID and DBID are separate integers, and setting one never touches the other.
            set => Set(ref id, value, false, "ID");
        }
        /// <summary>
        /// 表的主键
        /// </summary>
        public int DBID
        {
            get => dbid;
            set => Set(ref dbid, value, false, "DBID");
        }
        /// <summary>
        /// 测试的是IPC还是NVR。TRUE:NVR FALSE:IPC
        /// </summary>
        public bool Subtype
        {
            get => subtype;
            // The default of false therefore reads as IPC for any record whose Subtype was never
            // set.
            set => Set(ref subtype, value, false, "Subtype");
        }
        /// <summary>
        /// 设备报的device_type
        /// </summary>
        public string DeviceType
        {
            get => deviceType;
            set => Set(ref deviceType, value, false, "DeviceType");
        }
        /// <summary>
        /// 设备报的
        /// </summary>
        public string BoardId
        {
            get => boardId;
            set => Set(ref boardId, value, false, "BoardId");
        }
        /// <summary>
        /// 设备报的
        /// </summary>
        public string Devicesn
        {
            get => devicesn;
            set => Set(ref devicesn, value, false, "Devicesn");
        }
        /// <summary>
        /// 设备报的最大通道IPC测5，NVR测13还是17
        /// </summary>
        public string MaxChannel
        {
            get => maxChannel;
            // The value is held as text, so any comparison with a channel count such as 5 needs
            // parsing first, and a null or non-numeric value is stored without complaint.
            set => Set(ref maxChannel, value, false, "MaxChannel");
        }
        /// <summary>
        /// 芯片ID
        /// </summary>
        public string ChipID
        {
            // The backing field is szChipID, but the notification uses the name ChipID, which
            // matches the property, so bindings update.
            get => szChipID;
            set => Set(ref szChipID, value, false, "ChipID");
        }
        /// <summary>
        /// 经销商ID或代理商ID
        /// </summary>
        public string DealerId
        {
            get => dealerId;
            set => Set(ref dealerId, value, false, "DealerId");
        }
    }
}
