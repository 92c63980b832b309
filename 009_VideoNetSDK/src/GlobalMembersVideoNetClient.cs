/*
 * Declares the managed entry points into the native VideoNetClient.dll. Each one is a StdCall
 * import that returns an int status and sets the last Win32 error, so a caller can read it right
 * after the call with Marshal.GetLastWin32Error. Calls that open a session or a resource write a
 * native handle into a ref or out IntPtr. That IntPtr is then passed by value to the same family's
 * control, callback-registration and teardown calls: the user handle from login feeds stream,
 * query and transfer connects, and each stream handle feeds its callbacks and its disconnect.
 * Callback registrations take delegate types declared in GlobalMembersVideoNetClient_Common,
 * usually with a user-data value alongside. The managed side keeps no state, and its only method
 * body is an overload that starts a probe with a null callback.
 */
using System;
using System.Runtime.InteropServices;


namespace VideoNetSDK
{
    /// <summary>
    /// Static holder with no fields besides one constant. Each extern's C# name equals its
    /// EntryPoint string, including the one with the VNCLIENT_API_ prefix. A method can therefore
    /// be renamed only if its EntryPoint keeps the exact export name.
    /// </summary>
    public static class GlobalMembersVideoNetClient
    {


        /// <summary>
        /// Holds the same text as the literal repeated in every DllImport attribute below. Changing
        /// this constant alone would not retarget any import, because the attributes do not read
        /// it.
        /// </summary>
        public const string DllName = "VideoNetClient.dll";
        /// <summary>
        /// Takes and returns no handle, and pairs by name with VideoNetClient_Stop. Like every
        /// import here, its int result is the only status, and the Win32 error is captured because
        /// SetLastError is true.
        /// </summary>
        [DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_Start", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_Start();


		/// <summary>
		/// Takes no arguments, so unlike the logout and disconnect calls it names no session or
		/// stream to release.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_Stop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_Stop();


		/// <summary>
		/// hUser is by ref, so native code writes the new session handle into the caller's
		/// variable. The login parameters also go by ref, which gives native code a pointer to the
		/// caller's copy rather than a temporary. That handle is the hUser argument of most calls
		/// below and is later handed to UserLogout.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_UserLogin", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_UserLogin(ref IntPtr hUser, ref tagUserLoginPara cUserLoginPara);


		/// <summary>
		/// Takes the handle by value. The caller's IntPtr variable still holds the old pointer
		/// after this returns; nothing here zeroes it.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_UserLogout", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_UserLogout(IntPtr hUser);


		/// <summary>
		/// The delegate is turned into a native function pointer, and the runtime keeps it alive
		/// only for the duration of this call. The caller must therefore hold a reference to
		/// cbEvent for as long as events can arrive, or the garbage collector may reclaim it.
		/// dwUserData is a 32-bit uint, so it cannot carry a full 64-bit pointer.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SubscribeEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SubscribeEvent(IntPtr hUser, uint dwEventTypes, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_UserEvent cbEvent, uint dwUserData);


		/// <summary>
		/// Takes the same dwEventTypes form as SubscribeEvent but no delegate or user data.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_UnSubscribeEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_UnSubscribeEvent(IntPtr hUser, uint dwEventTypes);


		/// <summary>
		/// Same argument shape as SubscribeEvent except for the CB_UserEventEx delegate type. The
		/// same rule applies: keep the delegate referenced while events may arrive.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SubscribeEventEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SubscribeEventEx(IntPtr hUser, uint dwEventTypes, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_UserEventEx cbEventEx, uint dwUserData);


		/// <summary>
		/// cConfig goes without ref or out, so its marshalling follows how tagConfigInformation is
		/// declared. A class is passed as a pointer, and a struct is passed as a copy.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetConfig(IntPtr hUser, tagConfigInformation cConfig);


		/// <summary>
		/// Differs from SetConfig only in the parameter type, tagConfigInformationV2.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetConfigV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetConfigV2(IntPtr hUser, tagConfigInformationV2 cConfig);


		/// <summary>
		/// Differs from SetConfig only in the parameter type, tagConfigInformationV3. The V4 calls
		/// below reuse this same type.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetConfigV3", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetConfigV3(IntPtr hUser, tagConfigInformationV3 cConfig);


		/// <summary>
		/// Passes cConfig the same way as SetConfig, with no ref or out. Whether values filled in
		/// by native code reach the caller depends on how the tag type itself is marshalled.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetConfig(IntPtr hUser, tagConfigInformation cConfig);


		/// <summary>
		/// Getter counterpart of SetConfigV2, with the same by-value parameter passing.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetConfigV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetConfigV2(IntPtr hUser, tagConfigInformationV2 cConfig);


		/// <summary>
		/// Getter counterpart of SetConfigV3, with the same by-value parameter passing.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetConfigV3", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetConfigV3(IntPtr hUser, tagConfigInformationV3 cConfig);


		/// <summary>
		/// Adds dwTimeOut to the V3 form. Because it reuses tagConfigInformationV3, V3 and V4 share
		/// one data layout and differ only by the timeout argument.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetConfigV4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetConfigV4(IntPtr hUser, tagConfigInformationV3 cConfig, uint dwTimeOut);


		/// <summary>
		/// Getter counterpart of SetConfigV4, taking the same V3 type plus a timeout.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetConfigV4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetConfigV4(IntPtr hUser, tagConfigInformationV3 cConfig, uint dwTimeOut);


		/// <summary>
		/// The import sets no CharSet, so strings use the default ANSI marshalling. ref String
		/// passes the address of a pointer to an ANSI copy of the text. nBufferLen is by ref so
		/// native code can write a length back into the caller's int.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentData", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentData(IntPtr hUser, ref String pBuffer, ref int nBufferLen);


		/// <summary>
		/// The request goes as a ref ANSI string with an explicit int length. The response and its
		/// length come back through by-ref parameters. The separate ReleaseTransparentDataV2Buffer
		/// import is named as this call's release step.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentDataV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentDataV2(IntPtr hUser, ref String pHttpRequest, int dwRequestLen, ref String[][] ppResponse, ref int pResponseLen);


		/// <summary>
		/// Takes a single ref String, the same passing form as the request argument of
		/// TransparentDataV2.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_ReleaseTransparentDataV2Buffer", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_ReleaseTransparentDataV2Buffer(ref String pBuffer);


		/// <summary>
		/// Library-level and handle-free: eType selects the attribute, and its value is written
		/// through the ref uint.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetAttribute", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetAttribute(eClientSDKAttributeType eType, ref uint dwAttribute);


		/// <summary>
		/// Setter form of GetAttribute, taking the value by plain uint.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetAttribute", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetAttribute(eClientSDKAttributeType eType, uint dwAttribute);


		/// <summary>
		/// Sends one eRemoteDeviceControl code to the session named by hUser.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceControl(IntPtr hUser, eRemoteDeviceControl eOperationCode);


		/// <summary>
		/// Same as DeviceControl with an added dwTimeOut.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceControlV1", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceControlV1(IntPtr hUser, eRemoteDeviceControl eOperationCode, uint dwTimeOut);


		/// <summary>
		/// Addresses one channel of the session by a uint index.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_ForceIFrame", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_ForceIFrame(IntPtr hUser, uint dwChannel);


		/// <summary>
		/// Combines a channel index with a uint alarm type.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_AlarmClear", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_AlarmClear(IntPtr hUser, uint dwChannel, uint dwAlarmType);


		/// <summary>
		/// The image file info argument goes without ref, so, as with the config calls, how results
		/// reach it depends on how tagImageFileInfo is declared.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_ImageCapture", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_ImageCapture(IntPtr hUser, uint dwChannel, eImageFormat eFormat, tagImageFileInfo pImageFileInfo);


		/// <summary>
		/// The file name goes as a ref ANSI string, that is, a pointer to a pointer to the text.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileLock", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileLock(IntPtr hUser, ref String szFileName, eFileLockOperationCode eOperationCode);


		/// <summary>
		/// Same channel-plus-uint shape as AlarmClear, with a record type as the value.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RecordControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RecordControl(IntPtr hUser, uint dwChannel, uint dwRecordType);


		/// <summary>
		/// dwSwitch is a plain uint; the values it accepts are not constrained on this side.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_AlarmoutControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_AlarmoutControl(IntPtr hUser, uint dwChannel, uint dwSwitch);


		/// <summary>
		/// Both outputs are by ref, so native code writes a channel count and a state word into the
		/// caller's variables. The state word is a uint, 32 bits wide.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_AlarminStateGet", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_AlarminStateGet(IntPtr hUser, ref uint dwChanNum, ref uint dwStateBits);


		/// <summary>
		/// Same shape as AlarminStateGet, for the output side.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_AlarmoutStateGet", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_AlarmoutStateGet(IntPtr hUser, ref uint dwChanNum, ref uint dwStateBits);


		/// <summary>
		/// Writes a stream handle into hStream from a user handle and by-ref stream parameters.
		/// That handle is the hStream argument for StreamMediaCB, StreamMediaRawCB,
		/// StreamMediaControl, SetStreamMediaLinkID and RealStreamDisconnect.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RealStreamConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RealStreamConnect(ref IntPtr hStream, IntPtr hUser, ref tagRealStreamPara cStreamPara);


		/// <summary>
		/// Takes the stream handle by value, so the caller's variable is left unchanged.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RealStreamDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RealStreamDisconnect(IntPtr hStream);


		/// <summary>
		/// Writes a playback handle into hHistory. Destroy, Position, Sync, UnSync and SetSpeed all
		/// take that handle as their first argument. Unlike RealStreamConnect, the parameter block
		/// goes by value, and a uint user value is attached at creation.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamCreate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamCreate(ref IntPtr hHistory, IntPtr hUser, tagHistoryStreamPara cStreamPara, uint dwUserData);


		/// <summary>
		/// Same as HistoryStreamCreate but with the multi-type parameter block.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamMultiTypeCreate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamMultiTypeCreate(ref IntPtr hHistory, IntPtr hUser, tagHistoryStreamMultiTypePara cStreamPara, uint dwUserData);


		/// <summary>
		/// Releases the handle written by one of the two create calls.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamDestroy(IntPtr hHistory);


		/// <summary>
		/// Combines an eOperationType with a by-value time record to move the playback position.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamPosition", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamPosition(IntPtr hHistory, eOperationType eOperation, tagTimeInfo cTime);


		/// <summary>
		/// Takes two history handles, a source and a destination. UnSync takes the same pair.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamSync", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamSync(IntPtr hHistory, IntPtr hDestHistory);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamUnSync", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamUnSync(IntPtr hHistory, IntPtr hDestHistory);


		/// <summary>
		/// Speed is a bare uint; nothing on this side limits its range.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamSetSpeed", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamSetSpeed(IntPtr hHistory, uint dwSpeed);


		/// <summary>
		/// Registers the same CB_StreamMedia delegate type used for live and remote-desktop media.
		/// The delegate must stay referenced while callbacks can fire.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamCB(IntPtr hStream, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_StreamMedia cbStreamMedia, uint dwUserData);


		/// <summary>
		/// Writes a voice stream handle. VoiceStreamSend, VoiceStreamCB and VoiceStreamDisconnect
		/// take it.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_VoiceStreamConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_VoiceStreamConnect(ref IntPtr hStream, IntPtr hUser, tagVoiceStreamPara cStreamPara);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_VoiceStreamDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_VoiceStreamDisconnect(IntPtr hStream);


		/// <summary>
		/// Each call sends one frame described by a by-value tagBuffer.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_VoiceStreamSend", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_VoiceStreamSend(IntPtr hStream, tagBuffer cFrame);


		/// <summary>
		/// Registers a CB_StreamVoice delegate on the voice stream, under the same lifetime rule as
		/// the other callbacks.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_VoiceStreamCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_VoiceStreamCB(IntPtr hStream, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_StreamVoice cbStreamVoice, uint dwUserData);


		/// <summary>
		/// Registers the decoded-media callback. StreamMediaRawCB below registers a
		/// CB_StreamMediaRaw instead; both take the same handle and user value.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_StreamMediaCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_StreamMediaCB(IntPtr hStream, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_StreamMedia cbStreamMedia, uint dwUserData);


		/// <summary>
		/// Same shape as StreamMediaCB with the raw delegate type.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_StreamMediaRawCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_StreamMediaRawCB(IntPtr hStream, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_StreamMediaRaw cbStreamMedia, uint dwUserData);


		/// <summary>
		/// Issues one eTaskControl command on the stream.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_StreamMediaControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_StreamMediaControl(IntPtr hStream, eTaskControl eMediaControl);


		/// <summary>
		/// Attaches a uint link ID to a stream. QueryStreamMediaLinkID reads link IDs by session
		/// and media type, not by stream.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetStreamMediaLinkID", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetStreamMediaLinkID(IntPtr hStream, uint dwLinkID);


		/// <summary>
		/// Takes the user handle rather than a stream handle, and a by-value result argument.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_QueryStreamMediaLinkID", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_QueryStreamMediaLinkID(IntPtr hUser, eMediaFunctionType eType, tagMediaLinkIDQueryResult cQueryResult);


		/// <summary>
		/// Query pattern: Connect writes a query handle, the matching Next call is made with that
		/// handle to fetch each result, and Disconnect releases it. The file and log queries below
		/// follow the same three-step shape.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamQueryConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamQueryConnect(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamQueryFactor cStreamQueryFactor);


		/// <summary>
		/// Multi-type form of HistoryStreamQueryConnect. Its results are read with
		/// HistoryStreamMultiTypeQueryNext.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamMultiTypeQueryConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamMultiTypeQueryConnect(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamMultiTypeQueryFactor cStreamQueryFactor);


		/// <summary>
		/// Besides writing the query handle, it takes a result argument and a by-ref list_cnt, so
		/// native code can report a count back into the caller's int.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamMultiTypeQueryConnectEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamMultiTypeQueryConnectEx(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamMultiTypeQueryFactor pStreamQueryFactor, tagHistoryStreamMultiTypeQueryResult result_list, ref int list_cnt);


		/// <summary>
		/// Closes a handle from any of the three history query connects.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamQueryDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamQueryDisconnect(IntPtr hStreamQuery);


		/// <summary>
		/// Fetches into a by-value result argument, so whether the fetched data reaches the caller
		/// depends on how the result type is marshalled.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamQueryNext", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamQueryNext(IntPtr hStreamQuery, tagHistoryStreamQueryResult pStreamQueryResult);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryStreamMultiTypeQueryNext", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryStreamMultiTypeQueryNext(IntPtr hStreamQuery, tagHistoryStreamMultiTypeQueryResult pStreamQueryResult);


		/// <summary>
		/// Opens a file query. FileQueryNext and FileQueryDisconnect take the handle it writes.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileQueryConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileQueryConnect(ref IntPtr hFileQuery, IntPtr hUser, tagFileQueryFactor pFileQueryFactor);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileQueryDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileQueryDisconnect(IntPtr hFileQuery);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileQueryNext", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileQueryNext(IntPtr hFileQuery, tagFileQueryResult pFileQueryResult);


		/// <summary>
		/// Opens a log query, following the same connect, next, disconnect shape as the file query.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryLogQueryConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryLogQueryConnect(ref IntPtr hLogQuery, IntPtr hUser, tagLogQueryFactor pLogQueryFactor);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryLogQueryDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryLogQueryDisconnect(IntPtr hLogQuery);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_HistoryLogQueryNext", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_HistoryLogQueryNext(IntPtr hLogQuery, tagLogQueryResult pLogQueryResult);


		/// <summary>
		/// Writes a transparent-channel handle used by Write, CB and Disconnect.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentChannelConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentChannelConnect(ref IntPtr hTransparent, IntPtr hUser, tagTransparentChannelPara pTransparentPara);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentChannelDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentChannelDisconnect(IntPtr hTransparent);


		/// <summary>
		/// Sends one by-value tagBuffer over the channel.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentChannelWrite", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentChannelWrite(IntPtr hTransparent, tagBuffer pBuffer);


		/// <summary>
		/// The CB_TransparentChannel delegate must stay referenced while the channel is open.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_TransparentChannelCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_TransparentChannelCB(IntPtr hTransparent, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_TransparentChannel cbTransparent, uint dwUserData);


		/// <summary>
		/// Upload session: Connect writes hFileTransfer, Control steers it with an
		/// eFileTransferControl code, CB registers progress delivery, and Disconnect ends it.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileUploadConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileUploadConnect(ref IntPtr hFileTransfer, IntPtr hUser, tagFileUploadPara pFileUploadPara);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileUploadControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileUploadControl(IntPtr hFileTransfer, eFileTransferControl eControlCode);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileUploadDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileUploadDisconnect(IntPtr hFileTransfer);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileUploadCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileUploadCB(IntPtr hFileTransfer, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_FileUpload cbFileUpload, uint dwUserData);


		/// <summary>
		/// Download session with the same four-call shape as upload, using the download parameter
		/// and delegate types.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileDownloadConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileDownloadConnect(ref IntPtr hFileTransfer, IntPtr hUser, tagFileDownloadPara pFileDownloadPara);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileDownloadControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileDownloadControl(IntPtr hFileTransfer, eFileTransferControl eControlCode);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileDownloadDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileDownloadDisconnect(IntPtr hFileTransfer);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_FileDownloadCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_FileDownloadCB(IntPtr hFileTransfer, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_FileDownload cbFileDownload, uint dwUserData);


		/// <summary>
		/// Takes the listen IP as a ref ANSI string and the port as a uint. Stop takes no
		/// arguments, so only one listen is addressed.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceRegisterListenStart", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceRegisterListenStart(ref String sListenIP, uint dwListenPort);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceRegisterListenStop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceRegisterListenStop();


		/// <summary>
		/// Unlike most registrations, the user value here is an IntPtr, which is pointer-sized,
		/// rather than a 32-bit uint. No session handle is involved.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceRegisterCBV1", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceRegisterCBV1(VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceRegisterV1 cbDeviceRegister, IntPtr user);


		/// <summary>
		/// Registers two delegates in one call, one for heartbeats and one for lost heartbeats.
		/// Both must stay referenced, since native code holds a pointer to each.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceHeartbeatCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceHeartbeatCB(VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceHeartbeat cbDeviceHeartbeat, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceHeartbeatLost cbDeviceHeartbeatLost, IntPtr user);


		/// <summary>
		/// Handle-free registration of a CB_DeviceEventEx delegate, with an IntPtr user value.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceEventCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceEventCB(VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceEventEx cbDeviceEvent, IntPtr user);


		/// <summary>
		/// Same parameter shape as TransparentDataV2: a ref request string with an int length, and
		/// by-ref response and length outputs.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceRegisterTransparentData", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceRegisterTransparentData(IntPtr hUser, ref String pHttpRequest, int dwRequestLen, ref String[][] ppResponse, ref int pResponseLen);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_ReleaseData", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_ReleaseData(ref String pBuffer);


		/// <summary>
		/// Registers a CB_DeviceRegister delegate with no user value at all.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceRegisterCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceRegisterCB(VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceRegister cbDeviceRegister);


		/// <summary>
		/// Four generic uint parameters follow the command code. Their meaning depends on
		/// eCommandCode and is not checked here.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_PTZControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_PTZControl(IntPtr hUser, uint dwChannel, ePTZControlCmdCode eCommandCode, uint dwParam1, uint dwParam2, uint dwParam3, uint dwParam4);


		/// <summary>
		/// The year-month text goes as a ref ANSI string. The answer is written into dwResult
		/// through the ref.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DataExistCheck", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DataExistCheck(IntPtr hUser, uint dwChannel, uint dwMajorType, uint dwMinorType, ref String szYearMonth, ref uint dwResult);


		/// <summary>
		/// Three uint parameters follow the operation code; their meaning varies with
		/// eOperationCode.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DiskGroupManage", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DiskGroupManage(IntPtr hUser, eDiskGroupOperation eOperationCode, uint dwParam1, uint dwParam2, uint dwParam3);


		/// <summary>
		/// The start and end times go by value as ANSI strings. The size is written through the ref
		/// uint. GetDataSize below is identical except that its stream type is an
		/// eHistoryStreamType enum instead of a uint.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetMultiTypeDataSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetMultiTypeDataSize(IntPtr hUser, uint dwChannelBits, eDiskGroupType eDskGroupType, uint dwStreamType, String szStartTime, String szEndTime, uint dwUserData, ref uint dwDataSize);


		/// <summary>
		/// The enum parameter marshals as its underlying integer, so both size calls pass the same
		/// kind of value to native code.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetDataSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetDataSize(IntPtr hUser, uint dwChannelBits, eDiskGroupType eDskGroupType, eHistoryStreamType dwStreamType, String szStartTime, String szEndTime, uint dwUserData, ref uint dwDataSize);


		/// <summary>
		/// Handle-free registration: it covers forced user deletion across the library rather than
		/// one session.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeleteUserForceCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeleteUserForceCB(VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeleteUserForce cbDeleteUserForce, uint dwUserData);


		/// <summary>
		/// buffer is a raw IntPtr, so the marshaller allocates nothing. The caller supplies the
		/// memory, for example from Marshal.AllocHGlobal, and passes its size in dwBuflen. The
		/// width and height come back through the refs.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_StringToLattice", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_StringToLattice(String pString, tagFontPara cFont, IntPtr buffer, ref uint dwBuflen, ref uint dwWidth, ref uint dwHeight);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_WStringToLattice", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_WStringToLattice(char pString, tagFontPara cFont, IntPtr buffer, ref uint dwBuflen, ref uint dwWidth, ref uint dwHeight);


		/// <summary>
		/// ref uint passes the address of one uint variable, so native code sees a pointer to a
		/// single channel value.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetScreenSplitMode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetScreenSplitMode(IntPtr hUser, uint dwScreenDev, uint dwSplitNum, ref uint pChanList);


		/// <summary>
		/// The URL goes by value as an ANSI string. No session handle is needed, and the config
		/// argument goes without ref.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetDeviceConfigFromHttp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetDeviceConfigFromHttp(String pURL, tagDeviceConfigFromHttp cConfig);


		/// <summary>
		/// Same shape as GetDeviceConfigFromHttp, for the protocol-capability type.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetProtCapFromHttp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetProtCapFromHttp(String pURL, tagDeviceProtCapFromHttp cConfig);


		/// <summary>
		/// The probe parameters go by ref, and the CB_DeviceProbe delegate must stay referenced
		/// until DeviceProbeStop. Refresh reuses the same parameter type.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeStart", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeStart(ref tagDeviceProbeParameter cParameter, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceProbe cbDeviceProbe);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeRefresh", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeRefresh(ref tagDeviceProbeParameter cParameter);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeStop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeStop();


		/// <summary>
		/// V2 probe start with a CB_DeviceProbeV2 delegate. The overload below forwards here.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeStartV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbeParameter cParameter, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceProbeV2 cbDeviceProbeV2);


		/// <summary>
		/// This overload calls the same entry point without a callback, passing a null
		/// delegate through the two-argument import.
		/// </summary>
		public static int VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbeParameter cParameter)
		{
			// C# overload resolution picks the two-argument extern, and null converts to the
			// delegate type, so native code receives a null function pointer.
			return VideoNetClient_DeviceProbeStartV2(ref cParameter, null);
		}


