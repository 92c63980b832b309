/*
 * Stream transfer modes, counting up from Begin: TCP is 1, RTP is 2 and End is 3.
 */
namespace VideoNetSDK
{
    /// <summary>
    /// 码流传输的模式
    /// </summary>
    public enum eStreamTransferMode
    {
        eStreamTransferModeBegin = 0,
        eGeneralTCP,	     //传输模式是TCP
        eGeneralRTP,	     //传输模式是UDP
        eStreamTransferModeEnd, //边界
        /// <summary>
        /// The aliases share values: these three are all 1, and UDP is 2.
        /// </summary>
        eStreamTCP = eGeneralTCP,
        eTransferMode_Frame = eGeneralTCP,
        TRANSFER_MODE_FIX_BITRATE = eGeneralTCP,
        eStreamTransferModeUDP = eGeneralRTP,
    };
}
