/*
 * Declares the numeric codes shared with native code and device modules: command IDs sent to
 * cameras and stations, NAT, payload, encryption and baud-rate selectors, face-module command,
 * result, notice and face-state codes, and OTA and test states. Each member has an explicit value,
 * so declaration order never changes a number. Three enums have a partner whose members carry
 * Chinese names and repeat the same numbers, so casting a code to the partner type and calling
 * ToString yields readable text.
 */
namespace BelnoLix
{
      /// <summary>
      /// EC_SDK_CMD_ID
      /// </summary>
      public enum EC_SDK_CMD_ID : int
      {
            /// <summary>
            /// 开启对讲 
            /// </summary>
            EC_SDK_CMD_ID_OPEN_TALK							=			0x100,

            /// <summary>
            /// 关闭对讲 
            /// </summary>
            EC_SDK_CMD_ID_CLOSE_TALK							=				0x101,


            /// <summary>
            /// 获取摄像机配置 
            /// </summary>
            EC_SDK_CMD_ID_GET_DEV_INFO							=					0x200,
            /// <summary>
            /// 设置摄像机配置 
            /// </summary>
            EC_SDK_CMD_ID_SET_DEV_INFO							=					0x201,

            /// <summary>
            /// 修改密码 
            /// </summary>
            EC_SDK_CMD_ID_CHANGE_PASSWORD						=					0x202,

            /// <summary>
            /// 摄像机开启镜像
            /// </summary>
            EC_SDK_CMD_ID_VIDEO_MIRROR						=					0x203,

            /// <summary>
            /// 摄像机开启翻转
            /// </summary>
            EC_SDK_CMD_ID_VIDEO_FLIP							=					0x204,
            /// <summary>
            /// 获取摄像机移动侦测配置 
            /// </summary>
            EC_SDK_CMD_ID_GET_PIR_INFO							=					0x205,
            /// <summary>
            /// 设置摄像机移动侦测配置 
            /// </summary>
            EC_SDK_CMD_ID_SET_PIR_INFO							=					0x206,

            /// <summary>
            /// 摄像机恢复出厂设置 
            /// </summary>
            EC_SDK_CMD_ID_RESTORE_TO_FACTORY					=					0x207,

            /// <summary>
            /// SD卡格式化 
            /// </summary>
            EC_SDK_CMD_ID_FORMAT_SD_CARD						=					0x208,

            /// <summary>
            /// 获取LED补光灯设置
            /// </summary>
            EC_SDK_CMD_ID_GET_LED_FILL_LIGHT_SETTING			=					0x20A,

            /// <summary>
            /// 设置LED补光灯设置
            /// </summary>
            EC_SDK_CMD_ID_SET_LED_FILL_LIGHT_SETTING							=					0x20B,

            /// <summary>
            /// 获取摄像机
            /// </summary>
            EC_CMD_ID_GET_PIR_STATUS = 0x50A,
            /// <summary>
            /// 清除
            /// </summary>
            EC_CMD_ID_CLEAR_PIR_STATUS                         = 0x50B,
            /// <summary>
            /// 摄像机开关灯
            /// </summary>
            EC_CMD_ID_SET_OPEN_OR_CLOSE_LAMP                    = 0x214,
            /// <summary>
            /// 获取摄像机灯状态
            /// </summary>
            EC_CMD_ID_GET_LAMP_STATE                    = 0x218,
            /// <summary>
            /// 摄像机切换主辅码流
            /// </summary>
            EC_SDK_CMD_ID_CHANGE_STREAM_TYPE                    = 0x217,


            /// <summary>
            /// 获取某日录像的月缩略图
            /// </summary>
            EC_SDK_CMD_ID_GET_RECORD_BITMAP_BY_MON				=					0x300,

            /// <summary>
            /// 查询某天的录像文件列表
            /// </summary>
            EC_SDK_CMD_ID_GET_PLAY_RECORD_LIST					=					0x301,

            /// <summary>
            /// 播放告警录像 
            /// </summary>
            EC_SDK_CMD_ID_START_PLAY_EVENT_RECORD				=					0x302,

            /// <summary>
            /// 播放录像 
            /// </summary>
            EC_SDK_CMD_ID_START_PLAY_RECORD						=					0x303,

