/*
 * Managed copy of a media frame. The copying constructor takes every header field from a
 * tagZWP2P_STREAMMEDIA_FRAME_HEADER and takes the payload from a separate byte array. The
 * MarshalAs attributes record fixed sizes of 3 and 0x80000 bytes, but neither array is allocated
 * here.
 */
using System.Runtime.InteropServices;

namespace VideoNetSDK;

public class ZWP2P_STREAMMEDIA_FRAME_HEADER
{
    public uint uiFrameType;

    public uint uiFrameNo;

    public uint uiChannel;

    public byte cStreamID;

    public byte cCodecID;

    public uint uiSec;

    public uint uiMSec;

    public byte cPositionID;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.ByValArray)]
    public byte[] cReserve;

    /// <summary>
    /// 0x80000 = 524288 bytes. The constructor stores whatever array it is given, so the actual
    /// length need not match this size.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x80000, ArraySubType = UnmanagedType.ByValArray)]
    public byte[] pBuffer;

    /// <summary>
    /// Copied from the source header rather than taken from pBuffer.Length, so it can differ from
    /// the length of the array held.
    /// </summary>
    public uint dwBufferLen;

    /// <summary>
    /// Leaves cReserve and pBuffer null and every numeric field zero.
    /// </summary>
    public ZWP2P_STREAMMEDIA_FRAME_HEADER()
    {
    }

    /// <summary>
    /// this.pBuffer is needed because the parameter shadows the field. Header fields come from the
    /// first argument and the payload from the second.
    /// </summary>
    public ZWP2P_STREAMMEDIA_FRAME_HEADER(tagZWP2P_STREAMMEDIA_FRAME_HEADER tagZWP2P_STREAMMEDIA_FRAME_HEADER, byte[] pBuffer)
    {
        uiFrameType = tagZWP2P_STREAMMEDIA_FRAME_HEADER.uiFrameType;
        uiFrameNo = tagZWP2P_STREAMMEDIA_FRAME_HEADER.uiFrameNo;
        uiChannel = tagZWP2P_STREAMMEDIA_FRAME_HEADER.uiChannel;
        cStreamID = tagZWP2P_STREAMMEDIA_FRAME_HEADER.cStreamID;
        cCodecID = tagZWP2P_STREAMMEDIA_FRAME_HEADER.cCodecID;
        uiSec = tagZWP2P_STREAMMEDIA_FRAME_HEADER.uiSec;
        uiMSec = tagZWP2P_STREAMMEDIA_FRAME_HEADER.uiMSec;
        cPositionID = tagZWP2P_STREAMMEDIA_FRAME_HEADER.cPositionID;
        cReserve = tagZWP2P_STREAMMEDIA_FRAME_HEADER.cReserve;
        dwBufferLen = tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen;
        // The payload array is stored by reference, so later changes the caller makes to it show
        // through this object.
        this.pBuffer = pBuffer;
    }
}
