namespace VideoNetSDK
{
    /// <summary>
    /// 对讲声音的编码模式
    /// </summary>
    public enum eVoiceMode
    {
        /// <summary>
        /// The implicit values are G726 = 1 through G711A = 6, which is the same numbering as
        /// eZWP2P_VoiceMode.
        /// </summary>
        eVoiceModeBegin = 0,	  //起始边界
        eVoiceG726,	  //对讲的声音是G726编码模式(4k数据量)
        eVoiceG711U,	  //对讲的声音是G711编码模式(8k的数据量)
        eVoiceMPEG4AAC,   //对讲的声音是AAC编码模式
        eVoiceAutoDiscern,//自适应
        eVoiceADPCMima,    //对讲的声音是ADPCMima
        eVoiceG711A,	  //对讲的声音是G711编码模式(8k的数据量)
        eVoiceModeEnd, //结束边界
        eVoiceMode_Talk = eVoiceAutoDiscern,
    };
}
