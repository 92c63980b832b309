/*
 * Declares the layouts and callback signatures used to call into a native SDK: tagIVPRect and
 * tagIVPObjInfo describe a fixed array of rectangles, tagDeviceInfo holds fixed-width ANSI
 * strings, and tagEC_INIT_INFO holds one delegate field per callback. With sequential layout,
 * field order, types and SizeConst values fix each byte offset and must match the native side.
 * When tagEC_INIT_INFO is marshaled, each non-null delegate becomes a function pointer and each
 * null one a null pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace BelnoLix
{
      /// <summary>
      /// 结构体
      /// </summary>
      /// 


      [StructLayout(LayoutKind.Sequential)]
      public struct tagIVPRect
      {
            /// <summary>
            /// Four 4-byte fields give 16 bytes per rectangle; x and y are signed, width and height
            /// unsigned.
            /// </summary>
            public int     x;
            public int     y;
            public uint   width;
            public uint   height;
      }

      [StructLayout(LayoutKind.Sequential)]
      public struct tagIVPObjInfo
      {
            public SByte type;
            public int rectNum;
            /// <summary>
            /// Ten rectangles are embedded inline, 160 bytes; after the 1-byte type, three padding
            /// bytes align rectNum at offset 4, so rect starts at offset 8 and the struct is 168
            /// bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
            public tagIVPRect[] rect;
      }

      [StructLayout(LayoutKind.Sequential)]
      public struct tagDeviceInfo
      {

            /// <summary>
            /// With no CharSet on the struct, ByValTStr marshals as ANSI: each string takes exactly
            /// SizeConst bytes, 352 in total, one of which holds the terminator, leaving at most 31
            /// or 63 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string devType;        //设备类型 ----> 门口机返回填充(4G_E1 同时代表它不是流媒体协议)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string uid;            //设备UID   ----> 门口机返回填充
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string devName;        //设备名称  ----> 门口机返回填充
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string fwVer;			//软件版本  ----> 门口机返回填充
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string tuya_uuid;		//TUYA_UUID ----> 门口机返回填充
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string tuya_pid;		//TUYA_PID  ----> 门口机返回填充
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string test_uid;		//wifi模组的UID ----> test_uid
      };
      /// <summary>
      /// Delegates stored here are marshaled as bare function pointers, which do not keep them
      /// alive; each delegate object must stay referenced from managed code for as long as native
      /// code can call it.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      public struct tagEC_INIT_INFO
      {
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpLoginResult(int handle, int errorCode, int seq, UInt32 notificationToken, uint isCharging, uint batPercent);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpCmdResult(int handle, IntPtr data, int errorCode, int seq);

            /// <summary>
            /// uid is a string converted by the marshaler here, while several other callbacks pass
            /// uid as an IntPtr that needs a Marshal call to read.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpAudio_RecvData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, string uid);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpPBAudio_RecvData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, int pbSessionNo, IntPtr uid);

            /// <summary>
            /// This delegate, lpPBCamera_RecvData and lpCamera_RecvDataBroken carry no
            /// UnmanagedFunctionPointer attribute, so they use the platform default convention
            /// instead of the explicit StdCall of the others.
            /// </summary>
            public delegate void lpCamera_RecvData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, int frameType, int videoWidth, int videoHeight, uint wifiQuality, ref tagIVPObjInfo pIVPObjInfo, IntPtr uid);

            /// <summary>
            /// pIVPObjInfo must be read with Marshal.PtrToStructure&lt;tagIVPObjInfo&gt;;
            /// wifiQuality is int, unlike the uint in lpCamera_RecvData.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpVideo_RecvData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, int frameType, int videoWidth, int videoHeight, int wifiQuality, IntPtr pIVPObjInfo, string uid);

            /// <summary>
            /// pbSessionNo comes before frameType here but after videoHeight in lpPBVideo_RecvData,
            /// so handlers for the two cannot share one argument order.
            /// </summary>
            public delegate void lpPBCamera_RecvData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, int pbSessionNo, int frameType, int videoWidth, int videoHeight, ref tagIVPObjInfo pIVPObjInfo, IntPtr uid);

            /// <summary>
            /// The IVP info is a ref parameter here, while the live video callback passes a raw
            /// pointer; read each according to its own signature.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpPBVideo_RecvData(int hanlde, IntPtr data, int len, int payloadType, long timestamp, int seq, int frameType, int videoWidth, int videoHeight, int pbSessionNo, ref tagIVPObjInfo pIVPObjInfo, IntPtr uid);

            public delegate void lpCamera_RecvDataBroken(int sessionHandle, int sockHandle, int issue);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpPBEnd(int hanlde, int pbSessionNo, IntPtr uid);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpFileDownload_RecvData(int handle, IntPtr data, int len, int sessionNo);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpPIRData_RecvData(int handle, Int64 timeMS, Int16 adc);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void lpMsgThumbnail_RecvData(int handle, UInt64 fileId, UInt32 fileSize, IntPtr data, string uid);





            /// <summary>
            /// This field order is the order of pointers native code reads; it differs from the
            /// order the delegate types are declared in, and reordering these fields changes which
            /// callback each native slot calls.
            /// </summary>
            public lpLoginResult lpLoginResultD;
            public lpCmdResult lpCmdResultD;
            public lpAudio_RecvData lpAudio_RecvDataD;
            public lpVideo_RecvData lpVideo_RecvDataD;
            public lpPBAudio_RecvData lpPBAudio_RecvDataD;
            public lpPBVideo_RecvData lpPBVideo_RecvDataD;
            public lpPBEnd lpPBEndD;
            public lpFileDownload_RecvData lpFileDownload_RecvDataD;
            public lpPIRData_RecvData lpPIRData_RecvDataD;
            public lpMsgThumbnail_RecvData lpMsgThumbnail_RecvDataD;
            public lpCamera_RecvData lpCamera_RecvDataD;
            public lpPBCamera_RecvData lpPBCamera_RecvDataD;
            public lpCamera_RecvDataBroken lpCamera_RecvDataBrokenD;
      }
}