		/// <summary>
		/// V2 counterparts of Refresh and Stop, matching the V1 shapes.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeRefreshV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbeParameter cParameter);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeStopV2", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeStopV2();


		/// <summary>
		/// Adds a uint user value to the V2 form.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeStartV3", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeStartV3(ref tagDeviceProbeParameter cParameter, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceProbeV3 cbDeviceProbeV3, uint dwUserdata);


		/// <summary>
		/// Starts online notification with the probe parameter block and a CB_DeviceNotifyOnline
		/// delegate. DeviceOnlineStop takes no arguments.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceOnlineStart", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceOnlineStart(ref tagDeviceProbeParameter cParameter, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceNotifyOnline cbDeviceNotifyOnline);


		/// <summary>
		/// Takes only the session handle.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceForceReconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceForceReconnect(IntPtr hUser);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceOnlineStop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceOnlineStop();


		/// <summary>
		/// pMac is marshalled as a pointer to the array's first byte, with no length passed
		/// alongside it. The probe port is a 16-bit ushort.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeSetDeviceConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeSetDeviceConfig(byte[] pMac, ushort wProbePort, ref tagDeviceProbeConfig cConfig);


		/// <summary>
		/// Applies one by-value config to the devices described by the probe parameters, rather
		/// than to a single MAC.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeSetAllDeviceConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeSetAllDeviceConfig(ref tagDeviceProbeParameter cParameter, tagDeviceProbeConfig cConfig);


