/*
 * Remote desktop stream settings as six unsigned integers, each zero until set.
 */
namespace VideoNetSDK;

public class ZWP2P_REMOTE_DESKTOP_CFG
{
    public uint uiValid;

    public uint uiQuality;

    public uint uiResolutionWidth;

    public uint uiResolutionHeight;

    public uint uiFramerate;

    public uint uiBitrate;
}
