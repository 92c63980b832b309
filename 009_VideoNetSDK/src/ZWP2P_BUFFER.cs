/*
 * Pairs a string buffer with a separate unsigned length, which nothing here keeps in step with it.
 */
namespace VideoNetSDK;

public class ZWP2P_BUFFER
{
    public string pBuffer;

    public uint dwBufLen;
}
