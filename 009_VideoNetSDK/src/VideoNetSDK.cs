/*
 * Declares plain data classes for device settings and capabilities: picture, image tuning,
 * encoding, recording schedules, PTZ, alarms and users. Most of them start with an Int32 bValid
 * flag. The classes have only public fields with initializers and no methods, so reading, filling
 * and sending them happens elsewhere. Larger blocks nest smaller ones, mostly as fixed-length
 * arrays indexed by channel, stream, alarm or user number. A nested class field is created along
 * with its owner, but an array of a class type starts with every slot null, so each element must
 * be created before it is written.
 */
using System;

namespace VideoNetSDK
{
    #region 结构体定义
    /// <summary>
    /// Per-channel picture settings. Six arrays of 32 slots each sit beside one shared work-mode
    /// object, which is created with the class. Each array slot stays null until filled.
    /// </summary>
    public class tagVIDEONETCLIENT_PIC_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_WORKMODE struWorkMode = new tagVIDEONETCLIENT_WORKMODE();                   //工作模式,通道同步
        public tagVIDEONETCLIENT_OSD_CFG[] struOsd = new tagVIDEONETCLIENT_OSD_CFG[32];                    //OSD,数组下标即为通道号
        public tagVIDEONETCLIENT_CHROMA[] struChroma = new tagVIDEONETCLIENT_CHROMA[32];                    //色度
        public tagVIDEONETCLIENT_VILOST[] struViLost = new tagVIDEONETCLIENT_VILOST[32];                    //视频信号丢失报警和遮挡报警
        public tagVIDEONETCLIENT_MOTION[] struMotion = new tagVIDEONETCLIENT_MOTION[32];                    //移动侦测
        public tagVIDEONETCLIENT_MOSAIC[] struMosaic = new tagVIDEONETCLIENT_MOSAIC[32];
        public tagVIDEONETCLIENT_ALIAS_CFG_1[] struChName_1 = new tagVIDEONETCLIENT_ALIAS_CFG_1[32];                //增加通道名称扩展
    }

    /// <summary>
    /// One multichannel exception-handling entry per alarm channel. All 32 slots start null.
    /// </summary>
    public class tagVIDEONETCLIENT_EVENT_ACTION_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_HANDLEEXCEPTION_MULTICHANNEL[] struAction = new tagVIDEONETCLIENT_HANDLEEXCEPTION_MULTICHANNEL[32]; //数组下标即为告警通道旧，联合使用
    }

    /// <summary>
    /// One channel's preview shelter setting. It holds up to 8 area entries, whose slots start
    /// null, and a schedule that is created with the object.
    /// </summary>
    public class VIDEONETCLIENT_SHELTER_CHANNEL
    {
        public Int32 bValid;
        public Int32 nEnable;           //遮挡使能
        public tagVIDEONETCLIENT_MOSAIC_INFO[] struShelterArea = new tagVIDEONETCLIENT_MOSAIC_INFO[8];    //区域坐标
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();
    }

    /// <summary>
    /// The four codec-mode arrays run in parallel, 32 values each, indexed by stream ID as the
    /// first comment says. Being Int32 arrays, they start zero-filled. struShelter is different:
    /// its 32 entries start null.
    /// </summary>
    public class tagVIDEONETCLIENT_ADVANCED_CHANNEL_CFG
    {
        public Int32 bValid;
        public Int32[] nVideoCodecModeNormal = new Int32[32];    //正常录像流编码方式,数组下标为录像流ID号
        public Int32[] nVideoCodecModeEvent = new Int32[32];     //事件录像流编码方式
        public Int32[] nVideoCodecModeVGANet = new Int32[32];     //辅码流编码方式
        public Int32[] nVideoCodecModeNet = new Int32[32];       //网络被动解码流编码方式
        public VIDEONETCLIENT_SHELTER_CHANNEL[] struShelter = new VIDEONETCLIENT_SHELTER_CHANNEL[32];   //视频预览遮挡
        /// <summary>
        /// The four reserved arrays, 32 Int32 values each, are zero-filled on construction and
        /// carry no meaning in this code.
        /// </summary>
        public Int32[] acReserved1 = new Int32[32];
        public Int32[] acReserved2 = new Int32[32];
        public Int32[] acReserved3 = new Int32[32];
        public Int32[] acReserved4 = new Int32[32];
    }

    public class tagVIDEONETCLIENT_ISP_COMMON
    {
        public Int32 bValid;
        public Int32 nWorkMode;
        public Int32 nVideoColor;
        public Int32 nVideoOrientation;
        public Int32 nInputFrequency;
    }

    public class tagVIDEONETCLIENT_AE_MODE
    {
        public Int32 bValid;
        public Int32 nMode;
    }

    /// <summary>
    /// One exposure window. bOpen switches it on, nX, nY, nWidth and nHeight place it, and
    /// nWeighting gives its weight. ISP_TEMPLATE holds six of these.
    /// </summary>
    public class tagVIDEONETCLIENT_AEWINDOW_CFG
    {
        public Int32 bValid;
        public Int32 bOpen;
        public Int32 nX;
        public Int32 nY;
        public Int32 nWidth;
        public Int32 nHeight;
        public Int32 nWeighting;
    }

    public class tagVIDEONETCLIENT_EXPOSAL_CFG
    {
        public Int32 bValid;
        public Int32 bLensType;
        public Int32 nTargetLumiance;
        public Int32 nOffset;
        public Int32 nMinShutterSpeed;
        public Int32 nMaxShutterSpeed;
        public Int32 nMinAutoGain;
        public Int32 nMaxAutoGain;
    }

    public class tagVIDEONETCLIENT_WHITEBALANCE_CFG
    {
        public Int32 bValid;
        public Int32 bWorkMode;
        /// <summary>
        /// nRedGain and nBlueGain are parallel six-entry arrays, so index i of each forms one
        /// red/blue pair. Both start at zero.
        /// </summary>
        public Int32[] nRedGain = new Int32[6];
        public Int32[] nBlueGain = new Int32[6];
    }

    public class tagVIDEONETCLIENT_DENOISE_CFG
    {
        public Int32 bValid;
        public Int32 bWorkMode;
        public Int32 nYStrength;
        public Int32 nCbStrength;
        public Int32 nCrStrength;
    }

    /// <summary>
    /// One image-processing template. struAEWindow has six slots that start null. The other four
    /// members are created with the template.
    /// </summary>
    public class tagVIDEONETCLIENT_ISP_TEMPLATE
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_AE_MODE struAEMode = new tagVIDEONETCLIENT_AE_MODE();
        public tagVIDEONETCLIENT_AEWINDOW_CFG[] struAEWindow = new tagVIDEONETCLIENT_AEWINDOW_CFG[6];
        public tagVIDEONETCLIENT_EXPOSAL_CFG struExposal = new tagVIDEONETCLIENT_EXPOSAL_CFG();
        public tagVIDEONETCLIENT_WHITEBALANCE_CFG struWhiteBalance = new tagVIDEONETCLIENT_WHITEBALANCE_CFG();
        public tagVIDEONETCLIENT_DENOISE_CFG struDeNoise = new tagVIDEONETCLIENT_DENOISE_CFG();
    }

    /// <summary>
    /// Pairs one common block, created at construction, with six templates whose slots start null.
    /// </summary>
    public class tagVIDEONETCLIENT_NXP8850ISP_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_ISP_COMMON struCommon = new tagVIDEONETCLIENT_ISP_COMMON();
        public tagVIDEONETCLIENT_ISP_TEMPLATE[] struTemplate = new tagVIDEONETCLIENT_ISP_TEMPLATE[6];
    }

    /// <summary>
    /// Maps one unsigned resolution code to the highest frame rate allowed at that resolution.
    /// </summary>
    public class tagVIDEONETCLIENT_FRAMERATE_MAP
    {
        public Int32 bValid;			//是否有效
        public UInt32 resolution;		//分辨率
        public Int32 max_framerate;		//最大帧率
    }

    /// <summary>
    /// cur_cap is created with the object. The 16 entries of the rectangular cap array start null.
    /// </summary>
    public class tagVIDEONETCLIENT_STREAM_FRAMERATE
    {
        public Int32 bValid;			//是否有效
        public tagVIDEONETCLIENT_FRAMERATE_MAP cur_cap = new tagVIDEONETCLIENT_FRAMERATE_MAP();
        /// <summary>
        /// One count for each first index of cap. For example, nValidFramerateCnt[1] = 3 would say
        /// how many of the eight slots cap[1,0] through cap[1,7] hold valid rates. No check ties
        /// the count to the eight-slot width.
        /// </summary>
        public Int32[] nValidFramerateCnt = new Int32[2];				//有效的帧率的数量
        public tagVIDEONETCLIENT_FRAMERATE_MAP[,] cap = new tagVIDEONETCLIENT_FRAMERATE_MAP[2, 8]; 				//该通道支持的各个码流的帧率
    }

    /// <summary>
    /// Capability record for one channel. framerate_cap has eight slots, all null at start.
    /// </summary>
    public class tagVIDEONETCLIENT_CODEC_CHANNEL_CAP
    {
        public Int32 bValid;
        public Int32 resolution_cnt;			//支持的分辨率的数量
        public Int32 nSupportCorridorMode;			//是否支持走廊模式,一个设备最多支持一种走廊模式,该通道支持的走廊模式的枚举值
        /// <summary>
        /// Each set bit marks one supported codec. For example, 0x5 (binary 0101) marks the codecs
        /// at bit 0 and bit 2.
        /// </summary>
        public UInt32 nSupportCodecMask;			//通道支持的编码方式,最多4种,比特置1表示支持
        public UInt32 nSupportShelterCheck;			//是否支持5个遮挡区域
        public byte bValidAudioCap;				//音频能力集有效标志
        /// <summary>
        /// A byte mask, so it has room for at most eight audio format bits.
        /// </summary>
        public byte nSupportAudioCodecMask;			//音频编码支持格式
        public tagVIDEONETCLIENT_STREAM_FRAMERATE[] framerate_cap = new tagVIDEONETCLIENT_STREAM_FRAMERATE[8];		//该通道支持的分辨率的数量
        /// <summary>
        /// A 242-character string of NUL characters. Only its length is set. Assigning another
        /// string replaces both the content and the length.
        /// </summary>
        public string resvered = new string(new char[242]);		//保留字段
    }

    /// <summary>
    /// All 32 per-channel capability slots start null.
    /// </summary>
    public class tagVIDEONETCLIENT_CODEC_CAP
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_CODEC_CHANNEL_CAP[] codec_cap = new tagVIDEONETCLIENT_CODEC_CHANNEL_CAP[32];	//数组脚标与音视频通道号一一对应
    }

    public class tagVIDEONETCLIENT_COMPRESS_CAP
    {
        public Int32 bValid;
        /// <summary>
        /// The listed flags combine by OR. For example, 0xA000 sets both 0x2000 and 0x8000, meaning
        /// both of those formats are offered.
        /// </summary>
        public Int32 nStreamFormatCap;                   //图像格式, 0x01(QCIF/CIF/HD1/D1), 0x02(QCIF/CIF/2CIF/D1), 0x04(QCIF/CIF/2CIF/4CIF), 0x100(640*480), 0x200(800*600), 0x400(1024*768), 0x800(1280*1024), 0x1000(1280*800), 0x2000(1280*720), 0x4000(1440*900), 0x8000(1920*1080), 0x010000(960*480), 0x020000(352*240), 0x040000(704*480), 0x080000(704*576), 0x0100000(2592*1520)
        public UInt32[] dwResolutionCap = new UInt32[2];
    }
    /// <summary>
    /// Encoding parameters for one recording stream. COMPRESSION_CHANNEL uses this class three
    /// times, for the normal, event and VGA streams, and HD_NET_CFG holds 32 of them.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_INFO
    {
        public Int32 bValid;
        public Int32 nVideoFrameRate;       //录像流帧率
        public Int32 nVideoBitrate;         //录像流码率
        public Int32 nQuotiety;             //录像流画质
        public Int32 nResolution;           //录像流分辨率
        public Int32 nStreamType;           //录像流类型
        public Int32 nBitrateType;          //位流类型 BR_VARIABLE (0) /VBR/ BR_CONSTANT(1)/CBR
    }

    /// <summary>
    /// A smaller stream block. It keeps the frame rate, bit rate and resolution of
    /// COMPRESSION_INFO, drops quality, stream type and bit-rate type, and adds an on/off switch.
    /// </summary>
    public class tagVIDEONETCLIENT_AUX_COMPRESSION_INFO
    {
        public Int32 bValid;
        public Int32 bEnalbe;           //录像流开关（可缺省）
        public Int32 nResolution;       //录像流分辨率（可缺省）
        public Int32 nVideoFrameRate;   //录像流帧率
        public Int32 nVideoBitrate;     //录像流码率
    }

    /// <summary>
    /// All five nested blocks are created with the channel, so unlike array slots they can be used
    /// at once.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_CHANNEL
    {
        public Int32 bValid;
        /// <summary>
        /// Both timing fields are plain Int32 values, so nothing here enforces the ranges given in
        /// the comments.
        /// </summary>
        public Int32 nDelayRecordTime;       //延时录像时间(0-300s)
        public Int32 nPreRecordTime;         //预录时间(0-120s)
        public tagVIDEONETCLIENT_COMPRESS_CAP struCompressCap = new tagVIDEONETCLIENT_COMPRESS_CAP();       //压缩能力集
        public tagVIDEONETCLIENT_AUX_COMPRESSION_INFO struNetPara = new tagVIDEONETCLIENT_AUX_COMPRESSION_INFO();   //网络录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO struNormalRecordPara = new tagVIDEONETCLIENT_COMPRESSION_INFO(); //通用录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO struEventRecordPara = new tagVIDEONETCLIENT_COMPRESSION_INFO();  //事件录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO struVGANetPara = new tagVIDEONETCLIENT_COMPRESSION_INFO(); //VGA录像流
    }

    /// <summary>
    /// If nMode follows the packing in its comment, masking with 0xf0f0f0f0 clears the low four
    /// bits of every byte. For example, 0x12345678 becomes 0x10305070, which leaves those low bits
    /// free for the group tag.
    /// </summary>
    public class tagVIDEONETCLIENT_HC_RESMODE
    {
        public Int32 bValid;    //是否有效
        public Int32 nMode;     //编码分辨率描述符组（(nResolution & 0xf0f0f0f0)|分组标识）
        /// <summary>
        /// A 32-bit unsigned mask, so it can flag at most 32 channels.
        /// </summary>
        public UInt32 dwChMask; //通道掩码
    }

    /// <summary>
    /// Holds 32 VGA stream blocks, and every slot starts null.
    /// </summary>
    public class tagVIDEONETCLIENT_HD_NET_CFG
    {
        public Int32 bValid;    //是否有效
        public tagVIDEONETCLIENT_COMPRESSION_INFO[] struVGANetPara = new tagVIDEONETCLIENT_COMPRESSION_INFO[32];    //VGA录像流
    }

    public class tagVIDEONETCLIENT_COMPRESSION_CFG
    {
        public Int32 bValid;
        /// <summary>
        /// The 32 channel slots start null. Each one, once created, brings its own nested stream
        /// blocks.
        /// </summary>
        public tagVIDEONETCLIENT_COMPRESSION_CHANNEL[] struCompressChannel = new tagVIDEONETCLIENT_COMPRESSION_CHANNEL[32];    //压缩结构,数组下标为通道号
    }

    /// <summary>
    /// An extension block that carries only a frame rate plus a 1024-character reserved string. The
    /// _EX classes repeat the CFG, CHANNEL and INFO nesting: 32 channels, each with four per-stream
    /// blocks.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_INFO_EX
    {
        public Int32 bValid;//是否有效
        public Int32 nVideoFrameRateEx;
        public string cRevered = new string(new char[1024]);
    }
    public class tagVIDEONETCLIENT_COMPRESSION_CHANNEL_EX
    {
        public Int32 bValid;
        /// <summary>
        /// The four per-stream extension blocks are created with the channel, but each one's
        /// reserved string is only NUL characters.
        /// </summary>
        public tagVIDEONETCLIENT_COMPRESSION_INFO_EX struNetPara = new tagVIDEONETCLIENT_COMPRESSION_INFO_EX();			//网络录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO_EX struNormalRecordPara = new tagVIDEONETCLIENT_COMPRESSION_INFO_EX();		//普通录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO_EX struEventRecordPara = new tagVIDEONETCLIENT_COMPRESSION_INFO_EX();		//事件录像流
        public tagVIDEONETCLIENT_COMPRESSION_INFO_EX struVGANetPara = new tagVIDEONETCLIENT_COMPRESSION_INFO_EX();			//VGA录像流
        public string cRevered = new string(new char[1024]);
    }

    public class tagVIDEONETCLIENT_COMPRESSION_CFG_EX
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_COMPRESSION_CHANNEL_EX[] struCompressChannelEx = new tagVIDEONETCLIENT_COMPRESSION_CHANNEL_EX[32];    //压缩结构,数组下标为通道号
        public string cRevered = new string(new char[1024]);
    }

    /// <summary>
    /// Stores width and height as two separate Int32 values instead of one resolution code, and
    /// names the codec per stream.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_INFO_V2
    {
        public Int32 bValid;    //是否有效
        public Int32 nVideoCodecID;     //录像流压缩编码算法，见ENUM_ZW_VIDEO_CODEC_TYPE
        public Int32 nVideoFrameRate;   //录像流帧率,（-15-63,计算方式如下：（1~31为正s,32~63为负的s）
        public Int32 nVideoBitrate;     //录像流码率
        public Int32 nQuotiety;     //录像流画质（0 代表未设置，其他遵循特定定义流程）
        public Int32 nResolutionWidth;
        public Int32 nResolutionHeight;
        public Int32 nStreamType;       //录像类型（0,第一主录像流，1第二录像流...）
        public Int32 nBitrateType;      //位流类型 0/VBR/ 1/CBR
        public string cRevered = new string(new char[1024]);//保留
    }
    /// <summary>
    /// Each entry names its own channel and stream. This lets the flat array in CFG_V2 hold any mix
    /// of channels and streams, with no fixed index meaning.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_CHANNEL_V2
    {
        public Int32 bValid;                        //是否有效
        public Int32 nChannelID;                    //通道号
        public Int32 nStreamID;                     //码流ID
        public tagVIDEONETCLIENT_COMPRESSION_INFO_V2 struStreamTypeV2 = new tagVIDEONETCLIENT_COMPRESSION_INFO_V2(); //码流编码参数
    }

    public class tagVIDEONETCLIENT_COMPRESSION_CFG_V2
    {
        public Int32 bValid;    //是否有效
        /// <summary>
        /// The 384 entries are created lazily, each null until a caller allocates it.
        /// </summary>
        public tagVIDEONETCLIENT_COMPRESSION_CHANNEL_V2[] struCompressChannelV2 = new tagVIDEONETCLIENT_COMPRESSION_CHANNEL_V2[384]; //压缩结构
    }

    public class tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE
    {
        public Int32 bValid;//是否有效
        public Int32 dwQuality;//压缩质量
        public Int32 dwStreamType;//码流类型
        public string cRevered = new string(new char[1024]);//保留
    }
    /// <summary>
    /// This class flags validity with nValid instead of bValid.
    /// </summary>
    public class tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE_CHANNEL
    {
        public Int32 nValid;			//是否有效
        /// <summary>
        /// Counts the used slots of the fixed ten-slot array below. A count above 10 has no slots
        /// behind it.
        /// </summary>
        public Int32 dwRealCount;	//m_struQualityAndStreamType数组大小
        public tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE[] struQualityAndStreamType = new tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE[10];	//参考GANG_COMPRESSION_QUALITY_AND_STREAM_TYPE结构体
        public string cRevered = new string(new char[1024]);//保留
    }
    public class tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE
    {
        public Int32 bValid;//是否有效，设置只下发有效通道
        /// <summary>
        /// 32 channel tables, each null until created. Each one in turn holds up to ten quality and
        /// stream-type entries.
        /// </summary>
        public tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE_CHANNEL[] struQualityAndStreamTypeTableChannel = new tagVIDEONETCLIENT_COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE_CHANNEL[32];	//表格数组;数组下标与具比如差与通道相关的信息需与通道号一一对应
        public string cRevered = new string(new char[1024]);//保留
    }

    public class tagVIDEONETCLIENT_RECORD_CTRLSTATE
    {
        public Int32 bValid;
        /// <summary>
        /// 32 unsigned record-mode values, zero-filled on construction.
        /// </summary>
        public UInt32[] uRecordMode = new UInt32[32];
    }

    public class tagVIDEONETCLIENT_RECORD_STREAM
    {
        public Int32 bValid;
        public UInt32[] uStreamIndex = new UInt32[32];		//录像控制作用的码流域，如定时只作用在主码流，则uStreamIndex = 0
    }

    /// <summary>
    /// The 32 schedule slots start null. The control-state and stream blocks are created with the
    /// schedule, and each carries its own zero-filled 32-entry array.
    /// </summary>
    public class tagVIDEONETCLIENT_RECORD_SCHED
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_SCHEDTIME[] struRecordTime = new tagVIDEONETCLIENT_SCHEDTIME[32];
        public tagVIDEONETCLIENT_RECORD_CTRLSTATE struRecordCtlState = new tagVIDEONETCLIENT_RECORD_CTRLSTATE();
        public tagVIDEONETCLIENT_RECORD_STREAM struRecordStream = new tagVIDEONETCLIENT_RECORD_STREAM();
    }

    /// <summary>
    /// A calendar time split into six Int32 fields with no range checks. Unlike most classes here
    /// it has no bValid flag. ONLINEUSER uses it for the login time.
    /// </summary>
    public class tagVIDEONETCLIENT_TIME
    {
        public Int32 nYear;
        public Int32 nMonth;
        public Int32 nDay;
        public Int32 nHour;
        public Int32 nMinute;
        public Int32 nSecond;
    }

    public class tagVIDEONETCLIENT_PTZPRO
    {
        public Int32 bValid;
        /// <summary>
        /// A 48-character NUL-filled name buffer.
        /// </summary>
        public string szPTZName = new string(new char[48]);                         //云台名称
    }

    public class tagVIDEONETCLIENT_PTZPRO_CFG
    {
        public Int32 bValid;
        /// <summary>
        /// Tells how many of the 64 protocol slots are meaningful. The slots themselves start null.
        /// </summary>
        public Int32 nPtzCount;
        public tagVIDEONETCLIENT_PTZPRO[] struPTZProtocol = new tagVIDEONETCLIENT_PTZPRO[64]; //数组下标为PTZ的类型定义给出
    }

    public class tagVIDEONETCLIENT_PTZ
    {
        public Int32 bValid;
        /// <summary>
        /// Three 128-byte arrays, zero-filled on construction, one each for presets, cruise routes
        /// and tracks.
        /// </summary>
        public byte[] bySetPreset = new byte[128];       //设置预置点
        public byte[] bySetCruise = new byte[128];       //设置巡航路线
        public byte[] bySetTrack = new byte[128];        //设置云台轨迹
    }
    public class tagZW_CAMERA_PTZ_CFG
    {
        public Int32 bValid;			//是否有效
        public Int32 dwEnable;			//PTZ是否可用
        public UInt32 dwAddress;			//PTZ对应的地址
        public UInt32 dwBandrate;			//波特率
        public UInt32 dwProtocol_index;	//协议号
        public Int32 bWatch;				//待机追踪动作是否开启
        public UInt32 dwWatchDelayBySecond;//待机完成到追踪动作开启的间隔时间，单位为秒
        /// <summary>
        /// How this number is read depends on dwPTZActionType.
        /// </summary>
        public UInt32 dwPTZActionID;		//动作号，根据dwPTZActionType解析取值
        /// <summary>
        /// A new instance defaults to the preset action type, so a fresh object describes preset
        /// number 0 until the fields are changed.
        /// </summary>
        public eZWPTZActionType dwPTZActionType = eZWPTZActionType.eZWPTZActionType_Preset;	//动作类型
        public string acReserved = new string(new char[256]); //保留字段
    }
    public class ZW_PRESET_INFO
    {
        public Int32 bValid;
        public Int32 nPresetIndex;//预置点号
        /// <summary>
        /// The token and the name are each 32-character buffers that start as NUL characters.
        /// </summary>
        public string strPresetToken = new string(new char[32]); //预置点token
        public string strPresetName = new string(new char[32]);//预置点名称
        public string cResvered = new string(new char[512]);//保留字段
    }
    public class ZW_CAMERA_PRESET_LIST
    {
        public Int32 bValid;
        public ZW_PRESET_INFO[] struPresetList = new ZW_PRESET_INFO[256];  //最大个数：128（期间）*2（老IPC） = 256
    }
    public class ZW_DVR_PTZ_PRESET_LIST
    {
        public Int32 bValid;
        /// <summary>
        /// 32 channels of 256 preset slots each, so a fully filled block holds 32 × 256 = 8192
        /// ZW_PRESET_INFO objects. None of them exist until created.
        /// </summary>
        public ZW_CAMERA_PRESET_LIST[] struPTZPresetList = new ZW_CAMERA_PRESET_LIST[32];//数组下标为通道号
    }
    /// <summary>
    /// Per-channel decoder entry: a 48-character name plus a full PTZ configuration that is created
    /// with the entry.
    /// </summary>
    public class tagVIDEONETCLIENT_DECODER_CHANNEL
    {
        public Int32 bValid;
        public string szPTZName = new string(new char[48]);                                 //云台名称
        public tagZW_CAMERA_PTZ_CFG struPTZcfg = new tagZW_CAMERA_PTZ_CFG();                         //ptz参数
    }
    /// <summary>
    /// Eighteen camera tuning values after bValid. Each is a plain Int32 with no range checks.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_ELCTRONIC_SONY
    {
        public Int32 bValid;
        public Int32 nDigitZoom;           //数字变焦
        public Int32 nLowLum;              //低照度
        public Int32 nBackLight;           //背光补偿
        public Int32 nAutoShutter;         //自动光圈
        public Int32 nWhiteBalance;        //白平衡模式
        public Int32 nRedGain;             //红
        public Int32 nBlueGain;            //蓝
        public Int32 nAcutance;            //锐化
        public Int32 nExpMode;             //曝光模式
        public Int32 nShutterSpeed;        //快门速度
        public Int32 nIrisSpeed;           //光圈速度
        public Int32 nWideDyn;             //宽动态
        public Int32 n3DFilter;            //去噪
        public Int32 nMirror;              //镜像
        public Int32 nReverse;             //翻转
        public Int32 nInputFrequency;      //频率
        public Int32 nLongRestrict;        //长曝限制
        public Int32 nNorthSet;            //北向设置
    }

    public class tagVIDEONETCLIENT_PTZ_ELCTRONIC_CHANNEL
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_PTZ_ELCTRONIC_SONY struPtzElcSony = new tagVIDEONETCLIENT_PTZ_ELCTRONIC_SONY();
    }

    /// <summary>
    /// Switching for one fan or heater. Because the fields are plain Int32, the thresholds and
    /// modes are stored without validation.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE
    {
        public Int32 bValid;
        public Int32 iWorkMode;            //工作模式：0-自动，1-手动
        public Int32 iManualSwitch;        //手动“开关”：0-关，1-开
        public Int32 iOpenThreshold;       //打开温度阈值（-50~200摄氏度）
        public Int32 iCloseThreshold;      //关闭温度阈值（-50~200摄氏度）
    }

    /// <summary>
    /// Fan and heater blocks are created with the channel. The 14 reserve device slots start null,
    /// which makes 16 device positions per channel.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_ELCTRONIC_CH_TEMPERATURE
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE struPtzFanDevice = new tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE();
        public tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE struPtzHeaterDevice = new tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE();
        public tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE[] struPtzReserveDevice = new tagVIDEONETCLIENT_PTZ_TEMPERATURE_DEVICE[14];
    }

    /// <summary>
    /// Two parallel 32-slot channel arrays. For a given channel i, struPtzElcChannel[i] and
    /// struPtzElcChTemperature[i] describe the same channel.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_ELCTRONIC
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_PTZ_ELCTRONIC_CHANNEL[] struPtzElcChannel = new tagVIDEONETCLIENT_PTZ_ELCTRONIC_CHANNEL[32];     //数组下标为通道号
        public tagVIDEONETCLIENT_PTZ_ELCTRONIC_CH_TEMPERATURE[] struPtzElcChTemperature = new tagVIDEONETCLIENT_PTZ_ELCTRONIC_CH_TEMPERATURE[32];     //数组下标为通道号
    }

    /// <summary>
    /// Four on/off style Int32 settings for one channel.
    /// </summary>
    public class tagVIDEONETCLIENT_PTZ_REPLENISH_CONTENT_1
    {
        public Int32 bValid;
        public Int32 iLowPowerConsumption;
        public Int32 iScreenWiper;
        public Int32 iNightVision;
        public Int32 iDemist;
    }

    public class tagVIDEONETCLIENT_PTZ_REPLENISH_1
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_PTZ_REPLENISH_CONTENT_1[] struContent = new tagVIDEONETCLIENT_PTZ_REPLENISH_CONTENT_1[32];
    }

    /// <summary>
    /// Top-level PTZ block. The 32 decoder slots start null. The electronic and replenish blocks
    /// are created, but their own inner arrays still start null.
    /// </summary>
    public class tagVIDEONETCLIENT_DECODER_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_DECODER_CHANNEL[] struDecoder = new tagVIDEONETCLIENT_DECODER_CHANNEL[32];//数组下标为通道号
        public tagVIDEONETCLIENT_PTZ_ELCTRONIC struPtzElc = new tagVIDEONETCLIENT_PTZ_ELCTRONIC();
        public tagVIDEONETCLIENT_PTZ_REPLENISH_1 struReplenish1 = new tagVIDEONETCLIENT_PTZ_REPLENISH_1();
    }
    /// <summary>
    /// One alarm input: its source type, a handling block and a schedule, both created with the
    /// input.
    /// </summary>
    public class tagVIDEONETCLIENT_ALARMIN_CHANNEL
    {
        public Int32 bValid;
        public Int32 nAlarmInType;                        //配置的报警输入源类型
        public tagVIDEONETCLIENT_HANDLEEXCEPTION struHandleType = new tagVIDEONETCLIENT_HANDLEEXCEPTION();
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();
    }

    public class tagVIDEONETCLIENT_ALARMOUT_CHANNEL
    {
        public Int32 bValid;
        public Int32 nAlarmOutDelay;                      //报警输出延时时间 DELAY_CLOSE/DELAY_10S/DELAY_30S/DELAY_1M/DELAY_2M/DELAY_5M/DELAY_10M
        public tagVIDEONETCLIENT_SCHEDTIME struSchedTime = new tagVIDEONETCLIENT_SCHEDTIME();
    }

    public class tagVIDEONETCLIENT_ALARM_CAPTURE_PIC
    {
        public Int32 bValid;
        public Int32 nCapPicCount;                      //抓拍数量
        public Int32 nCapPicIntervalTime;
        /// <summary>
        /// Resolution and quality are unsigned codes. Together with count and interval they
        /// describe one capture burst.
        /// </summary>
        public UInt32 dwResolution;
        public UInt32 dwPictureQuality;
    }

    /// <summary>
    /// One system exception entry, with an enable switch, a check-time setting and a handling block
    /// created with it.
    /// </summary>
    public class tagVIDEONETCLIENT_SYSTEM_EXCEPTION
    {
        public Int32 bValid;
        public Int32 bEnable;                           //使能开关
        public Int32 nCheckTime;                        //属性CHECK_TIME 0秒 30秒 1分钟 3分钟 5分钟 10分钟;用于检测磁盘一次性读写错误时间的阈值		
        public tagVIDEONETCLIENT_HANDLEEXCEPTION struHandleType = new tagVIDEONETCLIENT_HANDLEEXCEPTION();
    }
    /// <summary>
    /// The array sizes pair up: 16 alarm inputs with 16 input names, and 8 outputs with 8 output
    /// names. So struAlarmIn[i] and struAlarmInAlias_1[i] refer to the same input. All slots start
    /// null.
    /// </summary>
    public class tagVIDEONETCLIENT_ALARM_CFG
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_WORKMODE struWorkMode = new tagVIDEONETCLIENT_WORKMODE();       //工作模式
        public tagVIDEONETCLIENT_ALARM_CAPTURE_PIC struCapPic = new tagVIDEONETCLIENT_ALARM_CAPTURE_PIC();//抓拍字段，保留为了兼容旧程序
        public tagVIDEONETCLIENT_ALARMIN_CHANNEL[] struAlarmIn = new tagVIDEONETCLIENT_ALARMIN_CHANNEL[16];  //数组下标为报警输入通道号
        public tagVIDEONETCLIENT_ALARMOUT_CHANNEL[] struAlarmOut = new tagVIDEONETCLIENT_ALARMOUT_CHANNEL[8];//数组下标为报警输出通道号
        public tagVIDEONETCLIENT_SYSTEM_EXCEPTION[] struSystemException = new tagVIDEONETCLIENT_SYSTEM_EXCEPTION[8];//数组下标为异常状态号
        public tagVIDEONETCLIENT_ALIAS_CFG_1[] struAlarmInAlias_1 = new tagVIDEONETCLIENT_ALIAS_CFG_1[16];//报警输入名称,数组下标为通道id号
        public tagVIDEONETCLIENT_ALIAS_CFG_1[] struAlarmOutAlias_1 = new tagVIDEONETCLIENT_ALIAS_CFG_1[8];//报警输出名称，数组下标为通道id号
    }
    /// <summary>
    /// Snapshot capability. nResolutionCap is an unsigned bit set, and bSupportDynResolution is a
    /// 16-bit 0/1 flag.
    /// </summary>
    public class tagVIDEONETCLIENT_SNAPSHOT_PIC_CAPABILITY
    {
        public Int32 bValid;
        public UInt32 nResolutionCap;//按位表示，第0位有效，表示160*120，第几位有效查看ENUM_ZW_STREAM_FORMAT
        public ushort bSupportDynResolution;//1表示支持动态分辨率，0表示不支持
        public string cReserved = new string(new char[254]);//保留字段，用于扩充
    }
    public class tagVIDEONETCLIENT_ALARM_CFG_EX
    {
        public Int32 bValid;
        public tagVIDEONETCLIENT_SNAPSHOT_PIC_CAPABILITY struSnapshotPicCapability = new tagVIDEONETCLIENT_SNAPSHOT_PIC_CAPABILITY();//抓拍图片能力
        /// <summary>
        /// A 2048-character NUL-filled reserve.
        /// </summary>
        public string cReserved = new string(new char[2048]);//保留字段，用于扩充
    }

    public class tagVIDEONETCLIENT_VO_CFG
    {
        public Int32 bValid;
        public Int32 nScreenSaveTime;                                               //屏幕保护时间，0表示无屏保
        public Int32 nMenuAlphaValue;                                               //菜单透明度 0～100
    }

    public class tagVIDEONETCLIENT_USER_ENABLE
    {
        public Int32 bValid;
        public Int32 bEnable;      //启用或禁用该用户
    }
    /// <summary>
    /// byLimitMac holds the six octets of a MAC address. szLimitIP has 16 characters, one more than
    /// the 15 of the longest dotted IPv4 text.
    /// </summary>
    public class tagVIDEONETCLIENT_USER_INFO
    {
        public Int32 bValid;
        public string szPassword = new string(new char[64]);//用户密码
        public byte[] byLimitMac = new byte[6];//限定登录的MAC地址
        public string szLimitIP = new string(new char[16]);//限定登录的IP地址
    }
    /// <summary>
    /// Three 32-entry Int32 arrays, zero-filled at construction, so a new object grants no right
    /// bits.
    /// </summary>
    public class tagVIDEONETCLIENT_USER_RIGHT
    {
        public Int32 bValid;
        public Int32[] nLocalRight = new Int32[32];                     //本地操作权限（个数与flags数组相同）,第0位有效表示本地“PTZ”权限，1:本地“备份和回放”权限，读取 数组的第1个数据(数组大小与flags大小相关)
        public Int32[] nRemoteRight = new Int32[32];                    //远程操作权限（个数与flags数组相同）,
        public Int32[] nChannelRight = new Int32[32];           //通道（CHANNEL）权限（个数与nChannelNum相同），第几位有效表示 通道权限为： 通道有效/01，预览/32，回放/33，备份/34，dec解码/35，预览/64，回放/65，备份/66，PTZ通道控制/68
    }
    public class tagVIDEONETCLIENT_ONLINEUSER
    {
        public Int32 bValid;		//是否有效
        /// <summary>
        /// Per its comment, 0 here means a remote user. That is the reverse of what the name
        /// suggests.
        /// </summary>
        public Int32 bRemote;		//是否是远程用户，0表示远程用户
        public Int32 bConnect;		//是否建立连接，1表示连接，0表示与在线列表断开了
        public UInt32 dwUserID;	//0标识内部管理员
        public UInt32 dwProtocolID;	//协议类型枚举，域名,IP2p,SIP
        /// <summary>
        /// An IPv4 address packed into one unsigned 32-bit value.
        /// </summary>
        public UInt32 dwIPAddress;	//用户的IP地址
        public UInt32 dwBitrate;		//用户的连接带宽	//保留
        public string szUserName = new string(new char[64]);			//用户名称
        public tagVIDEONETCLIENT_TIME struLoginTime = new tagVIDEONETCLIENT_TIME();				//登陆的时间
    }
    public class tagVIDEONETCLIENT_ONLINEUSER_CFG
    {
        public Int32 bValid;
        /// <summary>
        /// Sixteen online-user slots, all null at start.
        /// </summary>
        public tagVIDEONETCLIENT_ONLINEUSER[] struOnlineUser = new tagVIDEONETCLIENT_ONLINEUSER[16];
    }

    public class tagVIDEONETCLIENT_WHITEIP_ENABLE
    {
        public Int32 bValid;
        public Int32 bEnable;
    }

    /// <summary>
    /// One white-list address stored as an unsigned 32-bit value. USER_CFG holds ten of these
    /// alongside a separate enable block.
    /// </summary>
    public class VIDEONETCLIENT_WHITEIP
    {
        public Int32 bValid;
        public UInt32 dwWhiteIP;
    }

    // 黑名单开关
    public class VIDEONETCLIENT_BLACKIP_ENABLE
    {
        /// <summary>
        /// The black list uses the same pattern as the white list: one enable block plus ten
        /// address slots.
        /// </summary>
        public Int32 bValid;
        public Int32 bEnable;
    }

    public class VIDEONETCLIENT_BLACKIP
    {
        public Int32 bValid;
        public UInt32 dwBlackIP;
    }

    /// <summary>
    /// This wrapper has no bValid of its own. Its ten address slots start null, while the enable
    /// block is created with it.
    /// </summary>
    public class VIDEONETCLIENT_BLACKIP_LIST
    {
        public VIDEONETCLIENT_BLACKIP[] struBlackIP = new VIDEONETCLIENT_BLACKIP[10];
        public VIDEONETCLIENT_BLACKIP_ENABLE struBlackIPEnable = new VIDEONETCLIENT_BLACKIP_ENABLE();
    }

    /// <summary>
    /// Ten unsigned 32-bit masks. There is an overall mask for local and for remote operations, and
    /// each side also has masks for preview, playback, PTZ and manual recording control.
    /// </summary>
    public class tagZW_AUTHORITY
    {
        public Int32 bValid;//是否有效
        public UInt32 dwLocalAuthorityMask;//本地操作权限掩码
        public UInt32 dwRemoteAuthorityMask;//远程操作权限掩码
        public UInt32 dwLocalPreviewMask;//本地预览权限掩码
        public UInt32 dwLocalPlaybackMask;//本地回放权限掩码
        public UInt32 dwLocalPTZMask;//本地云台权限掩码
        public UInt32 dwLocalManualControlMask;//本地录像手控权限掩码
        public UInt32 dwRemotePreviewMask;//远程预览权限掩码
        public UInt32 dwRemotePlaybackMask;//远程回放权限掩码
        public UInt32 dwRemotePTZMask;//远程云台权限掩码
        public UInt32 dwRemoteManualControlMask;//远程录像手控权限掩码
    }
    //用户基本信息
    public class tagZW_USER_BASIC_CFG
    {
        /// <summary>
        /// Basic record for one user, including name and password buffers of 64 characters each,
        /// plus an authority block created with it.
        /// </summary>
        public Int32 bValid; 				//是否有效
        public UInt32 bBindMAC; 			//绑定标志位（ 0：未绑定  1：绑定 ） 
        public string szUserName = new string(new char[64]); 		//用户名
        public string szUserPassword = new string(new char[64]);	//用户密码
        /// <summary>
        /// A new instance defaults to the administrator level, so a record filled in for any other
        /// level must set this field explicitly.
        /// </summary>
        public eZWUserLevel level = eZWUserLevel.eZWUserLevel_Administrator;															//用户权限等级
        public string szBindMAC = new string(new char[18]); 		//绑定的指定IP 范围 0.0.0.0～ 255.255.255.255
        public tagZW_AUTHORITY  struAuthority = new tagZW_AUTHORITY();
        /// <summary>
        /// Sixteen reserved unsigned values, zero-filled.
        /// </summary>
        public UInt32[] dwReserved = new UInt32[16]; 		//保留字段
    }

    /// <summary>
    /// Sixteen user slots, indexed by user ID and null at start. The online-user block is created,
    /// but its 16 inner slots are null. The ten white-list slots also start null.
    /// </summary>
    public class tagVIDEONETCLIENT_USER_CFG
    {
        public Int32 bValid;
        public tagZW_USER_BASIC_CFG[]	struUserBasic = new tagZW_USER_BASIC_CFG[16];//数组下标为用户ID
        public tagVIDEONETCLIENT_ONLINEUSER_CFG struUserOnline = new tagVIDEONETCLIENT_ONLINEUSER_CFG();
        public VIDEONETCLIENT_WHITEIP[] struWhiteIP = new VIDEONETCLIENT_WHITEIP[10];
        public tagVIDEONETCLIENT_WHITEIP_ENABLE struWhiteIPEnable = new tagVIDEONETCLIENT_WHITEIP_ENABLE();
    };
    #endregion 结构体定义

}
