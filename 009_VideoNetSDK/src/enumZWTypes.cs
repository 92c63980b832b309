using System;

namespace VideoNetSDK
{
    /// <summary>
    /// 本地权限
    /// </summary>
    public enum eZWLocalAuthority
    {
        /// <summary>
        /// These are single-bit flags, so rights combine with bitwise OR. For example, Configure |
        /// Backup is 0x09.
        /// </summary>
        eZWLocalAuthority_Configure = 0x01,      /* configure authority */
        eZWLocalAuthority_Advanced = 0x02,       /* advanced authority */
        eZWLocalAuthority_PoweroffOrReboot = 0x04,       /* poweroff or reboot authority */
        eZWLocalAuthority_Backup = 0x08,       /*backup authority*/
        eZWLocalAuthority_ClearAlarm = 0x10,       /*device clear alarm authority*/
    }

    /// <summary>
    /// 远程权限
    /// </summary>
    public enum eZWRemoteAuthority
    {
        /// <summary>
        /// These are bit flags that fill one byte, 0x01 through 0x80. The same right uses a
        /// different bit here than in the local enum: Backup is 0x40 here and 0x08 there.
        /// </summary>
        eZWRemoteAuthority_Configure = 0x01,      /* configure authority */
        eZWRemoteAuthority_Advanced = 0x02,       /* advanced authority */
        eZWRemoteAuthority_PoweroffOrReboot = 0x04,       /* poweroff or reboot authority */
        eZWRemoteAuthority_SerialPortOutput = 0x08,       /* serial port output enable authority */
        eZWRemoteAuthority_RealTalk = 0x10,       /* real talk enable authority */
        eZWRemoteAuthority_Alarmout = 0x20,       /* alarm out switch authority */
        eZWRemoteAuthority_Backup = 0x40,       /*backup authority*/
        eZWRemoteAuthority_ClearAlarm = 0x80,       /*device clear alarm authority*/
    }

    public enum eZWTimeFormat
    {
        eZWTimeFormat_12Hour = 0,
        eZWTimeFormat_24Hour = 1
    }
    /// <summary>
    /// Past LanReady and InternetReady, the values are powers of two. Value 3 is not defined.
    /// </summary>
    public enum eZWP2PStatus{
		eP2PStauts_Offline = 0,  /**< 不在线 */
		eP2PStauts_LanReady = 1,   /**< 局域网已经可以连接 */
		eP2PStauts_InternetReady = 2,  /**< 外网已经可以连接 */
		eP2PStauts_NetworkUnreachable = 4,  /**< 网络异常，无法连接 */
		eP2PStauts_InvalidUUID = 8,  /**< 设备UUID错误 */
		eP2PStauts_NotFoundServer = 16,/**< 无法连接P2P服务器 */
    }
    public enum eZWUserLevel{
		/// <summary>
		/// Administrator is 0, so a zero-initialized level reads as administrator.
		/// </summary>
		eZWUserLevel_Administrator = 0,     /**< 管理员*/
		eZWUserLevel_DefaultUser = 1,       /**< 默认用户，无密码登录*/
		eZWUserLevel_Normal = 2,            /**< 普通用户 */
		eZWUserLevel_OnvifUser = 3,         /**< Onvif 用户 */
		eZWUserLevel_OnvifOpreator = 4,     /**< Onvif 操作员 */
    }

    public enum eZWDiskType
    {
        eZWDiskType_Local = 0,  /*< local disk*/
        eZWDiskType_ESATA = 1,  /*< eSATA disk*/
        eZWDiskType_Samba = 2,  /*< samba network disk*/
    }

