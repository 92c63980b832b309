/*
 * Holds on-screen text settings for one channel: show flags and X/Y positions for the name and the
 * time, plus 256-character text preset to NULs.
 */
namespace VideoNetSDK;

public class ZWP2P_OSD_CFG
{
    public uint uiValid;

    public uint uiChannel;

    public uint uiOSDNameShow;

    public uint uiNameX;

    public uint uiNameY;

    public uint uiTimeShow;

    public uint uiTimeX;

    public uint uiTimeY;

    public string cOSDNameText = new string(new char[256]);

    public string cReserve = new string(new char[256]);
}
