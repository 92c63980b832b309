/*
 * Holds the relative request paths a program uses to read, configure and control a device, grouped
 * loosely by subsystem: system, network, streams, PTZ, storage, alarms, face recognition,
 * temperature detection, third-party platforms and cloud upgrade. Every member is a public const
 * string, so C# copies each value into every calling assembly at compile time, and an edit here
 * takes effect only after those callers are rebuilt. Most paths are complete as written. A few
 * carry a %d placeholder, and others fix an index such as 1, 2 or 3 inside the path. The class has
 * no state and no methods, so there is no call order to respect.
 */
using System;

namespace ToolCore
{
    /// <summary>
    /// Consts are static by nature, so callers read these through the type name, as in
    /// TestItemUrl.eCUICommonConfig_Reboot, and never need an instance.
    /// </summary>
    public class TestItemUrl
    {
        /// <summary>
        /// Paths start with one leading slash and, apart from StreamIDs at the end, have no
        /// trailing slash, so joining one onto a base that already ends in a slash gives a double
        /// slash.
        /// </summary>
        public const string eCUICommonConfig_DeviceCap = "/System/DeviceCap";

        public const string eCUICommonConfig_DeviceInfo = "/System/DeviceInfo";

        /// <summary>
        /// Differs from the unversioned device information path only by its V2 suffix, so picking
        /// the wrong constant silently targets the other resource.
        /// </summary>
        public const string eCUICommonConfig_DeviceInfoV2 = "/System/DeviceInfoV2";

        /// <summary>
        /// Holds the same value as eCUICommonConfig_DeviceCustomFunction further down; editing one
        /// without the other makes callers that use different names reach different paths.
        /// </summary>
        public const string eCUICommonConfig_CustomCommand = "/System/DeviceCustomFunction";

        public const string eCUICommonConfig_Users = "/System/Users";

        public const string eCUICommonConfig_SingleUser = "";

        public const string eCUICommonConfig_SystemNTP = "/System/NTP";

        public const string eCUICommonConfig_SystemTime = "/System/Time";

        public const string eCUICommonConfig_SystemDST = "/System/DST";

        public const string eCUICommonConfig_NetworkInterfaces = "/Network/Interfaces";

        /// <summary>
        /// %d is a printf-style placeholder, not a .NET format item, and string.Format leaves it
        /// untouched, so the interface number has to be put in some other way; replacing %d with 1
        /// gives /Network/Interface/1. This path uses the singular Interface, unlike the plural
        /// Interfaces paths that follow.
        /// </summary>
        public const string eCUICommonConfig_NetworkInterface = "/Network/Interface/%d";

        /// <summary>
        /// Interface index 2 is fixed in this path and the three wireless paths after it, so they
        /// always address interface 2; any other index needs a differently built path.
        /// </summary>
        public const string eCUICommonConfig_NetworkIPAddress = "/Network/Interfaces/2/IPAddress";

        public const string eCUICommonConfig_NetworkWIFIAccessPointList = "/Network/Interfaces/2/WIFIAccessPointList";

        public const string eCUICommonConfig_NetworkWireless = "/Network/Interfaces/2/Wireless";

        public const string eCUICommonConfig_NetworkWIFIStatus = "/Network/Interfaces/2/WIFIStatus";

        public const string eCUICommonConfig_NetworkWifiParamTestStatus = "/Network/WifiParamTestStatus";
        public const string eCUICommonConfig_NetworkWifiParamTest = "/Network/WifiParamTest";

        public const string eCUICommonConfig_NetworkWhichNetworkCard = "/Network/WhichNetworkCard";

        public const string eCUICommonConfig_NetworkPPPoE = "/Network/PPPOE";

        public const string eCUICommonConfig_NetworkDDNS = "/Network/DDNS";

        public const string eCUICommonConfig_NetworkUPNP = "/Network/UPNP";

        public const string eCUICommonConfig_NetworkEmail = "/Network/Email";

        public const string eCUICommonConfig_NetworkPort = "/Network/Port";

        public const string eCUICommonConfig_NetworkP2P = "/Network/P2P";

        public const string eCUICommonConfig_NetworkP2PV2 = "/Network/P2PV2";

        public const string eCUICommonConfig_NetworkFTP = "/Network/FTP";

