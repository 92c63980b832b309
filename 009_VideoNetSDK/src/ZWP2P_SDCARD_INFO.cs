/*
 * Storage card state with size counters and status, plus token and name text, each preset to 256
 * NUL characters.
 */
namespace VideoNetSDK;

public class ZWP2P_SDCARD_INFO
{
    public uint uiValid;

    public uint uiTotal;

    public uint uiAvailable;

    public uint uiSDCardStatus;

    public string cSDCardToken = new string(new char[256]);

    public string cSDCardName = new string(new char[256]);

    public string cReserve = new string(new char[256]);
}
