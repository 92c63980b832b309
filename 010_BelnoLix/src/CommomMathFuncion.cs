using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BelnoLix
{
    /// <summary>
    /// Byte helpers of the face-lock frames: numbers go big-endian (high byte first), payload
    /// structs are copied byte for byte.
    /// </summary>
    public class CommomMathFuncion
    {
        public byte[] intToBytes(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public byte[] intToBytes(short value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        public int bytesToInt(byte[] bytes)
        {
            return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
        }

        /// <summary>
        /// Same as ToolStatics.StructToBytes; kept here because ToolStatics' static fields need WPF.
        /// </summary>
        public byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(structObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, size);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        /// <summary>
        /// Fills a struct of type t from the first size bytes of data; a shorter reply leaves the
        /// rest zero.
        /// </summary>
        public object BytesToStruct(byte[] data, int size, Type t)
        {
            int structSize = Marshal.SizeOf(t);
            IntPtr structPtr = Marshal.AllocHGlobal(structSize);
            try
            {
                Marshal.Copy(new byte[structSize], 0, structPtr, structSize);
                Marshal.Copy(data, 0, structPtr, Math.Min(Math.Min(size, data.Length), structSize));
                return Marshal.PtrToStructure(structPtr, t);
            }
            finally
            {
                Marshal.FreeHGlobal(structPtr);
            }
        }

        public object BytesToStruct(byte[] data, Type t)
        {
            return BytesToStruct(data, data.Length, t);
        }

        public static string byteToStr(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        public static byte[] strToBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }
    }
}
