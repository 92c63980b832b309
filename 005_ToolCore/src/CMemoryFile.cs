/*
 * Appends raw buffers or marshalled stream-frame structures to a .prv file in INI.UserPrintPath
 * when recording is enabled. The public constructor enables recording only for INIKey 1 with
 * isWFilep true; CreateFile then builds a path stamped to the second and creates the folder, and
 * the file itself appears on the first write. Each write reopens the file, appends, closes it and
 * swallows any error. close() clears the flag and path, so later writes do nothing.
 */
using System;
using VideoNetSDK;

namespace ToolCore
{
    public class CMemoryFile
    {
        private static object _sLock = new object();
        private bool isWFile = false;

        //文件文件流
        private System.IO.FileStream fileStream = null;

        //已写数据位置
        private int offset = 0;

        public string FilePath = "";

        //构造函数
        private CMemoryFile()
        {
        }
        public CMemoryFile(int INIKey,bool isWFilep)
        {
            GetisWFile(INIKey, isWFilep);

            CreateFile();
        
        }

        //是否要写文件
        public void GetisWFile(int INIKey, bool isWFilep)
        
        {
            if (INIKey == 1 && isWFilep == true)
            {
                isWFile = true;
            }
            else
            {
                isWFile = false;
            }

        }
        //创建写数据文件
        public void CreateFile() 
        {
            if (isWFile == true)
            {

                FilePath = INI.UserPrintPath + "\\" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".prv";

                //判断文件夹是否存在，如果不存在，则创建文件夹
                if (!String.IsNullOrWhiteSpace(FilePath))
                {
                    string FileDirectoryPath = System.IO.Path.GetDirectoryName(FilePath);

                    if (!System.IO.Directory.Exists(FileDirectoryPath))
                    {
                        System.IO.Directory.CreateDirectory(FileDirectoryPath);
                    }

                }

            }
        }
        /// <summary>
        /// Writes the first datacount bytes of data. If datacount exceeds the array length, Write
        /// throws, the catch swallows the error, and nothing is appended.
        /// </summary>
        public void WiterDate(byte[] data,uint datacount)
        {
            if (isWFile == true && !String.IsNullOrEmpty(FilePath))
            {
                try
                {
                    //检索此文件路径
                    using (System.IO.FileStream s = new System.IO.FileStream(FilePath, System.IO.FileMode.OpenOrCreate))
                    {
                        // OpenOrCreate starts at position 0, so this seek is what makes each call
                        // append rather than overwrite earlier data.
                        s.Seek(0, System.IO.SeekOrigin.End);
                        s.Write(data, 0, (int)datacount);

                    }
              }
                catch
                { }
            }
        }
        public void WiterDate(tagVNCIU_STREAM_FRAME pStreamMedia)
        {
            if (isWFile == true && !String.IsNullOrEmpty(FilePath))
            {
                try
                {
                    //检索此文件路径
                    using (System.IO.FileStream s = new System.IO.FileStream(FilePath, System.IO.FileMode.OpenOrCreate))
                    {
                        byte[] frameBytes= StructureToByteArray(pStreamMedia);
                        s.Seek(0, System.IO.SeekOrigin.End);
                        s.Write(frameBytes, 0, frameBytes.Length);

                    }
                }
                catch
                { }
            }
        }

       public void close()
        {
            isWFile = false;
            FilePath = "";
        }
 
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern void RtlMoveMemory(IntPtr Destination, IntPtr Source, int Length);
        /// <summary>
        /// Copies the structure's marshalled native layout, Marshal.SizeOf bytes long, through
        /// unmanaged memory that is freed before returning. Frames are therefore stored in that
        /// native layout.
        /// </summary>
        public byte[] StructureToByteArray(Object structure)
        {
            //得到结构体的大小
            int iSize = System.Runtime.InteropServices.Marshal.SizeOf(structure);
            //分配非托管内存
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(iSize);
            //将结构体拷到分配好的内存空间
            System.Runtime.InteropServices.Marshal.StructureToPtr(structure, intPtr, false);
            //创建byte数组
            byte[] bytes = new byte[iSize];
            //从内存空间拷到byte数组
            System.Runtime.InteropServices.Marshal.Copy(intPtr, bytes, 0, iSize);
            //释放内存空间
            System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
            //返回byte数组
            return bytes;
        }
 
    }
}
