/*
 * Enumerates device connection states with implicit values starting at 0 for DEV_STATUS_BASE, so
 * DEV_STATUS_END is 11. Inserting a member shifts every later value.
 */
namespace VideoNetSDK;

public enum DeviceStatus
{
    DEV_STATUS_BASE,
    DEV_STATUS_CONNECTING,
    DEV_STATUS_CONNECT_SUC,
    DEV_STATUS_LOGIN_FAIL,
    DEV_STATUS_CONNECT_LIMIT,
    DEV_STATUS_COMMUNICATE_ERR,
    DEV_STATUS_CONNECT_FAIL_OTHER,
    DEV_STATUS_DISCONNECTED,
    DEV_STATUS_GETCONFIG_FAIL,
    DEV_STATUS_NETWORK_DISCONNECT,
    DEV_STATUS_IP_SAME,
    DEV_STATUS_END
}
