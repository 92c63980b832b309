/*
 * Query for one calendar day of history, by channel mask and record type.
 */
namespace VideoNetSDK;

public class tagZWP2P_HISTORY_STREAM_QUERY
{
    public uint uiValid;

    public uint uiChannelMask;

    public uint uiRecordType;

    public uint uiYear;

    public uint uiMonth;

    public uint uiDay;

    public string cReserve = new string(new char[256]);
}
