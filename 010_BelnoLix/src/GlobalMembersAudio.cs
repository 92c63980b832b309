/*
 * Binds managed code to the native fsAudio.dll through P/Invoke: one group of entry points drives
 * a playback device and another a recording device, each device addressed by the IntPtr handle its
 * Create call returns. Every later call of a group takes that handle, and recorded audio comes
 * back to managed code through a RECDATA callback registered with SetRecDataCallback.
 */
using System;
using System.Runtime.InteropServices;

namespace BelnoLix
{
    public class GlobalMembersAudio
    {
        /// <summary>
        /// The DllImport attributes repeat the literal file name instead of using this constant, so
        /// changing it alone does not retarget any import.
        /// </summary>
        public const string DllName = "fsAudio.dll";

        /// <summary>
        /// pData is marshalled as a reference to the first byte of a native buffer, so reading the
        /// rest of the buffer needs its address, for example with Marshal.Copy.
        /// </summary>
        public delegate void RECDATA(int type, ref byte pData, int length, IntPtr pUser);

        /// <summary>
        /// SetLastError = true on each import lets Marshal.GetLastWin32Error read the native error
        /// code right after a call reports failure.
        /// </summary>
        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreatePlayDev", SetLastError = true)]
        public static extern IntPtr CreatePlayDev();

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "OpenPlayDev", SetLastError = true)]
        public static extern bool OpenPlayDev(IntPtr WaveOut);

        /// <summary>
        /// pData is a raw pointer whose expected contents depend on the PARAMTYPE value, so it must
        /// point to unmanaged or pinned memory that stays valid for the whole call.
        /// </summary>
        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetPlayParam", SetLastError = true)]
        public static extern bool SetPlayParam(IntPtr WaveOut, PARAMTYPE type, IntPtr pData);

        /// <summary>
        /// buf must point to at least size bytes of unmanaged or pinned memory for the duration of
        /// the call.
        /// </summary>
        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "WriteData", SetLastError = true)]
        public static extern bool WriteData(IntPtr WaveOut, IntPtr buf, int size);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ClosePlayDev", SetLastError = true)]
        public static extern bool ClosePlayDev(IntPtr WaveOut);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "PausePlay", SetLastError = true)]
        public static extern void PausePlay(IntPtr WaveOut);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RestartPlay", SetLastError = true)]
        public static extern void RestartPlay(IntPtr WaveOut);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ReleasPlayDev", SetLastError = true)]
        public static extern void ReleasPlayDev(IntPtr WaveOut);

        /// <summary>
        /// The marshalled RECDATA delegate must stay referenced from managed code for as long as
        /// native code may call it, otherwise the garbage collector can reclaim it.
        /// </summary>
        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetRecDataCallback", SetLastError = true)]
        public static extern void SetRecDataCallback(IntPtr hWaveIn, RECDATA fun, IntPtr pUser);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreateRecDev", SetLastError = true)]
        public static extern IntPtr CreateRecDev();

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "OpenRecDev", SetLastError = true)]
        public static extern bool OpenRecDev(IntPtr hWaveIn);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetRecParam", SetLastError = true)]
        public static extern bool SetRecParam(IntPtr hWaveIn, PARAMTYPE type, IntPtr pData);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseRecDev", SetLastError = true)]
        public static extern bool CloseRecDev(IntPtr hWaveIn);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "StopRecDev", SetLastError = true)]
        public static extern bool StopRecDev(IntPtr hWaveIn);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RestartRecDev", SetLastError = true)]
        public static extern bool RestartRecDev(IntPtr hWaveIn);

        [DllImport("fsAudio.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ReleasRecDev", SetLastError = true)]
        public static extern void ReleasRecDev(IntPtr hWaveIn);
    }
}
