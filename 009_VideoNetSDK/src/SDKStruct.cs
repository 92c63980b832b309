/*
 * Declares plain data records for the video client SDK's configuration, status and capability
 * data: device identity, date, time and DST, storage, channel state, display outputs, wireless
 * probing, front-end camera lists, preview layout, resolution and bitrate tables, plug-in upgrade,
 * and push and RTMP settings. The classes have no methods, so any code that fills or reads them
 * works on the public fields directly. Each fixed-size text field starts as a string of N NUL
 * characters, so its Length equals the buffer size, not zero. Arrays of class type start with
 * every element null, while nested single records are created eagerly. Most records open with an
 * int validity field.
 */
using System;

namespace VideoNetSDK
{
    /// <summary>
    /// Identity and channel-count record. The five text fields each start as 32 NUL characters, and
    /// the per-kind channel counts are bytes, so each count lies between 0 and 255.
    /// </summary>
    public class tagVIDEONETCLIENT_DEVICE_INFO
    {
        public int bValid;
        /// <summary>
        /// A new String over a 32-char array of default chars holds 32 '\0' characters, so
        /// String.IsNullOrEmpty returns false and Length is 32 until the field is replaced.
        /// </summary>
        public String szTypeName = new String(new char[32]);
        public String szSerialNum = new String(new char[32]);
        public String szHardwareVersion = new String(new char[32]);
        public String szSoftwareVersion = new String(new char[32]);
        public String szDspVersion = new String(new char[32]);
        public uint dwBoardType;
        public byte byVideoInChannels;
        public byte byAudioInChannels;
        public byte byAlarmInChannels;
        public byte byAlarmOutChannels;
        public byte byVGAChannels;
        public byte bySpotOutChannles;
        public byte byVoiceInChannels;
    };

    public class tagVIDEONETCLIENT_DEVICE_CAP_FILE_NAME
    {
        public int nValid;
        /// <summary>
        /// The 256-char buffer is the only payload, and nValid stands beside it.
        /// </summary>
        public String strDeviceCapFileName = new String(new char[256]);
    };

    public class tagVIDEONETCLIENT_DEVICE_INFO_EX
    {
        public int bValid;
        public sbyte cHdd;
        public sbyte cSD;
        public sbyte cAudio;
        public sbyte cPTZ;
        /// <summary>
        /// One int per index across 32 entries, each starting at 0 because new int arrays are
        /// zero-filled.
        /// </summary>
        public int[] nEnableSmartAVC=new int[32];
        /// <summary>
        /// A reserved area of 1020 NUL characters.
        /// </summary>
        public String cReserve = new String(new char[1020]);
    };

    public class tagVIDEONETCLIENT_USER_DEFINED_TEXT
    {
        public int nValid;
        /// <summary>
        /// The largest text buffer in these records. At two bytes per UTF-16 char, 10240 chars
        /// means each new instance allocates about 20480 bytes of character data before anything is
        /// assigned.
        /// </summary>
        public String acData = new String(new char[10240]);
    };

    public class VIDEONETCLIENT_CUSTOMER_INFO
    {
        /// <summary>
        /// Unlike most records here, this one has no validity field, and its first member is a
        /// signed byte.
        /// </summary>
        public sbyte bytDiscoveryMode;
        public String szCountry = new String(new char[32]);
        public String szCity = new String(new char[32]);
        public String Manaufacture = new String(new char[32]);
        public String Model = new String(new char[32]);
        public String DeviceName = new String(new char[32]);
        /// <summary>
        /// Two reserved strings of 3 and 2044 NUL characters follow the five 32-char descriptive
        /// fields, so the record carries 2207 characters of text buffers in all.
        /// </summary>
        public String Resevered_0 = new String(new char[3]);
        public String Resevered = new String(new char[2044]);
    };

    /// <summary>
    /// Gives a DST switch point as a rule rather than a date. By the ranges given, the second
    /// Sunday of March at 02:00:00 is month 2, week 1, weekday 0, hour 2, minute 0, second 0.
    /// Nothing in this class checks those ranges.
    /// </summary>
    public class tagZW_DSTWEEKMODE_TIMEPOINT_CFG
    {
        public int bValid;           /* 是否有效 */
        public byte bytStartMonth;     /* 月份 0 - 11*/
        public byte bytWhichWeek;      /* 一个月中的第几周 0 - 3*/
        public byte bytWeekDay;        /* 一周中的第几天 0 - 6， 0代表周日*/
        public byte bytHour;           /* 小时 0 - 23 */
        public byte bytMinute;         /* 分钟 0 - 59 */
        public byte bytSecond;         /* 秒钟 0 - 59 */
        /// <summary>
        /// Two reserved bytes, both zero in a new instance.
        /// </summary>
        public byte[] bytReserved=new byte[2];       /* 预留*/
    };

