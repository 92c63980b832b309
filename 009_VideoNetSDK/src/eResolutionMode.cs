/*
 * Lists display resolution modes between the Begin (0) and End (13) sentinels, so a valid mode
 * lies strictly between them.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 显示分辨率的模式
    /// </summary>
    public enum eResolutionMode
    {
        eResolutionModeBegin = 0,     //开始边界
        /// <summary>
        /// AutoDiscern (1) names no size. Every other mode has its size in its comment.
        /// </summary>
        eResolutionModeAutoDiscern = 1,            //自适应
        eResolutionModeQCIF = 2,                   // QCIF(176x144)
        eResolutionModeCIF = 3,                    // CIF(352x288)
        eResolutionModeHalfD1 = 4,                 // HalfD1(352x576)
        eResolutionModeD1 = 5,                     // D1(720x576)
        eResolutionModeDCIF = 6,                   // (720x288)      
        /// <summary>
        /// MD is commented as 1280x720, the same size as HD720 at 9, so two codes carry that size.
        /// </summary>
        eResolutionModeMD = 7,                     // 1M(1280x720)
        eResolutionModeVGA = 8,                    // VGA(640x480)
        eResolutionModeHD720 = 9,                  // 720P
        eResolutionModeQuadVGA = 10,               // 1280*960
        eResolutionModeUXGA = 11,                  // 1600x1200
        eResolutionModeHD1080 = 12,                // 1080P
        eResolutionModeEnd = 13        	 //结束边界
    };
}
