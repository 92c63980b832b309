/*
 * Declares, as delegates, the callback signatures that handlers must match for debug output,
 * device status, file transfer, live and history media, remote desktop, telnet data, command
 * replies, user events and voice frames. Each one returns int, and all but ZWP2P_CB_UserEvent take
 * their user data as an IntPtr.
 */
namespace VideoNetSDK;

using System;

public class GlobalMembersZWP2PVNClient_Common
{
    /// <summary>
    /// pBuffer is passed by ref, so the handler can replace the string the caller sees.
    /// </summary>
    public delegate int ZWP2P_CB_DEBUG_INFO(uint uiDebugType, ref string pBuffer, uint dwBufferLen, IntPtr dwUserData);

    public delegate int ZWP2P_CB_DEVICE_STATUS(IntPtr hUser, uint dwDeviceStatus, IntPtr dwUserData);

    public delegate int ZWP2P_CB_FILEDOWNLOAD(IntPtr hFileTransfer, string pBuffer, uint dwBufLen, int dwTaskID, uint dwStatus, IntPtr dwUserData);

    public delegate int ZWP2P_CB_FileUpload(IntPtr hFileTransfer, tagZWP2PFileUploadState cState, IntPtr dwUserData);

    public delegate int ZWP2P_CB_HISTORY_STREAMMEDIA(IntPtr hStream, tagZWP2P_STREAMMEDIA_FRAME_HEADER pStreamMedia, IntPtr dwUserData);

    public delegate int ZWP2P_CB_REMOTE_DESKTOP_MEDIA(IntPtr hStream, tagZWP2P_STREAMMEDIA_FRAME_HEADER pStreamMedia, IntPtr dwUserData);

    /// <summary>
    /// Unlike the history and remote desktop callbacks, which take a header object, this one gets
    /// the media as a raw IntPtr that the handler must read itself.
    /// </summary>
    public delegate int ZWP2P_CB_STREAMMEDIA(IntPtr hStream, IntPtr pStreamMedia, IntPtr dwUserData);

    public delegate int ZWP2P_CB_TELNET_RECV_DATA(IntPtr hStream, tagZWP2P_TELNET_RECV_DATA pTelnetRecvData, IntPtr dwUserData);

    public delegate int ZWP2P_CB_USER_CMD_REPLY(IntPtr hUser, tagZWP2P_USER_CMD_REPLY pstruReply, IntPtr dwUserData);

    /// <summary>
    /// User data arrives here as a uint rather than an IntPtr, so it cannot hold a full 64-bit
    /// pointer value.
    /// </summary>
    public delegate int ZWP2P_CB_UserEvent(IntPtr hUser, uint dwEventType, uint dwParam1, uint dwParam2, uint dwParam3, uint dwUserData);

    public delegate int ZWP2P_CB_VOICEMEDIA(IntPtr hStream, tagZWP2P_VOICE_FRAME_HEADER pStreamMedia, IntPtr dwUserData);
}
