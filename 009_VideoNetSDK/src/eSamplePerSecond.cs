/*
 * Audio sample rates whose values equal the rate in hertz. The end value 44101 sits just above the
 * highest rate.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 每秒采样数
    /// </summary>
    public enum eSamplePerSecond
    {
        eSamplePerSecondBeginValue = 0,
        eSamplePerSecond_8000 = 8000,
        eSamplePerSecond_11025 = 11025,
        eSamplePerSecond_22050 = 22050,
        eSamplePerSecond_44100 = 44100,
        SamplePerSecondEndValue = 44101
    };
}
