/*
 * Writes application log entries to size-limited daily files under a Logs folder beside the
 * executable. Callers use the lazily created singleton Instance; Error and Info put a message on a
 * static concurrent queue, and a compare-exchange on the static state flag lets one caller at a
 * time drain the queue through the WriteLogEvent delegate into WriteLog and WriteLogBasic.
 * WriteLogBasic finds the day's newest file, rolls to a numbered one past 5 MiB and appends one
 * entry. If the log folder cannot be created, IsWrite is set false and messages are dropped.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;

namespace ToolCore
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class LogHelper
    {
        private static LogHelper _instance;
        private static object _sLock = new object();

        /// <summary>
        /// Executing (0) means the queue is free to drain; the caller that swaps it to Done (1)
        /// owns the drain until WriteLog swaps it back.
        /// </summary>
        private static int state = (int)State.Executing;
        private static ConcurrentQueue<LogMessages> logs = new ConcurrentQueue<LogMessages>();
        enum State
        {
            Executing = 0,
            Done = 1
        }
        struct LogMessages
        {
            public string meg;
            public LogLevel level;
        }

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test keeps two threads that both saw null from creating two instances.
        /// </summary>
        public static LogHelper Instance
        {
            get
            {

                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new LogHelper();
                        }
                    }
                }
                return _instance;
            }
        }
        private Action WriteLogEvent;
        enum LogLevel
        {
            [Description("Debug")]
            Debug = 0,
            [Description("Error")]
            Error = 1,
        }
        //日志文件路径
        private string Path { get; set; }
        /// <summary>
        /// 5 × 1024 × 1024 = 5,242,880 bytes; a file at or above this size is rolled over before
        /// the next entry.
        /// </summary>
        private long maxLength = 1024 * 1024 * 5;
        private bool IsWrite = true;
        /// <summary>
        /// Separator between the day's base name and the roll-over number, as in
        /// &lt;yyyyMMdd&gt;nk1.log, &lt;yyyyMMdd&gt;nk2.log.
        /// </summary>
        private string extension = "nk";
        private bool istimestamp = true;

        public LogHelper()
        {
            try
            {
                Path = AppDomain.CurrentDomain.BaseDirectory + "\\Logs";
                //检查此路径存不存在该文件夹，如果不存在则创建
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                if (WriteLogEvent == null)
                {
                    WriteLogEvent += WriteLog;
                }
            }
            catch (Exception)
            {
                // Any failure while creating the folder leaves IsWrite false, so every later Error
                // or Info call returns at once.
                IsWrite = false;
            }
        }

        private void GetRegistry()
        {
            var local = Microsoft.Win32.Registry.LocalMachine;

            string Set = @"SOFTWARE\QUAVITEC\LOgSDK";
            var SetTable = local.OpenSubKey(Set);

            if (SetTable != null)
            {
                string ts = SetTable.GetValue("LogFile")?.ToString();
                if (ts != null)
                {
                    if (ts.Equals("1"))
                    {
                        IsWrite = true;
                    }
                    else
                    {
                        IsWrite = false;
                    }
                }
                else
                {
                    IsWrite = false;
                }
            }
            else
            {
                IsWrite = false;
            }
        }

        public void Error(string log)
        {
            WriteLogBasicAsyn(log, LogLevel.Error);
        }
        public void Info(string log)
        {
            WriteLogBasicAsyn(log, LogLevel.Debug); 
        }

        /// <summary>
        /// 日志文件绝对路径
        /// </summary>
        public string LogFilePath { get; private set; }

        /// <summary>
        /// 功能是写日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="level"></param>
        private void WriteLogBasic(string message, LogLevel level)
        {
            Encoding code = System.Text.Encoding.UTF8;
            string ID = "";
            string assemblyName = System.IO.Path.GetFileName(Assembly.GetEntryAssembly().GetName().Name);
            // Entries go to Logs\<entry assembly name>A\<yyyyMMdd>.log, with the date taken from
            // local time at each write, so a new day starts a new file.
            string fileRoute = Path + "\\" + assemblyName + "A";

            //检查此路径存不存在该文件夹，如果不存在则创建
            if (!Directory.Exists(fileRoute))
            {
                Directory.CreateDirectory(fileRoute);
            }
            //检查当天日志文件存在不存在，如果不存在则创建
            fileRoute += "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            
            FileStream fileStrem = null;
            //检查此文件是否存在
            if (System.IO.File.Exists(fileRoute))
            {
                // LogFilePath is set here and on roll-over only, so while a new day's file is
                // first created it keeps its earlier value, null at start.
                LogFilePath = fileRoute;
                //根据文件名去拿到所有的序列文件
                var files = Directory.GetFiles(System.IO.Path.GetDirectoryName(fileRoute) + "\\", "*" + System.IO.Path.GetExtension(fileRoute), SearchOption.TopDirectoryOnly).ToList().Select(System.IO.Path.GetFileNameWithoutExtension).ToList();
                // With more than one .log file present, the day's files are ordered by the number
                // after the last "nk" (none counts as -1) and the highest is used; ID keeps that
                // number only when above zero. Example: d.log, dnk1.log, dnk2.log sort as -1, 1,
                // 2, so dnk2.log is opened with ID "2".
                if (files.Count() > 1)
                {
                    string baseFileName = System.IO.Path.GetFileNameWithoutExtension(fileRoute);
                    var sortFiles = files.Where(x => x.StartsWith(baseFileName)).OrderBy(x => Regex.Split(x, extension, RegexOptions.RightToLeft).Length <= 1 ? -1 : int.Parse(Regex.Split(x, extension, RegexOptions.RightToLeft)[1])).ToList();
                    fileRoute = System.IO.Path.GetDirectoryName(fileRoute) + "\\" + sortFiles.Last() + System.IO.Path.GetExtension(fileRoute);
                    var newestNameParts = Regex.Split(sortFiles.Last(), extension, RegexOptions.RightToLeft);
                    ID = newestNameParts.Length > 1 && int.Parse(newestNameParts[1]) > 0 ? newestNameParts[1] : "";
                }
            }
            fileStrem = System.IO.File.Open(fileRoute, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            if (fileStrem != null)
            {
                // A full file is closed and the next number opened: dnk2.log with ID "2" gives
                // dnk3.log, and d.log with no ID gives dnk1.log.
                if (fileStrem.Length >= maxLength)
                {
                    fileStrem.Close();
                    //拿到上一个文件的ID值加1
                    var currentNameParts = Regex.Split(System.IO.Path.GetFileNameWithoutExtension(fileRoute), extension, RegexOptions.RightToLeft);
                    var nextFilePath = System.IO.Path.GetDirectoryName(fileRoute) + "\\" + currentNameParts[0] + extension + (string.IsNullOrWhiteSpace(ID) ? "1" : (int.Parse(ID) + 1).ToString()) + System.IO.Path.GetExtension(fileRoute);
                    fileStrem = System.IO.File.Open(nextFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

                    LogFilePath = nextFilePath;
                }
                // OpenOrCreate starts at offset 0, so the position moves to the end to append
                // instead of overwrite.
                fileStrem.Position = fileStrem.Length;
                //根据打开的文件流生成新的写入流，然后写入日志
                var sw = new StreamWriter(fileStrem, code);
                try
                {
                    if (istimestamp)
                    {
                        // Entry layout: local timestamp with seven fractional digits, the level
                        // name in brackets, the message, then a line of dashes.
                        sw.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffffff") + " ");
                    }

                    sw.Write("[" + Enum.GetName(typeof(LogLevel), level) + "]");
                    sw.Write(message);
                    sw.WriteLine("\r\n------------------------");

                }
                catch (Exception ex)
                {
                    // Error only enqueues; this thread still holds the drain flag, so the same
                    // WriteLog loop picks the message up.
                    Error(ex.Message);
                }
                finally
                {
                    sw.Close();
                    sw.Dispose();
                    fileStrem.Close();
                    fileStrem.Dispose();
                }
            }
        }

        /// <summary>
        /// 日志入队，并在空闲时写出队列中的日志
        /// </summary>
        private void WriteLogBasicAsyn(string meg_p, LogLevel level_p)
        {
   
            #region 是不是在support，支持写日志（异步方式调用内部方式）
            try
            {
                if (!IsWrite)
                {
                    return;
                }
                // A null message is stored as empty text.
                logs.Enqueue(new LogMessages { meg = meg_p ?? "", level = level_p });
                // Only the caller that changes Executing to Done runs WriteLog, synchronously on
                // its own thread; other callers just leave their message for that loop. Exceptions
                // are swallowed, so logging does not throw to the caller.
                if (Interlocked.CompareExchange(ref state, (int)State.Done, (int)State.Executing) == (int)State.Executing)
                {
                    WriteLogEvent?.Invoke();
                }
            }
            catch (Exception)
            {
            }
            #endregion

            
        }

        void WriteLog()
        {
            try
            {
                LogMessages log;
                #region 将消费者队列中的数据，顺序出队，然后写文件
                while (logs.TryDequeue(out log))
                {
                    try
                    {
                        WriteLogBasic(log.meg, log.level);
                    }
                    catch (Exception) //异常不作处理
                    {
                    }
                }
                #endregion
            }
            catch (Exception)
            {
            }
            // The flag is released only after the queue reads empty, letting the next caller start
            // a new drain.
            Interlocked.CompareExchange(ref state, (int)State.Executing, (int)State.Done);
        }


        //供测试
        public static void WriteLogD(string msg)
        {
            // Writes to the console only, without the queue or any log file.
            Console.WriteLine("msg:'{0}", msg);
        }

    }
}