        /// <summary>
        /// Root of the stream paths; the audio path below and StreamIDs at the end extend it with
        /// /AudioStream and /1/.
        /// </summary>
        public const string eCUICommonConfig_StreamChannels = "/Streams";

        public const string eCUICommonConfig_Audio = "/Streams/AudioStream";

        /// <summary>
        /// PTZ unit 1 is fixed here, whereas the AdvanceConfig and Status paths take the unit
        /// number through %d.
        /// </summary>
        public const string eCUICommonConfig_PTZ = "/PTZ/1/Config";

        public const string eCUICommonConfig_Disks = "/Disk";

        /// <summary>
        /// Disk formatting sits under /Record rather than /Disk, so it cannot be reached by
        /// extending eCUICommonConfig_Disks.
        /// </summary>
        public const string eCUICommonConfig_FormatDisk = "/Record/Format/Call";

        /// <summary>
        /// Entries prefixed eCUICommonControl_ are plain path strings like the Config ones; nothing
        /// in their type sets them apart, only the name prefix.
        /// </summary>
        public const string eCUICommonControl_SendTestFTP = "/System/SendTestFTP";

        public const string eCUICommonControl_SendTestMail = "/System/SendTestEmail";

        /// <summary>
        /// The two mode switches mirror each other: WifiSTA2AP goes from station to access point
        /// mode and WifiAP2STA goes back, matching the constant names.
        /// </summary>
        public const string eCUICommonControl_EnterAPMode = "/System/DeviceWifiSTA2AP";

        public const string eCUICommonControl_EnterSTAMode = "/System/DeviceWifiAP2STA";

        public const string eCUICommonConfig_ScheduledCapture = "/Snapshot/TimedCaptureCfg";

        //attribute settings
        public const string eCUICommonConfig_AssistantInterfaceControl = "/System/1/AssistantInterfaceControl";

        public const string eCUICommonConfig_ImageIRCutFilter = "/Images/1/IrCutFilter";

        public const string eCUICommonConfig_ImageBasic = "/Images/1/Basic";

        public const string eCUICommonConfig_ImageColor = "/Images/1/Color";

        /// <summary>
        /// The reboot and the two reset paths act on the device rather than read from it; the
        /// simple and full reset are separate paths, FactoryDefault and FactoryDefaultV2.
        /// </summary>
        public const string eCUICommonConfig_Reboot = "/System/Reboot";

        public const string eCUICommonConfig_SimpleReset = "/System/FactoryDefault";

        public const string eCUICommonConfig_FullReset = "/System/FactoryDefaultV2";

        public const string eCUICommonConfig_SnapshotFileQueryAttr = "/SnapshotFileList/Attribute";

        /// <summary>
        /// Page number 1 is part of the constant, so this path always names the first page and any
        /// later page needs the number changed in a built string; the record list page path below
        /// works the same way.
        /// </summary>
        public const string eCUICommonConfig_SnapshotFileGetPage = "/SnapshotFileList/Pages/1";

        public const string eCUICommonConfig_RecordFileQueryAttr = "/RecordFileList/Attribute";

        public const string eCUICommonConfig_RecordFileGetPage = "/RecordFileList/Pages/1";

        public const string eCUICommonConfig_PTZ_AdvanceConfig = "/PTZ/%d/AdvanceConfig";

        //Alarm
        public const string eCUICommonConfig_Alarm_In = "/Alarm/AlarmIn/1";

        /// <summary>
        /// Alarm input and output each fix channel 1, while the alarm state paths that follow sit
        /// under /System with no channel segment.
        /// </summary>
        public const string eCUICommonConfig_Alarm_Out = "/Alarm/Alarmout/1";

        public const string eCUICommonConfig_Alarm_In_Status = "/System/AlarmInState";

        public const string eCUICommonConfig_Alarm_Out_Status = "/System/AlarmoutState";

        /// <summary>
        /// On and off are two separate paths rather than one path with a value, so the output state
        /// is chosen purely by which constant is sent.
        /// </summary>
        public const string eCUICommonConfig_Alarm_Out_On = "/System/1/RemoteAlarmoutControl/on";

        public const string eCUICommonConfig_Alarm_Out_Off = "/System/1/RemoteAlarmoutControl/off";

