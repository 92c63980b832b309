/*
 * Six unsigned date and time parts, with no range checks applied.
 */
namespace VideoNetSDK;

public class tagZWP2P_DATETIME
{
    public uint uiYear;

    public uint uiMonth;

    public uint uiDay;

    public uint uiHour;

    public uint uiMin;

    public uint uiSec;
}
