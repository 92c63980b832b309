/*
 * Holds daylight-saving settings: an enable string, an int bias, a mode string and two start/stop
 * string pairs. The class does not link strDstMode to either pair, so choosing which pair applies
 * is left to the code that reads it.
 */
namespace ToolModels
{
    //tagHKDSTConfig 夏令时配置
    public class tagHKDSTConfig
    {
        public int nValid = 0;                                  //结构体是否有效
        public string   strDstEnable = new string(new char[32]);//使能 true Open；Close
        public int      nDstBias = 0;                           //DST偏移
        public string   strDstMode = new string(new char[32]);  //DST模式
        public string   strDSTTimeModeStart = new string(new char[64]); //时间模式开始时间
        public string   strDSTTimeModeStop = new string(new char[64]);  //时间模式结束时间
        public string   strDstWeakModeStart = new string(new char[64]); //星期模式开始时间
        public string   strDstWeakModeStop = new string(new char[64]);  //星期模式结束时间

    };
}
