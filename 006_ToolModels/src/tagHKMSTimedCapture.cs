/*
 * Timed-capture settings for two targets share one info type. The wrapper has no validity flag of
 * its own, so each child's bValid tells whether that target was configured.
 */
namespace ToolModels
{
    //定时抓拍参数配置
    public class tagHK_TIMED_CAPTURE_INFO
    {
        public int bValid = 0;                                  //判断参数结构是否有效,且是否配置了该参数
        public string strEnable = new string(new char[32]);     //是否开启定时抓拍功能true:开启,false:关闭
        public int uTimeInterval = 0;                           // 定时抓拍时间间隔
        public string cReserve = new string(new char[64]);      //保留
    };
    //定时抓拍配置
    public class tagHK_TIMED_CAPTURE_CFG
    {
        /// <summary>
        /// Each target gets its own instance, so the FTP and SD settings never alias each other.
        /// </summary>
        public tagHK_TIMED_CAPTURE_INFO struHKFtpTimedCaptureInfo = new tagHK_TIMED_CAPTURE_INFO(); //FTP定时抓拍 
        public tagHK_TIMED_CAPTURE_INFO struHKSDTimedCaptureInfo = new tagHK_TIMED_CAPTURE_INFO(); //SD卡定时抓拍
    };
}
