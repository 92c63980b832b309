/*
 * Holds one auto-report server entry: an enable string, name, host URL, credentials and a
 * 256-character reserved string, each starting NUL-filled, plus the usual int validity flag.
 */
namespace ToolModels
{
    //关于新增的自动上报服务器参数配置 tagHK_NET_AMS
    public class tagHK_NET_AMS
    {
        public int nValid = 0;                                      //结构体是否有效
        public string szEnable = new string(new char[32]);           //是否启用此服务器
        public string szServerName = new string(new char[64]);       //服务器名称（自定义）
        public string szServerHostURL = new string(new char[128]);   //服务器主机地址（支持域名）
        public string szServerUserName = new string(new char[64]);   //服务器用户名
        public string szServerPassword = new string(new char[64]);   //服务器密码
        public string cReserve = new string(new char[256]);          //保留
    };
}