    /// <summary>
    /// A new instance has dwMode set to eDSTTimeFormat_Week and all four time members already
    /// allocated. Callers can therefore set week-mode points or plain start and end times without
    /// creating nested objects.
    /// </summary>
    public class tagVIDEONETCLIENT_DST
    {
        public int bValid;
        public int bEnableDST;                  // 是否开启夏令时
        public int nDSTBias;                    // 偏移量（夏令时调节量） 
        public tagVIDEONETCLIENT_TIME struStart = new tagVIDEONETCLIENT_TIME();      // 开始时间
        public tagVIDEONETCLIENT_TIME struEnd = new tagVIDEONETCLIENT_TIME();        // 结束时间
        public eDSTTimeFormat dwMode = eDSTTimeFormat.eDSTTimeFormat_Week;
        public tagZW_DSTWEEKMODE_TIMEPOINT_CFG struWeekModeStart = new tagZW_DSTWEEKMODE_TIMEPOINT_CFG();   // 按周调节开始时间
        public tagZW_DSTWEEKMODE_TIMEPOINT_CFG struWeekModeStop = new tagZW_DSTWEEKMODE_TIMEPOINT_CFG(); // 按周调节结束时间
    };

    /// <summary>
    /// General system settings. The three sbyte flags are signed bytes, and strDeviceName is a
    /// nested alias record that is created eagerly.
    /// </summary>
    public class tagZW_SYS_COMMON_NORMAL_CFG
    {
        public int bValid;
        public uint dwDeviceID;
        public uint dwVideoOutputStandard;
        public uint dwLanguage;
        public uint dwAutoLogoutDelayByMinute;       // 注销时间
        public uint dwScreenSaverDelayByMinute;      // 屏幕保护时间
        public uint dwMenuBackgroundContrast;
        public sbyte nEnableFlag;                  // 1开机向导   2开启用户名密码
        public sbyte bSupportActiveCodeFlag;       // 设备支持激活码功能 
        public sbyte bActiveStatus;                // 设备激活状态
        public tagVIDEONETCLIENT_ALIAS_CFG_1 strDeviceName = new tagVIDEONETCLIENT_ALIAS_CFG_1();
        /// <summary>
        /// A reserved field of a single NUL character.
        /// </summary>
        public String cReserverd = new String(new char[1]);
        public String szActiveCode = new String(new char[64]);
        /// <summary>
        /// A reserved area of 188 NUL characters.
        /// </summary>
        public String acReserved = new String(new char[188]);
    };

    public class tagVIDEONETCLIENT_NTP_CFG
    {
        public int bValid;
        public int bNtpEnable;
        public String szNtpHostAddress = new String(new char[256]);
    };

    /// <summary>
    /// Date and time settings. A new instance starts with the YYYYMMDDWhhmmss date format and the
    /// 12-hour time format, and its time and NTP records are created eagerly.
    /// </summary>
    public class tagZW_SYS_COMMON_DATETIME_CFG
    {
        public int bValid;
        public uint dwTimeZone; //时区修改无效 
        public int dwEnableTimeZoneV2; // 是否开启时区V2设置(范围 -12 小时到 +12小时, 精度分钟)
        /// <summary>
        /// In minutes, UTC+8 is stored as 480 and UTC-5:30 as -330. The stated range of plus or
        /// minus 12 hours bounds the value to -720 through 720.
        /// </summary>
        public int dwTimeZoneV2; // 时区V2设置数值(单位分钟)
        public eZWDateFormat dwDateFormat = eZWDateFormat.eZWDateFormat_YYYYMMDDWhhmmss;
        public eZWTimeFormat dwTimeFormat = eZWTimeFormat.eZWTimeFormat_12Hour; /* Time format */
        public tagVIDEONETCLIENT_TIME struSysTime = new tagVIDEONETCLIENT_TIME();
        /// <summary>
        /// The nested NTP record holds a 256-char host buffer, which fits a host name as well as a
        /// numeric address.
        /// </summary>
        public tagVIDEONETCLIENT_NTP_CFG struNtp = new tagVIDEONETCLIENT_NTP_CFG();
        public String acReserved = new String(new char[248]);
    };

