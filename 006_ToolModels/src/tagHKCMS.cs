/*
 * Holds the settings for registering with a CMS server. The enable flag and the address are
 * NUL-filled strings, while port and register interval are plain ints that the class never
 * range-checks.
 */
namespace ToolModels
{

    //tagHKCMS 设备注册
    public class tagHKCMS
    {
        public int  nValid = 0;                                 //结构体是否有效
        public string   strEnable = new string(new char[32]);        //使能  true Open；Close
        public string   strHKServerAddress = new string(new char[256]); //CMS服务器域名或IPv4/IPv6地址
        public int      nPort = 0;                              //端口，设备将通过这里配置的端口向CMS服务器注册
        public int      nRegisterInterval = 0;                  //注册间隔，单位秒
    };
}
