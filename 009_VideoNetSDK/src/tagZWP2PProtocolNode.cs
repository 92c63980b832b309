/*
 * One protocol entry: a validity flag, a type number, a 32-character name and a 256-character
 * reserve, preset to NULs.
 */
namespace VideoNetSDK;

public class tagZWP2PProtocolNode
{
    public int bValid;

    public int nProtocolType;

    public string cProtocolName = new string(new char[32]);

    public string cResevered = new string(new char[256]);
}
