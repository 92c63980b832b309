namespace ToolModels
{
    //tagHttpEventConfig http报警配置
    public class tagHttpEventConfig
    {
        public int nValid = 0;                          //结构体是否有效
        /// <summary>
        /// Holds the text on/off value in a 32-character buffer.
        /// </summary>
        public string strEnable = new string(new char[32]);  //使能  true Open；Close
    };
}
