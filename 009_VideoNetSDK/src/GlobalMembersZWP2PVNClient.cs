/*
 * Declares the managed entry points into the native ZWP2PVNClient.dll library, one static extern
 * method per exported function, all with the StdCall convention and SetLastError. Native code
 * hands opaque handles back through ref or out IntPtr parameters. A login fills hUser, and the
 * connect or create calls fill stream, query, history or transfer handles. The later control,
 * send, callback-registration and disconnect calls take those handles by value. Callbacks are
 * passed as delegate types from GlobalMembersZWP2PVNClient_Common, each with a 32-bit dwUserData,
 * and every method returns the native int result unchanged, with no checking or translation here.
 */
using System;

namespace VideoNetSDK
{
	/// <summary>
	/// Static and stateless on the managed side: all session state lives in the native library and
	/// in the IntPtr handles the caller keeps between calls.
	/// </summary>
	public static class GlobalMembersZWP2PVNClient
	{
		/// <summary>
		/// The DllImport attributes below spell the library name as a literal rather than using
		/// this constant, so renaming the library means editing every attribute as well as this
		/// value.
		/// </summary>
		public const string DllName = "ZWP2PVNClient.dll";

		/// <summary>
		/// The struct goes by ref, so native code gets its address and any changes it makes are
		/// copied back into the caller's variable. CharSet.Ansi here governs only string parameters
		/// of this method. String fields inside tagINIT_NETWORK_PARAM follow that struct's own
		/// layout attributes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_Start", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int ZWP2PVNClient_Start(ref tagINIT_NETWORK_PARAM cInitNetworkPara);

		/// <summary>
		/// Takes no handle and acts on the library as a whole. Because SetLastError is true, the
		/// runtime saves the thread's last error after the call, where Marshal.GetLastWin32Error
		/// can read it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_Stop", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_Stop();

		/// <summary>
		/// Both strings go by ref, so native code receives the address of a string pointer rather
		/// than the characters. Whatever pointer it leaves in each slot is read back into the
		/// managed string after the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetServerStringByDID", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetServerStringByDID(ref string pDID, ref string pServerString);

		/// <summary>
		/// hUser goes by ref so native code can write the new session handle into it. The same
		/// IntPtr is then passed by value as hUser to the session calls below and finally to
		/// UserLogout.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_UserLogin", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_UserLogin(ref IntPtr hUser, ref tagZWP2P_USER_LOGIN_PARAM cUserLoginPara);

		/// <summary>
		/// Same handle-out pattern as UserLogin, but it takes the V2 parameter structure; the
		/// handle it writes is used the same way.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_UserLoginV2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_UserLoginV2(ref IntPtr hUser, ref tagZWP2P_USER_LOGIN_PARAMV2 cUserLoginPara);

		/// <summary>
		/// The runtime builds a native function pointer from the delegate, and that pointer stays
		/// valid only while the delegate is reachable from managed code. The delegate must be held
		/// in a field for as long as native code may call it. dwUserData is 32 bits, so a 64-bit
		/// pointer or GCHandle value would be cut short in a 64-bit process.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetCmdReplyCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetCmdReplyCB(IntPtr hUser, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_USER_CMD_REPLY cbUserCmdReply, uint dwUserData);

		/// <summary>
		/// Takes the handle by value, so the caller's IntPtr variable keeps its old value
		/// afterwards. Clearing it is up to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_UserLogout", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_UserLogout(IntPtr hUser);

		/// <summary>
		/// The same delegate-lifetime rule as SetCmdReplyCB applies to cbEvent. UnSubscribeEvent
		/// takes the same uint dwEventTypes argument without a delegate.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SubscribeEvent", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SubscribeEvent(IntPtr hUser, uint dwEventTypes, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_UserEvent cbEvent, uint dwUserData);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_UnSubscribeEvent", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_UnSubscribeEvent(IntPtr hUser, uint dwEventTypes);

		/// <summary>
		/// Takes only the session handle and has no output parameter. Any device information it
		/// produces cannot come back through this signature.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceInfo(IntPtr hUser);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceCapBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceCapBlock(IntPtr hUser, ZWP2P_DEVICE_CAP pDeviceCap);

