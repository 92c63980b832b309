/*
 * Defines the integer codes shared with the native SDK: result codes, start/stop commands for live
 * and history streams, stream quality levels, SDK attribute selectors and task states. The members
 * are plain int-backed enums, so each numeric value has to match what the native side uses.
 * Several enums add alias members that reuse an existing value, which lets callers use either name
 * for the same number.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// Result codes are grouped by range: 0 is success, 1 is a generic failure, 100–106 are SDK
    /// state and argument errors, 200–223 are login, network and session errors, and 1000 covers
    /// anything else. Because the numbering has gaps, casting an arbitrary native int can yield an
    /// unnamed value, so any mapping code needs a default branch or an Enum.IsDefined check.
    /// </summary>
    public enum tageZWP2P_ERR_CODE
    {
        eZWP2P_ERR_SUCCESS = 0,

        eZWP2P_ERR_FAILED = 1,             // 通用错误码				

        eZWP2P_ERR_FAILED_SDK_NOT_INIT = 100,         // SDK未初始化错误码				
        eZWP2P_ERR_FAILED_UNSUPPORTED = 101,            // 不支持的调用
        eZWP2P_ERR_FAILED_HAS_STARTED = 102,            // 已经开始
        eZWP2P_ERR_FAILED_NOT_START = 103,              // 还未开始
        eZWP2P_ERR_FAILED_INVALID_PARAMETER = 104,              // 无效参数
        eZWP2P_ERR_FAILED_INVALID_HANDLE = 105,              // 无效句柄
        eZWP2P_ERR_FAILED_NO_RESOURCE = 106,              // 资源不足

        eZWP2P_ERR_FAILED_USER_NAME = 200,          // 用户名错误			
        eZWP2P_ERR_FAILED_USER_PWD = 201,          // 密码错误	
        eZWP2P_ERR_FAILED_TOO_MANY_LOGINED_USERS = 202,          // 登陆用户数过多
        eZWP2P_ERR_FAILED_CMD_TIME_OUT = 203,          // 命令回复超时	
        eZWP2P_ERR_FAILED_REPLY_ERROR = 204,          // 命令回复中携带错误信息		
        eZWP2P_ERR_FAILED_NETWORK_EXCEPTION = 205,          // 网络异常		
        eZWP2P_ERR_FAILED_INVALID_PREFIX = 206,          // 无效iot前缀		
        eZWP2P_ERR_FAILED_INVALID_UID = 207,          // 无效uid
        eZWP2P_ERR_FAILED_ONLINE_CHECK_TIMEOUT = 208,          // 在线检查超时
        eZWP2P_ERR_FAILED_NOTONLINE = 209,          // 不在线
        eZWP2P_ERR_FAILED_NO_RELAY_SERVER_AVAILABLE = 210,			// 没有可用的中转服务器
        eZWP2P_ERR_FAILED_MAX_SESSION = 211,			// 会话到达上限
        eZWP2P_ERR_FAILED_UDP_BINDING = 212,			// udp端口有绑定	
        eZWP2P_ERR_FAILED_CONNECTING_BREAK = 213,	// 会话被应答端断开
        eZWP2P_ERR_FAILED_SYSTEM_FAILED = 214,// 被应答端不支持
        eZWP2P_ERR_FAILED_INVALID_URL = 215,// 中转地址格式有问题
        eZWP2P_ERR_FAILED_NO_MORE_MEM = 216, //动态分配资源不足
        eZWP2P_ERR_FAILED_NO_AUTH = 217,	//鉴权失败
        eZWP2P_ERR_FAILED_HAS_BIND = 218,	//桥接失败
        eZWP2P_ERR_FAILED_NO_RIGHT = 219,//无权限
        eZWP2P_ERR_FAILED_REMOTE_STREAM_RESOURCE_NOT_ENOUGH = 220,//应答端资源不足
        eZWP2P_ERR_FAILED_USER_PWD_V2 = 221,          // 密码错误	
        eZWP2P_ERR_FAILED_HTTP_401 = 222,          // HTTP URL 401 错误(鉴权错误)	
        eZWP2P_ERR_FAILED_HTTP_404 = 223, 			// HTTP URL 404 错误(资源不见了)

        eZWP2P_ERR_OTHER = 1000             // 其它错误
    };


    /// <summary>
    /// Carries the same name-to-value pairs as tageZWP2P_ERR_CODE plus one extra code, so a shared
    /// value keeps its meaning when cast between the two enums.
    /// </summary>
    public enum tageZWP2P_ERR_CODEEx
    {
        eZWP2P_ERR_SUCCESS = 0,

        eZWP2P_ERR_FAILED = 1,             // 通用错误码				

        eZWP2P_ERR_FAILED_SDK_NOT_INIT = 100,         // SDK未初始化错误码				
        eZWP2P_ERR_FAILED_UNSUPPORTED = 101,            // 不支持的调用
        eZWP2P_ERR_FAILED_HAS_STARTED = 102,            // 已经开始
        eZWP2P_ERR_FAILED_NOT_START = 103,              // 还未开始
        eZWP2P_ERR_FAILED_INVALID_PARAMETER = 104,              // 无效参数
        eZWP2P_ERR_FAILED_INVALID_HANDLE = 105,              // 无效句柄
        eZWP2P_ERR_FAILED_NO_RESOURCE = 106,              // 资源不足

        eZWP2P_ERR_FAILED_USER_NAME = 200,          // 用户名错误			
        eZWP2P_ERR_FAILED_USER_PWD = 201,          // 密码错误	
        eZWP2P_ERR_FAILED_TOO_MANY_LOGINED_USERS = 202,          // 登陆用户数过多
        eZWP2P_ERR_FAILED_CMD_TIME_OUT = 203,          // 命令回复超时	
        eZWP2P_ERR_FAILED_REPLY_ERROR = 204,          // 命令回复中携带错误信息		
        eZWP2P_ERR_FAILED_NETWORK_EXCEPTION = 205,          // 网络异常		
        eZWP2P_ERR_FAILED_INVALID_PREFIX = 206,          // 无效iot前缀		
        eZWP2P_ERR_FAILED_INVALID_UID = 207,          // 无效uid
        eZWP2P_ERR_FAILED_ONLINE_CHECK_TIMEOUT = 208,          // 在线检查超时
        eZWP2P_ERR_FAILED_NOTONLINE = 209,          // 不在线
        eZWP2P_ERR_FAILED_NO_RELAY_SERVER_AVAILABLE = 210,			// 没有可用的中转服务器
        eZWP2P_ERR_FAILED_MAX_SESSION = 211,			// 会话到达上限
        eZWP2P_ERR_FAILED_UDP_BINDING = 212,			// udp端口有绑定	
        eZWP2P_ERR_FAILED_CONNECTING_BREAK = 213,	// 会话被应答端断开
        eZWP2P_ERR_FAILED_SYSTEM_FAILED = 214,// 被应答端不支持
        eZWP2P_ERR_FAILED_INVALID_URL = 215,// 中转地址格式有问题
        eZWP2P_ERR_FAILED_NO_MORE_MEM = 216, //动态分配资源不足
        eZWP2P_ERR_FAILED_NO_AUTH = 217,	//鉴权失败
        eZWP2P_ERR_FAILED_HAS_BIND = 218,	//桥接失败
        eZWP2P_ERR_FAILED_NO_RIGHT = 219,//无权限
        eZWP2P_ERR_FAILED_REMOTE_STREAM_RESOURCE_NOT_ENOUGH = 220,//应答端资源不足
        eZWP2P_ERR_FAILED_USER_PWD_V2 = 221,          // 密码错误	
        eZWP2P_ERR_FAILED_HTTP_401 = 222,          // HTTP URL 401 错误(鉴权错误)	
        eZWP2P_ERR_FAILED_HTTP_404 = 223, 			// HTTP URL 404 错误(资源不见了)
        /// <summary>
        /// Only this enum names 224. Casting 224 to tageZWP2P_ERR_CODE produces an unnamed value.
        /// </summary>
        eZWP2P_ERR_FAILED_WEAK_PASSWORD = 224, 			// 密码强度错误
        eZWP2P_ERR_OTHER = 1000             // 其它错误
    };

    /// <summary>
    /// Implicit numbering gives BEGIN 0, START 1, STOP 2 and END 3.
    /// </summary>
    public enum tageZWP2P_CMD_OPERATE
    {
        eZWP2P_REALSTREAM_CMD_BEGIN = 0,		// 启动
        eZWP2P_REALSTREAM_CMD_START,
        eZWP2P_REALSTREAM_CMD_STOP,
        eZWP2P_REALSTREAM_CMD_END,
        // Names the stream callers use for the same commands
        ZWP2P_CMD_START = eZWP2P_REALSTREAM_CMD_START,
        ZWP2P_CMD_STOP = eZWP2P_REALSTREAM_CMD_STOP,
        PPCS_VIDEO_CONTROL_STOP = eZWP2P_REALSTREAM_CMD_STOP,
    };

    /// <summary>
    /// Uses the same 0–3 numbering as tageZWP2P_CMD_OPERATE but is a separate type, so passing one
    /// where the other is expected needs an explicit cast.
    /// </summary>
    public enum tageZWP2P_CMD_HISTORYSTREAM_OPERATE
    {
        eZWP2P_HISTORYSTREAM_CMD_BEGIN = 0,		// 启动
        eZWP2P_HISTORYSTREAM_CMD_START,
        eZWP2P_HISTORYSTREAM_CMD_STOP,
        eZWP2P_HISTORYSTREAM_CMD_END,
    };

    /// <summary>
    /// Implicit numbering runs UNKNOWN 0, MAX 1, HIGH 2, MIDDLE 3, LOW 4, MIN 5, SUPER 6. SUPER
    /// comes after MIN numerically, so a numeric comparison between levels does not follow quality
    /// order.
    /// </summary>
    public enum tageZWP2P_QUALITY_LEVEL
    {
        eZWP2P_QUALITY_UNKNOWN = 0,						// 未知质量
        eZWP2P_QUALITY_MAX,							// 最高质量
        eZWP2P_QUALITY_HIGH,                        // 高质量
        eZWP2P_QUALITY_MIDDLE,                      // 中等质量
        eZWP2P_QUALITY_LOW,                         // 低质量
        eZWP2P_QUALITY_MIN,							// 最低质量
        eZWP2P_QUALITY_SUPER,						// 超清质量


        /// <summary>
        /// 0x20 is 32, well outside the 0–6 run, so a range check over the named levels has to
        /// allow it separately.
        /// </summary>
        eZWP2P_QUALITY_DECIDE_BY_DEVICE = 0x20, //由设备决定
        /// <summary>
        /// ZWP2P_QUALITY_HIGHER and ENUM_ZWP2P_QUALITY_HIGH both equal 2, and ZWP2P_QUALITY_LOW0
        /// equals 4.
        /// </summary>
        ZWP2P_QUALITY_HIGHER = eZWP2P_QUALITY_HIGH,
        ENUM_ZWP2P_QUALITY_HIGH = eZWP2P_QUALITY_HIGH,
        ZWP2P_QUALITY_LOW0 = eZWP2P_QUALITY_LOW,
    };

    // SDK属性设置类型

    public enum tageZWP2P_SDK_ATTRIBUTE_TYPE
    {
        /// <summary>
        /// Implicit numbering gives BEGIN 0, stream header length 1, status notify time 2, command
        /// timeout 3, add stream header 4, and END 5.
        /// </summary>
        eZWP2P_CLIENT_SDK_ATTRIBUTE_TYPE_BEGIN = 0,

        eZWP2P_ATTRIBUTE_USER_CUSTOM_STREAM_HEADER_LEN,								// 用户自定义流头大小（字节数）

        eZWP2P_ATTRIBUTE_DEVICE_STATUS_NOTIFY_TIME,// 5个在线状态信息多少时间上报一次，单位秒5~86400，默认2秒
        eZWP2P_ATTRIBUTE_CMD_TIME_OUT,           // 推流和历史回放的指令最大等待时间 单位毫秒，默认60秒

        eZWP2P_ATTRIBUTE_ADD_ZWP2P_STREAM_HEADER,  //是否添加音视频数据封装头。设置1开启音视频数据封装头返回数据，设置0关闭，默认关闭。使用该接口即可不调用ZWP2P_UserSetChannelAttribute。

        eZWP2P_CLIENT_SDK_ATTRIBUTE_TYPE_END,
        /// <summary>
        /// Both timeout aliases equal 3. ZWP2P_SA_NETCOMMAND_DONT_RERESOLV is END + 1 = 6, so a
        /// check of BEGIN &lt; value &lt; END would reject it.
        /// </summary>
        ZWP2P_SDK_ATTRIBUTE_CLINET_TIMEOUT = eZWP2P_ATTRIBUTE_CMD_TIME_OUT,
        ZWP2P_SA_NETCOMMAND_TIMEOUT = eZWP2P_ATTRIBUTE_CMD_TIME_OUT,
        ZWP2P_SA_NETCOMMAND_DONT_RERESOLV = eZWP2P_CLIENT_SDK_ATTRIBUTE_TYPE_END + 1,
    };


    /// <summary>
    /// Implicit numbering runs BEGIN 0, NONE 1, INITIALIZE 2, DESTROY 3, START 4, STOP 5, RUNNING
    /// 6, RECOVER 7, END 8.
    /// </summary>
    public enum tageZWP2P_TASK_STATUS
    {
        eZWP2P_TASK_STATUS_BEGIN = 0,

        eZWP2P_TASK_STATUS_NONE,					// 初始状态
        eZWP2P_TASK_STATUS_INITIALIZE,				// 初始化
        eZWP2P_TASK_STATUS_DESTROY,					// 销毁
        eZWP2P_TASK_STATUS_START,					// 启动中
        eZWP2P_TASK_STATUS_STOP,					// 停止
        eZWP2P_TASK_STATUS_RUNNING,					// 运行中
        eZWP2P_TASK_STATUS_RECOVER,					// 恢复（由于网络掉线或其它故障所致）

        eZWP2P_TASK_STATUS_END
    };

};
