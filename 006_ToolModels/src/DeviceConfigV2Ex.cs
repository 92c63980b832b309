/*
 * Holds one probed device's configuration for binding and fills it either from an SDK probe
 * structure or from another instance. The probe constructor decodes the raw IP bytes into text,
 * formats the MAC as colon-separated hex and keeps only the first comma-separated UUID entry, then
 * assigns each value through its property. The copy constructor takes a smaller set of
 * already-converted values straight from the source's backing fields. Properties raise
 * PropertyChanged through Set, but the handles, OEM strings, time zone, chip id and several other
 * values are public fields that change without any notification.
 */
using System;
using System.Text;
using System.Windows;
using VideoNetSDK;

namespace ToolModels
{
    public class DeviceConfigV2Ex : GalaSoft.MvvmLight.ViewModelBase
    {

        /// <summary>
        /// User defaults to "admin", and neither constructor touches User or Pssw, so both keep
        /// their initial values until a caller sets them.
        /// </summary>
        private string m_user = "admin";
        private string m_Pssw = "";

        public string User
        {
            get { return m_user; }
            set { Set("User", ref m_user, value); }

        }

        public string Pssw
        {
            get { return m_Pssw; }
            set { Set("Pssw", ref m_Pssw, value); }
        }

        private bool isCheck = false;

        public bool IsCheck
        {
            get { return isCheck; }
            set { Set("IsCheck", ref isCheck, value); }
        }
       
        private int m_NO = 0;

        public int NO
        {
            get { return m_NO; }
            set { Set("NO", ref m_NO, value); }
        }

		/// <summary>
		/// Public field with no property, so writing it raises no change notification, and neither
		/// constructor fills it.
		/// </summary>
		public uint m_bytDevType;
        /// <summary>
        /// Backs DevMac; the fields and properties here are interleaved, with DevIP's backing field
        /// m_bytDevIP declared below its property.
        /// </summary>
        private string m_bytDevMac ;

        public string DevIP
        {
            get { return m_bytDevIP; }
            set { Set("DevIP", ref m_bytDevIP, value); }
        }

        private string m_bytDevIP ;

        public string DevMac
        {
            get { return m_bytDevMac; }
            set { Set("DevMac", ref m_bytDevMac, value); }
        }
        private ushort m_wCmdPort ;


		private string m_bytDeviceVersion;
		public string DeviceVersion
        {
            get { return m_bytDeviceVersion; }
            set { Set("DeviceVersion", ref m_bytDeviceVersion, value); }
        }
		private string m_bytP2PUUID ;

        public string TypeName
        {
            get { return m_szTypeName; }
            set { Set("TypeName", ref m_szTypeName, value); }
        }

        private string m_szTypeName ;

        public string SerialNum
        {
            get { return m_szSerialNum; }
            set { Set("SerialNum", ref m_szSerialNum, value); }
        }

        private string m_szSerialNum ;
        private string m_szHardwareVersion ;
        private string m_szSoftwareVersion ;
        private string m_szDspVersion ;

        public string P2PUUID
        {
            get { return m_bytP2PUUID; }
            set { Set("P2PUUID", ref m_bytP2PUUID, value); }
        }

        private byte m_bytNetworkType ;


        /// <summary>
        /// AuthState takes the probe's signed byte as is; no mapping of its values is done here.
        /// </summary>
        private sbyte m_cAuthState;

        public sbyte AuthState
        {
            get { return m_cAuthState; }
            set { Set("AuthState", ref m_cAuthState, value); }
        }

        private byte m_bytDHCP ;

        public byte DHCP
        {
            get { return m_bytDHCP; }
            set { Set("DHCP", ref m_bytDHCP, value); }
        }

        private byte m_bytAutoGenIP ;

        public byte AutoGenIP
        {
            get { return m_bytAutoGenIP; }
            set { Set("AutoGenIP", ref m_bytAutoGenIP, value); }
        }

        private string m_cDeviceName;

        public string DeviceName
        {
            get { return m_cDeviceName; }
            set { Set("DeviceName", ref m_cDeviceName, value); }
        }

        /// <summary>
        /// The four handles start at -1 rather than IntPtr.Zero and are plain public fields, so
        /// assigning them raises no PropertyChanged; neither constructor copies them.
        /// </summary>
        public IntPtr hStream = new IntPtr(-1);
        public IntPtr hVoiceStream = new IntPtr(-1);
        public IntPtr hUpgrade = new IntPtr(-1);
        public IntPtr hUser = new IntPtr(-1);

        /// <summary>
        /// 设备是否登录
        /// </summary>
        private bool isrLogin = false;

