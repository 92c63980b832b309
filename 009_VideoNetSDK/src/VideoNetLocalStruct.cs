/*
 * Declares plain data holders for camera and recorder settings: image processing, regions of
 * interest, wired and wireless networking, DDNS, PPPoE, UPnP, FTP, e-mail, P2P stream options,
 * alarm handling, motion detection, privacy masks and OSD. Each class has only public fields and
 * no methods, so nothing here reads, checks or sends values; callers fill and read the fields
 * directly. Larger settings are built by nesting. Single nested objects are created by field
 * initializers, but fixed-size arrays of class types start with every slot null and must be filled
 * before use. Text fields start as strings of a set number of NUL characters, and numeric fields
 * start at zero unless an initializer says otherwise.
 */
using System;

namespace VideoNetSDK
{
    /// <summary>
    /// Per-camera colour settings. Each value is a single byte, so it is limited to 0-255. bValid
    /// is an Int32 flag that starts at 0, like the other numeric fields.
    /// </summary>
    public class tagZW_IPC_COLOR
    {
        public Int32 bValid;
        public Byte nAutoChangeBright;
        public Byte nBright;
        public Byte nContrast;
        public Byte nSaturation;
        public Byte nChroma;
        public Byte nSharpness;
    };
    /// <summary>
    /// Basic image options, one byte each. These classes do not define what each byte value means.
    /// </summary>
    public class tagZW_IPC_BASIC
    {
        public Int32 bValid;
        public Byte nAntiFlickMode;
        public Byte n3DDeNoise;
        public Byte nBackLight;
        public Byte nWideDynamicRange;
        public Byte nMirrorMode;
    };
    /// <summary>
    /// Mixes byte and Int32 fields. nIrisType is limited to 0-255, while nExposureDelay and nGain
    /// can hold any signed 32-bit value.
    /// </summary>
    public class tagZW_IPC_EXPOSURE
    {
        public Int32 bValid;
        public Byte nIrisType;
        public Int32 nExposureDelay;
        public Int32 nGain;
    };
    /// <summary>
    /// White balance mode plus red and blue gains, each a byte with a range of 0-255.
    /// </summary>
    public class tagZW_IPC_WHITE_BLANCE
    {
        public Int32 bValid;
        public Byte nWhiteBlanceMode;
        public Byte nGainRed;
        public Byte nGainBlue;
    };

    /// <summary>
    /// Day/night switching with start and stop times split into hour, minute and second bytes; for
    /// example, 18:30:00 is stored as 18, 30, 0. Nothing here checks that hours stay below 24 or
    /// that the start comes before the stop.
    /// </summary>
    public class tagZW_IPC_DAY_NIGHT
    {
        public Int32 bValid;
        public Byte nMode;
        public Byte nStartHour;
        public Byte nStartMin;
        public Byte nStartSec;
        public Byte nStopHour;
        public Byte nStopMin;
        public Byte nStopSec;
    };

    /// <summary>
    /// Groups the five per-camera ISP sections. Each section is created by its field initializer,
    /// so a new tagZW_ISP never has a null section. Its own bValid is separate from the bValid
    /// inside each section.
    /// </summary>
    public class tagZW_ISP
    {
        public Int32 bValid;
        public tagZW_IPC_BASIC struBasic = new tagZW_IPC_BASIC();
        public tagZW_IPC_COLOR struColor = new tagZW_IPC_COLOR();
        public tagZW_IPC_EXPOSURE struExposure = new tagZW_IPC_EXPOSURE();
        public tagZW_IPC_WHITE_BLANCE struWhiteBlance = new tagZW_IPC_WHITE_BLANCE();
        public tagZW_IPC_DAY_NIGHT struDayAndNight = new tagZW_IPC_DAY_NIGHT();
    };

    public class tagZW_IPC_ISP_DEFAULT
    {
        public Int32 bValid;
    }

    /// <summary>
    /// Colour settings for up to 32 channels. The array has 32 slots, but each slot is a null
    /// reference until a tagZW_IPC_COLOR is assigned, so reading struColor[i].nBright on an
    /// unfilled slot throws NullReferenceException.
    /// </summary>
    public class tagZW_NVR_COLOR
    {
        public Int32 bValid;
        public tagZW_IPC_COLOR[] struColor = new tagZW_IPC_COLOR[32];        
    };
    /// <summary>
    /// Same 32-slot layout as tagZW_NVR_COLOR; every slot is null until it is filled.
    /// </summary>
    public class tagZW_NVR_BASIC
    {
        public Int32 bValid;
        public tagZW_IPC_BASIC[] struBasic = new tagZW_IPC_BASIC[32];        
    };
    /// <summary>
    /// Same 32 null-slot pattern, for exposure sections.
    /// </summary>
    public class tagZW_NVR_EXPOSURE
    {
        public Int32 bValid;
        public tagZW_IPC_EXPOSURE[] struExposure = new tagZW_IPC_EXPOSURE[32];        
    };
    /// <summary>
    /// Same 32 null-slot pattern, for white balance sections.
    /// </summary>
    public class tagZW_NVR_WHITE_BLANCE
    {
        public Int32 bValid;
        public tagZW_IPC_WHITE_BLANCE[] struWhiteBlance = new tagZW_IPC_WHITE_BLANCE[32];        
    };
    /// <summary>
    /// Same 32 null-slot pattern, for day/night sections.
    /// </summary>
    public class tagZW_NVR_DAY_NIGHT
    {
        public Int32 bValid;
        public tagZW_IPC_DAY_NIGHT[] struDayAndNight = new tagZW_IPC_DAY_NIGHT[32];
    };
    /// <summary>
    /// Holds 32 whole tagZW_ISP objects. The slots start null, but once a tagZW_ISP is stored, its
    /// five sections already exist because of that class's initializers.
    /// </summary>
    public class tagZW_NVR_ISP
    {
        public Int32 bValid;
        public tagZW_ISP[] IpcIspConfig = new tagZW_ISP[32];
    };
    /// <summary>
    /// Two Int32 thresholds, one for each switching direction. Nothing in this class relates one to
    /// the other.
    /// </summary>
    public class tagZW_IPC_DAY_NIGHT_VALUE
    {
        public Int32 nDay2Night;
        public Int32 nNight2Day;
    };

