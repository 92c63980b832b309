/*
 * Result of starting a download: a validity flag and the assigned task ID.
 */
namespace VideoNetSDK;

public class ZWP2P_REMOTE_FILE_DOWNLOAD_START_RESULT
{
    public uint uiValid;

    public uint uiTaskID;
}