            /// <summary>
            /// 停止录像回放 
            /// </summary>
            EC_SDK_CMD_ID_STOP_PLAY_RECORD						=					0x304,


            /// <summary>
            /// 摄像机服务器升级 
            /// </summary>
            EC_SDK_CMD_ID_UPGRADE								=					0x400,
            /// <summary>
            /// A get and set pair on consecutive values, like 0x200/0x201 and 0x20A/0x20B above;
            /// the EC_CMD_ID_ prefix differs from the EC_SDK_CMD_ID_ members, but the prefix has no
            /// effect on the value sent.
            /// </summary>
            EC_CMD_ID_GET_DUAL_LED_MODE            = 0x219,
            EC_CMD_ID_SET_DUAL_LED_MODE        = 0x21A,
            /// <summary>
            /// 终端发送命令
            /// </summary>
            EC_SDK_STATION_CMD_ID_START_SETUP_DEV				=					0x1000,
            /// <summary>
            /// 停止发送命令
            /// </summary>
            EC_SDK_STATION_CMD_ID_STOP_SETUP_DEV				=					0x1001,
            /// <summary>
            /// 终端删除设备
            /// </summary>
            EC_SDK_STATION_CMD_ID_DEL_DEV						=					0x1002,
            /// <summary>
            /// 终端获取已配对设备列表
            /// </summary>
            EC_SDK_STATION_CMD_ID_GET_PAIRED_DEV_LIST			=					0x1003,
            /// <summary>
            /// 终端设置设备名称
            /// </summary>
            EC_SDK_STATION_CMD_ID_SET_PAIRED_DEV_NAME			=					0x1004,
            /// <summary>
            /// 终端格式化SD卡
            /// </summary>
            EC_SDK_STATION_CMD_ID_FORMAT_SD_CARD				=					0x1005,
            /// <summary>
            /// 终端对设备进行升级
            /// </summary>
            EC_SDK_STATION_CMD_ID_STATION_UPGRADE				=					0x1006,
            /// <summary>
            /// 获取设备升级信息
            /// </summary>
            EC_SDK_STATION_CMD_ID_GET_PAIRED_DEV_UPGRADE_INFO	=					0x1007,


            /// <summary>
            /// 获取基站设置
            /// </summary>
            EC_SDK_STATION_CMD_ID_GET_DEV_INFO				=					0x1010,
            /// <summary>
            /// 设置基站设置
            /// </summary>
            EC_SDK_STATION_CMD_ID_SET_DEV_INFO				=					0x1011,
            /// <summary>
            /// 基站更改密码
            /// </summary>
            EC_SDK_STATION_CMD_ID_CHANGE_PASSWORD			=					0x1012,
            /// <summary>
            /// 基站恢复出厂设置
            /// </summary>
            EC_SDK_STATION_CMD_ID_RESTORE_TO_FACTORY			=					0x1013,
            /// <summary>
            /// The 0x5xx members are spread through the enum rather than grouped: 0x502, 0x50A,
            /// 0x50B, 0x50D, 0x50E, 0x50F, 0x510, 0x511 and 0x513 sit in different places. The
            /// compiler accepts two members with the same value without warning, so check the whole
            /// enum before choosing a new value in this range.
            /// </summary>
            EC_CMD_ID_SET_FACTORY_DATA_V3                    =				0x50D,
            /// <summary>
            /// 移动P2P
            /// </summary>
            EC_CMD_ID_SET_CMCC_PID                       =				0x510,
            /// <summary>
            /// 移动P2P
            /// </summary>
            EC_CMD_ID_GET_CMCC_PID                     =				0x511,
            EC_CMD_ID_SET_TUYA_PID                   =					0x50E,
            /// <summary>
            /// 一键睡眠
            /// </summary>
            EC_CMD_ID_DEV_ONE_ClICK_SlEEP             =				0x502,
            /// <summary>
            /// 防拆
            /// </summary>
            EC_CMD_ID_GET_ANTI_BREAKER_STATUS          =				0x50F,

            /// <summary>
            /// 0x11 is the lowest value here and lies below the 0x100-and-up values of every other
            /// member; it does not collide with FLK_GETSTATUS, also 0x11, because that belongs to
            /// the separate e_CommandID type.
            /// </summary>
            EC_CMD_ID_CLEAN_UID                       =				0x11,