    /// <summary>
    /// Advanced recording settings. The defaults cover only the eSATA work mode, set to
    /// RecordOrBackup; every int field starts at 0.
    /// </summary>
    public class tagZW_RECORD_ADVANCED_CFG
    {
        public int bValid;
        public int bOverwrite;                    /* Overlay mode */
        /// <summary>
        /// With one bit per audio channel, a value of 5 (binary 101) opens channels 0 and 2 and
        /// closes the rest.
        /// </summary>
        public int dwAudioInInterface;           /* Totally 15 bits ,indicate that per bit(0/1) indicate that  the audio channel selected for encoding 0:close 1:open */
        public int eAudioCodec;                  /* Audio encode type when audio switch is open */
        public int nRecordDelete;                  /* 自动删除录像时间， 0: 不自动删除 1天，2天， 4天, 8天，16天，32天 */
        public int nRecordStreamType;                  /* 0 主码流，1 附码流 */
        public int nProtocol;                   /* 网络连接协议 0- unkown, 1 - http, 2 - tftp */
        public int nPort;                       /* 网络连接端口，若使用标准端口，则是0 */
        public eESTATWorkMode dwESATAWorkMode = eESTATWorkMode.eESTATWorkMode_RecordOrBackup;
        /// <summary>
        /// The host and path each start as 64 NUL characters, and the reserved area that follows
        /// holds 104.
        /// </summary>
        public String strHost=new String(new char[64]); // 连接服务器主机名
        public String strPath=new String(new char[64]); // 目录
        public String acReserved = new String(new char[104]);
    };

    public class tagZW_HTTP_EVENT_CFG
    {
        public int nValid;
        public int nEnableHttpEvent;
        public String acReserved = new String(new char[1024]);
    };

    /// <summary>
    /// Groups DST, date and time, general, and recording settings. All four are created in the
    /// initializers, so a fresh instance can be filled in at every level without further
    /// allocation.
    /// </summary>
    public class tagVIDEONETCLIENT_DEVICE_CFG
    {
        public int bValid;
        public tagVIDEONETCLIENT_DST struDST = new tagVIDEONETCLIENT_DST();
        public tagZW_SYS_COMMON_DATETIME_CFG strDateTime = new tagZW_SYS_COMMON_DATETIME_CFG();         /* 日期时间信息 */
        public tagZW_SYS_COMMON_NORMAL_CFG struNormal = new tagZW_SYS_COMMON_NORMAL_CFG();
        public tagZW_RECORD_ADVANCED_CFG struRecord = new tagZW_RECORD_ADVANCED_CFG();
    };

    /// <summary>
    /// Partition record. The CHS fields and sizes are uint, and the device node text is 16
    /// characters.
    /// </summary>
    public class tagVIDEONETCLIENT_DISK_PARTITION
    {
        public int bValid;
        public String szDevNode = new String(new char[16]);
        public uint dwCapacity;
        public uint dwSpare;
        public uint dwStartCHS;
        public uint dwEndtCHS;
    };

    public class tagVIDEONETCLIENT_DISK_MARK
    {
        public int bValid;
        public int nVerifyMark;
    };

    /// <summary>
    /// Disk record. The 15 partition slots start null and must each be given a new object before
    /// their fields are written.
    /// </summary>
    public class tagVIDEONETCLIENT_DISK
    {
        public int bValid;
        public Int32 bEnable;
        public Int32 nRestState;
        public Int32 nWriteState;
        public Int32 nBusNum;
        public uint dwCapacity;
        public tagVIDEONETCLIENT_DISK_MARK struVerifyMark = new tagVIDEONETCLIENT_DISK_MARK();
        public String szSerialNum = new String(new char[32]);
        public String szTypeName = new String(new char[32]);
        /// <summary>
        /// Each slot is a reference to a partition record, not an inline value.
        /// </summary>
        public tagVIDEONETCLIENT_DISK_PARTITION[] struPartitionInfo = new tagVIDEONETCLIENT_DISK_PARTITION[15];
        public Int32 nPartitionCount;
    };

    public class tagVIDEONETCLIENT_DISK_GROUP
    {
        public int bValid;
        public int bEnable;
        public int nGroupType;
        public int nBindChannelMask;
        public int nDataKeepTime;
        /// <summary>
        /// Unlike the char-buffer strings elsewhere, this is an array of 32 string references, each
        /// null until assigned.
        /// </summary>
        public String[] szPartitionList = new String[32];
        public int nPartitionCount;
    };

    /// <summary>
    /// Per-disk common information. A new instance reports eZWDiskStatus_Idle and eZWDiskType_Local
    /// until overwritten.
    /// </summary>
    public class tagZW_DISK_COMMON_CFG
    {
        public int bValid;
        public uint dwBusID;
        /// <summary>
        /// The product type buffer is 21 characters, an odd size next to the 32-char fields
        /// elsewhere.
        /// </summary>
        public String szProductType = new String(new char[21]);
        public uint dwTotalCapacity;
        public uint dwAvailableCapacity;
        public eZWDiskStatus dwStatus = eZWDiskStatus.eZWDiskStatus_Idle;
        public eZWDiskType dwType = eZWDiskType.eZWDiskType_Local;
        public int nVerifyMark;
        public int nPictureCapacityPercent;
        public int nRecordCapacityPercent;
        public int nFormatStatus;
        public String acReserved = new String(new char[244]);
    };

