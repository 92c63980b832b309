using System;

namespace VideoNetSDK
{
    /// <summary>
    /// One probed device as the tools keep it: the fields of the native tagDeviceProbeConfigV2 plus the
    /// session state of this device (SDK handles passed by ref/out, play ports, test flags, 4G data and
    /// the capabilities read over HTTP). Handles and ports start at -1, meaning "not open".
    /// </summary>
    public class tagDeviceProbeConfigV2Ex
    {
        public uint m_bytDevType;
        public byte m_bytDevChan;
        public byte[] m_bytDevMac;
        public byte[] m_bytDevIP;
        public byte[] m_bytDevMask;
        public byte[] m_bytDevGateway;
        public ushort m_wCmdPort;
        public ushort m_wMediaPort;
        public string m_bytDeviceVersion = "";
        public string m_bytP2PUUID = "";
        public string m_szTypeName = "";
        public string m_szSerialNum = "";
        public string m_szHardwareVersion = "";
        public string m_szSoftwareVersion = "";
        public byte m_bytNetworkType;
        public byte m_bytDHCP;
        public byte m_bytAutoGenIP;
        public sbyte m_cAuthState;
        public string m_cDeviceName = "";
        public tagHY_DVR_TIME m_struCurrentTime;
        public int m_nTimeZone;
        public string m_bytCustomType = "";
        public string m_szChipID = "";
        public int m_isSupportProductTestToolV2;

        public IntPtr hUser = new IntPtr(-1);
        public IntPtr hStream = new IntPtr(-1);
        public IntPtr hStream1 = new IntPtr(-1);
        public IntPtr hStream2 = new IntPtr(-1);
        public IntPtr hStream3 = new IntPtr(-1);
        public IntPtr hStream4 = new IntPtr(-1);
        public IntPtr hStream5 = new IntPtr(-1);
        public IntPtr hVoiceStream = new IntPtr(-1);
        public int m_PlayPort = -1;
        public int m_PlayPort1 = -1;
        public int m_PlayPort2 = -1;
        public int m_PlayPort3 = -1;

        public bool isrLogin;
        public bool isTestPass;
        public bool isTest;
        public bool is4G;
        public bool isTestRePass;
        public bool isTestRePassFactory;

        public string StrIndex = "";
        public string IMEI1 = "", IMEI2 = "", ICCID1 = "", ICCID2 = "", IMSI1 = "", IMSI2 = "";
        public string Operator1 = "", Operator2 = "", sz4GmoduleVersion = "", BoardType = "";
        public int nNetworkSignal1, nNetworkSignal2;
        public int uiResolutionWidth, uiResolutionHeight;
        public string Push = "", P6SMessageV2_Support = "", P6SOperations_Support = "", INTCloudStorage_Support = "";
        public string CloudStorage_Support = "", DeviceShared = "", AlgorithmWarehouse = "", MaxChannel = "";
        public string OMESN = "", OEMCEXI = "", P2PMac = "", strNetcardType = "";

        public PrinttQRcodeInfo printtQRcodeInfo;
        public GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA zWP2P_CB_STREAMMEDIA;

        public tagDeviceProbeConfigV2Ex()
        {
        }

        public tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2 cfg)
        {
            m_bytDevType = cfg.m_bytDevType;
            m_bytDevChan = cfg.m_bytDevChan;
            m_bytDevMac = cfg.m_bytDevMac;
            m_bytDevIP = cfg.m_bytDevIP;
            m_bytDevMask = cfg.m_bytDevMask;
            m_bytDevGateway = cfg.m_bytDevGateway;
            m_wCmdPort = cfg.m_wCmdPort;
            m_wMediaPort = cfg.m_wMediaPort;
            m_bytDeviceVersion = cfg.m_bytDeviceVersion;
            m_bytP2PUUID = cfg.m_bytP2PUUID;
            m_szTypeName = cfg.m_szTypeName;
            m_szSerialNum = cfg.m_szSerialNum;
            m_szHardwareVersion = cfg.m_szHardwareVersion;
            m_szSoftwareVersion = cfg.m_szSoftwareVersion;
            m_bytNetworkType = cfg.m_bytNetworkType;
            m_bytDHCP = cfg.m_bytDHCP;
            m_bytAutoGenIP = cfg.m_bytAutoGenIP;
            m_cAuthState = cfg.m_cAuthState;
            m_cDeviceName = cfg.m_cDeviceName;
            m_struCurrentTime = cfg.m_struCurrentTime;
            m_nTimeZone = cfg.m_nTimeZone;
            m_bytCustomType = cfg.m_bytCustomType;
            m_szChipID = cfg.m_szChipID;
            m_isSupportProductTestToolV2 = cfg.m_isSupportProductTestToolV2;
        }

        /// <summary>A copy of every member, the handles included, so the copy can log out and stop the streams.</summary>
        public tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2Ex other)
        {
            foreach (var field in typeof(tagDeviceProbeConfigV2Ex).GetFields())
            {
                field.SetValue(this, field.GetValue(other));
            }
        }
    }

    /// <summary>The label facts a device reports for its QR code (test item 00020001).</summary>
    public class PrinttQRcodeInfo
    {
        public string Bluetooth, NetworkType, WIFIband, WIFIspeed1, WIFIspeed2;
    }
}