            /// <summary>
            /// L4K扩展命令从624开始
            /// </summary>
            /// <summary>
            /// 控制云台
            /// </summary>
            EC_CMD_ID_SET_PTZ_CONTROL        =				0x270,

            /// <summary>
            /// 隐私开关
            /// </summary>
            EC_CMD_ID_CMD_L4KLOCK           =				0x271,

            /// <summary>
            /// 写认证信息
            /// </summary>
            EC_CMD_ID_SET_AUTH               =			0x272,

            /// <summary>
            /// OTA升级
            /// </summary>
            EC_CMD_ID_SET_OTA                =			0x273,

            /// <summary>
            /// Together with 0x270 to 0x273 above, these continue the block the note above marks as
            /// starting at 624, which is 0x270 written in decimal.
            /// </summary>
            EC_CMD_ID_CMD_LOCK               =			0x274,
            EC_CMD_ID_CMD_JORN                =			0x275,

            /// <summary>
            /// 获取wifi
            /// </summary>
            EC_CMD_ID_GET_WIFI               =		0x276,
            /// <summary>
            /// 设置wifi
            /// </summary>
            EC_CMD_ID_SET_WIFI               =		0x277,
            /// <summary>
            /// 8930使用
            /// </summary>
            EC_CMD_ID_SET_SN                 =		0x278,
            /// <summary>
            /// 8930使用
            /// </summary>
            EC_CMD_ID_CMD_GETRESET           =		0x279,
            /// <summary>
            /// 8930使用
            /// </summary>
            EC_CMD_ID_CMD_OTA_HEADER          =		0x410,
            /// <summary>
            /// 8930使用
            /// </summary>
            EC_CMD_ID_CMD_OTA_PACKET         =		0x411,
            /// <summary>
            /// 8930使用
            /// </summary>
            EC_CMD_ID_CMD_OTA_STATUS          =		0x412,
            //燕麦使用
            EC_CMD_ID_CMD_GET_SENSOR_PORT_STATUS = 0x413,
            //vp43 使用
            EC_CMD_ID_CMD_CHECK_TOUCHKEY_LCDPOW = 0x414,
            //vp43 使用
            EC_CMD_ID_CMD_CHECK_WAKEUPMCU_AND_MCUWAKEUP_RESULT = 0x415,
            /// <summary>
            /// 门口机播放警示音
            /// </summary>
            EC_CMD_ID_START_PLAY_SIREN         = 0x211,
            /// <summary>
            /// Pairs with EC_CMD_ID_START_PLAY_SIREN at 0x211, one lower.
            /// </summary>
            EC_CMD_ID_STOP_PLAY_SIREN          =0x212,
            /// <summary>
            /// Set counterpart of EC_CMD_ID_GET_ANTI_BREAKER_STATUS, but at 0x513 rather than the
            /// value after the getter's 0x50F, so this get/set pairing cannot be found by adding
            /// one.
            /// </summary>
            EC_CMD_ID_SET_ANTI_BREAKER_STATUS =0x513,
      }

      /// <summary>
      /// Value 0 means the NAT type is not yet known, so a defaulted field of this type reads as
      /// unknown rather than as one of the restricted kinds.
      /// </summary>
      public enum EC_NAT_TYPE : int
      {
            EC_NAT_TYPE_UNKNOWN					= 0x0,		 //	NAT类型：未知 或者暂时不能检测，后续可以重检
            EC_NAT_TYPE_IP_RESTRICTED_CLONE		= 0x01,	//  IP限制
            EC_NAT_TYPE_PORT_RESTRICTED_CLONE	= 0x2,	//  端口限制
            EC_NAT_TYPE_SYMMETRIC				= 0x03	//  对称型
      }

      /// <summary>
      /// Members start at 1, so default(PARAMTYPE), which is 0, matches no named member.
      /// </summary>
      public enum PARAMTYPE : int
      {
            SETWAVEFORMATEX = 1,
            SETDATAHEADSIZE = 2,
            SETWAVEHDRSIZE = 3
      }

