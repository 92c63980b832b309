/*
 * Integer constants for buffer lengths, limits and event codes, written in hex. Because they are
 * const fields, their values are copied into each use at compile time, so a change takes effect
 * only after rebuilding.
 */
namespace VideoNetSDK;

internal sealed class DefineConstantsZWP2PVNClient
{
    public const int ZWP2P_DEF_RESERVE_NUM = 0x100;

    public const int ZWP2P_MAX_CHANNEL_NUM = 0x40;

    public const int MAX_FILE_PATH_LEN = 0x100;

    public const int MAX_ROLE_ENC_INFO_LEN = 0x40;

    public const int MAX_ROLE_LEN = 16;

    /// <summary>
    /// The event codes 1, 2 and 0x10 (16) are each a single bit, so OR-ing any of them gives a
    /// distinct value.
    /// </summary>
    public const int ZWP2P_USEREVENT_ALARM_MOTION = 1;

    public const int ZWP2P_USEREVENT_ALARM_ALARMIN = 2;

    public const int ZWP2P_USEREVENT_AI_HUMANSHAPE = 0x10;

    public const int ZWP2P_MAX_DEVICE_MODEL_LEN = 0x20;

    public const int ZWP2P_MAX_VENDOR_LEN = 0x100;

    public const int ZWP2P_MAX_DEVICE_SERIAL_LEN = 0x40;

    public const int ZWP2P_MAX_DEVICE_VERSION_LEN = 0x20;

    public const int ZWP2P_MAX_LIMIT_LEN = 0x20;

    public const int ZWP2P_MAX_DEVICE_TYPE = 0x20;

    /// <summary>
    /// 0x12 = 18, which differs from MAX_MAC_ADDRESS_LEN below (0x14 = 20), so the two are not
    /// interchangeable.
    /// </summary>
    public const int ZWP2P_MAX_MAC_LEN = 0x12;

    public const int ZWP2P_MAX_USERNAME_LEN = 0x40;

    public const int ZWP2P_MAX_USER_AUTH_INFO_LEN = 0x40;

    public const int ZWP2P_MAX_USER_PASSWORD_LEN = 0x40;

    public const int MAX_IP_ADDRESS_LEN = 0x10;

    /// <summary>
    /// 0x14 = 20 matches the char[20] literal in ZWP2P_NETCARD_INFO.cMac, which does not reference
    /// this constant, so both must change together.
    /// </summary>
    public const int MAX_MAC_ADDRESS_LEN = 0x14;

    /// <summary>
    /// Matches the two-slot arrays in ZWP2P_NETCARD_LIST, which are also written as literals.
    /// </summary>
    public const int MAX_NETCARD_COUNT = 2;

    public const int MAX_OSD_NAME_LEN = 0x100;

    public const int MAX_SDCARD_TOKEN_LEN = 0x100;

    public const int MAX_SDCARD_NAME_LEN = 0x100;

    public const int ZWP2P_MAX_SERVER_ADDRESS_LEN = 0x100;

    public const int ZWP2P_USERNAME_LEN = 32;

    public const int ZWP2P_USERPASS_LEN = 32;

    public const int ZWP2P_MAX_P2P_UUID_LEN = 0x40;
}