		/// <summary>
		/// cConfig is a raw IntPtr, so the caller owns that memory and its layout. The get
		/// counterpart below takes exactly the same arguments.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceProbeSetConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceProbeSetConfig(byte[] pMac, ushort wProbePort, ref tagDeviceProbeUserLoginPara cUser, IntPtr cConfig);


		/// <summary>
		/// This is the only export with the VNCLIENT_API_ prefix. The method name matches it
		/// exactly, so the call binds to that export name.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VNCLIENT_API_DeviceProbeGetConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VNCLIENT_API_DeviceProbeGetConfig(byte[] pMac, ushort wProbePort, ref tagDeviceProbeUserLoginPara cUser, IntPtr cConfig);


		/// <summary>
		/// Get and Set take the same by-value tagPanelStatusInfo.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_PanelGetStatus", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_PanelGetStatus(IntPtr hUser, tagPanelStatusInfo cStatus);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_PanelSetStatus", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_PanelSetStatus(IntPtr hUser, tagPanelStatusInfo cStatus);


		/// <summary>
		/// Sends a by-value control block to the session.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_PanelControl", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_PanelControl(IntPtr hUser, tagPanelControlParameter cControl);


		/// <summary>
		/// Takes a channel and a uint time section.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetChromaDefault", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetChromaDefault(IntPtr hUser, uint dwChannel, uint dwTimeSection);


