/*
 * Holds compile-time constants for the SDK: limits on text lengths and item counts, single-bit
 * event and record-type flags, numeric command codes for reading and writing each device
 * configuration area, bit selectors for parts of those areas, resolution capability bits and error
 * codes. The class has no state and no methods. Every member is const, so the compiler copies its
 * value into each place that uses it. Most configuration areas appear as a GET code, a SET code
 * one higher, an _ALL mask and then single-bit selectors. Values above int.MaxValue are typed long
 * so they keep their full 32-bit pattern.
 */
namespace VideoNetSDK{
/// <summary>
/// Members are read as DefineConstantsVNCIU.NAME, and internal keeps them inside this assembly.
/// </summary>
internal sealed class DefineConstantsVNCIU
{
	public const int REAL_STREAM_LIMIT = 8;
	/// <summary>
	/// USERNAME_LEN and USERPASS_LEN are 32, the same as MAX_USER_NAME_LEN, MAX_USER_PASS_LEN and
	/// the VIDEONETCLIENT_ variants below, but half of DVR_MAX_USERNAME_LEN and
	/// DVR_MAX_PASSWORD_LEN (64), so the similarly named limits are not interchangeable.
	/// </summary>
	public const int USERNAME_LEN = 32;
	public const int USERPASS_LEN = 32;
	public const int IP_ADDRESS_LEN = 16;
	/// <summary>
	/// 18 is one more than the 17 characters of a MAC address written as six hex pairs with
	/// separators, while MAC_BINARY_ADDRESS_LEN is the 6 raw bytes of the same address.
	/// </summary>
	public const int MAC_ADDRESS_LEN = 18;
	public const int MAC_BINARY_ADDRESS_LEN = 6;
	public const int VERSION_INFO_LEN = 20;
	public const int MAX_FILENAME = 256;
	public const int DOMAIN_ADDRESS_LEN = 256;
	/// <summary>
	/// MAX_PARTNER_PROBE_CFG_LEN and its _V2 name share the value 65534, one less than
	/// ushort.MaxValue.
	/// </summary>
	public const int MAX_PARTNER_PROBE_CFG_LEN = 65534;
	public const int MAX_PARTNER_PROBE_CFG_LEN_V2 = 65534;
	/// <summary>
	/// DEF_RESERVE_NUM (3) and DEF_RESERVE_NUM_V2 (1024) differ widely despite the shared name;
	/// VIDEONETCLIENT_DEF_RESERVE_NUM below also equals 3.
	/// </summary>
	public const int DEF_RESERVE_NUM = 3;
	public const int MAX_CFG_LEN_512BYTE = 512;
	public const int DEF_RESERVE_NUM_V2 = 1024;
	public const int DEF_HTTP_CFG_RESERVE_NUM = 16;
	public const int MAX_EVENT_NUM = 32;
	public const int MAX_URL_LEN = 256;
	public const int DATE_TIME_LEN = 15;
	public const int MAX_CHANNEL_NUM = 32;
	public const int MAX_DEC_CHANNEL_NUMBER = 64;
	public const int MAX_DISPLAY_SCREEN_NUMBER = 64;
	public const int MAX_USER_NAME_LEN = 32;
	public const int MAX_USER_PASS_LEN = 32;
	public const int MAX_FONT_NAME_LEN = 32;
	public const int MAX_FILE_PATH_LEN = 256;
	public const int MAX_LINK_ID_QUERY_NUM = 256;
	public const int MAX_PLAY_CONTROL_PARAMETER = 5;
	public const int MAX_DECODER_CHANNEL_SOURCE = 16;
	public const int MAX_SCREEN_CONTROL_PARAMETER = 5;
	public const int MAX_LOGO_PICTURE_PARAMETER = 5;
	public const int MAX_OSD_TEXT_STRING_LENGTH = 64;
	public const int MAX_RTSP_SOURCE_STRING_LENGTH = 128;
	public const int DVR_MAX_DEVICE_VERSION_LEN = 32;
	public const int DVR_MAX_P2P_UUID_LEN = 32;
	public const int MAX_FACE_LIB_ID_LENGTH = 48;
	public const int MAX_FACE_ID_LENGTH = 48;
	public const int MAX_FACE_LIB_NAME_LENGTH = 32;
	public const int MAX_FACE_NAME_LENGTH = 32;
	public const int MAX_CERTIFICATE_ID_LENGTH = 32;
	public const int MAX_CARD_ID_LENGTH = 32;
	public const int MAX_GATE_REMOTE_ID_LENGTH = 32;
	/// <summary>
	/// These five values are 1 to 5 times 16777216 (1 &lt;&lt; 24), so they count upward in the top
	/// byte rather than forming separate bits: HISTORY_STREAM_TIME_JUMP (3 &lt;&lt; 24) equals
	/// EXCEPTION | SWITCH_FRAME, so a single-bit test cannot tell them apart, while value &gt;&gt;
	/// 24 yields 1 to 5.
	/// </summary>
	public const int HISTORY_STREAM_EXCEPTION = 16777216;
	public const int HISTORY_STREAM_SWITCH_FRAME = 33554432;
	public const int HISTORY_STREAM_TIME_JUMP = 50331648;
	public const int HISTORY_STREAM_TIME_END = 67108864;
	public const int HISTORY_STREAM_TIME_CURR = 83886080;
	/// <summary>
	/// User event codes are single bits from 1 &lt;&lt; 0 (1) up to 1 &lt;&lt; 16 (65536), so
	/// several can share one int and be tested with &amp;; for example 8 | 16 = 24 carries both
	/// USER_DISCONNECT and STREAM_DISCONNECT.
	/// </summary>
	public const int USEREVENT_ALARM_NOTICE = 1;
	public const int USEREVENT_HEARTBEAT_LOST = 2;
	public const int USEREVENT_NET_RECOVER = 4;
	public const int USEREVENT_USER_DISCONNECT = 8;
	public const int USEREVENT_STREAM_DISCONNECT = 16;
	public const int USEREVENT_DISKGROUP_MANAGE = 32;
	public const int USEREVENT_HISTORYSTREAM_NOTICE = 64;
	public const int USEREVENT_REALSTREAM_STARTLINK = 128;
	public const int USEREVENT_REALSTREAM_STOPLINK = 256;
	public const int USEREVENT_VOICESTREAM_STARTLINK = 512;
	public const int USEREVENT_VOICESTREAM_STOPLINK = 1024;
	public const int USEREVENT_HISTORYSTREAM_DESTROYLINK = 2048;
	public const int USEREVENT_HISTORYSTREAM_STARTLINK = 4096;
	public const int USEREVENT_HISTORYSTREAM_STOPLINK = 8192;
	public const int USEREVENT_HISTORYSTREAM_CREATELINK = 16384;
	public const int USEREVENT_DEVICE_CONFIG_CHANGED = 32768;
	public const int USEREVENT_AI_EVENT_PUSH = 65536;
	/// <summary>
	/// Record types are the bits 1 &lt;&lt; 0 through 1 &lt;&lt; 5, so a mask such as MANUAL_RECORD
	/// | MOTION_RECORD = 2 | 8 = 10 selects both kinds at once.
	/// </summary>
	public const int GENERAL_RECORD = 1;
	public const int MANUAL_RECORD = 2;
	public const int ALARM_RECORD = 4;
	public const int MOTION_RECORD = 8;
	public const int AI_RECORD = 16;
	public const int PIR_RECORD = 32;
	/// <summary>
	/// Several DVR_MAX_ limits repeat values declared above under other names, such as
	/// DVR_MAX_MAC_STR_LEN (18) and DVR_MAX_MAC_NUM_LEN (6), while others differ, such as
	/// DVR_MAX_DOMAIN_STR_LEN (128) against DOMAIN_ADDRESS_LEN (256).
	/// </summary>
	public const int DVR_MAX_DEVICE_NAME_LENGTH = 32;
	public const int DVR_MAX_VIDEOIN_NUM = 32;
	public const int DVR_MAX_ALARMIN_NUM = 16;
	public const int DVR_MAX_ALARMOUT_NUM = 8;
	public const int DVR_MAX_EXCEPTION_NUM = 8;
	public const int DVR_MAX_VIDEOOUT_NUM = 8;
	public const int DVR_MAX_DAYS = 7;
	public const int DVR_MAX_IP_STR_LEN = 16;
	public const int DVR_MAX_DOMAIN_STR_LEN = 128;
	public const int DVR_MAX_MAC_STR_LEN = 18;
	public const int DVR_MAX_MAC_NUM_LEN = 6;
	public const int DVR_MAX_DDNSPRO_NUM = 32;
	public const int DVR_MAX_DDNSPRONAME_LEN = 128;
	public const int DVR_MAX_DOMAINNAME_LEN = 256;
	public const int DVR_MAX_EMAIL_LEN = 256;
	public const int DVR_MAX_USER_NUM = 16;
	public const int DVR_MAX_USERNAME_LEN = 64;
	public const int DVR_MAX_PASSWORD_LEN = 64;
	public const int DVR_MAX_RIGHT_NUM = 32;
	public const int DVR_MAX_ONLINEUSER_NUM = 16;
	public const int DVR_MAX_WHITEIP_NUM = 10;
	public const int DVR_MAX_BLACKIP_NUM = 10;
	public const int DVR_MAX_PRESET_NUM = 128;
	public const int DVR_MAX_MOTIONSCOPE_NUM = 64;
	public const int DVR_MAX_PICSEC_NUM = 24;
	public const int DVR_MAX_VIDEOSHELTER_NUM = 8;
	public const int DVR_MAX_FONTNAME_LEN = 32;
	public const int DVR_MAX_PTZPRONAME_LEN = 48;
	public const int DVR_MAX_PTZPRO_NUM = 64;
	public const int DVR_MAX_LATTICE_HEIGHT = 24;
	public const int DVR_MAX_PARTITION_DEVNODE_LEN = 16;
	/// <summary>
	/// A single hard disk allows at most 15 partitions and a disk group 32, so the two partition
	/// limits are not the same bound.
	/// </summary>
	public const int DVR_MAX_PARTITION_IN_HARDDISK = 15;
	public const int DVR_MAX_PARTITION_IN_DISKGROUP = 32;
	public const int DVR_MAX_HARDDISK_NUM = 16;
	public const int DVR_MAX_DISKGROUP_NUM = 8;
	public const int DVR_MAX_VGARESOLVING_NUM = 16;
	public const int DVR_MAX_VERSION_LEN = 32;
	public const int DVR_COMMON_STRING_LEN = 32;
	public const int DVR_MAX_SUPPORT_PROTOCOL_NUM = 32;
	public const int DVR_MAX_SSID_LEN = 128;
	public const int DVR_MAX_AP_NUM = 10;
	public const int DVR_MAX_WIFI_KEY_LEN = 128;
	public const int MAX_SOURCE_DEVICE_NUMBER = 16;
	public const int MAX_DEVICE_OUTPUT = 16;
	public const int MAX_VGA_NUM = 8;
	public const int MAX_TV_NUM = 8;
	public const int DVR_MAX_ISP_TEMPLATE = 6;
	public const int DVR_MAX_ISP_AEWINDOW = 6;
	public const int DVR_MAX_ISP_WHITEBALANCE = 6;
	public const int MAX_ROI_NUM = 4;
	public const int DVR_MAX_MOTION_REGION_NUM = 16;
	public const int MAX_DEVICE_COUNT = 32;
	/// <summary>
	/// PROTOCOL_PRIVATE and PROTOCOL_TIDEMOBILE are plain selector values 0 and 1, unlike the
	/// VIDEONETCLIENT_NETWORK_PROTOCOL_ bit flags further down where TIDEMOBILE is 2, so the two
	/// sets use different encodings.
	/// </summary>
	public const int PROTOCOL_PRIVATE = 0;
	public const int PROTOCOL_TIDEMOBILE = 1;
	/// <summary>
	/// The probe GET and SET codes 17 and 18 keep the same pairing as the VIDEONETCLIENT_ codes
	/// from 101 onward: each SET code is its GET code plus one.
	/// </summary>
	public const int VIDEONETCLIENT_PROBE_GET_NETCFG = 17;
	public const int VIDEONETCLIENT_PROBE_SET_NETCFG = 18;
	/// <summary>
	/// The PROBE_NETCFG_ values 1, 2 and 3 are consecutive selectors, not bits; 3 would read as
	/// BASE | WLAN_CONNECTION if treated as a mask.
	/// </summary>
	public const int PROBE_NETCFG_BASE = 1;
	public const int PROBE_NETCFG_WLAN_CONNECTION = 2;
	public const int PROBE_NETCFG_WLAN_AP_LIST = 3;
	/// <summary>
	/// From here each configuration area starts with a GET code and a SET code one higher, usually
	/// followed by an _ALL mask and single-bit selectors for parts of that area.
	/// </summary>
	public const int VIDEONETCLIENT_GET_NETCFG = 101;
	public const int VIDEONETCLIENT_SET_NETCFG = 102;
	/// <summary>
	/// 4294967295 is 0xFFFFFFFF, every bit of a 32-bit mask, and is declared long because it
	/// exceeds int.MaxValue; it therefore includes each single-bit selector that follows, and an
	/// unchecked cast to uint keeps all 32 bits while a cast to int gives -1.
	/// </summary>
	public const long NETCFG_ALL = 4294967295;
	public const int NETCFG_DHCP_CONF = 1;
	/// <summary>
	/// The NETCFG_NOTIFY_ codes and NETCFG_WHO_PROBE_CONF are the consecutive values 4658 to 4661,
	/// not powers of two, so unlike NETCFG_DHCP_CONF they cannot be OR-ed together without
	/// clashing.
	/// </summary>
	public const int NETCFG_NOTIFY_ULUCO_P2P_UID = 4658;
	public const int NETCFG_NOTIFY_ULUCO_P2P_STATE = 4659;
	public const int NETCFG_NOTIFY_TUTK_STATE = 4660;
	public const int NETCFG_WHO_PROBE_CONF = 4661;
	public const int VIDEONETCLIENT_GET_NETSERVERCFG = 103;
	public const int VIDEONETCLIENT_SET_NETSERVERCFG = 104;
	public const long NETSERVERCFG_ALL = 4294967295;
	/// <summary>
	/// NETSERVERCFG_ selectors run as single bits from 1 to 64, so the CMS configuration and CMS
	/// state can be requested together as 1 | 2 = 3.
	/// </summary>
	public const int NETSERVERCFG_CMS_CONF = 1;
	public const int NETSERVERCFG_CMS_STATE = 2;
	public const int NETSERVERCFG_AMS_CONF = 4;
	public const int NETSERVERCFG_NTP_CONF = 8;
	public const int NETSERVERCFG_EML_CONF = 16;
	public const int NETSERVERCFG_EML_1_CONF = 32;
	public const int NETSERVERCFG_CMS_PROTOCOL = 64;
	public const int VIDEONETCLIENT_GET_PICCFG = 105;
	public const int VIDEONETCLIENT_SET_PICCFG = 106;
	public const long PICCFG_ALL = 4294967295;
	/// <summary>
	/// PICCFG_ selectors are single bits from 1 up to 8192 (1 &lt;&lt; 13); for example, the OSD
	/// and channel-name parts together are 2 | 4 = 6.
	/// </summary>
	public const int PICCFG_WORKMODE_CONF = 1;
	public const int PICCFG_OSD_CONF = 2;
	public const int PICCFG_CHNAME_CONF = 4;
	public const int PICCFG_TIMESEC_CONF = 8;
	public const int PICCFG_VIDEOLOST_CONF = 16;
	public const int PICCFG_MOTION_CONF = 32;
	public const int PICCFG_MOSAIC_CONF = 64;
	public const int PICCFG_CHNAME_UNICODE_CONF = 128;
	public const int PICCFG_NXP8850ISP_CONF = 256;
	public const int PICCFG_MOTION_ACTION_CONF = 512;
	public const int PICCFG_VLOSTS_ACTION_CONF = 1024;
	public const int PICCFG_ADVANCED_CONF = 2048;
	public const int PICCFG_SHELTER_ACTION_CONF = 4096;
	public const int PICCFG_MOTION_V2_CONF = 8192;
	public const int VIDEONETCLIENT_GET_COMPRESSCFG = 107;
	public const int VIDEONETCLIENT_SET_COMPRESSCFG = 108;
	public const long COMPRESSCFG_ALL = 4294967295;
	/// <summary>
	/// COMPRESSCFG_ selectors are single bits 1 to 2048, and
	/// COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE at 1024 belongs to the same set despite lacking
	/// the prefix.
	/// </summary>
	public const int COMPRESSCFG_WORKMODE_CONF = 1;
	public const int COMPRESSCFG_COMPRESS_CAP = 2;
	public const int COMPRESSCFG_COMPRESS_CONF = 4;
	public const int COMPRESSCFG_CAPABILITY = 8;
	public const int COMPRESSCFG_TUTK_LEVEL = 16;
	public const int COMPRESSCFG_TUTK_STREAMINDEX = 32;
	public const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE = 64;
	public const int COMPRESSCFG_RESOLUTION_AND_BITRATE_TABLE = 128;
	public const int COMPRESSCFG_VIDEO_INPUT_INFO = 256;
	/// <summary>
	/// COMPRESSCFG_ALL_EX is the single bit 512, not an all-bits mask like COMPRESSCFG_ALL above
	/// it, so a mask of 512 selects only that part.
	/// </summary>
	public const int COMPRESSCFG_ALL_EX = 512;
	public const int COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE = 1024;
	public const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE_EX = 2048;
	public const int VIDEONETCLIENT_GET_RECORDCFG = 109;
	public const int VIDEONETCLIENT_SET_RECORDCFG = 110;
	public const long RECORDCFG_ALL = 4294967295;
	/// <summary>
	/// RECORD_CTRL_STATE, RECORD_STREAM and RECODE_TIME_INFO form one set of bits 1, 2 and 4, so
	/// all three together are 7.
	/// </summary>
	public const int RECORD_CTRL_STATE = 1;
	public const int RECORD_STREAM = 2;
	public const int RECODE_TIME_INFO = 4;
	public const int VIDEONETCLIENT_GET_SYSTIME = 111;
	public const int VIDEONETCLIENT_SET_SYSTIME = 112;
	public const long SYSTIME_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_PTZCFG = 113;
	public const int VIDEONETCLIENT_SET_PTZCFG = 114;
	public const long PTZCFG_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_SERIALCFG = 115;
	public const int VIDEONETCLIENT_SET_SERIALCFG = 116;
	public const long SERIALCFG_ALL = 4294967295;
	/// <summary>
	/// PRESET_LIST_CFG (4) sits in the same bit set as the SERIALCFG_ selectors 1 and 2 despite its
	/// different prefix.
	/// </summary>
	public const int SERIALCFG_PTZ_ELCTRONIC_CFG = 1;
	public const int SERIALCFG_PTZ_REPLENISH_1_CFG = 2;
	public const int PRESET_LIST_CFG = 4;
	public const int VIDEONETCLIENT_GET_ALARMCFG = 117;
	public const int VIDEONETCLIENT_SET_ALARMCFG = 118;
	public const long ALARMCFG_ALL = 4294967295;
	public const int ALARMCFG_WORKMODE_CONF = 1;
	public const int ALARMCFG_IMGCAPTURE_CONF = 2;
	public const int ALARMCFG_ALARMIN_CONF = 4;
	public const int ALARMCFG_ALARMOUT_CONF = 8;
	public const int ALARMCFG_EXCEPTION_CONF = 16;
	public const int ALARMCFG_ACTION_MULTICHANNEL_CONF = 32;
	public const int VIDEONETCLIENT_GET_VIDEOOUTCFG = 119;
	public const int VIDEONETCLIENT_SET_VIDEOOUTCFG = 120;
	public const long VIDEOOUTCFG_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_USERCFG = 121;
	public const int VIDEONETCLIENT_SET_USERCFG = 122;
	public const long USERCFG_ALL = 4294967295;
	/// <summary>
	/// USERCFG_ selectors are bits 1 to 128 and mix actions such as CREATE (2) and REMOVE (4) with
	/// data parts such as the white-IP list (64).
	/// </summary>
	public const int USERCFG_ONE = 1;
	public const int USERCFG_CREATE = 2;
	public const int USERCFG_REMOVE = 4;
	public const int USERCFG_USER_ONLINE = 8;
	public const int USERCFG_USER_ONLINE_ONE = 16;
	public const int USERCFG_WHITE_IP_ENABLE = 32;
	public const int USERCFG_WHITE_IP = 64;
	public const int USERCFG_BLACK_IP_LIST = 128;
	public const int VIDEONETCLIENT_GET_DEVICEINFO = 123;
	public const int VIDEONETCLIENT_SET_DEVICEINFO = 124;
	public const long DEVICEINFO_ALL = 4294967295;
	public const int DEVICEINFO_SERIAL_NUM = 1;
	public const int DEVICEINFO_CUSTOMER = 2;
	public const int VIDEONETCLIENT_GET_DEVICECFG = 125;
	public const int VIDEONETCLIENT_SET_DEVICECFG = 126;
	public const long DEVICECFG_ALL = 4294967295;
	/// <summary>
	/// DEVICECFG_ selectors are bits 1 to 2048, including upgrade actions START_UPGRADE (512) and
	/// STOP_UPGRADE (1024) alongside ordinary settings.
	/// </summary>
	public const int DEVICECFG_LOCKSCREENTIME_CONF = 1;
	public const int DEVICECFG_LANGUAGE_CONF = 2;
	public const int DEVICECFG_DATETIME_CONF = 4;
	public const int DEVICECFG_DST_CONF = 8;
	public const int DEVICECFG_REMOTECONTROL_ID = 16;
	public const int DEVICECFG_TIMEZONE_CONF = 32;
	public const int DEVICECFG_VIDEOSTANDARD_CONF = 64;
	public const int DEVICECFG_INSTALLTION_CONF = 128;
	public const int DEVICECFG_FIRMWARE_LIST = 256;
	public const int DEVICECFG_START_UPGRADE = 512;
	public const int DEVICECFG_STOP_UPGRADE = 1024;
	public const int DEVICECFG_STATUS = 2048;
	public const int VIDEONETCLIENT_GET_STORAGEINFO = 127;
	public const int VIDEONETCLIENT_SET_STORAGEINFO = 128;
	public const long STORAGEINFO_ALL = 4294967295;
	/// <summary>
	/// STORAGEINFO_ selectors are bits 1 to 8, so the disk and disk-group information together are
	/// 2 | 4 = 6.
	/// </summary>
	public const int STORAGEINFO_WORKMODE_CONF = 1;
	public const int STORAGEINFO_DISK_INFO = 2;
	public const int STORAGEINFO_DISKGROUP_INFO = 4;
	public const int STORAGEINFO_DISK_MARK = 8;
	public const int VIDEONETCLIENT_GET_DEVICESTATE = 129;
	public const int VIDEONETCLIENT_SET_DEVICESTATE = 130;
	public const long DEVICESTATE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICEMAINTENANCE = 131;
	public const int VIDEONETCLIENT_SET_DEVICEMAINTENANCE = 132;
	public const long DEVICEMAINTENANCE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICECUSTOM = 133;
	public const int VIDEONETCLIENT_SET_DEVICECUSTOM = 134;
	public const long DEVICECUSTOM_ALL = 4294967295;
	/// <summary>
	/// DEVICECUSTOM_HCRESMODE_CONF is bit 8 (1 &lt;&lt; 3) and is the only selector given for its
	/// area.
	/// </summary>
	public const int DEVICECUSTOM_HCRESMODE_CONF = 8;
	public const int VIDEONETCLIENT_GET_HXHT = 135;
	public const int VIDEONETCLIENT_SET_HXHT = 136;
	public const long HXHT_ALL = 4294967295;
	/// <summary>
	/// HXHT_ selectors are bits 1 to 8, so all four named parts together are 15.
	/// </summary>
	public const int HXHT_NATSTATUS = 1;
	public const int HXHT_VOICEPARAM = 2;
	public const int HXHT_CMS_STORAGE = 4;
	public const int HXHT_DEVICE_ID = 8;
	public const int VIDEONETCLIENT_GET_PROTOCOL = 137;
	public const int VIDEONETCLIENT_SET_PROTOCOL = 138;
	public const long PROTOCOL_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_SOURCE_DEVICE = 139;
	public const int VIDEONETCLIENT_SET_SOURCE_DEVICE = 140;
	public const long SOURCE_DEVICE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DISP_DEV = 143;
	public const int VIDEONETCLIENT_SET_DISP_DEV = 144;
	public const long DISP_DEV_ALL = 4294967295;
	/// <summary>
	/// DISP_DEV_VGA and DISP_DEV_TV are bits 1 and 2, so both display kinds together are 3.
	/// </summary>
	public const int DISP_DEV_VGA = 1;
	public const int DISP_DEV_TV = 2;
	public const int VIDEONETCLIENT_GET_NXP8850ISP = 145;
	public const int VIDEONETCLIENT_SET_NXP8850ISP = 146;
	public const long NXP8850ISP_ALL = 4294967295;
	public const int VIDEONETCLIENT_IPC_GET_ISPCFG = 147;
	public const int VIDEONETCLIENT_IPC_SET_ISPCFG = 148;
	/// <summary>
	/// IPC_ISPCFG_ values 1 to 6 are consecutive selectors, not bits: WHITEBLANCE (3) equals COLOR
	/// | EXPOSURE, so they are compared by equality, while IPC_ISPCFG_ALL is the full 32-bit mask.
	/// </summary>
	public const int IPC_ISPCFG_COLOR = 1;
	public const int IPC_ISPCFG_EXPOSURE = 2;
	public const int IPC_ISPCFG_WHITEBLANCE = 3;
	public const int IPC_ISPCFG_DAY_NIGHT = 4;
	public const int IPC_ISPCFG_BASIC = 5;
	public const int IPC_ISPCFG_DEFAULT = 6;
	public const long IPC_ISPCFG_ALL = 4294967295;
	public const int VIDEONETCLIENT_NVR_GET_ISPCFG = 149;
	public const int VIDEONETCLIENT_NVR_SET_ISPCFG = 150;
	/// <summary>
	/// NVR_ISPCFG_ repeats the IPC_ISPCFG_ numbering 1 to 6 with the same names and the same
	/// encoding.
	/// </summary>
	public const int NVR_ISPCFG_COLOR = 1;
	public const int NVR_ISPCFG_EXPOSURE = 2;
	public const int NVR_ISPCFG_WHITEBLANCE = 3;
	public const int NVR_ISPCFG_DAY_NIGHT = 4;
	public const int NVR_ISPCFG_BASIC = 5;
	public const int NVR_ISPCFG_DEFAULT = 6;
	public const long NVR_ISPCFG_ALL = 4294967295;
	public const int VIDEONETCLIENT_COM_GET_ISPCFG_EX = 151;
	public const int VIDEONETCLIENT_COM_SET_ISPCFG_EX = 152;
	public const long COM_ISPCFG_EX_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_TONE_ISP = 153;
	public const int VIDEONETCLIENT_SET_TONE_ISP = 154;
	public const long TONE_ISP_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_ROI_CFG = 155;
	public const int VIDEONETCLIENT_SET_ROI_CFG = 156;
	public const long ROI_CFG_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICEINFO_EX = 157;
	public const int VIDEONETCLIENT_SET_DEVICEINFO_EX = 158;
	public const long DEVICEINFO_EX_ALL = 4294967295;
	public const int USER_DEFINED_TEXT = 1;
	public const int VIDEONETCLIENT_GET_ALARMCFG_EX = 161;
	public const int VIDEONETCLIENT_SET_ALARMCFG_EX = 162;
	public const long ALARMCFG_EX_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_HTTP_EVENT_CFG = 163;
	public const int VIDEONETCLIENT_SET_HTTP_EVENT_CFG = 164;
	public const long HTTP_EVENT_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_BUFFER_SIZE = 171;
	public const int VIDEONETCLIENT_SET_BUFFER_SIZE = 172;
	public const long BUFFER_SIZE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_COMPRESSCFG_V2 = 181;
	public const int VIDEONETCLIENT_SET_COMPRESSCFG_V2 = 182;
	public const long COMPRESSCFG_ALL_V2 = 4294967295;
	public const int COMPRESSCFG_ONE_CHANNEL_V2 = 1;
	public const int VIDEONETCLIENT_GET_DEVICE_CAPACITY_FILE_NAME = 183;
	public const int VIDEONETCLIENT_SET_DEVICE_CAPACITY_FILE_NAME = 184;
	public const long DEVICE_CAPACITY_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_PUSH_PROTOCOL_DESC = 185;
	public const int VIDEONETCLIENT_SET_PUSH_PROTOCOL_DESC = 186;
	public const long PUSH_PROTOCOL_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_RTMP_PUSH_CONFIG = 187;
	public const int VIDEONETCLIENT_SET_RTMP_PUSH_CONFIG = 188;
	public const long RTMP_PUSH_CONFIG_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_APP_FEATURE = 200;
	public const int VIDEONETCLIENT_SET_APP_FEATURE = 201;
	public const long APP_FEATURE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_NETCFG_EX = 301;
	public const int VIDEONETCLIENT_SET_NETCFG_EX = 302;
	public const long NETCFGEX_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICES_CONNECT_LIST = 400;
	public const int VIDEONETCLIENT_SET_DEVICES_CONNECT_LIST = 401;
	public const long DEVICES_CONNECT_LIST_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICE_NETWORK = 402;
	public const int VIDEONETCLIENT_SET_DEVICE_NETWORK = 403;
	public const long DEVICE_NETWORK_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_DEVICE_STATE = 404;
	public const int VIDEONETCLIENT_SET_DEVICE_STATE = 405;
	public const long DEVICE_STATE_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_PREVIEW_LIST = 500;
	public const int VIDEONETCLIENT_SET_PREVIEW_LIST = 501;
	public const long PREVIEW_LIST_CFG_ALL = 4294967295;
	/// <summary>
	/// 502 and 503 are a pair of actions, entering and leaving full screen, rather than a GET/SET
	/// pair, and CONTROL_PREVIEW_ALL is the mask that goes with them.
	/// </summary>
	public const int VIDEONETCLIENT_FULLSCREEN_WINDOW = 502;
	public const int VIDEONETCLIENT_RETURN_FROM_FULLSCREEN = 503;
	public const long CONTROL_PREVIEW_ALL = 4294967295;
	public const int VIDEONETCLIENT_GET_MONITOR_RESOLUTION = 504;
	public const int VIDEONETCLIENT_SET_MONITOR_RESOLUTION = 505;
	/// <summary>
	/// MONITOR_CAP and MONITOR_CONFIG are bits 1 and 2 for the monitor resolution codes 504 and
	/// 505, which have no _ALL mask of their own.
	/// </summary>
	public const int MONITOR_CAP = 1;
	public const int MONITOR_CONFIG = 2;
	public const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_IMAGE = 1;
	public const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_VIDEO = 2;
	public const int DVR_MAX_TUTK_LEVEL_CNT = 10;
	/// <summary>
	/// Network protocol flags are single bits 1 to 128, so a device reporting RTSP and ONVIF
	/// together has 8 | 16 = 24.
	/// </summary>
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_HYPRIVATE = 1;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_TIDEMOBILE = 2;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_MEGAEYES = 4;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_RTSP = 8;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_ONVIF = 16;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_TUTK = 32;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_JSTP = 64;
	public const int VIDEONETCLIENT_NETWORK_PROTOCOL_CGI = 128;
	public const int DVR_ALARM_TRIGGER_NONE = 0;
	public const int DVR_ALARM_TRIGGER_PREVIEW = 1;
	/// <summary>
	/// DVR_MAX_STREAM_TYPE and DVR_MAX_SUBSTREAM_CNT below both equal 2.
	/// </summary>
	public const int DVR_MAX_STREAM_TYPE = 2;
	public const int DVR_CAP_NORMAL_H264 = 1;
	public const int DVR_CAP_ADVANCED_H264 = 2;
	/// <summary>
	/// Resolution capability flags are single bits 1 &lt;&lt; 0 through 1 &lt;&lt; 24 (16777216),
	/// then 1 &lt;&lt; 28, 1 &lt;&lt; 29 and 1 &lt;&lt; 30; bits 25 to 27 have no name here.
	/// </summary>
	public const int DVR_CAP_RESOLUTION_QCIF = 1;
	public const int DVR_CAP_RESOLUTION_CIF = 2;
	public const int DVR_CAP_RESOLUTION_2CIF = 4;
	public const int DVR_CAP_RESOLUTION_D1 = 8;
	public const int DVR_CAP_RESOLUTION_4CIF_SIM = 16;
	public const int DVR_CAP_RESOLUTION_2CIF_SIM = 32;
	public const int DVR_CAP_RESOLUTION_QVGA = 64;
	public const int DVR_CAP_RESOLUTION_VGA = 128;
	public const int DVR_CAP_RESOLUTION_SVGA = 256;
	public const int DVR_CAP_RESOLUTION_XVGA = 512;
	public const int DVR_CAP_RESOLUTION_HD720 = 1024;
	public const int DVR_CAP_RESOLUTION_QuadVGA = 2048;
	public const int DVR_CAP_RESOLUTION_SXGA = 4096;
	public const int DVR_CAP_RESOLUTION_UXGA = 8192;
	public const int DVR_CAP_RESOLUTION_HD1080 = 16384;
	public const int DVR_CAP_RESOLUTION_SD1 = 32768;
	public const int DVR_CAP_RESOLUTION_QXGA = 65536;
	public const int DVR_CAP_RESOLUTION_CR_640x360 = 131072;
	public const int DVR_CAP_RESOLUTION_CR_UWXGA = 262144;
	public const int DVR_CAP_RESOLUTION_CR_USXGA = 524288;
	public const int DVR_CAP_RESOLUTION_CR_480X256 = 1048576;
	public const int DVR_CAP_RESOLUTION_CR_320X176 = 2097152;
	public const int DVR_CAP_RESOLUTION_WQXGA = 4194304;
	public const int DVR_CAP_RESOLUTION_QSXGA = 8388608;
	public const int DVR_CAP_RESOLUTION_960H = 16777216;
	public const int DVR_CAP_RESOLUTION_CR_1024x1536 = 268435456;
	public const int DVR_CAP_RESOLUTION_CR_1080N = 536870912;
	public const int DVR_CAP_RESOLUTION_CR_4M_N = 1073741824;
	/// <summary>
	/// CR_5M_N is 1 &lt;&lt; 31 = 2147483648, one past int.MaxValue, hence long; in an unsigned
	/// 32-bit capability mask it is the top bit, and in a signed int the same bit is the sign bit.
	/// </summary>
	public const long DVR_CAP_RESOLUTION_CR_5M_N = 2147483648;
	/// <summary>
	/// The resolution limits differ: DVR_MAX_RESOLUTION_CNT is 8, while
	/// DVR_MAX_SUPPORT_RESOLUTION_NUM and MAX_RESOLUTION_COUNT are both 32.
	/// </summary>
	public const int DVR_MAX_RESOLUTION_CNT = 8;
	public const int DVR_MAX_SUBSTREAM_CNT = 2;
	public const int MAX_QUALITY_STREAM_MAP_COUNT = 10;
	public const int DVR_MAX_SN_LEN = 32;
	public const int MAX_DEVICE_CAP_FILE_NAME = 256;
	public const int VIDEONETCLIENT_ADDRESS_LEN = 256;
	public const int VIDEONETCLIENT_USERNAME_LEN = 32;
	public const int VIDEONETCLIENT_USERPASS_LEN = 32;
	public const int VIDEONETCLIENT_DEF_RESERVE_NUM = 3;
	public const int DEV_MAX_POLL_NODE_NUM = 64;
	public const int DEV_MAX_SUPPORT_CHANNEL = 64;
	public const int DVR_MAX_RESOLUTION_STRING_LEN = 16;
	public const int DVR_MAX_SUPPORT_RESOLUTION_NUM = 32;
	/// <summary>
	/// MAX_CAP_ITEM (32) and MAX_CAP_ITEM_EX (512) are separate limits; the EX value is sixteen
	/// times larger.
	/// </summary>
	public const int MAX_CAP_ITEM = 32;
	public const int MAX_CAP_ITEM_EX = 512;
	public const int MAX_RESOLUTION_COUNT = 32;
	public const int MAX_BITRATE_GRADE_COUNT = 16;
	/// <summary>
	/// Fifteen firmware versions with up to five files each give at most 15 * 5 = 75 file entries.
	/// </summary>
	public const int MAX_SUPPORT_FIRMWARE_VERSION = 15;
	public const int MAX_FILECOUNT_PER_VERSION = 5;
	public const int VNCIU_BASE_ERROR = 10000;
	/// <summary>
	/// VNCIU_ERR_OK is 0, a separate value from VNCIU_BASE_ERROR (10000), so a zero result compared
	/// against it reads as success.
	/// </summary>
	public const int VNCIU_ERR_OK = 0;
	/// <summary>
	/// VNCIU_MAX_FILENAME_LEN repeats the 256 used by MAX_FILENAME, MAX_FILE_PATH_LEN and
	/// MAX_DEVICE_CAP_FILE_NAME.
	/// </summary>
	public const int VNCIU_MAX_FILENAME_LEN = 256;
}
}
