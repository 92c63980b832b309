/*
 * Defines the fixed layouts and numeric codes for a peer-to-peer video device session, marshaled
 * between managed and native memory. Each struct uses sequential layout with 4-byte packing, so
 * field order, field types and every SizeConst set the byte offsets native code sees. Reordering
 * or resizing any field moves every field after it. ZWP2P_QUALITY embeds the video and audio
 * quality structs by value, so their sizes add into its own. The enums fix explicit or implicitly
 * sequential numbers for commands, codecs, frame kinds, alarms, logs, PTZ actions and SDK
 * settings, and several hold alias members that share one value.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    /// <summary>
    /// No CharSet is given, so the StructLayout default of Ansi applies and SizeConst counts bytes.
    /// Five UInt32 fields take 20 bytes, then the 256-byte inline text block follows, for 276 bytes
    /// in all. Every field lands on a 4-byte boundary, so no padding is added.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZWP2P_AUDIO_QUALITY
    {
        public UInt32 uiValid;
        /// <summary>
        /// Stored as UInt32, while ZWP2P_CODECID has an int underlying type, so values cross
        /// between them only through an explicit cast. For example,
        /// (UInt32)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H264 gives 78.
        /// </summary>
        public UInt32 uiCodecID;
        public UInt32 uiFreq;
        public UInt32 uiSample;
        public UInt32 uiSampleChannelCount;
        /// <summary>
        /// ByValTStr keeps the string inline as a fixed 256-byte block rather than a pointer. When
        /// marshaled to native memory, a longer string is cut so it fits with a terminating null.
        /// When read back, the text stops at the first null in the block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cReserve;
    };

    /// <summary>
    /// Nine UInt32 fields (36 bytes) followed by the 256-byte text block give a 292-byte native
    /// layout, with the declaration order as the offset order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZWP2P_CODEC_CFG
    {
        public UInt32 uiValid;
        public UInt32 uiCodecID;
        public UInt32 uiIsOnlyVideo;
        public UInt32 uiResolutionWidth;
        public UInt32 uiResolutionHeight;
        public UInt32 uiFrameRate;
        /// <summary>
        /// Only the names tie this field to the VBR-quality and CBR-bitrate fields after it.
        /// Nothing in the struct stops both from being set.
        /// </summary>
        public UInt32 uiBitrateType;
        public UInt32 uiPictureQualityWhenVBR;
        public UInt32 uiBitrateWhenCBR;
        /// <summary>
        /// Spelled cReserv here but cReserve in the quality structs, so code that copies fields by
        /// name has to match each spelling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cReserv;
    };


    /// <summary>
    /// Eleven UInt32 fields and no text make a 44-byte block, so the character set has no effect on
    /// its layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZWP2P_DEVICE_CAP
    {
        public UInt32 uiValid;
        /// <summary>
        /// The uiIsSupport fields are UInt32 rather than bool, so each marshals as a full 4-byte
        /// integer. Testing them against zero also covers nonzero values other than 1.
        /// </summary>
        public UInt32 uiIsSupportSD;
        public UInt32 uiIsSupportHdd;
        public UInt32 uiIsSupportWifi;
        public UInt32 uiIsSupportAudio;
        public UInt32 uiIsSupportTwowayaudio;
        public UInt32 uiIsSupportPtz;
        /// <summary>
        /// Named as counts, unlike the yes/no support fields around them, so values above 1 are in
        /// range.
        /// </summary>
        public UInt32 uiAlarmInCount;
        public UInt32 uiAlarmOutCount;
        public UInt32 uiIsSupportMaskForRealStream;
        public UInt32 uiIsSupportAlarmPush;
    };

    /// <summary>
    /// CharSet.Ansi makes each SizeConst a byte count. Offsets are uiValid 0, cModel 4, cVendor 36,
    /// cSerial 292, cVersion 356, cLimit 388, uiDevType 420, uiChannelCount 424, cDeviceMac 428,
    /// cReserve1 446, device_class_name 448, nIsCustom 456, cCustomVersion 460 and cReserve 492,
    /// for 684 bytes total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack =4)]
    public struct ZWP2P_DEVICE_INFO
    {
        public UInt32 uiValid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cModel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cVendor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cSerial;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cLimit;
        public UInt32 uiDevType;
        public UInt32 uiChannelCount;
        /// <summary>
        /// Holds at most 17 characters before the terminating null that ByValTStr writes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string cDeviceMac;
        /// <summary>
        /// These 2 bytes end the MAC block at offset 448, a multiple of 4. Without them,
        /// device_class_name would start at 446 and 2 padding bytes would appear before nIsCustom,
        /// so the class name would no longer match its native offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string cReserve1;
        /// <summary>
        /// Only 8 bytes, so a class name longer than 7 characters is truncated when the struct goes
        /// to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string device_class_name;
        /// <summary>
        /// Lands at 456 with no padding only because the text blocks before it add up to a multiple
        /// of 4.
        /// </summary>
        public UInt32 nIsCustom;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cCustomVersion;
        /// <summary>
        /// The trailing 192-byte reserve brings the total to 684 bytes. Changing its size alters
        /// the struct size without moving any earlier field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 192)]
        public string cReserve;
    };

    /// <summary>
    /// Its three values, 1, 2 and 8, equal eFrameIFrames, eFramePFrames and eFrameAudioFrames in
    /// eFrameType, so a cast between the two enums maps these same-named frame kinds. No other
    /// eFrameType value has a member here.
    /// </summary>
    public enum ZWP2P_FRAMETYPE
    {
        eZWP2P_FRAMETYPE_I = 1,            //I帧
        eZWP2P_FRAMETYPE_P = 2,            //P帧
        eZWP2P_FRAMETYPE_AUDIO = 8,            //音频帧
    };

    /// <summary>
    /// The video and audio quality structs are embedded by value, not by pointer, so this struct is
    /// 4 + 4 + 268 + 276 = 552 bytes. Any size change in either nested struct shifts cAudioQuality
    /// or the total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZWP2P_QUALITY
    {
        public UInt32 uiValid;
        public UInt32 uiChannel;
        /// <summary>
        /// Starts at offset 8. Its size, 268, is a multiple of 4, so cAudioQuality follows at
        /// offset 276 with no padding.
        /// </summary>
        public ZWP2P_VIDEO_QUALITY cVideoQuality;
        public ZWP2P_AUDIO_QUALITY cAudioQuality;
    };

    /// <summary>
    /// Three UInt32 fields and the 256-byte text block make 268 bytes. It can be declared after
    /// ZWP2P_QUALITY, which embeds it, because C# type declaration order does not matter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ZWP2P_VIDEO_QUALITY
    {
        public UInt32 uiValid;
        public UInt32 uiCodecID;
        public UInt32 uiQuality;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cReserve;
    };


    /// <summary>
    /// Only the first member has an explicit value, and the rest count up by one, so ALERT_PIR is
    /// 17. Inserting or reordering a member renumbers every member after it.
    /// </summary>
    public enum eAlertType
    {
        ALERT_ALARMIN = 0,               //本地告警输入
        ALERT_MOTION,                    //移动侦测
        ALERT_ENCODEERROR,               //编码错误
        ALERT_DISKERROR,                 //磁盘错误
        ALERT_DISKFULL,                  //磁盘满
        ALERT_IPCONFLICT,                //IP冲突
        ALERT_ILLEGEACCESS,              //非法访问
        ALERT_RETICLEDISCONNECT,         //网络连接断开
        ALERT_VIDEOLOST,                 //视频丢失
        ALERT_VIDEOEXCEPTION,            //视频异常
        ALERT_DISKGROUP_ERROR,           //磁盘组异常
        ALERT_IMODE,                     //IMode告警
        ALERT_IPCHANGED,                 //IP改变
        ALERT_REMOTE_ALARMIN,            //远程告警输入
        ALERT_HUMANSHAPE,                 //人形
        ALERT_FACEDETECT,                //人脸检测
        ALERT_FACERECO,                  //人脸识别
        ALERT_PIR
    };

    /// <summary>
    /// Microphone is 0, and the second member, spelled eAduioInInterface_LineIn, takes the implicit
    /// value 1.
    /// </summary>
    public enum eAudioInInterface
    {
        eAudioInInterface_Microphone = 0,        //本地MIC
        eAduioInInterface_LineIn,                //本地LINEIN     
    };

    /// <summary>
    /// The six real attributes run 1 to 6 between the Begin (0) and End (7) markers, so a check
    /// Begin &lt; value &lt; End accepts exactly those six.
    /// </summary>
    public enum eClientSDKAttributeType
    {
        eClientSDKAttributeTypeBegin = 0,                    //C#层消息调用类型开始值；
        eAttributeConnectTimeOut,                            //网络连接超时时间
        eAttributeCommandTimeOut,                            //数据命令超时时间
        eAttributeMediaTimeOut,                              //数据传输超时时间
        eAttributeProbeTimeOut,                              //网络侦测超时时间
        eAttributeSendFileBufferSize,                        //网络传输文件包发送大小；
        eAttributeDisonnectTimeOut,                          //设备主动断开连接超时时间，0=设备主动断开无超时；
        eClientSDKAttributeTypeEnd,                          //C#层消息调用类型结束值；
        /// <summary>
        /// The members from here on are aliases. eConnectTimeout and
        /// eClientSDK_Attribute_UserLoginTimeout are 1, eSendDataTimeout is 2, eReceiveDataTimeout
        /// and eClientSDK_Attribute_StreamHalfConnectLostTime are 3, and
        /// eClientSDK_Attribute_StreamConnectedLostTime is 6. Equal values cannot be told apart at
        /// run time, and ToString may print any of the names sharing a value.
        /// </summary>
        eConnectTimeout = eAttributeConnectTimeOut,
        eSendDataTimeout = eAttributeCommandTimeOut,
        eReceiveDataTimeout = eAttributeMediaTimeOut,
        /// <summary>
        /// End + 1 gives 8, the only value outside the Begin..End window, so a Begin/End range
        /// check rejects it.
        /// </summary>
        eConnectRetryTimes = eClientSDKAttributeTypeEnd + 1,
        eClientSDK_Attribute_UserLoginTimeout = eAttributeConnectTimeOut,
        eClientSDK_Attribute_StreamHalfConnectLostTime = eAttributeMediaTimeOut,
        eClientSDK_Attribute_StreamConnectedLostTime = eAttributeDisonnectTimeOut,
    };

    /// <summary>
    /// Week is 0, so a zero-initialized field of this type means the week-based format.
    /// </summary>
    public enum eDSTTimeFormat
    {
        eDSTTimeFormat_Week = 0,     //按周设置夏令时；

        eDSTTimeFormat_Date = 1,     //按日期设置夏令时；
    };


    /// <summary>
    /// Packet kinds are 1 to 10, and End is 11, one past eFileAliveKeep, so a value v is a packet
    /// kind when 0 &lt; v &lt; 11.
    /// </summary>
    public enum eDataPacketType
    {    
	    eDataTypeBegin      = 0,    //数据包类型开始值；

	    eDataRequest        = 1,    //请求发送数据包；

	    eDataPacket         = 2,    //数据包；

	    eDataReply          = 3,    //应答数据包

	    eDataFinished       = 4,    //结束数据包；

        eDataCanceled       = 5,    //中途撤销数据包；

	    eDataError          = 6,    //错误数据包；

	    eWriteError         = 7,    //写入错误数据包；

	    eFlashFull          = 8,    //写满数据包；

	    eFileCheckError     = 9,    //文件校验错误包；

        eFileAliveKeep = 10,   //长连接保活数据包

	    eDataTypeEnd        = 11,   //数据包类型结束值；
    };


    /// <summary>
    /// Five effect kinds are numbered 1 to 5 between markers 0 and 6, so a default (zero) value is
    /// the Begin marker, not a real effect.
    /// </summary>
    public enum eDecodeEffectType
    {   
	    eDecodeEffectTypeBegin = 0,     //解码参数特效设置类型开始；

	    eBrightValue	       = 1,     //亮度；

	    eContrastValue	       = 2,     //对比度；

	    eSaturationValue       = 3,     //饱和度；

	    eHueValue	           = 4,     //色度；
	
	    eQualityValue	       = 5,     //图片质量；

	    eDecodeEffectTypeEnd   = 6,     //解码参数特效设置类型结束；
    };   


    /// <summary>
    /// Real modes are 1 to 3, inside markers 0 and 4.
    /// </summary>
    public enum eDecodeMode
    {   
	    eDecodeModeBegin = 0,       //解码类型开始
	    eSoftDecode      = 1,       //软解码

	    eHardDecode      = 2,       //硬解码

	    eMatrixDecode    = 3,       //矩阵解码

	    eDecodeModeEnd   = 4, 
        /// <summary>
        /// Three aliases follow. eDecHardEx equals eHardDecode (2), and
        /// eDecodeMode_AddNonReferenceFrame and ALL_FRAME_MODE both equal eSoftDecode (1), so
        /// passing either alias is the same as passing eSoftDecode.
        /// </summary>
        eDecHardEx = eHardDecode,
        eDecodeMode_AddNonReferenceFrame = eSoftDecode,
        ALL_FRAME_MODE = eSoftDecode,
    };

    /// <summary>
    /// There are no range markers, and 0 is a real setting (All), so a zero-initialized value
    /// selects it.
    /// </summary>
    public enum eDecodeModeSetting
    {
	    eDecodeModeSettingAll    = 0,     //该功能设置支持随机设置解码模式；

	    eDecodeModeSettingSoft   = 1,     //该功能设置仅仅用于软解通道数的设置；

	    eDecodeModeSettingMatrix = 2,     //该功能设置仅仅用于矩阵解的设置；
    };

    public enum eDecodeShowMode
    {
	    eDecodeShowModeBegin = 0,     //显示模式开始；

	    eNormalMode          = 1,     //正常显示；
	    eOverlayMode         = 2,     //叠加显示；
  
        eDecodeShowModeEnd   = 3,     //显示模式结束；
        /// <summary>
        /// eStretchShowMode, eDecodeShowMode_Fill and MODE_DECODER_SKIP_AUDIO_ONLY are all 1, like
        /// eNormalMode. Because duplicate case labels do not compile, a switch can use only one of
        /// these four names as a case.
        /// </summary>
        eStretchShowMode = eNormalMode,
        eDecodeShowMode_Fill = eNormalMode,
        MODE_DECODER_SKIP_AUDIO_ONLY = eNormalMode,
    }; 


    /// <summary>
    /// The three states, 1 to 3, sit between markers 0 and 4.
    /// </summary>
    public enum eDecoderChannelStatus
    {
        eDecoderChannelStatusBegin    = 0,      //解码器通道状态开始；

        eDecoderChannelStatusOpen     = 1,      //解码通道开始解码

        eDecoderChannelStatusClose    = 2,      //解码通道停止解码

        eDecoderChannelStatusContinue = 3,      //解码通道解码中

        eDecoderChannelStatusEnd      = 4,      //解码器通道状态结束；
    };  


    /// <summary>
    /// Starts at 0 with no markers, so the zero value is a real capability,
    /// eCapabilityLocalNetwork.
    /// </summary>
    public enum eDeviceCapability
    {   
	    eCapabilityLocalNetwork    = 0,

	    eCapabilityWirelessNetwork = 1,

	    eCapabilityDHCP            = 2,
    };    


    /// <summary>
    /// Only 1 and 2 are actions, while 0 and 3 mark the range.
    /// </summary>
    public enum eDeviceChannelControl
    {
	    eDeviceChannelControlBegin = 0,      //设备通道控制开始；

	    eDeviceChannelControlShowLogo = 1,   //显示远程图标；

	    eDeviceChannelControlHideLogo = 2,   //隐藏远程图标；	

    	 eDeviceChannelControlEnd = 3,      //设备通道控制结束；
    };


    /// <summary>
    /// Values 1 to 3 match VIDEONETCLIENT_PROTOCOL_TYPE_ADAPTRER, _CLASSIC and _NEWBORN in
    /// eIPProtocolType, but the two enums are separate types, so a value moves between them only by
    /// cast. Here 4 is the End marker, while eIPProtocolType gives 4 to 8 real names.
    /// </summary>
    public enum eDeviceProtocolType
    {
	    eDeviceProtocolTypeBegin      = 0,    //设备类型协议开始；

	    eDeviceProtocolTypeAdapter    = 1,    // 老版协议

	    eDeviceProtocolTypeClassics   = 2,    //经典版协议
	
	    eDeviceProtocolTypeNewborn    = 3,    //新生代协议；

	    eDeviceProtocolTypeEnd        = 4,    //设备类型协议结束；
    };


    /// <summary>
    /// Nine operations, 1 to 9, lie between Begin 0 and End 10.
    /// </summary>
    public enum eDiskGroupOperation
    {
	    eDiskGroupOperationBegin  = 0,   //磁盘组操作开始值；

	    eUnMountDisk              = 1,   //拔掉磁盘；

	    eCreateNewPartition       = 2,   //建立新分区；

	    eDeletePartition          = 3,   //删除分区；

	    eFormatPartition          = 4,   //格式化分区；

	    eDiskGroupKeepTime        = 5,   //磁盘组保留时间；

	    eDiskGroupBindChannel     = 6,   //磁盘组绑定通道。

	    eDiskGroupAddPartition    = 7,   //往磁盘组增加分区，使磁盘组可用；

	    eDiskGroupDelPartition    = 8,   //从磁盘组中移除分区，使磁盘组不可用；

	    eInitializeDisk           = 9,   //初始化磁盘数据结构

	    eDiskGroupOperationEnd    = 10,  //磁盘组操作结束值；
    };


    /// <summary>
    /// Four recording kinds, 1 to 4, lie inside markers 0 and 5.
    /// </summary>
    public enum eDiskGroupType
    {
	    eDiskGroupTypeBegin	    = 0,   //磁盘组开始值；

	    eDiskGroupNormal      =1,      //普通录像

	    eDiskGroupAlarm       =2,      //报警录像

	    eDiskGroupRedundance  =3,      //冗余录像

	    eDiskGroupBackup      =4,      //备份录像

	    eDiskGroupTypeEnd     =5,      //磁盘组结束值；
    };


    /// <summary>
    /// Two states, 1 and 2, lie between markers 0 and 3.
    /// </summary>
    public enum eDisplayControlStatus
    {
	    eDisplayControlStatusBegin	  = 0,      //显示控制状态开始；

	    eDisplayControlStatusEnlarge  = 1,      //显示大窗口；

	    eDisplayControlStatusRenew    = 2,      //恢复显示；

	    eDisplayControlStatusEnd      = 3,      //显示控制状态结束；
    };


    public enum eDrawFuncMode
    {
	    eDrawFuncModeBegin	  = 0,      //绘制函数模式开始；

	    eAutoSizeByShowWnd    = 1,      //根据显示窗口自动调整

	    eFixedPosition        = 2,      //固定位置

	    eDrawFuncModeEnd      = 3,      //绘制函数模式结束；
        /// <summary>
        /// NoDrawFunc and NONE both equal the Begin marker 0, so here the zero value also carries
        /// names for no drawing. eDrawFuncMode_AI_OSD equals eAutoSizeByShowWnd (1).
        /// </summary>
        NoDrawFunc = eDrawFuncModeBegin,
        NONE = eDrawFuncModeBegin,
        eDrawFuncMode_AI_OSD = eAutoSizeByShowWnd,
    };


    /// <summary>
    /// Zero selects the record-or-backup mode, so a default value means that mode.
    /// </summary>
    public enum eESTATWorkMode
    {
	    eESTATWorkMode_RecordOrBackup = 0,    //用于录像和备份的时候提取快速索引；
          
        eESTATWorkMode_Snapshot       = 1,    //用于截图的时候提取关键帧；
    };

    /// <summary>
    /// Hex literals split the values into two bands: 0x00 to 0x03 (0 to 3) for detection and
    /// recognition, and 0x64 to 0x68 (100 to 104) for gate-opening events. No member uses 4 to 99.
    /// </summary>
    public enum eEventAIType
    {
        EVENT_AI_PEOPLE_DETECT  = 0x00,  // 人体检测
        EVENT_AI_FACE_DETECT_LITE  = 0x01,  // 人脸检测 精简版
        EVENT_AI_FACE_DETECT  = 0x02,  // 人脸检测
        EVENT_AI_FACE_RECOGNITION  = 0x03,  // 人脸识别

        EVENT_GATE_FACERECOGNITION_OPEN = 0x64,  // 人脸开门
        EVENT_GATE_KEYBOARD_OPEN = 0x65,         // 键盘开门
        EVENT_GATE_CARD_OPEN     = 0x66,         // 卡开门
        EVENT_GATE_BUTTON_OPEN   = 0x67,         // 按键开门
        EVENT_GATE_REMOTE_OPEN   = 0x68,         // 远程开门
    }; 


    /// <summary>
    /// Unlock is 0 and lock is 1, so a zero-initialized code means unlock.
    /// </summary>
    public enum eFileLockOperationCode
    {
	    eUnlockFile    = 0,    //解锁指定的录像文件；

	    eLockFile      = 1,    //锁定指定的录像文件；
    };


    /// <summary>
    /// Three query kinds, 1 to 3, lie between markers 0 and 4.
    /// </summary>
    public enum eFileQueryType
    {
	    eFileTypeBegin      = 0,     //文件类型开始值；

	    eUpgrade            = 1,     //查询升级包；

	    eImage              = 2,     //查询图片；

	    ePtzProtocolFile    = 3,     //查询PTZ解码库文件；

	    eFileTypeEnd        = 4,     //文件类型结束值；
    };

    /// <summary>
    /// The end marker is spelled eFileTransferControlend, with a lower-case e, and is 3.
    /// </summary>
    public enum eFileTransferControl
    {
	    eFileTransferControlBegin    = 0,     //文件传输控制类型开始值；

	    eFileTransferStart           = 1,     //开始传输；

	    eFileTransferStop            = 2,     //中途停止；

	    eFileTransferControlend      = 3,     //文件传输控制类型结束值；
    };

    /// <summary>
    /// Values jump from 3 to 10, so a range check of 0 to 3 misses the region and tripwire kinds.
    /// No member uses 4 to 9.
    /// </summary>
    public enum eFragmentType
    {
	    eFragmentPeopleDetect      = 0,      //人体检测，分块数据的结构体就是PeopleDetectItem  
    	eFragmentFaceDetect        = 1,      //人脸检测，分块数据的结构体就是FaceDetectItem   
    	eFragmentFaceRecognition   = 2,      //人脸识别，分块数据的结构体就是FaceRecoItem       
	    eFragmentMotionTrack       = 3,      //运动跟踪，分块数据的结构体就是MotionTrackItem      
        eFragmentDetectRegion      = 10,     //区域入侵，分块数据的结构体就是detection_data_v2      
        eFragmentTraversePlane     = 11,     //单绊线，分块数据的结构体就是tripwire_data_v2    
    };


    /// <summary>
    /// The enum has no [Flags], and not every member is a single bit: 0x11 is 0x10 | 0x01, 0x41 is
    /// 0x40 | 0x01, 0x90 is 0x80 | 0x10, 0xC0 is 0x80 | 0x40, and 0x86 is 0x80 | 0x04 | 0x02. So a
    /// test like (type &amp; eFrameIFrames) != 0 is also true for eFramePktSQCIFIFrames; compare
    /// whole values instead.
    /// </summary>
    public enum eFrameType
    {
	    eFrameError = 0x00,     //错误帧类型；

	    //以下是音视频帧类型：

	    eFrameIFrames = 0x01,	//I帧，以块为单位的关键帧

	    eFramePFrames = 0x02,	//P帧，以块为单位的预测帧：有关键帧以块为单位，那必然有P帧以块为单位

	    /// <summary>
	    /// 0x20 here and 0x200 further down are listed out of numeric order, so declaration order
	    /// is not value order.
	    /// </summary>
	    eFrameBPFrames = 0x20,	//BP帧，以块为单位的双向补偿差值帧

	    eFrameBBPFrames = 0x04,	//BBP帧，以整幅为单位的双向补偿帧，I帧BBP帧、P帧BBP帧、BBP帧BBP帧组成双帧段，见于CIF格式的视频码流，MPEG格式的视频码流，

	    eFrameAudioFrames = 0x08,	//音频帧

	    eFrameQCIFIFrames = 0x10,	// QCIF格式的I帧，I帧小尺寸的关键帧，以I帧为单帧段组成双帧段，见于sub-CIF格式的视频码流

	    eFramePktSQCIFIFrames = 0x11,	// 用于iso c 的QCIF格式的I帧，I帧小尺寸的关键帧，以I帧为单帧段组成双帧段，见于sub-CIF格式的视频码流

	    eFrameQCIFPFrames = 0x40,	//QCIF格式的P帧，见于sub-CIF格式的视频码流

	    eFramePktSQCIFPFrames = 0x41,	// 用于iso c 的QCIF格式的P帧，见于sub-CIF格式的视频码流

	    eFrameAIFrames = 0x86,	//未知

	    eFrameBIFrames = 0x90,	//B帧，二期码流独有，以块为单位的双向预测帧

	    eFrameBBIFrames = 0xC0,	//BBI帧，二期码流独有，以整幅为单位的双向预测帧

	    /// <summary>
	    /// 0x80, 0x81 and 0x82 share the 0x80 bit with eFrameAIFrames, eFrameBIFrames and
	    /// eFrameBBIFrames, so a test of that bit alone matches all six.
	    /// </summary>
	    eFrameSysHeader = 0x80,	//非声卡录像的码流索引信息头，主码流音视频索引信息头, MPEG4-ASP

	    eFramePktSysHeaderAux = 0x81,	//非声卡录像的码流索引信息头，辅码流命令返回的报头, MPEG4-ASP

	    eFramePktSysHeaderHDAux = 0x82,	//非声卡录像的码流索引信息头，辅码流录像的报头, MPEG4-ASP

	    eFrameSFrames = 0x200,	//未知

	    /// <summary>
	    /// From 0x100 up, each value is a single higher bit (0x100, 0x200, 0x400, 0x800, 0x1000),
	    /// and none overlaps the lower members.
	    /// </summary>
	    eFrameDspStatus = 0x100,	//未知

	    eFrameAimDetection = 0x400,	//非声卡录像的码流索引信息头, 开启人脸检测的时候使用

	    eFrameOrigImage = 0x800,	//未知

	    eFrameMotionDetection = 0x1000,	//非声卡录像的码流索引信息头，动态侦测（到达流头）
    };


    /// <summary>
    /// eHistoryLogMajorAll sits at 9 and eHistoryLogAIGate at 10, so the real major types are 1 to
    /// 8 and 10. They do not form one run up to End 11.
    /// </summary>
    public enum eHistoryLogMajorType
    {   
	    eHistoryLogMajorTypeBegin = 0,   //历史日志主类型开始值；

	    eHistoryLogSysOperation   = 1,   //系统操作日志主类型值；

	    eHistoryLogSysSetting     = 2,   //系统设置日志类型值；

	    eHistoryLogRecord	      = 3,   //本地录像日志类型值；

	    eHistoryLogUserManage	  = 4,   //用户管理日志类型值；

	    eHistoryLogAlarm	      = 5,   //报警日志类型值；

	    eHistoryLogException	  = 6,   //异常事件日志类型值；

	    eHistoryLogStorage	      = 7,   //存储管理类型值；

	    eHistoryLogNetWork	      = 8,   //网络日志类型值；

        eHistoryLogMajorAll       = 9,   //所有日志类型

        eHistoryLogAIGate         = 10,  //AI门禁日志类型

	    eHistoryLogMajorTypeEnd   = 11,   //历史日志主类型结束值；
    };

    /// <summary>
    /// Minor codes are grouped by hundreds, each group led by its All member. For the 0 to 700
    /// groups, the hundreds digit plus one gives the matching major value; for example, 401 gives 4
    /// + 1 = 5, eHistoryLogAlarm. The 800 group belongs with eHistoryLogAIGate at 10, because 9 is
    /// eHistoryLogMajorAll.
    /// </summary>
    public enum eHistoryLogMinorType
    {	
	    eHistoryLogSysOpAll	               = 0,       //搜索所有系统操作类型；

	    eHistoryLogSysOpUpdate             = 1,       //系统升级类型；

	    eHistoryLogSysOpPTZControl         = 2,       //云台控制类型；

	    eHistoryLogSysOpIllShutdown        = 3,       //强制关机类型；

	    eHistoryLogSysOpPowerOff           = 4,       //正常关机类型；

	    eHistoryLogSysOpPowerOn            = 5,       //开机操作类型；

	    eHistoryLogSysOpRemoteReset        = 6,       //远程重启类型；

	    eHistoryLogSysOpClearAlarm		   = 7,       //清除警号类型；

	    eHistoryLogLocalPlayback	       = 8,       //本地回放类型；

	    eHistoryLogLocalBackup			   =9,        //本地备份类型；

	    eHistoryLogRemotePlaybackAndBackup =10,       //远程回放记录备份操作类型；

	    eHistoryLogSysSetAll			   =100,      //搜索所有系统设置类型；

	    eHistoryLogSysSetTimeSetting	   =101,      //时间设置类型；

	    eHistoryLogSysSetCommonSetting	   =102,      //常规设置类型；

	    eHistoryLogSysSetCodecSetting	   =103,      //编码设置类型；

	    eHistoryLogSysSetNetSetting		   =104,      //网络设置类型；

	    eHistoryLogSysSetServerSetting	   =105,      //服务器设置类型；

	    eHistoryLogSysSetMotionSetting	   =106,      //移动侦测设置类型；

	    eHistoryLogSysSetPTZSetting		   =107,      //云台设置类型；

	    eHistoryLogSysSetDefaultSetting	   =108,      //默认设置类型；

	    eHistoryLogSysSetDisplayDeviceSetting   =109,     //显示设备设置类型；

	    eHistoryLogSysSetDisplayModeSetting     =110,     //显示模式设置类型；

	    eHistoryLogSysSetPictureSetting         =111,     //图片设置类型；

	    eHistoryLogSysSetMaintainSetting        =112,     //维护设置类型；

	    eHistoryLogSysSetAlarmOutSetting        =113,     //告警输出设置类型；

	    eHistoryLogSysSetAlarmInSetting         =114,     //告警输入设置类型；

	    eHistoryLogSysSetCustomizeFunction	    =115,     //操作定制类参数

	    eHistoryLogSysSetImportPTZProtocol      =116,     //PTZ协议上传

	    eHistoryLogSysSetExportPTZProtocol      =117,     //PTZ协议导出

	    eHistoryLogSysSetImportSettings         =118,     //参数导入

	    eHistoryLogSysSetExportSettings         =119,     //参数导出

	    eHistoryLogSysSetExceptionSetting       =120,     //异常发现设置类型；

        /// <summary>
        /// Follows 120 directly, so 121 has no member.
        /// </summary>
        eHistoryLogSysSetIpConflick             =122,     //IP冲突

	    eHistoryLogRecordAll					=200,     //录像记录所有类型

	    eHistoryLogRecordStartManual			=201,     //手动开启录像

	    eHistoryLogRecordStartAuto				=202,     //自动开启录像

	    eHistoryLogRecordStop					=203,     //录像停止

	    eHistoryLogUserAll						=300,     //用户管理所有类型

	    eHistoryLogUserAdd						=301,     //用户添加

	    eHistoryLogUserDelete			        =302,     //用户删除

	    eHistoryLogUserEdit				        =303,     //用户修改

	    eHistoryLogUserLogin				    =304,     //用户登录

	    eHistoryLogUserLogout					=305,     //用户注销

	    eHistoryLogAlarmAll						=400,     //报警日志所有类型

	    eHistoryLogAlarmMotionStart	            =401,     //动态侦测报警

	    eHistoryLogAlarmMotionStop		        =402,     //动态侦测报警恢复

	    eHistoryLogAlarmInputAlarm				=403,     //本地告警输入

        eHistoryLogExceptionAll				=500,     //异常事件日志所有类型

	    eHistoryLogExceptionIpConflict		=501,     //IP地址冲突

	    eHistoryLogExceptionHardDiskFull	=502,     //硬盘满

	    eHistoryLogExceptionHardDiskError	=503,     //硬盘错误

	    eHistoryLogExceptionIllegalAccess	=504,     //非法访问

	    eHistoryLogExceptionSignalLost		=505,     //视频丢失

	    eHistoryLogExceptionSignalRecover	=506,     //视频恢复

	    eHistoryLogExceptionNetDisconnect	=507,     //断网

	    eHistoryLogStorageAll				=600,     //所有存储管理记录

	    eHistoryLogStorageFormatPartition	=601,     //格式化分区

	    eHistoryLogStorageAddPartition		=602,     //创建分区

	    eHistoryLogStorageRemovePartition	=603,     //删除分区

	    eHistoryLogStorageUnmountDisk		=604,     //磁盘拔出

	    eHistoryLogStorageDiskGroupOperation   =605,     //磁盘组的操作

	    eHistoryLogNetworkAll				=700,     //所有网络日志

	    eHistoryLogNetworkConnectSuccess	=701,     //网络连接成功

	    eHistoryLogNetworkConnectFailed		=702,     //网络连接失败

	    eHistoryLogNetworkDisconnect		=703,     //网络断开

	    eHistoryLogNetworkRecover			=704,     //断网恢复

	    eHistoryLogNetworkActiveDisconnect  =705,     //客户端主动断连

        eHistoryLogAIGateAll                =800,     //AI门禁所有记录
        
        eHistoryLogAIGateFaceRecognitionOpen =801,    //人脸开门
        eHistoryLogAIGateKeyboardOpen        =802,    //键盘开门
        eHistoryLogAIGateCardOpen            =803,    //卡开门
        eHistoryLogAIGateButtonOpen          =804,    //按键开门
        eHistoryLogAIGateRemoteOpen          =805,    //远程开门
    };


    /// <summary>
    /// Only 1 and 2 are controls, while 0 and 3 mark the range.
    /// </summary>
    public enum eHistoryStreamControl
    {
	    eHistoryStreamControlBegin   = 0,     //流控制开始值；

	    eHistoryPlay                 = 1,     //启动录像控制；

	    eHistoryStop                 = 2,     //停止录像控制；

	    eHistoryStreamControlEnd     = 3,     //流控制结束值；
    };


    /// <summary>
    /// Adding and removing a channel are 1 and 2, inside markers 0 and 3.
    /// </summary>
    public enum eHistoryStreamOperation
    {
	    eHistoryStreamOperationBegin   = 0,      //流操作开始值；

	    eHistoryStreamAddChannel       = 1,      //添加流通道；

	    eHistoryStreamDelChannel       = 2,      //删除流通道；

	    eHistoryStreamOperationEnd     = 3,      //流操作结束值；
    };


    /// <summary>
    /// Seven stream kinds run 1 to 7. eAllStreamMedia at 1 is a real member of that range, not a
    /// marker, and End is 8.
    /// </summary>
    public enum eHistoryStreamType
    {
	    eHistoryStreamTypeBegin  = 0,    //录像流类型开始值；

	    eAllStreamMedia          = 1,    //全部历史录像类型；

	    eGeneralRecord           = 2,    //定时录像类型；

        eManualRecord            = 3,    //手动录像类型;

	    eMotionRecord            = 4,    //移动侦测录像类型；

	    eAlarmRecord             = 5,    //报警录像类型；

	    eAIRecord                = 6,    //人流量录像类型；

        ePIRRecord               = 7,    //新生代Pir录像类型；

	    eHistoryStreamTypeEnd    = 8,     //录像流类型结束值；
    };


    public enum eIPProtocolType
    {
        VIDEONETCLIENT_PROTOCOL_TYPE_BEGIN        = 0,    //设备类型协议开始；
        VIDEONETCLIENT_PROTOCOL_TYPE_ADAPTRER     = 1,    //经典协议
        VIDEONETCLIENT_PROTOCOL_TYPE_CLASSIC      = 2,
        VIDEONETCLIENT_PROTOCOL_TYPE_NEWBORN      = 3,    //新生代协议
        VIDEONETCLIENT_PROTOCOL_TYPE_BAORM        = 4,    //神器协议
        VIDEONETCLIENT_PROTOCOL_TYPE_CHIP         = 5,    //芯片协议
        VIDEONETCLIENT_PROTOCOL_TYPE_ONVIF        = 6,    //标准协议Onvif
        VIDEONETCLIENT_PROTOCOL_TYPE_HDT          = 7,    //标准协议HDT
        VIDEONETCLIENT_PROTOCOL_TYPE_TST          = 8,    //标准协议TST
        /// <summary>
        /// Equal to VIDEONETCLIENT_PROTOCOL_TYPE_TST, so it is an inclusive upper bound: a valid
        /// type satisfies value &lt;= 8. This differs from the exclusive End markers elsewhere in
        /// the file.
        /// </summary>
        VIDEONETCLIENT_PROTOCOL_MAX_TYPEVALUE     = 8,     //协议上限
    };


    public enum eImageFormat
    {
	    eImageFormatBegin   = 0,     //图片格式开始值；

	    eBmpFormat          = 1,     //BMP图片格式；

	    eJpgFormat          = 2,     //Jpg图片格式；

	    eJpgFormatV2        = 3,     //解压缩后的JPG图片格式；

	    eJPGFormatUI        = 4,     //GUI使用的格式，与eJpgFormatV2相同，之所以不统一是因为保存exe程序中很多其他程序快照使用eJpgFormatV2格式；

	    eImageFormatEnd     = 5,     //图片格式结束值；
    };


    /// <summary>
    /// The only real type is 1, between markers 0 and 2.
    /// </summary>
    public enum eLogoPictureType
    {
	    eLogoPictureTypeBegin =0,     //标志图片类型开始值；

	    eLogoPictureTypeDecoderChannel=1, //解码通道标志图片；

	    eLogoPictureTypeEnd =2,       //标志图片类型结束值；
    };


    /// <summary>
    /// Effect strength runs 1 to 15, with 8 as the normal level. The quality settings 16 and 17
    /// come after that range, and 18 ends the enum, so a strength check has to stop at 15 rather
    /// than End.
    /// </summary>
    public enum eMatrixDecodeEffectValue
    {
	    eMatrixDecodeEffectValueBegin    = 0,    //设置特效的开始值；

	    eMatrixDecodeMinEffectValue	     = 1,    //设置特效最小值；

	    eMatrixDecodeNormalEffectValue   = 8,    //设置特效标准值；

	    eMatrixDecodeMaxEffectValue	     = 15,   //设置特效最大值；

	    eMatrixDecodeLowQualityValue     = 16,    //设置低质量；

	    eMatrixDecodeHighQualityValue    = 17,    //设置高质量；

	    eMatrixDecodeEffectValueEnd      = 18,   //设置特效的结束值；
    };


    /// <summary>
    /// Six functions, 1 to 6, lie inside markers 0 and 7.
    /// </summary>
    public enum eMediaFunctionType
    {   
	    eMediaFunctionTypeBegin   = 0,     //媒体数据开始值；

	    eMediaFunctionRealStream  = 1,     //实时视频；

	    eMediaFunctionVoiceStream = 2,     //实时语音；

	    eMediaFunctionHistoryStream = 3,   //历史流类型；

	    eMediaFunctionTransparent = 4,     //透明通道；

        eMediaFunctionFileUpload  = 5,     //文件上传通道；

        eMediaFunctionFileDownload = 6,    //文件下载通道；

	    eMediaFunctionTypeEnd     = 7,     //媒体数据结束值；
    };


    /// <summary>
    /// The codec values 1, 2, 4, 8 and 16 are distinct powers of two, with no [Flags] attribute.
    /// The end marker 17 is just one past 16, not a count of members.
    /// </summary>
    public enum eNettalkCodec
    {
	    eNettalkCodecBeginValue =0,      //网络对讲编码类型开始值；

	    eNettalkCodecG726       =1,      //G726类型编码器；

	    eNettalkCodecG729       =2,      //G729类型编码器；

	    eNettalkCodecADPCMima   =4,      //自适应PCM（ima）压缩编码器；

	    eNettalkCodecPCMA       =8,      //ALAW压缩编码器；

	    eNettalkCodecPCMU       =16,     //ULAW压缩编码器；

	    eNettalkCodecEndValue   =17,     //编码类型结束值；
    };


    /// <summary>
    /// 0 means an unknown version, so a zero-initialized value never claims version 1 or 2.
    /// </summary>
    public enum eNetworkSDKVersion
    {
	    eNetworkSDKVersionUnkown   = 0,     //未知值；

	    eNetworkSDKVersion1        = 1,     //版本1；

	    eNetworkSDKVersion2        = 2,     //版本2；
    };


    /// <summary>
    /// Get is 1 and Set is 2, inside markers 0 and 3.
    /// </summary>
    public enum eOperationType
    {
	    eOperationTypeBegin = 0,     //操作类型开始；

	    eOperationGet       = 1,     //读取操作；

	    eOperationSet       = 2,     //设置操作；

	    eOperationTypeEnd   = 3,     //操作类型结束；
    };


    /// <summary>
    /// Key down, key up and click are 1 to 3, within markers 0 and 4.
    /// </summary>
    public enum ePanelControlType
    {
	    ePanelControlBegin    = 0,       //面板命令类型开始值；

	    ePanelControlKeyDown  = 1,       //面板命令类型键按下；
	    ePanelControlKeyUp    = 2,       //面板命令类型键松开；
	    ePanelControlClick    = 3,       //面板命令类型键单击；

	    ePanelControlEnd      = 4,       //面板命令类型结束值；
    };


    /// <summary>
    /// Codes come in bands with gaps: power switches 0 to 6, lens actions 10 to 19, movement 21 to
    /// 29, presets 40 to 42, cruise 51 to 55, trace 61 to 64, reset 99, and the mode codes from
    /// 1001. Values such as 7 to 9, 20 or 30 have no member.
    /// </summary>
    public enum ePTZControlCmdCode
    {
	    /// <summary>
	    /// Zero is a real command here, so a zero-initialized code is ePTZControlCodeAllOff.
	    /// </summary>
	    ePTZControlCodeAllOff         = 0,        //关闭所有；

	    ePTZControlCodeCameraPower    = 1,        //CAMERA电源开关

	    ePTZControlCodeLightPower     = 2,        //灯光电源开关;

	    ePTZControlCodeWiper          = 3,        //雨刮电源开关;

	    ePTZControlCodeFans           = 4,        //风扇电源开关;

	    ePTZControlCodeHeater         = 5,        //加热器电源开关;

	    ePTZControlCodeAuxEquiment    = 6,        //辅助功能电源开关，请先设置辅助功能通道号：
	
	    ePTZControlCodeStopContinue   = 10,       //停止镜头动作;

        ePTZControlCodeZoomIn         = 11,       //镜头拉近;

        ePTZControlCodeZoomOut        = 12,       //镜头拉远;

        ePTZControlCodeFocusNear      = 13,       //焦距调近;

        ePTZControlCodeFocusFar       = 14,       //焦距调远;

        ePTZControlCodeApertureUp     = 15,       //光圈调大;

	    ePTZControlCodeApertureDown   = 16,       //光圈调小;

	    ePTZControlCodeAutoZoom       = 17,       //自动片变;

	    ePTZControlCodeAutoFocus      = 18,       //自动对焦;

	    ePTZControlCodeAutoAperture   = 19,       //自动光圈;

	    ePTZControlCodeUp             = 21,       //云台上转;

	    ePTZControlCodeDown           = 22,       //云台下转;

	    ePTZControlCodeLeft           = 23,       //云台左转;

	    ePTZControlCodeRight          = 24,       //云台右转;

	    ePTZControlCodeUpLeft         = 25,       //左上转;

	    ePTZControlCodeUpRight        = 26,       //右上转;

	    ePTZControlCodeDownLeft       = 27,       //左下转;

	    ePTZControlCodeDownRight      = 28,       //右下转;

	    ePTZControlCodeAutoLeftRight  = 29,       //自动左右转;

	    ePTZControlCodePresetSet      = 40,       //设置预置点

	    ePTZControlCodePresetClear    = 41,       //清除预置点

	    ePTZControlCodePresetCall     = 42,       //调用预置点

	    ePTZControlCodeCuriserSetStart= 51,       //巡航设置开始;

	    ePTZControlCodeCuriserSetStop = 52,       //巡航设置结束;

	    ePTZControlCodeCuriserAddPreset  = 53,    //巡航添加点;

	    ePTZControlCodeCuriserRunStart   = 54,    //巡航启动;

	    ePTZControlCodeCuriserRunStop    = 55,    //巡航停止;

	    ePTZControlCodeTraceSetStart     = 61,    //轨迹开始设置;

	    ePTZControlCodeTraceSetStop      = 62,    //轨迹设置停止;

	    ePTZControlCodeTraceRunStart     = 63,    //轨迹启动;

	    ePTZControlCodeTraceRunStop      = 64,    //轨迹停止;

	    ePTZControlCodeSystemReset       = 99,    //系统复位;
        // Mode codes the focus tool only compares against; no command of this list carries them
        PAN_TILT_MODE = 1001,
        ZOOM_FOCUS_MODE = 1002,
        HIGHT_SPEED = 1003,
    };


    /// <summary>
    /// Command codes are grouped by hundreds: session and account commands from 10, stream, talk
    /// and download from 100, device settings from 200, PTZ from 300, recordings from 400, and
    /// further groups through 1200. Because each group leaves room after its last member, codes can
    /// be added inside a group without renumbering others.
    /// </summary>
    public enum ZWP2P_CMD_CODE
    {
        eZWP2P_CMD_RANDOM = 10,                               //随机字符串
        eZWP2P_CMD_AUTH = 11,                                 //鉴权
        eZWP2P_CMD_MODIFY_PASSWORD = 12,                              //修改密码
        eZWP2P_CMD_GET_FIREWARE_DESC_LIST = 13,                              //获取固件描述文件列表
        eZWP2P_CMD_START_UPGRADE = 14,                              //开始升级
        eZWP2P_CMD_STOP_UPGRADE = 15,                              //停止升级
        eZWP2P_CMD_GET_UPGRADE_STATUS = 16,                              //获取升级状态
        eZWP2P_CMD_RESUME_FACTORY = 17,                              //恢复出厂
        eZWP2P_CMD_CLIENT_COUNT_ADD = 18,                              //IPC连接端的数目标记加1
        eZWP2P_CMD_CLIENT_COUNT_SUB = 19,                              //IPC连接端的数目标记减1
        eZWP2P_CMD_AUTH_V2 = 20,                              //鉴权改进版，客户端发送token与clientID给设备

        eZWP2P_CMD_OPENSTREAM = 100,                             //打开流
        eZWP2P_CMD_CLOSESTREAM = 101,                             //关闭流
        eZWP2P_CMD_AUDIOSTART = 102,                             //PC端监听PDA端语音
        eZWP2P_CMD_AUDIOSTOP = 103,                             //关闭监听
        eZWP2P_CMD_START_TALK = 104,                             //PDA端语音给PC端
        eZWP2P_CMD_SPEAK = 105,                             //开始对讲
        eZWP2P_CMD_STOP_TALK = 106,                             //停止对讲
        eZWP2P_CMD_START_DOWNLOAD = 107,                             //开始下载
        eZWP2P_CMD_DOWNLOAD = 108,                             //下载
        eZWP2P_CMD_STOP_DOWNLOAD = 109,                             //停止下载

        eZWP2P_CMD_DEVICEINFO = 200,                             //获取设备信息
        eZWP2P_CMD_DEVICECAP = 201,                             //获取设备基能力
        eZWP2P_CMD_GET_DEVICETIME = 202,                             //获取时间
        eZWP2P_CMD_SET_DEVICETIME = 203,                             //设置时间
        eZWP2P_CMD_GET_QUALITY = 204,                             //获取质量
        eZWP2P_CMD_SET_QUALITY = 205,                             //设置质量
        eZWP2P_CMD_GET_RECORD_SCHEDULE = 206,                             //获取录像计划
        eZWP2P_CMD_SET_RECORD_SCHEDULE = 207,                             //设置录像计划
        eZWP2P_CMD_GET_IRCUT_SETTING = 208,                             //获取红外线开关
        eZWP2P_CMD_SET_IRCUT_SETTING = 209,                             //设置红外线开关
        eZWP2P_CMD_GET_MIRROR_MODE = 210,                             //获取镜像模式
        eZWP2P_CMD_SET_MIRROR_MODE = 211,                             //设置镜像模式
        eZWP2P_CMD_GET_EMAIL_SETTING = 212,                             //获取邮件
        eZWP2P_CMD_SET_EMAIL_SETTING = 213,                             //设置邮件
        eZWP2P_CMD_GET_MOTION = 214,                             //获取侦测参数
        eZWP2P_CMD_SET_MOTION = 215,                             //设置侦测参数
        eZWP2P_CMD_GET_DST = 216,                             //获取夏令时参数
        eZWP2P_CMD_SET_DST = 217,                             //设置夏令时参数
        eZWP2P_CMD_GET_CODEC_CFG = 218,                             //获取编码参数
        eZWP2P_CMD_SET_CODEC_CFG = 219,                             //设置编码参数
        eZWP2P_CMD_GET_OSD = 220,                             //获取OSD
        eZWP2P_CMD_SET_OSD = 221,                             //设置OSD
        /// <summary>
        /// Stands apart from the 218 to 221 run, leaving 222 to 289 unused.
        /// </summary>
        eZWP2P_CMD_GET_UNKNOWN_STREAM_TYPE = 290,                             //未知的码流类型，由于C服务器不支持SETQUALITY流质量映射，于是改用内部子通道来实现

        eZWP2P_CMD_PTZ_CAP = 300,                             //获取PTZ能力
        eZWP2P_CMD_PTZ_NORMAL = 301,                             //感应控制
        eZWP2P_CMD_PTZ_PRESET = 302,                             //预制点
        eZWP2P_CMD_PTZ_TRACK = 303,                             //轨迹
        eZWP2P_CMD_PTZ_CRUISE = 304,                             //巡航

        eZWP2P_CMD_GET_RECORDINFO_BY_MONTH = 400,                             //按月获取录像信息
        eZWP2P_CMD_GET_RECORDINFO_BY_DAY = 401,                             //按天获取录像信息
        eZWP2P_CMD_PLAYBACK_START = 402,                             //录像回放
        eZWP2P_CMD_PLAYBACK_SPEED = 403,                             //回放倍速
        eZWP2P_CMD_PLAYBACK_MANAGE_CHANNEL = 404,                             //录像管理通道控制
        eZWP2P_CMD_PLAYBACK_SEEK = 405,                             //录像控制进度
        eZWP2P_CMD_PLAYBACK_CLOSE = 406,                             //关闭录像
        eZWP2P_CMD_PLAYBACK_PAUSE = 407,                             //暂停回放
        eZWP2P_CMD_RECORD_CONTROL = 408,                             //创建、删除设备录像

        eZWP2P_CMD_SNAPSHOT = 500,                             //快照
        eZWP2P_CMD_REMOTE_REBOOT = 501,                             //重启
        eZWP2P_CMD_GET_NETCARD_INFO = 502,                             //获取网线配置信息

        eZWP2P_CMD_GET_SDCARD_INFO = 600,                             //获取SD卡信息
        eZWP2P_CMD_FORMAT_SDCARD = 601,                             //格式化SD卡
        eZWP2P_CMD_GET_SDCARD_FORMATTING_PROCESS = 602,                             //获取SD卡格式化进度

        /// <summary>
        /// These two members use the eBroadcastCMD prefix but are ordinary members of this enum, at
        /// 700 and 701, in the same group as the commands that follow.
        /// </summary>
        eBroadcastCMD_GET_WIFI_INFO = 700,                             //获取WIFI信息
        eBroadcastCMD_SET_WIFI_INFO = 701,                             //设置WIFI信息
        eZWP2P_CMD_ENTER_AP_MODE = 702,                             //进入热点模式
        eZWP2P_CMD_GET_NETCFG = 703,                             //获取网络配置
        eZWP2P_CMD_SET_NETCFG = 704,                             //设置网络配置
        eZWP2P_CMD_GET_AP_LIST = 705,                             //获取PA热点列表

        eZWP2P_CMD_MESSAGE = 800,                             //客户端信息
        eZWP2P_CMD_GET_PUSHCHANNEL_DESC = 801,                             //IPC端获取推送通道的描述
        eZWP2P_CMD_EVENT_SUBSCRIBE = 802,                             //事件订阅
        eZWP2P_CMD_EVENT_UNSUBSCRIBE = 803,                             //事件取消订阅

        eZWP2P_CMD_QUALITY_STREAM_MAP = 900,                             //流质量到视频的指令
        eZWP2P_CMD_GET_STREAMID_BY_SESSIONID_CHANNEL = 901, // 请求指定sessid的指定的通道的流ID

        eZWP2P_CMD_HTTP_OVER_ZWP2P = 902, // HTTP请求
        eZWP2P_CMD_TELNET_OPEN_OVER_ZWP2P = 903, // TELNET请求
        eZWP2P_CMD_TELNET_CLOSE_OVER_ZWP2P = 904, // TELNET请求

        eZWP2P_CMD_REMOTE_DESKTOP_CONNECT = 1000, //发起远程桌面请求
        eZWP2P_CMD_GET_DESKTOP_PARAMETERS = 1001, //获取远程桌面参数
        eZWP2P_CMD_SET_DESKTOP_PARAMETERS = 1002, //设置远程桌面参数
        eZWP2P_CMD_DESKTOP_MOUSE_ACTION = 1003, //鼠标点击
        eZWP2P_CMD_REMOTE_DESKTOP_DISCONNECT = 1004 ,//断开远程桌面连接

        eZWP2P_CMD_GET_FRONT_DEVICE_LIST = 1100,           //获取前端设备列表
	    eZWP2P_CMD_SET_FRONT_DEVICE_LIST = 1101,           //设置前端设备列表
	    eZWP2P_CMD_GET_DETECTED_DEVICE_LIST = 1102,        //获取被侦测IP设备列表
	    eZWP2P_CMD_GET_SUPPORT_CLIENT_PROTO_CAP = 1103,    //获取客户端支持的协议能力
        eZWP2P_CMD_GET_FRONT_DEVICE_STATUS_LIST = 1104,    //获取前端设备状态列表

        eZWP2P_CMD_CLOSE_CONNECT = 1200,                   //关闭连接，通常是设置了IP过滤
        eZWP2P_CMD_UPLOAD_FILE_CREATE = 1201,              //通知IPC创建一个文件
        eZWP2P_CMD_UPLOAD_FILE_DESTROY = 1202,             //通知IPC释放文件缓冲区
        eZWP2P_CMD_UPLOAD_FILE_READ = 1203,                //通知IPC读取数据
    };

    /// <summary>
    /// Zero is eZWP2P_CODEC_UNKNOWN, so a zero-initialized codec value reads as unknown. The video
    /// codecs all lie below 0x80 and the audio codecs above it.
    /// </summary>
    public enum ZWP2P_CODECID
    {
        eZWP2P_CODEC_UNKNOWN = 0,
    	/// <summary>
    	/// A character literal is allowed because char converts implicitly to the int underlying
    	/// type, so 'L' is 76 and each next letter adds one, up to 'P' at 80.
    	/// </summary>
    	eZWP2P_CODEC_VIDEO_MPEG4 = 'L',
    	eZWP2P_CODEC_VIDEO_H263 = 'M',
    	eZWP2P_CODEC_VIDEO_H264 = 'N',
    	eZWP2P_CODEC_VIDEO_MJPEG = 'O',
    	eZWP2P_CODEC_VIDEO_H265 = 'P',
    	/// <summary>
    	/// 0x89 is 137, and each next audio codec adds one, up to eZWP2P_CODEC_AUDIO_AAC at 0x90,
    	/// which is 144.
    	/// </summary>
    	eZWP2P_CODEC_AUDIO_G711U = 0x89,
    	eZWP2P_CODEC_AUDIO_G711A = 0x8a,
    	eZWP2P_CODEC_AUDIO_ADPCM = 0x8b,
    	eZWP2P_CODEC_AUDIO_PCM = 0x8c,
    	eZWP2P_CODEC_AUDIO_SPEEX = 0x8d,
    	eZWP2P_CODEC_AUDIO_MP3 = 0x8e,
    	eZWP2P_CODEC_AUDIO_G726 = 0x8f,
    	eZWP2P_CODEC_AUDIO_AAC = 0x90,
    };
}
