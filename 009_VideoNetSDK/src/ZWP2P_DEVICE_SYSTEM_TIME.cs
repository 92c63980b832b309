/*
 * Holds date and time parts as unsigned fields, except the time zone offset, which is signed so it
 * can be negative.
 */
namespace VideoNetSDK;

public class ZWP2P_DEVICE_SYSTEM_TIME
{
    public uint uiValid;

    public uint uiYear;

    public uint uiMonth;

    public uint uiDay;

    public uint uiHour;

    public uint uiMinute;

    public uint uiSecond;

    public int uiTimeZoneOffset;

    public string cReserve = new string(new char[256]);
}