      /// <summary>
      /// Backed by byte so each command ID fits in one byte. Members are not in numeric order (0x16
      /// to 0x18 follow 0x24, and 0x03 and 0x90 to 0x96 come last), which only affects reading,
      /// since every value is explicit.
      /// </summary>
      public enum e_CommandID : byte
      {
            FLK_REPLY = 0x00,
            FLK_NOTE = 0x01,
            FLK_IMAGE = 0x02,
            FLK_RESET = 0x10,
            FLK_GETSTATUS = 0x11,
            FLK_VERIFY = 0x12,
            FLK_ENROLL = 0x13,
            FLK_GET_SAVE_IMAGE = 0x14,
            FLK_ENROLL_SINGLE = 0x1d,
            FLK_DELUSER = 0x20,
            FLK_DELALL = 0x21,
            FLK_GETUSERINFO = 0x22,
            FLK_FACERESET = 0x23,
            FLK_GET_ALL_USERID = 0x24,
            FLK_SNAPIMAGE = 0x16,
            FLK_GETSAVEDIMAGE = 0x17,
            FLK_UPLOADIMAGE = 0x18,
            FLK_ENROLL_ITG = 0x26,
            FLK_GET_VERSION = 0x30,
            FLK_SET_SN_NUMBER = 0x31,
            FLK_GET_SN_NUMBER = 0x32,
            FLK_START_OTA = 0x40,
            FLK_STOP_OTA = 0x41,
            FLK_GET_OTA_STATUS = 0x42,
            FLK_OTA_HEADER = 0x43,
            FLK_OTA_PACKET = 0x44,
            FLK_INIT_ENCRYPTION = 0x50,
            FLK_CONFIG_BAUDRATE = 0x51,
            FLK_SET_RELEASE_ENC_KEY = 0x52,
            FLK_SET_DEBUG_ENC_KEY = 0x53,
            FLK_GET_LOGFILE = 0x60,
            FLK_UPLOAD_LOGFILE = 0x61,
            XRS_FEATURE_ENROLL = 0x70,
            XRS_FEATURE_OUT = 0x71,
            FLK_FACTORY_TEST = 0xc0,
            FLK_SET_THRESHOLD_LEVEL = 0xd4,
            FLK_POWERDOWN = 0xed,
            FLK_NONE = 0xee,
            FLK_DEBUG_MODE = 0xf0,
            FLK_GET_DEBUG_INFO = 0xf1,
            FLK_UPLOAD_DEBUG_INFO = 0xf2,
            FLK_GETLIBRARY_VERSION = 0xf3,
            FLK_DEMOMODE = 0xfe,
            FLK_REBOOT = 0xff,
            FLK_C2V = 0x03,
            XRS_EXTRACT_FINGERPRINT = 0x95,
            XRS_RECV_FILE_HEADER = 0x92,
            XRS_RECV_FILE_PACKET = 0x93,
            XRS_SEND_FILE_HEADER = 0x90,
            XRS_SEND_FILE_PACKET = 0x91,
            XRS_ALGO_SOFT_AUTH = 0x96
      };

      /// <summary>
      /// Repeats the four values of FLK_REPLY, FLK_NOTE, FLK_IMAGE and FLK_C2V from e_CommandID but
      /// as int; moving between the types needs an explicit cast, e.g.
      /// (e_FLK_REPLY)e_CommandID.FLK_NOTE yields NOTE, 0x01.
      /// </summary>
      public enum e_FLK_REPLY : int
      {
            REPLY = 0x00,
            NOTE = 0x01,
            IMAGE = 0x02,
            C2V = 0x03
      }

