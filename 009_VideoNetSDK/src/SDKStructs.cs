/*
 * Declares the sequential-layout structures exchanged with the native SDK. These cover
 * initialisation and login parameters, stream, voice, file transfer and remote desktop requests,
 * device probe results, frame headers, and face capture and match records. ByValTStr strings and
 * ByValArray arrays become fixed-width inline buffers whose width is set by SizeConst. Field
 * order, field types, Pack values and SizeConst counts together fix every byte offset, so changing
 * any of them shifts all later fields. Every ByValArray field has to be given at least SizeConst
 * elements before the struct is marshaled, or marshaling fails.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    //SDK初始化参数结构
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tagINIT_NETWORK_PARAM
    {
        /// <summary>
        /// ByValTStr with SizeConst 256 produces a 256-byte ANSI buffer that includes the
        /// terminator. At most 255 characters survive, and longer strings are truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] //远程服务器IP
        public string sRemoteServerAddress;
        public uint uiReconnectFlag; //重连标志
        /// <summary>
        /// The reserved block is a 252-byte ANSI string. An empty string zero-fills it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 252)]//保留
        public string dwReserve;

    };


    /// <summary>
    /// No CharSet is given, so C# defaults to Ansi. sUName and sUPass therefore keep at most 31
    /// characters each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagUserLoginPara
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string sServerIP;
        public UInt32 dwCommandPort;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUName;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUPass;

        /// <summary>
        /// dwReserve has to be created as new UInt32[3] before marshaling.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.SysUInt)]
        public UInt32[] dwReserve;
    };

    //zw封装帧头
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack=1)]
    public struct zwFrameHeader
    {
        /// <summary>
        /// Pack = 1 removes all padding. Offsets are DataPacketStartCode 0, FrameNo 4, FrameType 8,
        /// CodecId 9, ShowTime 10, Sec 14, uSec 18, CipherType 22, Reserve 23 and nOverloadLen 24,
        /// for 28 bytes in total. Without Pack = 1, ShowTime would move to offset 12.
        /// </summary>
        public uint DataPacketStartCode;
        public uint FrameNo;
        public byte FrameType;
        public byte CodecId;
        public uint ShowTime;
        public uint Sec;
        public uint uSec;
        public byte CipherType;
        public byte Reserve;
        public uint nOverloadLen;
    }

    /// <summary>
    /// Field order matches the C library's struct tm: nine ints, 36 bytes. In that struct tm_mon
    /// counts 0–11 and tm_year counts years since 1900, unlike tagHY_DVR_TIME below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tm
    {
        public int tm_sec;
        public int tm_min;
        public int tm_hour;
        public int tm_mday;
        public int tm_mon;
        public int tm_year;
        public int tm_wday;
        public int tm_yday;
        public int tm_isdst;
    }

    /// <summary>
    /// cFrameBuffer and cFrameTime are embedded by value. The offset of dwFrameType and the total
    /// size therefore depend on the layouts of those two types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagVNCIU_STREAM_FRAME
    {
        public uint dwChannel;      //视频源索引
        public tagBufferEx cFrameBuffer;   //帧数据
        public tagAbsoluteTime cFrameTime;   //帧时间
        public uint dwFrameType;    //帧类型
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;      //保留字段
    };

    /// <summary>
    /// The enum fields marshal as their underlying integer type. The two 16-bit ports sit next to
    /// each other before the two-element dwReserve.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRealStreamPara
    {
        public uint dwChannel;      //视频源索引(0开始)
        public eStreamTransferMode eTransferMode;   // 码流传输模式
        public eStreamMediaType eMediaType;      // 媒体流类型
        public UInt16 wMediaPort;       // 媒体数据端口(UDP)
        public UInt16 wRTPPort;     // RTP数据端口(UDP)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;      // 保留字段
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagVoiceStreamPara
    {
        public uint dwChannel;      //音频源索引
        public eVoiceMode eMode;        //音频模式
        public eStreamTransferMode eTransferMode;   //码流传输模式
        public UInt16 wMediaPort;       //媒体数据端口(UDP)
        public UInt16 wRTPPort;     //RTP数据端口(UDP)
        /// <summary>
        /// The 1-byte flag is followed directly by the 3-byte reserved ANSI string, which keeps at
        /// most 2 characters plus its terminator.
        /// </summary>
        public SByte nSpeakToDevice;    //语音是否从设备输出
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string reserved; // 保留字段	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;	// 保留字段	
    };

    /// <summary>
    /// Download and upload parameters share the same layout. Each path buffer is 256 ANSI bytes, so
    /// at most 255 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagFileDownloadPara
    {
        public eTransferFileType eFileType; //传输文件类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strRemoteFilePath;   //服务端文件名(各自平台支持的文件名格式)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strLocalFilePath;    //客户端文件名
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagFileUploadPara
    {
        public eTransferFileType eFileType; //传输文件类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strRemoteFilePath;   //服务端文件名(各自平台支持的文件名格式)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strLocalFilePath;    //客户端文件名
    };

    /// <summary>
    /// dwReserve has to hold 3 elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagFileUploadState
    {
        public uint dwUploadSize;    //已传输文件大小
        public uint dwStatus;       //状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;  //保留字段
    };

    /// <summary>
    /// Differs from tagFileUploadPara only in using eZWP2PTransferFileType for the file type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_FileUploadPara
    {
        public eZWP2PTransferFileType eFileType; //传输文件类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strRemoteFilePath;   //服务端文件名(各自平台支持的文件名格式)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string strLocalFilePath;    //客户端文件名
    };

    /// <summary>
    /// Unlike tagFileUploadState, this struct reserves 256 elements. The two state structs differ
    /// in size and cannot stand in for each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2PFileUploadState
    {
        public uint dwUploadSize;    //已传输文件大小
        public uint dwStatus;       //状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;  //保留字段
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagDeviceProbeParameter
    {
        /// <summary>
        /// Two 16-bit ports give the probe range as begin and end.
        /// </summary>
        public UInt16 m_wBeginPort;
        public UInt16 m_wEndPort; //检测设备端口范围
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] m_dwReserve;   //_保留字节
    };

    /// <summary>
    /// Holds calendar values directly (4-digit year, month 1–12), so the six fields can be passed
    /// straight to a DateTime constructor. tm, by contrast, needs its year and month adjusted
    /// first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tagHY_DVR_TIME
    {
        public int nYear;  // year(4 digits)
        public int nMonth; // month(1-12)
        public int nDay;   // day(1-31)
        public int nHour;  // hour(0-23)
        public int nMinute;    // minute(0-59)
        public int nSecond;    // second(0-59)
    };

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tagVIDEONETCLIENT_PROBE_NET_INTERFACE
    {
        /// <summary>
        /// Offsets are m_bytEnable 0, m_bytGetIPMode 1, MAC 2–7, IP 8–23, mask 24–39, gateway
        /// 40–55, m_dwNetworkState 56 and m_dwReserve 60, for 64 bytes in total. Each byte array
        /// has to have exactly its SizeConst length.
        /// </summary>
        public byte m_bytEnable;           // 本网卡是否有效 默认为0	1有效 0无效
        public byte m_bytGetIPMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevMac;        // 设备物理地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevIP;         // 设备IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevMask;         // 设备子掩码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevGateway;         // 设备网关
        public uint m_dwNetworkState;   // 网络有效状态
        public uint m_dwReserve;   // 保留
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagVIDEONETCLIENT_PROBE_NET_CFG
    {
        /// <summary>
        /// After the uint and the three single bytes (offsets 0–6), the marshaler inserts one
        /// padding byte so that the 4-byte-aligned interface records start at offset 8.
        /// </summary>
        public uint m_bytDevType;        //设备类型	0 : IPC摄像机 1:网络中心 2:视频解码器 

        public byte m_bytDevChan;         // 设备通道个数
        public byte m_bytDevAutoReg;         // 设备自动向网络中心注册 默认为0
        public byte m_bytDevRegInterval;        // 自动注册周期	

        /// <summary>
        /// Exactly three 64-byte interface records are stored inline. The managed array needs 3
        /// elements, each with its own byte arrays sized 6 and 16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public tagVIDEONETCLIENT_PROBE_NET_INTERFACE[] m_cInterface;// 网络接口信息

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevManHost;        // IP SERVER主机IP地址
        public UInt16 m_bytDevDetectPort;        // 设备探测服务端口 默认为0	

        public UInt16 m_wManHostPort;        // IP SERVER主机端口
        public UInt16 m_wCmdPort;        // 设备命令接收端口
        public UInt16 m_wMediaPort;        // 设备多媒体数据服务端口

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] m_dwDeviceCapability;   // 设备的能力参数
        public uint m_dwDhcpEnable;             // 启用状态 0:禁用 1:启用 值有效范围是以#define开头的. 
        public byte m_cEnableAutoGenIP;     // 启用状态 0:禁用 1:启用 值有效范围是以#define开头的. 

        /// <summary>
        /// m_cReceiver follows the 1-byte m_cEnableAutoGenIP, which sits on a 4-byte boundary after
        /// the uint. Together they span two bytes, so m_usHttpPort lands on a 2-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] m_cReceiver;          // 对齐
        public ushort m_usHttpPort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] m_dwReserve;   // 保留
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagDeviceProbeConfigV2
    {

        public uint m_bytDevType;        //设备类型	0 : IPC摄像机 1:网络中心 2:视频解码器 

        public byte m_bytDevChan;         // 设备通道个数
        public byte m_bytDevAutoReg;         // 设备自动向网络中心注册 默认为0
        public byte m_bytDevRegInterval;        // 自动注册周期	


        //以上是网络协议探测 探测到全0请求马上探测设备IP协议的 必须有的（有些设备IP探测的时候网络还没配置网络探测的没有该结构）

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] m_bytPadding1;          // 对齐
        /// <summary>
        /// Byte arrays get no automatic alignment, so the explicit padding does the aligning. The
        /// three single bytes sit at offsets 4–6, m_bytPadding1 at 7, the MAC at 8–13 and
        /// m_bytPadding2 at 14–15, which puts m_bytDevIP at 16. Removing a padding array would
        /// shift every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevMac;        // 设备MAC								
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytPadding2;          // 对齐		

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevIP;         // 设备IP
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevMask;         // 设备子掩码						
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevGateway;         // 设备网关							
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytDevManHost;        // IP SERVER主机IP地址
        /// <summary>
        /// Following the four 16-byte arrays at offsets 16–79, the four ports occupy 80–87 and the
        /// two reserve words 88–95. The seven 32-byte strings then run from 96 to 319.
        /// </summary>
        public UInt16 m_bytDevDetectPort;        // 设备探测服务端口 默认为0	
        public UInt16 m_wManHostPort;        // IP SERVER主机端口
        public UInt16 m_wCmdPort;        // 设备命令接收端口
        public UInt16 m_wMediaPort;        // 设备多媒体数据服务端口

        public uint m_dwReserveFirst;// 保留字段
        public uint m_dwReserveSecond;// 保留字段

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_bytDeviceVersion; // 设备版本号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_bytP2PUUID;       // P2P UUID

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_szTypeName;        //设备型号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_szSerialNum;       //设备序列号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_szHardwareVersion;   //硬件版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_szSoftwareVersion;   //软件版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string m_szDspVersion;        //DSP版本

        public byte m_byVideoInChannels;				// DVR设备支持的视频通道数
        public byte m_byAudioInChannels;				// DVR设备支持的音频通道数
        public byte m_byAlarmInChannels;				// DVR设备支持的报警输入通道数
        public byte m_byAlarmOutChannels;       			// DVR设备支持的报警输出通道数
        public byte m_byVGAChannels;					// DVR设备VGA输出个数
        public byte m_bySpotOutChannles;     			// DVR设备CVBS输出个数
        public byte m_byVoiceInChannels;				// DVR设备支持的对讲通道数

        /// <summary>
        /// m_byP2PType sits at 327, directly after the seven channel-count bytes at 320–326. The
        /// next three bytes plus m_bytPadding4 end at 331, which puts m_bytPushNum at 332.
        /// </summary>
        public byte m_byP2PType;							// DVR使用的P2P类型
        public byte m_bytNetworkType;    	// 网络形式(线路保护模式相关) 以下#define开头的变量 0:标准模式网络 1:双网卡绑定技术备份模式 2:双网卡绑定技术负载均衡模式
        public byte m_bytDHCP;        						// DHCP启用状态 0:禁用 1:启用 值有效范围是以#define开头的. 
        public byte m_bytAutoGenIP;						// DHCP启用状态 0:禁用 1:启用 值有效范围是以#define开头的. 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] m_bytPadding4;  					// 对齐
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string m_bytPushNum;  						// 推送代码
        /// <summary>
        /// m_cAuthState at 340 and the 64-byte name at 341–404 are followed by three padding bytes
        /// at 405–407, so the int-based time struct starts aligned at 408.
        /// </summary>
        public SByte m_cAuthState;                 // 授权状态 0:未授权 1:已授权
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string m_cDeviceName;             // 设备名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] m_bytPadding5;          // 对齐

        public tagHY_DVR_TIME m_struCurrentTime;                      // 当前时间
        /// <summary>
        /// m_struCurrentTime spans 24 bytes, which puts m_nTimeZone at 432. It is followed by
        /// m_bytCustomType at 436, m_bytSessionID at 452, the two boot counters at 460 and 464, and
        /// the chip ID at 468–531.
        /// </summary>
        public int m_nTimeZone;                        // 时区				

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string m_bytCustomType;// 客户型号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string m_bytSessionID; //设备sessionID

        public uint m_dwBootCount;                           // DVR已开机计数
        public uint m_dwDeviceBootTime;                       // 设备端启动时间点	 

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string m_szChipID;  //设备芯片ID

        public int m_isSupportStrongPassword;                 // 是否支持强弱口令.非0则支持, 0 则不支持
        public int m_isSupportProductTestToolV2;//是否支持厂测工具V2.非0则支持, 0 则不支持


        /// <summary>
        /// 612 + 32 gives 644 reserved bytes starting at 540. That places m_dwValidMask at 1184 and
        /// m_dwValidMask2 at 1188, for 1192 bytes in total. Any new field taken from this block has
        /// to shrink SizeConst by the same byte count to keep those offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 612 + 32)]
        public string m_bytReserved;                         // 设备保留字节


        public uint m_dwValidMask;                            // 以上结构体必填  不填写(0)不接收 1.探测SDK会在创建线程开启独占线程,下次探测时只能探测的时候取值前面探测的无效值(当初创建线程时m_dwValidMask里指定了那些字段是需要取值的)	
        // 其他位保留 比如 0x01那么继续创建第 0 1 字段取值
        public uint m_dwValidMask2;
    };


    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tagDeviceProbeUserLoginPara
    {
        /// <summary>
        /// With CharSet.Ansi, each 32-byte buffer keeps at most 31 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] //用户名
        public string sUName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] //密码
        public string sUPass;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.SysUInt)]
        public uint[] dwReserve;
    }


    [StructLayout(LayoutKind.Sequential)]
    public struct tagFaceFeatureInfo
    {
        /// <summary>
        /// Thirteen single bytes occupy offsets 0–12. The marshaler pads to 16 so that cYaw, cRoll
        /// and cPitch sit at 16, 20 and 24, and cReserve takes 28–91, for 92 bytes in total.
        /// </summary>
        public byte cAge;						// 年龄, 年龄段信息，如果检测到人脸为儿童脸，年龄值只是预估值，但为小于一定年龄值
        public byte cSex;						// 性别	
        public byte cHat;						// 是否带帽子
        public byte cHair;			                // 刘海	
        public byte cHairColor;                //头发颜色				
        public byte cEye;						// 眼睛开闭值
        public byte cGlasses;					// 是否带眼镜
        public byte cBeard;					// 是否有大量胡须	
        public byte cMask;						// 是否带口罩
        public byte cSkin;						//皮肤
        public byte cSmile;                    // 微笑程度
        public byte cHuman;                    // 活体信息												
        public byte cQuality;
        public float cYaw;                     // yaw	航向角
        public float cRoll;                    // roll  横滚角	
        public float cPitch;                   // pitch 俯仰角
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cReserve;					// 保留字段
    };


    [StructLayout(LayoutKind.Sequential)]
    public struct tagObjectRect
    {
        /// <summary>
        /// Four 16-bit fields make 8 bytes, read in declaration order.
        /// </summary>
        public UInt16 wLeft;					// 左上角x坐标
        public UInt16 wRight;					// 左上角y坐标
        public UInt16 wTop;					// 右下角x坐标
        public UInt16 wBottom;					// 右下角y坐标
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagImageInfo
    {
        /// <summary>
        /// The layout is 2 + 2 + 4 + 8 = 16 bytes. The 8-byte reserve is an ANSI string that keeps
        /// at most 7 characters.
        /// </summary>
        public UInt16 wWidth;					//人脸图片宽度，与原图一致
        public UInt16 wHeight;					//人脸图片高度，与原图一致
        public UInt32 dwLength;				//人脸文件长度
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string cReserve;					//保留
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagFaceCaptureInfo
    {
        /// <summary>
        /// Pack = 1 places the nested structs back to back without padding, while each nested
        /// struct keeps its own internal layout. Offsets are cFaceFeature 0 (92 bytes), cFaceImage
        /// 92, cFaceRect 108, llFaceTraceId 116 (it would be 120 if aligned), nFaceTraceIDDie 124
        /// and cReserve 128–215, for 216 bytes in total.
        /// </summary>
        public tagFaceFeatureInfo cFaceFeature;   //人脸特征信息					
        public tagImageInfo cFaceImage;		//人脸图片信息					
        public tagObjectRect cFaceRect;		//人脸识别区域	
        public UInt64 llFaceTraceId;			//人脸跟踪ID
        public int nFaceTraceIDDie;			//人脸跟踪ID是否要死掉,非0表示人脸跟踪ID将要死掉（人脸跟丢了）			
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 88)]
        public string cReserve;					//保留
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagFaceMatchInfo
    {
        public float fMatch;				//人脸相似度					
        public UInt32 dwSerial;				//库中序号，每张图片的序号是唯一的，不会重复， 如:库中图片张数为10000张，则序号值为[1~10000 		
        /// <summary>
        /// The two ID strings keep at most 47 characters each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string cLibID;					//库ID，Base64格式
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string cFaceID;				//人脸ID，Base64格式，同一个人对应多张图片，每张图片均分配一个FaceID
        /// <summary>
        /// cFaceLibName and cFaceName marshal as raw 32-byte arrays, not strings. Callers have to
        /// decode them with an encoding and stop at the first zero byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
        public byte[] cFaceLibName;			//人脸库名称				
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
        public byte[] cFaceName;					//图片名
        public tagImageInfo cImageInfo;		//匹配人脸照片信息
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szUniqueID;					//对比图片的唯一标识符(名称、或者路径)
    };


    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_USER_LOGIN_PARAM
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sDeviceUID;      // 设备UID
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUName;			// 用户名
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUPass;			// 密码

        /// <summary>
        /// IntPtr is pointer-sized, so this field and every later offset differ between 32- and
        /// 64-bit processes. The marshaler copies only the pointer value, so the caller allocates
        /// and frees any memory it points to.
        /// </summary>
        public IntPtr pServerString;  // （预留空间,填空）在线P2P服务器和中转服务器URL，可以为空 如果不为空，格式见测试说明文档
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sRoleEncInfo;	// （预留）P2P设备角色加密信息
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
        public string sRole;            // （预留）P2P角色

        /// <summary>
        /// These int flags use 0 for off and any non-zero value for on.
        /// </summary>
        public int bDynamicChannel;						// （预留）是否根据返回数据码率而自动调整最大通道数 0-否 默认
        public int bMultiStreams;						// （预留）设备是否支持多码流传输 0-否 默认 一般都是1
        public int bUseEnableSearch;					// 是否根据局域网搜索结果连接 0-否 默认 结合ZWP2P_LanSearchDevice比较好使 容易设备解析域名故障导致挂掉或者断联 强烈建议为1
        public int bEnableLanSearch;					// 是否开始局域网搜索 0-否 默认 结合ZWP2P_LanSearchDevice比较好使 强烈建议强制为1
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 156)]
        public string dwReserve;   // 保留空间
    }

    //结构体unsigned int nServer[256];
    //重要说明：int nServer[256]; 索引表示连接设备的顺序，先主控通道 nServer[0]为目标转发服务器。再分通道，nServer[1]为对应paraPrefix[0],nServer[2]为对应paraPrefix[1]...以此类。
    //重要说明：传入server数组，每个服务器长度(多个的话直接累加)加'\0'和必须小于1024 例如一个8字节域名+14字节长度 +2个'\0' = 8+14+2=24字节
     
    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_USER_LOGIN_PARAMV2
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sDeviceUID;      // 设备UID
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUName;			// 用户名
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUPass;			// 密码

        /// <summary>
        /// nServer has to be allocated with exactly 256 elements before marshaling.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = System.Runtime.InteropServices.UnmanagedType.SysUInt)]
        public int[] nServer;   //转发服务器（预留（填空）） 

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sRole;            // （预留）P2P角色
        public int bDynamicChannel;						// （预留）是否根据返回数据码率而自动调整最大通道数 0-否 默认            
        public int bMultiStreams;						// （预留）设备是否支持多码流传输 0-否 默认 一般都是1         
        public int bUseEnableSearch;					// 是否根据局域网搜索结果连接 0-否 默认 结合ZWP2P_LanSearchDevice比较好使 容易设备解析域名故障导致挂掉或者断联 强烈建议为1           
        public int bEnableLanSearch;					// 是否开始局域网搜索 0-否 默认 结合ZWP2P_LanSearchDevice比较好使 强烈建议强制为1

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string sRoleEncInfo;	// （预留）P2P设备角色加密信息   
        public int isXRSKeepAlive;                    // ignore param
        public int isSkipDeviceRelay;                 // 是否跳过中转设备 1-是 0-否 
        public int ConnectTimeout;                    // 100~3000ms

        /// <summary>
        /// The 1004-byte reserved block is an ANSI string. Leaving it empty zero-fills it.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 1004)]
        public string dwReserve;   // 保留空间
    }


    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagZWP2P_STREAMMEDIA_FRAME_HEADER
    {
        /// <summary>
        /// Pack = 4 caps alignment at 4. Offsets are uiFrameType 0, uiFrameNo 4, uiChannel 8,
        /// cStreamID 12 and cCodecID 13, then two padding bytes, uiSec 16, uiMSec 20 and
        /// cPositionID 24. pBuffer stays on a 4-byte boundary even in a 64-bit process.
        /// </summary>
        public uint uiFrameType;
        public uint uiFrameNo;

        public /*unsigned int*/ uint	uiChannel;

        public /*unsigned char*/byte	cStreamID;	    // 0-主码流，1-辅码流1，2-辅码流2，... 
        public /*unsigned char*/byte	cCodecID;		// 编码方式，参见eZWP2P_CodecID

        public /*unsigned int*/uint	uiSec;
        public /*unsigned int*/uint	uiMSec;

        public /*unsigned char*/byte	cPositionID;	// 相机安装主侧还是副侧

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.ByValArray)]
        public /*unsigned char*/byte[]    cReserve;			// 保留字节

        /// <summary>
        /// The frame bytes live in native memory. Reading them requires copying dwBufferLen bytes
        /// from pBuffer, for example with Marshal.Copy.
        /// </summary>
        public IntPtr pBuffer;      // 数据首地址
        public /*unsigned int*/uint	dwBufferLen;	// 数据长度
    }


    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_SESSION_INFO
    {
        /// <summary>
        /// When uiValid is 0, the remaining fields carry no usable session data.
        /// </summary>
        public uint uiValid;	// 0：无效 >0：有效
        public uint uiSessionMode; // 会话模式
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
        public string cRemoteIP;		// 远端IP地址

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 224)]
        public string Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_REALSTREAM_PARA
    {
        public uint	dwChannel;	//设置当前习惯用的物理通道
        /// <summary>
        /// This field marshals as a 4-byte int. Besides the named levels 0–6, it can hold
        /// eZWP2P_QUALITY_DECIDE_BY_DEVICE (32).
        /// </summary>
        public tageZWP2P_QUALITY_LEVEL eMediaQuality;  // 媒体质量
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cReserve;					// 保留字节
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_VOICESTREAM_PARA
    {
        /// <summary>
        /// eMode marshals as its underlying integer, and the 256-byte reserve follows directly
        /// after it.
        /// </summary>
        public eZWP2P_VoiceMode eMode;  // 语音流模式    0: 双向（默认） 1: 发送  2：接收
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cReserve;					// 保留字节
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct tagZWP2P_REMOTE_DESKTOP_PARA
    {
        /// <summary>
        /// The 256-byte ANSI reserve keeps at most 255 characters. Leaving it empty zero-fills it.
        /// </summary>
        public uint dwChannel;					// 视频源索引(0开始
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string	 cReserve;					// 保留字节
    };
}