    /// <summary>
    /// Extended ISP options, mostly stored as Int32 pairs of a support field and an enable field,
    /// for defog, corridor, shutter mode and LDC. nDevIspCab is unsigned 32-bit, and the nested
    /// day/night values object is created eagerly.
    /// </summary>
    public class tagZW_IPC_ISP_EX
    {
        public Int32 bValid;
        public Int32 nDayNightSensitivity; 
        public UInt32 nDevIspCab;
        public Int32 nIRCutModeEnable; 
        public Int32 nPassivitySwitchTime;
        public Int32 nInitactiveSwitchTime;
        public Int32 nPassivityDayNightSensitivity;
        public Int32 nInitactiveDayNightSensitivity;
        public Int32 nSceneEnable;
        public Int32 nSceneMode;  
        public Int32 nSupportDeFrog;
        public Int32 nDeFrog;
        public Int32 nSupportCorridor;
        public Int32 nEnableCorridor;
        /// <summary>
        /// This IR-cut pair is UInt16 (range 0-65535), unlike the neighbouring Int32 pairs, so code
        /// copying these fields must not treat them all as Int32.
        /// </summary>
        public UInt16 nSupportIRcutReverse; 
        public UInt16 nEnableIRcutReverse;
        public Int32 nSupportShutterMode;  
        public Int32 nEnableShutterMode;
        public Int32 nSupportLDC;
        public Int32 nEnableLDC;
        public Int32 nGammaValue;
        public tagZW_IPC_DAY_NIGHT_VALUE struDayNightValue = new tagZW_IPC_DAY_NIGHT_VALUE();
        /// <summary>
        /// The reserved text fields start as 180 and 256 NUL characters. C# strings are immutable,
        /// so assigning another string replaces the value with that string's own length; nothing in
        /// the class keeps the field at 180 characters.
        /// </summary>
        public string cReserved1 = new string('\0',180);
        public string cReserved2 = new string('\0',256);
    };
    /// <summary>
    /// Up to 32 extended ISP entries, each slot null until assigned.
    /// </summary>
    public class tagZW_COM_ISP_EX
    {
        public Int32 bValid;
        public tagZW_IPC_ISP_EX[] IpcIspExConfig = new tagZW_IPC_ISP_EX[32];
    };

    /// <summary>
    /// Colour-space conversion data: three Int32 offsets and nine Int32 matrix values, which is
    /// enough for a 3 × 3 matrix. This class does not fix the order of the nine entries.
    /// </summary>
    public class tagZW_IPC_TONE_RGB2YUV
    {
        public Int32 bValid;
        public Int32 y_offset;
        public Int32 u_offset;
        public Int32 v_offset;
        public Int32[] matrix_values = new Int32[9]; 
    };

    public class tagZW_IPC_TONE_ISP
    {
        public Int32 bValid;
        public tagZW_IPC_TONE_RGB2YUV struRGB2YUV = new tagZW_IPC_TONE_RGB2YUV();
        /// <summary>
        /// The reserve is a string of 1024 NUL characters; its length is set only by this
        /// initializer.
        /// </summary>
        public string acReserved = new string('\0',1024);
    };

    /// <summary>
    /// Two corner points, named top and bottom, as Int32 coordinates. Nothing checks that the top
    /// values are below the bottom values.
    /// </summary>
    public class tagRect
    {
        public Int32 ntopx;
        public Int32 ntopy;
        public Int32 nbottomx;
        public Int32 nbottomy;
    };

    /// <summary>
    /// Same four corner fields as tagRect but as Int64. The two classes cannot stand in for each
    /// other; moving data between them means copying field by field, and narrowing Int64 to Int32
    /// can overflow.
    /// </summary>
    public class Rect
    {
        public Int64 ntopx;
        public Int64 ntopy;
        public Int64 nbottomx;
        public Int64 nbottomy;
    };

    /// <summary>
    /// One ROI area with an enable flag, a level and a rectangle. The rectangle is created eagerly,
    /// so struArea is never null on a new object.
    /// </summary>
    public class tagROIChnanel
    {
        public Int32 nEnable;
        public Int32 nLevel;
        public tagRect struArea = new tagRect();
    }

    /// <summary>
    /// Up to four ROI areas for one stream. All four slots start null.
    /// </summary>
    public class tagROICfg
    {
        public Int32 bValid;
        public Int32 nEnable;
        public tagROIChnanel[] struROIInfo = new tagROIChnanel[4];
    }

    /// <summary>
    /// ROI settings for one channel. The main-stream and sub-stream configs are created eagerly,
    /// while the two reserve slots stay null. nAreaMin and nAreaMax are plain Int32 values that no
    /// code here applies to the areas.
    /// </summary>
    public class tagStreamROIChannel
    {
        public Int32 bValid;
        public Int32 nAreaMin;
        public Int32 nAreaMax;
        public tagROICfg struMainStream = new tagROICfg();
        public tagROICfg struSubStream = new tagROICfg();
        public tagROICfg[] struReserve = new tagROICfg[2];
    }

    /// <summary>
    /// Up to 32 channel ROI entries; each slot starts null.
    /// </summary>
    public class tagStreamROICfg
    {
        public Int32 bValid;
        public tagStreamROIChannel[] struStreamRoiChannel = new tagStreamROIChannel[32];
    }

    /// <summary>
    /// Weekly arm/disarm schedule. bySetType is a 7 × 48 byte grid, so the first index runs 0-6
    /// only. The 48 half-hour slots cover 48 × 30 = 1440 minutes, a full day, so a slot index is
    /// the hour × 2, plus 1 for the second half of the hour; for example, 08:30–09:00 is slot 17.
    /// </summary>
    public class tagVIDEONETCLIENT_SCHEDTIME
    {
        public Int32 bValid;                /**< 这段结构是否有效 */
        public byte byState;                /**< 设置状态 1-布防 0-撤防 */
        //7-星期天 6-星期六 5-星期五 4-星期四 3-星期三 2-星期二, 1-星期一 ,0-保留
        //48-位数组,第一位：0-00:00---00:30, 1-00:30---01:00, 其它类推,范围从8：00到24：00
        public byte[,] bySetType = new byte[7, 48];
        /// <summary>
        /// Three reserve bytes, all zero on creation.
        /// </summary>
        public byte[] byReserve = new byte[3];             /**< 保留 */
    };

    public class tagVIDEONETCLIENT_WORKMODE
    {
        public Int32 bValid;
        public Int32 nWorkMode;       //0:Viewmode 1:record mode 2:setting mode 3:Diagnosis mode 4:balance mode
    };

    /// <summary>
    /// Font selection. Style and size are Int32, and the name starts as 32 NUL characters.
    /// </summary>
    public class tagVIDEONETCLIENT_FONT_INFO
    {
        public Int32 bValid;
        public Int32 nFontStyle;
        public Int32 nFontSize;
        public string szFontName = new string('\0',32);
    };

