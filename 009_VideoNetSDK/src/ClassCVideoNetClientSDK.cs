/*
 * Declares two native entry points in an unmanaged library and a flat table of integer constants
 * for a video device client. The P/Invoke class binds each method by name to an export of the
 * library; the runtime resolves it on the first call. The constants class holds only compile-time
 * values, which callers combine into command codes, bit masks, enumerated selectors and buffer
 * lengths. Many configuration groups follow one pattern: a GET code, a SET code one higher, an ALL
 * mask with all 32 low bits set, and single-bit selectors for parts of that configuration. Neither
 * class holds any mutable state.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    /// <summary>
    /// The runtime loads the library and looks up an export the first time its method is called. A
    /// missing file or a missing export therefore shows up at that call, as DllNotFoundException or
    /// EntryPointNotFoundException, and not when the program starts.
    /// </summary>
    public class configuration_ui_based_zwallinone
    {
        /// <summary>
        /// Only a bare file name is given, so the platform's standard library search decides which
        /// copy is loaded. Both imports below share this constant, so the library name is set in
        /// one place.
        /// </summary>
        public const string DllName = "configuration_ui_based_zwallinone.dll";

        /// <summary>
        /// StdCall must match the native export's convention, or on 32-bit x86 the stack is left
        /// unbalanced after the call; on 64-bit the setting has no effect. SetLastError makes the
        /// runtime save the OS error code right after the call, where Marshal.GetLastWin32Error can
        /// read it. Both IntPtr values pass through as raw pointer-sized numbers. If they come from
        /// Marshal.GetFunctionPointerForDelegate, the delegates must stay referenced for as long as
        /// native code may call them, because the garbage collector does not track the native copy.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void InitLowLevelFunction(IntPtr CGICommandTransfer, IntPtr ReleaseTransferCGIBuffer);

        /// <summary>
        /// LPStr marshals the string as a null-terminated ANSI copy that lives only for the call. A
        /// character outside the current ANSI code page is replaced during conversion, and a null
        /// string is passed as a null pointer. The int result is returned as is, with no managed
        /// check of its value.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int CGITimeZoneStringToSeconds([MarshalAs(UnmanagedType.LPStr)] string TimeZone);
    }

    /// <summary>
    /// C# copies each const value into every expression that uses it at compile time. Editing a
    /// value here therefore changes only code compiled after the edit. The class has no instance
    /// members, so there is nothing to construct.
    /// </summary>
    internal sealed class DefineConstantsVideoNetClient
    {
        public const int REAL_STREAM_LIMIT = 8;

        /// <summary>
        /// USERNAME_LEN, MAX_USER_NAME_LEN and VIDEONETCLIENT_USERNAME_LEN are all 32, but
        /// DVR_MAX_USERNAME_LEN is 64. Names that look alike here are not interchangeable; take the
        /// length from the same group as the value it limits.
        /// </summary>
        public const int USERNAME_LEN = 32;

        public const int USERPASS_LEN = 32;

        public const int IP_ADDRESS_LEN = 16;

        /// <summary>
        /// Eighteen bytes hold a colon-separated MAC text such as "00:11:22:33:44:55", which is 17
        /// characters, plus a terminating zero.
        /// </summary>
        public const int MAC_ADDRESS_LEN = 18;

        /// <summary>
        /// This is the raw form of the same address: 6 bytes. Each byte becomes two hex digits, and
        /// five separators join them, so 6 × 2 + 5 = 17 characters, which matches the text length
        /// above minus its terminator.
        /// </summary>
        public const int MAC_BINARY_ADDRESS_LEN = 6;

        public const int VERSION_INFO_LEN = 20;

        public const int MAX_FILENAME = 256;

        public const int DOMAIN_ADDRESS_LEN = 256;

        /// <summary>
        /// 0xfffe is 65534. The _V2 constant has the same value, so switching between the two names
        /// changes no size.
        /// </summary>
        public const int MAX_PARTNER_PROBE_CFG_LEN = 0xfffe;

        public const int MAX_PARTNER_PROBE_CFG_LEN_V2 = 0xfffe;

        /// <summary>
        /// DEF_RESERVE_NUM and VIDEONETCLIENT_DEF_RESERVE_NUM are 3, while DEF_RESERVE_NUM_V2 is
        /// 1024. Choosing the wrong one of these similar names changes a count by a factor of more
        /// than 300.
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
        /// These five values are 1 through 5 times 2^24 (0x1000000 up to 0x5000000). They are
        /// sequential codes in the upper byte, not separate bits: 0x3000000 equals the first two
        /// ORed together. Compare them with == after masking or shifting; for example, value
        /// &gt;&gt; 24 gives 1 to 5.
        /// </summary>
        public const int HISTORY_STREAM_EXCEPTION = 16777216;

        public const int HISTORY_STREAM_SWITCH_FRAME = 33554432;

        public const int HISTORY_STREAM_TIME_JUMP = 50331648;

        public const int HISTORY_STREAM_TIME_END = 67108864;

        public const int HISTORY_STREAM_TIME_CURR = 83886080;

        /// <summary>
        /// Each USEREVENT value is a distinct single bit, from bit 0 (1) up to bit 16 (0x10000), so
        /// events combine with OR. For example, HEARTBEAT_LOST | NET_RECOVER = 6, and (mask &amp;
        /// 4) != 0 tests for NET_RECOVER.
        /// </summary>
        public const int USEREVENT_ALARM_NOTICE = 1;

        public const int USEREVENT_HEARTBEAT_LOST = 2;

        public const int USEREVENT_NET_RECOVER = 4;

        public const int USEREVENT_USER_DISCONNECT = 8;

        public const int USEREVENT_STREAM_DISCONNECT = 0x10;

        public const int USEREVENT_DISKGROUP_MANAGE = 0x20;

        public const int USEREVENT_HISTORYSTREAM_NOTICE = 0x40;

        public const int USEREVENT_REALSTREAM_STARTLINK = 0x80;

        public const int USEREVENT_REALSTREAM_STOPLINK = 0x100;

        public const int USEREVENT_VOICESTREAM_STARTLINK = 0x200;

        public const int USEREVENT_VOICESTREAM_STOPLINK = 0x400;

        public const int USEREVENT_HISTORYSTREAM_DESTROYLINK = 0x800;

        public const int USEREVENT_HISTORYSTREAM_STARTLINK = 0x1000;

        public const int USEREVENT_HISTORYSTREAM_STOPLINK = 0x2000;

        public const int USEREVENT_HISTORYSTREAM_CREATELINK = 0x4000;

        public const int USEREVENT_DEVICE_CONFIG_CHANGED = 0x8000;

        /// <summary>
        /// Bit 16 lies beyond a 16-bit range, so a mask that holds these events needs at least 32
        /// bits. All 17 flags together sum to 0x1FFFF (131071).
        /// </summary>
        public const int USEREVENT_AI_EVENT_PUSH = 0x10000;

        /// <summary>
        /// The six record kinds are single bits from 1 to 0x20. For example, ALARM_RECORD |
        /// MOTION_RECORD = 12, and a mask of 12 matches both kinds under an AND test.
        /// </summary>
        public const int GENERAL_RECORD = 1;

        public const int MANUAL_RECORD = 2;

        public const int ALARM_RECORD = 4;

        public const int MOTION_RECORD = 8;

        public const int AI_RECORD = 0x10;

        public const int PIR_RECORD = 0x20;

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
        /// These are plain selectors, 0 and 1, unlike the bit-valued NETWORK_PROTOCOL constants
        /// further down. Zero has no bit to test, so compare these values with ==.
        /// </summary>
        public const int PROTOCOL_PRIVATE = 0;

        public const int PROTOCOL_TIDEMOBILE = 1;

        /// <summary>
        /// In every GET/SET pair in this class, the SET code is the GET code plus one (17/18 here,
        /// 101/102 next, up to 504/505). Code that derives one code from the other depends on this
        /// spacing.
        /// </summary>
        public const int VIDEONETCLIENT_PROBE_GET_NETCFG = 17;

        public const int VIDEONETCLIENT_PROBE_SET_NETCFG = 18;

        /// <summary>
        /// The values 1, 2 and 3 are sequential selectors, not flags: 3 equals 1 | 2. An AND test
        /// would therefore confuse the AP list case with the other two.
        /// </summary>
        public const int PROBE_NETCFG_BASE = 1;

        public const int PROBE_NETCFG_WLAN_CONNECTION = 2;

        public const int PROBE_NETCFG_WLAN_AP_LIST = 3;

        public const int VIDEONETCLIENT_GET_NETCFG = 101;

        public const int VIDEONETCLIENT_SET_NETCFG = 102;

        /// <summary>
        /// 4294967295 is 0xFFFFFFFF, with all 32 low bits set. It is declared long because it
        /// exceeds int.MaxValue. Because a cast of a constant is checked at compile time,
        /// (int)NETCFG_ALL does not compile; unchecked((int)NETCFG_ALL) gives -1, and
        /// (uint)NETCFG_ALL gives uint.MaxValue. Every *_ALL constant below has this same value.
        /// </summary>
        public const long NETCFG_ALL = 4294967295L;

        public const int NETCFG_DHCP_CONF = 1;

        /// <summary>
        /// 4658 to 4661 are 0x1232 to 0x1235, consecutive numbers with several bits set each,
        /// unlike NETCFG_DHCP_CONF = 1. An AND test against one of them also matches its
        /// neighbours, so compare these with ==.
        /// </summary>
        public const int NETCFG_NOTIFY_ULUCO_P2P_UID = 4658;

        public const int NETCFG_NOTIFY_ULUCO_P2P_STATE = 4659;

        public const int NETCFG_NOTIFY_TUTK_STATE = 4660;

        public const int NETCFG_WHO_PROBE_CONF = 4661;

        public const int VIDEONETCLIENT_GET_NETSERVERCFG = 103;

        public const int VIDEONETCLIENT_SET_NETSERVERCFG = 104;

        public const long NETSERVERCFG_ALL = 4294967295L;

        /// <summary>
        /// The NETSERVERCFG values are single bits from 1 to 0x40. For example, CMS_CONF | NTP_CONF
        /// = 9 selects those two parts together.
        /// </summary>
        public const int NETSERVERCFG_CMS_CONF = 1;

        public const int NETSERVERCFG_CMS_STATE = 2;

        public const int NETSERVERCFG_AMS_CONF = 4;

        public const int NETSERVERCFG_NTP_CONF = 8;

        public const int NETSERVERCFG_EML_CONF = 16;

        public const int NETSERVERCFG_EML_1_CONF = 32;

        public const int NETSERVERCFG_CMS_PROTOCOL = 0x40;

        public const int VIDEONETCLIENT_GET_PICCFG = 105;

        public const int VIDEONETCLIENT_SET_PICCFG = 106;

        public const long PICCFG_ALL = 4294967295L;

        /// <summary>
        /// The fourteen PICCFG values are single bits from 1 to 0x2000, and they combine with OR.
        /// For example, OSD_CONF | CHNAME_CONF = 6.
        /// </summary>
        public const int PICCFG_WORKMODE_CONF = 1;

        public const int PICCFG_OSD_CONF = 2;

        public const int PICCFG_CHNAME_CONF = 4;

        public const int PICCFG_TIMESEC_CONF = 8;

        public const int PICCFG_VIDEOLOST_CONF = 0x10;

        public const int PICCFG_MOTION_CONF = 0x20;

        public const int PICCFG_MOSAIC_CONF = 0x40;

        public const int PICCFG_CHNAME_UNICODE_CONF = 0x80;

        public const int PICCFG_NXP8850ISP_CONF = 0x100;

        public const int PICCFG_MOTION_ACTION_CONF = 0x200;

        public const int PICCFG_VLOSTS_ACTION_CONF = 0x400;

        public const int PICCFG_ADVANCED_CONF = 0x800;

        public const int PICCFG_SHELTER_ACTION_CONF = 0x1000;

        public const int PICCFG_MOTION_V2_CONF = 0x2000;

        public const int VIDEONETCLIENT_GET_COMPRESSCFG = 107;

        public const int VIDEONETCLIENT_SET_COMPRESSCFG = 108;

        public const long COMPRESSCFG_ALL = 4294967295L;

        public const int COMPRESSCFG_WORKMODE_CONF = 1;

        public const int COMPRESSCFG_COMPRESS_CAP = 2;

        public const int COMPRESSCFG_COMPRESS_CONF = 4;

        public const int COMPRESSCFG_CAPABILITY = 8;

        public const int COMPRESSCFG_TUTK_LEVEL = 16;

        public const int COMPRESSCFG_TUTK_STREAMINDEX = 32;

        public const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE = 64;

        public const int COMPRESSCFG_RESOLUTION_AND_BITRATE_TABLE = 0x80;

        public const int COMPRESSCFG_VIDEO_INPUT_INFO = 256;

        /// <summary>
        /// Despite its name, COMPRESSCFG_ALL_EX is the single bit 512, not a full mask like
        /// COMPRESSCFG_ALL. A request built with it selects only that one bit.
        /// </summary>
        public const int COMPRESSCFG_ALL_EX = 512;

        /// <summary>
        /// This name lacks the COMPRESSCFG prefix, but its value, 1024, continues the same bit
        /// sequence between 512 and 2048.
        /// </summary>
        public const int COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE = 1024;

        public const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE_EX = 2048;

        public const int VIDEONETCLIENT_GET_RECORDCFG = 109;

        public const int VIDEONETCLIENT_SET_RECORDCFG = 110;

        public const long RECORDCFG_ALL = 4294967295L;

        public const int RECORD_CTRL_STATE = 1;

        public const int RECORD_STREAM = 2;

        public const int RECODE_TIME_INFO = 4;

        public const int VIDEONETCLIENT_GET_SYSTIME = 111;

        public const int VIDEONETCLIENT_SET_SYSTIME = 112;

        public const long SYSTIME_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_PTZCFG = 113;

        public const int VIDEONETCLIENT_SET_PTZCFG = 114;

        public const long PTZCFG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_SERIALCFG = 115;

        public const int VIDEONETCLIENT_SET_SERIALCFG = 116;

        public const long SERIALCFG_ALL = 4294967295L;

        /// <summary>
        /// The three values 1, 2 and 4 form one set of bits. PRESET_LIST_CFG has a different prefix
        /// but continues the sequence as its third bit.
        /// </summary>
        public const int SERIALCFG_PTZ_ELCTRONIC_CFG = 1;

        public const int SERIALCFG_PTZ_REPLENISH_1_CFG = 2;

        public const int PRESET_LIST_CFG = 4;

        public const int VIDEONETCLIENT_GET_ALARMCFG = 117;

        public const int VIDEONETCLIENT_SET_ALARMCFG = 118;

        public const long ALARMCFG_ALL = 4294967295L;

        /// <summary>
        /// The ALARMCFG parts are single bits from 1 to 0x20. WORKMODE_CONF | ALARMOUT_CONF = 9,
        /// for example.
        /// </summary>
        public const int ALARMCFG_WORKMODE_CONF = 1;

        public const int ALARMCFG_IMGCAPTURE_CONF = 2;

        public const int ALARMCFG_ALARMIN_CONF = 4;

        public const int ALARMCFG_ALARMOUT_CONF = 8;

        public const int ALARMCFG_EXCEPTION_CONF = 0x10;

        public const int ALARMCFG_ACTION_MULTICHANNEL_CONF = 0x20;

        public const int VIDEONETCLIENT_GET_VIDEOOUTCFG = 119;

        public const int VIDEONETCLIENT_SET_VIDEOOUTCFG = 120;

        public const long VIDEOOUTCFG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_USERCFG = 121;

        public const int VIDEONETCLIENT_SET_USERCFG = 122;

        public const long USERCFG_ALL = 4294967295L;

        /// <summary>
        /// The USERCFG values are eight single bits from 1 to 0x80. An AND test on each one reads
        /// them out of a combined mask independently.
        /// </summary>
        public const int USERCFG_ONE = 1;

        public const int USERCFG_CREATE = 2;

        public const int USERCFG_REMOVE = 4;

        public const int USERCFG_USER_ONLINE = 8;

        public const int USERCFG_USER_ONLINE_ONE = 0x10;

        public const int USERCFG_WHITE_IP_ENABLE = 0x20;

        public const int USERCFG_WHITE_IP = 0x40;

        public const int USERCFG_BLACK_IP_LIST = 0x80;

        public const int VIDEONETCLIENT_GET_DEVICEINFO = 123;

        public const int VIDEONETCLIENT_SET_DEVICEINFO = 124;

        public const long DEVICEINFO_ALL = 4294967295L;

        public const int DEVICEINFO_SERIAL_NUM = 1;

        public const int DEVICEINFO_CUSTOMER = 2;

        public const int VIDEONETCLIENT_GET_DEVICECFG = 125;

        public const int VIDEONETCLIENT_SET_DEVICECFG = 126;

        public const long DEVICECFG_ALL = 4294967295L;

        /// <summary>
        /// The twelve DEVICECFG values are single bits from 1 to 2048, so any subset can be
        /// combined. START_UPGRADE | STOP_UPGRADE, for example, gives 1536.
        /// </summary>
        public const int DEVICECFG_LOCKSCREENTIME_CONF = 1;

        public const int DEVICECFG_LANGUAGE_CONF = 2;

        public const int DEVICECFG_DATETIME_CONF = 4;

        public const int DEVICECFG_DST_CONF = 8;

        public const int DEVICECFG_REMOTECONTROL_ID = 16;

        public const int DEVICECFG_TIMEZONE_CONF = 0x20;

        public const int DEVICECFG_VIDEOSTANDARD_CONF = 64;

        public const int DEVICECFG_INSTALLTION_CONF = 0x80;

        public const int DEVICECFG_FIRMWARE_LIST = 256;

        public const int DEVICECFG_START_UPGRADE = 512;

        public const int DEVICECFG_STOP_UPGRADE = 1024;

        public const int DEVICECFG_STATUS = 2048;

        public const int VIDEONETCLIENT_GET_STORAGEINFO = 127;

        public const int VIDEONETCLIENT_SET_STORAGEINFO = 128;

        public const long STORAGEINFO_ALL = 4294967295L;

        /// <summary>
        /// The STORAGEINFO values are the bits 1, 2, 4 and 8; all four together sum to 15.
        /// </summary>
        public const int STORAGEINFO_WORKMODE_CONF = 1;

        public const int STORAGEINFO_DISK_INFO = 2;

        public const int STORAGEINFO_DISKGROUP_INFO = 4;

        public const int STORAGEINFO_DISK_MARK = 8;

        public const int VIDEONETCLIENT_GET_DEVICESTATE = 129;

        public const int VIDEONETCLIENT_SET_DEVICESTATE = 130;

        public const long DEVICESTATE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICEMAINTENANCE = 131;

        public const int VIDEONETCLIENT_SET_DEVICEMAINTENANCE = 132;

        public const long DEVICEMAINTENANCE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICECUSTOM = 133;

        public const int VIDEONETCLIENT_SET_DEVICECUSTOM = 134;

        public const long DEVICECUSTOM_ALL = 4294967295L;

        /// <summary>
        /// This is the only part bit defined for the DEVICECUSTOM group, and it uses the value 8
        /// rather than 1.
        /// </summary>
        public const int DEVICECUSTOM_HCRESMODE_CONF = 8;

        public const int VIDEONETCLIENT_GET_HXHT = 135;

        public const int VIDEONETCLIENT_SET_HXHT = 136;

        public const long HXHT_ALL = 4294967295L;

        /// <summary>
        /// The HXHT values are the bits 1 to 8, so a mask of 5 selects NATSTATUS and CMS_STORAGE.
        /// </summary>
        public const int HXHT_NATSTATUS = 1;

        public const int HXHT_VOICEPARAM = 2;

        public const int HXHT_CMS_STORAGE = 4;

        public const int HXHT_DEVICE_ID = 8;

        public const int VIDEONETCLIENT_GET_PROTOCOL = 137;

        public const int VIDEONETCLIENT_SET_PROTOCOL = 138;

        public const long PROTOCOL_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_SOURCE_DEVICE = 139;

        public const int VIDEONETCLIENT_SET_SOURCE_DEVICE = 140;

        public const long SOURCE_DEVICE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DISP_DEV = 143;

        public const int VIDEONETCLIENT_SET_DISP_DEV = 144;

        public const long DISP_DEV_ALL = 4294967295L;

        /// <summary>
        /// The VGA and TV selectors, 1 and 2, are distinct bits; 3 names both.
        /// </summary>
        public const int DISP_DEV_VGA = 1;

        public const int DISP_DEV_TV = 2;

        public const int VIDEONETCLIENT_GET_NXP8850ISP = 145;

        public const int VIDEONETCLIENT_SET_NXP8850ISP = 146;

        public const long NXP8850ISP_ALL = 4294967295L;

        public const int VIDEONETCLIENT_IPC_GET_ISPCFG = 147;

        public const int VIDEONETCLIENT_IPC_SET_ISPCFG = 148;

        /// <summary>
        /// These are sequential selectors 1 to 6, not bits. The NVR_ISPCFG group repeats the same
        /// numbers, so a selector value alone does not show which group it came from; only the
        /// GET/SET code sent with it does (147/148 versus 149/150).
        /// </summary>
        public const int IPC_ISPCFG_COLOR = 1;

        public const int IPC_ISPCFG_EXPOSURE = 2;

        public const int IPC_ISPCFG_WHITEBLANCE = 3;

        public const int IPC_ISPCFG_DAY_NIGHT = 4;

        public const int IPC_ISPCFG_BASIC = 5;

        public const int IPC_ISPCFG_DEFAULT = 6;

        public const long IPC_ISPCFG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_NVR_GET_ISPCFG = 149;

        public const int VIDEONETCLIENT_NVR_SET_ISPCFG = 150;

        public const int NVR_ISPCFG_COLOR = 1;

        public const int NVR_ISPCFG_EXPOSURE = 2;

        public const int NVR_ISPCFG_WHITEBLANCE = 3;

        public const int NVR_ISPCFG_DAY_NIGHT = 4;

        public const int NVR_ISPCFG_BASIC = 5;

        public const int NVR_ISPCFG_DEFAULT = 6;

        public const long NVR_ISPCFG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_COM_GET_ISPCFG_EX = 151;

        public const int VIDEONETCLIENT_COM_SET_ISPCFG_EX = 152;

        public const long COM_ISPCFG_EX_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_TONE_ISP = 153;

        public const int VIDEONETCLIENT_SET_TONE_ISP = 154;

        public const long TONE_ISP_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_ROI_CFG = 155;

        public const int VIDEONETCLIENT_SET_ROI_CFG = 156;

        public const long ROI_CFG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICEINFO_EX = 157;

        public const int VIDEONETCLIENT_SET_DEVICEINFO_EX = 158;

        public const long DEVICEINFO_EX_ALL = 4294967295L;

        public const int USER_DEFINED_TEXT = 1;

        public const int VIDEONETCLIENT_GET_ALARMCFG_EX = 161;

        public const int VIDEONETCLIENT_SET_ALARMCFG_EX = 162;

        public const long ALARMCFG_EX_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_HTTP_EVENT_CFG = 163;

        public const int VIDEONETCLIENT_SET_HTTP_EVENT_CFG = 164;

        public const long HTTP_EVENT_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_BUFFER_SIZE = 171;

        public const int VIDEONETCLIENT_SET_BUFFER_SIZE = 172;

        public const long BUFFER_SIZE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_COMPRESSCFG_V2 = 181;

        public const int VIDEONETCLIENT_SET_COMPRESSCFG_V2 = 182;

        public const long COMPRESSCFG_ALL_V2 = 4294967295L;

        public const int COMPRESSCFG_ONE_CHANNEL_V2 = 1;

        public const int VIDEONETCLIENT_GET_DEVICE_CAPACITY_FILE_NAME = 183;

        public const int VIDEONETCLIENT_SET_DEVICE_CAPACITY_FILE_NAME = 184;

        public const long DEVICE_CAPACITY_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_PUSH_PROTOCOL_DESC = 185;

        public const int VIDEONETCLIENT_SET_PUSH_PROTOCOL_DESC = 186;

        public const long PUSH_PROTOCOL_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_RTMP_PUSH_CONFIG = 187;

        public const int VIDEONETCLIENT_SET_RTMP_PUSH_CONFIG = 188;

        public const long RTMP_PUSH_CONFIG_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_APP_FEATURE = 200;

        public const int VIDEONETCLIENT_SET_APP_FEATURE = 201;

        public const long APP_FEATURE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_NETCFG_EX = 301;

        public const int VIDEONETCLIENT_SET_NETCFG_EX = 302;

        public const long NETCFGEX_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICES_CONNECT_LIST = 400;

        public const int VIDEONETCLIENT_SET_DEVICES_CONNECT_LIST = 401;

        public const long DEVICES_CONNECT_LIST_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICE_NETWORK = 402;

        public const int VIDEONETCLIENT_SET_DEVICE_NETWORK = 403;

        public const long DEVICE_NETWORK_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_DEVICE_STATE = 404;

        public const int VIDEONETCLIENT_SET_DEVICE_STATE = 405;

        public const long DEVICE_STATE_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_PREVIEW_LIST = 500;

        public const int VIDEONETCLIENT_SET_PREVIEW_LIST = 501;

        public const long PREVIEW_LIST_CFG_ALL = 4294967295L;

        /// <summary>
        /// These two codes, 502 and 503, do not follow the GET/SET naming, but they are still
        /// consecutive. CONTROL_PREVIEW_ALL is the full 32-bit mask that goes with them.
        /// </summary>
        public const int VIDEONETCLIENT_FULLSCREEN_WINDOW = 502;

        public const int VIDEONETCLIENT_RETURN_FROM_FULLSCREEN = 503;

        public const long CONTROL_PREVIEW_ALL = 4294967295L;

        public const int VIDEONETCLIENT_GET_MONITOR_RESOLUTION = 504;

        public const int VIDEONETCLIENT_SET_MONITOR_RESOLUTION = 505;

        public const int MONITOR_CAP = 1;

        public const int MONITOR_CONFIG = 2;

        public const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_IMAGE = 1;

        public const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_VIDEO = 2;

        public const int DVR_MAX_TUTK_LEVEL_CNT = 10;

        /// <summary>
        /// The protocol values are single bits from 1 to 128, so every combination fits in one
        /// byte. For example, HYPRIVATE | RTSP | ONVIF = 25.
        /// </summary>
        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_HYPRIVATE = 1;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_TIDEMOBILE = 2;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_MEGAEYES = 4;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_RTSP = 8;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_ONVIF = 16;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_TUTK = 32;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_JSTP = 64;

        public const int VIDEONETCLIENT_NETWORK_PROTOCOL_CGI = 128;

        /// <summary>
        /// NONE is 0, so it can only be detected by comparing for equality, not by testing a bit.
        /// </summary>
        public const int DVR_ALARM_TRIGGER_NONE = 0;

        public const int DVR_ALARM_TRIGGER_PREVIEW = 1;

        public const int DVR_MAX_STREAM_TYPE = 2;

        public const int DVR_CAP_NORMAL_H264 = 1;

        public const int DVR_CAP_ADVANCED_H264 = 2;

        /// <summary>
        /// Each resolution capability is one bit, and a device mask ORs the bits it supports. For
        /// example, HD720 | HD1080 = 1024 + 16384 = 17408, and (mask &amp; DVR_CAP_RESOLUTION_D1)
        /// != 0 tests for D1.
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

        /// <summary>
        /// 960H is 1 &lt;&lt; 24. The next value, 268435456, is 1 &lt;&lt; 28, so no constant here
        /// uses bits 25 to 27.
        /// </summary>
        public const int DVR_CAP_RESOLUTION_960H = 16777216;

        public const int DVR_CAP_RESOLUTION_CR_1024x1536 = 268435456;

        public const int DVR_CAP_RESOLUTION_CR_1080N = 536870912;

        public const int DVR_CAP_RESOLUTION_CR_4M_N = 1073741824;

        /// <summary>
        /// 2147483648 is 1 &lt;&lt; 31, which does not fit in int, so this constant alone is long.
        /// ORing it with the int constants produces a long. Stored in an int, the bit becomes
        /// int.MinValue through unchecked((int)...).
        /// </summary>
        public const long DVR_CAP_RESOLUTION_CR_5M_N = 2147483648L;

        /// <summary>
        /// This count is 8, but MAX_RESOLUTION_COUNT and DVR_MAX_SUPPORT_RESOLUTION_NUM are 32.
        /// Buffers sized by different ones of these constants hold different numbers of entries.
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
        /// MAX_CAP_ITEM is 32 and MAX_CAP_ITEM_EX is 512. The _EX length is sixteen times the base
        /// length, so the two are not interchangeable when sizing storage.
        /// </summary>
        public const int MAX_CAP_ITEM = 32;

        public const int MAX_CAP_ITEM_EX = 512;

        public const int MAX_RESOLUTION_COUNT = 32;

        public const int MAX_BITRATE_GRADE_COUNT = 16;

        public const int MAX_SUPPORT_FIRMWARE_VERSION = 15;

        public const int MAX_FILECOUNT_PER_VERSION = 5;
    }
}
