/*
 * Protocol capability set: int and sbyte flags, a count that is not tied to the 32-slot protocol
 * array with null entries, and fixed-width NUL text.
 */
namespace VideoNetSDK;

public class tagZWP2PDeviceProtCapFromHttp
{
    public int bValid;

    public int nProtocolCount;

    public sbyte bValidNotAllowAVIBackup;

    public sbyte bNotAllowAVIBackup;

    public tagZWP2PProtocolNode[] cProtocolList = new tagZWP2PProtocolNode[32];

    public string strP2PURL = new string(new char[64]);

    public string cReserved = new string(new char[190]);
}
