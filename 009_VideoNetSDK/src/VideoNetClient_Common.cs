/*
 * Declares the managed mirrors of the SDK's native records: times, configuration blocks, stream
 * and playback parameters, query factors and results, and device registration and capability
 * records. Each class is a flat list of public fields, and their order is the layout exchanged
 * with native code. Fixed-size text goes in ByValTStr strings and fixed-size runs go in ByValArray
 * arrays. Every such string starts as exactly SizeConst null characters and every such array
 * starts at its SizeConst length, so a new record already has each buffer at full size. Versioned
 * or MultiType variants change field order or field types, so they are not interchangeable
 * layouts.
 */
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
	// 时间规制
	public class tagTimeInfo
	{
		/// <summary>
		/// Six 16-bit calendar fields with no week or millisecond part; the history parameter and
		/// local history records use it for their begin and end times.
		/// </summary>
		public ushort wYear;
		public ushort wMonth;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
	}

	/// <summary>
	/// Adds wWeek and wMillisecond to the six fields of tagTimeInfo, giving eight ushort fields;
	/// the media frame and transfer frame records carry it as their frame time.
	/// </summary>
	public class tagAbsoluteTime
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMillisecond;
	}

	/// <summary>
	/// Layout has three uint fields, the configuration text, and then three reserve words after
	/// that text.
	/// </summary>
	public class tagConfigInformation
	{
		public uint dwMainCommand;
		public uint dwAssistCommand;
		public uint dwConfigLen;
		/// <summary>
		/// Each instance allocates a 524,288-character string (512 * 1024) when it is constructed,
		/// which is about 1 MB of managed memory at two bytes per char.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512 * 1024)]
		public string sConfig = new string(new char[512 * 1024]);
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	/// <summary>
	/// Has the same fields as tagConfigInformation, but the reserve block comes before sConfig, so
	/// six uint fields rather than three precede the text.
	/// </summary>
	public class tagConfigInformationV2
	{
		public uint dwMainCommand;
		public uint dwAssistCommand;
		public uint dwConfigLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512 * 1024)]
		public string sConfig = new string(new char[512 * 1024]);
	}

	/// <summary>
	/// Replaces one reserve word of the V2 layout with dwBeginChannel, so sConfig still follows six
	/// uint fields (4 + 2).
	/// </summary>
	public class tagConfigInformationV3
	{
		public uint dwMainCommand;
		public uint dwAssistCommand;
		public uint dwConfigLen;
		public uint dwBeginChannel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public uint[] dwReserve = new uint[2];
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512 * 1024)]
		public string sConfig = new string(new char[512 * 1024]);
	}
	public class tagStreamMediaFrame
	{
		public uint dwChannel;
		public uint dwFrameType;
		/// <summary>
		/// The nested buffer and time records are created by field initializers, so a new frame
		/// never holds null for either.
		/// </summary>
		public tagBuffer cFrameBuffer = new tagBuffer();
		public tagAbsoluteTime cFrameTime = new tagAbsoluteTime();
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	public class tagStreamVoiceFrame
	{
		/// <summary>
		/// The same source value also reaches CB_StreamVoice as a separate eSource parameter
		/// alongside this frame.
		/// </summary>
		public eVoiceStreamSource eVoiceSource;
		public tagBuffer cFrameBuffer = new tagBuffer();
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	public class tagRemoteDesktopStreamPara
	{
		public uint dwChannel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	public class tagRemoteDesktopStreamOpereatePara
	{
		public uint m_dwOperateType;
		public uint m_dwAction;
		public uint m_dwPosX;
		public uint m_dwPosY;
		public uint m_dwWheel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	public class tagChannelOSDInformation
	{
		public uint dwEnable;                   // 使能 
		/// <summary>
		/// SizeConst 64 leaves room for 63 characters plus the terminating null, and longer OSD
		/// text is cut short when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string cOSDText = new string(new char[64]);    // OSD字符串 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagStreamTransferPara
	{
		public eStreamTransferMode eTransferMode;               // 传输模式
		public eStreamSourceType eStreamSourceValue;            // 源码流类型 
		public eVideoCodecMode eVideoCodecValue;                // 视频编码类型
		public eVoiceMode eVoiceCodecValue;                     // 音频编码类型
		public eResolutionMode eResolutionValue;                // 视频分辨率
		/// <summary>
		/// The port fields are ushort, so they hold the full port range 0–65535.
		/// </summary>
		public ushort dwMediaPort;                   // 本地媒体传输端口
		public ushort dwRTPPort;                     // 本地RTP传输端口
		public tagChannelOSDInformation cOSDInfo = new tagChannelOSDInformation();
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public uint[] dwReserve = new uint[2];       // 预留
	}

	public class tagMediaServerInformation
	{
		public uint dwEnable;                   // 是否启用
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string sServerIP = new string(new char[256]);          // 媒体转发服务器IP地址
		public uint dwServerPort;               // 媒体转发服务器端口
		/// <summary>
		/// The user name and password each allow at most 31 characters before the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string sUName = new string(new char[32]);              // 媒体转发服务器用户名
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string sUPass = new string(new char[32]);              // 媒体转发服务器用户密码
		public eRTPStreamTransferMode eRTPStreamTransferValue;   // RTP传输类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string sChannel = new string(new char[128]);           // 媒体转发服务器上转发的唯一标识，通道ID或者视频源
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagHistoryStreamPara
	{
		public uint dwDiskGroup;                // 硬盘组
		public uint dwChannel;                  // 通道号
		public uint dwEnableEndTime;            // 使能结束时间
		public tagTimeInfo cBeginTime = new tagTimeInfo();    // 开始时间
		public tagTimeInfo cEndTime = new tagTimeInfo();      // 结束时间
		public eHistoryStreamType eStreamType;   // 历史流类型
		public eStreamTransferMode eTransferMode;// 传输模式
		/// <summary>
		/// Signed byte, so the range is -128 to 127.
		/// </summary>
		public sbyte cStreamMediaType;           // 码流媒体类型
		public ushort wMediaPort;                // 本地媒体传输端口
		public ushort wRTPPort;                  // 本地RTP传输端口
		/// <summary>
		/// A ByValTStr of size 1 has room only for the terminator, so it carries no characters;
		/// cReserve2 carries one.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string cReserve = new string(new char[1]);
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string cReserve2 = new string(new char[2]);
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public uint[] dwReserve = new uint[1];
	}

	public class tagHYPrivateServerInformation
	{
		public uint dwEnable;                       // 是否启用
		public eDeviceProtocolType eDeviceProtocolValue;     // 设备协议类型
		public eStreamSourceType eStreamSourceValue;         // 源码流类型 
		/// <summary>
		/// Only cHistoryStreamPara has an initializer in this class; the login and real-stream
		/// members take their type's default until assigned.
		/// </summary>
		public tagUserLoginPara cUserLoginPara;           // 认证信息
		public tagRealStreamPara cRealStreamPara;         // 实时流参数
		public tagHistoryStreamPara cHistoryStreamPara = new tagHistoryStreamPara();        // 历史流参数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagLocalHistoryInformation
	{
		public uint dwEnable;                   // 是否启用
		public uint dwEnableEndTime;            // 回放结束时间使能
		public eHistoryStreamType eStreamType;   // 历史流类型
		public tagTimeInfo cBeginTime = new tagTimeInfo();    // 回放开始时间
		public tagTimeInfo cEndTime = new tagTimeInfo();      // 回放结束时间
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagDecoderDynamicInformation
	{
		public tagMediaServerInformation cMediaServerInfo = new tagMediaServerInformation();        // 媒体服务器信息
		/// <summary>
		/// The field name cZWPrivateServerInfo stands as written; its type is
		/// tagHYPrivateServerInformation.
		/// </summary>
		public tagHYPrivateServerInformation cZWPrivateServerInfo = new tagHYPrivateServerInformation();    // 私有协议服务器信息
		public tagLocalHistoryInformation cLocalHistoryInformation = new tagLocalHistoryInformation();    // 本地回放设置信息, 適用於loacl history recordfile playback。
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	public class tagStreamTransferFrame
	{
		public eFrameType eFrameTypeInfo;
		public uint dwTimeStamp;        // 时间戳 
		/// <summary>
		/// Frame record filled by the caller for pushing; unlike tagStreamMediaFrame it also
		/// carries a timestamp and a frame sequence number.
		/// </summary>
		public uint dwFrameNumber;      // 帧流水号 （0，1，2，3。。。。） （每一次推流起始设置为0）
		public tagAbsoluteTime cAbsoluteTime = new tagAbsoluteTime();   // 帧时间信息：缺省设置wYear, wMonth, wDay, wHour, wMinute, wSecond, wMillisecond即可。
		public tagBuffer cFrameBuffer = new tagBuffer();                  // 存储媒体数据
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}
	/// <summary>
	/// The field names and their order follow the Win32 LOGFONT structure, and the 32-character
	/// face name matches its LF_FACESIZE.
	/// </summary>
	public class tagFontPara
	{
		public uint lfHeight;
		public uint lfWidth;
		public uint lfEscapement;
		public uint lfOrientation;
		public uint lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName = new string(new char[32]);
	}

	public class tagFileTransferDataPacket
	{
		public eDataPacketType m_dwPacketType;       // 数据包类型
		public uint m_dwPacketSequence;     // 数据包流水号
		/// <summary>
		/// Header only: the length describes packet content that this record does not itself hold.
		/// </summary>
		public uint m_dwPacketLen;              // 数据包内容长度 
	}

	public class tagHistoryStreamMultiTypePara
	{
		public uint dwDiskGroup;                // 硬盘组
		public uint dwChannel;                  // 通道号
		public uint dwEnableEndTime;            // 使能结束时间
		public tagTimeInfo cBeginTime = new tagTimeInfo();    // 开始时间
		public tagTimeInfo cEndTime = new tagTimeInfo();      // 结束时间
		/// <summary>
		/// Apart from this field, the layout matches tagHistoryStreamPara field for field; here the
		/// stream type is a plain uint rather than eHistoryStreamType.
		/// </summary>
		public uint dwStreamType;        // 历史流类型
		public eStreamTransferMode eTransferMode;// 传输模式
		public sbyte cStreamMediaType;           // 码流媒体类型
		public ushort wMediaPort;                // 本地媒体传输端口
		public ushort wRTPPort;                  // 本地RTP传输端口
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string cReserve = new string(new char[1]);
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string cReserve2 = new string(new char[2]);
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public uint[] dwReserve = new uint[1];
	}

	public class tagStreamDecodePara
	{
		public eDecodeMode eDecMode;                // 解码模式
		public eDecodeShowMode eDecShowMode;        // 显示宽高比
		public uint dwDecChannel;                   // 解码通道
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagStreamCaptureImagePara
	{
		public uint dwTimeWait;                             // 手动抓拍， 1超时等待时间，单位秒，0赋值则不超时， 2长时间没新的帧来则提交
		public eStreamImageFormat eImageFormat;      // 图片类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string sImageFile = new string(new char[256]);               // 图片完整路径
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public uint[] dwReserve = new uint[3];
	}

	public class tagHistoryStreamQueryFactor
	{
		public uint dwChannel;                  // 通道号
		public uint dwDiskGroup;                // 硬盘组号
		public eHistoryStreamType eStreamType;           // 历史流类型
		/// <summary>
		/// Time text fields of size 15 hold up to 14 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cBeginTime = new string(new char[15]);                // 历史流开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cEndTime = new string(new char[15]);                  // 历史流结束时间
	}

	public class tagHistoryStreamMultiTypeQueryFactor
	{
		public uint dwChannel;                  // 通道号
		public uint dwDiskGroup;                // 硬盘组号
		/// <summary>
		/// A uint replaces the eHistoryStreamType of tagHistoryStreamQueryFactor; the other fields
		/// keep the same order.
		/// </summary>
		public uint dwStreamType;                // 历史流类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cBeginTime = new string(new char[15]);                // 历史流开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cEndTime = new string(new char[15]);                  // 历史流结束时间
	}

	public class tagFileQueryFactor
	{
		public uint dwChannel;                  // 通道号
		public uint dwFileType;                 // 文件类型 0MP4 1JPEG 2PNG 3BMP
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cBeginTime = new string(new char[15]);                // 文件开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cEndTime = new string(new char[15]);                  // 文件结束时间
	}

	public class tagHistoryStreamQueryResult
	{
		public uint dwChannel;                  // 通道号
		public eHistoryStreamType eStreamType;           // 历史流类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cBeginTime = new string(new char[15]);                // 历史流开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cEndTime = new string(new char[15]);                  // 历史流结束时间
		/// <summary>
		/// The unit is kilobytes, so 2048 means 2 MB, whereas tagFileQueryResult.dwDataSize counts
		/// bytes.
		/// </summary>
		public uint dwStreamSize;               // 数据大小，单位KB
	}

	public class tagHistoryStreamMultiTypeQueryResult
	{
		public uint dwChannel;                  // 通道号
		public uint dwStreamType;                // 历史流类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cBeginTime = new string(new char[15]);                // 历史流开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cEndTime = new string(new char[15]);                  // 历史流结束时间
		public uint dwStreamSize;               // 数据大小，单位KB
	}

	public class tagFileQueryResult
	{
		public uint dwChannel;                  // 通道号
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string cFileName = new string(new char[256]);                // 文件名
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string cCreateTime = new string(new char[15]);               // 创建时间
		public uint dwLock;                     // 锁定状态
		/// <summary>
		/// The unit is bytes, so a uint caps the reported size at 4,294,967,295.
		/// </summary>
		public uint dwDataSize;                 // 数据大小，单位字节
		public uint dwFileType;                 // 文件类型 0MP4 1JPEG 2PNG 3BMP
	}

	public class tagMediaLinkIDQueryResult
	{
		public uint dwNumber;                   // 链路个数
		/// <summary>
		/// The array always has 256 slots whatever dwNumber says, so it must be read together with
		/// the count.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public uint[] dwLinkID = new uint[256];               // 多个链路号
	}

	public class tagLogQueryFactor
	{
		public uint m_dwQueryMode;              // 查询模式：0 按时间检索；1 按类型检索。 当取值为（按类型检索）时，后面的类型才生效
		public eHistoryLogMajorType m_eMajorType;        // 日志主类型
		public eHistoryLogMinorType m_eMinorType;        // 日志次类型
		public uint m_dwChannel;                // 通道号
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string m_sStartTime = new string(new char[15]);               // 日志开始时间
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string m_sStopTime = new string(new char[15]);                // 日志结算时间
	}

	public class tagLogQueryResult
	{
		public eHistoryLogMajorType m_eMajorType;        // 日志主类型
		public eHistoryLogMinorType m_eMinorType;        // 日志次类型
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_sUserName = new string(new char[32]);              // 操作员
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string m_sUserIP = new string(new char[16]);                // 操作IP
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string m_sLogTime = new string(new char[15]);               // 操作时间
		/// <summary>
		/// Flags combine by bitwise OR; for example, 0x6 means both the I-frame (0x2) and event
		/// (0x4) bits are set, and 0x50 means deception (0x10) plus backup (0x40).
		/// </summary>
		public uint m_dwDetailInfo;             // 日志次类型为前端档2位图掩码时(搜索与显示)：普通(0x1),I帧(0x2),事件(0x4),欺骗(0x10),拖拽(0x20),透支(0x80),备份(0x40)
	}

	public class tagTransparentChannelPara
	{
		public uint dwMajorType;                        // 业务主类型
		public uint dwMinorType;                        // 业务次类型
	}
	// 表示文件信息结构体
	public class tagImageFileInfo
	{
		/// <summary>
		/// This layout is identical to tagRecordSetFileInfo: a 256-character name, a uint size and
		/// a 15-character creation time.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string m_sFileName = new string(new char[256]);               // 文件名称
		public uint m_dwFileSize;               // 文件大小
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string m_sCreateTime = new string(new char[15]);              // 创建时间
	}
	// 表示文件信息结构体
	public class tagRecordSetFileInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string m_sFileName = new string(new char[256]);               // 文件名称
		public uint m_dwFileSize;               // 文件大小
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
		public string m_sCreateTime = new string(new char[15]);              // 创建时间
	}
	// 表示一个链路提供的服务信息。
	public class tagServerInformation
	{
		public uint dwCommandPort;              // 控制端口
		public uint dwTCPPort;                  // 控制 + 媒体端口
		public uint dwRTPPort;                  // 控制 + 媒体 + RTP通道端口
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string cAddress = new string(new char[256]);                 // 提供服务的IP地址
	}
	// 表示设备的基本信息。
	public class tagDeviceRegisterInfo
	{

		public uint dwDeviceID;                 // 设备编码
		/// <summary>
		/// A size of 16 fits a dotted IPv4 address of up to 15 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string cDeviceIP = new string(new char[16]);                 // 设备IP
		/// <summary>
		/// A size of 18 leaves 17 characters, the length of a MAC address written as six two-digit
		/// hex groups with separators.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
		public string cDeviceMAC = new string(new char[18]);                // 设备MAC地址
		public uint dwDeviceCmdPort;            // 设备命令端口
		public uint dwHTTPPort;                 // HTTP端口
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
		public string cDeviceVersion = new string(new char[20]);            // 版本信息
		public uint dwDeviceType;               // 设备类型,0编码器(包含VGA输出),1解码器
		public uint dwDeviceMaxConnect;         // 设备最大支持链路数
	}
	// 表示设备的基本信息。
	public class tagDeviceRegisterInfoV1
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] m_bytPadding1 = new byte[2];                 // 预留字段 二字节对齐
		public uint m_bytDevType;               // 设备类型,0编码器(包含VGA输出),1解码器
		public uint m_bytBoardID;               // 板卡ID,0编码板卡,1VGA输出板卡(SV-DVGA),2解码器(SV-DCDR),3HDMI输出板卡(SV-DHDMI),4DIPC
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] m_bytDevMac = new byte[6];              // mac地址
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string m_bytDevIP = new string(new char[16]);                // 设备IP
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string m_bytDevMask = new string(new char[16]);              // 子网掩码
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string m_bytDevGateway = new string(new char[16]);           // 设备网关
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_bytDeviceVersion = new string(new char[32]);        // 版本信息
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_bytP2PUUID = new string(new char[32]);              // 符号（UUID）点对点标识号
		/// <summary>
		/// Five 16-bit ports follow one another with no gaps between them.
		/// </summary>
		public ushort m_bytDevDetectPort;    // UDP上线端口 
		public ushort m_wCmdPort;                // 设备命令端口
		public ushort m_wMediaPort;              // 媒体传输端口
		public ushort m_wHttpPort;               // HTTP端口
		public ushort m_wRTSPPort;               // RTSP端口，约定为554
		/// <summary>
		/// Each channel count is a single byte, so the largest value is 255.
		/// </summary>
		public byte m_bytDevChan;               // 通道数
		public byte m_bytDevRegInterval;        // 认证周期
		public byte m_byVideoInChannels;        // 视频输入通道数
		public byte m_byAudioInChannels;        // 音频输入通道数
		public byte m_byAlarmInChannels;        // 报警输入通道数
		public byte m_byAlarmOutChannels;       // 报警输出通道数
		public byte m_byVGAChannels;            // VGA输出通道数
		public byte m_bySpotOutChannles;        // 辅口输出通道数
		public byte m_byVoiceInChannels;        // 语音对讲输入通道数
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szTypeName = new string(new char[32]);              // 设备类型名
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szSerialNum = new string(new char[32]);             // 设备序列号
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szHardwareVersion = new string(new char[32]);       // 硬件版本
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szSoftwareVersion = new string(new char[32]);       // 软件版本
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szAlgorithmVersion = new string(new char[32]);      // 算法库版本
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string m_szDspVersion = new string(new char[32]);            // DSP版本
		public byte m_byP2PType;                // P2P设备类型
		public byte m_bytNetworkType;           // 网络类型;0外网自动注册 1内网手动注册.2外网IP过滤 (PC软件配置、设备关闭自动认证)
		public byte m_bytDHCP;                  // DHCP
		public byte m_bytAutoGenIP;             // 自动分配IP
		/// <summary>
		/// This is text, not a number: 8 characters with the terminator, so 7 are usable.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
		public string m_bytPushNum = new string(new char[8]);               // 推送补录文件数据源数目
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string m_cDeviceName = new string(new char[64]);             // 设备名称
		public byte m_cAuthState;               // 鉴权状态;0鉴权成功 1未鉴权 
		public uint m_nCurrentTime;             // UTC时间
		/// <summary>
		/// Signed, so negative values are possible, unlike the unsigned m_nCurrentTime above it.
		/// </summary>
		public int m_nTimeZone;                 // 时区时间
		public uint m_dwMaxVideoConnect;        // 最大链路数,若为0，解码器使用最大链路数
		/// <summary>
		/// A 256-character reserved block closes the record and is pre-filled with null characters
		/// like every other text field.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string m_Reserve = new string(new char[256]);                  // 保留256个字节
	}
	public class tagDeviceConfigFromHttp
	{
		public ushort wLocalCmdPort;                      // 本地命令端口
		public ushort wLocalMediaPort;                    // 本地媒体端口
		/// <summary>
		/// Sixteen int reserve slots, which is 64 bytes, follow the two 16-bit ports.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] iReserve = new int[16];                       // 保留字段
	}
	public class tagProtocolNode
	{
		/// <summary>
		/// An int used as a flag: nonzero marks the entry as valid.
		/// </summary>
		public int bValid;                      // 协议是否有效
		public int nProtocolType;               // 支持的协议
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string cProtocolName = new string(new char[32]);   // 协议字符串
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string cResevered = new string(new char[256]);      // 预留字段
	}

	public class tagDeviceProtCapFromHttp
	{
		public int bValid;                      // 配置是否成功标志，bValid有效配置
		public int nProtocolCount;              // 协议个数
		public sbyte bValidNotAllowAVIBackup;   // bNotAllowAVIBackup是否有效,bValidNotAllowAVIBackup=0,兼容老设备
		/// <summary>
		/// Initialized with new sbyte(), which is 0.
		/// </summary>
		public sbyte bNotAllowAVIBackup = new sbyte();       // 前端bNotAllowAVIBackup是否有效,0支持，1不支持
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public tagProtocolNode[] cProtocolList = new tagProtocolNode[32];    // 协议列表
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string strP2PURL = new string(new char[64]);         // 公网连接地址
		/// <summary>
		/// A 190-character reserved tail, pre-filled with null characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 190)]
		public string cReserved = new string(new char[190]);       // 预留字段
	}
}