    /// <summary>
    /// Name overlay settings. nWidth and nHeight are plain Int32 fields, and nothing here ties them
    /// to the 720-byte byLattice array. The nested font info object is created eagerly.
    /// </summary>
    public class tagVIDEONETCLIENT_ALIAS_CFG_1
    {
        public Int32 bValid;
        public Int32 nCharSet;
        public Int32 nWidth;
        public Int32 nHeight;
        /// <summary>
        /// The name is stored as 21 UInt16 values rather than a string, so each element is one
        /// 16-bit code unit and any conversion to text happens outside this class.
        /// </summary>
        public UInt16[] strName = new UInt16[21];
        public byte[] byLattice = new byte[720];            
        public tagVIDEONETCLIENT_FONT_INFO struFontInfo = new tagVIDEONETCLIENT_FONT_INFO();
    };
    
    /// <summary>
    /// One DDNS entry. The register port is UInt16 (0-65535), while the interval and state are
    /// Int32. The name, user, password and domain strings start at 128, 64, 64 and 256 NULs.
    /// </summary>
    public class tagVIDEONETCLIENT_DDNS
    {
        public Int32 bValid;
        public Int32 bDdnsEnable;
        public Int32 nDdnsState;
        public UInt16 wRegisterPort;
        public Int32 nAutoRegIntervals;
        public string szProtocolName = new string('\0',128);
        public string szUserName = new string('\0', 64);
        public string szUserPassword = new string('\0', 64);
        public string szDomainName = new string('\0', 256);
    };

    /// <summary>
    /// Holds up to 32 DDNS entries, all null at first. nDdnsProtocolCount is a separate Int32, and
    /// the array length stays 32 whatever value it holds.
    /// </summary>
    public class tagVIDEONETCLIENT_DDNS_CONF
    {
        public Int32 bValid;
        public Int32 nDdnsProtocolCount;
        public Int32 bEnable;
        public tagVIDEONETCLIENT_DDNS[] struDdnsProtocol = new tagVIDEONETCLIENT_DDNS[32];
    };

    /// <summary>
    /// PPPoE enable flag and credentials, each credential string starting as 64 NUL characters.
    /// </summary>
    public class tagVIDEONETCLIENT_PPPOE_CONF
    {
        public Int32 bValid;
        public Int32 bPPPoEEnable;
        public string szPPPoEUser = new string('\0', 64);
        public string szPPPoEPassword = new string('\0', 64);
    };

    public class tagVIDEONETCLIENT_PPPOE_IF
    {
        public Int32 bValid;
        public Int32 nPPPoEState;
        public string szPPPoEIP = new string('\0', 16);
        public string szPPPoESubnetMask = new string('\0', 16);
        public string szPPPoEGateway = new string('\0', 16);
    };

    /// <summary>
    /// DHCP enable flag. The matching state is kept in a separate class.
    /// </summary>
    public class tagVIDEONETCLIENT_DHCP_CONF
    {
        public Int32 bValid;
        public Int32 bDhcpEnable;
    };

    public class tagVIDEONETCLIENT_DHCP_STATE
    {
        public Int32 bValid;
        public Int32 nDhcpState;
    };

    /// <summary>
    /// Primary and secondary DNS servers as 16-character strings, the same size as the other
    /// address strings.
    /// </summary>
    public class tagVIDEONETCLIENT_DNS_CONF
    {
        public Int32 bValid;
        public string szPrimaryDNS = new string('\0', 16);
        public string szSecondaryDNS = new string('\0', 16);
    };

    /// <summary>
    /// Wired interface addresses as strings. The 18-character MAC field fits six two-digit hex
    /// groups and five separators (17 characters) plus one NUL.
    /// </summary>
    public class tagVIDEONETCLIENT_ETH_IF
    {
        public Int32 bValid;
        public string szIPAddress = new string('\0', 16);
        public string szSubnetMask = new string('\0', 16);
        public string szGateway = new string('\0', 16);
        public string szMacAddress = new string('\0', 18);
    };

    public class tagVIDEONETCLIENT_WLAN_STATE 
    {
        public Int32 bValid;
        public Int32 bEnable;
    };

    /// <summary>
    /// Selects a network card by an Int32 index, followed by 256 reserve characters.
    /// </summary>
    public class tagVIDEONETCLIENT_WHICH_NETCARD_USED
    {
        public Int32 bValid;
        public Int32 dwCardIndex;
        public string cResvered = new string('\0', 256);
    };

    /// <summary>
    /// One access point record. Signal, authentication, encryption and mode are Int32 codes, and
    /// the SSID has room for 128 characters.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_ACCESSPOINT
    {
        public Int32 bValid;
        public Int32 nSignal;
        public Int32 nAuthentication;
        public Int32 nEncrypType;
        public Int32 nWirelessMode;
        public string szSSID = new string('\0', 128);
        public string szMacAddress = new string('\0', 18);
    };

