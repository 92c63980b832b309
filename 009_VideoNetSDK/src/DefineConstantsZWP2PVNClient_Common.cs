/*
 * Repeats every constant of DefineConstantsZWP2PVNClient with the same value and adds three V2
 * sizes. The two classes are independent, so changing a value in one does not change the other.
 */
namespace VideoNetSDK;

internal sealed class DefineConstantsZWP2PVNClient_Common
{
    public const int ZWP2P_DEF_RESERVE_NUM = 0x100;

    public const int ZWP2P_MAX_CHANNEL_NUM = 0x40;

    public const int MAX_FILE_PATH_LEN = 0x100;

    public const int MAX_ROLE_ENC_INFO_LEN = 0x40;

    public const int MAX_ROLE_LEN = 16;

    public const int ZWP2P_USEREVENT_ALARM_MOTION = 1;

    public const int ZWP2P_USEREVENT_ALARM_ALARMIN = 2;

    public const int ZWP2P_USEREVENT_AI_HUMANSHAPE = 0x10;

    public const int ZWP2P_MAX_DEVICE_MODEL_LEN = 0x20;

    public const int ZWP2P_MAX_VENDOR_LEN = 0x100;

    public const int ZWP2P_MAX_DEVICE_SERIAL_LEN = 0x40;

    public const int ZWP2P_MAX_DEVICE_VERSION_LEN = 0x20;

    public const int ZWP2P_MAX_LIMIT_LEN = 0x20;

    public const int ZWP2P_MAX_DEVICE_TYPE = 0x20;

    public const int ZWP2P_MAX_MAC_LEN = 0x12;

    public const int ZWP2P_MAX_USERNAME_LEN = 0x40;

    public const int ZWP2P_MAX_USER_AUTH_INFO_LEN = 0x40;

    /// <summary>
    /// 0x40 = 64, matching the char[64] password fields in ZWP2P_DEVICE_MODIFY_USER_PASSWORD.
    /// </summary>
    public const int ZWP2P_MAX_USER_PASSWORD_LEN = 0x40;

    public const int MAX_IP_ADDRESS_LEN = 0x10;

    public const int MAX_MAC_ADDRESS_LEN = 0x14;

    public const int MAX_NETCARD_COUNT = 2;

    public const int MAX_OSD_NAME_LEN = 0x100;

    public const int MAX_SDCARD_TOKEN_LEN = 0x100;

    public const int MAX_SDCARD_NAME_LEN = 0x100;

    public const int ZWP2P_MAX_SERVER_ADDRESS_LEN = 0x100;

    public const int ZWP2P_USERNAME_LEN = 32;

    public const int ZWP2P_USERPASS_LEN = 32;

    public const int ZWP2P_MAX_P2P_UUID_LEN = 0x40;

    /// <summary>
    /// 0x100 = 256, four times MAX_ROLE_ENC_INFO_LEN (0x40 = 64).
    /// </summary>
    public const int MAX_ROLE_ENC_INFO_LEN_V2 = 0x100;

    /// <summary>
    /// 0x400 = 1024, four times ZWP2P_DEF_RESERVE_NUM (0x100 = 256).
    /// </summary>
    public const int ZWP2P_DEF_RESERVE_NUM_V2 = 0x400;

    /// <summary>
    /// 0x40 = 64, four times MAX_ROLE_LEN (16).
    /// </summary>
    public const int MAX_ROLE_LEN_V2 = 0x40;
}
