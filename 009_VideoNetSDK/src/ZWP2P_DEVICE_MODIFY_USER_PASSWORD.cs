/*
 * Holds a password change request. Each text field starts as a string of NUL characters, 64 long,
 * or 256 for the reserve.
 */
namespace VideoNetSDK;

public class ZWP2P_DEVICE_MODIFY_USER_PASSWORD
{
    public uint uiValid;

    public string cUserName = new string(new char[64]);

    public string cOldPassword = new string(new char[64]);

    public string cNewPassword = new string(new char[64]);

    public string cConfirmPassword = new string(new char[64]);

    public string cReserve = new string(new char[256]);
}