    /// <summary>
    /// Up to ten access points; each slot stays null until assigned.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_ACCESSPOINT_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_WLAN_ACCESSPOINT[] struAccessPoints = new tagVIDEONETCLIENT_WLAN_ACCESSPOINT[10];
    };

    /// <summary>
    /// One wireless key: an Int32 type code and a key string that starts as 128 NULs.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_KEY
    {
        public Int32 bValid;
        public Int32 nKeyType;
        public string szKey = new string('\0', 128);
    };

    /// <summary>
    /// Four numbered keys plus a WPA key. Unlike the arrays above, each key is created by its
    /// initializer, so none of the five is null.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_KEY_CFG
    {
        public Int32 bValid;       
        public Int32 nDefKeyID;    
        public tagVIDEONETCLIENT_WLAN_KEY Key1 = new tagVIDEONETCLIENT_WLAN_KEY();
        public tagVIDEONETCLIENT_WLAN_KEY Key2 = new tagVIDEONETCLIENT_WLAN_KEY();
        public tagVIDEONETCLIENT_WLAN_KEY Key3 = new tagVIDEONETCLIENT_WLAN_KEY();
        public tagVIDEONETCLIENT_WLAN_KEY Key4 = new tagVIDEONETCLIENT_WLAN_KEY();
        public tagVIDEONETCLIENT_WLAN_KEY WPAKey = new tagVIDEONETCLIENT_WLAN_KEY();
    };

    /// <summary>
    /// Wireless connection settings. struKeyCfg is created eagerly along with its five keys, so a
    /// new connection object has a complete key tree.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_CONNECTION
    {
        public Int32 bValid;
        public Int32 bConnect;
        public Int32 nNetworkType;
        public Int32 nAuthMode;
        public Int32 nEncrypType;
        public string szSSID = new string('\0', 128);
        public string szMacAddress = new string('\0', 18);
        public tagVIDEONETCLIENT_WLAN_KEY_CFG struKeyCfg = new tagVIDEONETCLIENT_WLAN_KEY_CFG();
    };

    /// <summary>
    /// UPnP mapping for four ports (HTTP, mobile, command and media), each with a local port, an
    /// exported port and a state. These ports are Int32, whereas other classes use UInt16, so
    /// values above 65535 fit here but not there.
    /// </summary>
    public class VIDEONETCLIENT_UPNP_CONF
    {
        public Int32 bValid; 
        public Int32 bEnable;
        public Int32 nLocalHttpPort;      
        public Int32 nExportHttpPort;     
        public Int32 nHttpPortState;      
        public Int32 nLocalMobilePort;    
        public Int32 nExportMobilePort;   
        public Int32 nMobilePortState;    
        public Int32 nLocalCommandPort;   
        public Int32 nExportCommandPort;  
        public Int32 nCommandPortState;   
        public Int32 nLocalMediaPort;     
        public Int32 nExportMediaPort;    
        public Int32 nMediaPortState; 
        public string szWanAddress = new string('\0', 16);
        /// <summary>
        /// Eight Int32 reserve values, zero on creation.
        /// </summary>
        public Int32[] nReserve = new Int32[8];
    };

    /// <summary>
    /// FTP upload settings. The port is UInt16, the state is Int32, and both reserve fields are
    /// strings of NULs (2 and 256 characters), not numbers.
    /// </summary>
    public class VIDEONETCLIENT_FTP_CONF
    {
        public Int32 bValid;
        public Int32 bEnable;
        public UInt16 wFtpPort;
        public Int32 iFtpState;
        public string szUserName = new string('\0', 64);
        public string szUserPassword = new string('\0', 64); 
        public string szIPAddress = new string('\0', 16);     
        public string cReserve = new string('\0', 2); 
        public string dwReserve = new string('\0', 256); 
    };

    /// <summary>
    /// Differs from VIDEONETCLIENT_FTP_CONF in adding nTransferContentTypeMask, widening
    /// szIPAddress from 16 to 128 characters and replacing the two reserves with one 1024-character
    /// string. The two classes are separate types, so moving values between them means copying
    /// field by field.
    /// </summary>
    public class VIDEONETCLIENT_FTP_CONF_V2
    {
        public Int32 bValid;
        public Int32 bEnable;
        public UInt16 wFtpPort;
        public Int32 iFtpState;

        public Int32 nTransferContentTypeMask; 
        
        public string szUserName = new string('\0', 64);
        public string szUserPassword = new string('\0', 64); 
        public string szIPAddress = new string('\0', 128);     
        public string cReserve = new string('\0', 1024); 
    };

    /// <summary>
    /// One codec level entry pairing a level with resolution, frame rate and bitrate, all UInt32.
    /// </summary>
    public class ZW_TUTK_CODEC_MAP_NODE
    {
        public UInt32 bVaild; // true or false
        public UInt32 dwTutkLevel;
        public UInt32 dwResolution;
        public UInt32 dwFPS;
        public UInt32 dwBitrate;
    } ;

    /// <summary>
    /// Up to ten level nodes, null until assigned. dwValidLevelCnt is stored separately from the
    /// fixed capacity of 10.
    /// </summary>
    public class ZW_TUTK_CODEC_MAP_LIST
    {
        public UInt32 bValid;
        public UInt32 dwValidLevelCnt;
        public ZW_TUTK_CODEC_MAP_NODE[] list = new ZW_TUTK_CODEC_MAP_NODE[10];
    } ;
    /// <summary>
    /// A two-level table: 64 lists × 10 nodes = 640 node slots. The outer array starts with 64 null
    /// entries, so each list must be created, and then each of its ten nodes.
    /// </summary>
    public class ZW_TUTK_CODEC_MAP
    {
        public UInt32 bValid;

        public UInt32 dwMaxVideoInCnt;
        public ZW_TUTK_CODEC_MAP_LIST[] map = new ZW_TUTK_CODEC_MAP_LIST[64];
    };

    /// <summary>
    /// Quality value for one channel, followed by 256 reserve characters.
    /// </summary>
    public class ZW_TUTK_QUALITY_NODE
    {
        public UInt32 bValid;// true or false
        public UInt32 dwVideoQulity; //视频质量  7：差 8：中等 9：好

        public string cResvered = new string('\0',256);
    };
    /// <summary>
    /// Up to 64 quality nodes; each slot starts null.
    /// </summary>
    public class ZW_TUTK_QUALITY
    {
        public UInt32 bValid;
        public UInt32 dwMaxVieoInCnt; // max channle count
        public ZW_TUTK_QUALITY_NODE[] quality = new ZW_TUTK_QUALITY_NODE[64];
    };

    /// <summary>
    /// Stream choice for one channel, followed by 256 reserve characters.
    /// </summary>
    public class ZW_TUTK_STREAMINDEX_NODE
    {
        public UInt32 bValid; // true or false
        public UInt32 dwWhichStream; // 媒体流，0代表topic1  默认代表1； 1代表topic2

        public string cReserved = new string('\0',256);
    };
    /// <summary>
    /// Up to 64 stream index nodes; each slot starts null.
    /// </summary>
    public class ZW_TUTK_STREAMINDEX
    {
        public UInt32 bValid;

        public UInt32 dwMaxVideoInCnt; // max video userr count
        public ZW_TUTK_STREAMINDEX_NODE[] stream = new ZW_TUTK_STREAMINDEX_NODE[64];
    };

    /// <summary>
    /// Default route selection, where the device name has room for 8 characters.
    /// </summary>
    public class tagZW_DEFAULT_ROUTE_CFG
    {
        public Int32 bValid;
        public string szDevice = new string('\0', 8);  								/**< 指定路由网卡设备*/
    };

    /// <summary>
    /// Second network card settings. Here the IP, gateway and mask are packed into UInt32 values,
    /// whereas other classes use dotted strings; a dotted IPv4 address fits in 32 bits, but this
    /// class does not fix the byte order.
    /// </summary>
    public class tagZW_NETCARD_CFG
    {
        public Int32 bValid;
        public UInt32 dwEnableDHCP;    								/**< DHCP功能使能 */
		public UInt32 dwDHCPStatus;									/**< DHCP状态:0-成功 1-失败 255-禁用 */
		public UInt32 dwIPAddress;					       				/**< IP地址 */
		public UInt32 dwGateway;					        			/**< 网关 */
		public UInt32 dwSubNetMask;									/**< 子网掩码 */
		/// <summary>
		/// The MAC is held as an 18-character string, unlike the UInt32 addresses above it.
		/// </summary>
		public string bytMAC = new string('\0', 18);        
		public string bytReserved_padding = new string('\0', 2);   						/**< 保留字段 */
		public string bytReserved = new string('\0', 16);
    };
    /// <summary>
    /// Main network settings. It mixes UInt32 addresses, UInt16 ports (0-65535), SByte enable flags
    /// (-128 to 127) and fixed-length strings.
    /// </summary>
    public class tagZW_SYS_NET_CFG  	                /**< 系统网络参数配置信息 */
    {
        public Int32 bValid;
        public UInt32 dwEnableDHCP;    /**< DHCP功能使能 */
        public UInt32 dwIPAddress;       /**< IP地址 */
        public UInt32 dwSubnetMask;    /**< 子网掩码 */
        public UInt32 dwGateway;         /**< 网关 */
        public UInt32 bAutoObtainDNS;  /**< 是否自动获取DNS服务器地址，0-不自动获取， 非0-自动获取 */
        public UInt32 dwPrimaryDNS;    /**< 首选DNS服务器IP地址(网络字节序)*/
        public UInt32 dwSecondaryDNS;  /**< 备用DNS服务器IP地址(网络字节序)*/
        public UInt16 dwHTTPPort;        /**< HTTP端口 */
        public UInt16 dwCommandPort;  /**< 命令端口 */
        public UInt16 dwMediaPort;        /**< 数据端口 */
        public UInt16 dwMobilePort;       /**< 移动端口 */
        public UInt16 dwRtpPort;          /**< 音视频数据Rtp端口 */
        public UInt16 wAutoDetectPort;    /**< Dhcp获取ip后发送设备信息的自动搜索端口，必须固定 */
        public UInt32  dwDHCPStatus;						/**< DHCP状态:0-成功 1-失败 255-禁用 */
        /// <summary>
        /// The TUTK and UlucoP2P enable flags are signed bytes. Their status fields are 32-bit but
        /// differ in sign: dwTutkStatus is UInt32 and dwUlucoP2PStatus is Int32.
        /// </summary>
        public SByte bTutkEnable;                  /**< Tutk使能 */
        public UInt32 dwTutkStatus;							/**< Tutk状态:0-成功 1-失败 255-禁用 */
        public SByte bUlucoP2PEnable;                  /**< UlucoP2P使能 */
        public Int32 dwUlucoP2PStatus;							/**< UlucoP2P状态:0-成功 1-失败 255-禁用 */
        /// <summary>
        /// Its initializer sets this field to eNetworkCardType_10M instead of leaving it at the
        /// enum's default.
        /// </summary>
        public eZWNetworkCardType dwNetworkCardType = eZWNetworkCardType.eNetworkCardType_10M;							/**< 网卡类型 100M还是10M */
        public string szMacAddress = new string('\0', 18);        /**< Mac地址 */
        public string acTutkUID = new string('\0', 32);       			/**< Tutk的UID*/
        public string acReserved_1 = new string('\0', 3);             				/**< 保留字段 */
        public string acReserved_2 = new string('\0', 3);             				/**< 保留字段 */
        public string acUlucoP2PDID = new string('\0', 32);       			/**< UlucoP2P的DID*/
        public string acReserved_padding = new string('\0', 3);             				/**< 保留字段 */
         /// <summary>
         /// bEnableAutoGenIP is a signed byte, while dwDeviceRelyEnable is UInt32.
         /// </summary>
         public SByte    bEnableAutoGenIP;              /**< IPC 开始自动分配IP */
     	public UInt32      dwDeviceRelyEnable;			  /**<使能IPC拷贝*/
        /// <summary>
        /// The second-card and default-route objects are created by their initializers, so neither
        /// is null on a new tagZW_SYS_NET_CFG.
        /// </summary>
        public tagZW_NETCARD_CFG cfgSecondNetcard = new tagZW_NETCARD_CFG();    
		public tagZW_DEFAULT_ROUTE_CFG cfgDefaultRoute = new tagZW_DEFAULT_ROUTE_CFG();    /**< 指定路由网卡设备 */
		/// <summary>
		/// strPushNum starts as 8 NUL characters and acReserved as 88.
		/// </summary>
		public string strPushNum=new string('\0',8);                   /**< 推送ID */               
        public string acReserved = new string('\0', 88);             		/**< 保留字段 */
    };

    /// <summary>
    /// E-mail settings. There are five receiver addresses, but they are separate fields of 256
    /// characters each, not an array, so code handling them must name each field.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_EML_1
    {
        public Int32 bValid;
        public Int32 bEmlEnable;					/**< 邮件功能是否启用标志 */
        public UInt16 wSmtpPort;						/**< 邮件服务器(SMTP)端口号 */
        public Int32 nSmtpAuth;						/**< smtp服务器是否进行认证 0-否 1-是 */
        public Int32 nSmtpTLS;						/**< smtp服务器是否是加密连接 0-否 1-是 */
        public Int32 nWithSnapshot;				/**< 是否随邮件发送报警抓拍图片 0-否 1-是 */
        public Int32 nProtocol;						/**< 认证登陆的时候的加密协议，0-无加密方式，1-SSL加密  2-STARTTLS */
        public Int32 nTimeout;						/**< 发送超时时间，单位为秒，默认为20秒 */
        public Int32 nAuto_from;						/**< From目的邮箱是否进行验证，0-不进行验证  1-进行验证 */
        /// <summary>
        /// These TLS fields are plain Int32 values, and this class attaches no meaning or range to
        /// them.
        /// </summary>
        public Int32 nTls_starttls;		
	    public Int32   nTls_certcheck;
	    public Int32   nTls_force_sslv3;
	    public Int32   nTls_min_dh_prime_bits;
	    public Int32   nTls_priorities;
        public string szSmtpServer = new string('\0', 256);				/**< 邮件服务器(SMTP)域名或IP地址 */
        public string szSenderEmail = new string('\0', 256);			/**< 发送者邮箱 */
        public string szSenderPassword = new string('\0', 64);		/**< 发送者邮箱密码 */
        public string szReceiverAddress_1 = new string('\0', 256);  /**< 接受者地址1 */
        public string szReceiverAddress_2 = new string('\0', 256);  /**< 接受者地址2 */
        public string szReceiverAddress_3 = new string('\0', 256);  /**< 接受者地址3 */
        public string szReceiverAddress_4 = new string('\0', 256);  /**< 接受者地址4 */
        public string szReceiverAddress_5 = new string('\0', 256);  /**< 接受者地址5 */
    }
    /// <summary>
    /// One 16-character address string and 256 reserve characters.
    /// </summary>
    public class VIDEONETCLIENT_WHOPROBE_CONF
    {
        public Int32 bValid; 
        public string szIPAddress = new string('\0', 16);
        public string cReserved = new string('\0', 256);
    };

    /// <summary>
    /// Aggregate network configuration made of thirteen nested objects, all created by
    /// initializers. Arrays inside some of them, such as struDDNS.struDdnsProtocol (32 slots) and
    /// struWIFIAccessPoint.struAccessPoints (10 slots), still start with null entries.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_PPPOE_CONF struPPPoE_Conf = new tagVIDEONETCLIENT_PPPOE_CONF();
        public tagVIDEONETCLIENT_PPPOE_IF struPPPoE_IF = new tagVIDEONETCLIENT_PPPOE_IF();
        public tagVIDEONETCLIENT_DDNS_CONF struDDNS = new tagVIDEONETCLIENT_DDNS_CONF();
        public tagVIDEONETCLIENT_DHCP_CONF struWIFIDhcp_Conf = new tagVIDEONETCLIENT_DHCP_CONF();
        public tagVIDEONETCLIENT_DHCP_STATE struWIFIDhcp_State = new tagVIDEONETCLIENT_DHCP_STATE();
        public tagVIDEONETCLIENT_ETH_IF struWIFICommon = new tagVIDEONETCLIENT_ETH_IF();
        public tagVIDEONETCLIENT_DNS_CONF struWIFIDNS = new tagVIDEONETCLIENT_DNS_CONF();
        public tagVIDEONETCLIENT_WLAN_ACCESSPOINT_CFG struWIFIAccessPoint = new tagVIDEONETCLIENT_WLAN_ACCESSPOINT_CFG();
        public tagVIDEONETCLIENT_WLAN_CONNECTION struWIFIConnectCfg = new tagVIDEONETCLIENT_WLAN_CONNECTION();
        public tagVIDEONETCLIENT_WLAN_STATE struWIFIState = new tagVIDEONETCLIENT_WLAN_STATE();
        public VIDEONETCLIENT_UPNP_CONF struUPNPConf = new VIDEONETCLIENT_UPNP_CONF();
        public tagZW_SYS_NET_CFG struBasicNetCfg = new tagZW_SYS_NET_CFG();
        public tagVIDEONETCLIENT_NET_EML_1 struEmlCfg = new tagVIDEONETCLIENT_NET_EML_1();
    };


    /// <summary>
    /// Wi-Fi status flag only.
    /// </summary>
    public class tagVIDEONETCLIENT_WLAN_STATE_FOR_TEST
    {
        public Int32 bValid;
        public Int32 bWifiStatus;
    };

	/// <summary>
	/// E-mail extension: a UInt32 interval and its own schedule, created eagerly, followed by 252
	/// reserve characters.
	/// </summary>
	public class tagVIDEONETCLIENT_NET_EML_1_EX
    {
        public Int32 bValid; 
        public UInt32 nEMLTimeInterval;  
        public tagVIDEONETCLIENT_SCHEDTIME struEmlSechedTime = new tagVIDEONETCLIENT_SCHEDTIME();
        public string cReserve = new string('\0', 252); 
    };

    /// <summary>
    /// Extra network options held as UInt32 flags and masks, plus an e-mail extension object
    /// created eagerly. The URL and reserve strings start at 256 and 1768 NULs.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_CFG_EX
    {
        public Int32    bValid;
        public UInt32	dwIsSupportWifi;
        public UInt32  dwNetworkCardSelect;
        public UInt32	dwNetworkWifiDNSEnable;
        public UInt32	dwNetworkProtocolSupport;
        public UInt32  dwNetworkProtocolMask;
        public UInt32  dwIsSupportAutoIP;
        public tagVIDEONETCLIENT_NET_EML_1_EX struEmlCfgEx = new tagVIDEONETCLIENT_NET_EML_1_EX();
        public string cAppDownloadURL = new string('\0', 256);
        public string cReserve = new string('\0', 1768);
    };

    /// <summary>
    /// Registration server settings. The port is UInt16, the interval Int32, and the address string
    /// holds 256 characters.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_CMS
    {
        public Int32 bValid;
        public Int32  bCmsEnable;																/**< 自动注册服务器功能是否启用 */
        public UInt16 wManageHostPort;														/**< 自动注册服务器端口号 */
        public Int32  nAutoRegIntervals;														/**< 自动注册间隔时间 */
        public string szManageHostAddress = new string('\0', 256);		/**< 自动注册服务器域名或IP地址 */
    };

    public class tagVIDEONETCLIENT_CMS_STATE
    {
        public Int32  bValid;   
        public Int32  nCmsState;																		/**< 自动注册服务器状态 */
    };

    /// <summary>
    /// Alarm host settings: an enable flag, a UInt16 port and a 256-character address.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_AMS
    {
        public Int32 bValid;
        public Int32  bAmsEnable;																/**< 视频报警主机功能是否启用 */
        public UInt16 wAlarmHostPort;														/**< 视频报警主机端口号 */
        public string szAlarmHostAddress = new string('\0', 256);		/**< 视频报警主机域名或IP地址 */
    };

    /// <summary>
    /// NTP settings with a UInt16 port, an Int32 interval and a 256-character host.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_NTP
    {
        public Int32 bValid;
        public Int32  bNtpEnable;																/**< 是否支持从NTP服务器获取时间 */
        public UInt16 wNtpHostPort;														/**< NTP服务器端口 */
        public Int32  nAutoRegIntervals;														/**< 自动校时间隔时间 */
        public string szNtpHostAddress = new string('\0', 256);		/**< NTP服务器域名或IP地址 */
    };

    public class tagVIDEONETCLIENT_CMS_FOR_PROTOCOL
    {
        public Int32 bValid;
        public UInt32 dwCMSProtocol;
    };

    /// <summary>
    /// Groups the CMS, AMS, protocol and state objects, all four created by their initializers.
    /// </summary>
    public class tagVIDEONETCLIENT_NET_MANAGER
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_NET_CMS struCMS = new tagVIDEONETCLIENT_NET_CMS();
        public tagVIDEONETCLIENT_NET_AMS struAMS = new tagVIDEONETCLIENT_NET_AMS();
        public tagVIDEONETCLIENT_CMS_FOR_PROTOCOL struCMSForProtocol = new tagVIDEONETCLIENT_CMS_FOR_PROTOCOL();
        public tagVIDEONETCLIENT_CMS_STATE struCmsState = new tagVIDEONETCLIENT_CMS_STATE();
    };

    /// <summary>
    /// One colour time segment. Times are minutes since midnight, so 08:30 is 8 × 60 + 30 = 510,
    /// and 1440 is the end of the day. The colour and sharpness values are bytes (0-255), and the
    /// four reserve arrays add up to 3 + 3 + 3 + 1 = 10 bytes.
    /// </summary>
    public class tagVIDEONETCLIENT_CHROMA_SEC
    {
        public Int32  bValid;                 /**< 这段结构是否有效 */
        public Int32  bTimeSegEnable;        /**< 时间段是否是能 */
        public Int32  nStartTime;             /**< 起始时间. 取值范围:0~1440(1440=24*60),从00:00开始,一分钟一个刻度 */
        public Int32  nStopTime;              /**< 结束时间, 取值范围:0~1440 */
	    public Byte nBrightness;             /**< 图像色度亮度,取值范围:0-255 */
	    public Byte nContrast;               /**< 图像色度对比度,取值范围:0-255 */
	    public Byte nSaturation;             /**< 图像色度饱和度,取值范围:0-255 */
	    public Byte nHue;                    /**< 图像色度色调,取值范围:0-255 */
	    public Byte cHSharpness;             /**< 水平锐度,水平 */
	    public Byte cVSharpness;             /**< 垂直锐度,垂直 */
	    public byte[] cReserve1 = new byte[3];             /**< 保留 */
	    public byte[] cReserve2 = new byte[3];             /**< 保留 */
 	    public byte[] cReserve3 = new byte[3];             /**< 保留 */
 	    public byte[] cReserve4 = new byte[1];             /**< 保留 */
    };

    public class tagVIDEONETCLIENT_CHROMA  
    {
        public Int32 bValid;                          /**< 这段结构是否有效 */
        /// <summary>
        /// Twenty-four segment slots, each null until assigned. A slot's index and its own
        /// start/stop minutes are separate values.
        /// </summary>
        public tagVIDEONETCLIENT_CHROMA_SEC[] struChromaSec = new tagVIDEONETCLIENT_CHROMA_SEC[24];   /**< 时间段划分为24小时，分别配置不同亮度、对比度等参数，取值范围:0~1440(1440=24*60表示一天24小时)，从00:00开始，一分钟一个刻度 */
    }; 

    /// <summary>
    /// Alarm response settings. The dwHandleType values 1, 2, 4 and 8 each occupy a separate bit,
    /// so a value of 3 carries the bits for both 1 and 2. Each mask is a single Int32, which is 32
    /// bits wide.
    /// </summary>
    public class tagVIDEONETCLIENT_HANDLEEXCEPTION
    {
        public Int32 bValid;                      /**< 这段结构是否有效 */
        public UInt32 dwHandleType ;					/**< 报警联动处理方式。 1-录像 2-抓拍 4-预置位转动 8-联动报警输出 */
        public Int32 nRecordChannelMask ;			/**< ^ 录像通道掩码， 32需报警联动录像时对应的通道号为1。 */
        public Int32 nSnapshotChannelMask ;		/**< ^ 抓拍通道掩码， 32需报警联动抓拍时对应的通道号为1。 */
        public Int32 nAlarmOutChannelMask ;		/**< ^ 报警输出通道掩码， 32需报警联动报警输出时对应的通道号为1。 */
        public Int32 nMonitorMask ;			    /**< ^ 监视主机掩码， 8需报警联动监视主机显示时对应的通道号为1。 */
        /// <summary>
        /// szPtzAction and szPtzIndex are 32-byte arrays rather than strings, so each element holds
        /// one code from 0 to 255, zero on creation.
        /// </summary>
        public byte[] szPtzAction = new byte[32] ;                        /**< 云台动作列表
                                                                            *  0 预制位转动
                                                                            *  1 启动预制位巡航
                                                                            *  2 启动水平巡航
                                                                            *  3 启动垂直巡航
                                                                            *  4 启动对角线巡航
                                                                            *  5 启动线性扫描
                                                                            *  6 隐藏区域转动
                                                                            *  7 开始巡边
                                                                            */

        public byte[] szPtzIndex = new byte[32] ;							/**< 预置位转动后的动作， 预置位列表
                                                                            *  范围[0-4)  4以上为无动作
                                                                            *  0--移动到点
                                                                            *  1--预置位巡航1
                                                                            *  2--预置位巡航2
                                                                            *  3--预置位巡航3
                                                                            *  4--预置位巡航4
                                                                            *  5--预置位巡航5
                                                                            *  6--预置位巡航6
                                                                            *  7--预置位巡航7
                                                                            *  8--水平巡航
                                                                            *  9--垂直巡航
                                                                            *  10--对角线巡航
                                                                            *  14--线性扫描
                                                                            *  16--隐藏区域转动
                                                                            *  17--开始巡边
                                                                            */
    };

    /// <summary>
    /// PTZ action for one channel. Its flag is nValid, an Int32, while the channel, action and
    /// index fields are UInt32.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_HANDLE_CHANNEL
    {
        public Int32 nValid;
        public UInt32 nPTZChannelID;					//PTZHandle 对应通道
        public UInt32 nPtzAction;						//云台联动类型
        public UInt32 nPtzIndex;						//云台联动后动作
    };

    /// <summary>
    /// Multi-channel form of the alarm response settings. Each mask becomes an array of 32 Int32
    /// values, giving 32 × 32 = 1024 bits per mask kind. The Int32 arrays start filled with zeros,
    /// but struPtzHandle's 32 object slots start null.
    /// </summary>
    public class tagVIDEONETCLIENT_HANDLEEXCEPTION_MULTICHANNEL
    {
        public Int32 bValid;                      /**< 这段结构是否有效 */
        public UInt32 dwHandleType ;					/**< 报警联动处理方式。 1-录像 2-抓拍 4-预置位转动 8-联动报警输出 */
        public Int32[]  nRecordChannelMask = new Int32[32] ;		/**< ^ 录像通道掩码， 32需报警联动录像时对应的通道号为1。 */
        public Int32[] nSnapshotChannelMask = new Int32[32] ;		/**< ^ 抓拍通道掩码， 32需报警联动抓拍时对应的通道号为1。 */
        public Int32[] nAlarmOutChannelMask = new Int32[32] ;		/**< ^ 报警输出通道掩码， 32需报警联动报警输出时对应的通道号为1。 */
        public tagVIDEONETCLIENT_PTZ_HANDLE_CHANNEL[] struPtzHandle = new tagVIDEONETCLIENT_PTZ_HANDLE_CHANNEL[32];
        public Int32[] nMonitorMask = new Int32[32] ;			    /**< ^ 监视主机掩码， 32需报警联动监视主机显示时对应的通道号为1。 */
    };

    /// <summary>
    /// Grid-based motion detection. byMotionScope has 64 × 64 = 4096 byte cells, with the current
    /// and maximum area sizes kept as separate Int32 values. The alarm handling and schedule
    /// objects are created eagerly.
    /// </summary>
    public class tagVIDEONETCLIENT_MOTION
    {
        public Int32 bValid;           /**< 这段结构是否有效 */
        public Int32 bEnable;          /**< 是否开启移动侦测 */
        public Int32 nSenstive;        /**< 移动侦测敏感度(0-不敏感 1-比较不敏感 2-普通 3-比较敏感 4-非常敏感 5-极其敏感) */
        public Int32 nXMaxScope;       /**< 视频显示区域宽度最大值 */
        public Int32 nYMaxScope;       /**< 视频显示区域高度最大值 */
        public Int32 nXScope;          /**< 实际当前显示区域宽度 */
        public Int32 nYScope;          /**< 实际当前显示区域高度 */
        public byte[,] byMotionScope = new byte[64, 64];   /**< 只能被启用宏块区域取值范围0-1， 1 被启用  在视频的最大显示范围内设定侦测区域。 */
        public tagVIDEONETCLIENT_HANDLEEXCEPTION struHandleType = new tagVIDEONETCLIENT_HANDLEEXCEPTION();
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();
    };

    /// <summary>
    /// One motion rectangle given by two corners as Int32 coordinates. Nothing checks that the
    /// top-left corner is really above and left of the bottom-right one.
    /// </summary>
    public class tagVIDEONETCLIENT_REGION
    {
        public Int32 bValid;           /**< 这段结构是否有效 */
        public Int32  nMotionAreaTopLeftX;      /**< 移动侦测区域起始X轴坐标 */
        public Int32  nMotionAreaTopLeftY;     /**< 移动侦测区域起始Y轴坐标 */
        public Int32  nMotionAreaBottomRightX;     /**< 移动侦测区域结束X轴坐标 */
        public Int32  nMotionAreaBottomRightY;										/**< 移动侦测区域结束Y轴坐标 */
    };

    /// <summary>
    /// Region-based motion detection, using up to 16 rectangle slots that start null in place of a
    /// cell grid. The alarm handling and schedule objects are created eagerly.
    /// </summary>
    public class tagVIDEONETCLIENT_MOTION_V2
    {
        public Int32 bValid;           /**< 这段结构是否有效 */
        public Int32  bEnable;          /**< 移动侦测开关(0-不启用  1-启用) */
        public Int32  nSenstive;        /**< 移动侦测敏感度(0-不敏感    1-比较不敏感  2-普通  3-比较敏感  4-非常敏感  5-极其敏感) */
        //1-不敏感（灵敏度/Sensitivity 值为20）
        //2-比较不敏感（灵敏度/Sensitivity 值为30）
        //3-普通（灵敏度/Sensitivity 值为40）
        //4-比较敏感（灵敏度/Sensitivity 值为50）
        //5-非常敏感（灵敏度/Sensitivity 值为60）
        //6-极其敏感（灵敏度/Sensitivity 值为70）
        public tagVIDEONETCLIENT_REGION[] struMotionRegion = new tagVIDEONETCLIENT_REGION[16];
        public tagVIDEONETCLIENT_HANDLEEXCEPTION struHandleType = new tagVIDEONETCLIENT_HANDLEEXCEPTION();								/**< 报警联动处理方式 */
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();										/**< 布撤防计划时间段 */
    };

    /// <summary>
    /// Up to 32 region-based motion entries; each slot starts null.
    /// </summary>
    public class tagVIDEONETCLIENT_MOTION_V2_LIST
    {
        public Int32 bValid;                 /**<这段结构是否有效 */
        public tagVIDEONETCLIENT_MOTION_V2[] struMotionV2 = new tagVIDEONETCLIENT_MOTION_V2[32];			/**< 移动侦测参数 */
    };

    /// <summary>
    /// Alarm enable flag plus alarm handling and schedule objects, both created by initializers.
    /// </summary>
    public class tagVIDEONETCLIENT_VILOST 
    {
        public Int32 bValid;               /**<这段结构是否有效 */
        public Int32 bEnable;              /**<遮挡报警是否启用 */
        public tagVIDEONETCLIENT_HANDLEEXCEPTION struHandleType = new tagVIDEONETCLIENT_HANDLEEXCEPTION();							/**< 报警联动处理方式 */
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();									/**< 布撤防计划时间段 */
    };

    /// <summary>
    /// One privacy mask rectangle with its own enable flag, as Int32 corner coordinates.
    /// </summary>
    public class tagVIDEONETCLIENT_MOSAIC_INFO
    {
        public Int32 bValid;
        public Int32 bEnable;												/**< 区域是否设置 */
        public Int32 nHideAreaTopLeftX;									/**< 要隐藏的矩形框左上角X坐标 */
        public Int32 nHideAreaTopLeftY;									/**< 要隐藏的矩形框左上角Y坐标 */
        public Int32 nHideAreaBottomRightX;							/**< 要隐藏的矩形框右下角X坐标 */
        public Int32 nHideAreaBottomRightY;								/**< 要隐藏的矩形框右下角Y坐标 */
    };

    /// <summary>
    /// Up to eight mask rectangles, null until assigned, measured against the unsigned virtual
    /// width and height.
    /// </summary>
    public class tagVIDEONETCLIENT_MOSAIC
    {
        public Int32 bValid;                            /**<这段结构是否有效 */
        public Int32 bEnableMosaic;										/**< 隐私屏蔽功能是否启用 */
        public UInt32 dwVirtualWidth;										/**< 虚拟宽度， 只可读*/
        public UInt32 dwVirtualHeight;										/**< 虚拟高度， 只可读*/
        public tagVIDEONETCLIENT_MOSAIC_INFO[] struMosaicInfo = new tagVIDEONETCLIENT_MOSAIC_INFO[8];	/**< 隐私屏蔽区域参数 */
    };

    /// <summary>
    /// OSD placement. The time and name positions are Int32 top-left points, and the virtual size
    /// is UInt32, so the positions can hold negative values while the size cannot.
    /// </summary>
    public class tagVIDEONETCLIENT_OSD_CFG
    {
        public Int32 bValid;                      /**<这段结构是否有效 */
        public Int32 nShowOsd;                      		                   /**< OSD显示开关 */
        public Int32 nTimeTopLeftX;                      	                   /**< 时间显示矩形框左上角X坐标 */
        public Int32 nTimeTopLeftY;	                                           /**< 时间显示矩形框左上角Y坐标 */
        public Int32 nNameTopLeftX;	                                           /**< 设备名称显示矩形框左上角X坐标 */
        public Int32 nNameTopLeftY;	                                           /**< 设备名称显示矩形框左上角Y坐标 */
        public UInt32 dwVirtualWidth;	                                           /**< 虚拟宽度， 值得维度为768*576， 其余格式应该做相应==映射 */
        public UInt32 dwVirtualHeight;                                        /**< 虚拟高度 */
    };
}
