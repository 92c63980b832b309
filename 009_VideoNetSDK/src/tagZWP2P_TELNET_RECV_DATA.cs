namespace VideoNetSDK;

/// <summary>
/// Data received over a telnet stream, described by a length and a reserved tail.
/// </summary>
public class tagZWP2P_TELNET_RECV_DATA
{
    public byte pBuffer;

    public uint dwBufferLen;

    public byte[] cReserve = new byte[4];
}
