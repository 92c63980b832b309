/*
 * Holds const strings naming NVR INI settings, grouped as function-support flags, device and
 * channel values, defaults, NVR AI options, output display modes and picture adjustments; there
 * are no methods or state.
 */
namespace ToolCore
{
    /// <summary>
    /// 要解析新类型INI文件，根据实际情况增加新类
    /// </summary>
    public class NVRParameterSeting
    {
        /// <summary>
        /// FunctionSupport and TimeZone have the same text as the INIParameterSeting fields of the
        /// same name; only the section passed with them tells the two apart.
        /// </summary>
        public const string FunctionSupport = "FunctionSupport";//功能支持掩码
        public const string AppShare = "AppShare";//App分享
        public const string StrongPassword = "StrongPassword";//强密码
        public const string CloudUpdate = "CloudUpdate";//云升级
        public const string AudioDiscard = "AudioDiscard";//语音告警丢失
        public const string ForgotPwTips = "ForgotPwTips";//忘记账户密码机器码等
        public const string RemotePbCap = "RemotePbCap";//精简版远程回放
        public const string RetrievePwModeKey = "RetrievePwModeKey";//找回密码方式
        public const string DiskInfoCustom = "DiskInfoCustom";//客户定制硬盘信息
        public const string SpecialCharPWD = "SpecialCharPWD";//密码复杂度
        public const string FunctionCustomized = "FunctionCustomized";//定制化支持功

        public const string ChnMaxNum = "ChnMaxNum";

        public const string POEPortNum = "POEPortNum";
        public const string AppUrl = "AppUrl";
        public const string CustomName = "CustomName";
        /// <summary>
        /// Several fields differ from their text: Devicemodel is "DeviceType", SubStream is
        /// "SubRecord", AISeting is "IPCFaceReco" and BuzzerAlarm is "DiskErrBeepAlarm", so match
        /// files by value.
        /// </summary>
        public const string Devicemodel = "DeviceType";
        public const string SwitchMode = "SwitchMode";//有线无线双功能类型

        public const string AliasEnable = "AliasEnable";
        public const string Alias = "Alias";
        public const string P6S = "P6S";
        public const string ONVIF = "ONVIF";
        public const string DefaultValue = "DefaultValue";
        public const string MenuLanguage = "MenuLanguage";
        public const string ResolvingPower = "ResolvingPower";
        public const string AdminPasswd = "AdminPasswd";
        public const string ChnNum = "ChnNum";
        public const string AutoBindProbe = "AutoBindProbe";
        public const string CrossNetwork = "CrossNetwork";
        public const string TimeZone = "TimeZone";
        public const string DefaultLanguageOpt = "DefaultLanguageOpt";
        public const string SubStream = "SubRecord";
        public const string AIConfDefault = "AIConfDefault";
        public const string AISeting = "IPCFaceReco";

        public const string NVRAI = "NVRAI";//NVR衍生功能掩码 
        public const string BuzzerAlarm = "DiskErrBeepAlarm";//磁盘报警

        public const string OutputMode_Standard = "OutputMode_Standard";//配置显示标准
        public const string OutputMode_Bright = "OutputMode_Bright";//配置显示明亮
        public const string OutputMode_Sotf = "OutputMode_Sotf";//配置显示柔和
        public const string OutputMode_Velvie = "OutputMode_Velvie";//配置显示艳丽

        /// <summary>
        /// Brightness, Contrast, Hue and Saturation are bare words; they pick out a picture value
        /// only together with the section they are read from.
        /// </summary>
        public const string Brightness = "Brightness";//亮度
        public const string Contrast = "Contrast";//对比度
        public const string Hue = "Hue";//色度
        public const string Saturation = "Saturation";//饱和度
    }
}
