namespace VideoNetSDK
{
    /// <summary>
    /// 码流的类型，根据前端设备定义的码流类型类型
    /// </summary>
    public enum eStreamSourceType
    {
        /// <summary>
        /// The values are the same numbers as in eStreamMode, Real = 1 and History = 2.
        /// </summary>
        eStreamSourceTypeBegin = 0, //默认值
        eStreamSourceTypeReal = 1,  //实时码流
        eStreamSourceTypeHistory = 2, //历史码流
        eStreamSourceTypeEnd //边界
    };
}
