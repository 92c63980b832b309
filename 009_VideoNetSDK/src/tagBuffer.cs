using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    /// <summary>
    /// 缓冲区结构
    /// </summary>
    public struct tagBuffer
    {

        /// <summary>
        /// 缓冲区的长度
        /// </summary>
        public UInt32 dwBufLen;//缓冲区的长度
    };

    public struct tagBufferEx
    {
        /// <summary>
        /// The buffer has a fixed inline size of 524288 bytes, which is 512 KiB. When marshaling,
        /// the array must be exactly this length. dwBufLen gives the portion in use.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 524288)]
        public byte[] pBuffer;

        /// <summary>
        /// 缓冲区的长度
        /// </summary>
        public UInt32 dwBufLen;//缓冲区的长度
    };
}
