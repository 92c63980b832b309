namespace VideoNetSDK
{
    /// <summary>
    /// 任务处理的动作
    /// </summary>
    public enum eTaskControl
    {
        /// <summary>
        /// End is implicit, so it evaluates to 4.
        /// </summary>
        eTaskControlBegin = 0,
        eTaskStart = 1,	//启动任务
        eTaskStop = 2,	//停止任务
        eTaskSetSpeed = 3,	//任务速度
        eTaskControlEnd, //边界
        eTaskStartSpeak = eTaskStart,
        eTaskStopSpeak = eTaskStop,
    };
}
