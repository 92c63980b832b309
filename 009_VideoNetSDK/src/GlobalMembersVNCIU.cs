/*
 * Declares the managed entry points into the native VNetCIU.dll library for a networked
 * video-device client. Each call is a direct P/Invoke with no managed logic. Connect, create, open
 * and login calls hand back an IntPtr handle through a ref or out parameter. Later calls that act
 * on that user, stream, query or transfer take the same handle as their first argument. Most of
 * these have a matching disconnect, destroy, stop or logout entry that takes the handle back.
 * Callbacks are delegate types declared in GlobalMembersVideoNetClient_Common and
 * GlobalMembersVNCIU_Common. Every method returns an int status except VNCIU_SetDecodeMode.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{

    /// <summary>
    /// A static class with no fields apart from a constant, so it keeps no state between calls.
    /// Handles, delegates and any user data must be held by the caller for as long as the native
    /// side uses them.
    /// </summary>
    public static class GlobalMembersVNCIU
    {
        /// <summary>
        /// Library file name as a constant. Each DllImport attribute below repeats the same literal
        /// instead of referring to this constant, so renaming the library means editing every
        /// attribute as well as this value.
        /// </summary>
        public const string DllName = @"VNetCIU.dll";
        /// <summary>
        /// This is the only declaration here with a void return, so it gives no status code. With
        /// SetLastError=true the runtime still saves the thread's last error after the call,
        /// readable through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetDecodeMode", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern void VNCIU_SetDecodeMode(eDecodeModeSetting nDecodeMode);

        /// <summary>
        /// The system-information block is passed without ref, so its marshaling depends entirely
        /// on how tagSystemInfo itself is declared, class or struct.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_Initialize", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_Initialize(tagSystemInfo pSystemInfo);

        /// <summary>
        /// Declared with CallingConvention.Cdecl, unlike the StdCall declarations around it.
        /// Whatever convention the native export uses has to be mirrored here, or the stack is
        /// unbalanced after the call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StartUp", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
        public static extern int VNCIU_StartUp();

        /// <summary>
        /// Also declared Cdecl, matching VNCIU_StartUp. It takes no arguments and returns a status
        /// like the other entries.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_CleanUp", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
        public static extern int VNCIU_CleanUp();

        /// <summary>
        /// hUser is an out parameter, so C# treats it as assigned after the call whatever the
        /// status. It is the handle that the user-level calls in this class take first, and
        /// VNCIU_UserLogout takes it back. The login parameters go by ref, so the native side
        /// receives the address of the caller's own tagUserLoginPara.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_UserLogin", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_UserLogin(out IntPtr hUser, ref tagUserLoginPara cUserLoginPara);

        /// <summary>
        /// Takes back the handle produced by VNCIU_UserLogin. Calls that used that handle should be
        /// finished or disconnected before this call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_UserLogout", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_UserLogout(IntPtr hUser);

        /// <summary>
        /// The delegate is marshaled to a native function pointer, but the runtime keeps the
        /// delegate alive only for the duration of this call. The caller must hold a reference in a
        /// field for as long as events may arrive, or the garbage collector can collect it while
        /// native code still calls it.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_SubscribeEvent", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_SubscribeEvent(IntPtr hUser, uint dwEventTypes, GlobalMembersVideoNetClient_Common.CB_UserEvent cbEvent, uint dwUserData);//dwEventTypes-eClientDVREvent

        /// <summary>
        /// Takes only the user handle and the event-type value, with no delegate. It pairs with
        /// VNCIU_SubscribeEvent and VNCIU_SubscribeEventEx by the event types given.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_UnSubscribeEvent", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_UnSubscribeEvent(IntPtr hUser, uint dwEventTypes);//dwEventTypes-eClientDVREvent

        /// <summary>
        /// Same shape as VNCIU_SubscribeEvent but registers a CB_UserEventEx delegate. The same
        /// delegate-lifetime rule applies.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SubscribeEventEx", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SubscribeEventEx(IntPtr hUser, uint dwEventTypes, GlobalMembersVideoNetClient_Common.CB_UserEventEx cbEventEx, uint dwUserData);//dwEventTypes-eClientDVREvent

        /// <summary>
        /// The configuration block is passed without ref. Whether it reaches the native side by
        /// value or by address depends on how tagConfigInformation is declared.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetConfig", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetConfig(IntPtr hUser, tagConfigInformation cConfig);


        /// <summary>
        /// Has exactly the same parameter list as VNCIU_SetConfig. There is no ref or [Out], so any
        /// configuration read back reaches the caller only through how tagConfigInformation itself
        /// is marshaled.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetConfig", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetConfig(IntPtr hUser, tagConfigInformation cConfig);

        /// <summary>
        /// Second-generation configuration setter. It differs from VNCIU_SetConfig only in the
        /// block type, tagConfigInformationV2.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetConfigV2", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetConfigV2(IntPtr hUser, tagConfigInformationV2 cConfig);

        /// <summary>
        /// Third-generation setter using tagConfigInformationV3. Each setter here has a getter of
        /// the same version taking the same block type.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetConfigV3", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetConfigV3(IntPtr hUser, tagConfigInformationV3 cConfig);

        /// <summary>
        /// Reader for tagConfigInformationV2, with the same by-value parameter shape as its setter.
        /// The same marshaling caveat as VNCIU_GetConfig applies.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetConfigV2", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetConfigV2(IntPtr hUser, tagConfigInformationV2 cConfig);

        /// <summary>
        /// Reader for tagConfigInformationV3, mirroring VNCIU_SetConfigV3's parameters.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetConfigV3", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetConfigV3(IntPtr hUser, tagConfigInformationV3 cConfig);

        /// <summary>
        /// The new stream handle comes back through ref hStream, so the variable must be
        /// initialized, typically to IntPtr.Zero, before the call. The handle feeds the
        /// VNCIU_Stream* calls and is released with VNCIU_RealStreamDisconnect.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_RealStreamConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_RealStreamConnect(ref IntPtr hStream, IntPtr hUser, ref tagRealStreamPara cStreamPara);

        /// <summary>
        /// Releases a handle obtained from VNCIU_RealStreamConnect. After this call the handle
        /// should not be passed to any other stream call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_RealStreamDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_RealStreamDisconnect(IntPtr hStream);

        /// <summary>
        /// Creates a recorded-stream handle from a multi-type parameter block. The handle is
        /// returned through ref and uses the same playback calls as VNCIU_HistoryStreamCreate.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamMultiTypeCreate", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamMultiTypeCreate(ref IntPtr hHistoryStream, IntPtr hUser, tagHistoryStreamMultiTypePara cStreamPara);

        /// <summary>
        /// Creates a recorded-stream handle for a single stream type. Pair it with
        /// VNCIU_HistoryStreamDestroy.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamCreate", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamCreate(ref IntPtr hHistoryStream, IntPtr hUser, tagHistoryStreamPara cStreamPara);

        /// <summary>
        /// Releases a handle from VNCIU_HistoryStreamCreate or VNCIU_HistoryStreamMultiTypeCreate.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamDestroy", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamDestroy(IntPtr hHistoryStream);

        /// <summary>
        /// Moves a recorded stream according to the operation code and time. The time block is
        /// passed without ref.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamPosition", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamPosition(IntPtr hHistoryStream, eOperationType eOperation, tagTimeInfo cTime);//eOperation定义见详细定义列表, cTime     经过换算后的时间

        /// <summary>
        /// Sets decoding, display mode, colour key and an optional draw callback for a stream
        /// handle. The CB_DrawFun delegate follows the same lifetime rule as the event callbacks,
        /// since drawing can continue long after this call returns.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamOpen", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamOpen(IntPtr hStream, eDecodeMode inDecodeMode, eDecodeShowMode inShowMode, uint inColorKey, eDrawFuncMode inDrawMode, GlobalMembersVNCIU_Common.CB_DrawFun pcbDrawFun, uint dwUserData);//eDecodeMode/eDecodeShowMode/eDrawFuncMode见说明,dwUserData用户自定义数据

        /// <summary>
        /// Same as VNCIU_StreamOpen with two extra trailing arguments, inWidth and inHeight.
        /// Everything before them has identical order and types.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamOpenEx", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamOpenEx(IntPtr hStream, eDecodeMode inDecodeMode, eDecodeShowMode inShowMode, uint inColorKey, eDrawFuncMode inDrawMode, GlobalMembersVNCIU_Common.CB_DrawFun pcbDrawFun, uint dwUserData, uint inWidth, uint inHeight);//eDecodeMode/eDecodeShowMode/eDrawFuncMode见说明,dwUserData用户自定义数据

        /// <summary>
        /// inWnd is a native window handle, for example Control.Handle in Windows Forms. The window
        /// must stay alive while the stream is drawing into it.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamPlay", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamPlay(IntPtr hStream, IntPtr inWnd);

        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_StreamPause", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_StreamPause(IntPtr hHistoryStream, int inbPause);//暂停状态, 0-播放, 1-暂停

        /// <summary>
        /// Takes only the stream handle.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_StreamRefreshPlay", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_StreamRefreshPlay(IntPtr hHistoryStream);

        /// <summary>
        /// Stops playback of a stream opened with VNCIU_StreamOpen or VNCIU_StreamOpenEx. It does
        /// not replace the disconnect or destroy call that releases the handle itself.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamStop", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamStop(IntPtr hStream);

        /// <summary>
        /// Sound playback is switched separately from video. This starts it, and
        /// VNCIU_StreamStopSound ends it.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamPlaySound", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamPlaySound(IntPtr hStream);

        /// <summary>
        /// The volume is a ushort, so the managed side limits it to 0..65535. Any narrower range is
        /// up to the native library.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSetVolume", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSetVolume(IntPtr hStream, ushort inVolumn);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamStopSound", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamStopSound(IntPtr hStream);

        /// <summary>
        /// outPlayedTime is ref, so it must be assigned before the call, and the native side writes
        /// the result into that variable. Its unit is defined by the native library.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamGetPlayedTime", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamGetPlayedTime(IntPtr hStream, ref uint outPlayedTime);

        /// <summary>
        /// Same pattern as VNCIU_StreamGetPlayedTime, with the result written into outPlayTime.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamGetAbsoluteTime", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamGetAbsoluteTime(IntPtr hStream, ref uint outPlayTime);

        /// <summary>
        /// Both dimensions come back through separate ref variables, and both must be initialized
        /// before the call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamGetPictureSize", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamGetPictureSize(IntPtr hStream, ref uint outWidth, ref uint outHeight);

        /// <summary>
        /// The frame count is written into outPlayedFrameNum by reference.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamGetPlayedFrameNum", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamGetPlayedFrameNum(IntPtr hStream, ref uint outPlayedFrameNum);

        /// <summary>
        /// Takes a frame count as an unsigned value.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamThrowBFrame", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamThrowBFrame(IntPtr hStream, uint inFrameNum);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSnapShot", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSnapShot(IntPtr hStream, ref string inFileName);

        /// <summary>
        /// Brightness is an unsigned value. Its valid range is set by the native library.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamChangeBright", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamChangeBright(IntPtr hStream, uint inBright);

        /// <summary>
        /// Picture quality is selected by the eShowQualityMode enum, which is marshaled as its
        /// underlying integer.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSetPicQuality", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSetPicQuality(IntPtr hStream, eShowQualityMode inQuality);

        /// <summary>
        /// Contrast is an unsigned value, following the same pattern as VNCIU_StreamChangeBright.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamChangeContrast", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamChangeContrast(IntPtr hStream, uint inContrast);

        /// <summary>
        /// Four plain int arguments give the port, an open flag, the display channel and the
        /// display region for decoded output. Their order must match the native signature exactly,
        /// because all four have the same type and a swap would not be caught.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSetDecVideoOut", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSetDecVideoOut(IntPtr hStream, int inPort, int inOpen, int inDisplayChannel, int inDisplayRegion);

        /// <summary>
        /// Recorded-stream speed control that takes only the handle. VNCIU_HistoryStreamSlow is its
        /// counterpart.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamFast", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamFast(IntPtr hStream);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamSlow", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamSlow(IntPtr hStream);

        /// <summary>
        /// Single-step forward on a recorded stream. VNCIU_HistoryStreamOneByOneBack steps
        /// backward.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_HistoryStreamOneByOne", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_HistoryStreamOneByOne(IntPtr inHistoryStream);

        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_HistoryStreamOneByOneBack", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_HistoryStreamOneByOneBack(IntPtr inHistoryStream);

        /// <summary>
        /// Links a second recorded stream, inDestStream, to inHistoryStream.
        /// VNCIU_HistoryStreamUnsync removes the link and VNCIU_HistoryStreamGetSyncList reports
        /// it.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamSync", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamSync(IntPtr inHistoryStream, IntPtr inDestStream);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamUnsync", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamUnsync(IntPtr inHistoryStream, IntPtr inDestStreamID);

        /// <summary>
        /// The list arrives as a raw pointer plus a count, both by ref. Reading it requires Marshal
        /// calls over outStreamNum entries starting at outStreamList, and the entry size and the
        /// ownership of that memory come from the native side.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamGetSyncList", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamGetSyncList(IntPtr inHistoryStream, ref IntPtr outStreamList, ref uint outStreamNum);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_VoiceStreamConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_VoiceStreamConnect(ref IntPtr hStream, IntPtr hUser, ref tagVoiceStreamPara cStreamPara);//cStreamPara.dwChannel代表某个通道设备的输入语音

        /// <summary>
        /// Releases a handle from VNCIU_VoiceStreamConnect.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_VoiceStreamDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_VoiceStreamDisconnect(IntPtr hStream);

        /// <summary>
        /// Volume for a voice stream, using the same ushort range as VNCIU_StreamSetVolume.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetVoiceStreamVolume", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetVoiceStreamVolume(IntPtr hStream, ushort inVolume);

        /// <summary>
        /// Registers a CB_Nettalk delegate on a voice stream. The delegate must stay referenced
        /// while the stream is connected.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_VoiceStreamCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_VoiceStreamCB(IntPtr hStream, GlobalMembersVNCIU_Common.CB_Nettalk cbStreamVoice, uint dwUserData);

        /// <summary>
        /// Registers a CB_StreamMedia delegate that receives media for the stream. It uses the same
        /// lifetime rule as the other callbacks.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamMediaCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamMediaCB(IntPtr hStream, GlobalMembersVideoNetClient_Common.CB_StreamMedia cbStreamMedia, uint dwUserData);

        /// <summary>
        /// Same as VNCIU_StreamMediaCB but with a CB_StreamMediaRaw delegate type.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamMediaRawCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamMediaRawCB(IntPtr hStream, GlobalMembersVideoNetClient_Common.CB_StreamMediaRaw cbStreamMedia, uint dwUserData);

        /// <summary>
        /// Sends an eTaskControl code to the media task of a stream handle.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamMediaControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamMediaControl(IntPtr hStream, eTaskControl eMediaControl);

        /// <summary>
        /// Opens a recorded-stream query and returns its handle through ref. Results are then
        /// fetched with VNCIU_HistoryStreamQueryNext until it stops returning success, and the
        /// handle is closed with VNCIU_HistoryStreamQueryDisconnect.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamQueryConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamQueryConnect(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamQueryFactor cStreamQueryFactor);

        /// <summary>
        /// Also returns a query handle, but passes a result block and list_cnt in the same call.
        /// list_cnt is ref, so a value goes in and the native side can write a different one back.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_HistoryStreamMultiTypeQueryConnectEx", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_HistoryStreamMultiTypeQueryConnectEx(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamMultiTypeQueryFactor cStreamQueryFactor, tagHistoryStreamMultiTypeQueryResult result_list,
        ref int list_cnt);

        /// <summary>
        /// Multi-type version of the query open, fetched with
        /// VNCIU_HistoryStreamMultiTypeQueryNext.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamMultiTypeQueryConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamMultiTypeQueryConnect(ref IntPtr hStreamQuery, IntPtr hUser, tagHistoryStreamMultiTypeQueryFactor cStreamQueryFactor);

        /// <summary>
        /// Closes a handle from any of the history-stream query connect calls above.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamQueryDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamQueryDisconnect(IntPtr hStreamQuery);

        /// <summary>
        /// The result block is passed without ref or [Out], so whether fetched data appears in the
        /// caller's object depends on how tagHistoryStreamQueryResult is marshaled.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamQueryNext", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamQueryNext(IntPtr hStreamQuery, tagHistoryStreamQueryResult pStreamQueryResult);

        /// <summary>
        /// Multi-type counterpart of VNCIU_HistoryStreamQueryNext, with the same marshaling caveat
        /// for its result block.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamMultiTypeQueryNext", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamMultiTypeQueryNext(IntPtr hStreamQuery, tagHistoryStreamMultiTypeQueryResult pStreamQueryResult);

        /// <summary>
        /// Log queries follow the same connect, next, disconnect cycle as the stream queries, with
        /// their own handle.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryLogQueryConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryLogQueryConnect(ref IntPtr hLogQuery, IntPtr hUser, tagLogQueryFactor cLogQueryFactor);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryLogQueryDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryLogQueryDisconnect(IntPtr hLogQuery);

        /// <summary>
        /// Fetches one log result into a by-value tagLogQueryResult.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryLogQueryNext", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryLogQueryNext(IntPtr hLogQuery, tagLogQueryResult pLogQueryResult);

        /// <summary>
        /// Opens a transparent data channel. The handle comes back through ref and is released by
        /// VNCIU_TransparentChannelDisconnect.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_TransparentChannelConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_TransparentChannelConnect(ref IntPtr hTransparent, IntPtr hUser, tagTransparentChannelPara cTransparentPara);

        /// <summary>
        /// Same as VNCIU_TransparentChannelConnect with an explicit media port. ushort covers the
        /// full 0..65535 port range.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_TransparentChannelConnectWithPort", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_TransparentChannelConnectWithPort(ref IntPtr hTransparent, IntPtr hUser, tagTransparentChannelPara cTransparentPara, ushort inMediaPort);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_TransparentChannelDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_TransparentChannelDisconnect(IntPtr hTransparent);

        /// <summary>
        /// Sends the contents of a tagBuffer over the channel. The buffer's memory must remain
        /// valid for the duration of the call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_TransparentChannelWrite", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_TransparentChannelWrite(IntPtr hTransparent, tagBuffer cBuffer);

        /// <summary>
        /// Incoming channel data is delivered to a CB_TransparentChannel delegate. It must be held
        /// alive until the channel is disconnected.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_TransparentChannelCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_TransparentChannelCB(IntPtr hTransparent, GlobalMembersVideoNetClient_Common.CB_TransparentChannel cbTransparent, uint dwUserData);

        /// <summary>
        /// The meaning of inParam1 to inParam4 depends on inCommand. All four must be supplied even
        /// when a command uses fewer.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_PtzControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_PtzControl(IntPtr UserID, uint inChannel, ePTZControlCmdCode inCommand, int inParam1, int inParam2, int inParam3, int inParam4);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_VerifyVersion", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_VerifyVersion(ref string inDeviceIP);

        /// <summary>
        /// File queries use their own handle through the same connect, next, disconnect pattern.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileQueryConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileQueryConnect(ref IntPtr hFileQuery, IntPtr hUser, tagFileQueryFactor pFileQueryFactor);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileQueryDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileQueryDisconnect(IntPtr hFileQuery);

        /// <summary>
        /// Fetches one file result into a by-value tagFileQueryResult.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileQueryNext", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileQueryNext(IntPtr hFileQuery, tagFileQueryResult pFileQueryResult);

        /// <summary>
        /// The handle is an out parameter and the upload parameters go by ref. This differs from
        /// VNCIU_FileUploadConnectWithPort, which uses ref for the handle and passes the parameters
        /// by value.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileUploadConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileUploadConnect(out IntPtr hFileTransfer, IntPtr hUser, ref tagFileUploadPara pFileUploadPara);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileUploadConnectWithPort", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileUploadConnectWithPort(ref IntPtr hFileTransfer, IntPtr hUser, tagFileUploadPara pFileUploadPara, ushort inMediaPort);

        /// <summary>
        /// Sends an eFileTransferControl code to an upload in progress.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileUploadControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileUploadControl(IntPtr hFileTransfer, eFileTransferControl eControlCode);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileUploadDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileUploadDisconnect(IntPtr hFileTransfer);

        /// <summary>
        /// Upload progress is reported to a CB_FileUpload delegate, which must stay referenced
        /// until VNCIU_FileUploadDisconnect.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileUploadCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileUploadCB(IntPtr hFileTransfer, GlobalMembersVideoNetClient_Common.CB_FileUpload cbFileUpload, uint dwUserData);

        /// <summary>
        /// Mirrors VNCIU_FileUploadConnect, with an out handle and a by-ref parameter block.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileDownloadConnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileDownloadConnect(out IntPtr hFileTransfer, IntPtr hUser, ref tagFileDownloadPara pFileDownloadPara);

        /// <summary>
        /// Takes an out handle but passes tagFileDownloadPara by value, plus a media port.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileDownloadConnectWithPort", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileDownloadConnectWithPort(out IntPtr hFileTransfer, IntPtr hUser, tagFileDownloadPara pFileDownloadPara, ushort inMediaPort);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileDownloadControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileDownloadControl(IntPtr hFileTransfer, eFileTransferControl eControlCode);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileDownloadDisconnect", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileDownloadDisconnect(IntPtr hFileTransfer);

        /// <summary>
        /// Download callback, following the same lifetime rule as VNCIU_FileUploadCB.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileDownloadCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileDownloadCB(IntPtr hFileTransfer, GlobalMembersVideoNetClient_Common.CB_FileDownload cbFileDownload, uint dwUserData);

        /// <summary>
        /// Sends a single eRemoteDeviceControl code to the device behind a user handle.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceControl(IntPtr hUser, eRemoteDeviceControl eOperationCode);//eOperationCode定义见详细定义列表

        /// <summary>
        /// Targets one channel on the device behind hUser.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_ForceIFrame", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_ForceIFrame(IntPtr hUser, uint dwChannel);

        /// <summary>
        /// The alarm type is a plain uint, so any value the native side accepts can be passed.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_AlarmClear", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_AlarmClear(IntPtr hUser, uint dwChannel, uint dwAlarmType);

        /// <summary>
        /// The image format is chosen by eImageFormat, and the file information block is passed
        /// without ref.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_ImageCapture", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_ImageCapture(IntPtr hUser, uint dwChannel, eImageFormat eFormat, tagImageFileInfo pImageFileInfo);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_FileLock", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_FileLock(IntPtr hUser, ref string szFileName, eFileLockOperationCode eOperationCode);

        /// <summary>
        /// Selects the channel and record type as plain unsigned values.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_RecordControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_RecordControl(IntPtr hUser, uint dwChannel, uint dwRecordType);

        /// <summary>
        /// dwSwitch is the on or off value for the alarm output on dwChannel.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_AlarmoutControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_AlarmoutControl(IntPtr hUser, uint dwChannel, uint dwSwitch);

        /// <summary>
        /// Both counts are ref, so they must be initialized before the call. The native side can
        /// overwrite them, and the state bits fit in one 32-bit uint.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_AlarmoutStateGet", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_AlarmoutStateGet(IntPtr hUser, ref uint dwChanNum, ref uint dwStateBits);

        /// <summary>
        /// Input-side counterpart of VNCIU_AlarmoutStateGet, with the same ref pattern.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_AlarminStateGet", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_AlarminStateGet(IntPtr hUser, ref uint dwChanNum, ref uint dwStateBits);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DataExistCheck", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DataExistCheck(IntPtr hUser, uint dwChannel, uint dwMajorType, uint dwMinorType, ref string szYearMonth, ref uint dwResult);

        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_DeviceRegisterListenStart", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_DeviceRegisterListenStart(ref string sListenIP, uint dwListenPort);

        /// <summary>
        /// Stops the registration listener. It takes no handle, so it applies to the listener as a
        /// whole.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceRegisterListenStop", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceRegisterListenStop();

        /// <summary>
        /// No user-data argument and no handle, so one delegate serves all registrations. The
        /// delegate must be stored for the life of the listener.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint = "VNCIU_DeviceRegisterCB", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int VNCIU_DeviceRegisterCB(GlobalMembersVideoNetClient_Common.CB_DeviceRegister cbDeviceRegister);

        /// <summary>
        /// Starts a download of recorded data. CB_SpecifyFileName lets the caller supply file
        /// names, and dwMaxFileSize caps file size. The handle is released with
        /// VNCIU_HistoryStreamDownloadDestory.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamDownload", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamDownload(ref IntPtr hHistoryStream, IntPtr hUser, tagHistoryStreamPara cStreamPara, GlobalMembersVNCIU_Common.CB_SpecifyFileName pFnSpecifyFileName, uint dwMaxFileSize);

        /// <summary>
        /// Multi-type version of VNCIU_HistoryStreamDownload, with the same callback and size cap.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamMultiTypeDownload", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamMultiTypeDownload(ref IntPtr hHistoryStream, IntPtr hUser, tagHistoryStreamMultiTypePara cStreamPara, GlobalMembersVNCIU_Common.CB_SpecifyFileName pFnSpecifyFileName, uint dwMaxFileSize);

        /// <summary>
        /// Adds a dwFormat argument to the multi-type download. Everything else is in the same
        /// order.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamDownloadFormat", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamDownloadFormat(ref IntPtr hHistoryStream, IntPtr hUser, tagHistoryStreamMultiTypePara cStreamPara, GlobalMembersVNCIU_Common.CB_SpecifyFileName pFnSpecifyFileName, uint dwMaxFileSize, uint dwFormat);

        /// <summary>
        /// The entry point is spelled Destory, matching the exported name. Correcting the spelling
        /// in EntryPoint alone would stop the runtime finding the export.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_HistoryStreamDownloadDestory", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_HistoryStreamDownloadDestory(IntPtr hHistoryStream);

        /// <summary>
        /// The meaning of the three uint parameters depends on eOperationCode.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DiskGroupManage", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DiskGroupManage(IntPtr hUser, eDiskGroupOperation eOperationCode, uint dwParam1, uint dwParam2, uint dwParam3);

        /// <summary>
        /// The channels are given as a bit set in a uint, and the times as strings that the
        /// marshaler converts to native strings. The size comes back through ref dwDataSize, which
        /// must be assigned first.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetDataSize", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetDataSize(IntPtr hUser, uint dwChannelBits, eDiskGroupType eDskGroupType, eHistoryStreamType eStreamType, string szStartTime, string szEndTime, uint dwUserData, ref uint dwDataSize);

        /// <summary>
        /// Same as VNCIU_GetDataSize, but the stream type is a plain uint rather than
        /// eHistoryStreamType.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetMultiTypeDataSize", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetMultiTypeDataSize(IntPtr hUser, uint dwChannelBits, eDiskGroupType eDskGroupType, uint eStreamType, string szStartTime, string szEndTime, uint dwUserData, ref uint dwDataSize);

        /// <summary>
        /// Registers a process-wide CB_DeleteUserForce delegate, with no user handle. It must be
        /// kept alive while forced-deletion notices may arrive.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeleteUserForceCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeleteUserForceCB(GlobalMembersVideoNetClient_Common.CB_DeleteUserForce cbDeleteUserForce, uint dwUserData);

        /// <summary>
        /// buffer is unmanaged memory supplied by the caller, for example from
        /// Marshal.AllocHGlobal, sized by dwBuflen. dwBuflen, dwWidth and dwHeight are ref, so the
        /// native side can report back through them.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StringToLattice", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StringToLattice(string pString, tagFontPara cFont, IntPtr buffer, ref uint dwBuflen, ref uint dwWidth, ref uint dwHeight);

        /// <summary>
        /// Attaches a link ID to a stream handle. VNCIU_QueryStreamMediaLinkID reads link IDs per
        /// user and media type.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetStreamMediaLinkID", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetStreamMediaLinkID(IntPtr hStream, uint dwLinkID);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_QueryStreamMediaLinkID", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_QueryStreamMediaLinkID(IntPtr hUser, eMediaFunctionType eType, tagMediaLinkIDQueryResult cQueryResult);

        /// <summary>
        /// SDK-wide attribute keyed by eClientSDKAttributeType. The value is written into
        /// dwAttribute by reference.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetAttribute", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetAttribute(eClientSDKAttributeType eType, ref uint dwAttribute);

        /// <summary>
        /// Sets the SDK-wide attribute matching the one VNCIU_GetAttribute reads.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetAttribute", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetAttribute(eClientSDKAttributeType eType, uint dwAttribute);

        /// <summary>
        /// ref uint passes the address of a single uint. If more than one channel is read, the list
        /// must lie in contiguous memory starting there, for example by passing ref to the first
        /// element of a uint array of dwSplitNum entries.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetScreenSplitMode", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetScreenSplitMode(IntPtr hUser, uint dwScreenDev, uint dwSplitNum, ref uint pChanList);

        /// <summary>
        /// Takes a URL string rather than a user handle, so it can be used without logging in.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetDeviceConfigFromHttp", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetDeviceConfigFromHttp(string pURL, tagDeviceConfigFromHttp cConfig);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetProtCapFromHttp", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetProtCapFromHttp(string pURL, tagDeviceProtCapFromHttp cConfig);

        /// <summary>
        /// Starts device probing with a CB_DeviceProbe delegate and no user data. The delegate must
        /// stay referenced until VNCIU_DeviceProbeStop.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceProbeStart", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceProbeStart(tagDeviceProbeParameter cParameter, GlobalMembersVideoNetClient_Common.CB_DeviceProbe cbDeviceProbe);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceProbeStop", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceProbeStop();

        /// <summary>
        /// Targets a single probed device by MAC string and probe port.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceProbeSetDeviceConfig", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceProbeSetDeviceConfig(string pMac, ushort wProbePort, tagDeviceProbeConfig cConfig);

        /// <summary>
        /// Applies one tagDeviceProbeConfig using the probe parameters instead of a single MAC.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceProbeSetAllDeviceConfig", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceProbeSetAllDeviceConfig(tagDeviceProbeParameter cParameter, tagDeviceProbeConfig cConfig);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetChromaDefault", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetChromaDefault(IntPtr hUser, uint dwChannel, uint dwTimeSection);

        /// <summary>
        /// Status is read into a by-value tagPanelStatusInfo, which is the same type that
        /// VNCIU_PanelSetStatus writes.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_PanelGetStatus", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_PanelGetStatus(IntPtr hUser, tagPanelStatusInfo cStatus);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_PanelSetStatus", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_PanelSetStatus(IntPtr hUser, tagPanelStatusInfo cStatus);

        /// <summary>
        /// Sends a panel control block to the device behind hUser.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_PanelControl", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_PanelControl(IntPtr hUser, tagPanelControlParameter cControl);

        /// <summary>
        /// The source rectangle goes by ref, so the native side gets its address. bEnable is an int
        /// flag, and hDestWnd is a native window handle.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SoftSetDisplayRegion", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SoftSetDisplayRegion(IntPtr hStream, uint nRegionNum, ref Rect pSrcRect, IntPtr hDestWnd, int bEnable);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetFileHeader", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetFileHeader(ref string pBuffer, ref uint pBufferLen);

        /// <summary>
        /// Checks a device by address and command port, with a timeout, without a login.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DeviceIsOnline", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DeviceIsOnline(string cAddress, uint dwCommandPort, uint dwTimeOut);

        /// <summary>
        /// The detected version is written into nType, an eNetworkSDKVersion passed by ref.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_GetSDKVersion", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_GetSDKVersion(string sServerIP, uint dwCommandPort, uint dwTimeOut, ref eNetworkSDKVersion nType);

        /// <summary>
        /// Replaces the draw callback set by VNCIU_StreamOpen. The user data here is an IntPtr
        /// rather than the uint used there.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamResetDraw", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamResetDraw(IntPtr hStream, eDrawFuncMode inDrawFuncMode, GlobalMembersVNCIU_Common.CB_DrawFun pcbDrawFunc, IntPtr inUserData);

        /// <summary>
        /// Takes a single unsigned frame size for the stream.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSetFrameSize", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSetFrameSize(IntPtr hStream, uint dwFrameSize);

        /// <summary>
        /// Registers a CB_DeviceProbeFromNVR delegate on a user handle. It is kept by the same rule
        /// as the other callbacks, for the duration of the detection calls that follow.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetDetectDeviceListFromNVRCB", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetDetectDeviceListFromNVRCB(IntPtr hUser, GlobalMembersVideoNetClient_Common.CB_DeviceProbeFromNVR cbDeviceProbeFromNVR, uint dwUserData);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DetectDeviceListStart", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DetectDeviceListStart(IntPtr hUser, ref string strPathFileName, int nPathFileNameLength);

        /// <summary>
        /// Detection-list calls take only the user handle after the start call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DetectDeviceListRefresh", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DetectDeviceListRefresh(IntPtr hUser);

        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_DetectDeviceListStop", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_DetectDeviceListStop(IntPtr hUser);

        /// <summary>
        /// The enable state is an int flag rather than bool, so the caller passes 0 or non-zero
        /// explicitly.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamSetAIOverlayEnable", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamSetAIOverlayEnable(IntPtr hStream, int bEnable);

        /// <summary>
        /// The current flag is written into the ref int, which must be initialized before the call.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_StreamGetAIOverlayEnable", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_StreamGetAIOverlayEnable(IntPtr hStream, ref int bEnable);

        /// <summary>
        /// Unlike VNCIU_UserLogin, the handle is ref and the login parameters go by value.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SuperUserLogin", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SuperUserLogin(ref IntPtr hUser, tagUserLoginPara cUserLoginPara);

        /// <summary>
        /// Registers an AIOverlayCallback on a stream, with the user value as an int. The delegate
        /// must stay referenced while overlays may be delivered.
        /// </summary>
        [DllImport(@"VNetCIU.dll", EntryPoint= "VNCIU_SetAIOverlayCallback", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int VNCIU_SetAIOverlayCallback(IntPtr hStream, GlobalMembersVNCIU_Common.AIOverlayCallback aiOverlayCallback, int nUser);
    }
}