		/// <summary>
		/// Takes a uint stream ID rather than an IntPtr handle. The length is written back through
		/// the ref uint.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetFileHeader", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetFileHeader(uint inStreamID, ref String pBuffer, ref uint pBufferLen);


		/// <summary>
		/// Needs no session: an ANSI address string, a port and a timeout are enough.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DeviceIsOnline", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DeviceIsOnline(String cAddress, uint dwCommandPort, uint dwTimeOut);


		/// <summary>
		/// Also session-free. The version kind is written into the caller's enum variable through
		/// the ref.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_GetSDKVersion", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_GetSDKVersion(String sServerIP, uint dwCommandPort, uint dwTimeOut, ref eNetworkSDKVersion nType);


		/// <summary>
		/// Registers a CB_DeviceProbeFromNVR delegate on a session. Start, Refresh and Stop below
		/// take the same hUser.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SetDetectDeviceListFromNVRCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SetDetectDeviceListFromNVRCB(IntPtr hUser, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_DeviceProbeFromNVR cbDeviceProbeFromNVR, uint dwUserData);


		/// <summary>
		/// The path goes as a ref ANSI string with an explicit int length.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DetectDeviceListStart", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DetectDeviceListStart(IntPtr hUser, ref String strPathFileName, int nPathFileNameLength);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DetectDeviceListRefresh", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DetectDeviceListRefresh(IntPtr hUser);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_DetectDeviceListStop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_DetectDeviceListStop(IntPtr hUser);


		/// <summary>
		/// Writes a remote-desktop stream handle. Its media callback reuses the CB_StreamMedia
		/// delegate type, and mouse input goes through a by-value operate block.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RemoteDesktopConnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RemoteDesktopConnect(ref IntPtr hStream, IntPtr hUser, tagRemoteDesktopStreamPara cRemoteDesktopPara);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RemoteDesktopMediaCB", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RemoteDesktopMediaCB(IntPtr hStream, VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_StreamMedia cbRemoteDesktopMedia, uint dwUserData);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RemoteDesktopDisconnect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RemoteDesktopDisconnect(IntPtr hStream);


		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_RemoteDesktopMouseOperate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_RemoteDesktopMouseOperate(IntPtr hStream, tagRemoteDesktopStreamOpereatePara cRemoteDesktopOperatePara);


		/// <summary>
		/// Same export family as UserLogin, but hUser is declared out, so the caller need not
		/// initialize it and the variable is always definitely assigned after the call, whether or
		/// not native code wrote to it.
		/// </summary>
		[DllImport("VideoNetClient.dll", EntryPoint = "VideoNetClient_SuperUserLogin", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int VideoNetClient_SuperUserLogin(out IntPtr hUser, ref tagUserLoginPara cUserLoginPara);
	}
}