      /// <summary>
      /// 录入结果、解锁结果
      /// </summary>
      public enum e_ResultCode : byte
      {
            /// <summary>
            /// Only the listed bytes are named; gaps such as 0x03, 0x0b and 0x0f to 0x12 have no
            /// member, yet casting them still compiles and ToString then returns the bare number,
            /// e.g. "3".
            /// </summary>
            MR_SUCCESS = 0x00,
            MR_REJECTED = 0x01,	//模块拒绝该命令
            MR_ABORTED = 0x02,
            MR_FAILED4_CAMERA = 0x04,	//相机打开失败
            MR_FAILED4_UNKNOWNREASON = 0x05,	//未知错误
            MR_FAILED4_INVALIDPARAM = 0x06,	//无效的参数
            MR_FAILED4_NOMEMORY = 0x07,	//内存不足
            MR_FAILED4_UNKNOWNUSER = 0x08,	//没有已录入的用户
            MR_FAILED4_MAXUSER = 0x09,	//录入超过最大用户数量
            MR_FAILED4_FACEENROLLED = 0x0a,	//人脸已录入
            MR_FAILED4_LIVENESSCHECK = 0x0c,	//活体检测失败
            MR_FAILED4_TIMEOUT = 0x0d,	//录入或解锁超时
            MR_FAILED4_AUTHORIZATION = 0x0e,	//加密芯片授权失败
            MR_FAILED4_READ_FILE = 0x13,	//读文件失败
            MR_FAILED4_WRITE_FILE = 0x14,	//写文件失败
            MR_FAILED4_NO_ENCRYPT = 0x15,	//通信协议未加密
            MR_FAILED4_NO_RGBIMAGE = 0x17,	//RGB图像没有ready
            MR_FAILED4_AUTH = 0x28,	//已授权
      };
      /// <summary>
      /// 
      /// </summary>
      public enum e_NID : int
      {
            /// <summary>
            /// Contiguous 0 to 4, so an int above 4 has no member and Enum.IsDefined returns false
            /// for it.
            /// </summary>
            NID_READY = 0x00,
            NID_FACE_STATE = 0x01,
            NID_UNKNOWNERROR = 0x02,
            NID_OTA_DONE = 0x03,
            NID_EYE_STATE = 0x04
      }
      /// <summary>
      /// 门口机日志 0 app 1 sdk
      /// </summary>
      public enum e_LOG_TYPE : int
      {
            APP_LOG = 0x00,
            SDK_LOG = 0x01
      }
      /// <summary>
      /// 门口机人脸状态信息
      /// </summary>
      public enum e_FACE_STATE : ushort
      {
            /// <summary>
            /// Backed by ushort with contiguous values 0 to 14; e_FACE_STATE_STRING repeats each
            /// value with a Chinese name, so FACE_STATE_FAR, 6, cast to e_FACE_STATE_STRING prints
            /// 人脸距离太远.
            /// </summary>
            FACE_STATE_NORMAL = 0,	//人脸正常
            FACE_STATE_NOFACE = 1,	//未检测到人脸
            FACE_STATE_TOOUP = 2,	//人脸太靠近图片上边沿
            FACE_STATE_TOODOWN = 3,	//人脸太靠近图片下边沿
            FACE_STATE_TOOLEFT = 4,	//人脸太靠近图片左边沿
            FACE_STATE_TOORIGHT = 5,	//人脸太靠近图片右边沿
            FACE_STATE_FAR = 6,	//人脸距离太远
            FACE_STATE_CLOSE = 7,	//人脸距离太近
            FACE_STATE_EYEBROW_OCCLUSION = 8,	//眉毛遮挡
            FACE_STATE_EYE_OCCLUSION = 9,	//眼睛遮挡
            FACE_STATE_FACE_OCCLUSION = 10,	//脸部遮挡
            FACE_STATE_DIRECTION_ERROR = 11,	//录入人脸方向错误
            FACE_STATE_EYE_CLOSE_STATUS_OPEN_EYE = 12,	//在闭眼模式检测到睁眼状态
            FACE_STATE_EYE_CLOSE_STATUS = 13,	//闭眼状态
            FACE_STATE_EYE_CLOSE_UNKNOW_STATUS = 14	//在闭眼模式检测中无法判定睁闭眼状态
      }

      /// <summary>
      /// 门口机人脸状态信息(字符串)
      /// </summary>
      public enum e_FACE_STATE_STRING : int
      {
            /// <summary>
            /// Member names are the display text, so ToString on a value cast to this type returns
            /// the Chinese string; renaming a member changes that text.
            /// </summary>
            人脸正常 = 0,	//人脸正常
            未检测到人脸 = 1,	//未检测到人脸
            人脸太靠近图片上边沿 = 2,	//人脸太靠近图片上边沿
            人脸太靠近图片下边沿 = 3,	//人脸太靠近图片下边沿
            人脸太靠近图片左边沿 = 4,	//人脸太靠近图片左边沿
            人脸太靠近图片右边沿 = 5,	//人脸太靠近图片右边沿
            人脸距离太远 = 6,	//人脸距离太远
            人脸距离太近 = 7,	//人脸距离太近
            眉毛遮挡 = 8,	//眉毛遮挡
            眼睛遮挡 = 9,	//眼睛遮挡
            脸部遮挡 = 10,	//脸部遮挡
            录入人脸方向错误 = 11,	//录入人脸方向错误
            在闭眼模式检测到睁眼状态 = 12,	//在闭眼模式检测到睁眼状态
            闭眼状态 = 13,	//闭眼状态
            在闭眼模式检测中无法判定睁闭眼状态 = 14	//在闭眼模式检测中无法判定睁闭眼状态
      }

