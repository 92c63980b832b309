/*
 * Declares the managed entry points into the native VideoPlay.dll player library, plus the
 * delegate types that library calls back through. Every import uses the StdCall convention with
 * SetLastError enabled, and most take an int port number as their first argument, which is what
 * links separate calls to one another. VideoPlay_LockNewPort is the only import that writes a port
 * number back through a ref parameter. Callbacks run the other way: a delegate passed to a
 * Set...CallBack or Rigister... import becomes a native function pointer, so the caller must keep
 * a reference to that delegate for as long as it stays registered. Apart from the DllName
 * constant, no managed state is kept here.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
	/// <summary>
	/// A static holder for extern methods and nested delegate types. Code outside the class names
	/// the delegates as GlobalMembersVideoPlay.DecCBFun and so on.
	/// </summary>
	public static class GlobalMembersVideoPlay
	{

			/// <summary>
			/// Every DllImport below names the library with a literal string rather than this
			/// constant. Renaming the DLL means changing each attribute, not only this constant.
			/// </summary>
			public const string DllName = "VideoPlay.dll";

			/// <summary>
			/// A bool return is marshaled as a 4-byte Win32 BOOL, where any nonzero value becomes
			/// true. SetLastError saves the thread's Win32 error code after the call for
			/// Marshal.GetLastWin32Error. That code is separate from the per-port value returned by
			/// VideoPlay_GetLastError.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_UnlockPort", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_UnlockPort(int nPort);
			/// <summary>
			/// The ref int is passed as a pointer to a 4-byte integer, and C# requires the variable
			/// to be assigned before the call even though the native side may overwrite it. Pass
			/// the value found there after a true return as nPort to the other imports.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_LockNewPort", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_LockNewPort(ref int pdwPort);
			/// <summary>
			/// Entry points are matched by the exact EntryPoint string, so the spelling of
			/// VideoPlay_RealeseDDraw on the next pair must stay as it is exported. Changing it to
			/// read more naturally would make the lookup throw EntryPointNotFoundException.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_InitDDraw", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_InitDDraw(System.IntPtr hWnd);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_RealeseDDraw", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_RealeseDDraw();
			/// <summary>
			/// With no CharSet given, the runtime converts sFileName to an ANSI string in the
			/// system code page. Path characters outside that code page do not arrive unchanged.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OpenFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OpenFile(int nPort, string sFileName);
			/// <summary>
			/// This takes the same port and file name as VideoPlay_OpenFile, plus two int limits
			/// for image width and height.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OpenFileEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OpenFileEx(int nPort, string sFileName, int iMaxImageWidth, int iMaxImageHeight);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_CloseFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_CloseFile(int nPort);
			/// <summary>
			/// Playback takes a window handle per port, so two ports can be given different
			/// windows.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_Play", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_Play(int nPort, System.IntPtr hWnd);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_Stop", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_Stop(int nPort);
			/// <summary>
			/// nPause is a uint passed through unchanged, and the library alone interprets it.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_Pause", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_Pause(int nPort, uint nPause);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_Fast", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_Fast(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_Slow", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_Slow(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OneByOne", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OneByOne(int nPort);
			/// <summary>
			/// fRelativePos is a 4-byte float, and VideoPlay_GetPlayPos returns the same type, so a
			/// value read from one can be handed straight to the other.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetPlayPos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetPlayPos(int nPort, float fRelativePos);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetPlayPos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern float VideoPlay_GetPlayPos(int nPort);
			/// <summary>
			/// hWnd and the uint message number are passed as given, so the window that owns hWnd
			/// has to handle that same number.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetFileEndMsg", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetFileEndMsg(int nPort, System.IntPtr hWnd, uint nMsg);
			/// <summary>
			/// nVolume is 16-bit unsigned. An unchecked cast from a larger int wraps, so
			/// (ushort)70000 arrives as 4464 (70000 − 65536).
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetVolume", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetVolume(int nPort, ushort nVolume);
			/// <summary>
			/// VideoPlay_StopSound takes no port, while VideoPlay_PlaySound on the next declaration
			/// does.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_StopSound", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_StopSound();
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_PlaySound", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_PlaySound(int nPort);
			/// <summary>
			/// The byte array is pinned and passed as a pointer to its first element, and nSize is
			/// sent separately rather than taken from the array's Length. nSize must therefore not
			/// exceed pFileHeadBuf.Length; for a 40-byte header array, pass 40.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OpenStream", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OpenStream(int nPort, byte[] pFileHeadBuf, uint nSize, uint nBufPoolSize);
			/// <summary>
			/// This takes the same arguments as VideoPlay_OpenStream, plus the same int width and
			/// height limits that VideoPlay_OpenFileEx takes.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OpenStreamEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OpenStreamEx(int nPort, byte[] pFileHeadBuf, uint nSize, uint nBufPoolSize, int iMaxImageWidth, int iMaxImageHeight);
			/// <summary>
			/// No offset parameter exists, so the data always starts at pBuf[0]. To feed bytes
			/// 100..199 of a larger array, copy them into a new 100-byte array, or pass a matching
			/// nSize from the start.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_InputData", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_InputData(int nPort, byte[] pBuf, uint nSize);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_CloseStream", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_CloseStream(int nPort);
			/// <summary>
			/// This takes no port, so its int result does not depend on any session.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetCaps", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern int VideoPlay_GetCaps();
			/// <summary>
			/// This and the next two return raw uint values, and no unit conversion happens on the
			/// managed side.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetFileTime(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetPlayedTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetPlayedTime(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetAbsoluteTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetAbsoluteTime(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ChangeContrast", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ChangeContrast(int nPort, int degree);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ChangeBright", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ChangeBright(int nPort, int degree);
			/// <summary>
			/// bLocalZoom is marshaled as a 4-byte BOOL, and the four ints follow in left, top,
			/// width, height order.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_LocalZoom", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_LocalZoom(int nPort, bool bLocalZoom, int Left, int Top, int Width, int Height);
			/// <summary>
			/// The marshaler turns decCBFun into a function pointer that stays valid only while the
			/// delegate object is reachable. Store the instance in a field, not a local, or the
			/// garbage collector may reclaim it while native code still holds the pointer.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDecCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDecCallBack(int nPort, DecCBFun decCBFun);
			/// <summary>
			/// This takes the same arguments as VideoPlay_SetDecCallBack plus a 4-byte int lUser,
			/// which is passed through as given.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDecCallBackUser", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDecCallBackUser(int nPort, DecCBFun decCBFun, int lUser);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDisplayCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDisplayCallBack(int nPort, DisplayCBFun displayCBFun);
			/// <summary>
			/// pBuf is a raw pointer. The marshaler neither allocates nor frees that memory, so the
			/// caller must supply it, for example with Marshal.AllocHGlobal, and release it
			/// afterwards. Each ref int is passed as a pointer the native side can read and write.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SnapBMP", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SnapBMP(int nPort, System.IntPtr pBuf, ref int nSize, ref int nWidth, ref int nHeight, ref int nType);
			/// <summary>
			/// The size, width, height and type parameters line up with the four ref ints that
			/// VideoPlay_SnapBMP exposes, and this call takes no port. The file name is converted
			/// to ANSI as in VideoPlay_OpenFile.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ConvertToBmpFile", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ConvertToBmpFile(System.IntPtr pBuf, int nSize, int nWidth, int nHeight, int nType, string sFileName);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetFileTotalFrames", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetFileTotalFrames(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetCurrentFrameRate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetCurrentFrameRate(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetPlayedTimeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetPlayedTimeEx(int nPort);
			/// <summary>
			/// nTime is a uint, the same type that VideoPlay_GetPlayedTimeEx returns, so a value
			/// can be read and written back without conversion.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetPlayedTimeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetPlayedTimeEx(int nPort, uint nTime);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetCurrentFrameNum", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetCurrentFrameNum(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetStreamOpenMode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetStreamOpenMode(int nPort, uint nMode);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetFileHeadLength", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetFileHeadLength();
			/// <summary>
			/// The version is returned as a raw uint, and nothing here splits it into parts.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetSdkVersion", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetSdkVersion();
			/// <summary>
			/// This returns the library's own per-port code, which is distinct from the Win32 error
			/// saved by SetLastError on every import.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetLastError(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_RefreshPlay", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_RefreshPlay(int nPort);
			/// <summary>
			/// bOverlay is a 4-byte BOOL and colorKey a uint. VideoPlay_GetColorKey returns a uint,
			/// and VideoPlay_GetOverlayMode returns an int rather than a bool.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetOverlayMode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetOverlayMode(int nPort, bool bOverlay, uint colorKey);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetPictureSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetPictureSize(int nPort, ref int pWidth, ref int pHeight);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetPicQuality", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetPicQuality(int nPort, bool bHighQuality);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_PlaySoundShare", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_PlaySoundShare(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_StopSoundShare", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_StopSoundShare(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_WaterMarkIsRight", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_WaterMarkIsRight(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetOverlayMode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern int VideoPlay_GetOverlayMode(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetColorKey", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetColorKey(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetVolume", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern ushort VideoPlay_GetVolume(int nPort);
			/// <summary>
			/// A ref bool is marshaled as a pointer to a 4-byte BOOL, so the native side writes 4
			/// bytes that come back as true when nonzero.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetPictureQuality", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetPictureQuality(int nPort, ref bool bHighQuality);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetSourceBufferRemain", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetSourceBufferRemain(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ResetSourceBuffer", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ResetSourceBuffer(int nPort);
			/// <summary>
			/// The delegate lifetime rule for VideoPlay_SetDecCallBack applies here too. dwUser has
			/// the same uint type as the callback's dwUser parameter, and pReserved is passed
			/// through as given.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetSourceBufCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetSourceBufCallBack(int nPort, uint nThreShold, SourceBufCallBack sourceBufCallBack, uint dwUser, System.IntPtr pReserved);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ResetSourceBufFlag", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ResetSourceBufFlag(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDisplayBuf", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDisplayBuf(int nPort, uint nNum);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetDisplayBuf", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern uint VideoPlay_GetDisplayBuf(int nPort);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_OneByOneBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_OneByOneBack(int nPort);
			/// <summary>
			/// The callback is registered under the parameter name displayCBFun, but its type is
			/// pFileRefDone, whose uint nUser matches the uint nUser passed here.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetFileRefCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetFileRefCallBack(int nPort, pFileRefDone displayCBFun, uint nUser);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetCurrentFrameNum", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetCurrentFrameNum(int nPort, uint nFrameNum);
			/// <summary>
			/// FRAME_POS is passed by reference, as a pointer to the caller's struct, so its field
			/// layout must match what the native function writes. VideoPlay_GetNextKeyFramePos uses
			/// the identical shape.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetKeyFramePos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetKeyFramePos(int nPort, uint nValue, uint nType, ref FRAME_POS pFramePos);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetNextKeyFramePos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetNextKeyFramePos(int nPort, uint nValue, uint nType, ref FRAME_POS pFramePos);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_ThrowBFrameNum", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_ThrowBFrameNum(int nPort, uint nNum);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetPlaySpeed", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetPlaySpeed(int nPort, int nSpeed);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetStreamOpenMode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern int VideoPlay_GetStreamOpenMode(int nPort);
			/// <summary>
			/// This returns a 64-bit unsigned value, unlike the 32-bit uint positions and times
			/// above.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetFilePos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern ulong VideoPlay_GetFilePos(int nPort);
			/// <summary>
			/// nUser is pointer-sized. A GCHandle.ToIntPtr value passed here lets the callback
			/// recover a managed object through GCHandle.FromIntPtr, as long as that handle stays
			/// allocated.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetAudioCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetAudioCallBack(int nPort, funAudio funAudioF, System.IntPtr nUser);
			/// <summary>
			/// DrawFun and DrawFunEx have identical signatures but are distinct delegate types. A
			/// DrawFun instance cannot be passed to VideoPlay_RigisterDrawFun_Ex without wrapping
			/// it in a new DrawFunEx.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_RigisterDrawFun", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_RigisterDrawFun(int nPort, DrawFun drawFun, System.IntPtr nUser);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_RigisterDrawFun_Ex", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_RigisterDrawFun_Ex(int nPort, DrawFunEx drawFun, System.IntPtr nUser);
			/// <summary>
			/// pSrcRect is passed as a pointer to the caller's Rect, hDestWnd as a raw handle, and
			/// bEnable as a 4-byte BOOL. Each region number is a separate uint.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDisplayRegion", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDisplayRegion(int nPort, uint nRegionNum, ref Rect pSrcRect, System.IntPtr hDestWnd, bool bEnable);
			/// <summary>
			/// A ref byte is marshaled as a pointer to that one byte. To give the native side a
			/// buffer, pass ref to element 0 of an array at least as long as the size sent in
			/// pSize. The element is pinned only for the duration of the call.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetRefValue", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetRefValue(int nPort, ref byte pBuffer, ref uint pSize);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetRefValue", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetRefValue(int nPort, ref byte pBuffer, uint nSize);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetEncChangeMsg", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetEncChangeMsg(int nPort, System.IntPtr hWnd, uint nMsg);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetEncTypeChangeCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetEncTypeChangeCallBack(int nPort, funEncChange funEncChangef, int nUser);
			/// <summary>
			/// This takes the four colour values as plain ints. VideoPlay_GetColor reads the same
			/// four through ref ints, in the same order, for the same region number.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetColor", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetColor(int nPort, uint nRegionNum, int nBrightness, int nContrast, int nSaturation, int nHue);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetColor", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetColor(int nPort, uint nRegionNum, ref int pBrightness, ref int pContrast, ref int pSaturation, ref int pHue);
			/// <summary>
			/// nStream is a uint passed through unchanged.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDecCBStream", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDecCBStream(int nPort, uint nStream);
			/// <summary>
			/// Three of these parameters are 4-byte BOOLs and the rest are ints, plus a
			/// funGetOrignalFrame delegate. That delegate must be kept reachable like every other
			/// registered callback.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetOriginalFrameCallBack", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetOriginalFrameCallBack(int nPort, bool bIsChange, bool bNormalSpeed, int nStartFrameNum, int nStartStamp, int nFileHeader, funGetOrignalFrame funGetOrignalFramef, int nUser);
			/// <summary>
			/// Each ref uint is a pointer the native side can write a 32-bit value through.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetFileSpecialAttr", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetFileSpecialAttr(int nPort, ref uint pTimeStamp, ref uint pFileNum, ref uint nFileHeader);
			/// <summary>
			/// nType is an int, and VideoPlay_GetDisplayType returns an int of the same kind.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetDisplayType", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetDisplayType(int nPort, int nType);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetDisplayType", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern int VideoPlay_GetDisplayType(int nPort);
			/// <summary>
			/// bEnable is a 4-byte BOOL, and VideoPlay_GetAIOverlayEnable returns the same kind of
			/// value.
			/// </summary>
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_SetAIOverlayEnable", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_SetAIOverlayEnable(int nPort, bool bEnable);
			[DllImport("VideoPlay.dll", EntryPoint = "VideoPlay_GetAIOverlayEnable", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
			public static extern bool VideoPlay_GetAIOverlayEnable(int nPort);

		/// <summary>
		/// None of these delegates has an UnmanagedFunctionPointer attribute, so they are marshaled
		/// with the platform default convention, which is StdCall on 32-bit Windows. FRAME_INFO
		/// arrives by value as a copy, so changes to it inside the callback are not seen by native
		/// code.
		/// </summary>
		public delegate void DecCBFun(int nPort, IntPtr pBuf, int nSize, FRAME_INFO pFrameInfo, int nReserved1, int nReserved2);

		/// <summary>
		/// The frame arrives only as a pointer and a byte count. To keep the pixels after the
		/// callback, copy nSize bytes into a managed array with Marshal.Copy.
		/// </summary>
		public delegate void DisplayCBFun(int nPort, IntPtr pBuf, int nSize, int nWidth, int nHeight, int nStamp, int nType, int nReserved);

		/// <summary>
		/// dwUser is a uint here, while several other callbacks carry a pointer-sized nUser.
		/// </summary>
		public delegate void SourceBufCallBack(int nPort, uint nBufSize, uint dwUser, IntPtr pResvered);

		/// <summary>
		/// hDc is a raw device-context handle. Graphics.FromHdc can wrap it for GDI+ drawing, and
		/// the Graphics object should be disposed before the callback returns.
		/// </summary>
		public delegate void DrawFun(int nPort, IntPtr hDc, IntPtr nUser);

	public delegate void DrawFunEx(int nPort, IntPtr hDc, IntPtr nUser);

		/// <summary>
		/// pAudioBuf and nSize describe the audio data the same way pBuf and nSize do for video,
		/// and nUser comes back as the IntPtr given to VideoPlay_SetAudioCallBack.
		/// </summary>
		public delegate void funAudio(int nPort, IntPtr pAudioBuf, int nSize, int nStamp, int nType, IntPtr nUser);
		/// <summary>
		/// Both parameters are uint, including nPort, so the port reaches this callback as an
		/// unsigned value.
		/// </summary>
		public delegate void pFileRefDone(uint nPort, uint nUser);
		public delegate void funEncChange(int nPort, IntPtr nUser);
		/// <summary>
		/// FRAME_TYPE is passed by value, so its layout must match the native type for the fields
		/// to arrive correctly.
		/// </summary>
		public delegate void funGetOrignalFrame(int nPort, FRAME_TYPE frameType, System.IntPtr nUser);
	}

}
