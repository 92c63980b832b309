namespace VideoNetSDK
{
    /// <summary>
    /// 回放状态的控制
    /// </summary>
    public enum eStreamPlayControlStatus
    {
        /// <summary>
        /// The implicit values run from Play = 1 to ClearBuffer = 12, and End is 13. These are
        /// positional, so inserting a member renumbers every action after it.
        /// </summary>
        eStreamPlayControlBegin = 0,				//默认值
        eStreamPlayControlPlay,                     //回放
        eStreamPlayControlSuspend,                  //暂停
        eStreamPlayControlResume,                   //继续
        eStreamPlayControlStop,                     //停止
        eStreamPlayControlFast,                     //快进
        eStreamPlayControlSlow,                     //慢进
        eStreamPlayControlNormal,                   //正常速度                      
        eStreamPlayControlOneByOne,                 //逐帧
        eStreamPlayControlOpenAudio,				//开启音频
        eStreamPlayControlCloseAudio,				//关闭音频
        eStreamPlayControlSetPos,					//设置播放位置
        eStreamPlayControlClearBuffer,				//清除缓存
        eStreamPlayControlEnd
    };
}
