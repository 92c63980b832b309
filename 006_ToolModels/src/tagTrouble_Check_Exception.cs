/*
 * Data shapes for finding and connecting front-end devices on the local network, reporting their
 * connection state, configuring event uploads, mapping system exceptions to triggers and
 * describing a 4G card. The discovery, connection and status lists are fixed arrays of 256, 64 and
 * 64 null slots, with no count fields. Single nested objects are created inline. Device identity
 * is carried as text, while channel count and port are unsigned. The motion and HTTP event configs
 * have identical fields but are separate types, so values move between them field by field.
 */
namespace ToolModels
{
    ////////外设前端设备uid连接, 自己添加///////

    //tagHK_FRONT_DEVICE_DETECT 获取局域网的设备信息列表
    public class tagHK_FRONT_DEVICE_DETECT
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strDeviceName = new string(new char[32]);  //设备名称
        public string strDevIp = new string(new char[32]);        //设备IP地址 
        public string strDevSubmask = new string(new char[32]);  //设备子网掩码  
        public string strDevGateway = new string(new char[32]);  //设备网关   
        public string strDevMac = new string(new char[32]);      //设备MAC地址  
        public string strDevType = new string(new char[32]);     //设备型号（如"HDC-HNC340-D"） 
        public string strDevProtocolType = new string(new char[32]);//RTSP; SDK，（只读，SDK=SDK类型，RTSP=RTSP类型）
        public string cDevUUid = new string(new char[64]);    //UUID号
        /// <summary>
        /// Unsigned, so 0 is the only special value this field can carry; there is no negative
        /// sentinel.
        /// </summary>
        public uint dwDevChannelCount = 0; //（只读）视频通道数(为0时表示不支持)
        public uint dwDevPort = 0;         //（只读）端口
        public string strDevUID = new string(new char[64]);    //设备UID
    };
    //tagHK_FRONT_DEVICE_DETECT_LIST 获取局域网的设备信息列表
    public class tagHK_FRONT_DEVICE_DETECT_LIST
    {
        public int nValid = 0;        //结构体是否有效
        /// <summary>
        /// 256 null slots for discovered devices, and nothing counts how many are filled.
        /// </summary>
        public tagHK_FRONT_DEVICE_DETECT[] struFrontDeviceDetect = new tagHK_FRONT_DEVICE_DETECT[256];   //局域网的设备信息列表
    };

    //tagHK_FRONT_DEVICE_CONNECT 添加连接的前端设备（设备连接或断开）
    public class tagHK_FRONT_DEVICE_CONNECT
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strDeviceName = new string(new char[32]);  //设备名称
        public string strUserName = new string(new char[32]);    //用户名
        public string strPassword = new string(new char[32]);    //密码
        public string strDevIp = new string(new char[32]);       //IP
        public string strDevMac = new string(new char[32]);      //设备MAC地址  
        public string strDevType = new string(new char[32]);     //设备型号（如"HDC-HNC340-D"） 
        public string strDevProtocolType = new string(new char[32]);//RTSP; SDK（必填，SDK=SDK类型，RTSP=RTSP类型
        /// <summary>
        /// The action is text, and the class does not check it against the two accepted words; a
        /// misspelled value is carried as is.
        /// </summary>
        public string strActionState = new string(new char[32]);//连接或者断开（connect = 添加连接, disConnect = 断开连接）
        public string strDevUID = new string(new char[64]);      //设备UID
        /// <summary>
        /// Unsigned like the channel count in tagHK_FRONT_DEVICE_DETECT, though named differently.
        /// </summary>
        public uint dwFrontDeviceChannel = 0;  //视频通道数(为0时表示不支持)
        public uint dwDevPort = 0;             //端口
    };
    //tagHK_FRONT_DEVICE_CONNECT_LIST 添加连接的前端设备（设备连接或断开）配置
    public class tagHK_FRONT_DEVICE_CONNECT_LIST
    {
        public int nValid = 0;                    //结构体是否有效
        /// <summary>
        /// Sixty-four null slots, the same count as the status list, but nothing in these classes
        /// pairs a connect entry with a status entry.
        /// </summary>
        public tagHK_FRONT_DEVICE_CONNECT[] struFrontDeviceConnectList = new tagHK_FRONT_DEVICE_CONNECT[64]; //请求成功的前端设备列表（包括前端设备登录状态）
    };

    //tagHK_FRONT_DEVICE_CONNECT_STATUS  配置与前端设备的状态
    public class tagHK_FRONT_DEVICE_CONNECT_STATUS
    {
        public int nValid = 0;                                     //结构体是否有效
        /// <summary>
        /// The login state is stored as the status name in text, not as an enum, so any check
        /// compares strings.
        /// </summary>
        public string strDevLoginState = new string(new char[32]);  //配置与前端设备的连接状态（返回 NET_RET_STATUS_ACTIVE_CONFIG_SUCCEED 或  NET_RET_STATUS_ACTIVE_CONFIG_FAILED 或 NET_RET_STATUS_UDP_WAIT_ACTIVE 或 NET_RET_STATUS_UDP_DVR_FULL）
    };

    //tagHK_FRONT_DEVICE_CONNECT_STATUS_LIST 配置与前端设备的状态
    public class tagHK_FRONT_DEVICE_CONNECT_STATUS_LIST
    {
        public int nValid = 0;                                      //结构体是否有效
        /// <summary>
        /// Sixty-four null slots, each to be created before use.
        /// </summary>
        public tagHK_FRONT_DEVICE_CONNECT_STATUS[] struFrontDeviceConnectStatusList = new tagHK_FRONT_DEVICE_CONNECT_STATUS[64]; //配置与前端设备的连接状态（返回 NET_RET_STATUS_ACTIVE_CONFIG_SUCCEED 或  NET_RET_STATUS_ACTIVE_CONFIG_FAILED 或 NET_RET_STATUS_UDP_WAIT_ACTIVE 或 NET_RET_STATUS_UDP_DVR_FULL）
    };

    //tagHK_EVENT_CFG_LIST 报警参数配置列表
    public class tagHK_EVENT_CFG_LIST
    {
        public int nValid = 0;                                  //准备显示哪个区域的参数TURE
        /// <summary>
        /// Both event configs are created inline, so a new list always has two non-null children.
        /// </summary>
        public tagHK_MOTION_EVENT_CFG struMotionEventCFG = new tagHK_MOTION_EVENT_CFG(); // 事件联动 -- 移动侦测报警
        public tagHK_HTTP_EVENT_CFG struHttpEventCfg = new tagHK_HTTP_EVENT_CFG();       // http报警上传
    };

    //tagHK_MOTION_EVENT_CFG 事件联动 -- 移动侦测报警
    public class tagHK_MOTION_EVENT_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        public string szHttpServerMessage = new string(new char[128]); //HTTP服务器通信报文
        /// <summary>
        /// The stated limits are not enforced; both ints accept any value, including an interval of
        /// 0, below the stated minimum of 1.
        /// </summary>
        public int nPostRecordTime = 0;                         //后录像时间（0-300）s
        public int nPostAlarmInterval = 0;                      //后报警时间间隔（1~86400）s
    };
    //tagHK_HTTP_EVENT_CFG http报警上传配置
    public class tagHK_HTTP_EVENT_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        public string szHttpServerMessage = new string(new char[128]); //HTTP服务器通信报文
        public int nPostRecordTime = 0;                         //后录像时间（0-300）s
        public int nPostAlarmInterval = 0;                      //后报警时间间隔（1~86400）s
    };

    //tagHK_SYSTEM_EXCEPTION_CFG 实时预览时系统异常
    public class tagHK_SYSTEM_EXCEPTION_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Each of the five exceptions gets its own trigger instance, so changing one never affects
        /// another.
        /// </summary>
        public tagHKTrigger DiskFailure = new tagHKTrigger();   //硬盘故障
        public tagHKTrigger IpConflict = new tagHKTrigger();    //ip冲突
        public tagHKTrigger AccessViolation = new tagHKTrigger();//非法访问
        public tagHKTrigger Brokenline = new tagHKTrigger();    //网络断开
        public tagHKTrigger DiskFull = new tagHKTrigger();      //磁盘满
    };