      /// <summary>
      /// Mirrors the codes of e_ResultCode from 0x00 through 0x17 value for value, so
      /// e_ResultCode.MR_FAILED4_INVALIDPARAM, 0x06, cast to this type prints 无效的参数.
      /// </summary>
      public enum e_ResultCode_STRING : byte
      {
            成功 = 0x00,
            模块拒绝该命令 = 0x01,//模块拒绝该命令
            录入解锁算法已终止 = 0x02,
            相机打开失败 = 0x04, //相机打开失败
            未知错误 = 0x05, //未知错误
            无效的参数 = 0x06, //无效的参数
            内存不足 = 0x07, //内存不足
            没有已录入的用户 = 0x08, //没有已录入的用户
            录入超过最大用户数量 = 0x09, //录入超过最大用户数量
            人脸已录入 = 0x0a, //人脸已录入
            活体检测失败 = 0x0c, //活体检测失败
            录入或解锁超时 = 0x0d, //录入或解锁超时
            加密芯片授权失败 = 0x0e, //加密芯片授权失败
            读文件失败 = 0x13, //读文件失败
            写文件失败 = 0x14, //写文件失败
            通信协议未加密 = 0x15, //通信协议未加密
            RGB图像没有ready = 0x17, //RGB图像没有ready
            已授权 = 0x18 //已授权
      }

      /// <summary>
      /// Video payloads use 0x00 to 0x02 and audio 0x10 to 0x14, so for every member payloadType
      /// &amp; 0xF0 is 0x00 for video and 0x10 for audio. Comparing the plain int payloadType
      /// parameter of the tagEC_INIT_INFO callbacks with these members needs a cast.
      /// </summary>
      public enum PAYLOAD_TYPE : int
      {
            PAYLOAD_TYPE_VIDEO_H264 = 0x00,
            PAYLOAD_TYPE_VIDEO_H265 = 0x01,
            PAYLOAD_TYPE_VIDEO_MJPEG = 0x02,
            PAYLOAD_TYPE_AUDIO_PCM = 0x10,
            PAYLOAD_TYPE_AUDIO_ADPCM = 0x11,
            PAYLOAD_TYPE_AUDIO_G711 = 0x12,
            PAYLOAD_TYPE_AUDIO_AAC = 0x13,
            PAYLOAD_TYPE_AUDIO_G726 = 0x14
      }

      /// <summary>
      /// ENCMODE_DEFAULT is 0, so an unset field of this type reads as the default mode.
      /// </summary>
      public enum EncMode : int
      {
            ENCMODE_DEFAULT = 0x00,
            ENCMODE_AES = 0x01,
            ENCMODE_SMPL = 0x02
      }
      /// <summary>
      /// 未开始 is 0, so a defaulted status reads as not started.
      /// </summary>
      public enum e_FACTORY_TEST_STATUS : int
      {
            未开始 = 0x00,
            测试中 = 0x01,
            测试结束 = 0x02
      }

      /// <summary>
      /// 0xc8 and 0xcc are 200 and 204 in decimal; no member has value 0, so
      /// default(e_UNLOCKI_STATUS) is unnamed.
      /// </summary>
      public enum e_UNLOCKI_STATUS : int
      {
            正常解锁 = 0xc8,
            闭眼解锁 = 0xcc
      }
      /// <summary>
      /// Byte-sized flag where 0x00 is success; not interchangeable with e_OTA_STATUS, whose
      /// success is 0x03 and failure 0x04, although both enums have a member named OTA成功.
      /// </summary>
      public enum e_OTA_STATE : byte
      {
            OTA成功 = 0x00,
            OTA失败 = 0x01
      }

      /// <summary>
      /// OTA状态字段
      /// </summary>
      public enum e_OTA_STATUS : int
      {
            OTA未开始 = 0x00,
            OTA升级中 = 0x01,
            OTA升级包传输完成 = 0x02,
            OTA成功 = 0x03,
            OTA失败 = 0x04,
            OTA超时 = 0x05
      }