        /// <summary>
        /// Starts false and neither constructor sets it, so an instance built by the copy
        /// constructor has IsrLogin false whatever the source held.
        /// </summary>
        public bool IsrLogin
        {
            get { return isrLogin; }
            set { Set("IsrLogin", ref isrLogin, value); }
        }

        /// <summary>
        /// Replaced by the probe's value in the probe constructor; the copy constructor leaves the
        /// freshly created instance in place.
        /// </summary>
        public tagHY_DVR_TIME m_struCurrentTime = new tagHY_DVR_TIME();

        /// <summary>
        /// 指令端口
        /// </summary>
        public ushort CmdPort
        {
            get { return m_wCmdPort; }
            set { Set("CmdPort", ref m_wCmdPort, value); }
        }

        /// <summary>
        /// 设备类型，用于类型扩展
        /// </summary>
		private string m_bytCustomType;

        public string CustomType
        {
            get { return m_bytCustomType; }
            set { Set("CustomType", ref m_bytCustomType, value); }
        }

        /// <summary>
        /// 编码接口卡
        /// </summary>
        private string m_IFCard;

        public string IFCard
        {
            get { return m_IFCard; }
            set { Set("IFCard", ref m_IFCard, value); }
        }

        public string HardwareVersion
        {
            get { return m_szHardwareVersion; }
            set { Set("HardwareVersion", ref m_szHardwareVersion, value); }
        }

		/// <summary>
		/// Neither constructor fills sz4GmoduleVersion, IFCard, is4G, isWifi or str4GICCID, so they
		/// keep their defaults until set.
		/// </summary>
		private string m_sz4GVersion;
		public string sz4GmoduleVersion
        {
            get { return m_sz4GVersion; }
            set { Set("sz4GmoduleVersion", ref m_sz4GVersion, value); }
        }

		public string SoftwareVersion
        {
            get { return m_szSoftwareVersion; }
            set { Set("SoftwareVersion", ref m_szSoftwareVersion, value); }
        }

        private bool m_is4G = false;
        public bool is4G
        {
            get { return m_is4G; }
            set { Set("is4G", ref m_is4G, value); }
        }

        private bool m_isWifi = false;

        public bool isWifi
        {
            get { return m_isWifi; }
            set { Set("isWifi", ref m_isWifi, value); }
        }

		/// <summary>
		/// m_istr4GICCID is public, so writing the field directly skips the str4GICCID setter and
		/// its notification.
		/// </summary>
		public string m_istr4GICCID;
        public string str4GICCID
        {
            get { return m_istr4GICCID; }
            set { Set("str4GICCID", ref m_istr4GICCID, value); }
        }

        private string m_OTAMG = "";
        public string OTAMG
        {
            get { return m_OTAMG; }
            set { Set("OTAMG", ref m_OTAMG, value); }
        }

		/// <summary>
		/// Plain fields set by the probe constructor; the copy constructor copies m_ChipId but not
		/// m_nTimeZone.
		/// </summary>
		public int m_nTimeZone;
		public string m_ChipId;

		/// <summary>
		/// These OEM strings start empty, are plain fields without notification, and neither
		/// constructor assigns them.
		/// </summary>
		public string OEMCEXI = "";//厂家生产密码 

		public string OMESN = "";//厂家名称
		public string OMECTNID = "";
		public string OMEDEVNUM = "";
		public string OMEDEVPWD = "";
		public string OMCMIITID = "";

		/// <summary>
		/// IMSI号2行1列，IMSI号1行2列
		/// </summary>
		public string IMSI1;
        /// <summary>
        /// DateTime, p6s_uuid, tuya_uuid and tuya_pid are plain fields that neither constructor
        /// assigns.
        /// </summary>
        public DateTime DateTime;
        public string p6s_uuid;
        public string tuya_uuid;
        public string tuya_pid;
        /// <summary>
        /// Starts as a new instance; the probe constructor replaces it with the value held by the
        /// probe.
        /// </summary>
        public PrinttQRcodeInfo printtQRcodeInfo = new PrinttQRcodeInfo();

