/*
 * Holds device identity, version and capability fields as strings. Its last eight fields have the
 * same names as those in DeviceCapA, though nothing here copies values between the two types.
 */
namespace VideoNetSDK;

public class DeviceInfoHttp
{
    public string DeviceName;

    public string DeviceTypeName;

    public string SerialNum;

    public string HardWareVersion;

    public string SoftWareVersion;

    public string ChipID;

    public string BoardType;

    /// <summary>
    /// The channel count is kept as text, so it must be converted before any numeric comparison.
    /// </summary>
    public string VideoInputChannels;

    public string IsCustom;

    public string CustomVersion;

    public string BoardID;

    public string CloudStorage_Support;

    public string INTCloudStorage_Support;

    public string DeviceShared;

    public string AlgorithmWarehouse;

    public string P6SOperations_Support;

    public string P6SMessageV2_Support;

    public string Push;

    public string MaxChannel;
}
