/*
 * Two self-check result holders, each an int validity flag plus one 32-character status string
 * that starts NUL-filled.
 */
namespace ToolModels
{
    //tagHKWIFIStatusForTest WIFI模块自检
    public class tagHKWIFIStatusForTest
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strStatus = new string(new char[32]);      //检测状态
    };

    //tagHKWhichNetcard WIFI网卡自检
    public class tagHKWhichNetcard
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strNetcardType = new string(new char[32]);    //检测状态
    };
}