        public const string eCUICommonConfig_Audible_Alarm_Cfg = "/System/AudioAlarmConfig";

        /// <summary>
        /// Holds the same value as eCUICommonConfig_CureParameter, and the disable path on the next
        /// entry equals eCUICommonConfig_CancelCureParameter, so each pair names one device
        /// resource under two constant names.
        /// </summary>
        public const string eCUICommonConfig_Persistence_Cfg_Enable = "/System/SaveHardwareConfig"; //Configure persistence

        public const string eCUICommonConfig_Persistence_Cfg_Disable = "/System/CancelHardwareConfig";  //  Disable persistence

        /// <summary>
        /// Ends in a fixed 0 segment, where the remote alarm output on and off paths end in words.
        /// </summary>
        public const string eCUICommonConfig_Alarm_Out_Clear = "/System/1/RemoteAlarmOutClear/0";

        public const string eCUICommonConfig_Force_Key_Frame = "/System/1/RemoteForceIFrame";

        public const string eCUICommonConfig_Front_Detect_Device_List = "/System/FrontDeviceDetectList";

        public const string eCUICommonConfig_Front_Connect_Device_List = "/System/FrontConnectDevicetList";

        public const string eCUICommonConfig_Front_Connect_Device_Status_List = "/System/FrontConnectDeviceStatusL"; //Peripheral Status

        public const string eCUICommonConfig_Record_Cfg = "/Record";

        public const string eCUICommonConfig_Auto_Maintenance = "/System/DeviceAutoMaintenance";

        public const string eCUICommonConfig_Exception_Handle = "/System/Exception";

        public const string eCUICommonConfig_CMS = "/System/DeviceCMS";

        public const string eCUICommonConfig_PeopleDetect = "/Pictures/1/PeopleDetect";

        public const string eCUICommonConfig_PeopleDetectV1 = "/Pictures/1/PeopleDetectV1";

        public const string eCUICommonConfig_DeviceConfigFile = "/System/DeviceConfigFile";

        public const string eCUICommonConfig_ModifyPasswdByTmpKey = "/Security/ModifyPasswordByTempSecretkey";  //  Modify password key temporary

        /// <summary>
        /// %d selects the picture channel, so substituting 2 gives /Pictures/2/MultiOSDV2; the
        /// people and face detection paths instead fix channel 1.
        /// </summary>
        public const string eCUICommonConfig_MultilineOSDV2 = "/Pictures/%d/MultiOSDV2"; //Multi-line OSD

        public const string eCUICommonConfig_TryListenAlarmAudio = "/System/TryListenAlarmAudio"; //Alarm audio try to listen

        public const string eCUICommonConfig_ReversePacket = "/System/DeviceReversePacket";  //Reverse packet

        public const string eCUICommonConfig_NetworkDDNSConfig = "/Network/DDNS/Config";  //DDNS network configuration

        public const string eCUICommonConfig_PTZStatus = "/PTZ/%d/Status";

        /// <summary>
        /// The plural FaceGroups prefix covers group management (query, create, delete, modify),
        /// while the singular FaceGroup prefix below covers the person records inside groups;
        /// mixing the two targets a different resource.
        /// </summary>
        public const string eCUICommonConfig_FaceGroupsQuery = "/FaceGroups/QueryAll";  //Query all groups

        public const string eCUICommonConfig_FaceGroupsQueryById = "/FaceGroups/QueryByGroupID"; //Inquiry by group ID

        public const string eCUICommonConfig_FaceGroupsCreate = "/FaceGroups/Create"; //add

        public const string eCUICommonConfig_FaceGroupsDelete = "/FaceGroups/Delete";  //Delete

        public const string eCUICommonConfig_FaceGroupsModify = "/FaceGroups/Modify"; //modify

        public const string eCUICommonConfig_QueryPersonInfoList = "/FaceGroup/QueryPersonInfoList";  //Query group list information

        public const string eCUICommonConfig_QueryPersonInfoListCount = "/FaceGroup/QueryPersonInfoListCount";  //Query grouping list information statistics

        public const string eCUICommonConfig_QueryPersonImageInfo = "/FaceGroup/QueryPersonImageInfo";   //Query group personnel photo information

