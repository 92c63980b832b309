/*
 * Voice frame: a codec ID, a single payload byte, a length and a 3-byte reserve.
 */
namespace VideoNetSDK;

public class tagZWP2P_VOICE_FRAME_HEADER
{
    public byte cCodecID;

    public byte pBuffer;

    public uint dwBufferLen;

    public byte[] cReserve = new byte[3];
}
