/*
 * Video codec choices between sentinels. AutoDiscern (4) names no fixed codec, and End follows at
 * 5.
 */
namespace VideoNetSDK
{
    public enum eVideoCodecMode            //视频编码模式
    {
        eVideoCodecModeBegin = 0,           //起始边界
        eVideoCodecH264 = 1,                //H264编码??
        eVideoCodecHYMpeg4 = 2,             //Mpeg4编码??
        eVideoCodecHYH264 = 3,              //H264编码
        eVideoCodecAutoDiscern = 4,         //自适应
        eVideoCodecModeEnd                  //结束边界
    };
}