      /// <summary>
      /// Runs 1 to 6 with no 0 member, so default(OTAMessage) has no name and ToString gives "0".
      /// </summary>
      public enum OTAMessage : int
      {
            固件接收进度 = 1,
            数据解码 = 2,
            数据解密验签 = 3,
            升级主片 = 4,
            升级从片 = 5,
            立即重启 = 6
      }
      /// <summary>
      /// Each member's value is the baud rate itself, so (int)e_ota_baudrate.m_baudrate_460800 is
      /// 460800 with no lookup needed; 1500000 still fits in int.
      /// </summary>
      public enum e_ota_baudrate : int
      {
            m_baudrate_115200 = 115200,
            m_baudrate_230400 = 230400,
            m_baudrate_460800 = 460800,
            m_baudrate_1500000 = 1500000
      }

      /// <summary>
      /// 命令ID
      /// </summary>
      public enum e_CommandID_STRING : byte
      {
            /// <summary>
            /// For the values it lists, the numbers match e_CommandID: 0x13 is FLK_ENROLL there and
            /// 录入 here. e_CommandID's FLK_C2V, 0x03, has no member here, so casting it prints "3".
            /// </summary>
            模块返回指令 = 0x00,
            模块上报指令 = 0x01,
            图片 = 0x02,
            模块复位 = 0x10,
            获取模块状态 = 0x11,
            解锁 = 0x12,
            录入 = 0x13,
            获取保存的图片 = 0x14,
            抓拍 = 0x16,
            获取图片 = 0x17,
            上传图片数据 = 0x18,
            单帧录入 = 0x1d,
            删除用户 = 0x20,
            删除所有用户 = 0x21,
            获取用户信息 = 0x22,
            清除录入状态 = 0x23,
            获取已注册用户 = 0x24,
            交互录入 = 0x26,
            获取软件版本 = 0x30,
            设置模块序列号 = 0x31,
            获取模块序列号 = 0x32,
            开始固件升级 = 0x40,
            停止固件升级 = 0x41,
            获取升级状态 = 0x42,
            OTA数据包头 = 0x43,
            OTA数据包 = 0x44,
            设置加密模式 = 0x50,
            设置通信波特率 = 0x51,
            设置Release_KEY = 0x52,
            设置Debug_KEY = 0x53,
            获取日志 = 0x60,
            上传日志 = 0x61,
            特征值录入 = 0x70,
            特征值采集 = 0x71,
            工厂测试 = 0xc0,
            设置算法安全等级 = 0xd4,
            关机 = 0xed,
            空指令 = 0xee,
            设置Debug模式 = 0xf0,
            待上传数据包的大小 = 0xf1,
            获取数据包的内容 = 0xf2,
            SDK版本号信息 = 0xf3,
            演示模式 = 0xfe,
            模块重启 = 0xff,
            提取指纹 = 0x95,
            接收指纹文件头 = 0x92,
            接收指纹文件包 = 0x93,
            发送授权文件头 = 0x90,
            发送授权文件包 = 0x91,
            授权 = 0x96
      }
      /// <summary>
      /// Failure is -1 and success 0, which needs the signed int backing; a byte enum could not
      /// hold -1.
      /// </summary>
      public enum TAG_ECSUB_RETURN : int
      {
            ECSUB_RETURN_FALES = -1,
            ECSUB_RETURN_OK = 0
      }

      /// <summary>
      /// 测试模式
      /// </summary>
      public enum e_qa_test_mode : int
      {
            /// <summary>
            /// 0 is 无, so a default value means no test mode; 删除所有用户 and 模块重启 share names with
            /// e_CommandID_STRING entries but have the values 3 and 4 here, not that enum's 0x21
            /// and 0xff.
            /// </summary>
            无 = 0,
            注册 = 1,
            识别 = 2,
            删除所有用户 = 3,
            模块重启 = 4
      }


      /// <summary>
      /// e_ADMIN
      /// </summary>
      public enum e_ADMIN : int
      {
            /// <summary>
            /// 管理员 is 0, so default(e_ADMIN) and any unassigned field of this type read as
            /// administrator.
            /// </summary>
            管理员 = 0,
            普通用户 = 1
      }
}
