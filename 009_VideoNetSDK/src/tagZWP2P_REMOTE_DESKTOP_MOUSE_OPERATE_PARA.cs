/*
 * Mouse event for remote desktop: type, action, X/Y position and wheel value, all unsigned, so
 * none can be negative.
 */
namespace VideoNetSDK;

public class tagZWP2P_REMOTE_DESKTOP_MOUSE_OPERATE_PARA
{
    public uint dwType;

    public uint dwAction;

    public uint dwPosX;

    public uint dwPosY;

    public uint dwWheel;

    public string cReserve = new string(new char[256]);
}