    /// <summary>
    /// Top-level storage record with 16 disk slots, 16 common-info slots and 8 group slots, 40
    /// references in all, all null at construction.
    /// </summary>
    public class tagVIDEONETCLIENT_STORAGE_CFG
    {
        public int bValid;
        public tagVIDEONETCLIENT_DISK[] struDisk = new tagVIDEONETCLIENT_DISK[16];
        public tagZW_DISK_COMMON_CFG[] struDiskCommon = new tagZW_DISK_COMMON_CFG[16];
        public tagVIDEONETCLIENT_DISK_GROUP[] struDiskGroup = new tagVIDEONETCLIENT_DISK_GROUP[8];
    };

    public class tagVIDEONETCLIENT_CHANNEL_STATE
    {
        public int bValid;
        public int nVideoBitrate;
        public int nChildVideoBitrate;
        public int nVGAVideoBitrate;
        public int bUseAuxVideoStream; // 使用辅码流
        public int bUseVGAVideoStream; // 使用VGA视频流
        /// <summary>
        /// Record types are numeric codes, so a manual recording is 0x01 and no recording is 0x00.
        /// </summary>
        public int nRecordType;       // 录像类型 0x00 不录像 0x01 手动录像 0x02 定时录像 ..
        public int bViLost;
        public int bMotion;
    };

    public class tagVIDEONETCLIENT_DEVICE_STATE
    {
        public int bValid;
        /// <summary>
        /// Up to 32 channel entries, each null until allocated.
        /// </summary>
        public tagVIDEONETCLIENT_CHANNEL_STATE[] struChannelState = new tagVIDEONETCLIENT_CHANNEL_STATE[32];
    };

    public class tagVIDEONETCLIENT_MAINTENANCE_COMMON
    {
        public int bValid;
        public int bEnable;
        public int nMode;
        public int nWeekDayMask;
        /// <summary>
        /// The time of day for the maintenance action, created eagerly with the record.
        /// </summary>
        public tagVIDEONETCLIENT_TIME struTime = new tagVIDEONETCLIENT_TIME();
    };

    public class tagVIDEONETCLIENT_DEVICE_MAINTENANCE
    {
        public int bValid;
        /// <summary>
        /// The only payload is the nested common block, which is allocated on construction.
        /// </summary>
        public tagVIDEONETCLIENT_MAINTENANCE_COMMON struCommon = new tagVIDEONETCLIENT_MAINTENANCE_COMMON();
    };

    public class tagVIDEONETCLIENT_THRESHOLD
    {
        public int bValid;
        /// <summary>
        /// The three ratios are single-precision floats, and the disk-space balance alongside them
        /// is a uint.
        /// </summary>
        public float fCPUUseRatio;
        public float fMemoryUseRatio;
        public float fDiskSpaceRatio;
        public uint dwDiskSpaceBalance;
    };

    public class tagVIDEONETCLIENT_DOWNLOAD_MODE
    {
        public int bValid;
        public uint dwDownloadMode;
    };

    public class tagVIDEONETCLIENT_NATSTATUS
    {
        public int bValid;
        public uint dwIsNAT;
    };

    public class tagVIDEONETCLIENT_VOICEPARAM
    {
        public int bValid;
        public String szAudioEncoder = new String(new char[32]);
        public uint dwChannel;
        public uint dwBitsPerSample;
        public uint dwSamplesPerSec;
    };

    /// <summary>
    /// Management host address and port. A UInt16 port covers 0 to 65535, and the host buffer is
    /// 256 characters.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_CMS_STOREAGE
    {
        public int bValid;
        public String szManageHostAddress = new String(new char[256]);
        public UInt16 wManageHostPort;
    };

    public class tagVIDEONETCLIENT_DEVICE_ID
    {
        public int bValid;
        public String szDeviceID = new String(new char[32]);
    };

    /// <summary>
    /// Bundles storage host, device ID, NAT status and voice parameters. All four are created
    /// eagerly, so none of the nested references starts null.
    /// </summary>
    public class VIDEONETCLIENT_HXHT_CFG
    {
        public int bValid;
        public tagVIDEONETCLIENT_NET_CMS_STOREAGE struCmsStorage = new tagVIDEONETCLIENT_NET_CMS_STOREAGE();
        public tagVIDEONETCLIENT_DEVICE_ID struDeviceID = new tagVIDEONETCLIENT_DEVICE_ID();
        public tagVIDEONETCLIENT_NATSTATUS struNATStatus = new tagVIDEONETCLIENT_NATSTATUS();
        public tagVIDEONETCLIENT_VOICEPARAM struVoiceParam = new tagVIDEONETCLIENT_VOICEPARAM();
    };

    public class VIDEONETCLIENT_FILEMAP_CFG
    {
        public int bValid;
        public uint dwFileMap;
    };

