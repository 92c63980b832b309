namespace VideoNetSDK
{
    //这个类型是定义所有面板键盘的键码
    //注意：每个操作键盘在处理的设计上决定了每次的操作都是针对
    //当前通道的操作
    public enum ePanelKeyBoardCodeType
    {
        /// <summary>
        /// Values are implicit after this point, so the digit keys run 1 to 17:
        /// ePanelKeyBoardCode_0 is 1, not 0, and ePanelKeyBoardCode_16 is 17.
        /// </summary>
        ePanelKeyBoardTypeBegin = 0,
        ePanelKeyBoardCode_0,				//数字0操作
        ePanelKeyBoardCode_1,				//数字1操作
        ePanelKeyBoardCode_2,				//数字2操作
        ePanelKeyBoardCode_3,				//数字3操作
        ePanelKeyBoardCode_4,				//数字4操作
        ePanelKeyBoardCode_5,				//数字5操作
        ePanelKeyBoardCode_6,				//数字6操作
        ePanelKeyBoardCode_7,				//数字7操作
        ePanelKeyBoardCode_8,				//数字8操作
        ePanelKeyBoardCode_9,				//数字9操作
        ePanelKeyBoardCode_10,				//数字10操作
        ePanelKeyBoardCode_11,				//数字11操作
        ePanelKeyBoardCode_12,				//数字12操作
        ePanelKeyBoardCode_13,				//数字13操作
        ePanelKeyBoardCode_14,				//数字14操作
        ePanelKeyBoardCode_15,				//数字15操作
        ePanelKeyBoardCode_16,				//数字16操作
        /// <summary>
        /// The command keys restart at an explicit 64, so Copy is 65, Multi is 66, and so on up to
        /// F1. Inserting a member above any of them shifts every later code.
        /// </summary>
        ePanelKeyBoardCode_PTZ = 64,		//云控制操作
        ePanelKeyBoardCode_Copy,				//复制操作
        ePanelKeyBoardCode_Multi,			//多屏操作
        ePanelKeyBoardCode_Switch,			//通道切换操作
        ePanelKeyBoardCode_Function,		//工程模式调出操作
        ePanelKeyBoardCode_Play,				//播放操作
        ePanelKeyBoardCode_Backward,			//倒放操作
        ePanelKeyBoardCode_Record,			//录象操作
        ePanelKeyBoardCode_ESC,			//退出操作
        ePanelKeyBoardCode_Left,				//左操作
        ePanelKeyBoardCode_Right,			//右操作
        ePanelKeyBoardCode_Up,			//上操作
        ePanelKeyBoardCode_Down,			//下操作
        ePanelKeyBoardCode_Enter,			//确认操作
        ePanelKeyBoardCode_Shutdown,		//关机启动操作
        ePanelKeyBoardCode_TV_VGA,			//电视模式切换操作
        ePanelKeyBoardCode_Edit,			//输入切换操作
        ePanelKeyBoardCode_Language,	//语言操作
        ePanelKeyBoardCode_Mute,			//静音操作
        ePanelKeyBoardCode_Pause,			//暂停操作
        ePanelKeyBoardCode_Stop, 		//停止操作
        ePanelKeyBoardCode_AlarmClear,		//手工清除报警操作
        ePanelKeyBoardCode_Defence,		//布防/撤防操作
        ePanelKeyBoardCode_Capture,		//手动抓拍操作
        ePanelKeyBoardCode_LightAdd,	//增加亮度操作
        ePanelKeyBoardCode_LightSub,	//减少亮度操作
        ePanelKeyBoardCode_ContrastAdd,		//增加对比度操作
        ePanelKeyBoardCode_ContrastSub,		//减少对比度操作
        ePanelKeyBoardCode_SpeedAdd,		//增加速度操作
        ePanelKeyBoardCode_SpeedSub,		//减少速度操作
        ePanelKeyBoardCode_Set,		//确认操作
        ePanelKeyBoardCode_F1,
        /// <summary>
        /// This is only an end marker, one past F1. Checks that compare against it keep working
        /// when a new key is added directly before it.
        /// </summary>
        ePanelKeyBoardTypeEnd							//边界
    };
}
