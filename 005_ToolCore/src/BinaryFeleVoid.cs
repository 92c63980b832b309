/*
 * Writes raw bytes to a timestamped binary file through one shared instance, and formats an
 * integer as hex. The caller must call GetFile first, which opens the stream and writer kept in
 * instance fields. It may then call WriteFileUsingBinaryWriter any number of times, and must
 * finish with WriteFileUsingBinaryClose to release the file.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Resources;
using ToolModels;
using Colors = System.Windows.Media.Colors;
using MessageBox = System.Windows.MessageBox;

namespace ToolCore
{
    public class BinaryFeleVoid 
    {
        private static object _sLock = new object();
        private static BinaryFeleVoid _instance;
        private BinaryFeleVoid()
        {

        }

        string file;
        BinaryWriter binaryWriter;
        FileStream outputStream;
        public static BinaryFeleVoid Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two racing threads from each creating one.
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new BinaryFeleVoid();
                        }
                    }
                }

                return _instance;
            }
        }

        public void GetFile()
        {
            // The name has second resolution and no folder, so it lands in the current working
            // directory; File.Create overwrites a file made earlier in the same second.
            file = DateTime.Now.ToString("yyyyMMddHHmmss") + ".prv";
            outputStream = File.Create(file);
            binaryWriter = new BinaryWriter(outputStream);
        }

        public void WriteFileUsingBinaryWriter (byte[] buf, int bufLen)
        {
            binaryWriter.Write(buf, 0, bufLen);
        }
       
        public void WriteFileUsingBinaryClose() 
        {
            binaryWriter.Close();
            outputStream.Close();
        }

        public string ConvertHex1(int vel)
        {
            int value = vel;
            Byte[] buff = new Byte[4];
            buff[0] = (byte)(value & 0xFF);
            buff[1] = (byte)(value >> 8 & 0xFF);
            buff[2] = (byte)(value >> 16 & 0xFF);
            buff[3] = (byte)(value >> 24 & 0xFF);
            StringBuilder sb = new StringBuilder();
            // Bytes are stored low first and the loop stops before the last one, so only the low
            // three bytes appear: 0x123456 gives 56, 34, 12 and returns "563412".
            for (int i = 0; i < buff.Length - 1; i++)
            {
                sb.Append(buff[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
