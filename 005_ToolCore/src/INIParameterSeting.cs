/*
 * Gathers the fixed strings that name sections and keys of device INI configuration files, grouped
 * by area: system, device functions, pan-tilt motor, image and light, recording, watermark OSD,
 * LED, product test, cloud storage, the HTTP event block, maintenance server and device
 * information. The class holds only public const fields and has no methods or state, so callers
 * pass these names straight to an INI reader such as the INI.ReadIni call LangHelper makes. A C#
 * const value is copied into every assembly that uses it at compile time, so changing a value here
 * reaches callers in other assemblies only after they are rebuilt.
 */
using System;

namespace ToolCore
{
    /// <summary>
    /// 要解析新类型INI文件，根据实际情况增加新类
    /// </summary>
    public class INIParameterSeting
    {
        public const string TypeS = "TypeS";//表本相关参数下的
        /// <summary>
        /// TypePrimary and TypeSecondary hold text that differs from their identifiers
        /// ("PrimaryType", and "secondaryType" with a lower-case s), so searches in the INI files
        /// must use the value shown, not the field name.
        /// </summary>
        public const string TypePrimary = "PrimaryType";
        public const string TypeSecondary = "secondaryType";
        public const string TypeName = "TypeName";
        public const string TypeID = "TypeID";
        public const string StrType = "StrType";
        public const string system = "system";
        public const string end = "end";
        public const string dvr = "dvr";
        public const string idvr9000 = "idvr9000";
        public const string end01 = ";******;";

        //////////////////////////系统设置//////////////////////////
        public const string SystemFunction = "SystemFunction";
        /// <summary>
        /// A const string carries no section, so the heading above only groups the source; which
        /// section FunctionType, UserPassword or CustomVersionInfo is read from is decided by the
        /// caller that passes it.
        /// </summary>
        public const string FunctionType = "FunctionType";
        public const string UserPassword = "UserPassword";
        public const string CustomVersionInfo = "CustomVersionInfo";

        //////////////////////////设备功能//////////////////////////
        public const string FunctionFullType = "FunctionFullType";
        //专用电池
        public const string BatVolInfo = "BatVolInfo";
        public const string GloblePlateModel = "GloblePlateModel";

        public const string AudioIn = "AudioIn";
        public const string AudioVol = "AudioVol";
        public const string AudioInVolPtzMoving = "AudioInVolPtzMoving";
        public const string AudioOut = "AudioOut";
        /// <summary>
        /// AudioOutVol has exactly the same text as AudioVol; the two are told apart only by the
        /// section passed with them, so reading with the wrong section returns the other entry's
        /// value.
        /// </summary>
        public const string AudioOutVol = "AudioVol";//[AudioOut]
        public const string IR_CUT_cfg = "IR_CUT_cfg";
        public const string nPassivitySwitchTime = "nPassivitySwitchTime";
        public const string IRcutReverse = "IRcutReverse";
        public const string IsIrLedEnable = "IsIrLedEnable";
        public const string nPassivityDayNightSensitivity = "nPassivityDayNightSensitivity";
        public const string nInitactiveDayNightSensitivity = "nInitactiveDayNightSensitivity";
        /// <summary>
        /// These two values differ from their identifiers in letter case and word order
        /// ("nVarWhiteBrightness", "nVarAovWhiteBrightness"); keep the value exactly as written,
        /// because the identifier is not what appears in the file.
        /// </summary>
        public const string nVarwhiteBrightness = "nVarWhiteBrightness";
        public const string nAOVVarwhiteBrightness = "nVarAovWhiteBrightness";
        public const string MotionCfg = "MotionCfg";
        /// <summary>
        /// Names ending in digits, such as MotionPrecision00, carry their index inside the key
        /// text, so this constant covers index 00 only and another index needs its own string.
        /// </summary>
        public const string MotionPrecision00 = "MotionPrecision00";

        public const string CapturePicCfg = "CapturePicCfg";
        public const string CapturePicCount = "CapturePicCount";//图片抓拍数量
        public const string PUB = "PUB";//插件
        public const string Speech = "Speech";
        public const string SpeechLanguage = "SpeechLanguage";
        public const string TimeZone = "TimeZone";
        /// <summary>
        /// PTZ_Set_0 and PTZ_Set_1 likewise differ only in the trailing index, one constant per
        /// index.
        /// </summary>
        public const string PTZ_Set_0 = "PTZ_Set_0";
        public const string PTZ_Set_1 = "PTZ_Set_1";
        public const string UserVMinStep = "UserVMinStep";
        public const string ShieldPosition = "ShieldPosition";

