/*
 * Holds one record-server URL as public fields. It matches tagAlarmServerURL field for field,
 * except that strPath starts at 32 characters instead of 256.
 */
namespace ToolModels
{
    //录像服务器URL
    public class tagHKRecordURL
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strDescription = new string(new char[32]);    //描述：录像服务器URL段的描述，UTF8编码
        public string strProtocol = new string(new char[32]);       //协议：录像服务器URL的传输协议，iSCSI，   NFS
        public string strHost = new string(new char[256]);          //网址
        public int nPort = 0;                                       //端口：网址的端口
        public string strPath = new string(new char[32]);           //路径：存储的目录
        public string strUserName = new string(new char[32]);       //用户名：服务器的访问用户名
        public string strPassword = new string(new char[32]);       //密码：服务器的访问密码
    };
}
