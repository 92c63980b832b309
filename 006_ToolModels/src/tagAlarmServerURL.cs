/*
 * Holds one alarm-server URL record as public fields: description, protocol, host, port, path and
 * credentials. Every string starts as a fixed run of NUL characters (32 or 256), so it is neither
 * null nor empty. The class does no checking of its own.
 */
namespace ToolModels
{
    //tagAlarmServerURL 报警服务器URL
    public class tagAlarmServerURL
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strDescription = new string(new char[32]); //描述：报警服务器URL的描述，UTF8编码
        public string strProtocol = new string(new char[32]);    //协议：报警服务器URL的传输协议
        public string strHost = new string(new char[256]);       //网址
        public int nPort = 0;                                   //端口：网址的端口
        public string strPath = new string(new char[256]);       //路径：存储的目录
        public string strUserName  = new string(new char[32]);    //用户名：服务器的访问用户名
        public string strPassword = new string(new char[32]);    //密码：服务器的访问密码
    };
}
