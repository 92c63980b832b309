/*
 * Holds one push setup: a validity flag, dynamic-address flags, a channel code, seven 32-slot
 * arrays of RTMP connection parameters (main stream, five sub-streams, one reserved), a push
 * server URL and padding. Field initialisers preset the sizes, so callers overwrite entries in
 * place.
 */
namespace VideoNetSDK
{
    public class tagVIDEONETCLIENT_PUSH_CONFIG
    {
        public int bValid;                       /* 有效标志,TURE为有效 */
        /// <summary>
        /// These two flags are sbyte while bValid is int, so the three flags differ in width.
        /// </summary>
        public sbyte bSupportDynRetrievePushAddress;        /* 是否支持动态获取推送地址 */
        public sbyte bRetrievePushAddressEnable;            /* 是否动态获取取推送地址开启(== TURE: 是; == FALSE: 否) */
        /// <summary>
        /// new string(new char[64]) yields 64 '\0' characters, not an empty string, so Length is 64
        /// until replaced.
        /// </summary>
        public string szActiveCode = new string(new char[64]);  /* 通道鉴权码 */
        /// <summary>
        /// Only the 32-slot array is created and no slot is assigned here; the five sub-stream
        /// arrays and the reserved array follow the same pattern.
        /// </summary>
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struMainRTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 主码流推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struSub1RTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 辅码流1推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struSub2RTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 辅码流2推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struSub3RTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 辅码流3推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struSub4RTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 辅码流4推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struSub5RTMPConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 辅码流5推送 */
        public tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[] struResevedConfig = new tagVIDEONETCLIENT_RTMP_CLIENT_CONNECT_PARAM[32];         /* 保留,暂时未用 */
        public string szReserved_1 = new string(new char[2]);                                      /* 1024 对齐预留字节 */
        public string szPushURLServer = new string(new char[128]);                                 /* 推送服务接收服务器URL */
        public string szReserved = new string(new char[892]);                                      /* 保留字节 */
    }
}
