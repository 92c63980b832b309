/*
 * Shapes for firmware upgrades: an upgrade-server entry, firmware descriptions in a 15-slot list,
 * download start/status/stop messages, upgrade start/stop/result messages, and an
 * error-code-to-text pair. The download and control messages each carry a 64-character
 * szUpgradePassport string, but these classes only hold it and do nothing to tie one message to
 * the next. Validity flags are ints, spelled bVaild in HK_UPGRADE_FIRMWARE_INFO, and the error map
 * has no flag at all.
 */
namespace ToolModels
{
    ////////////----配置升级服务器列表----///////////////////////

    //HK_UPGRADE_LIST_SERVER_CFG 升级服务器列表
    public class HK_UPGRADE_LIST_SERVER_CFG
    {
        public int bValid = 0;                                  //结构体是否有效
        public string szHostIP = new string(new char[64]);       //网址
        public int nPort = 0;                                   //端口
        public string szPath = new string(new char[128]);        //存储路径
        public string szProtocol = new string(new char[16]);     //协议(HTTP)
        public string szUserName = new string(new char[256]);    //用户名为空
        public string szPassword = new string(new char[256]);    //密码为空
        public string szResvered = new string(new char[512]);    //保持为空
    };

    //////////// 配置主机固件包远程升级////////////// 
    //HK_UPGRADE_FIRMWARE_INFO 升级固件信息
    public class HK_UPGRADE_FIRMWARE_INFO
    {
        /// <summary>
        /// The flag is spelled bVaild here, unlike the bValid of the other classes in this file, so
        /// code that sets it must use this name.
        /// </summary>
        public int bVaild = 0;                                  //判断信息是否有效
        public string szFirmwareName = new string(new char[128]);//固件名称
        public int nTotalSize = 0;                              //文件大小
        /// <summary>
        /// The description starts at 4096 NUL characters, the largest string initializer in these
        /// models.
        /// </summary>
        public string szDescription = new string(new char[4096]);//描述
        public string szFirmwareVersion = new string(new char[64]);//库版本
        public string szResvered = new string(new char[444]);   //预留
    };

    //HK_UPGRADE_FIRMWARE_INFO_LIST 固件列表信息
    public class HK_UPGRADE_FIRMWARE_INFO_LIST
    {
        public int bValid = 0;                                  //结构体是否有效   
        public int nVersionType = 0;                            //版本类型：1－标准版，2－安防版，3－OEM，4－医疗
        /// <summary>
        /// Fifteen null slots with no count field, so each entry's bVaild is its only marker.
        /// </summary>
        public HK_UPGRADE_FIRMWARE_INFO[] struFileList = new HK_UPGRADE_FIRMWARE_INFO[15]; //文件列表
    };

    //HK_UPGRADE_FILE_DOWNLOAD_START 开始下载升级文件
    public class HK_UPGRADE_FILE_DOWNLOAD_START
    {
        public int bValid = 0;                                  //结构体是否有效   
        public string szFirmwareName = new string(new char[128]);//固件名称
        public string szUpgradePassport = new string(new char[64]);//升级文件通行证
    };

    //HK_UPGRADE_FILE_DOWNLOAD_STATUS 下载升级文件状态
    public class HK_UPGRADE_FILE_DOWNLOAD_STATUS
    {
        public int bValid = 0;                                  //结构体是否有效   
        /// <summary>
        /// Status is an int, not an enum, so values outside the three listed are accepted.
        /// </summary>
        public int nStatus = 0;                                 //下载状态，1: 下载开始; 2： 下载数据中; 3: 下载完成
        public int nTotalSize = 0;                              //文件大小
        /// <summary>
        /// Progress follows from these two fields; for example, 512 of 2048 transferred is 25
        /// percent. A total of 0 leaves no ratio to compute.
        /// </summary>
        public int nAlreadyTransSize = 0;                       //已传输大小
        public string szUpgradePassport =  new string(new char[64]);//升级文件通行证
    }

    //HK_UPGRADE_FILE_DOWNLOAD_STOP 结束下载升级文件
    public class HK_UPGRADE_FILE_DOWNLOAD_STOP
    {
        public int bValid = 0;                                  //结构体是否有效   
        public string szUpgradePassport = new string(new char[64]);//升级文件通行证
    }

    //HK_UPGRADE_CONTROL_START 升级启动
    public class HK_UPGRADE_CONTROL_START
    {
        public int bValid = 0;                                  //结构体是否有效   
        public string szUpgradePassport = new string(new char[64]);//保持为空
    };

    //HK_UPGRADE_CONTROL_STOP 升级停止
    public class HK_UPGRADE_CONTROL_STOP
    {
        public int bValid = 0;                                  //结构体是否有效   
        public string szUpgradePassport = new string(new char[64]);//保持为空
    };

    //HK_UPGRADE_RESULT 升级结果
    public class HK_UPGRADE_RESULT
    {
        public int bValid = 0;                                  //结构体是否有效   
        /// <summary>
        /// An int code like nStatus in the download status, but with its own meanings.
        /// </summary>
        public int nStatus = 0;                                 //升级结果：1-升级成功，2-升级失败
        public string szUpgradePassport = new string(new char[64]);//升级通行证，由HK_UPGRADE_CONTROL_START返回
        public string szFirmwareName = new string(new char[128]);//升级包名称
    };

    //HK_HY_DVR_ERROR_INFO_MAP 异常状态码和异常信息映射
    public class HK_HY_DVR_ERROR_INFO_MAP
    {
        public int nErrCode = 0;                                      //异常状态码
        /// <summary>
        /// Holds one code-to-text pair, not a table; the text starts as 128 NUL characters.
        /// </summary>
        public string szErrInfo = new string(new char[128]);          //异常状态码对应异常信息
    };

    //HK_HY_DVR_PROTOCOL_INTERACT_ERROR_INFO 异常状态码和异常信息映射结构体
    public class HK_HY_DVR_PROTOCOL_INTERACT_ERROR_INFO
    {
        public int bValid = 0;                                  //结构体是否有效   
        /// <summary>
        /// Created inline, so stErrInfo is never null on a new instance.
        /// </summary>
        public HK_HY_DVR_ERROR_INFO_MAP stErrInfo = new HK_HY_DVR_ERROR_INFO_MAP();   //异常状态码和异常信息映射
    };
}