        public const string eCUICommonConfig_FaceGroupBindPersionInfo = "/FaceGroup/BindPersonInfo";  //Custom information

        public const string eCUICommonConfig_FaceGroupCheckPersionInfo = "/FaceGroup/CheckPersonInfo";  //Person details

        public const string eCUICommonConfig_DeletePersonInfo = "/FaceGroup/DeletePersonList";   //Delete list

        public const string eCUICommonConfig_QueryRecoRuleList = "/FaceReco/1/RecoRuleList";  //Recognition rule list

        /// <summary>
        /// Counts and record lists are separate paths, here and for person info above, so a total
        /// and the records themselves come back from separate requests.
        /// </summary>
        public const string eCUICommonConfig_QueryFaceMatchedCount = "/FaceRecognition/QueryRecordCount";  //Query matched recorded statistics

        public const string eCUICommonConfig_QueryFaceMatchedRecord = "/FaceRecognition/QueryRecordList";  //Query to match the record list

        public const string eCUICommonConfig_QueryFaceMatchedDetail = "/FaceRecognition/DetailByRecognitionRecord";  //Query matching recorded details

        public const string eCUICommonConfig_QueryFaceMatchedSnapshot = "/FaceRecognition/SnapshotByRecognitionRecord";  //Query matching recorded snapshot

        public const string eCUICommonConfig_QueryFaceMatchedFingerprint = "/FaceRecognition/RecoResultImageByRecognitionRecord";  //Query matching recorded result image

        public const string eCUICommonConfig_ModifyPersionInfo = "/FaceGroup/ModifyPersonInfo";  //Modify group personnel information

        public const string eCUICommonConfig_FaceTriggerAlarmConfig = "/Pictures/1/FaceDetect";   //Face detection trigger alarm configuration

        public const string eCUICommonConfig_QueryFaceRecoAbility = "/FaceRecognition/Ability";  //Query Face Identification Capabilities

        public const string eCUICommonConfig_FaceBrightness = "/FaceGroup/1/FaceBrightness";   //Face brightness 

        /// <summary>
        /// Interface index 3 is fixed for both 4G card paths, just as index 2 is fixed for the
        /// wireless ones.
        /// </summary>
        public const string eCUICommonConfig_4GCardInfo = "/Network/Interfaces/3/4GCardInfo";

        public const string eCUICommonConfig_4GCardConfig = "/Network/Interfaces/3/4GCardCfg";  //4G network card configuration

        public const string eCUICommonConfig_AlarmPreventControl = "/Alarm/PreventionControl"; //Alarm prevention control

        public const string eCUICommonConfig_SystemWorkMode = "/System/WorkModeControl";  //Equipment module workmodel

        public const string eCUICommonConfig_DeleteCustomVoice = "/System/DeleteVoiceCustom"; //Delete custom tone

        public const string eCUICommonConfig_PtzPos = "/PTZ/1/LimitPos";   //ptz Position

        public const string eCUICommonConfig_DeleteCustomLanguage = "/System/1/DeleteCustomLanguage"; //Delete custom language

        /// <summary>
        /// The temperature detection paths all fix detection unit 1 under /FaceTemperatureDetect.
        /// </summary>
        public const string eCUICommonConfig_FaceTemperatureDetectRevise = "/FaceTemperatureDetect/1/DetectRevise"; //Temperature monitoring correction parameters

        public const string eCUICommonConfig_FilterRegionSize = "/Face/1/FilterRegionSize"; //Algorithm filtering parameters

        public const string eCUICommonConfig_DetectRegion = "/Face/1/DetectRegion"; //FR-Detection region

        public const string eCUICommonConfig_FaceConfig = "/Face/1/Config";  //Face-Module configuration parameters

        public const string eCUICommonConfig_FaceOverlayInfo = "/Face/1/OverlayInfo";    //Face region overlay information

        public const string eCUICommonConfig_AlarmOverlay = "/Alarm/OverlayInfo"; //Alarm Area board information

        /// <summary>
        /// Region and line-crossing alarms each have a settings path and a separate schedule path,
        /// both fixed to alarm channel 1.
        /// </summary>
        public const string eCUICommonConfig_AlarmPolygonCfg = "/Alarm/1/PolygonConfig";  //Alarm region setting parameters

