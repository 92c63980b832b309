/*
 * History playback request: channel mask, record type, stream selector and start and end times.
 * Both time objects are created up front, so neither starts null.
 */
namespace VideoNetSDK;

public class tagZWP2P_HISTORYSTREAM_PARAM
{
    public uint uiValid;

    public uint uiChannelMask;

    public uint uiRecordType;

    public sbyte cWhichStream;

    public tagZWP2P_DATETIME cStartTime = new tagZWP2P_DATETIME();

    public tagZWP2P_DATETIME cEndTime = new tagZWP2P_DATETIME();

    public string cReserve = new string(new char[255]);
}
