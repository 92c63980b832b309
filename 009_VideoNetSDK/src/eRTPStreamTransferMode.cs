namespace VideoNetSDK
{
    /// <summary>
    /// RTP码流传输的模式
    /// </summary>
    public enum eRTPStreamTransferMode
    {
        /// <summary>
        /// Begin and End are bounds that surround the valid modes 1 and 2.
        /// </summary>
        eRTPStreamTransferModeBegin = 0,
        eRTPGeneralTCP = 1,	     //传输模式是TCP
        eRTPGeneralUDP = 2,	     //传输模式是UDP
        eRTPStreamTransferModeEnd = 3         //边界
    };
}
