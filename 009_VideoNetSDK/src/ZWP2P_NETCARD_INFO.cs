/*
 * Holds network card settings. Each text field is preset to NUL characters of fixed width: 16 for
 * IP, netmask, gateway and DNS, 20 for cMac and 256 for the reserve.
 */
namespace VideoNetSDK;

public class ZWP2P_NETCARD_INFO
{
    public uint uiValid;

    public uint uiNetCardType;

    public uint uiDHCP;

    public string cIP = new string(new char[16]);

    public string cNetmask = new string(new char[16]);

    public string cGateWay = new string(new char[16]);

    public string cMac = new string(new char[20]);

    public string cDNS1 = new string(new char[16]);

    public string cDNS2 = new string(new char[16]);

    public string cReserve = new string(new char[256]);
}
