/*
 * Appends text lines to a timestamped results file through one shared instance. The constructor
 * calls SetPathFile once. After that, every Wriete call without its own path goes to the file
 * named when the instance was first used, unless SetPathFile is called again.
 */
using System;
using System.IO;

namespace ToolCore
{
    public class TXTHelper
    {
        private static object _sLock = new object();
        private static TXTHelper _instance;
        private bool IsWrite = true;
        private TXTHelper()
        {
            SetPathFile();
        }
        public string TestToolPathFile = "";
        public static TXTHelper Instance
        {
            get
            {

                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new TXTHelper();
                        }
                    }
                }
                return _instance;
            }
        }

        public string SetPathFile()
        {
            // hh is the 12-hour field, so 02:05 and 14:05 on the same day map to the same file
            // name.
            string file = INI.UserOfflinePath + "\\离线结果" + System.DateTime.Now.ToString("yyyyMMddhhmm") + ".txt";
            string path = Path.GetDirectoryName(file);
            // Creating the folder here lets the later StreamWriter create the file itself.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            TestToolPathFile = file;
            return file;
        }

        public void Wriete(string value, string PathFile = "", bool isClearOldText = false)
        {
            if (!IsWrite)
            {
                return;
            }
            string pathFile = TestToolPathFile;
            if (!string.IsNullOrEmpty(PathFile))
            {
                pathFile = PathFile;
            }
            // Truncating to zero length first leaves this call's line as the only content;
            // StreamWriter in append mode then creates the file if it is missing.
            if (isClearOldText)
            {
                using (FileStream fileStream = File.Open(pathFile, FileMode.OpenOrCreate,
                       FileAccess.Write))
                {
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.SetLength(0); //清空txt文件
                }
            }
            using (StreamWriter streamWriter = new StreamWriter(pathFile, true))
            {
                streamWriter.WriteLine(value);
            }
        }
    }
}
