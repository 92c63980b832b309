using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK;

/// <summary>
/// Data received over a telnet stream: a pointer to the SDK's buffer, its length and a
/// reserved tail.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class tagZWP2P_TELNET_RECV_DATA
{
    public IntPtr pBuffer;

    public uint dwBufferLen;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] cReserve = new byte[4];
}