		/// <summary>
		/// Unlike GetDeviceInfo, this passes an out structure. The marshaler gives native code
		/// storage to fill and copies the result into pDeviceInfo, so the caller need not
		/// initialize it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceInfoBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceInfoBlock(IntPtr hUser, out ZWP2P_DEVICE_INFO pDeviceInfo);

		/// <summary>
		/// dwAttribute is passed by ref, so its current value goes in and whatever native code
		/// writes comes back. The variable must be definitely assigned before the call, even if 0.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetAttribute", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE eType, ref uint dwAttribute);

		/// <summary>
		/// Passes the attribute value by value as a 32-bit unsigned integer, paired with the same
		/// enum that GetAttribute takes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetAttribute", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE eType, uint dwAttribute);

		/// <summary>
		/// Writes the new stream handle into hStream. That handle is then given to StreamMediaCB,
		/// StreamMediaControl, OpenAudio, CloseAudio and finally RealStreamDisconnect. cStreamPara
		/// goes by ref, so native code sees its address.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RealStreamConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RealStreamConnect(ref IntPtr hStream, IntPtr hUser, ref tagZWP2P_REALSTREAM_PARA cStreamPara);

		/// <summary>
		/// The same delegate-lifetime rule applies. A delegate registered on a stream handle must
		/// stay reachable until that stream is disconnected.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_StreamMediaCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_StreamMediaCB(IntPtr hStream, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA cbStreamMedia, uint dwUserData);

		/// <summary>
		/// The enum is marshaled as its underlying integer value, so any value cast to
		/// tageZWP2P_CMD_OPERATE reaches native code unchecked.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_StreamMediaControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_StreamMediaControl(IntPtr hStream, tageZWP2P_CMD_OPERATE eMediaControl);

		/// <summary>
		/// Passes the stream handle by value. The caller should not reuse the IntPtr for stream
		/// calls afterwards unless a new connect writes a fresh value into it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RealStreamDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RealStreamDisconnect(IntPtr hStream);

		/// <summary>
		/// OpenAudio and CloseAudio both take the stream handle from RealStreamConnect rather than
		/// the session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_OpenAudio", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_OpenAudio(IntPtr hStream);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_CloseAudio", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_CloseAudio(IntPtr hStream);

		/// <summary>
		/// The same delegate-lifetime rule applies to cbDeviceStatus for as long as hUser stays
		/// logged in.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetDeviceStatusCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetDeviceStatusCB(IntPtr hUser, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_DEVICE_STATUS cbDeviceStatus, uint dwUserData);


		/// <summary>
		/// Get and Set use the same quality type passed by value with a channel number. Only a
		/// reference type would let native writes reach the caller.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceVideoQulityBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceVideoQulityBlock(IntPtr hUser, uint dwChannel, ZWP2P_QUALITY pQuality);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetDeviceVideoQulityBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetDeviceVideoQulityBlock(IntPtr hUser, uint dwChannel, ZWP2P_QUALITY pQuality);

		/// <summary>
		/// Both strings go by ref, which passes the address of an ANSI string pointer. The pointer
		/// native code leaves in cResult is read back into the managed string.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_DataExistCHeck", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_DataExistCHeck(IntPtr hUser, uint dwChannel, ref string szYearMonth, ref string cResult);

		/// <summary>
		/// Writes a query handle into hStreamQuery. HistoryStreamQueryNext takes that handle for
		/// each step, and HistoryStreamQueryDisconnect takes it to end the query.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamQueryConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamQueryConnect(ref IntPtr hStreamQuery, IntPtr hUser, tagZWP2P_HISTORY_STREAM_QUERY cStreamQuery);

		/// <summary>
		/// Called repeatedly with the query handle. The result object is passed by value in this
		/// signature.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamQueryNext", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamQueryNext(IntPtr hStreamQuery, tagZWP2P_HISTORY_STREAM_QUERY_RESULT pStreamQueryResult);

		/// <summary>
		/// Ends a query begun by HistoryStreamQueryConnect. It takes the query handle, not the
		/// session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamQueryDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamQueryDisconnect(IntPtr hStreamQuery);