    public class tagVIDEONETCLIENT_PROTOCOL_NAME
    {
        public int bValid;
        public uint dwProtocolName; /* for HXHT3 apps or not 0: haiKang 1: hxht3 */
    };

    /// <summary>
    /// Login details for one source device. The server buffer is 256 chars, the name and password
    /// are 32 each, and three reserved uints follow.
    /// </summary>
    public class tagVIDEONETCLIENT_USERLOGIN_INFO
    {
        public int bValid;
        public String sServerIP = new String(new char[256]);
        public String sUName = new String(new char[32]);
        public String sUPass = new String(new char[32]);
        public uint dwCommandPort;
        public uint[] dwReserve = new uint[3];
    };

    public class tagVIDEONETCLIENT_SOURCE_DEVICE_INFO
    {
        public int bValid;//dwStructLen, dwStructVersion
        public int nEnable;//Device device switch
        /// <summary>
        /// The login block is allocated with the record, so its text fields can be set at once.
        /// </summary>
        public tagVIDEONETCLIENT_USERLOGIN_INFO cUserPara = new tagVIDEONETCLIENT_USERLOGIN_INFO();//Device paramter
        public uint dwVideoInNumber;//IPC Camera channel number
        public uint[] dwReserve = new uint[3];  //Reserve
    }

    public class tagVIDEONETCLIENT_SOURCE_DEVICE_INFO_CONFIG
    {
        public int bValid;//dwStructLen, dwStructVersion
        /// <summary>
        /// Sixteen source-device slots, all null until assigned.
        /// </summary>
        public tagVIDEONETCLIENT_SOURCE_DEVICE_INFO[] cSourceDevice = new tagVIDEONETCLIENT_SOURCE_DEVICE_INFO[16];
        public uint[] dwReserve = new uint[3];//Reserve
    }

    public class tagVIDEONETCLIENT_VGAPARA
    {
        public int bValid;
        public int nResolution;
        public int nResolutionCap;       /* VGA votput resolution capability set */
        public uint dwDeviceIndex;
    };

    public class tagVIDEONETCLIENT_VGAPARA_CFG
    {
        public int bValid;
        public int nVGACount;
        /// <summary>
        /// nVGACount stands beside eight slots that start null. Filling in an output means both
        /// allocating a slot and setting the count.
        /// </summary>
        public tagVIDEONETCLIENT_VGAPARA[] struVga = new tagVIDEONETCLIENT_VGAPARA[8];
    };

    public class tagVIDEONETCLIENT_VOOUT
    {
        public int bValid;
        public int byVideoFormat;
        public int wLeftffset;
        public int wRightffset;
        public int wTopffset;
        public int wBottomffset;
        public uint dwDeviceIndex;  /* device index according from CVBS device list */
        public int dwResolutionCap;  /* VOUT resolution capability */
    };

    public class tagVIDEONETCLIENT_VOOUT_CFG
    {
        public int bValid;
        public int nTVCount;
        /// <summary>
        /// Up to eight TV-out entries, null at construction, with nTVCount alongside.
        /// </summary>
        public tagVIDEONETCLIENT_VOOUT[] struTv = new tagVIDEONETCLIENT_VOOUT[8];
    };	

    /// <summary>
    /// Both nested configs are created eagerly, but their inner output arrays still start with null
    /// elements.
    /// </summary>
    public class tagVIDEONETCLIENT_DISPDEV_CFG
    {
        public int bValid;
        public tagVIDEONETCLIENT_VGAPARA_CFG struVGA = new tagVIDEONETCLIENT_VGAPARA_CFG();
        public tagVIDEONETCLIENT_VOOUT_CFG struTV = new tagVIDEONETCLIENT_VOOUT_CFG();
    };

    public class tagVIDEONETCLIENT_PROBE_WLAN_CONNECTION
    {
        public int m_bEnable;
        public int m_bConnect;
        public int m_nKeyIndex;
        public int m_nNetworkType;
        public int m_nAuthMode;
        public int m_nEncrypType;
        /// <summary>
        /// SSID and key are each 128 characters.
        /// </summary>
        public String m_szSSID = new String(new char[128]);
        public String m_szKey = new String(new char[128]);
        /// <summary>
        /// A colon-separated MAC of six hex pairs is 17 characters, so this 18-char field has room
        /// for one more.
        /// </summary>
        public String m_szMacAddress = new String(new char[18]);
        public uint[] m_dwReserve = new uint[3];
    }

    public class tagVIDEONETCLIENT_PROBE_WLAN_ACCESSPOINT
    {
        /// <summary>
        /// Unlike most records, an access-point entry has no validity field and starts directly
        /// with signal strength.
        /// </summary>
        public int nSignal;
        public int nAuthentication;
        public int nEncrypType;
        public int nWirelessMode;
        public String szSSID = new String(new char[128]);
        public String szMacAddress = new String(new char[18]);
        public uint[] m_dwReserve = new uint[3];
    };

