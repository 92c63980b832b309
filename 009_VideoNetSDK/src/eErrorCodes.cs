namespace VideoNetSDK
{
	public enum eVideoQualtityLevel{
		/// <summary>
		/// A lower number means higher quality. 0 means unknown.
		/// </summary>
		zwAVIOCTRL_QUALITY_UNKNOWN	= 0x00,
		zwAVIOCTRL_QUALITY_MAX	= 0x01,
		zwAVIOCTRL_QUALITY_HIGH	= 0x02,
		zwAVIOCTRL_QUALITY_MIDDLE = 0x03,
		zwAVIOCTRL_QUALITY_LOW = 0x04,
		zwAVIOCTRL_QUALITY_MIN = 0x05,
	};
    public enum eVideoNetClientError
    {
		/// <summary>
		/// 0 means success, and every nonzero value is a failure.
		/// </summary>
		eErrorNone = 0,					/**< 执行成功 */
        eErrorFailed=1, //失败
        eErrorNoInitializeSDK=2, //没有初始化
        eErrorHandle = 3, //没有创建任务
        eErrorParameter=4, //参数不正确
        eErrorBufferNoEnough=5, //网络传输的接收缓冲区不够
        eErrorMemory=6,   //内存分配或者释放错误
        eErrorSystemFailed=7,  //系统资源不够或者是设备不匹配
		eErrorNoIdleResource = 8,   //资源不足
        eErrorTimeOut=9,   //网络传输的时候超时
		eErrorFunctionVersionLow = 10, //比给出插件包更低的版本不支持这个函数
		eErrorFunctionVersionHigh = 11, // 比对应的插件包更高的版本不支持这个函数
		eErrorTaskNoRun = 12,	//说明这个任务没有被正常的开始,目前还没有启动(当前的任务没有运行)
		eErrorAlreadyRun = 13, //说明这个任务已经处于运行状态(当前已经有其他的任务在运行)
		eErrorConnectFailed = 14, //TCP连接失败
		eErrorSessionDisconnect = 15, //tcp连接对端断开
		eErrorCommandSendFailed = 16, //发送命令失败
		eErrorServerReject    = 17,      //服务端工作忙，拒绝连接
		eErrorInvalidUser     = 18,      //无效的用户配置
		eErrorCallFail        = 19,      //回调失败
		eErrorCallReplyError  = 20,     //回调应答出现错误
		eErrorUserName        = 21,      //无效的用户名配置
		eErrorUserPass        = 22,      //无效的用户密码配置
		eErrorIPLimited       = 23,     //无效的客戶端IP配置
		eErrorMACLimited      = 24,     //无效的客戶端MAC配置
		eErrorUserNumOverflow = 25,    //访问用户数溢出
		eErrorUserHeartBeat = 26,      //客户端心跳数据异常
		eErrorGetConfigurationPort = 27,//配置不允许
		eErrorServiceReseting  = 28,   //服务端重新启动中
		eErrorInvalidURL         = 29,    //无效的域名URL
		eErrorNoSupportCommand = 30,  //不支持的命令
		eErrorNotImplement = 31, //在目标端没有实现这个功能
		eErrorUnserialize = 32,		  // 不能解码的错误的数据
		eErrorDeviceReconnecting = 33,		  // 设备流重连中
		eErrorManaualReconnectFailed = 34,		  //设备流手动重连失败
		eErrorDeviceStreamConnectMaxLimit = 35,	// 设备流连接数超过最大数

		/// <summary>
		/// The second error range starts at 16000 and runs to 16014. Values 36 to 15999 are unused.
		/// </summary>
		eErrorMODULE_ID = 16000,       //ATG_AUCORE模块ID错误
		eErrorUNSUPPORTED_MAJORTYPE = 16001,         //不支持的主类型
		eErrorUNSUPPORTED_MINORTYPE = 16002,         //主类型下不支持的子类型
		eErrorSTRUCT_UNVALID = 16003,                //结构体的信息无效
		eErrorSTRUCT_READONLY = 16004,               //结构体是只读的，不可更改
		eErrorBUF_SMALL = 16005,                    //传入的缓冲空间小
		eErrorSTRUCT_UNSUPPORTED = 16006,           //暂不支持，如有些编码不支持对于此类型不支持
		eErrorNO_RIGHT = 16007,                     //无权限
		eErrorPARAM_OVERFLOW = 16008,               //参数溢出
		eErrorCALLSDK_FAIL = 16009,                 //调用SDK传入的接口失败
		eErrorInvalidWifiCfgParam = 16010,            //WIFI参数无效
		eErrorNetcardNotEnable = 16011,				//网卡未开启
		eErrorModeError = 16012,					//模式错误
		eErrorTestBusy = 16013,
		eErrorNoDeviceAvailable = 16014,
    }

    /// <summary>
    /// 主机文件传输类型的枚举值
    /// </summary>
    public enum eTransferFileType
    {
        /// <summary>
        /// Every value after Begin is implicit, so each file type's code is its position:
        /// eFileSystemUpdate is 1. Inserting or moving a member changes the code for every type
        /// after it, so add new types directly before End.
        /// </summary>
        eTransferFileTypeBegin = 0,		    //开始边界

        /// <summary>
        /// 文件系统升级包文件		
        /// </summary>
        eFileSystemUpdate,

        /// <summary>
        /// 云台协议包文件
        /// </summary>
        ePtzProtocol,

        /// <summary>
        /// 设备配置包文件
        /// </summary>
        eDeviceConfig,

        /// <summary>
        /// 图片文件
        /// </summary>
        ePicture,

        /// <summary>
        /// 录象设置文件
        /// </summary>
        eRecordSetFile,

        /// <summary>
        /// 划区域报警设置文件
        /// </summary>
        eDeviceDetectListFile,

        /// <summary>
        /// 设备色彩校正参数
        /// </summary>
        eIspColorConfig,

        /// <summary>
        /// 授权文件
        /// </summary>
        eTransferFileTypeAuthFile,

        /// <summary>
        /// 备份和恢复配置及授权文件
        /// </summary>
        eTransferFileTypeConfigAndCap,

        /// <summary>
        /// 所有的音频提示的文件打包传输
        /// </summary>
        eTransferFileTypeAudioData,
        //人脸识别文件
        eTransferFileTypeFaceReco,

        //开机logo
        eTransferFileTypeStartupLogo,
        //通道logo
        eTransferFileTypeChannelLogo,
        //上传测试SD卡文件，上传下载为两个文件需要单独写逻辑，仅此文件类型没有下载
        eTestSDCard,

        // 云升级
        eTransferFileTypeCloudUpdate,

        // 上传动态库到客户特定文件目录，客户模块自身解析
        eTransferFileTypeCustomConfigFileAll,

        // 菜单对话框logo
        eTransferFileTypeMenuLogo,

        // 屏保logo
        eTransferFileTypeScreenSaverLogo,

        // 授权文件(车载)
        eTransferFileTypeAuthFileCar,

        // 设置设备DID
        eTransferFileTypeSetDidCfgManul,

        // 设置客户自定义文件
        eTransferFileTypeCustomFileUpload,
        // logSerial 和 logProc 文件打包上传
        eTransferFileAllLogFile,
		/// <summary>
		/// This member and the following two have no explanation beyond their names.
		/// </summary>
		eTransferFileSerialLogFileUpload,
		eTransferFileProcLogFileUpload,
		eTransferFileAxLogFileUpload,
		
		// 授权登记文件
		eAuthorizationFile,

		// web下载背景图片
		eTransferWebBackgroundPicture,
		// web下载 logo 图片
		eTransferWebLogoPicture,
		// web下载 登录logo图片
		eTransferWebLoginLogoPicture,
		// AF板固件更新
		eAFBoardFileSystemUpdate,
		
		/// <summary>
		/// This member differs from eTransferFileTypeAudioData, which is defined earlier.
		/// </summary>
		eTransferFileTypeAllAudioData ,

		eTransferTextOsd1Bmp,
		eTransferTextOsd2Bmp,

		/// <summary>
		/// 主码流背景图
		/// </summary>
		eTransferFileTypeMainStreamBmpPicture,

		/// <summary>
		/// 辅码流背景图
		/// </summary>
		eTransferFileTypeSubStreamBmpPicture,
        // Work-item uploads 00010003 to 00010009
        eBoot,
        eSoundAlarmFile,
        eRebootPicture,
        eAlarmSchedule,
        eCarouselDefaultPicture,
        eCustomTemperatureCarousel,
        /// <summary>
        /// End is the bound checked against. It moves whenever a type is added.
        /// </summary>
        eTransferFileTypeEnd,	        //结束边界
        eUpdateFile = eFileSystemUpdate,
        eConfigInf1024 = eDeviceConfig,
        eOSDMsgBMP = eTransferTextOsd1Bmp,
        TFT_BMPFILE = ePicture,
        TFT_BMPWATERMARK = eTransferFileTypeMainStreamBmpPicture,
        TFT_CUSTOM_INFO = eTransferFileTypeCustomFileUpload,
    };

	/// <summary>
	/// 码流が再生する声の形式
	/// </summary>
	public enum eVoiceStreamDisposeMode{
		/// <summary>
		/// The implicit values are DecodePlay = 1 and Transport = 2.
		/// </summary>
		eVoiceStreamDisposeModeBegin,       //起始边界
		eVoiceStreamDecodePlay,             //流によるデコードプレイ
		eVoiceStreamTransport,              //送信流
		eVoiceStreamDisposeModeEnd          //結束边界
	};

	/// <summary>
	/// 语音来源
	/// </summary>
	public enum eVoiceStreamSource{
		eVoiceStreamSourceBegin,  //开始边界
		eVoiceStreamCapture,      //流的音频截取
		eVoiceStreamReceive,      //接受编码结果
		eVoiceStreamSourceEnd     //结束边界
	};

	/// <summary>
	/// 显示图像质量的类型
	/// </summary>
	public enum eShowQualityMode{
		eShowQualityModeBegin,  //开始边界
		eLowQuality,            //低画面质量
		eHighQuality,            //高画面质量
		eShowQualityModeEnd    //结束边界
	};

	public enum eVGAResolutionMode{
		/// <summary>
		/// Values 0 to 4 are VGA sizes and 5 to 7 are HD timings. All values are explicit.
		/// </summary>
		VGA_SVGA_800x600_60HZ  = 0,     //800*600输出60HZ
		VGA_SVGA_800x600_75HZ  = 1,     //800*600输出75HZ
		VGA_XGA_1024x768_60HZ  = 2,     //1024*768输出60HZ
		VGA_XGA_1024x768_70HZ  = 3,     //1024*768输出70HZ
  		VGA_SXGA_1280x1024_60HZ  = 4,   //SXGA 1280x1024@60HZ
 		VGA_1280x720P_60HZ = 5,          //1280x720分辨率 p(逐行)
		VGA_1920x1080i_60HZ = 6,          //1920x1080分辨率 i(隔行)
		VGA_1920x1080p_60HZ = 7,          //1920x1080分辨率 p(逐行)
	};

	public enum eSingalStandard{
		/// <summary>
		/// 0 and 4 are bounds only.
		/// </summary>
		eSingalStandardBegin = 0,  //起始边界
		eSingalPAL = 1,  //信号PAL制式
		eSingalNTSC = 2,  //信号NTSC制式
		eSingalSECAM = 3,  //信号SECAM制式
		eSingalStandardEnd = 4,  //结束边界
	};

	public enum eSerialType{
		eTTY232 = 0,      //线缆以232
		eTTY485 = 1,      //线缆以485
		eTTY422 = 2,      //线缆以422
	};
	public enum eWhichNetcardUsed
	{
		/// <summary>
		/// 0 is unknown, and it is the default of a zeroed value.
		/// </summary>
		eNETCARD_WIRED_Unknown = 0,
		eNETCARD_WIRED_1 = 1,     //有线网卡1
		eNETCARD_WIRED_2 = 2,     //有线网卡2
		eNETCARD_WIFI = 3,     //无线网卡
		eNETCARD_3G = 4,	//3G无线网卡
		eNETCARD_4G		= 5,	//4G网卡
		eNETCARD_5G     = 6     //5G网卡
	};

	public enum eSoftDecodeEffectValue{
		/// <summary>
		/// 1 to 17 form a level scale with 8 as normal. 18 and 19 are separate quality switches
		/// outside that scale.
		/// </summary>
		eSoftDecodeEffectValueBegin = 0,   //起始边界
		eSoftDecodeMinEffectValue = 1,		// 最小的状态
		eSoftDecodeNormalEffectValue = 8,    //正常状态
		eSoftDecodeMaxEffectValue = 17,      //最大的状态
		eSoftDecodeLowQualityValue = 18,     //低清
		eSoftDecodeHighQualityValue = 19,    //高清
		eSoftDecodeEffectValueEnd =20,     //结束边界
	};
	public enum eZWP2P_DebugLevel{
		/// <summary>
		/// Each level also prints every level below it.
		/// </summary>
		eP2P_DLVL_NONE = 0,			/**< 不打印 */
		eP2P_DLVL_ERROR = 1,			/**< 打印ERROR */
		eP2P_DLVL_WARNING = 2,			/**< 打印ERROR|WARNING*/
		eP2P_DLVL_INFO = 3,			/**< 打印ERROR|WARNING|INFO*/
		eP2P_DLVL_DEBUG = 4,			/**< 打印ERROR|WARNING|INFO|DEBUG*/
	};

	public enum eSnapshotFileType{
		/// <summary>
		/// JPEG takes the implicit value 1.
		/// </summary>
		SNAPSHOT_FILETYPE_BMP = 0,
		SNAPSHOT_FILETYPE_JPEG,
	};
	public enum eExtesionDevkitError{
		eVIDEO_PROCESSING_SUCCESS = 0, /**< 正常 */
	    eVIDEO_PROCESSING_ERROR = 1, /**< 错误 */
	    eVIDEO_PROCESSING_WARN = 2, /**< 警告 */

	};

}
