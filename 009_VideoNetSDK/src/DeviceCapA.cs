/*
 * Holds a device ID and eight capability fields, all as strings, so callers must parse any numeric
 * or flag values themselves.
 */
namespace VideoNetSDK;

public class DeviceCapA
{
    public string DID;

    public string CloudStorage_Support;

    public string INTCloudStorage_Support;

    public string DeviceShared;

    public string AlgorithmWarehouse;

    public string P6SOperations_Support;

    public string P6SMessageV2_Support;

    public string Push;

    public string MaxChannel;
}