    public class tagVIDEONETCLIENT_PROBE_WLAN_ACCESSPOINT_CFG
    {
        public int m_nNumber;
        /// <summary>
        /// m_nNumber stands beside ten access-point slots that start null.
        /// </summary>
        public tagVIDEONETCLIENT_PROBE_WLAN_ACCESSPOINT[] m_struAccessPoints = new tagVIDEONETCLIENT_PROBE_WLAN_ACCESSPOINT[10];
        public uint[] m_dwReserve = new uint[3];
    }

    public class tagZW_DVR_INSTALLTION_INFO
    {
        public int bValid;
        /// <summary>
        /// Each 21-char text field is followed by a 3-char reserve, 24 characters per pair.
        /// </summary>
        public String strCompanyName = new String(new char[21]);
        public String cReserve1 = new String(new char[3]);
        public String strTelNum = new String(new char[21]);
        public String cReserve2 = new String(new char[3]);
        public tagVIDEONETCLIENT_TIME struInstallTime = new tagVIDEONETCLIENT_TIME();
        public tagVIDEONETCLIENT_TIME struMaintainTime = new tagVIDEONETCLIENT_TIME();
        /// <summary>
        /// Declared as a 256-char string despite its prefix.
        /// </summary>
        public String dwReserve = new String(new char[256]);
    };


    public class tagVIDEONETCLIENT_RECODE_TIME_INFO
    {
        public int bVaild;
        public tagVIDEONETCLIENT_TIME StartTime = new tagVIDEONETCLIENT_TIME();
        public tagVIDEONETCLIENT_TIME EndTime = new tagVIDEONETCLIENT_TIME();
        public String dwReserver = new String(new char[256]);
    };

    public class tagVIDEONETCLIENT_BUFFER_SIZE
    {
        public int bVaild;
        /// <summary>
        /// Three separate buffer lengths, for commands, playback and live view. All start at 0.
        /// </summary>
        public int nCommandBufferLen; //commond
        public int nMediaBufferLen; //play back
        public int nRealStreamBufferLen; //live view
        public String dwReserver = new String(new char[256]);
    };


    public class tagVIDEONETCLIENT_FRONT_DEVICE_INFO
    {
        public int nValid; // Struct validity
        public String strDeviceName = new String(new char[32]);//Device nickname
        public String strUserName = new String(new char[32]);//Device login username
        public String strPassword = new String(new char[32]);//Device login password
        public String strDevIp = new String(new char[16]);//IPC Device IP
        public String strDevMac = new String(new char[18]); //IPC MAC
        public uint dwDevType;//IPC Device type
        public uint dwDevProtocolType;//IPC Devic private protocol type
        public uint dwDevPort;//IPC Devic port
        public uint dwFrontDeviceChannel;//IPC Device channel number
        public uint dwActionState;//IPC Devic manual operation status, add or delete
        public String cReserve1 = new String(new char[2]);		//Reserver
        /// <summary>
        /// The device ID gets 64 characters, and a further 192-char reserve follows it.
        /// </summary>
        public String strDevUID = new String(new char[64]); //IPC Device ID
        public String cReserve = new String(new char[192]);  /*Extend 192byte IPC Device ID*/
    }

    public class tagVIDEONETCLIENT_FRONT_DEVICE_LIST
    {
        public int nValid;//Struct validity
        /// <summary>
        /// Thirty-two usable device slots. Together with the 96 reserved slots below, the list
        /// holds 128 references, all null at construction.
        /// </summary>
        public tagVIDEONETCLIENT_FRONT_DEVICE_INFO[] struFrontDeviceInfo =
            new tagVIDEONETCLIENT_FRONT_DEVICE_INFO[32];/* Device Parmeter */
        public tagVIDEONETCLIENT_FRONT_DEVICE_INFO[] struReserve = new tagVIDEONETCLIENT_FRONT_DEVICE_INFO[96];
        public String dwReserve = new String(new char[1024]); //Reverse
    };

    public class tagVIDEONETCLIENT_FRONT_DEVICE_STATE
    {
        public int nValid;//Struct validity
        public int nLoginState;//IPC Devic logining status 0: offline 1: online
        public String cReserve = new String(new char[64]);//Reserver
    };

    public class tagVIDEONETCLIENT_FRONT_DEVICE_STATE_LIST
    {
        public int nValid;//Struct validity
        /// <summary>
        /// Mirrors the device list layout of 32 state slots plus 96 reserved. A state entry's login
        /// flag is 0 for offline and 1 for online.
        /// </summary>
        public tagVIDEONETCLIENT_FRONT_DEVICE_STATE[] struDevState = new tagVIDEONETCLIENT_FRONT_DEVICE_STATE[32]; //IPC Device Status
        public tagVIDEONETCLIENT_FRONT_DEVICE_STATE[] struReserve = new tagVIDEONETCLIENT_FRONT_DEVICE_STATE[96];
        public String dwReserve = new String(new char[1024]);//Reverse
    };