		/// <summary>
		/// Writes a playback handle into hHistory. That handle is used by HistoryStreamControl,
		/// HistoryStreamPosition, HistoryStreamSetSpeed and HistoryStreamCB, and last by
		/// HistoryStreamDestroy. This dwUserData is separate from the one given to HistoryStreamCB.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamCreate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamCreate(ref IntPtr hHistory, IntPtr hUser, tagZWP2P_HISTORYSTREAM_PARAM cHistoryStreamPara, uint dwUserData);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamControl(IntPtr hHistory, tageZWP2P_CMD_HISTORYSTREAM_OPERATE eHistoryStreamOperate);

		/// <summary>
		/// Takes the target time as a tagZWP2P_DATETIME value for the playback handle from
		/// HistoryStreamCreate.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamPosition", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamPosition(IntPtr hHistory, tagZWP2P_DATETIME cTime);

		/// <summary>
		/// dwSpeed is a plain unsigned 32-bit value. No range is enforced on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamSetSpeed", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamSetSpeed(IntPtr hHistory, uint dwSpeed);

		/// <summary>
		/// The same delegate-lifetime rule applies: cbHistoryStreamMedia must stay referenced until
		/// HistoryStreamDestroy has returned.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamCB(IntPtr hHistory, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_HISTORY_STREAMMEDIA cbHistoryStreamMedia, uint dwUserData);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_HistoryStreamDestroy", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_HistoryStreamDestroy(IntPtr hHistory);

		/// <summary>
		/// Writes a handle into hStream. RemoteDesktopMediaCB, RemoteDesktopMouseOperate and
		/// RemoteDesktopDisconnect all take that handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RemoteDesktopConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RemoteDesktopConnect(ref IntPtr hStream, IntPtr hUser, tagZWP2P_REMOTE_DESKTOP_PARA cRemoteDesktopPara);

		/// <summary>
		/// The same delegate-lifetime rule applies to cbRemoteDesktopMedia for as long as the
		/// remote desktop handle is open.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RemoteDesktopMediaCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RemoteDesktopMediaCB(IntPtr hStream, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_REMOTE_DESKTOP_MEDIA cbRemoteDesktopMedia, uint dwUserData);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RemoteDesktopDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RemoteDesktopDisconnect(IntPtr hStream);

		/// <summary>
		/// The mouse parameters go by value with the remote desktop handle, one call per operation.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RemoteDesktopMouseOperate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RemoteDesktopMouseOperate(IntPtr hStream, tagZWP2P_REMOTE_DESKTOP_MOUSE_OPERATE_PARA cRemoteDesktopOperatePara);

		/// <summary>
		/// Get and Set take a channel and the same configuration type by value, in the same order.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceRemoteDesktopCfgBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceRemoteDesktopCfgBlock(IntPtr hUser, uint dwChannel, ZWP2P_REMOTE_DESKTOP_CFG pRemoteDesktopCfg);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetDeviceRemoteDesktopCfgBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetDeviceRemoteDesktopCfgBlock(IntPtr hUser, uint dwChannel, ZWP2P_REMOTE_DESKTOP_CFG pRemoteDesktopCfg);

		/// <summary>
		/// With no CharSet given, C# DllImport marshals string parameters as ANSI, so pStrUID
		/// reaches native code as a null-terminated byte string. Characters outside the current
		/// code page do not survive.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_IsDeviceOnline", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_IsDeviceOnline(string pStrUID);

		/// <summary>
		/// C# char under ANSI marshaling becomes a single byte, so bEnableLanSearch carries one
		/// byte, for example (char)1 or (char)0. Port is an unsigned 32-bit value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_IsDeviceOnlineEx", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_IsDeviceOnlineEx(string pStrUID, char bEnableLanSearch, uint Port);

		/// <summary>
		/// Get and Set share one time type passed by value and take only the session handle, with
		/// no channel.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetDeviceSystemTimeBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetDeviceSystemTimeBlock(IntPtr hUser, ZWP2P_DEVICE_SYSTEM_TIME pDeviceSystemTime);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetDeviceSystemTimeBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetDeviceSystemTimeBlock(IntPtr hUser, ZWP2P_DEVICE_SYSTEM_TIME pDeviceSystemTime);

		/// <summary>
		/// Both channel and enable flag are unsigned 32-bit values. The flag is an integer rather
		/// than a bool, so the caller chooses the exact value sent.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_AudioEnableBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_AudioEnableBlock(IntPtr hUser, uint uiChannel, uint uiEnable);


