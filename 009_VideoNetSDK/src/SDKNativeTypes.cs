using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    /// <summary>Panel status passed to and from the panel entry points.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class tagPanelStatusInfo
    {
        public int nStatus;
    }

    /// <summary>One panel command: the control type and the key it concerns.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class tagPanelControlParameter
    {
        public ePanelControlType eControlType;
        public ePanelKeyBoardCodeType eKeyBoardCode;
    }

    /// <summary>Device load reported by the heartbeat callback.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagDevicePerformanceStatus
    {
        public uint dwCpuUsage;
        public uint dwMemoryUsage;
    }

    /// <summary>Device online notice of the online callback.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagNotifyOnlineConfig
    {
        public tagDeviceProbeConfigV2 cConfig;
    }

    /// <summary>A front device that an NVR found: the front device record.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class tagVIDEONETCLIENT_FRONT_PROBE_DEVICE_INFO : tagVIDEONETCLIENT_FRONT_DEVICE_INFO
    {
    }
}
