/*
 * Holds device data in plain settable objects. DeviceConfigV2Print copies six string values out of
 * a DeviceConfigV2Ex for output, and DeviceConfigV2PrintList groups such copies. The many tag
 * classes form a tree of public-field records: a root such as tagHKNetwork, tagHKTrigger or
 * tagHKImageCfg creates each nested record in its field initializers. Most string fields start as
 * strings of NUL characters whose length equals the char array size. Every array field starts as a
 * row of null slots, so code that fills these records must allocate array elements itself and
 * strip NULs before showing or comparing text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ToolModels
{
    /// <summary>
    /// 设备信息打印实体
    /// </summary>
    [Serializable]
    public class DeviceConfigV2Print
    {   /// <summary>
        /// DeviceConfigV2 转成 DeviceConfigV2Print
        /// </summary>
        /// <param name="tagDeviceProbeConfig"></param>
        public DeviceConfigV2Print(DeviceConfigV2Ex tagDeviceProbeConfig)
        {
            // Copies each of the six values as it stands, with no check, trimming or conversion,
            // so whatever the source holds, empty values included, reaches the print record
            // unchanged.
            DevMac = tagDeviceProbeConfig.DevMac;
            TypeName = tagDeviceProbeConfig.TypeName;         //设备类型名称...
            SerialNum = tagDeviceProbeConfig.SerialNum;        //序列号
            P2PUUID = tagDeviceProbeConfig.P2PUUID;           // P2P uuid
            DeviceName = tagDeviceProbeConfig.DeviceName;
            str4GICCID = tagDeviceProbeConfig.str4GICCID;
        }

        /// <summary>
        /// Leaves every property null. Serializers that first build an object and then set its
        /// properties, XmlSerializer among them, need a public parameterless constructor like this
        /// one, so removing it stops them from handling this type.
        /// </summary>
        public DeviceConfigV2Print()
        {
            
        }
        /// <summary>
        /// Each private field below backs exactly one property with no logic in between, so reading
        /// a property always returns the value last written through it.
        /// </summary>
        private string m_bytDevMac;          //MAC地址...
        public string DevMac
        {
            get => m_bytDevMac;
            set => m_bytDevMac = value;
        }

        private string m_szTypeName;         //设备类型名称...
        public string TypeName
        {
            get => m_szTypeName;
            set => m_szTypeName = value;
        }

        private string m_szSerialNum;        //序列号
        public string SerialNum
        {
            get => m_szSerialNum;
            set => m_szSerialNum = value;
        }

        private string m_bytP2PUUID;         // P2P uuid
        public string P2PUUID
        {
            get => m_bytP2PUUID;
            set => m_bytP2PUUID = value;
        }

        private string m_cDeviceName;
        public string DeviceName
        {
            get => m_cDeviceName;
            set => m_cDeviceName = value;
        }

        private string m_istr4GICCID;
        public string str4GICCID
        {
            get => m_istr4GICCID;
            set => m_istr4GICCID = value;
        }
    }

    /// <summary>
    /// Marks only this class for runtime serialization. Serializing the list also serializes its
    /// elements, which works because DeviceConfigV2Print carries the same attribute.
    /// </summary>
    [Serializable]
    public class DeviceConfigV2PrintList
    {
        /// <summary>
        /// Has no initializer, so DeviceConfigs is null on a new object and a list must be assigned
        /// before items are added.
        /// </summary>
        private List<DeviceConfigV2Print> _DeviceConfigs;

        public List<DeviceConfigV2Print> DeviceConfigs { get { return _DeviceConfigs; } set { _DeviceConfigs = value; } }
    }

    /// <summary>
    /// Unlike the other tag classes, it has no nValid field, only an error code and a request URL.
    /// </summary>
    public class tagHKErrorInfo
    {
        public int nErrorCode;
        /// <summary>
        /// Starts as 512 NUL characters, not as an empty string: Length is 512 and
        /// string.IsNullOrEmpty returns false until a real value is assigned, so callers must trim
        /// '\0' or replace the value before using it as text.
        /// </summary>
        public string strRequestURL = new string(new char[512]);
    }

    public class tagHKTimeBlock
    {
        public int nValid;
        /// <summary>
        /// Starts as 49 NUL characters. The same new string(new char[n]) pattern below always gives
        /// a string of n '\0' characters.
        /// </summary>
        public string strTimeBlock = new string(new char[49]);
    }

    public class tagHKTimeBlockList
    {
        public int nValid;
        /// <summary>
        /// Creates seven slots, all null. Code must create each tagHKTimeBlock before setting its
        /// fields; writing through an empty slot throws NullReferenceException.
        /// </summary>
        public tagHKTimeBlock[] struTimeBlock = new tagHKTimeBlock[7];
    }

    public class tagHKSchedule
    {
        public int nValid;
        public string EnableAllDay = new string(new char[32]);
        /// <summary>
        /// The nested list object is created here, so a new tagHKSchedule is allocated down to
        /// struTimeBlockList but not down to its seven blocks.
        /// </summary>
        public tagHKTimeBlockList struTimeBlockList = new tagHKTimeBlockList();
    }

    /// <summary>
    /// tagHKTriggerNotifyAMS, tagHKTriggerBeepAlert, tagHKTriggerFullScreen and tagHKTriggerEmail
    /// share one shape: an nValid int and an enable string of 32 NUL characters.
    /// </summary>
    public class tagHKTriggerNotifyAMS
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHKTriggerBeepAlert
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHKTriggerFullScreen
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHKTriggerEmail
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    /// <summary>
    /// Adds a 256-character mask string to the enable string. The snapshot and record triggers
    /// below use the same two-string layout.
    /// </summary>
    public class tagHKTriggerAlarmOut
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strAlarmOutMask = new string(new char[256]);
    }

    public class tagHKTriggerSnapshot
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strSnapshotMask = new string(new char[256]);
    }

    public class tagHKTriggerRecord
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strRecordMask = new string(new char[256]);
    }

    public class tagPTZActionChannel
    {
        public int nValid;
        public int nChannelID;
        public int nActionNum;
        public string strActionName = new string(new char[32]);
    }

    public class tagPTZActionChannelList
    {
        public int nValid;
        /// <summary>
        /// Creates 64 null slots. A tagHKTriggerPTZ receives this list object through its
        /// initializer but none of the tagPTZActionChannel entries inside it.
        /// </summary>
        public tagPTZActionChannel[] struPTZActionChannel = new tagPTZActionChannel[64];
    }

    public class tagHKTriggerPTZ
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public tagPTZActionChannelList struPTZActionChannelList = new tagPTZActionChannelList();
    }

    public class tagHK_TRIGGER_FTP
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHK_TRIGGER_PUSH
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHK_TRIGGER_LIGHT_ALARM
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    /// <summary>
    /// Gathers the eleven trigger records, and each field initializer builds its record. A new
    /// tagHKTrigger therefore has no null children at this level, though the PTZ channel array
    /// inside struPTZ still holds nulls.
    /// </summary>
    public class tagHKTrigger
    {
        public int nValid;
        public tagHKTriggerNotifyAMS struNotifyAMS = new tagHKTriggerNotifyAMS();
        public tagHKTriggerBeepAlert struBeepAlert = new tagHKTriggerBeepAlert();
        public tagHKTriggerFullScreen struFullScreen = new tagHKTriggerFullScreen();
        public tagHKTriggerEmail struEmail = new tagHKTriggerEmail();
        public tagHKTriggerAlarmOut struAlarmOut = new tagHKTriggerAlarmOut();
        public tagHKTriggerSnapshot struSnapshot = new tagHKTriggerSnapshot();
        public tagHKTriggerRecord struRecord = new tagHKTriggerRecord();
        public tagHKTriggerPTZ struPTZ = new tagHKTriggerPTZ();
        public tagHK_TRIGGER_FTP struFTP = new tagHK_TRIGGER_FTP();
        public tagHK_TRIGGER_PUSH struPush = new tagHK_TRIGGER_PUSH();
        public tagHK_TRIGGER_LIGHT_ALARM struLightAlarm = new tagHK_TRIGGER_LIGHT_ALARM();
    }

    /// <summary>
    /// Holds a rectangle as two corner points in plain ints, all 0 at start like every int field in
    /// these classes. Nothing here checks how the corners relate to each other.
    /// </summary>
    public class tagHKRegion
    {
        public int nValid;
        public int nID;
        public int nTopLefgX;
        public int nTopLeftY;
        public int nBottomRightX;
        public int nBottomRightY;
    }

    /// <summary>
    /// The enable, user name and password strings each start as 32 NUL characters.
    /// nUserPasswordIsModify is a separate int that is set independently of the password string.
    /// </summary>
    public class tagHKPPPOECfg
    {
        public int nValid;
        public int nUserPasswordIsModify;
        public string strEnable = new string(new char[32]);
        public string strUserName = new string(new char[32]);
        public string strUserPassword = new string(new char[32]);
    }

    public class tagHKPPPOEStatus
    {
        public int nValid;
        public string strState = new string(new char[32]);
        public string strIPAddress = new string(new char[16]);
        public string strSubnetMask = new string(new char[16]);
        public string strGateway = new string(new char[16]);
    }

    /// <summary>
    /// Builds both the configuration and status records, so a new tagHKNetworkPPPOE can be read or
    /// filled at once without further allocation.
    /// </summary>
    public class tagHKNetworkPPPOE
    {
        public int nValid;
        public tagHKPPPOECfg struPPPOECfg = new tagHKPPPOECfg();
        public tagHKPPPOEStatus struPPPOEStatus = new tagHKPPPOEStatus();
    }

    public class tagHKDDNSServer
    {
        public int nValid;
        public string strDDNSProtocolName = new string(new char[256]);
    }

    public class tagHKDDNSServerList
    {
        public int nValid;
        /// <summary>
        /// Creates 32 null server slots. Each entry must be created before its protocol name can be
        /// set.
        /// </summary>
        public tagHKDDNSServer[] struDDNSServer = new tagHKDDNSServer[32];
    }

    /// <summary>
    /// strDDNSProtocolName also appears in each tagHKDDNSServer entry. Nothing in these classes
    /// links the configured name to an entry in the server list.
    /// </summary>
    public class tagHKDDNSCfg
    {
        public int nValid;
        public int nDDNSServerPort;
        public int nUserPasswordIsModify;
        public int nReFreshIntevals;
        public string strEnable = new string(new char[32]);
        public string strDDNSProtocolName = new string(new char[256]);
        public string strDomainName = new string(new char[256]);
        public string strUserName = new string(new char[32]);
        public string strUserPassword = new string(new char[32]);
    }

    public class tagHKDDNSStatus
    {
        public int nValid;
        public string strState = new string(new char[32]);
    }

    /// <summary>
    /// Builds the server list, configuration and status. The 32 server entries inside the list
    /// remain null.
    /// </summary>
    public class tagHKNetworkDDNS
    {
        public int nValid;
        public tagHKDDNSServerList struDDNSServerList = new tagHKDDNSServerList();
        public tagHKDDNSCfg struDDNSCfg = new tagHKDDNSCfg();
        public tagHKDDNSStatus struDDNSStatus = new tagHKDDNSStatus();
    }

    /// <summary>
    /// Holds four local/export port pairs as separate ints. A new instance has all of them at 0,
    /// and nothing here pairs or checks them.
    /// </summary>
    public class tagHKUPNPCfg
    {
        public int nValid;
        public int nLocalHttpPort;
        public int nExportHttpPort;
        public int nLocalMobilePort;
        public int nExportMobilePort;
        public int nLocalCommandPort;
        public int nExportCommandPort;
        public int nLocalMediaPort;
        public int nExportMediaPort;
        public string strEnable = new string(new char[32]);
        public string strWanIPAddress = new string(new char[16]);
    }

    public class tagHKUPNPStatus
    {
        public int nValid;
        public string strHttpPortState = new string(new char[32]);
        public string strMobilePortState = new string(new char[32]);
        public string strCommandPortState = new string(new char[32]);
        public string strMediaPortState = new string(new char[32]);
    }

    /// <summary>
    /// Builds both UPNP records, so configuration and per-port state strings are reachable from a
    /// new instance.
    /// </summary>
    public class tagHKNetworkUPNP
    {
        public int nValid;
        public tagHKUPNPCfg struUPNPCfg = new tagHKUPNPCfg();
        public tagHKUPNPStatus struUPNPStatus = new tagHKUPNPStatus();
    }

    public class tagHKEMailSMTPTLSCfg
    {
        public int nValid;
        public string strSMTPTLS = new string(new char[32]);
    }

    public class tagHKEMailReceiver
    {
        public int nValid;
        public int nID;
        public string strEmailAddress = new string(new char[256]);
    }

    public class tagHKEMailReceiverList
    {
        public int nValid;
        /// <summary>
        /// Creates 32 null receiver slots, and each tagHKEMailReceiver must be created before its
        /// address is set.
        /// </summary>
        public tagHKEMailReceiver[] struEmailReceiver = new tagHKEMailReceiver[32];
    }

    /// <summary>
    /// Builds its TLS record, receiver list and schedule through initializers. The receiver entries
    /// and the schedule's seven time blocks are still null slots.
    /// </summary>
    public class tagHKNetworkEMail
    {
        public int nValid;
        public int nSMTPPort;
        public int nRefreshInterval;
        public int nSenderEmailPasswordIsModify;
        public string strEnable = new string(new char[32]);
        public string strSMTPServer = new string(new char[256]);
        public string strSMTPAuthMethod = new string(new char[32]);
        public string strEnableAttachedSnapshot = new string(new char[32]);
        public tagHKEMailSMTPTLSCfg struSMTPTTLSCfg = new tagHKEMailSMTPTLSCfg();
        public string strSenderEmailAddress = new string(new char[256]);
        public string strSenderEmailPassword = new string(new char[256]);
        public tagHKEMailReceiverList struEmailReveiverList = new tagHKEMailReceiverList();
        public tagHKSchedule struSchedule = new tagHKSchedule();
        public string strEmailTopic = new string(new char[32]);
        public string strEmailMessage = new string(new char[128]);
    }

    /// <summary>
    /// Holds only ints, so a new port record has every port at 0 and no strings to trim.
    /// </summary>
    public class tagHKNetworkPort
    {
        public int nValid;
        public int nHTTPPort;
        public int nCommandPort;
        public int nMediaPort;
        public int nMobile;
        public int nRTPPort;
        public int nDiscovery;
    }

    /// <summary>
    /// Its UUID string starts at 32 characters, while tagHKNetworkP2PV2 below gives its UUID 64.
    /// </summary>
    public class tagHKNetworkP2P
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strUUID = new string(new char[32]);
        public string strStatus = new string(new char[32]);
    }

    public class tagHKNetworkP2PV2
    {
        public int nValid;
        public int nID;
        public string strP2PProtocolName = new string(new char[32]);
        public string strEnable = new string(new char[32]);
        public string strUUID = new string(new char[64]);
        public string strAndroidAppDownload = new string(new char[256]);
        public string strIphoneAppDownload = new string(new char[256]);
        public string strStatus = new string(new char[32]);
    }

    public class tagHKNetworkP2PV2List
    {
        public int nValid;
        /// <summary>
        /// Creates eight null entries, each a full tagHKNetworkP2PV2 that must be created before
        /// use.
        /// </summary>
        public tagHKNetworkP2PV2[] struNetworkP2PV2 = new tagHKNetworkP2PV2[8];
    }

    public class tagHKDHCP
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strStatus = new string(new char[32]);
    }

    public class tagHKDNS
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strPrimaryDNS = new string(new char[16]);
        public string strSecondaryDNS = new string(new char[16]);
    }

    /// <summary>
    /// Builds its DHCP and DNS records, so an address record already carries both nested objects.
    /// The MAC string starts at 18 characters and the address strings at 16.
    /// </summary>
    public class tagHKIPAddress
    {
        public int nValid;
        public string strIPVersion = new string(new char[32]);
        public string strIPAddress = new string(new char[16]);
        public string strMACAddress = new string(new char[18]);
        public string strSubnetMask = new string(new char[16]);
        public string strGateWay = new string(new char[16]);
        public string IPAutoGeneration = new string(new char[32]);
        public tagHKDHCP struDHCP = new tagHKDHCP();
        public tagHKDNS struDNS = new tagHKDNS();
    }

    public class tagHKWIFIAccessPoint
    {
        public int nValid;
        public int nID;
        public int nSignalValue;
        public int nWirelessMode;
        public string strSSID = new string(new char[128]);
        public string strMACAddress = new string(new char[18]);
        public string strAuthentication = new string(new char[32]);
        public string strEncryptType = new string(new char[32]);
    }

    /// <summary>
    /// Total is a separate uint, and the array has a single null slot. Nothing here keeps Total
    /// equal to struWifiAccessPoint.Length, and AttachData starts as IntPtr.Zero.
    /// </summary>
    public class tagHKWIFIAccessPointList
    {
        public int nValid;
        public uint Total;
        public IntPtr AttachData;
        public tagHKWIFIAccessPoint[] struWifiAccessPoint = new tagHKWIFIAccessPoint[1];
    }

    public class tagHKWIFIKey
    {
        public int nValid;
        public int nID;
        public string strKeyType = new string(new char[32]);
        public string strKeyValue = new string(new char[128]);
    }

    public class tagHKWIFIKeyList
    {
        public int nValid;
        /// <summary>
        /// Creates four null key slots that the WEP record below holds through its key list.
        /// </summary>
        public tagHKWIFIKey[] struWIFIKey = new tagHKWIFIKey[4];
    }

    public class tagHKWIFIAuthModeWEP
    {
        public int nValid;
        public int nKeyID;
        public tagHKWIFIKeyList struKeylist = new tagHKWIFIKeyList();
    }

    /// <summary>
    /// Holds one key object created directly by its initializer rather than an array, so WPA
    /// settings need no slot allocation.
    /// </summary>
    public class tagHKWIFIAuthModeWPA
    {
        public int nValid;
        public string strEncryptType = new string(new char[32]);
        public tagHKWIFIKey struWPAKey = new tagHKWIFIKey();
    }

    /// <summary>
    /// Builds both the WEP and WPA records whatever strAuthMode holds, so both are always present
    /// on a new instance.
    /// </summary>
    public class tagHKWIFIConnectCfg
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
        public string strSSID = new string(new char[128]);
        public string strMACAddress = new string(new char[18]);
        public string strNetworkType = new string(new char[32]);
        public string strAuthMode = new string(new char[32]);
        public tagHKWIFIAuthModeWEP struWEP = new tagHKWIFIAuthModeWEP();
        public tagHKWIFIAuthModeWPA struWPA = new tagHKWIFIAuthModeWPA();
    }

    public class tagHKWIFIStatus
    {
        public int nValid;
        public string strState = new string(new char[32]);
    }

    /// <summary>
    /// Builds the address, access point list, connection and status records. The access point array
    /// inside still has its one null slot.
    /// </summary>
    public class tagHKInterface
    {
        public int nValid;
        public int nID;
        public string strWIFINetworkCardMode = new string(new char[32]);
        public tagHKIPAddress struIPAddress = new tagHKIPAddress();
        public tagHKWIFIAccessPointList struAccessPointList = new tagHKWIFIAccessPointList();
        public tagHKWIFIConnectCfg struConnectCfg = new tagHKWIFIConnectCfg();
        public tagHKWIFIStatus struWIFIStatus = new tagHKWIFIStatus();
    }

    public class tagHKNetworkInterfaceList
    {
        public int nValid;
        /// <summary>
        /// Creates four null interfaces. Reaching an interface from a new tagHKNetwork means
        /// assigning struInterfaceList.struInterface[i] first.
        /// </summary>
        public tagHKInterface[] struInterface = new tagHKInterface[4];
    }

    /// <summary>
    /// Builds all seven network records in its initializers. Only the arrays deeper down, such as
    /// interfaces, DDNS servers and mail receivers, start with null entries.
    /// </summary>
    public class tagHKNetwork
    {
        public int nValid;
        public tagHKNetworkPPPOE struPPPOE = new tagHKNetworkPPPOE();
        public tagHKNetworkDDNS struDDNS = new tagHKNetworkDDNS();
        public tagHKNetworkUPNP struUPNP = new tagHKNetworkUPNP();
        public tagHKNetworkEMail struEmail = new tagHKNetworkEMail();
        public tagHKNetworkPort struPORT = new tagHKNetworkPort();
        public tagHKNetworkP2P struP2P = new tagHKNetworkP2P();
        public tagHKNetworkInterfaceList struInterfaceList = new tagHKNetworkInterfaceList();
    }

    public class tagHKNetworkFTP
    {
        public int nValid;
        public int nUserPasswordIsModify;
        public int nPort;
        public string strEnable = new string(new char[32]);
        public string strIPAddress = new string(new char[128]);
        public string strUserName = new string(new char[32]);
        public string strUserPassword = new string(new char[32]);
        /// <summary>
        /// Starts at only 3 NUL characters, unlike the 256-character mask strings used by the
        /// trigger records.
        /// </summary>
        public string strTransferContentTypeMask = new string(new char[3]);
        public string strState = new string(new char[32]);
        public string strFTPMode = new string(new char[32]);
        public string strFTPRecordRemoteServerStoragePath = new string(new char[256]);
    }

    public class tagHKSystemTime
    {
        public int nValid;
        public string strDateTimeFormat = new string(new char[32]);
        public string strTimeFormat = new string(new char[32]);
        public string strSystemTime = new string(new char[128]);
    }

    /// <summary>
    /// nTimeSyncInterval is a plain int that starts at 0. The server name starts at 256 characters
    /// and the time zone at 128.
    /// </summary>
    public class tagHKSystemNTP
    {
        public int nValid;
        public int nTimeSyncInterval;
        public string strEnable = new string(new char[32]);
        public string strServerName = new string(new char[256]);
        public string strTimeZone = new string(new char[128]);
    }

    public class tagHKDeviceInfoSmartavc
    {
        public int nValid;
        public string strEnable = new string(new char[32]);
    }

    public class tagHKDeviceInfoSmartAVCList
    {
        public int nValid;
        /// <summary>
        /// Creates 64 null slots for the per-entry enable records.
        /// </summary>
        public tagHKDeviceInfoSmartavc[] struDeviceInfoSmartAVC = new tagHKDeviceInfoSmartavc[64];
    }

    public class tagHKActiveFunction
    {
        public int nValid;
        public string strSupportActiveCode = new string(new char[32]);
        public string strActiveStatus = new string(new char[32]);
        public string FeatureName = new string(new char[32]);
    }

    /// <summary>
    /// Builds the SmartAVC list but not the 32 tagHKActiveFunction entries, which start null.
    /// ActiveMask is a uint that starts at 0.
    /// </summary>
    public class tagHKSystemDeviceInfo
    {
        public int nValid;
        public int nBoardType;
        public int nVideoInputChannels;
        public int nAudioChannels;
        public int nAlarmInputChannels;
        public int nAlarmOutChannels;
        public int nMonitorCount;
        public int nSpotOutChannels;
        public uint ActiveMask;
        public string strDeviceName = new string(new char[128]);
        public string strDeviceTypeName = new string(new char[128]);
        public string strSerialNum = new string(new char[128]);
        public string strHardWareVersion = new string(new char[32]);
        public string strSoftWareVersion = new string(new char[32]);
        public string strTwoWayAudio = new string(new char[32]);
        public string strServerVersion = new string(new char[32]);
        public string strWebVersion = new string(new char[32]);
        public tagHKDeviceInfoSmartAVCList struDeviceInfoSmartAVCList = new tagHKDeviceInfoSmartAVCList();
        public string strSupportActiveCode = new string(new char[32]);
        public string strActiveCode = new string(new char[64]);
        public string strActiveStatus = new string(new char[32]);
        public tagHKActiveFunction[] struActiveFunction = new tagHKActiveFunction[32];
    }

    public class tagHKSystemDeviceInfoV2
    {
        public int nValid;
        public string SerialCustom = new string(new char[32]);
        public string SerialNumber = new string(new char[32]);
    }

    public class tagHKDeviceStatus
    {
        public int nValid;
        public int nChannelID;
        public int nMainStreamVideoBitrate;
        public int nFirstSubVideoBitrate;
        public int nSecondSubVideoBitrate;
        public string strFirstSubStreamEnable = new string(new char[32]);
        public string strSecondSubStreamEnable = new string(new char[32]);
        public string strRecordState = new string(new char[32]);
        public string strVideoLostState = new string(new char[32]);
        public string strMotionState = new string(new char[32]);
        public string AlarmInstate = new string(new char[32]);
        public string AlarmOutState = new string(new char[32]);
    }

    public class tagHKDeviceStatusList
    {
        public int nValid;
        /// <summary>
        /// Creates 64 null status slots, and each tagHKDeviceStatus must be created before its
        /// bitrates or state strings are set.
        /// </summary>
        public tagHKDeviceStatus[] struDeviceStatus = new tagHKDeviceStatus[64];
    }

    public class tagHKDeviceLog
    {
        public int nValid;
        public int nID;
        public int nChannelID;
        public int nMajorType;
        public int nMinorType;
        public string strDateTime = new string(new char[256]);
        public string strNetUser = new string(new char[32]);
        public string strHostIPAddress = new string(new char[32]);
    }

    public class tagHKDeviceLogList
    {
        public int nValid;
        /// <summary>
        /// Allocates 1000 null references as soon as a tagHKDeviceLogList is created, even if no
        /// log entry is ever filled.
        /// </summary>
        public tagHKDeviceLog[] struDeviceLog = new tagHKDeviceLog[1000];
    }

    public class tagHKStreamCodecCapability
    {
        public int nValid;
        public int nResolutionID;
        public int nResolutionWidth;
        public int nResolutionHeigth;
        public int nMaxFrameRate;
    }

    /// <summary>
    /// tagHKSecondStreamCapabilityList and tagHKSubStreamCapabilityList hold the same element type
    /// in eight slots each. They differ only in their field names.
    /// </summary>
    public class tagHKSecondStreamCapabilityList
    {
        public int nValid;
        public tagHKStreamCodecCapability[] struSecondStreamCapability = new tagHKStreamCodecCapability[8];
    }

    public class tagHKSubStreamCapabilityList
    {
        public int nValid;
        public tagHKStreamCodecCapability[] struSubStreamCapability = new tagHKStreamCodecCapability[8];
    }

    /// <summary>
    /// Builds both nested capability lists, but their sixteen entries in total start null.
    /// </summary>
    public class tagHKMainStreamCapability
    {
        public int nValid;
        public int nMainResolutionID;
        public int nResolutionWidth;
        public int nResolutionHeigth;
        public int nMaxFrameRate;
        public tagHKSubStreamCapabilityList struSubStreamCapabilityList = new tagHKSubStreamCapabilityList();
        public tagHKSecondStreamCapabilityList struSecondStreamCapabilityList = new tagHKSecondStreamCapabilityList();
    }

    public class tagHKMainStreamCapabilityList
    {
        public int nValid;
        public tagHKMainStreamCapability[] struMainStreamCapability = new tagHKMainStreamCapability[8];
    }

    public class tagHKStreamCodecAlgoCapability
    {
        public int nValid;
        public int nID;
        public string strCodec = new string(new char[32]);
    }

    public class tagHKStreamCodecAlgoCapabilityList
    {
        public int nValid;
        public tagHKStreamCodecAlgoCapability[] struStreamCodecCapability = new tagHKStreamCodecAlgoCapability[4];
    }

    /// <summary>
    /// Builds the codec list and the main stream list. Codec entries have four null slots, and main
    /// stream entries have eight.
    /// </summary>
    public class tagHKStreamCapability
    {
        public int nValid;
        public tagHKStreamCodecAlgoCapabilityList struStreamCodecCapabilityList = new tagHKStreamCodecAlgoCapabilityList();
        public tagHKMainStreamCapabilityList struMainStreamCapabilityList = new tagHKMainStreamCapabilityList();
    }

    public class tagHKStreamConfigTransport
    {
        public int nValid;
        public string strRTSPURI = new string(new char[256]);
    }

    /// <summary>
    /// Builds its transport record, so strRTSPURI is reachable on any new stream configuration.
    /// </summary>
    public class tagHKStreamConfig
    {
        public int nValid;
        public int nStreamID;
        public int nResolutionWidth;
        public int nResolutionHeigth;
        public int nFrameRate;
        public int nBitrate;
        public int nFixedQuality;
        public int nKeyFrameInterval;
        public string strStreamType = new string(new char[32]);
        public string strVideoCodecType = new string(new char[32]);
        public string strBitrateType = new string(new char[32]);
        public tagHKStreamConfigTransport struTransport = new tagHKStreamConfigTransport();
    }

    public class tagHKStreamConfigList
    {
        public int nValid;
        public tagHKStreamConfig[] struStreamConfig = new tagHKStreamConfig[4];
    }

    public class tagHKStreamChannel
    {
        public int nValid;
        public int nChannelID;
        public tagHKStreamCapability struStreamsCapability = new tagHKStreamCapability();
        public tagHKStreamConfigList struStreamConfigList = new tagHKStreamConfigList();
    }

    public class tagHKStreamChannelList
    {
        public int nValid;
        /// <summary>
        /// Creates 64 null channels. For example, after struStreamChannel[0] = new
        /// tagHKStreamChannel(), that channel has its capability and configuration list objects,
        /// but struStreamConfigList.struStreamConfig[0] is still null.
        /// </summary>
        public tagHKStreamChannel[] struStreamChannel = new tagHKStreamChannel[64];
    }

    public class tagHKImageChannelScene
    {
        public int nValid;
        public int nGammaValue;
        public int nFrogStrength;
        public string strSupport = new string(new char[32]);
        public string strSceneMode = new string(new char[32]);
        public string strEnableFrog = new string(new char[32]);
        public string strEnableCorridor = new string(new char[32]);
        public string strEnableLDC = new string(new char[32]);
    }

    public class tagHKImageChannelBasic
    {
        public int nValid;
        public string strPowerLineFrequencyMode = new string(new char[32]);
        public string strNoiseReduce = new string(new char[32]);
        public string strBLC = new string(new char[32]);
        public string strWDR = new string(new char[32]);
        public string strFlipMode = new string(new char[32]);
    }

    public class tagHKImageChannelColor
    {
        public int nValid;
        public int nBrightness;
        public int nContrast;
        public int nSaturation;
        public int nHue;
        public int nSharpness;
        public string strMode = new string(new char[32]);
    }

    public class tagHKImageChannelExposure
    {
        public int nValid;
        public string strIrisType = new string(new char[32]);
        public string strShutter = new string(new char[32]);
        public string strGain = new string(new char[32]);
        public string strShutterMode = new string(new char[32]);
    }

    public class tagHKImageChannelWhiteBalance
    {
        public int nValid;
        public int nGainRed;
        public int nGainBlue;
        public string strMode = new string(new char[32]);
    }

    /// <summary>
    /// Unlike the other tag classes, its string fields have no initializer and start null, while
    /// its ints start at 0. Code that treats every record alike and calls string methods such as
    /// Trim must handle null here.
    /// </summary>
    public class tagHKImageChannelIrCutFilter
    {
        public int nValid;
        public int nSensitivity;
        public int nSwitchTime;
        public int nColorLastTime;
        public int nVariableInfraredThreshold;
        public int nVariableWhiteThreshold;
        public int NormalWhiteLightOnLimit;
        public int NormalWhiteLightOffLimit;
        public int VarWhiteLightOnThreshold;
        public int VarWhiteLightOffThreshold;
        public int CustomBrightness;
        public int VarWhiteBrightness;
        public int VarInfraredBrightness;
        public int ColorNightThreshold;
        public int IntelligentThreshold;
        public int PWMValue;
        public int WDRLevel;
        public string strMode;
        public string strDayStartTime;
        public string strDayEndTime;
        public string IrCutReverse;
        public string strImageMode;
        public string EnableLight;
        public string ColorWorkmode;
        public string CustomStartTime;
        public string CustomStopTime;
        public string VarWhiteModeStartTime;
        public string VarWhiteModeStopTime;
        public string VarWhiteControlMode;
        public string VarWhiteWorkMode;
        public string VarInfraredWorkMode;
        public string WDRSwitch;
    }

    /// <summary>
    /// Builds all six image records through initializers. The IR cut record inside still has null
    /// strings.
    /// </summary>
    public class tagHKImageCfg
    {
        public int nValid;
        public int nChannelID;
        public tagHKImageChannelScene struImageScene = new tagHKImageChannelScene();
        public tagHKImageChannelBasic struImageBasic = new tagHKImageChannelBasic();
        public tagHKImageChannelColor struImageColor = new tagHKImageChannelColor();
        public tagHKImageChannelExposure struImageExposure = new tagHKImageChannelExposure();
        public tagHKImageChannelWhiteBalance struImageWhiteBalance = new tagHKImageChannelWhiteBalance();
        public tagHKImageChannelIrCutFilter struImageIRCutFilter = new tagHKImageChannelIrCutFilter();
    }
}
