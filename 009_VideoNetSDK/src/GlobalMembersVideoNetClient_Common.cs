/*
 * Declares the delegate types that native SDK code uses to call back into managed code. The
 * callbacks cover user and device events, device registration, probing, heartbeat and online
 * notices, file transfer progress, media and voice frames, and transparent-channel data. Each
 * delegate carries UnmanagedFunctionPointer with the stdcall convention, so a managed method
 * wrapped in one can be handed to native code as a function pointer. Fourteen of the nineteen take
 * a native user, stream, transfer or channel handle first, and fifteen end with a caller-chosen
 * uint or IntPtr value. The two ref tagBuffer parameters are marked both In and Out, so data
 * crosses the call in both directions. A delegate instance handed to native code must stay
 * referenced from managed code while native code may still call it; otherwise the garbage
 * collector can reclaim it and leave a dangling pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    // 回调函数声明
    public class GlobalMembersVideoNetClient_Common
    {
        /// <summary>
        /// Keeps no fields and does no work, because the class only encloses the delegate types,
        /// which outside code names as GlobalMembersVideoNetClient_Common.CB_StreamMedia and so on.
        /// </summary>
        public GlobalMembersVideoNetClient_Common()
        {
        }
        // 用户类型回调，释放的时候触发
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeleteUserForce([In()] IntPtr hUser, uint dwUserData);
        // 设备事件回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeviceEventEx([In()] IntPtr hUser, uint dwEventType, uint dwSubEventType, uint dwParam1, uint dwParam2, uint dwParam3, [In(), Out()] ref tagBuffer cBuffer, IntPtr user);
        // 设备上报设备状态信息回调 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeviceHeartbeat([In()] IntPtr hUser, ref tagDevicePerformanceStatus pSystemStatus, IntPtr user);
        // 设备断开检测回调 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeviceHeartbeatLost([In()] IntPtr hUser, ref tagDeviceRegisterInfoV1 pDeviceRegister, IntPtr user);
        // 通知UI和运行时设备在线 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate void CB_DeviceNotifyOnline([In()] ref tagNotifyOnlineConfig cConfig);
        // 设备请求搜索回调函数 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate void CB_DeviceProbe([In()] ref tagDeviceProbeConfig cConfig);
        // NVR 搜索前端设备回调函数 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate void CB_DeviceProbeFromNVR([In()] IntPtr hUser, [In()] tagVIDEONETCLIENT_FRONT_PROBE_DEVICE_INFO cConfig, uint dwUserData);
        // 设备请求搜索回调函数 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate void CB_DeviceProbeV2([In()] ref tagDeviceProbeConfigV2 cConfigV2);
        // 设备请求搜索回调函数 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate void CB_DeviceProbeV3(uint dwVersion, IntPtr cConfigV2, uint dwUserdata);
        // 通知UI和运行时设备发来注册 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeviceRegister([In()] ref tagDeviceRegisterInfo pDeviceRegister);
        // 通知UI和运行时设备发来注册 
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_DeviceRegisterV1([In()] IntPtr hUser, ref tagDeviceRegisterInfoV1 pDeviceRegister, IntPtr user);
        // 文件下载回调函数。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_FileDownload([In()] IntPtr hFileTransfer, [In()] tagBuffer cBuffer, uint dwUserData);
        // 文件上传回调函数。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_FileUpload([In()] IntPtr hFileTransfer, [In()] tagFileUploadState cState, uint dwUserData);
        // 码流媒体数据回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_StreamMedia([In()] IntPtr hStream, [In()] tagStreamMediaFrame cFrame, uint dwUserData);
        // 码流媒体数据回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_StreamMediaRaw([In()] IntPtr hStream, [In()] tagStreamMediaFrame cFrame, uint dwUserData);
        // 码流语音数据回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_StreamVoice([In()] IntPtr hStream, eVoiceStreamSource eSource, [In()] tagStreamVoiceFrame cFrame, uint dwUserData);
        // 透明通道数据接收回调函数。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_TransparentChannel([In()] IntPtr hTransparent, [In()] ref tagBuffer pBuffer, uint dwUserData);
        // 用户事件回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_UserEvent([In()] IntPtr hUser, uint dwEventType, uint dwParam1, uint dwParam2, uint dwParam3, uint dwUserData);
        // 用户事件回调。
        [UnmanagedFunctionPointerAttribute(CallingConvention.StdCall)]
        public delegate int CB_UserEventEx([In()] IntPtr hUser, uint dwEventType, uint dwSubEventType, uint dwParam1, uint dwParam2, uint dwParam3, [In(), Out()] ref tagBuffer cBuffer, uint dwUserData);
    }
}
