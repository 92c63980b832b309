namespace VideoNetSDK
{
    /// <summary>
    /// 任务当前状态的枚举值
    /// </summary>
    public enum eTaskStatus
    {
        /// <summary>
        /// Recover is 7 and End is 8. Start, value 4, comes before Run, value 6.
        /// </summary>
        eTaskStatusBegin = 0,
        eTaskStatusNone = 1,			//任务没有被初始化
        eTaskStatusInitialize = 2,		//任务已经被初始化
        eTaskStatusDestroy = 3,			//任务已经被销毁
        eTaskStatusStart = 4,		    //任务已经被启动(任务还没有被真正的开始)
        eTaskStatusStop = 5,			//任务被停止
        eTaskStatusRun = 6,			    //任务正在执行
        eTaskStatusRecover = 7,
        eTaskStatusEnd		            //边界
    };
}