        /// <summary>
        /// Assigns through the properties, so each Set runs; m_bytDevIP and m_bytP2PUUID must be
        /// non-null, because GetString and Split are called on them.
        /// </summary>
        public DeviceConfigV2Ex(tagDeviceProbeConfigV2Ex tagDeviceProbeConfig)
        {
            DevIP = Encoding.UTF8.GetString(tagDeviceProbeConfig.m_bytDevIP).Replace("\0", "");
            // With fewer than six MAC bytes the formatting is skipped and DevMac stays null; bytes
            // beyond the sixth are ignored. Example: 00 1A 2B 3C 4D 5E becomes
            // "00:1A:2B:3C:4D:5E", each byte as two uppercase hex digits.
            if (tagDeviceProbeConfig.m_bytDevMac.Length >= 6)
				DevMac = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", tagDeviceProbeConfig.m_bytDevMac[0].ToString("X2")
					, tagDeviceProbeConfig.m_bytDevMac[1].ToString("X2"), tagDeviceProbeConfig.m_bytDevMac[2].ToString("X2"), tagDeviceProbeConfig.m_bytDevMac[3].ToString("X2")
					, tagDeviceProbeConfig.m_bytDevMac[4].ToString("X2"), tagDeviceProbeConfig.m_bytDevMac[5].ToString("X2"));
			// These values are taken as ready strings, with no NUL stripping like the one applied
			// to DevIP.
			DeviceVersion = tagDeviceProbeConfig.m_bytDeviceVersion;
            TypeName = tagDeviceProbeConfig.m_szTypeName;
            SerialNum = tagDeviceProbeConfig.m_szSerialNum;
            // Split(',')[0] keeps the text before the first comma: "abc,def" gives "abc", a value
            // without a comma is kept whole, and a leading comma gives an empty string.
            P2PUUID = tagDeviceProbeConfig.m_bytP2PUUID.Split(',')[0];
            AuthState = tagDeviceProbeConfig.m_cAuthState;
            DHCP = tagDeviceProbeConfig.m_bytDHCP;
            AutoGenIP = tagDeviceProbeConfig.m_bytAutoGenIP;
            DeviceName = tagDeviceProbeConfig.m_cDeviceName;
            CmdPort = tagDeviceProbeConfig.m_wCmdPort;
            CustomType = tagDeviceProbeConfig.m_bytCustomType;
            HardwareVersion = tagDeviceProbeConfig.m_szHardwareVersion;
            SoftwareVersion = tagDeviceProbeConfig.m_szSoftwareVersion;
            m_ChipId = tagDeviceProbeConfig.m_szChipID;
            printtQRcodeInfo = tagDeviceProbeConfig.printtQRcodeInfo;
            m_struCurrentTime = tagDeviceProbeConfig.m_struCurrentTime;
            m_nTimeZone = tagDeviceProbeConfig.m_nTimeZone;
        }

        /// <summary>
        /// Leaves every member at its declared default, for callers that fill the properties
        /// afterwards.
        /// </summary>
        public DeviceConfigV2Ex()
        {

        }

        /// <summary>
        /// Reads the source's backing fields directly and needs its m_bytP2PUUID to be non-null for
        /// the Split; splitting an already split UUID leaves it unchanged. It does not carry over
        /// User, Pssw, IsCheck, NO, the handles, login state, time, time zone, QR code info, OEM
        /// fields, 4G and WiFi values or the upgrade state.
        /// </summary>
        public DeviceConfigV2Ex(DeviceConfigV2Ex tagDeviceProbeConfig)
        {
            DevIP = tagDeviceProbeConfig.DevIP;
            DevMac = tagDeviceProbeConfig.DevMac;
            DeviceVersion = tagDeviceProbeConfig.m_bytDeviceVersion;
            TypeName = tagDeviceProbeConfig.m_szTypeName;
            SerialNum = tagDeviceProbeConfig.m_szSerialNum;
            P2PUUID = tagDeviceProbeConfig.m_bytP2PUUID.Split(',')[0];
            AuthState = tagDeviceProbeConfig.m_cAuthState;
            DHCP = tagDeviceProbeConfig.m_bytDHCP;
            AutoGenIP = tagDeviceProbeConfig.m_bytAutoGenIP;
            DeviceName = tagDeviceProbeConfig.m_cDeviceName;
            CmdPort = tagDeviceProbeConfig.m_wCmdPort;
            CustomType = tagDeviceProbeConfig.m_bytCustomType;
            HardwareVersion = tagDeviceProbeConfig.m_szHardwareVersion;
            SoftwareVersion = tagDeviceProbeConfig.m_szSoftwareVersion;
            m_ChipId = tagDeviceProbeConfig.m_ChipId;
        }

		/// <summary>
		/// upgradeType starts at UpgradeType.Othererrors9, restart at 0 and isPass at false;
		/// neither constructor changes any of them.
		/// </summary>
		private UpgradeType _upgradeType = UpgradeType.Othererrors9;

		public UpgradeType upgradeType
        {
            get { return _upgradeType; }
            set { Set("upgradeType", ref _upgradeType, value); }
        }

        private int _restart = 0;

        public int restart
        {
            get { return _restart; }
            set { Set("restart", ref _restart, value); }
        }

        private bool _isPass = false;

        public bool isPass
        {
            get { return _isPass; }
            set { Set("isPass", ref _isPass, value); }
        }
    }
}