        //电动云台
        public const string ShieldSupport = "ShieldSupport";
        public const string HorizontalStep = "HorizontalStep";
        public const string VerticalStep = "VerticalStep";
        public const string UserVMaxStep = "UserVMaxStep";
        public const string HorizontalAngle = "HorizontalAngle";
        public const string VerticalAngle = "VerticalAngle";
        public const string MaxMotorSpeedH = "MaxMotorSpeedH";
        public const string MotorSpeedH = "MotorSpeedH";
        public const string MotorSpeedV = "MotorSpeedV";
        public const string MotorSpeedHType = "MotorSpeedHType";
        public const string MotorSpeedVType = "MotorSpeedVType";
        public const string AFProtocol = "AFProtocol";
        public const string AFProtocolType = "AFProtocolType";
        public const string Baudrate = "Baudrate";
        public const string HorizontalReverse = "HorizontalReverse";
        public const string VerticalReverse = "VerticalReverse";
        public const string Protocol = "Protocol";
        public const string PTZ_Advance = "PTZ_Advance";
        public const string CruiseSpeed = "CruiseSpeed";
        public const string BoardID_20bc = "BoardID-20ae";
        public const string VideoOrientation = "VideoOrientation";
        public const string LensOrientation = "LensOrientation";
        public const string ExtPtzCtrlMode = "ExtPtzCtrlMode";

        public const string ImageCfg = "ImageCfg";
        public const string LightBoardTypeID = "LightBoardTypeID";//0：无双光 1：双雾灯 2：双白光 3
        public const string DoubleLightSelfCheckTime = "DoubleLightSelfCheckTime";
        public const string bSupportFaceNoExposure = "bSupportFaceNoExposure";

        public const string bSupportLicensePlate = "bSupportLicensePlate";//双光车牌优先曝光
        public const string SensorType = "SensorType";
        public const string FunctionSupport = "FunctionSupport";
        public const string IsSupportMotor = "IsSupportMotor";//云台
        public const string IsSupportSerialTransparent = "IsSupportSerialTransparent";//串口透传
        public const string IsSupportWiredAlarm = "IsSupportWiredAlarm";//有线告警
        public const string IsSupportWired = "IsSupportWired";//有线 如果加载图片 云台角度
        public const string IsSupportAlternateResetButton = "IsSupportAlternateResetButton";
        /// <summary>
        /// Round and RoundTime are short field names for the keys "IsSupportCruise" and
        /// "PTZ_MotorCruiseTime"; renaming a field leaves the file text unchanged, while changing
        /// the value changes which key is read.
        /// </summary>
        public const string Round = "IsSupportCruise";//云台巡航
        public const string RoundTime = "PTZ_MotorCruiseTime";//云台巡航时间
        public const string IsSupportDevShared = "IsSupportDevShared";//设备分享
        public const string IsSupportCloudStorage = "IsSupportCloudStorage";//云存储
        public const string IsSupportCloudUpgrade = "IsSupportCloudUpgrade";
        public const string IsSupportVertical = "IsSupportVertical";//竖屏
        public const string IsSupportFrameIntervalSetting = "IsSupportFrameIntervalSetting";//视频帧数设置
        public const string lsSupportSpecialCharacterPWD = "IsSupportSpecialCharacterPWD";//特殊字母
        public const string IsSupportDigitZoom = "IsSupportDigitZoom";
        public const string IsSupportAlarmOut = "IsSupportAlarmOut";
        public const string IsSupportOSDBMPSetting = "IsSupportOSDBMPSetting";//水印图片
        public const string IsSupportOSDBMPName = "IsSupportOSDBMPName";//用图片作为水印
        /// <summary>
        /// blackLight follows the same rule: its key text is "IsSupportBlackLight", in the
        /// IsSupport… form of its neighbours.
        /// </summary>
        public const string blackLight = "IsSupportBlackLight";
        public const string IsFullColorNightVision = "IsFullColorNightVision";//支持全彩夜视

        public const string IsSupportMultiPtzDev = "IsSupportMultiPtzDev";
        public const string IsSupportIndicatorLight = "IsSupportIndicatorLight";
        public const string MultiPtzDevCfg = "MultiPtzDevCfg";
        public const string PtzLeftHorzReverse = "PtzLeftHorzReverse";
        public const string PtzLeftVertReverse = "PtzLeftVertReverse";
        public const string PtzRightHorzReverse = "PtzRightHorzReverse";
        public const string PtzRightVertReverse = "PtzRightVertReverse";
        public const string PtzLRHorzMaxStep = "PtzLRHorzMaxStep";

