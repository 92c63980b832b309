/*
 * Holds six public string fields that describe one device, with no validation or defaults.
 */
namespace VideoNetSDK;

public class CDeviceInfoEx4GP2P
{
    public string pcMac;

    public string DID;

    public string deviceType;

    public string devMac;

    public string firmwareVersion;

    public string SN;
}
