/*
 * Pan-tilt-zoom settings per channel: a 64-slot list of channel configs, each of which creates its
 * watch settings and a supported-protocol list inline. The protocol list keeps its own count
 * beside a 64-slot array. The selected protocol is held by name in strSelPTZProtocolName, so it
 * can only be matched against the supported list by text.
 */
namespace ToolModels
{

    //tagHKPTZConfig 云台参数配置
    public class tagHKPTZConfig
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Sixty-four null slots, so each channel config must be created before use.
        /// </summary>
        public tagHKPTZConfigChannel[] struPTZConfigChannel = new tagHKPTZConfigChannel[64];        //云台参数配置
    };

    //tagHKPTZConfigChannel 云台参数配置通道
    public class tagHKPTZConfigChannel
    {
        public int nValid = 0;                                  //结构体是否有效
        public string   strEnable = new string(new char[32]);           //使能：true 打开，false 关闭
        public string   strSelPTZProtocolName = new string(new char[48]);//选择的云台协议类型名称
        public int dwPTZProtocolAddress = 0;                    //云台协议地址
        public int dwBandrate = 0;                              //波特率 单位：bps
        /// <summary>
        /// nSpeedValid is separate from nSpeed, so only this flag tells a speed of 0 apart from no
        /// speed set; nSpeed itself is not clamped.
        /// </summary>
        public int nSpeedValid = 0;                             //速度
        public int nSpeed = 0;                                  //速度范围[0,7]
        public tagHKPTZWatch    struPtzWatch = new tagHKPTZWatch();     //自动巡航云台
        /// <summary>
        /// Created inline, but its struProtocol array starts as 64 null slots.
        /// </summary>
        public tagHKPTZProtocolList struProtocolList = new tagHKPTZProtocolList(); //返回的设备支持的云台协议类型
    };

    //tagHKPTZWatch 目标检测
    public class tagHKPTZWatch
    {
        public int nValid = 0;                                  //结构体是否有效
        public string   strEnable = new string(new char[32]);           //使能：true 打开，false 关闭
        public int dwWatchDelayBySecond = 0;                    //返回时间（秒）
        public string   strPTZActionType = new string(new char[32]);     //处理方式
        public int dwPTZActionID = 0;                           //保留
    };

    //tagHKPTZProtocolList 返回的设备支持的云台协议类型列表
    public class tagHKPTZProtocolList
    {
        public int bValid = 0;                                  //结构体是否有效
        /// <summary>
        /// The count is not tied to the 64-slot array; a value above 64 has no slots to match.
        /// </summary>
        public int nPTZProtocolCount = 0;                       //数量
        public tagHKPTZProtocol[] struProtocol = new tagHKPTZProtocol[64]; //返回的设备支持的云台协议类型
    };

    //tagHKPTZProtocol  云台协议类型
    public class tagHKPTZProtocol
    {
        public int bValid = 0;                                  //结构体是否有效
        public string strPTZName = new string(new char[48]);     //控制协议类型名称
    };

    //tagHY_DVR_PTZ_STATUS （整个函数无效） 获取PTZ状态参数
    public class tagHY_DVR_PTZ_STATUS
    {
        public int nValid = 0;                                  //结构体是否有效
        public int nStatus = 0;                                 //界面上协议无意义
        public string   reserved = new string(new char[32]);        //界面上协议无意义
    };
}