        public const string PtzLRVertMaxStep = "PtzLRVertMaxStep";
        public const string PtzLRHorzMaxSpeed = "PtzLRHorzMaxSpeed";
        public const string PtzLRVertMaxSpeed = "PtzLRVertMaxSpeed";
        public const string bSptPtzLeft = "bSptPtzLeft";
        public const string bSptPtzRight = "bSptPtzRight";

        public const string PTZ_Track_0 = "PTZ_Track_0";//对应的是NVR动检跟踪
        /// <summary>
        /// Despite the IsSupport prefix on the field, the key text is "TrackZoomEnable", not an
        /// IsSupport… name.
        /// </summary>
        public const string IsSupportTrackZoom = "TrackZoomEnable";
        public const string HumanShapeCfg = "HumanShapeCfg";//人形识别
        public const string Enable00 = "Enable00";
        public const string TrackSwitch00 = "TrackSwitch00";//全自动跟踪

        public const string PowerManage = "PowerManage";
        public const string workMode = "workMode";
        public const string EnergyConserThre = "EnergyConserThre";
        /// <summary>
        /// ZoomlensCfal holds "ZoomLensCfg" and CameraZoomType holds "ZoomLensCombination"; match
        /// files by these values.
        /// </summary>
        public const string ZoomlensCfal = "ZoomLensCfg";
        public const string CameraZoomType = "ZoomLensCombination";

        public const string P2P = "P2P";
        public const string APPDOWNLOAD = "APPDOWNLOAD";

        public const string LightBoardType = "LightBoardType";
        public const string Device = "Device";//也是夜视双光一个属性
        public const string DLopenStatus = "DLopenStatus";//夜视双光大灯场景下功能是否开启
        public const string PowerShowEnable = "PowerShowEnable";
        public const string BroadCastEnable = "BroadCastEnable";
        public const string CloseReduceVolumeWhenMotoMoving = "CloseReduceVolumeWhenMotoMoving";
        public const string OpenWiredInBindCard = "OpenWiredInBindCard";
        public const string LogoOSDFgAlpha = "LogoOSDFgAlpha";
        public const string ISP_S1 = "ISP_S1";//-----视频调节  SpecialScene4
        public const string VideoColor = "VideoColor";//-----视频调节  SpecialScene4

        //关于信息
        public const string UI = "UI";
        public const string IsSupportStorageCapacity = "IsSupportStorageCapacity";//关于信息---》容量
        public const string IsSupportStoragePercent = "IsSupportStoragePercent";//关于信息---》使用率

        public const string IsSupportSplitCh1To2 = "IsSupportSplitCh1To2";
        public const string IsSupportSplitCh12To2 = "IsSupportSplitCh12To2";
        public const string IsSupportSplitCh0123To2 = "IsSupportSplitCh0123To2";

        public const string IsSupportZoomScaleMagnified = "IsSupportZoomScaleMagnified";
        public const string IsSupportAutoHighBright = "IsSupportAutoHighBright";
        public const string IsSupportShowDetectArea = "IsSupportShowDetectArea";
        public const string IsSupportHideTripleLandscape = "IsSupportHideTripleLandscape";

        /////////////////////////////////////////////////////////

        //录像分辨率全局设置
        public const string RecordCfg = "RecordCfg";
        /// <summary>
        /// The field ends in one digit but its value has two ("RecStream_00"), the same two-digit
        /// form as ScheduleRecordType00 and ScheduleRecordType01 below.
        /// </summary>
        public const string RecStream_0 = "RecStream_00";
        public const string ScheduleRecordType00 = "ScheduleRecordType00";
        public const string ScheduleRecordType01 = "ScheduleRecordType01";


        /// <summary>
        /// 高清夜视白光——切换阀值
        /// </summary>
        public const string SwitchingThreshold = "SwitchingThreshold";

        /// <summary>
        /// 高清夜视白光——进入休眠阀值
        /// </summary>
        public const string SleepThreshold = "SleepThreshold";

        public const string AlarmOutDefaultStatus = "AlarmOutDefaultStatus";//告警输出常开或者常闭
        public const string AlarmOutCfg = "AlarmOutCfg";
        public const string AlarmOutDelayTime_1 = "AlarmOutDelayTime_1";