    public class tagVIDEONETCLIENT_FRONT_DEVICE_NETWORK
    {
        public int nValid;//Struct validity
        public String strUserName = new String(new char[32]); //IPC Device username
        public String strPassword = new String(new char[32]);//IPC Device password
        /// <summary>
        /// The IP, subnet mask and gateway each use 16 characters, enough for any dotted IPv4 text.
        /// </summary>
        public String strDevIp = new String(new char[16]);//IPC Device IP
        public String strDevSubmask = new String(new char[16]); //IPC Device submask
        public String strDevGateway = new String(new char[16]);//IPC Device network gate
        public uint dwDevPort;//IPC Device port
        public String cDevUUid = new String(new char[64]);//IPC Device UUID
        public String strDevMac = new String(new char[18]); //IPC MAC
        public String cReserve1 = new String(new char[2]);
        public String dwReserve = new String(new char[1024]);//Reverse
    };

    
    public class VIDEONETCLIENT_PREVIEW_NODE
    {
        public int bValid;
        /// <summary>
        /// Sixty-four channel numbers per preview node, all 0 in a new instance.
        /// </summary>
        public uint[] channel = new uint[64];
        public int bEnable;
        public int enScreenType;
        public int Page;
        public int dwDuration;
        public int dwMonitorIndex;
    }

    public class VIDEONETCLIENT_PREVIEW_LIST
    {
        public int bValid;
        /// <summary>
        /// Sixty-four node slots that start null. BeginNodeIndex and MonitorIndex are UInt16, so
        /// each ranges over 0 to 65535.
        /// </summary>
        public VIDEONETCLIENT_PREVIEW_NODE[] Node = new VIDEONETCLIENT_PREVIEW_NODE[64];
        public UInt16 BeginNodeIndex;
        public UInt16 MonitorIndex;
    }

    public class VIDEONETCLIENT_FULLSCREEN_CHANNEL
    {
        public int bValid;
        public int nChannel;
        public int dwMonitorIndex;
        /// <summary>
        /// A reserved area of 255 NUL characters.
        /// </summary>
        public String cResvered = new String(new char[255]);
    }


    public class VIDEONETCLIENT_RESOLUTION
    {
        public int bValid;
        public String acResolutionDesc = new String(new char[16]);
    }

    public class VIDEONETCLIENT_MONITOR_RESOLUTION_CAP
    {
        public int bValid;
        public String acType = new String(new char[16]);
        public String acDescription = new String(new char[32]);
        /// <summary>
        /// Thirty-two resolution entries per monitor, each null until assigned.
        /// </summary>
        public VIDEONETCLIENT_RESOLUTION[] acResolution = new VIDEONETCLIENT_RESOLUTION[32];
    }

    public class VIDEONETCLIENT_RESOLUTION_CAP
    {
        public int bValid;
        /// <summary>
        /// Sixteen monitor slots, each with 32 resolution slots, give up to 512 resolution records,
        /// each with its own 16-char description.
        /// </summary>
        public VIDEONETCLIENT_MONITOR_RESOLUTION_CAP[] acMonitorCap = new VIDEONETCLIENT_MONITOR_RESOLUTION_CAP[16];
    }

    public class VIDEONETCLIENT_RESOLUTION_LIST
    {
        public int bValid;
        /// <summary>
        /// A flat list of 16 resolution entries, separate from the per-monitor table.
        /// </summary>
        public VIDEONETCLIENT_RESOLUTION[] acResolutionList = new VIDEONETCLIENT_RESOLUTION[16];
    }

    public class tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP
    {
        public int nValid;
        /// <summary>
        /// The main and auxiliary resolutions are plain ints, each paired with its own maximum
        /// frame rate.
        /// </summary>
        public int enMainStreamResolution;
        public int nMainStreamMaxFrame;
        public int enAuxStreamResolution;
        public int nAuxStreamMaxFrame;
    }

    public class tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP_TABLE
    {
        public int nValid;
        public tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP[] struResolutionAndFrameCap =
           new tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP[32];
    }

    // 多分辨率多帧率扩展支持
    public class tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP_TABLE_EX
    {
        /// <summary>
        /// The same element type as the basic table, but with 512 slots instead of 32, sixteen
        /// times as many, all null at construction.
        /// </summary>
        public int nValid;
        public tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP[] struResolutionAndFrameCap =
           new tagVIDEONETCLIENT_RESOLUTION_AND_FRAME_CAP[512];
    }

    public class tagVIDEONETCLIENT_BITRATE_INFO
    {
        public int nValid;
        public int nBaseBitrate;
        public int nMaxBitrate;
        public int nMaxFrame;
    }