/*===============4G 与无线相关==================*/

    //tagHK_4G_CARD_INFO 4G卡信息
    public class tagHK_4G_CARD_INFO
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Sixteen characters are reserved by the initializer, but assigning a new string replaces
        /// it, so that length is not a limit on later values.
        /// </summary>
        public string szIMSI = new string(new char[16]);          //IMSI（16个字符的字符串）
        public string szIMEI = new string(new char[16]);          //IMEI（16个字符的字符串）
        public string szACT = new string(new char[64]);           //接入方式: "NR(5G)", "LTE(4G)"
        public string szOperator = new string(new char[64]);      //运营商
        public string szBand = new string(new char[64]);          //频段
        public string strICCID = new string(new char[32]);        //ICCID
        /// <summary>
        /// Stored as a plain int, and 99 sits outside 0–31, so averaging or comparing strengths
        /// must set it apart.
        /// </summary>
        public int s4GSignalStrength = 0; //信号强度：信号强度, 取值：0-31, 数值越大表示信号越好, 99表示信号不可用。
        public string s4GModuleVersion = new string(new char[128]); //模块版本号
    };
    //tagHK_4G_CARD_CFG 4G卡配置
    public class tagHK_4G_CARD_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        public int APNMode = 0;                                 //模式(自动)
        public string strAPNServer = new string(new char[64]);    //APN服务器，PPPoE参数
        public string strAPNUserName = new string(new char[64]);  //用户名，PPPoE参数
        public string strAPNPassword = new string(new char[64]);  //密码，PPPoE参数
        public string strAPNRegisterStatus = new string(new char[32]);//网络是否已经注册
        /// <summary>
        /// Same signal-strength scale as tagHK_4G_CARD_INFO, stored under a different field name.
        /// </summary>
        public int nSignalVal = 0; //信号强度：信号强度, 取值：0-31, 数值越大表示信号越好, 99表示信号不可用。
        public string strEnableModWander = new string(new char[32]);//漫游设置模式
        /// <summary>
        /// Address and gateway are kept as 16-character text, and nothing here parses them.
        /// </summary>
        public string strIPAddress = new string(new char[16]);    //IP地址（字符窜）
        public string strGateway = new string(new char[16]);      //网关（字符窜）
    };
}
