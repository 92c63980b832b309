/*
 * Carries only a 256-character reserve field preset to NUL characters.
 */
namespace VideoNetSDK;

public class tagZWP2P_TELNET_PARA
{
    public string cReserve = new string(new char[256]);
}
