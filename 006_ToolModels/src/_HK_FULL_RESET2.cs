namespace ToolModels
{

    //保留的总结构是参考约定。。具体参考海康手册  6.3.30
    public class _HK_FULL_RESET2
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Both flags are kept as text values "true" or "false".
        /// </summary>
        public string IsSimulateReset = new string(new char[32]); //是否为模拟花点，暂时默认true[ "true", "false" ]
        public string IsLeaveFactory = new string(new char[32]);  //是否为离厂，暂时默认true[ "true", "false" ]
    };
}