    public enum eZWDiskStatus
    {
        /// <summary>
        /// Idle means an unformatted disk, not an unused one.
        /// </summary>
        eZWDiskStatus_Idle = 0,			/**< Unformatted.*/
        eZWDiskStatus_Writting = 1,		/**< Writable.*/
        eZWDiskStatus_Reading = 2,		/**< Readable.*/
        eZWDiskStatus_Exception = 3,	/**< Exception.*/
        eZWDiskStatus_Error = 4,		/**< I/O Error.*/
        eZWDiskStatus_Readonly = 5,		/**< Read only.*/
        eZWDiskStatus_Formatting = 6,	/**< Formatting.*/
        /// <summary>
        /// Warn means the disk is formatted and full and has no overwrite policy.
        /// </summary>
        eZWDiskStatus_Warn = 7,			/**< Formatted , full and no overwrite policy.*/
        eZWDiskStatus_ReadWrite = 8		/**< Readable and Writable.*/
    }
    public enum eZWNetworkCardType
    {
        eNetworkCardType_10M = 0,	/**< 10M网卡 */
        eNetworkCardType_100M = 1,	/**< 100兆网卡 */
        eNetworkCardType_1000M = 2	/**< 1000兆网卡 */
    }
    public enum eZWDateFormat
    {
        /// <summary>
        /// W is the weekday field. The V2 entries, values 6 and 7, are given no layout here.
        /// </summary>
        eZWDateFormat_YYYYMMDDWhhmmss=0,		/**< YYYY-MM-DD W hh:mm:ss */
        eZWDateFormat_YYYYMMDDhhmmss=1,		/**< YYYY-MM-DD hh:mm:ss */
        eZWDateFormat_MMDDYYYYWhhmmss=2,		/**< MM-DD-YYYY W hh:mm:ss */
        eZWDateFormat_MMDDYYYYhhmmss=3,		/**< MM-DD-YYYY hh:mm:ss */
        eZWDateFormat_DDMMYYYYWhhmmss=4,		/**< DD-MM-YYYY W hh:mm:ss */
        eZWDateFormat_DDMMYYYYhhmmss=5,			/**< DD-MM-YYYY hh:mm:ss */
        eZWDateFormat_DDMMYYYYWhhmmssV2=6,
        eZWDateFormat_DDMMYYYYhhmmssV2=7
    }

	public enum eZWP2PFileTransferControl{
		eZWP2PFileTransferControlBegin = 0,/**< 开始边界 */	
		eZWP2PFileTransferStart = 1,/**< 启动文件传输 */	
		eZWP2PFileTransferStop = 2,	/**< 停止文件传输 */
		eZWP2PFileTransferControlend/**< 结束边界 */	
    }
	
	/// <summary>
	/// P2P传输的文件类型
	/// </summary>
	public enum eZWP2PTransferFileType{
		/// <summary>
		/// The shared values 1 to 6 match eTransferFileType. The P2P list stops there, so End is 7.
		/// </summary>
		eZWP2PTransferFileTypeBegin = 0,		    
		eZWP2PFileSystemUpdate = 1, //文件系统升级包文件
		eZWP2PPtzProtocol = 2,      //云台协议包文件
		eZWP2PDeviceConfig = 3,     //设备配置包文件
		eZWP2PPicture = 4,          //图片文件
		eZWP2PRecordSetFile = 5,    //录象设置文件
		eZWP2PDeviceDetectListFile = 6, //划区域报警设置文件
		eZWP2PTransferFileTypeEnd	            //结束边界
    }
	public enum eZWP2P_DEBUG_TYPE{
		eZWP2P_DEBUG_TYPE_OUT_PUT = 0,   /**< 正常调试信息 */
		eZWP2P_DEBUG_TYPE_DETAIL = 1,   /**< 具体信息 */
	}
	public enum eZWP2P_VoiceMode{
		eZWP2P_VoiceModeBegin = 0,	  //起始边界
		eZWP2P_VoiceG726,	  //对讲的声音是G726编码模式(4k数据量)
		eZWP2P_VoiceG711U,	  //对讲的声音是G711编码模式(8k的数据量)
		eZWP2P_VoiceMPEG4AAC,   //对讲的声音是AAC编码模式
		eZWP2P_VoiceAutoDiscern,//自适应
		eZWP2P_VoiceADPCMima,    //对讲的声音是ADPCMima
		eZWP2P_VoiceG711A,	  //对讲的声音是G711编码模式(8k的数据量)
		eZWP2P_VoiceModeEnd	  //结束边界
	};