		/// <summary>
		/// Sends one enum command code and four unsigned 32-bit parameters per call. Which
		/// parameters matter depends on the command code, and unused ones can be passed as 0.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_PTZControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_PTZControl(IntPtr hUser, uint uiChannel, eZWP2P_PTZ_CONTROL_CODE eCommandCode, uint uiParam1, uint uiParam2, uint uiParam3, uint uiParam4);

		/// <summary>
		/// RestoreFactoryBlock and RemoteRebootBlock take only the session handle and return the
		/// native int result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RestoreFactoryBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RestoreFactoryBlock(IntPtr hUser);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_RemoteRebootBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_RemoteRebootBlock(IntPtr hUser);

		/// <summary>
		/// The password-change structure goes by value with the session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_ModifyPasswordBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_ModifyPasswordBlock(IntPtr hUser, ZWP2P_DEVICE_MODIFY_USER_PASSWORD pModifyUserPassword);

		/// <summary>
		/// pCodecCfg goes by ref here, so the structure's contents go in and native changes come
		/// back. SetCodecBlock below passes the same type by value, which sends it only inward.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetCodecBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetCodecBlock(IntPtr hUser, uint uiChannel, uint uiStreamType, ref ZWP2P_CODEC_CFG pCodecCfg);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetCodecBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetCodecBlock(IntPtr hUser, uint uiChannel, uint uiStreamType, ZWP2P_CODEC_CFG pCodecCfg);

		/// <summary>
		/// Get and Set both pass the netcard list type by value with the session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetNetcardListBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetNetcardListBlock(IntPtr hUser, ZWP2P_NETCARD_LIST pNetcardList);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetNetcardListBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetNetcardListBlock(IntPtr hUser, ZWP2P_NETCARD_LIST pNetcardList);

		/// <summary>
		/// Get and Set take a channel and the OSD configuration type by value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetOSDBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetOSDBlock(IntPtr hUser, uint uiChannel, ZWP2P_OSD_CFG pOSDCfg);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetOSDBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetOSDBlock(IntPtr hUser, uint uiChannel, ZWP2P_OSD_CFG pOSDCfg);

		/// <summary>
		/// GetSDCardBlock passes an info type by value; FormatSDCardBlock below takes only the
		/// session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetSDCardBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetSDCardBlock(IntPtr hUser, ZWP2P_SDCARD_INFO pSDCardInfo);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FormatSDCardBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FormatSDCardBlock(IntPtr hUser);

		/// <summary>
		/// pHttpRequest is converted to ANSI bytes, and dwRequestLen is passed as given. For ASCII
		/// text such as "GET /a" the character count of 6 equals the byte count. ppResponse comes
		/// back as a raw native address that the marshaler does not copy. The caller reads
		/// pResponseLen bytes from it, for example with Marshal.Copy.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TransferCGICommandV2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TransferCGICommandV2(IntPtr hUser, string pHttpRequest, int dwRequestLen, out IntPtr ppResponse, out int pResponseLen);

		/// <summary>
		/// Same signature and marshaling as TransferCGICommandV2, including the raw response
		/// pointer and the length returned through pResponseLen.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TransferCGICommand", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TransferCGICommand(IntPtr hUser, string pHttpRequest, int dwRequestLen, out IntPtr ppResponse, out int pResponseLen);

		/// <summary>
		/// Takes the response pointer by value. The response bytes should be copied into managed
		/// memory before the pointer is handed here, and the IntPtr should not be read afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_ReleaseTransferCGIBuf", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_ReleaseTransferCGIBuf(IntPtr pHttpResponse);

		/// <summary>
		/// Writes a handle into hStream. pRemoteFileName and dwTaskID both go by ref, so native
		/// code can change them. cbFileDownload must stay reachable until the download is
		/// disconnected.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_DownloadConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_DownloadConnect(ref IntPtr hStream, IntPtr hUser, ref string pRemoteFileName, ref int dwTaskID, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_FILEDOWNLOAD cbFileDownload,
		uint dwUserData);

		/// <summary>
		/// The control code is a plain uint here, not an enum. The Noblock variant below takes the
		/// same arguments.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileDownloadControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)] 
		public static extern int ZWP2PVNClient_FileDownloadControl(IntPtr hFileTransfer, uint eControlCode);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileDownloadControlNoblock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FileDownloadControlNoblock(IntPtr hFileTransfer, uint eControlCode);