    public class tagVIDEONETCLIENT_RESOLUTION_AND_BITRATE_CAP
    {
        public int nValid;
        public int enResolutionFormat;
        /// <summary>
        /// Each resolution carries 16 bitrate entries. Across the 32-entry table below, that is up
        /// to 512 bitrate records.
        /// </summary>
        public tagVIDEONETCLIENT_BITRATE_INFO[] struBitrateInfo = new tagVIDEONETCLIENT_BITRATE_INFO[16];
    }

    public class tagVIDEONETCLIENT_RESOLUTION_AND_BITRATE_CAP_TABLE
    {
        public int nValid;
        public tagVIDEONETCLIENT_RESOLUTION_AND_BITRATE_CAP[] struResolutionAndBitrateCap =
            new tagVIDEONETCLIENT_RESOLUTION_AND_BITRATE_CAP[32];
    }
    
    public class tagHY_DVR_VI_INFO
    {
        public int bValid;
        public int nResolution;
        public int nFrameRate;
        public String acReserved = new String(new char[32]);
    }

    public class tagVIDEONETCLIENT_VI_CFG
    {
        public int bValid;
        /// <summary>
        /// Thirty-two video-input entries, each with a resolution, a frame rate and a 32-char
        /// reserve.
        /// </summary>
        public tagHY_DVR_VI_INFO[] struViInfo = new tagHY_DVR_VI_INFO[32];
    }

    // Plug in upgrade begin
    public class UPGRADE_FILE_INFORMATION
    {
        public int bVaild;
        /// <summary>
        /// An MD5 digest in hex is 32 characters, well inside the 128-char buffer.
        /// </summary>
        public String szMD5 = new String(new char[128]);
        public String szDescription = new String(new char[256]);
        public int nSize;
        /// <summary>
        /// The URI buffer is 512 characters, the largest text field in the file record.
        /// </summary>
        public String szURI = new String(new char[512]);
        public int nOrder;
        public String szResvered = new String(new char[1024]);
    }

    public class UPGRADE_FIRMWARE_VERSION
    {
        public int bValid;
        public String szUUID = new String(new char[128]); // Must unique
        public String firmwareName = new String(new char[128]);
        /// <summary>
        /// Five file slots per firmware version. With 15 versions in the list below, that is up to
        /// 75 file records.
        /// </summary>
        public UPGRADE_FILE_INFORMATION[] cFileList = new UPGRADE_FILE_INFORMATION[5];
        public String szDescription = new String(new char[256]);
    }

    public class UPGRADE_FIRMWARE_LIST
    {
        public int bValid;
        public UPGRADE_FIRMWARE_VERSION[] cFirmwareList = new UPGRADE_FIRMWARE_VERSION[15]; // Support max 15
    }

    public class UPGRADE_CONTROL_START
    {
        public int bValid;
        /// <summary>
        /// The UUID here is 128 characters, the same size as the firmware version's UUID.
        /// </summary>
        public String szUUID = new String(new char[128]);
    }

    public class UPGRADE_CONTROL_STOP
    {
        public int bValid;
        public String szUUID = new String(new char[127]);
    }

    public class UPGRADE_STATUS
    {
        /// <summary>
        /// Has no validity field, unlike the other upgrade records.
        /// </summary>
        public int nStatus;
        public int nDownloadPercent;
    }
    // Plug in upgrade end


    public class VIDEONETCLIENT_PUSH_CH
    {
        public int bValid;
        public int nPushCh;
        public String cReserve = new String(new char[256]);
    }

    public class tagVIDEONETCLIENT_PUSH_PROTOCOL_DESC
    {
        public int bValid;
        /// <summary>
        /// Sixteen AI and 32 motion push slots plus 1024 reserved ones, 1072 null references per
        /// instance.
        /// </summary>
        public VIDEONETCLIENT_PUSH_CH[] AIPushCh = new VIDEONETCLIENT_PUSH_CH[16];
        public VIDEONETCLIENT_PUSH_CH[] MotionPushCh = new VIDEONETCLIENT_PUSH_CH[32];
        public VIDEONETCLIENT_PUSH_CH[] cReserve = new VIDEONETCLIENT_PUSH_CH[1024];
    }

    public class tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM
    {
        public int bValid;
        /// <summary>
        /// The pulling address is 512 characters and the play URL 128, with a 64-char username and
        /// password between them.
        /// </summary>
        public String szStreamPullingAddress = new String(new char[512]);
        public String szUsername = new String(new char[64]);
        public String szPassword = new String(new char[64]);
        public String szPlayURL = new String(new char[128]);
        public uint dwEnable;
        public uint dwStatus;
        /// <summary>
        /// An 896-char reserve follows the two uint fields.
        /// </summary>
        public String szReseved = new String(new char[896]);
    }
}
