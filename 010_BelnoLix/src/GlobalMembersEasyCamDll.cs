/*
 * Binds directly through P/Invoke to the Ex-suffixed exports of EasyCamDll.dll, which the runtime
 * resolves on first call, so the DLL must be findable on the load path. The calls cover start-up
 * and shutdown, device search and listing, login and logout by uid or station, command and
 * talk-data sending, subscription management and recording suspension. Integer results are passed
 * through unchanged, and every import sets SetLastError so Marshal.GetLastWin32Error can read the
 * native error after a call.
 */
using System.Runtime.InteropServices;
using ToolModels;
using ToolCore;


namespace BelnoLix
{
    public class GlobalMembersEasyCamDll
    {
        public const string DllName = "EasyCamDll.dll";

        /// <summary>
        /// The only import here declared Cdecl; the others use StdCall, and each declaration must
        /// match how the export was built.
        /// </summary>
        [DllImport(DllName,EntryPoint = "test", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void test();


        [DllImport(DllName, EntryPoint = "EC_GetVersionEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_GetVersionEx(System.Text.StringBuilder version);

        /// <summary>
        /// Passed by ref, so the structure is marshalled in and any fields the native side writes
        /// are copied back into the caller's variable.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_InitializeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_InitializeEx(ref tagEC_INIT_INFO init);

        [DllImport(DllName, EntryPoint = "EC_DeInitializeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void EC_DeInitializeEx();

        /// <summary>
        /// The callback delegate must stay referenced from managed code for as long as native code
        /// may call it; a delegate held only as an argument can be garbage collected.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_QueryOnlineStatusEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_QueryOnlineStatusEx(string uid, OnlineQueryResultCallback callback);


        /// <summary>
        /// No CharSet is given, so string arguments are marshalled as ANSI text.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_LoginEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_LoginEx(string uid, string usrName, string password, string broadcastAddr, int seq, int needVideo, int needAudio, int streamType, int connectType, int timeout);

        [DllImport(DllName, EntryPoint = "EC_LogoutEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_LogoutEx(int handle);


        [DllImport(DllName, EntryPoint = "EC_StartSearchDevEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StartSearchDevEx(int timeoutMS, string bCastAddr);

        [DllImport(DllName, EntryPoint = "EC_StopDevSearchEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StopDevSearchEx();

        /// <summary>
        /// The array is passed as an in/out C array with its element count in devInfoSize.
        /// </summary>
        public static int EC_GetDevListEx( ref tagDeviceInfo [] pDevInfo,  int devInfoSize)
        {
            // Only forwards the array. The [In, Out] attribute on the private import makes the
            // marshaller copy what native code wrote back into the same array elements, so the
            // caller's reference itself is never reassigned.
            return EC_GetDevListExNative(pDevInfo, devInfoSize);
        }

        [DllImport(DllName, EntryPoint = "EC_GetDevListEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int EC_GetDevListExNative([In, Out] tagDeviceInfo [] pDevInfo,  int devInfoSize);


        [DllImport(DllName, EntryPoint = "EC_SendCommandEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SendCommandEx(int handle, string command, int seq );

        [DllImport(DllName, EntryPoint = "EC_SendTalkDataEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SendTalkDataEx(int handle, byte[] data, int dataLen, int payloadType, int seq);

        [DllImport(DllName, EntryPoint = "EC_Detect_Network_TypeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_Detect_Network_TypeEx(string uid);

        [DllImport(DllName, EntryPoint = "EC_SubscribeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SubscribeEx(string uid, string appName, string agName, string phoneToken, string devName, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_UnSubscribeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_UnSubscribeEx(string uid, string appName, string agName, string phoneToken,  uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_ResetBadgeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_ResetBadgeEx(string uid, string appName, string agName, string phoneToken, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_ChkSubEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_ChkSubEx(string uid, string appName, string agName,	string phoneToken, uint eventCh);

        [DllImport(DllName, EntryPoint = "EC_StationStartConfigEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationStartConfigEx(string password, int timeZone, string bCastAddr);

        [DllImport(DllName, EntryPoint = "EC_StationStopConfigEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void EC_StationStopConfigEx();

        [DllImport(DllName, EntryPoint = "EC_StationLoginEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationLoginEx(string uid, string devMacAddr, string usrName, string password, int seq, int needVideo, int needAudio, int streamType, int connectType, int timeout);

        [DllImport(DllName, EntryPoint = "EC_StationLogoutEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_StationLogoutEx(int handle);

        /// <summary>
        /// A C# bool marshals by default as a four-byte Win32 BOOL, 1 for true and 0 for false.
        /// </summary>
        [DllImport(DllName, EntryPoint = "EC_SetRecordSuspendedEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EC_SetRecordSuspendedEx(int handle, bool isStop);

        /// <summary>
        /// Has no UnmanagedFunctionPointer attribute, so the platform default convention applies
        /// when it is marshalled.
        /// </summary>
        public delegate void OnlineQueryResultCallback(int queryResult, string uid, int lastLoginSec);

    }
}
