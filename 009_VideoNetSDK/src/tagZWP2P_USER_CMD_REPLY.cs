/*
 * Command reply: code, result, a support flag and a 262144-character response preset to NULs.
 */
namespace VideoNetSDK;

public class tagZWP2P_USER_CMD_REPLY
{
    public uint dwCmd;

    public uint dwResult;

    public sbyte cIsSupportDeviceShared;

    public string cResponse = new string(new char[262144]);

    public string dwReserve = new string(new char[255]);
}
