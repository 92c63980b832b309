/*
 * RTMP push settings as plain fields: a basic config with dynamic-address flags and a push URL,
 * and a per-stream config with push and play URLs. Flags are ints rather than bools, and each URL
 * starts as 512 NUL characters.
 */
namespace ToolModels
{
    //tagHKRTMPBasicConfig 向RTMP流媒体服务器推流（适用智能IPC）
    public class tagHKRTMPBasicConfig
    {
        public int nValid = 0;                                  //结构体是否有效
        public int      bSupportDynamicGenerateAddr = 0;        //是否支持动态地址
        /// <summary>
        /// The class does not tie this flag to bSupportDynamicGenerateAddr; both are set
        /// independently.
        /// </summary>
        public int      bRetrievePushAddrFromServer = 0;        //动态地址是否为流媒体服务器获取(仅支持动态地址时有效)
        public string szPushURL = new string(new char[512]);     //推流地址
    };

    //tagHKStreamRTMPConfig RTMP地址
    public class tagHKStreamRTMPConfig
    {
        public int nValid = 0;                                  //结构体是否有效
        public int      nStreamID = 0;                          //码流ID
        public int      bEnable = 0;                            //使能
        public int      bEnablePushAudio = 0;                   //是否推音频流
        /// <summary>
        /// The no-modify rule is only a comment; the field itself is public and writable.
        /// </summary>
        public int dwStatus = 0;                            //推流状态--不能修改
        public string szPushURL = new string(new char[512]);     //推流地址
        public string szPlayURL = new string(new char[512]);     //播放地址
    };
}
