/*
 * Declares P/Invoke bindings to the unsuffixed exports of EasyCamSdk.dll. They have the same
 * parameter lists as GlobalMembersEasyCamDll's Ex calls, with two differences: EC_GetVersion
 * returns nothing, and EC_GetDevList takes a raw pointer. No state is kept here. Every import sets
 * SetLastError, and strings are marshalled as ANSI because no CharSet is given.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using ToolModels;
using ToolCore;


namespace BelnoLix
{
    public class GlobalMembersEasyCamSdk
    {
        public const string DllName = "EasyCamSdk.dll";
        /// <summary>
        /// The explicit StdCall attribute fixes how native code invokes the callback; the delegate
        /// must stay referenced while native code may still call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void OnlineQueryResultCallback(int queryResult, string uid, int lastLoginSec);
        [DllImport(DllName, EntryPoint = "test", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void test();
        /// <summary>
        /// Native code writes into a buffer sized by the StringBuilder's capacity, so the caller
        /// must create it with enough room before the call.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_GetVersion", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void EC_GetVersion(StringBuilder version);

        [DllImport(DllName, EntryPoint = "EC_Initialize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Initialize(ref tagEC_INIT_INFO init);

        /// <summary>
        /// Declares no CallingConvention, so the DllImport default Winapi applies, which is StdCall
        /// on Windows.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_DeInitialize", SetLastError = true)]
        public static extern void EC_DeInitialize();

        [DllImport(DllName, EntryPoint = "EC_QueryOnlineStatus", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_QueryOnlineStatus(string uid, OnlineQueryResultCallback callback);


        [DllImport(DllName, EntryPoint = "EC_Login", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Login(string uid, string usrName, string password, string broadcastAddr, int seq, int needVideo, int needAudio, int streamType, int connectType, int timeout);

        [DllImport(DllName, EntryPoint = "EC_Logout", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Logout(int handle);

        [DllImport(DllName, EntryPoint = "EC_StartSearchDev", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StartSearchDev(int timeoutMS, string bCastAddr);

        [DllImport(DllName, EntryPoint = "EC_StopDevSearch", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StopDevSearch();

        /// <summary>
        /// Takes a raw pointer. The caller must allocate unmanaged memory for devInfoSize
        /// tagDeviceInfo structures, e.g. with Marshal.AllocHGlobal and Marshal.SizeOf, read the
        /// results with Marshal.PtrToStructure and free the buffer afterwards.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_GetDevList", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_GetDevList(IntPtr pDevInfo, int devInfoSize);

        [DllImport(DllName, EntryPoint = "EC_SendCommand", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SendCommand(int handle, string command, int seq);

        /// <summary>
        /// dataLen tells native code how many bytes to read; the array is marshalled only for the
        /// duration of the call.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_SendTalkData", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SendTalkData(int handle, byte[] data, int dataLen, int payloadType, int seq);
        
        [DllImport(DllName, EntryPoint = "EC_Detect_Network_Type", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Detect_Network_Type(string uid);

        [DllImport(DllName, EntryPoint = "EC_Subscribe", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Subscribe(string uid, string appName, string agName, string phoneToken, string devName, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_UnSubscribe", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_UnSubscribe(string uid, string appName, string agName, string phoneToken,  uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_ResetBadge", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_ResetBadge(string uid, string appName, string agName, string phoneToken, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_ChkSub", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_ChkSub(string uid, string appName, string agName,	string phoneToken, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_StationStartConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationStartConfig(string password, int timeZone, string bCastAddr);

        [DllImport(DllName, EntryPoint = "EC_StationStopConfig", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void EC_StationStopConfig();

        [DllImport(DllName, EntryPoint = "EC_StationLogin", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationLogin(string uid, string devMacAddr, string usrName, string password, int seq, int needVideo, int needAudio, int streamType, int connectType, int timeout);

        [DllImport(DllName, EntryPoint = "EC_StationLogout", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationLogout(int handle);

        /// <summary>
        /// bool marshals by default as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_SetRecordSuspended", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SetRecordSuspended(int handle, bool isStop);
    }
}
