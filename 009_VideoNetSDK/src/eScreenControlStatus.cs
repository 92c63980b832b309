/*
 * Screen commands. Two of them start or stop the video loop, and the rest pick a split-screen
 * layout; Begin and End bound them all.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 显示屏操作的枚举值
    /// </summary>
    public enum eScreenControlStatus
    {
        /// <summary>
        /// Begin takes 0 by default, and the explicit 1 on LoopStart makes the rest count upward.
        /// So SplitFour is 5, SplitSixteen is 12 and End is 13, and a layout's value is not its
        /// pane count.
        /// </summary>
        eScreenControlStatusBegin,
        eScreenControlStatusLoopStart = 1,      //视频轮循开始
        eScreenControlStatusLoopStop,           //视频轮循停止
        eScreenControlStatusSplitSingle,        //视频单画面
        eScreenControlStatusSplitThree,          //视频分三画面
        eScreenControlStatusSplitFour,         //视频分割4画面
        eScreenControlStatusSplitSix,         //视频分割6画面
        eScreenControlStatusSplitNine,        //视频分割9画面
        eScreenControlStatusSplitTen,         //视频分割10画面
        eScreenControlStatusSplitTwelve,         //视频分割12画面
        eScreenControlStatusSplitThirteen, //视频分割13画面
        eScreenControlStatusSplitFifteen, 	   //视频分割15画面
        eScreenControlStatusSplitSixteen,       //视频分割16画面
        eScreenControlStatusEnd                 //边界
    };
}
