/*
 * One history match: a single channel rather than a mask, its record type, and start and end times
 * allocated empty.
 */
namespace VideoNetSDK;

public class tagZWP2P_HISTORY_STREAM_QUERY_RESULT
{
    public uint uiValid;

    public uint uiChannel;

    public uint uiRecordType;

    public tagZWP2P_DATETIME cStartTime = new tagZWP2P_DATETIME();

    public tagZWP2P_DATETIME cEndTime = new tagZWP2P_DATETIME();

    public string cReserve = new string(new char[256]);
}
