/*
 * Describes device user accounts as a per-user record and a list that wraps sixteen of them.
 * Strings start NUL-filled at fixed lengths, so an unset name is neither null nor empty.
 */
namespace ToolModels
{

    //tagHKUserConfig 用户配置
    public class tagHKUserConfig
    {
        public int      nValid = 0;                                 //结构体是否有效
        public int      nID = 0;                                    //ID
        public string   strUserName = new string(new char[32]);     //用户名
        public string   strUserPassword = new string(new char[32]); //密码
        public string   strIPAddress = new string(new char[16]);    //用户IP地址
        public string   strMACAddress = new string(new char[18]);   //MAC地址
        public string   strUserLevel = new string(new char[32]);    //用户权限：Administrator，Operator，Viewer
    };

    //tagHKUserListCfg 用户列表
    public class tagHKUserListCfg
    {
        public int              nValid = 0;                         //结构体是否有效
        /// <summary>
        /// The sixteen slots start as null references, so each must be set to a new tagHKUserConfig
        /// before its fields are written.
        /// </summary>
        public tagHKUserConfig[]     struUserCfg = new tagHKUserConfig[16];    //用户配置                                                     
    };
}
