/*
 * Declares a callback signature for configuration UI events, plus the enums that name upgrade
 * outcomes, settings pages, protocols and event kinds.
 */
namespace ToolModels
{
public static class GlobalMembersPrivateXMLCfg
{
	/// <summary>
	/// The nint parameters are pointer-sized, so their width follows the process bitness, and the
	/// event kind arrives as an eCUI_Event.
	/// </summary>
	public delegate int CB_ConfigurationUIEvent(nint hUser, eCUI_Event dwEventType,nint dwParam1,nint dwUserData);


}
public enum UpgradeType
{
    /// <summary>
    /// Values run from 0 to 10 in declaration order, so each name's numeric suffix equals its
    /// underlying value, and default(UpgradeType) is transit0.
    /// </summary>
    transit0 = 0,
    cancelled1,
    Flashfull2,
    Versionerror3,
    Writefailure4,
    successful5,
    Sendingfailure6,
    Readerror7,
    Typemismatch8,
    Othererrors9,
    Versionduplication10
}
public enum _SETTINGS_PAGE
{
    /// <summary>
    /// Members take the values 0 through 21 in declaration order, so inserting one shifts every
    /// later value.
    /// </summary>
    SettingsPageOsd,
    SettingsPageImage,
    SettingsPageTcpIp,
    SettingsPageWifi,
    SettingsPagePort,
    SettingsPagePppoe,
    SettingsPageDdns,
    SettingsPageMail,
    SettingsPageFtp,
    SettingsPageP2p,
    SettingsPageRtsp,
    SettingsPageUpnp,
    SettingsPageAutoReg,
    SettingsPageCodec,
    SettingsPageAudio,
    SettingsPageRecord,
    SettingsPageMotion,
    SettingsPageTime,
    SettingsPageDevInfo,
    SettingsPagePtz,
    SettingsPageStorage,
    SettingPageFaceCfg
} 
public enum eCUI_Protocol
{
    /// <summary>
    /// Begin and End sit at 0 and 3, so the two named protocols take 1 and 2.
    /// </summary>
    eCUI_Protocol_Begin,
    eCUI_Protocol_HTTP,
    eCUI_Protocol_P6SCloud,
    eCUI_Protocol_End
}
public enum eCUI_Event
{
    /// <summary>
    /// Begin and End sit at 0 and 8, bracketing the seven named events at 1 through 7.
    /// </summary>
    eCUI_Event_Begin,
    eCUI_Event_AllConfigDone,
    eCUI_Event_NetworkWireIPChanged,
    eCUI_Event_NetworkWifiIPChanged,
    eCUI_Event_PortChanged,
    eCUI_Event_PasswordChanged,
    eCUI_Event_Ptz_Speed,
    eCUI_Event_Upnp,
    eCUI_Event_End
}
}
