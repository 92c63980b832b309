/*
 * Plain data classes with public fields and no methods; values are read and written directly.
 * Nearly every class begins with an int nValid. Text fields are pre-filled with a fixed count of
 * NUL characters (for example 16, 32, 64, 128, 256 or 260), so a new object starts with strings of
 * those lengths. Several classes nest others that are created in field initialisers, so a fresh
 * object has no null sub-records. The list-style classes instead hold an array of one slot whose
 * element starts as null. A sealed class at the end gathers integer limits as compile-time
 * constants.
 */
using System;

namespace ToolModels
{
    /// <summary>
    /// All four nested records are built in field initialisers, so struTrigger, struSchedTime and
    /// both region fields are non-null on a new object. They are public fields, though, so a caller
    /// can still replace any of them with null later.
    /// </summary>
    public class tagHK_FACE_DETECT_FOR_MULTI
    {
        public int nValid;
        public int nSenstive;
        /// <summary>
        /// new string('\0', 32) creates a string of 32 NUL characters. Strings are immutable, so
        /// assigning another string replaces the whole value, and nothing in these classes pads or
        /// cuts a new value to 32 characters.
        /// </summary>
        public string strEnable = new string('\0', 32);
        public string strEnableOverlay = new string('\0', 32);
        public tagHKTrigger struTrigger = new tagHKTrigger();
        public tagHKSchedule struSchedTime = new tagHKSchedule();
        public tagHK_FACE_DETECT_REGION_THRESHOLD_FOR_MULTI struFaceDetectRegionThreshold = new tagHK_FACE_DETECT_REGION_THRESHOLD_FOR_MULTI();
        public tagHK_FACE_DETECT_REGION_FOR_MULTI struFaceDetectRegion = new tagHK_FACE_DETECT_REGION_FOR_MULTI();
    }
    /// <summary>
    /// This class holds only ints, so a new instance is all zeros and has no text to pre-fill.
    /// </summary>
    public class _HK_FACE_BRIGHTNESS
    {
        public int nValid;
        public int Channel;
        public int FaceBrightness;
    }
    /// <summary>
    /// Both text fields start as 32 NUL characters. This class is the element type of the list
    /// class that follows.
    /// </summary>
    public class _HK_ASSISTANT_INTERFACE_CONTROL
    {
        public int nValid;
        public string FeatureName = new string('\0', 32);
        public string EnableStatus = new string('\0', 32);
    }
    /// <summary>
    /// TotalCount is a separate uint that nothing here ties to the array length. The array is
    /// created with exactly one slot, and that slot is null until an element is assigned. Reading
    /// AssisstantInterface[0].FeatureName on a new instance therefore throws
    /// NullReferenceException.
    /// </summary>
    public class _HK_ASSISTANT_INTERFACE_CONTROLS
    {
        public uint TotalCount;
        public _HK_ASSISTANT_INTERFACE_CONTROL[] AssisstantInterface = new _HK_ASSISTANT_INTERFACE_CONTROL[1];
    }
    /// <summary>
    /// This class and the next two pair nValid with a single 32-character text field and nothing
    /// else.
    /// </summary>
    public class _HK_ALARM_PREVENTION_CONTROL
    {
        public int nValid;
        public string PreventStatus = new string('\0', 32);
    }
    public class _HK_SYSTEM_WORK_MODE
    {
        public int nValid;
        public string WorkMode = new string('\0', 32);
    }
    public class _HK_DELETE_CUSTOM_VOICE
    {
        public int nValid;
        public string Parameters = new string('\0', 32);
    }
    /// <summary>
    /// Adds an int channel number beside nValid and pre-fills its text to 64 characters, rather
    /// than the 32 used by most classes here.
    /// </summary>
    public class _HY_DVR_DELETE_LANGUAGE_CUSTOM
    {
        public int nValid;
        public int nChannelID;
        public string strParameter = new string('\0', 64);
    }
    /// <summary>
    /// ReviseResult is kept as text beside an int channel number. No numeric form of the result is
    /// stored.
    /// </summary>
    public class _HY_DVR_FACE_TEMP_DETECT_REVISE
    {
        public int nValid;
        public int nChannelID;
        public string ReviseResult = new string('\0', 32);
    }
    /// <summary>
    /// Six independent 32-character text fields are arranged as Push, Log and Display pairs. No
    /// field here depends on another.
    /// </summary>
    public class _HK_MQTT_PRIVATE_SETTINGS
    {
        public int nValid;
        public string PushIncludeFace = new string('\0', 32);
        public string PushIncludeTemperature = new string('\0', 32);
        public string LogIncludeFace = new string('\0', 32);
        public string LogIncludeTemperature = new string('\0', 32);
        public string DisplayIncludeFace = new string('\0', 32);
        public string DisplayIncludeTemperature = new string('\0', 32);
    }
    /// <summary>
    /// Six text fields, each starting as 32 NUL characters. The class does not link them, so each
    /// one is read or written on its own.
    /// </summary>
    public class _HK_FACE_TEMPERATURE_EXCEPTION_ALARM_CFG
    {
        public int nValid;
        public string VoiceAlert = new string('\0', 32);
        public string DisableWhiteListLinkage = new string('\0', 32);
        public string PushToPhone = new string('\0', 32);
        public string AlarmOut1 = new string('\0', 32);
        public string AlarmOut2 = new string('\0', 32);
        public string Email = new string('\0', 32);
    }
    public class _HK_OVERLAY_TEMPERATURE_ON_OSD_CFG
    {
        public int nValid;
        public string Enable = new string('\0', 32);
    }
    /// <summary>
    /// Both temperature limits and the revise value are stored as text, not numbers. Any numeric
    /// comparison between them needs the strings converted first.
    /// </summary>
    public class _HK_FACE_TEMPERATURE_DETECT_CFG
    {
        public int nValid;
        public string NormalTemperatureDownLimit = new string('\0', 32);
        public string NormalTemperatureUpLimit = new string('\0', 32);
        public string TemperatureReviseValue = new string('\0', 32);
        public string Enable = new string('\0', 32);
        public string TemperatureType = new string('\0', 32);
        public string TemperatureReviseEnable = new string('\0', 32);
    }
    /// <summary>
    /// Mixes one 32-character text field with two ints. The ints start at 0 on a new instance.
    /// </summary>
    public class _HK_FACE_BASE_CFG
    {
        public int nValid;
        public string EnableRecognition = new string('\0', 32);
        public int OpenDoorMode;
        public int OverlayHumanBox;
    }
    public class _HK_FACE_DETECT_MASK_ALARM
    {
        public int nValid;
        public string AlarmConfig = new string('\0', 32);
    }
    public class _HK_FACE_MASK_ALARM_LINKAGE
    {
        public int nValid;
        public string VoiceAlert = new string('\0', 32);
        public string AlarmOut1 = new string('\0', 32);
        public string EmailAlert = new string('\0', 32);    //@warning 邮件上传
    }
    /// <summary>
    /// Direction, Mode and both switch fields are text rather than enums. Any string can be stored
    /// in them.
    /// </summary>
    public class _HK_WIEGAND_BASIC_SETTINGS
    {
        public int nValid;
        public string Enable = new string('\0', 32);
        public string Direction = new string('\0', 32);
        public string Mode = new string('\0', 32);
        public string CardSwitch = new string('\0', 32);
        public string PasswordSwitch = new string('\0', 32);
    }
    /// <summary>
    /// Score is held as text beside Enable. This class keeps no numeric range for it.
    /// </summary>
    public class _HK_FACE_LIVENESS_STATUS
    {
        public int nValid;
        public string Score = new string('\0', 32);
        public string Enable = new string('\0', 32);
    }
    public class _HK_WECHAT_BASIC_STATUS
    {
        public int nValid;
        public string ImportStatus = new string('\0', 32);
        public string ActiveStatus = new string('\0', 32);
    }
    /// <summary>
    /// Activated starts at 32 characters, while Secret and DeviceToken start at 64.
    /// </summary>
    public class _HK_MEGLINK_AUTH_INFO
    {
        public int nValid;
        public string Activated = new string('\0', 32);
        public string Secret = new string('\0', 64);
        public string DeviceToken = new string('\0', 64);
    }
    /// <summary>
    /// ServerAddress is pre-filled to 260 characters, tied with URLPath as the longest text field
    /// in this file.
    /// </summary>
    public class _HK_MEGLINK_SERVER_ADDR
    {
        public int nValid;
        public string ServerAddress = new string('\0', 260);	//!<域名或IPv4地址（“Enable”为false时返回“ ”空字符）
    }
    public class _HK_MEGLINK_DEVICE_INFO
    {
        public int nValid;
        public string szDeviceChannel = new string('\0', 32);
    }
    public class _HK_DEVICE_PLATFORM_MODE
    {
        public int nValid;
        public string PlatformMode = new string('\0', 32);
    }
    public class _HK_SCREEN_CLOSE_INTERVAL_CFG
    {
        public int nValid;
        public int Interval;
    }
    /// <summary>
    /// Text fields here range from 32 to 128 characters. ServerPort is the only int besides nValid.
    /// </summary>
    public class _HK_MQTT_SERVER_CONFIG
    {
        public int nValid;
        public string Enable = new string('\0', 32);
        public string DeviceID = new string('\0', 64);
        public string Direction = new string('\0', 32);
        public string ServerAddress = new string('\0', 128);  //@warning  服务器地址:IP/域名
        /// <summary>
        /// ServerPort is a plain int with no range check in this class. Any value is stored as
        /// given.
        /// </summary>
        public int ServerPort;    		//@warning 服务器端口:1024-65535
        public string ServerUserName = new string('\0', 64);
        public string ServerPassword = new string('\0', 64);
        public string ConnectStatus = new string('\0', 32);
        public string MainTopic = new string('\0', 64);
        public string OperateDeviceTopic = new string('\0', 128);
        public string PublicEventTopic = new string('\0', 128);
    }
    /// <summary>
    /// Interval and Port are ints sitting among text fields. Host starts at 64 characters and
    /// URLPath at 260.
    /// </summary>
    public class _HK_HTTP_EVENT_SERVER_CFG
    {
        public int nValid;
        public string Enable = new string('\0', 32);
        public string Protocol = new string('\0', 32);
        public int Interval;
        public string UserName = new string('\0', 32);
        public string Password = new string('\0', 32);
        public string Host = new string('\0', 64);      //ip或者域名
        public int Port;
        public string URLPath = new string('\0', 260);   //URL路径
    }
    /// <summary>
    /// LanguageIndex is an int position. The display flag and key are text of 32 and 64 characters.
    /// </summary>
    public class _HK_LANGUAGE_DISPLAY_STATUS
    {
        public int nValid;
        public int LanguageIndex;
        public string IsDisplay = new string('\0', 32);
        public string LanguageKey = new string('\0', 64);
        /// <summary>
        /// LanguageName is an array of 64 zeroed ushort elements rather than a string, so it is
        /// read and written element by element. Assigning a new array of another length replaces it
        /// without any check.
        /// </summary>
        public ushort[] LanguageName = new ushort[64];
    }
    /// <summary>
    /// As with the assistant-interface list, NumberOfDisplayStatus is not tied to the array. The
    /// array holds one slot that stays null until it is filled.
    /// </summary>
    public class _HK_LANGUAGE_DISPLAY_STATUS_LIST
    {
        public uint NumberOfDisplayStatus;
        public _HK_LANGUAGE_DISPLAY_STATUS[] DisplayStatus = new _HK_LANGUAGE_DISPLAY_STATUS[1];
    }
    /// <summary>
    /// Language starts at 64 characters, the same as LanguageKey in the display-status record.
    /// </summary>
    public class _HK_SYSTEM_LANGUAGE_CONFIG
    {
        public int nValid;
        public string Language = new string('\0', 64);
    }
    /// <summary>
    /// Nineteen capability fields are 32-character text. The three counts CruiseCount, TrackCount
    /// and PresetCount are ints that start at 0.
    /// </summary>
    public class _HK_SYSTEM_CAP_PTZ
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public string UpDown = new string('\0', 32);
        public string LeftRight = new string('\0', 32);
        public string Extend = new string('\0', 32);
        public string OneStep = new string('\0', 32);
        public string Zoom = new string('\0', 32);
        public string Focus = new string('\0', 32);
        public string Aperture = new string('\0', 32);
        public string Preset = new string('\0', 32);
        public string Cruise = new string('\0', 32);
        public int CruiseCount;
        public string Track = new string('\0', 32);
        public int TrackCount;
        public string AutoScan = new string('\0', 32);
        public string Guard = new string('\0', 32);
        public string AuxControl = new string('\0', 32);
        public string Menu = new string('\0', 32);
        public string Power = new string('\0', 32);
        public string Heat = new string('\0', 32);
        public string Fan = new string('\0', 32);
        public string Wipe = new string('\0', 32);
        public string Light = new string('\0', 32);
        public int PresetCount;
    }
    public class _HK_THIRD_PARTY_PROTOCOL_CFG
    {
        public int nValid;
        public string JSTP = new string('\0', 32);  //是否开启金视通三方协议
    }
    /// <summary>
    /// Each light sub-mode class below starts with nValid, a Support text field and an int Type.
    /// After these come its own text fields and int Min/Max pairs.
    /// </summary>
    public class _HK_NORMAL_INFRARED
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string AutoPassive = new string('\0', 32);	//自动被动触发模式
        public string AutoActive = new string('\0', 32);	//自动主动触发模式
        public string Day = new string('\0', 32);
        public string Night = new string('\0', 32);
        public string Plan = new string('\0', 32);
    }
    /// <summary>
    /// Each Min/Max pair is two independent ints. Nothing in the class requires Min to be no
    /// greater than Max, and both start at 0.
    /// </summary>
    public class _HK_VARIABLE_INFRARED
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string Auto = new string('\0', 32);
        public string Manual = new string('\0', 32);
        public string Threshold = new string('\0', 32);
        public string RedLight = new string('\0', 32);
        public int AutoMinBT;
        public int AutoMaxBT;
        public int ManualThresholdMinBT;
        public int ManualThresholdMaxBT;
        public int RedLightMin;
        public int RedLightMax;
    }
    /// <summary>
    /// Carries eleven text fields and five Min/Max int pairs, more of both than any other light
    /// sub-mode here.
    /// </summary>
    public class _HK_VARIABLE_WHITE
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string Auto = new string('\0', 32);
        public string Manual = new string('\0', 32);
        public string Plan = new string('\0', 32);
        public string PlanWhiteLight = new string('\0', 32);
        public string ManualManual = new string('\0', 32);
        public string OpenLight = new string('\0', 32);
        public string OpenLightThreshold = new string('\0', 32);
        public string CloseLight = new string('\0', 32);
        public string CloseLightThreshold = new string('\0', 32);
        public string ManualWhiteLight = new string('\0', 32);
        public int AutoMinBT;
        public int AutoMaxBT;
        public int PlanWhiteLightMin;
        public int PlanWhiteLightMax;
        public int OpenLightThresholdMin;
        public int OpenLightThresholdMax;
        public int CloseLightThresholdMin;
        public int CloseLightThresholdMax;
        public int ManualWhiteLightMin;
        public int ManualWhiteLightMax;
    }
    /// <summary>
    /// The single Min/Max int pair here starts at 0 and 0. As in the other light modes, no order
    /// between the two is enforced.
    /// </summary>
    public class _HK_COLOR_NIGHT
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string Auto = new string('\0', 32);
        public string AutoThreshold = new string('\0', 32);
        public string Plan = new string('\0', 32);
        public int AutoThresholdMin;
        public int AutoThresholdMax;
    }
    /// <summary>
    /// Threshold, Sensitivity and DelayTime each appear as a text field and again as an int range.
    /// The class does not keep the text value inside that range.
    /// </summary>
    public class _HK_INTELLIGENT_NIGHT
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string Threshold = new string('\0', 32);
        public string Sensitivity = new string('\0', 32);
        public string DelayTime = new string('\0', 32);
        public int ThresholdMin;
        public int ThresholdMax;
        public int SensitivityMinLevel;
        public int SensitivityMaxLevel;
        public int MinDelay;
        public int MaxDelay;
    }
    /// <summary>
    /// Thresholds come as two int pairs, one for OpenLight and one for CloseLight.
    /// </summary>
    public class _HK_NORMAL_WHITE
    {
        public int nValid;
        public string Support = new string('\0', 32);
        public int Type;
        public string OpenLight = new string('\0', 32);
        public string CloseLight = new string('\0', 32);
        public int OpenLightMinThreshold;
        public int OpenLightMaxThreshold;
        public int CloseLightMinThreshold;
        public int CloseLightMaxThreshold;
    }
    /// <summary>
    /// All six sub-mode objects are created in field initialisers, so each is non-null on a new
    /// instance. Each one also has its own nValid, separate from the one in this class.
    /// </summary>
    public class _HK_LIGHT_MODE
    {
        public int nValid;
        public _HK_NORMAL_INFRARED NormalInfrared = new _HK_NORMAL_INFRARED();
        public _HK_VARIABLE_INFRARED VariableInfrared = new _HK_VARIABLE_INFRARED();
        public _HK_VARIABLE_WHITE VariableWhite = new _HK_VARIABLE_WHITE();
        public _HK_COLOR_NIGHT ColorNight = new _HK_COLOR_NIGHT();
        public _HK_INTELLIGENT_NIGHT IntelligentNight = new _HK_INTELLIGENT_NIGHT();
        public _HK_NORMAL_WHITE NormalWhite = new _HK_NORMAL_WHITE();
    }
    /// <summary>
    /// Wraps a single _HK_LIGHT_MODE, which gives three levels that each carry their own nValid:
    /// this capability, the mode set and each individual mode.
    /// </summary>
    public class _HK_LIGHT_CAPABILITY
    {
        public int nValid;
        public _HK_LIGHT_MODE LightMode = new _HK_LIGHT_MODE();
    }
    public class _HK_WECHAT_BASIC_INFO
    {
        public int nValid;
        public string ModelID = new string('\0', 32);
    }
    /// <summary>
    /// Most text fields here start at 16 characters rather than 32. BindCode starts at 64 and
    /// Reserved at 256.
    /// </summary>
    public class _HK_TIANYI_AUTH_INFO
    {
        public int nValid;
        public int AuthStatus;
        public string SerialNumber = new string('\0', 32);
        public string CTEI = new string('\0', 16); //@warning 无ctei标识时默认为0xFFF 
        public string DeviceCode = new string('\0', 16);
        public string Password = new string('\0', 16);
        public string BindVerifyCode = new string('\0', 16);
        public string BindCode = new string('\0', 64);
        //@warning 40长读卡依赖，实际44，另外内部没有使用的char和uint之间缺失8字节 故长度定义为256
        public string Reserved = new string('\0', 256);
    }
    /// <summary>
    /// Uses unusual text lengths (17, 9 and 9) next to 32 and 64. These counts set only the initial
    /// string length, because later assignments are neither padded nor cut.
    /// </summary>
    public class _HK_CM_AUTH_INFO
    {
        public int nValid;
        public int AuthStatus;
        public string SerialNumber = new string('\0', 32);
        public string CMDotSn = new string('\0', 17);	    //!<中移dotSn标识（字符串）
        public string Password = new string('\0', 9);		  //!<配置密码
        public string BindCode = new string('\0', 9);
        public string CMDotCMEI_IMEI = new string('\0', 64);	//!<CM dotCMEI标识（字符串）
    }
    /// <summary>
    /// DelayTime here is an int, while the DelayTime in _HK_INTELLIGENT_NIGHT is text.
    /// </summary>
    public class _HK_LIGHT_WARNING
    {
        public int nValid;
        public string Enable = new string('\0', 32);
        public string LightMode = new string('\0', 32);
        public int DelayTime;
    }
    /// <summary>
    /// The only class in this file with an int nTimeout. It sits next to a channel number and a
    /// 64-character test string.
    /// </summary>
    public class tagHK_DVR_WIEGAND_TEST
    {
        public int nValid;
        public int nChannelID;
        public string szTestData = new string('\0', 64);
        public int nTimeout;
    }
    public class tagHK_DOUBLE_CAMERA_CALIBRATION
    {
        public int nValid;
        public int ChannelID;
        public string Status = new string('\0', 32);
        public int nDistance;
    }
    /// <summary>
    /// Holds nValid and a one-slot array whose element starts as null. Unlike the other list
    /// classes, it has no separate count field.
    /// </summary>
    public class tagHK_DOUBLE_CAMERA_CALIBRATION_LIST
    {
        public int nValid;
        public tagHK_DOUBLE_CAMERA_CALIBRATION[] CameraCalibration = new tagHK_DOUBLE_CAMERA_CALIBRATION[1];
    }
    /// <summary>
    /// With no access modifier this class is internal, and it holds only constants with no instance
    /// state. Because the members are const, each value is copied into the code that uses it at
    /// compile time, so changing one requires rebuilding that code.
    /// </summary>
    sealed class DefineConstantsPrivateXMLCfg
    {
        /// <summary>
        /// None of the arrays declared in this file take their size from these constants; they use
        /// literal lengths. Changing a constant here therefore resizes nothing above.
        /// </summary>
        public const int HK_MAX_USER_NAME_LENGTH = 32;
        public const int HK_MAX_USER_PASSWORD_LENGTH = 32;
        public const int HK_MAX_IPADDRESS_LENGTH = 16;
        public const int HK_MAX_MACADDRESS_LENGTH = 18;
        public const int HK_MAX_SERVER_NAME_LENGTH = 256;
        public const int HK_MAX_DDNS_SERVER_COUNT = 32;
        public const int HK_MAX_PROTOCOL_NAME_LENGTH = 256;
        public const int HK_MAX_DOMAIN_NAME_LENGTH = 256;
        public const int HK_MAX_EMAIL_NAME_LENGTH = 256;
        public const int HK_MAX_EMAIL_PASSWORD_LENGTH = 256;
        public const int HK_MAX_EMAIL_COUNT = 32;
        public const int HK_MAX_ACCESSPOINT_COUNT = 10;
        public const int HK_MAX_WIFI_KEY_LENGTH = 128;
        public const int HK_MAX_INTERFACE_COUNT = 4;
        public const int HK_MAX_SYSTEMTIME_LENGTH = 128;
        public const int HK_MAX_TIMEZONE_LENGTH = 128;
        public const int HK_MAX_DEVICETYPE_LENGTH = 128;
        public const int HK_MAX_DEVICE_NAME = 128;
        public const int HK_MAX_SERIALNUM_LENGTH = 128;
        public const int HK_MAX_VERSION_LENGTH = 32;
        public const int HK_MAX_VIDEO_INPUT_COUNT = 64;
        public const int HK_MAX_STREAM_COUNT = 4;
        public const int HK_MAX_MOTION_REGION_COUNT = 4;
        public const int HK_MAX_MOTION_Y = 64;
        public const int HK_MAX_MOTION_X = 64;
        public const int HK_MAX_MOSAIC_REGION_COUNT = 4;
        public const int HK_MAX_REGION_COUNT = 4;
        public const int HK_MAX_URI_LENGTH = 256;
        public const int HK_MAX_RESOLUTION_COUNT = 8;
        public const int HK_MAX_SYSTEM_LOG_COUNT = 1000;
        public const int HK_MAX_FILENAME = 256;
        public const int HK_DATE_TIME_LEN = 15;
        public const int MAX_ALARMOUT_CHANNEL = 32;
        public const int MAX_ALARMIN_CHANNEL = 32;
        public const int HK_MAX_PTZPRONAME_LEN = 48;
        public const int HK_MAX_PTZPRO_NUM = 64;
        public const int HK_MAX_P2P_PROTOCOL_NUM = 8;
        public const int HK_MAX_TRANSFER_CONTENT_TYPE_COUNT = 3;
        public const int HK_MAX_CODEC_COUNT = 4;
        public const int HK_MAX_DISK_COUNT = 16;
        public const int HK_MAX_RECORD_INFO_COUNT = 1440;
        public const int DVR_MAX_USER_NUM = 16;
        public const int HK_MAX_EXCEPTION_COUNT = 10;
        public const int HK_DVR_MAX_DEVICE_NAME_LENGTH = 32;										//*设备名最大长度*/
        /// <summary>
        /// Constants with equal values, such as HK_USERNAME_LEN and HK_MAX_USER_NAME_LENGTH (both
        /// 32), are separate declarations. Changing one does not change the other.
        /// </summary>
        public const int HK_USERNAME_LEN = 32;		   									//*用户名最大长度*/
        public const int HK_USERPASS_LEN = 32;		   									//*密码最大长度*/
        public const int HK_DVR_MAX_IP_STR_LEN = 32;												//*设备IP最大字符串长度*/
        public const int HK_DVR_MAX_MAC_STR_LEN = 32;												//*设备MAC最大字符串长度*/
        public const int HK_MAX_PEOPLE_DETECT_REGION_COUNT = 4;

        //注：以下参数厂线均使用，请勿在厂线定义重复的值
        public const int HK_DVR_MAX_REGION_THRESHOLD_NUM = 2;										//*最大阈值数*/
        public const int HK_DVR_MAX_TRAVERSE_PLANE_NUM = 4;											//*最大警戒面数*/
        public const int HK_DVR_MAX_RECT_POINT_NUM = 4;												//*矩形区域最大点数*/
        public const int HK_DVR_MAX_FIELD_DETECT_NUM = 4;
        public const int MAX_ACTION_FUNCTION_NUMBER = 32; 		//联动功能最大数
        public const int HK_OSD_V2_CNT = 4;                       //  OSD叠加最大个数
        public const int MAX_SUPPORT_FIRMWARE_VERSION_CNT = 15;			//最大支持的固件版本号个数
        public const int MAX_FILECOUNT_PER_VERSION = 5;					//支持的升级文件个数
        public const int MAX_FIRMWARE_NAME_LEN = 128;						//固件包名长度
        public const int MAX_FIRMWARE_VERSION_LEN = 64;						//固件版本号字符长度
        public const int MAX_UPGRADE_PASSPORT_LEN = 64;                    //升级口令长度
        public const int HK_MAX_FACE_GROUP_NAME_LEN = 32;
        /// <summary>
        /// HK_MAX_FACE_ID_LEN is 33 while the neighbouring face-name limits are 32. The two values
        /// differ, so they cannot be folded into one constant.
        /// </summary>
        public const int HK_MAX_FACE_ID_LEN = 33;
        public const int HK_MAX_GROUP_FACE_COUNT = 16;
        public const int HK_MAX_FACE_PERSON_NAME_LEN = 32;
        public const int HK_MAX_FACE_CERTIFICATE_ID_LEN = 32;
        public const int HK_MAX_FACE_COUNYRT_NAME_LEN = 64;
        public const int HK_MAX_FACE_ADDRESS_LEN = 256;
        public const int HK_MAX_DELETE_PERSON_INFO_COUNT = 100;
        public const int HK_MAX_BIND_AND_UNBIND_PERSON_INFO_COUNT = 100;
        public const int MAX_CHANNEL_RULE_COUNT = 4;				//每个通道上配置的规则数
        /// <summary>
        /// The last limit in the class. Like the others, it is a plain int const that no
        /// declaration in this file refers to.
        /// </summary>
        public const int HK_RECO_THRESHOLD_SCHEDULE_COUNT = 4;
    }
}