        /////////////////////////////水印测试//////////////////////////////////
        public const string OsdCfg = "OsdCfg";
        public const string WaterMarkingImageEnable = "WaterMarkingImageEnable";
        /// <summary>
        /// These two keys embed several zero indices in one name; only this all-zero combination is
        /// defined here, so another channel, line or text slot needs its own key string.
        /// </summary>
        public const string OsdV2Text00Unicode00_00 = "OsdV2Text00Unicode00_00";
        public const string OsdShowType00 = "OsdShowType00";
        public const string BmpOsd00Line00_Chn00 = "BmpOsd00Line00_Chn00";
        public const string OsdKind = "OsdKind";
        public const string FontSize = "FontSize";
        /////////////////////////////水印测试//////////////////////////////////

        public const string LedCfg = "LedCfg";
        public const string WhiteLightBrightness = "WhiteLightBrightness";
        public const string RedLightBrightness = "RedLightBrightness";

        public const string PC = "PC";
        public const string PCMAC = "PCMAC";
        /// <summary>
        /// The field is ProductTestFile but the text is "ProductTest".
        /// </summary>
        public const string ProductTestFile = "ProductTest";//产测自动化配置
        public const string DevicePassword = "DevicePassword";//设备默认密码
        public const string ForceNoSupport = "ForceNoSupport";//强制不支持功能

        public const string IsForceNoSupportMstTrackerMode = "IsForceNoSupportMstTrackerMode";//强制不支持智能跟踪

        public const string CloudStorageCfg = "CloudStorageCfg";//云存储
        public const string ForceCloudStorageMode = "ForceCloudStorageMode";

        /// <summary>
        /// MAHttp names the HTTP event group by its value "HttpEvent_TELRIRA"; the h-prefixed
        /// fields after it map to plain words: hEnable is "Enable", hagreement is "Protocol" (the
        /// same text as Protocol above), hserver is "Host", hUrl is "Path" and hport is "Port".
        /// </summary>
        public const string MAHttp = "HttpEvent_TELRIRA";//http的name
        public const string hEnable = "Enable";
        public const string hagreement = "Protocol";
        public const string hserver = "Host";
        public const string hUrl = "Path";
        public const string hport = "Port";
        public const string hAuthentication = "";
        /// <summary>
        /// hhsecretkey, hToken and hovertime also differ from their values ("Secret",
        /// "DeviceToken", "DataTransfer2ServerTimeout").
        /// </summary>
        public const string hhsecretkey = "Secret";
        public const string hToken = "DeviceToken";
        public const string hovertime = "DataTransfer2ServerTimeout";
        public const string hregistration = "";

        /// <summary>
        /// 获取视角
        /// </summary>
        public const string PTZ_ADV_SET = "PTZ_ADV_SET";

        /// <summary>
        /// 开始巡航
        /// </summary>
        public const string CruiseStart = "CruiseStart";

        /// <summary>
        /// 停止巡航
        /// </summary>
        public const string CruiseStop = "CruiseStop";

        /// <summary>
        /// 开始侦测目标
        /// </summary>
        public const string TrackStart = "TrackStart";

        /// <summary>
        /// 结束侦测目标
        /// </summary>
        public const string TrackStop = "TrackStop";

        /// <summary>
        /// 数字变倍
        /// </summary>
        public const string DzoomMaxMultiple = "DzoomMaxMultiple";

        /// <summary>
        /// 数字变倍
        /// </summary>
        public const string DzoomCustomMultiple = "DzoomCustomMultiple";

        /// <summary>
        /// P2P6S信息
        /// </summary>
        public const string P6SMessage = "P6SMessage";

        /// <summary>
        /// 维护服务器地址以及上传情况
        /// </summary>
        public const string SrvMaintenance = "SrvMaintenance";
        /// <summary>
        /// The three UrlPath keys follow SrvMaintenance in the source; nothing in the code ties
        /// them to that section except position.
        /// </summary>
        public const string UrlPathSetXmlStatus = "UrlPathSetXmlStatus";
        public const string UrlPathTimeCheck = "UrlPathTimeCheck";
        public const string UrlPathEventPolicy = "UrlPathEventPolicy";

        /// <summary>
        /// 设备信息相关
        /// </summary>
        public const string DeviceInfo = "DeviceInfo";//配置文件的section
        /// <summary>
        /// The ODM values are bare words ("Country", "City", "Manufacturer", "Name", "Model");
        /// generic keys such as Name and Model pick out device information only together with the
        /// DeviceInfo section passed with them.
        /// </summary>
        public const string ODMCountry = "Country";
        public const string ODMCity = "City";
        public const string ODMManufacturer = "Manufacturer";
        public const string ODMName = "Name";
        public const string ODMModel = "Model";
    }
}
