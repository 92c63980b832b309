/*
 * Both arrays have two slots whose elements start null, so callers must fill them before use.
 */
namespace VideoNetSDK;

public class ZWP2P_NETCARD_LIST
{
    public uint uiValid;

    public ZWP2P_NETCARD_INFO[] cNetcardInfo = new ZWP2P_NETCARD_INFO[2];

    public ZWP2P_NETCARD_INFO[] cReserve = new ZWP2P_NETCARD_INFO[2];
}