	public enum eZWP2P_PTZ_CONTROL_CODE{
		/// <summary>
		/// The codes are explicit and grouped by tens: 0 to 6 for power, 10 to 19 for lens, 21 to
		/// 29 for movement, 40s for presets, 50s for cruise, 60s for trace, and 99 for reset.
		/// </summary>
		eZWP2P_PTZ_CONTROL_ALL_OFF = 0,              	/**< 断开所有电源 */
		eZWP2P_PTZ_CONTROL_CAMERA_POWER = 1,         	/**< 打开关闭摄像头电源 */
		eZWP2P_PTZ_CONTROL_LIGHT_POWER = 2,          	/**< 打开关闭红外灯电源 */
		eZWP2P_PTZ_CONTROL_WIPER = 3,                	/**< 打开关闭雨刷电源 */
		eZWP2P_PTZ_CONTROL_FANS = 4,                 	/**< 打开关闭风扇电源 */
		eZWP2P_PTZ_CONTROL_HEATER = 5,               	/**< 打开关闭加热器电源 */
		eZWP2P_PTZ_CONTROL_AUX_EQUIMENT = 6,         	/**< 打开关闭辅助设备电源 */
		eZWP2P_PTZ_CONTROL_STOP_CONTINUE = 10,       	/**< 停止当前的连续动作 */
		eZWP2P_PTZ_CONTROL_ZOOM_IN = 11,             	/**< 焦距拉近 */
		eZWP2P_PTZ_CONTROL_ZOOM_OUT = 12,            	/**< 焦距拉远 */
		eZWP2P_PTZ_CONTROL_FOCUS_NEAR = 13,          	/**< 焦距调近 */
		eZWP2P_PTZ_CONTROL_FOCUS_FAR = 14,           	/**< 焦距调远 */
		eZWP2P_PTZ_CONTROL_APERTURE_UP = 15,        	/**< 光圈变大*/
		eZWP2P_PTZ_CONTROL_APERTURE_DOWN = 16,       	/**< 光圈缩小 */
		eZWP2P_PTZ_CONTROL_AUTO_ZOOM = 17,			 	/** < 启动/停止自动变倍*/
		eZWP2P_PTZ_CONTROL_AUTO_FOCUS = 18,			 	/** < 启动/停止自动聚焦*/
		eZWP2P_PTZ_CONTROL_AUTO_APERTURE = 19,			/** < 启动/停止自动光圈*/
		eZWP2P_PTZ_CONTROL_UP = 21,                  	/**< 镜头向上 */
		eZWP2P_PTZ_CONTROL_DOWN = 22,                	/**< 镜头向下 */
		eZWP2P_PTZ_CONTROL_LEFT = 23,                	/**< 镜头向左 */
		eZWP2P_PTZ_CONTROL_RIGHT = 24,               	/**< 镜头向右 */
		eZWP2P_PTZ_CONTROL_UP_LEFT = 25,             	/**< 镜头左上 */
		eZWP2P_PTZ_CONTROL_UP_RIGHT = 26,            	/**< 镜头右上 */
		eZWP2P_PTZ_CONTROL_DOWN_LEFT = 27,         	 	/**< 镜头左下 */
		eZWP2P_PTZ_CONTROL_DOWN_RIGHT = 28,       	 	/**< 镜头右下 */
		eZWP2P_PTZ_CONTROL_AUTO_LEFT_RIGHT = 29,     	/**< 镜头左右自动扫描 */
		eZWP2P_PTZ_CONTROL_PRESET_SET = 40,          	/**< 设置预置位 */
		eZWP2P_PTZ_CONTROL_PRESET_CLEAR = 41,        	/**< 清除预置位 */
		eZWP2P_PTZ_CONTROL_PRESET_CALL = 42,         	/**< 调用预置位 */
		eZWP2P_PTZ_CONTROL_CURISER_SET_START = 51,   	/**< 进入巡航轨迹设置 */
		eZWP2P_PTZ_CONTROL_CURISER_SET_STOP = 52,    	/**< 退出巡航轨迹设置 */
		eZWP2P_PTZ_CONTROL_CURISER_ADD_PRESET = 53,  	/**< 增加预置位到巡航轨迹 */
		eZWP2P_PTZ_CONTROL_CURISER_RUN_START = 54,   	/**< 启动巡航轨迹 */
		eZWP2P_PTZ_CONTROL_CURISER_RUN_STOP = 55,    	/**< 停止巡航轨迹 */
		eZWP2P_PTZ_CONTROL_TRACE_SET_START = 61,     	/**< 进入轨迹设置 */
		eZWP2P_PTZ_CONTROL_TRACE_SET_STOP = 62,      	/**< 退出轨迹设置 */
		eZWP2P_PTZ_CONTROL_TRACE_RUN_START = 63,     	/**< 启动轨迹 */
		eZWP2P_PTZ_CONTROL_TRACE_RUN_STOP = 64,      	/**< 停止轨迹 */
		eZWP2P_PTZ_CONTROL_CLEAR_CRUISE = 65,        	/**< 清除巡航轨迹 */
		eZWP2P_PTZ_CONTROL_SYSTEM_RESET = 99,        	/**< 系统复位 */
		// Rectangle commands of the P2P PTZ wrapper, apart from the device codes above
		ZPT_RECTANGLE = 1001,
		ZPT_RECTANGLEZOOM = 1002,
	}
    
	/// <summary>
	/// PTZ动作的类型
	/// </summary>
	public enum eZWPTZActionType{
		/// <summary>
		/// These start at 0 and have no bounds members.
		/// </summary>
		eZWPTZActionType_Preset,
		eZWPTZActionType_Cruise,
		eZWPTZActionType_Track,
		eZWPTZActionType_AutoScan,
	};
}
