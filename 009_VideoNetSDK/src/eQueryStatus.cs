namespace VideoNetSDK
{
    /// <summary>
    /// 查询状态枚举
    /// </summary>
    public enum eQueryStatus
    {
        /// <summary>
        /// These values are set explicitly, so reordering the members does not change the codes.
        /// </summary>
        eQueryOK = 0,				//返回来的码流正常
        eQueryFailed = 1,			//返回来的码流异常
        eQueryBusy = 2,				//查询忙,请稍候查询
        /// <summary>
        /// This value marks the end of a query rather than an error.
        /// </summary>
        eQueryFinished = 3			//表示查询完成,将最后一个文件号通知上层
    };
 
}