		/// <summary>
		/// DownloadDisconnect and DownloadDisconnectNoblock both take the handle written by
		/// DownloadConnect.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_DownloadDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_DownloadDisconnect(IntPtr hStream);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_DownloadDisconnectNoblock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_DownloadDisconnectNoblock(IntPtr hStream);

		/// <summary>
		/// Registers a library-wide callback with no session handle. The delegate must stay
		/// referenced for as long as the library may report through it, which may outlast any
		/// single session.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_SetDebugCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_SetDebugCB(GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_DEBUG_INFO cbDebugInfo, uint dwUserData);

		/// <summary>
		/// The session info structure goes by ref, so native code fills the caller's variable in
		/// place.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetSessionInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetSessionInfo(IntPtr hUser, ref tagZWP2P_SESSION_INFO pstruSessionInfo);

		/// <summary>
		/// Writes a voice stream handle into hStream. VoiceStreamSend, VoiceStreamCB,
		/// VoiceStreamControl and VoiceStreamDisconnect take it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_VoiceStreamConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_VoiceStreamConnect(ref IntPtr hStream, IntPtr hUser, tagZWP2P_VOICESTREAM_PARA cStreamPara);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_VoiceStreamDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_VoiceStreamDisconnect(IntPtr hStream);

		/// <summary>
		/// Sends one ZWP2P_BUFFER per call, passed by value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_VoiceStreamSend", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_VoiceStreamSend(IntPtr hStream, ZWP2P_BUFFER cFrame);

		/// <summary>
		/// The same delegate-lifetime rule applies to cbStreamVoice until VoiceStreamDisconnect
		/// returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_VoiceStreamCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_VoiceStreamCB(IntPtr hStream, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_VOICEMEDIA cbStreamVoice, uint dwUserData);

		/// <summary>
		/// bEnable is an unsigned 32-bit integer rather than a bool, so the caller passes the exact
		/// numeric flag.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_VoiceStreamControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_VoiceStreamControl(IntPtr hStream, uint bEnable);

		/// <summary>
		/// Writes a telnet handle into hStream. TelnetSend, TelnetCB and TelnetDisconnect take it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TelnetConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TelnetConnect(ref IntPtr hStream, IntPtr hUser, tagZWP2P_TELNET_PARA cStreamPara);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TelnetDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TelnetDisconnect(IntPtr hStream);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TelnetSend", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TelnetSend(IntPtr hStream, ZWP2P_BUFFER cFrame);

		/// <summary>
		/// The same delegate-lifetime rule applies to cbTelnetRecvData while the telnet handle is
		/// open.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_TelnetCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_TelnetCB(IntPtr hStream, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_TELNET_RECV_DATA cbTelnetRecvData, uint dwUserData);

		/// <summary>
		/// hFileTransfer is an out parameter, so the marshaler does not pass its old value. The
		/// handle native code writes goes to FileUploadControl, FileUploadCB and
		/// FileUploadDisconnect. pFileUploadPara goes by ref.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileUploadConnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FileUploadConnect(out IntPtr hFileTransfer, IntPtr hUser, ref tagZWP2P_FileUploadPara pFileUploadPara);

		/// <summary>
		/// Unlike FileDownloadControl, the control code here is the eZWP2PFileTransferControl enum,
		/// marshaled as its integer value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileUploadControl", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FileUploadControl(IntPtr hFileTransfer, eZWP2PFileTransferControl eControlCode);

		/// <summary>
		/// cbFileUpload must stay reachable until FileUploadDisconnect has returned, or native code
		/// may call a collected delegate.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileUploadCB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FileUploadCB(IntPtr hFileTransfer, GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_FileUpload cbFileUpload, uint dwUserData);

		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_FileUploadDisconnect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_FileUploadDisconnect(IntPtr hStream);

		/// <summary>
		/// pURL is marshaled as an ANSI null-terminated string, and the configuration type goes by
		/// value with the session handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ZWP2PVNClient.dll", EntryPoint = "ZWP2PVNClient_GetProtCapFromHttp", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern int ZWP2PVNClient_GetProtCapFromHttp(IntPtr hUser, string pURL, tagZWP2PDeviceProtCapFromHttp cConfig);
	}
}