        public const string eCUICommonConfig_AlarmPolygonSchedule = "/Alarm/1/PolygonSchedule"; //Alarm region arrangement period parameters

        public const string eCUICommonConfig_AlarmAssistantLineCfg = "/Alarm/1/AssisstantLineConfig";  //Line-Crossing alarm rule settings

        public const string eCUICommonConfig_AlarmAssistantLineSchedule = "/Alarm/1/AssisstantLineSchedule";  //Crossing-line alarm rule schedule parameters

        //Picture
        public const string eCUICommonConfig_SnapshotCapabilityList = "/Snapshot/Capability";  //Snapshot configuration options table

        public const string eCUICommonConfig_SnapshotConfig = "/Snapshot/Config";  //Snapshot configuration

        public const string eCUICommonConfig_MqttPrivateSettings = "/System/1/MQTTPrivateSettings";  //MQTT private protocol parameters

        public const string eCUICommonConfig_FaceTemperatureAbnormalAlarmCfg = "/FaceTemperatureDetect/1/FaceTemperatureAbnormalAlarmConfig";//Abnormal temperature alarm configuration parameters

        public const string eCUICommonConfig_OverlayTemperatureOnOSDCfg = "/FaceTemperatureDetect/1/OverlayFaceTemperatureOnOSD"; //OSD temperature display correlation parameters

        public const string eCUICommonConfig_FaceTemperatureDetectCfg = "/FaceTemperatureDetect/1/FaceTemperatureDetectConfig";//Face temperature detection configuration parameters

        public const string eCUICommonConfig_FaceBaseCfg = "/FaceReco/1/BaseConfig";    //Basic configuration parameters of face algorithm

        public const string eCUICommonConfig_FaceDetectMaskAlarm = "/FaceMaskDetect/AlarmConfig";  //Face mask detection alarm parameters

        public const string eCUICommonConfig_FaceMaskAlarmLinkage = "/FaceMaskDetect/AlarmLinkage";  //Face mask detection linkage triggers alarm parameters

        public const string eCUICommonConfig_WiegandBasicSettings = "/Wiegand/1/BasicSettings"; //Wiegand basic access parameters

        public const string eCUICommonConfig_FaceLivenessStatus = "/FaceRecognition/FaceLivenessStatus";  //Face matching live detection result

        public const string eCUICommonConfig_QueryPersonInfoByPersonID = "/FaceGroup/QueryPersonInfoByPersonID";   //Query personnel information by personID

        public const string eCUICommonConfig_WeChatBasicStatus = "/WeChat/1/BasicStatus";   //WeChat basic status

        /// <summary>
        /// The MegLink paths fix instance 1 and split authorization, server address and device
        /// information into three paths.
        /// </summary>
        public const string eCUICommonConfig_MeglinkAuthInfo = "/MegLink/1/AuthInfo";   //MegLink authorization configuration

        public const string eCUICommonConfig_MeglinkServerAddress = "/MegLink/1/ServerAddress";  //MegLink server address configuration

        public const string eCUICommonConfig_ScreenCloseTimeCfg = "/System/1/ScreenCloseTime";  //Screen-saving and sleep configuration

        public const string eCUICommonConfig_DevicePlatformMode = "/System/1/PlatformMode";   //platform setting

        public const string eCUICommonConfig_MQTTServerConfig = "/System/MQTTServerConfig";   //MQTT Server configuration

        public const string eCUICommonConfig_HttpEventServerCfg = "/System/HTTPEventServerConfig";  //Http  Event configuration

        public const string eCUICommonConfig_LanguageDisplayStatusList = "/System/1/LanguageDisplayStatus";  //Language Display Status

        public const string eCUICommonConfig_SystemLanguageCfg = "/System/Language";   //System language configuration

        public const string eCUICommonConfig_CureParameter = "/System/SaveHardwareConfig";

        public const string eCUICommonConfig_CancelCureParameter = "/System/CancelHardwareConfig";

        /// <summary>
        /// PTZ and light capabilities sit next to DeviceCap under /System, each as its own
        /// capability path.
        /// </summary>
        public const string eCUICommonConfig_DevicePtzCap = "/System/PTZCap";  //Ptz ability

