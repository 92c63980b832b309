/*
 * Stream media types for playback or live viewing, with sentinels and alias names.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 码流类型的枚举值(这是针对回放或者实时播放设置的,现在定义了如下的码流类型
    /// </summary>
    public enum eStreamMediaType
    {
        eStreamMediaTypeBegin = 0,				//头
        eMainVideoAndSound = 1,					//主码流视频及音频码流
        eMainVideo = 2,							//主码流视频码流
        eMainSound = 3,							//主码流音频码流
        eAssistVideo = 4,						//辅码流视频码流
        eAssistHDVideo = 5,						//辅码流高清视频码流
        /// <summary>
        /// End is 6. The aliases after it reuse earlier values, so eMedia_Main equals 1 and
        /// TYPE_NONE_STREAM equals 0.
        /// </summary>
        eStreamMediaTypeEnd, //尾
        eStreamVideo = eMainVideo,
        eMedia_Main = eMainVideoAndSound,
        eMedia_Assistant = eAssistVideo,
        TYPE_NONE_STREAM = eStreamMediaTypeBegin,
    };
}
