namespace VideoNetSDK
{
    /// <summary>
    /// 设备的远程动作(注意,新的设备的操作全部在这个枚举中定义,在设备函数配置中,通过配置INFO_CONTROLDEVICE调用到这个枚举)
    /// </summary>
    public enum eRemoteDeviceControl
    {
        /// <summary>
        /// The codes are explicit and have gaps: 13 to 19 and 29 to 99 are unused. Only
        /// eRemoteDeviceControlEnd is implicit, so it equals 101 and moves if eDeviceOpenDoor
        /// changes.
        /// </summary>
        eRemoteDeviceControlBegin = 0,
        eDeviceReboot = 1,                  //设备重启
        eDeviceHalt = 2,                    //设备关机
        eDeviceStandby = 3,                 //设备待机
        eDeviceSetDefault = 4,              //设备缺省设置
        eDeviceSendTestEmail = 5,           //设备发送测试邮件
        eDeviceSetDefense = 6,              //设备布防
        eDeviceUnsetDefense = 7,            //设备撤防
        eDeviceDefaultISPCfg = 8,           //恢复设备最近使用的用户及密码
        eDeviceAdminDefaultPassword = 9,    //恢复设备默认的级组名密码         
        eDeviceDetectBadPoint = 10,         //设备检测坏点
        eDeviceStartDetect = 11,                //设备检测移动开始
        eDeviceStopDetect = 12,             //设备检测移动结束                
        eRemotePreviewCruiseStart = 20,       // 本地终端远程预览轮巡开始
        eRemotePreviewCruiseStop = 21,        // 本地终端远程预览轮巡结束    
        eDeviceResetImage = 22,               // 恢复设备默认图像
        eDeviceEnterAPMode = 23,              // 设备进入配置模式
        eDeviceStartVoice = 24,				  // 设备开声音
        eDeviceStopVoice = 25,				  // 设备关声音
        eDeviceRestoreFactory = 26,				//恢复出厂
        eDeviceSendTestFTP = 27,				  // 设备发送测试FTP
        eDeviceGammaDefault = 28,				  //Gamma伽马设 置恢复缺省   	

        /// <summary>
        /// Any new code above 100 must go before End, or End stops being the upper bound.
        /// </summary>
        eDeviceOpenDoor = 100,				  // 设备 打开门
        eRemoteDeviceControlEnd                 //边界
    };
}