        public const string eCUICommonConfig_ThirdProtocolManage = "/System/1/ThirdProtocolManage";  //The third protocol manage

        public const string eCUICommonConfig_LightCapability = "/System/LightCap";   //Device light capability

        public const string eCUICommonConfig_CloudUpdateBasicInfo = "/CloudUpdate/1/BasicInfo";  //Cloud upgrade parameters

        public const string eCUICommonConfig_WechatBasicInfo = "/WeChat/1/BasicInfo";  //The WeChat platform configuration parameters

        public const string eCUICommonConfig_TianyiAuthInfo = "/TianYi/1/AuthInfo";  //TianYi authorization information parameters

        public const string eCUICommonConfig_CMAuthInfo = "/CM/1/AuthInfo";   //CM authorization information configurations

        public const string eCUICommonConfig_LightWarning = "/Alarm/1/LightWarning";  //Visual alarm parameters

        public const string eCUICommonConfig_MeglinkDeviceInfo = "/MegLink/1/DeviceInfo";  //MegLink Device Information

        public const string eCUICommonConfig_TryListenSelectedAlarmAudio = "/System/TryListenSelectedAlarmAudio";  //Alarm audio try to listen

        public const string eCUICommonConfig_WiegandTest = "/Wiegand/1/Test";  //Wiegand test function

        //Camera calibration
        public const string eCUICommonConfig_CameraCalibration = "/System/1/DoubleCameraCalibration";

        /// <summary>
        /// Fixes gate 1 under /AccessGate, so a device with several gates is addressed only at the
        /// first one through this constant.
        /// </summary>
        public const string eCUICommonConfig_RemoteOpenDoor = "/AccessGate/1/RemoteOpenDoor";   //Access control of remote control doors

        //cloud upgrade
        public const string eCUICommonConfig_CloudUpgradeServerCfg = "/System/CloudUpgradeServerInfo";

        public const string eCUICommonConfig_CloudUpgradeFirmwareInfoList = "";  //Cloud upgrade firmware status acquisition

        /// <summary>
        /// Download start, download stop, upgrade start and result are four distinct paths, so each
        /// step of a cloud upgrade is a separate request.
        /// </summary>
        public const string eCUICommonConfig_CloudUpgradeFileDownloadStart = "/System/CloudUpgradeDownloadStart";

        public const string eCUICommonConfig_CloudUpgradeFileDownloadStop = "/System/CloudUpgradeDownloadTerminate";

        public const string eCUICommonConfig_CloudUpgradeFileDownloadStatus = "";

        public const string eCUICommonConfig_CloudUpgradeControlStart = "/System/CloudUpgradeStartUpgrade";

        public const string eCUICommonConfig_CloudUpgradeResult = "/System/CloudUpgradeResult";

        /// <summary>
        /// Fixes record channel 1, whereas eCUICommonConfig_Record_Cfg addresses the whole /Record
        /// root.
        /// </summary>
        public const string eCUICommonConfig_RecordSechduleV2 = "/Record/1/RecordScheduleV2";   //Record plan

        public const string eCUICommonConfig_JG_PlatformSrvCfg = "/System/JGPlatformServerConfig";    //JG platform

        public const string eCUICommonConfig_AudioAlarmPlan = "/Alarm/1/AlarmSchedule";    //Audio alarm program

        public const string eCUICommonConfig_AllocateDIDByDevice = "/System/ApplyDIDManul";

        public const string eCUICommonConfig_DevTest = "/System/DevTest";   //Development of test-specific function port API

        public const string eCUICommonConfig_DeviceCustomFunction = "/System/DeviceCustomFunction";

        /// <summary>
        /// Begins with a port and a path rather than a slash, so it has to follow a bare host with
        /// no port or trailing slash; a host h plus this constant gives
        /// h:8089/produce-server/api/v1/testing/get-testing-data.
        /// </summary>
        public const string produce_serverP2P = ":8089/produce-server/api/v1/testing/get-testing-data";

        public const string AlgoCustom = "/System/AlgoCustom";

        /// <summary>
        /// The only path with a trailing slash, so appending a segment X gives /Streams/1/X with no
        /// added separator; stream channel 1 is fixed.
        /// </summary>
        public const string StreamIDs = "/Streams/1/";
    }
}
