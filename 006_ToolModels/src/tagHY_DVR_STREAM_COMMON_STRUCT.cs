namespace ToolModels
{

    //tagHKTwowayAudio 双向音频参数
    public class tagHKTwowayAudioParam
    {
        public int nValid = 0;                              //结构体是否有效
        /// <summary>
        /// Only Half-Duplex or Full-Duplex are expected.
        /// </summary>
        public string strVoiceMode = new string(new char[32]);//双向对讲模式 半双工模式  Half-Duplex  全双工模式  Full-Duplex 
    }

    //tagHKAudioStreamConfig 音频流配置
    public class tagHKAudioStreamConfig
    {
        public int nValid = 0;                                  //结构体是否有效
        public string   strAudioInMethod = new string(new char[32]);   //音频输入方式
        public string strAudioInCodec = new string(new char[32]);          //音频编码格式
        public int      nAudioVolume = 0;                       //音量
        public int      nAudioOutVolume = 0;                    //输出音量
    };
}
