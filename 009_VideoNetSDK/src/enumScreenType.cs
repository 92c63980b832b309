/*
 * Split-screen pane counts where each value equals its number of panes; for example, NINE is 9.
 * There is no zero or sentinel member.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 画面分割的数量
    /// </summary>
    public enum enumScreenType
    {
        SINGLE = 1,
        THREE = 3,
        FOUR = 4,
        SIX = 6,
        EIGHT = 8,
        NINE = 9,
        TEN = 10,
        TWELVE = 12,
        THIRTEEN = 13,
        FIFTEEN = 15,
        SIXTEEN = 16,
        TWENTYFIVE = 25,
        THIRTYSIX = 36,
        SIXTYFOURTH = 64
    };
}
