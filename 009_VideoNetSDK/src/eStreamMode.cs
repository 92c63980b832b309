namespace VideoNetSDK
{
    public enum eStreamMode                 //码流源类型
    {
        /// <summary>
        /// The implicit values are Real = 1, History = 2, End = 3. These match eStreamSourceType
        /// numerically.
        /// </summary>
        eStreamModeBegin = 0,				//默认值
        eStreamReal,						//实时码流
        eStreamHistory,     				//历史码流
        eStreamEnd							//边界
    };
}
