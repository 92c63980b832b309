/*
 * Static helpers for the application's INI configuration files and working folders. The path
 * fields are built when the type first initializes, from the application base directory, system
 * folders and language resource strings; reFilePathS rebuilds the resource-based ones later. INI
 * data is handled in two ways. The Win32 private-profile calls read, write and delete keys and
 * sections. Plain line parsing reads and rewrites files in the system default ANSI encoding, where
 * a blank line or the next "[" header ends a section. The remaining methods copy, create, read and
 * clear files and folders, and LocalFilePath adds more paths built from CommonAppData.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ToolCore
{
    public class INI
    {
        /// <summary>
        /// Resolves to the user's Personal (Documents) folder, not to the local application data
        /// folder.
        /// </summary>
        public static string LocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Machine-wide application data folder from the OS. GetFolderPath returns it without a
        /// trailing separator, so whatever is appended to it must supply its own.
        /// </summary>
        public static string CommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);//存储在软件用户运行目录下（情况是否重装，不需要重新配置）
        /// <summary>
        /// Base directory of the running application. It normally ends with a separator, which is
        /// why the fields below append names such as "AppConfig.ini" or "Upgrade\\" directly.
        /// </summary>
        public static string CommonAppData = AppDomain.CurrentDomain.BaseDirectory;//获取应用程序根目录
        /// <summary>
        /// Static fields initialize in the order they are written, so SubPath2 and SubPath are set
        /// before CommonDataPath, UserDataPath and the fields built from them. Moving a field above
        /// one it uses would concatenate null into its value.
        /// </summary>
        public static string SubPath2 = LangHelper.GetResource("Add_INI_File_1") + "\\LightDefaultMode";//快速检测开发
        public static string SubPath = LangHelper.GetResource("Add_INI_File_1");//标准工模
        public static string CommonDataPath = CommonApplicationData + SubPath;//标准工模A配置文件上传重命名目录
        public static string UserDataPath = CommonAppData + SubPath;//标准工模B配置文件上传重命名目录
        public static string UserOfflinePath = CommonAppData + LangHelper.GetResource("Add_INI_File_2");//实时生产文件夹路径存储
        public static string UserPrintPath = CommonAppData + LangHelper.GetResource("Add_INI_File_3");//条码打印模板存储路径
        public static string UserWorkItemPath = CommonAppData + LangHelper.GetResource("Add_INI_File_4");//实测检测相关记录存储路径(逻辑相关)
        public static string boxNumberItemPath = CommonAppData + "BoxNumber\\";//防呆防错相关SN存储路径
        public static string zxSnNumberItemPath = CommonAppData + "ZXSNNumber\\";//P5_专线相关SN存储路径
        public static string WpfAppTestToolConfig = CommonAppData + "AppConfig.ini";//升级信息文件
        public static string UpgradePath = CommonAppData + "Upgrade\\";//升级文件存储路径
        public static string WpfNVRSetAppConfig = CommonAppData + "NVRAppConfig.ini";//NVR文件
        public static string NVRSetFiles = CommonAppData + "NVRSetFiles\\";//NVR配置文件
        public static string NVRLogoFiles = CommonAppData + "NVRLOGO\\";//NVRLOGO配置文件
        public static string ctAutoBind = CommonAppData + "ctAutoBind.ini";//5中控设置指示灯设备归属地
        /// <summary>
        /// Depends on UserDataPath, so it changes with the resource-based folder name. reFilePathS
        /// rebuilds it together with UserDataPath.
        /// </summary>
        public static string SetingConfig = UserDataPath + "\\custommode.ini";//自定义工模配置文件
        public static string L4KSNConfig = UserDataPath + "\\L4KSN.txt";//L4KSN追溯性记录
        public static string SetingConfigDefault = CommonAppData + "custommode.ini";//自定义模版
        public static string SetingConfigType = CommonAppData + "\\" + LangHelper.GetResource("Add_SetingConfig_12") + ".ini";//设备类型
        public static string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);//获取桌面路径
        public static string newDetectDirTemp = CommonAppData + "DetectDir\\Temp";
        public static string newDetectDirRemote = CommonAppData + "DetectDir\\Remote";
        public static string newDetectDirOperate = CommonAppData + "DetectDir\\Operate";
        /// <summary>
        /// These three hold bare file names, not paths. Callers join them to a folder, as
        /// GetPrintFile does with PrintTemplate and newDetectDirOperate.
        /// </summary>
        public static string newDetectFile = "DetectFile.xml";
        public static string PrintTemplate = "PrintTemplate.xml";
        public static string GeneralParameters = "GeneralParameters.ini";
        public static string HelpFilePath = CommonAppData + "Help";
        public static string HelpDirFile = CommonAppData + "Help\\help.INI";

        #region ini基础文件语言包客户端文件
        /// <summary>
        /// These are const fields, so their text is compiled into every caller. Changing one means
        /// rebuilding the callers that use it.
        /// </summary>
        public const string WinActivation = "WinActivation";
        public const string _AutomaticLogon = "automaticLogon";
        public const string _DevType = "DevType";
        public const string _SavePssw = "savePssw";
        public const string _User = "user";
        public const string _Pssw = "pssw";
        public const string _RBGBrush = "RGBrush";
        public const string _WIFIUser = "WIFIuser";
        public const string _WIFIPssw = "WIFIpssw";
        public const string _WIFIthreshold = "WIFIthreshold";
        public const string _ServiceID = "ServiceID";
        public const string _FlowServiceID = "FlowServiceID";
        public const string _isshare = "isshare";
        public const string _TSFilePath = "TSFilePath";
        public const string _Lang = "Lang";
        public const string _NeedDeviceVersion = "NeedDeviceVersion";
        public const string _Need4GVersion = "Need4GVersion";
        public const string _isrecord = "isrecord";
        public const string _Printing2 = "printing2";
        public const string _Focus = "focus";
        public const string _TempCloseVideo = "TempCloseVideo";
        public const string _PTZspeed = "PTZspeed";
        public const string _repeatPrint = "RepeatPrint";
        public const string _NeedDeviceType = "NeedDeviceType";
        public const string _NetworkDetection = "NetworkDetection";
        public const string _MICVolume = "MICVolume";
        public const string _BoxNO = "BoxNO";
        public const string _HSABSN = "HSABSN";
        public const string _L4K = "L4K";
        public const string _P6SOTASFilePath = "P6SOTASFilePath";
        public const string _L4KVersion = "L4KVersion";
        public const string _Upgrade = "Upgrade";
        public const string _FTPURL = "FTPURL";
        public const string _FTPUser = "FTPUser";
        public const string _FTPPssw = "FTPPssw";
        public const string _UpgradeFile = "UpgradeFile";
        public const string _isUpgradeFile = "isUpgradeFile";
        public const string logoImagePtah = "logoImagePtah";
        public const string startImagePtah = "startImagePtah";
        public const string channelImagePtah = "channelImagePtah";
        public const string setParameterPtah = "setParameterPtah";
        public const string isIPC = "isIPC";
        public const string isFileSvr = "isFileSvr";
        public const string UuserID = "userID";
        #endregion

        /// <summary>
        /// No CharSet is given, so the strings marshal as ANSI. The INI text is therefore read and
        /// written in the system code page, not as Unicode.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

        /// <summary>
        /// The StringBuilder overload suits single values. A list result with embedded null
        /// characters would be cut at its first null here.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// This byte-buffer alias of the same entry point keeps the null separators. ReadKeys and
        /// ReadSections need that when the key or section argument is null and the call returns a
        /// list.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileStringA(string section, string key, string def, Byte[] retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, Byte[] retVal, int size, string filePath);

        /// <summary>
        /// Fills the buffer with the section's "key=value" entries, each ending in a null
        /// character, with an extra null after the last one.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileSection(string lpAppName, byte[] lpszReturnBuffer, int nSize, string lpFileName);
        /// <summary>
        /// Looks in two places and returns the first path that exists, or "" if neither does. The
        /// first check is always the fixed PrintTemplate name in the Operate folder, whatever
        /// fileName is. Only when that file is missing is fileName tried under UserDataPath.
        /// Example: with no Operate\PrintTemplate.xml and a file "a.xml" in UserDataPath,
        /// GetPrintFile("a.xml") returns UserDataPath + "\\a.xml".
        /// </summary>
        public static string GetPrintFile(string fileName)
        {
            string path = newDetectDirOperate + "\\" + PrintTemplate;
            if (!File.Exists(path))
            {
                path = UserDataPath + "\\" + fileName;
                if (!File.Exists(path))
                {
                    path = "";
                }
            }
            return path;
        }
        /// <summary>
        /// Same fallback order as GetPrintFile, but fileName is used in both folders. Callers must
        /// treat "" as "not found", because an empty path is never returned for an existing file.
        /// </summary>
        public static string GetnewDetectDirOperate(string fileName)
        {
            string path = newDetectDirOperate + "\\" + fileName;
            if (!File.Exists(path))
            {
                path = UserDataPath + "\\" + fileName;
                if (!File.Exists(path))
                {
                    path = "";
                }
            }
            return path;
        }
        /// <summary>
        /// 按段Section读
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public static string ReadValue(string filePath, string section, string key)
        {
            return File.ReadAllLines(filePath, System.Text.Encoding.Default)
              .SkipWhile(l => !l.TrimStart().StartsWith($"[{section}]"))
              .Skip(1)//移除[section]
              .TakeWhile(l => !string.IsNullOrWhiteSpace(l) && !l.TrimStart().StartsWith("["))
              .ToList().FirstOrDefault(l => l.Contains("=") && l.Split(new char[] { '=' }, 2)[0].Trim() == key)?.Split(new char[] { '=' }, 2)[1]?.Trim();
        }
        /// <summary>
        /// 覆盖原来的从某段柱某个键值
        /// </summary>
        /// <param name="_path">文件路径</param>
        /// <param name="section">文件段落</param>
        /// <param name="key">文件段落的 键</param>
        /// <param name="value">文件段落 修改 的键值 </param>
        public static void UpdateValueManual(string _path, string section, string key, string value)
        {
            // Loads the whole file, edits the list in memory, and writes every line back at the
            // end. Lines it does not touch, comments included, keep their place.
            var lines = File.ReadAllLines(_path, System.Text.Encoding.Default).ToList();
            bool sectionFound = false;
            // An empty file gets a new section header followed by the key line.
            if (lines.Count == 0) // 如果列表为空
            {
                // 直接添加段落和键值对
                lines.Add($"[{section}]");
                lines.Add($"{key}={value}");
            }
            else
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    // Only the first matching header is edited, because the outer loop breaks
                    // after handling it. The match uses StartsWith, so "[A] ;note" also counts as
                    // section A.
                    if (lines[i].Trim().StartsWith($"[{section}]"))////如果这一行是我们想要的段落
                    {
                        sectionFound = true;
                        // 初始化一个标志来检查是否找到了匹配的键
                        bool keyFound = false;
                        // 遍历该段落的下一行直到遇到另一个段落或结束字符串
                        int j = i + 1;
                        // j stops at the first blank line, the next header or the end of the list.
                        // That is where a new key is inserted when none matches, so it lands
                        // before a blank line that separates sections. Example: "[A]", "x=1", "",
                        // "[B]" with key y gives "[A]", "x=1", "y=…", "", "[B]".
                        for (; j < lines.Count && !string.IsNullOrWhiteSpace(lines[j]) && !lines[j].Trim().StartsWith("["); j++)
                        {
                            // 获取当前行的键
                            if (lines[j].Split('=')[0].Trim() == key)
                            {
                                keyFound = true;
                                // 改变该键的值
                                lines[j] = $"{key}={value}";
                                break;//只改变一次值
                            }
                        }
                        // 如果没有找到键，则在当前段落末尾添加新的键值对
                        if (!keyFound)
                        {
                            lines.Insert(j, $"{key}={value}");
                        }
                        break;
                    }
                }
                // The section was not found, so the header and key are appended at the end of the
                // file.
                if (!sectionFound)
                {
                    lines.Add($"[{section}]");
                    lines.Add($"{key}={value}");  
                }
            }
            File.WriteAllLines(_path, lines, System.Text.Encoding.Default); 
        }

        /// <summary>
        /// 将IPList保存到文件（专线BoxIp特殊参数读写方式）
        /// </summary>
        public static void WriteValueManual(string _path, System.Text.Encoding encoding)
        {
            // 验证参数
            if (string.IsNullOrEmpty(_path) || encoding == null)
            {
                return;
            }
            // Reads the file as ANSI and writes the same lines back in the given encoding, so only
            // the file's encoding changes. A missing file makes File.ReadAllLines throw, since
            // only a null or empty path and a null encoding return early.
            List<string> list=File.ReadAllLines(_path, System.Text.Encoding.Default).ToList();
            File.WriteAllLines(_path, list, encoding);
        }
        /// <summary>
        /// 获取ini文件所有段落
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> ReadIniFileSections(string filePath)
        {
            // Collects header names in file order. Duplicates stay in the list, and a missing file
            // gives an empty list.
            List<string> sectionNames = new List<string>();
            string currentSection = "";

            if (File.Exists(filePath))
            {
                foreach (string line in File.ReadAllLines(filePath, System.Text.Encoding.Default))
                {
                    string newline = line.Trim();

                    if (newline.StartsWith("["))
                    {
                        // Drops the first and last characters of the trimmed line. This relies on
                        // the header ending in ']': "[Net]" gives "Net".
                        currentSection = newline.Substring(1, newline.Length - 2);
                        sectionNames.Add(currentSection);
                    }
                }
            }

            return sectionNames;
        }

        /// <summary>
        /// 获得某一节的所有KEY
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> ReadKeysEx(string SectionName, string filePath)
        {
            // Lines are trimmed, blank lines and lines starting with ';' are ignored, and only
            // lines containing '=' add a key. Keys are returned in file order.
            List<string> keys = new List<string>();

            if (File.Exists(filePath))
            {
                bool inSection = false;
                bool pastSection = false;
                foreach (var line in File.ReadAllLines(filePath, System.Text.Encoding.Default))
                {
                    var newline = line.Trim();
                    // Once the wanted section has been seen and another section starts, pastSection
                    // makes every later line be skipped, even if the same section name appears
                    // again later.
                    if (newline.Trim().StartsWith("["))
                    {
                        // The match is a prefix test on the trimmed line. "[A]" also matches "[A]
                        // ;comment", but not "[AB]", because the closing bracket is part of the
                        // prefix.
                        if (newline.Trim().StartsWith("[" + SectionName + "]"))
                        {
                            inSection = true;
                            pastSection = false;
                        }
                        else
                        {
                            if (inSection)
                            {
                                pastSection = true;
                                inSection = false;
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(newline) || newline.StartsWith(";"))
                            continue;
                        else
                        {
                            if (pastSection)
                                continue;
                            else
                            {
                                if (inSection)
                                {
                                    // Splitting into at most two parts keeps any later '=' in the
                                    // value. Only the trimmed left side is kept as the key.
                                    string[] s = newline.Split(new char[] { '=' }, 2);
                                    if (s.Length == 2)
                                        keys.Add(s[0].Trim());
                                }
                            }

                        }
                    }
                }
            }

            return keys;
        }
        #region 获取该节下的所有键名
        /// <summary>
        /// 获取指定节点下的所有key=value（专线ini文件专用）
        /// </summary>
        /// <param name="SectionName">路径节点</param>
        /// <param name="filePath">ini文件路径</param>
        /// <returns></returns>
        public static Dictionary<string, string> ReadKeysValue(string SectionName, string filePath)
        {
            // The parsing rules are the same as in ReadKeysEx. Entries go into a dictionary with
            // trimmed keys and values, and only lines after the first matching header are read.
            Dictionary<string, string> keys = new Dictionary<string, string>();

            if (File.Exists(filePath))
            {
                bool inSection = false;
                bool pastSection = false;
                foreach (var line in File.ReadAllLines(filePath, System.Text.Encoding.Default))
                {
                    var newline = line.Trim();
                    if (newline.Trim().StartsWith("["))
                    {
                        if (newline.Trim().StartsWith("[" + SectionName + "]"))
                        {
                            inSection = true;
                            pastSection = false;
                        }
                        else
                        {
                            if (inSection)
                            {
                                pastSection = true;
                                inSection = false;
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(newline) || newline.StartsWith(";"))
                            continue;
                        else
                        {
                            if (pastSection)
                                continue;
                            else
                            {
                                if (inSection)
                                {
                                    // Empty values are kept. An entry whose key is empty after
                                    // trimming is skipped.
                                    string[] s = newline.Split(new char[] { '=' }, 2);
                                    if (s.Length == 2 && !string.IsNullOrEmpty(s[0].Trim()) && !string.IsNullOrEmpty(s[0].Trim()))
                                        keys.Add(s[0].Trim(), s[1].Trim());
                                }
                            }
                        }
                    }
                }
            }

            return keys;
        }
        #endregion

        #region 判断编码
        /// <summary>
        /// 自动识别编码
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Encoding DetectEncoding(string filePath)
        {
            // Returns either the encoding found from a byte order mark, strict UTF-8 when the
            // whole file decodes as UTF-8, or Encoding.Default otherwise. Opening the file happens
            // outside the try, so a missing file throws FileNotFoundException to the caller.
            Encoding encoding = null;
            // StreamReader changes CurrentEncoding only when it finds a byte order mark. A file
            // without one is read as strict UTF-8, and bytes that are not UTF-8 (ANSI or GBK)
            // give the system's ANSI code page.
            using (var reader = new StreamReader(filePath, new UTF8Encoding(false, true), true))
            {
                try
                {
                    // The whole file must be read. Decoding errors only show up when the invalid
                    // bytes are reached, and CurrentEncoding only reflects a byte order mark after
                    // the first read.
                    reader.ReadToEnd();
                    encoding = reader.CurrentEncoding;
                }
                catch (DecoderFallbackException)
                {
                    encoding = Encoding.Default;
                }
                reader.Close();
            }
            return encoding;
        }
        #endregion
        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static List<string> ReadKeys(string SectionName, string iniFilename)
        {
            //获取指定配置文件指定节下的所有键名:
            List<string> result = new List<string>();
            // A 64 KB buffer bounds the total size of all key names returned. The count returned
            // by the call tells how many bytes are valid.
            Byte[] Buffer = new Byte[65536];
            uint bufLen = GetPrivateProfileStringA(SectionName, null, null, Buffer, Buffer.Length, iniFilename);
            int j = 0;
            // Each null byte ends one name, which is decoded from j up to that byte. Example: if
            // the first bufLen bytes are "a\0bb\0", the loop yields "a" and "bb".
            for (int i = 0; i < bufLen; i++)
            {
                if (Buffer[i] == 0)
                {
                    result.Add(System.Text.Encoding.Default.GetString(Buffer, j, i - j));
                    j = i + 1;
                }
            }
            return result;
        }
        /// <summary>
        /// 通过节和key获取value
        /// </summary>
        /// <param name="iniFile">配置文件路径</param>
        /// <param name="category">节</param>
        public static Dictionary<string, string> GetKeys(string iniFile, string category)
        {
            // Uses the Win32 section reader, so the file's comments and layout rules follow that
            // API rather than the line parsers above.
            Dictionary<string, string> map = new Dictionary<string, string>();
            // The buffer is a fixed 2048 bytes. A section whose entries take more space than that
            // comes back cut short.
            Byte[] buf = new Byte[2048];
            GetPrivateProfileSection(category, buf, 2048, iniFile);
            // Trimming nulls removes the unused zero tail of the buffer before splitting. For a
            // missing section the buffer stays all zeros, the split gives one empty entry, that
            // entry is skipped, and the dictionary comes back empty.
            string[] entries = Encoding.Default.GetString(buf).Trim('\0').Split('\0');
            foreach (string entry in entries)
            {
                // Splitting on the first '=' only keeps the rest as the value, so "k=a=b" maps
                // k to "a=b". A repeated key makes Add throw.
                string[] kv = entry.Split(new char[] { '=' }, 2);
                if (kv.Length < 2)
                    continue;
                map.Add(kv[0], kv[1]);
            }
            return map;
        }

        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static List<string> ReadSections(string iniFilename)
        {
            //获取指定配置文件中的所有段名节名
            List<string> result = new List<string>();
            Byte[] Buffer = new Byte[65536];
            // Passing null for the section makes the API list every section name instead of key
            // names. The null-separated result is split the same way as in ReadKeys.
            uint bufLen = GetPrivateProfileStringA(null, null, null, Buffer, Buffer.Length, iniFilename);
            int j = 0;
            for (int i = 0; i < bufLen; i++)
            {
                if (Buffer[i] == 0)
                {
                    result.Add(System.Text.Encoding.Default.GetString(Buffer, j, i - j));
                    j = i + 1;
                }
            }
            return result;
        }

        /// <summary>
        /// 判断节是否存在
        /// </summary>
        /// <param name="Section"></param>
        /// <returns></returns>
        public static bool isSection(string iniFilename, string Section)
        {
            // Reads all section names on every call. The string comparison is ordinal and
            // case-sensitive, so "net" is not found when the file has "[Net]".
            List<string> sections = ReadSections(iniFilename);
            foreach (string item in sections)
            {
                if (item == Section)
                { return true; }
            }
            return false;
        }
        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static string ReadIni(string section, string key, string iniFilePath)
        {
            // The 65535-character capacity caps the length of a value that can be returned. The
            // same capacity is passed to the API as the buffer size.
            StringBuilder sb = new StringBuilder(65535);
            bool done = false;
            // An exception leaves the loop after one try anyway, because done is set to true after
            // the catch too. A missing key or file returns "".
            for (int i = 0; i < 4; i++)
            {
                if (done)
                    break;
                try
                {
                    // The "" default means a missing key or file gives an empty string, so an
                    // empty stored value cannot be told apart from an absent one.
                    GetPrivateProfileString(section, key, "", sb, sb.Capacity, iniFilePath);
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "ReadIni");//关键代码存在热插拔并发导致删除修改重建文件错误处理
                    Thread.Sleep(10);
                }
                done = true;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static int ReadIniToint(string section, string key, string iniFilePath)
        {
            // Starts at -1, so a missing or empty value returns -1. Example: "42" gives 42. "abc"
            // fails TryParse, which sets value to 0, and the check below turns that back into -1.
            // A stored "0" parses and returns 0.
            int value = -1;
            byte[] getword = new Byte[1024 * 2];
            int length = GetPrivateProfileString(section, key, "", getword, 1024 * 2, iniFilePath);
            // The byte count from the API bounds the decode, so the unused zero bytes of the 2 KB
            // buffer are not included.
            string valueText = Encoding.GetEncoding(Encoding.UTF8.CodePage).GetString(getword, 0, length);
            if (!string.IsNullOrEmpty(valueText))
            {
                if (!int.TryParse(valueText, out value))
                {
                    if (value == 0)
                        value = -1;
                }
            }
            return value;
        }

        /// <summary>
        /// 写Ini文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <param name="Path"></param>
        public static void WriteIni(string section, string key, string value, string iniFilePath)
        {
            bool done = false;
            // Up to four attempts. An exception is logged, followed by a 10 ms pause and the next
            // attempt; success sets done and leaves the loop. After four failed attempts the
            // method returns without telling the caller.
            for (int i = 0; i < 4; i++)
            {
                if (done)
                    break;
                try
                {
                    FileInfo fi = new FileInfo(iniFilePath);
                    string folderPath = fi.DirectoryName;
                    // Creates the parent folder first, because the profile API does not create
                    // missing directories.
                    if (!Directory.Exists(folderPath))
                        Directory.CreateDirectory(folderPath);

                    // A missing file is created empty and closed, followed by a 500 ms pause
                    // before the write. IOException from creating it is only printed, and the
                    // write still goes ahead.
                    if (!File.Exists(iniFilePath))
                    {
                        FileStream fs = null;
                        try
                        {
                            fs = new FileStream(iniFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                        }
                        catch (IOException ex)
                        {
                            Console.WriteLine("An error occurred: " + ex.Message);
                        }
                        finally
                        {
                            if (fs != null)
                                fs.Close();
                        }
                        Thread.Sleep(500);
                    }

                    // This API call's failure result is not checked, so only exceptions lead to a
                    // retry.
                    WritePrivateProfileString(section, key, value, iniFilePath);
                }
                catch (Exception exp)
                {
                    Logger.Error(exp, "WriteIni");
                    Thread.Sleep(10);
                    continue;
                }
                done = true;
                break;
            }

        }
        /// <summary>
        /// Same folder and file preparation as the string overload, but with a single attempt and
        /// no retry. Exceptions are logged, not thrown.
        /// </summary>
        public static void WriteIni(string section, string key, int value, string iniFilePath)
        {
            try
            {
                FileInfo fi = new FileInfo(iniFilePath);
                string folderPath = fi.DirectoryName;
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                if (!File.Exists(iniFilePath))
                {
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(iniFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine("An error occurred: " + ex.Message);
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Close();
                    }
                    Thread.Sleep(500);
                }

                string valuestr = value.ToString();
                // Negative numbers are never written. The call returns without any change, so a
                // key keeps its old value when given -1.
                if (value >= 0)
                    WritePrivateProfileString(section, key, valuestr, iniFilePath);
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "WriteIni");
            }

        }
        /// <summary>
        /// 删除节点的某个键key
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="iniFilePath"></param>
        public static void DelKeys(string section, string key, string iniFilePath)
        {
            // Makes sure the folder and file exist, as the write methods do, then removes one key.
            // A missing file is therefore left behind as an empty file.
            try
            {
                FileInfo fi = new FileInfo(iniFilePath);
                string folderPath = fi.DirectoryName;
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                if (!File.Exists(iniFilePath))
                {
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(iniFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine("An error occurred: " + ex.Message);
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Close();
                    }
                    Thread.Sleep(100);
                }
                // A null value tells WritePrivateProfileString to delete the key instead of
                // writing it.
                WritePrivateProfileString(section, key, null, iniFilePath);
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "WriteIni");
            }
        }
        /// <summary>
        ///  删除节点
        /// </summary>
        /// <param name="section"></param>
        /// <param name="iniFilePath"></param>
        public static void Delsection(string section, string iniFilePath)
        {
            try
            {
                FileInfo fi = new FileInfo(iniFilePath);
                string folderPath = fi.DirectoryName;
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);
                if (!File.Exists(iniFilePath))
                {
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(iniFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine("An error occurred: " + ex.Message);
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Close();
                    }
                    Thread.Sleep(100);
                }
                // A null key tells WritePrivateProfileString to delete the whole section with all
                // its keys.
                WritePrivateProfileString(section, null, null, iniFilePath);
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "WriteIni");
            }
        }


        /// <summary>
        /// 复制文件至UserDataPath
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="FileName"></param>
        public static void CopyFileUserDataPath(string sourceAllFileName, string FileName)
        {
            try
            {
                // Creates UserDataPath when missing and then copies with overwrite on, so an
                // existing file of the same name is replaced. Failures are logged and not thrown.
                if (!Directory.Exists(UserDataPath))
                {
                    Directory.CreateDirectory(UserDataPath);
                }
                File.Copy(sourceAllFileName, UserDataPath + "\\" + FileName, true);
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CopyFile");
            }
        }
        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="FileName"></param>
        public static void CopyFile(string sourceAllFileName, string FileName, string desDetectDirTemp)
        {
            try
            {
                // Same pattern as CopyFileUserDataPath, with the target folder passed in. FileName
                // is joined with a backslash, so it should be a bare name.
                if (!Directory.Exists(desDetectDirTemp))
                {
                    Directory.CreateDirectory(desDetectDirTemp);
                }
                File.Copy(sourceAllFileName, desDetectDirTemp + "\\" + FileName, true);
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CopyFile");
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="FileName"></param>
        public static void DeleteFile(string sourceFileName, string FileName)
        {
            try
            {
                // Deletes the path passed as FileName. File.Delete does nothing when that file
                // does not exist, so only other errors reach the log.
                File.Delete(FileName);
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CopyFile");
            }
        }
        public static void CopyFileTemp(string sourceAllFileName, string FileName)
        {
            try
            {
                // Copies into newDetectDirTemp with overwrite on, creating the folder first.
                // Failures are logged.
                if (!Directory.Exists(newDetectDirTemp))
                {
                    Directory.CreateDirectory(newDetectDirTemp);
                }
                File.Copy(sourceAllFileName, newDetectDirTemp + "\\" + FileName, true);
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CopyFileTemp");
            }
        }

        public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive = false)
        {

            // An existing destination is emptied first, files and subfolders both, so the result
            // holds only what sourceDir holds. Nothing in this method catches exceptions, so copy
            // errors reach the caller.
            if (Directory.Exists(destinationDir))
            {
                DeleteDirFiles(destinationDir);
                Thread.Sleep(20);
            }
            else
            {
                Directory.CreateDirectory(destinationDir);
                Thread.Sleep(50);
            }

            // 获取所有子目录
            foreach (string subDir in Directory.GetDirectories(sourceDir, "*", SearchOption.AllDirectories))
            {
                // 创建子目录
                Directory.CreateDirectory(subDir.Replace(sourceDir, destinationDir));
                Thread.Sleep(10);
            }


            foreach (string filePath in Directory.GetFiles(sourceDir, "*.*", SearchOption.AllDirectories))
            {
                // Every file keeps its path relative to sourceDir, so files from subfolders land
                // in the matching subfolders created above.
                string destFilePath = Path.Combine(destinationDir, filePath.Substring(sourceDir.Length).TrimStart('\\', '/'));
                File.Copy(filePath, destFilePath, true);
            }
        }

        public static void CopyUpgradeFile(string sourceAllFileName, string FileName)
        {
            try
            {
                // Creates UpgradePath if needed and overwrites any earlier copy of the same name.
                // Failures are logged, not thrown.
                if (!Directory.Exists(UpgradePath))
                {
                    Directory.CreateDirectory(UpgradePath);
                }
                File.Copy(sourceAllFileName, UpgradePath + "\\" + FileName, true);
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CopyUpgradeFile");
            }
        }
        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="FileName"></param>
        public static string CreateINIFile(string sourceAllFileName, string FileName)
        {
            string text = "";
            try
            {
                // sourceAllFileName is used as a folder here. The folder is created if missing.
                if (!Directory.Exists(sourceAllFileName))
                {
                    Directory.CreateDirectory(sourceAllFileName);
                }
                // The folder and name are joined with no separator, so the folder argument must
                // end with one. Example: "C:\cfg\" and "dev" give "C:\cfg\dev.ini".
                string newFile = sourceAllFileName + FileName + ".ini";
                if (!File.Exists(newFile))
                {
                    // File.Create returns an open stream. Closing it at once releases the file so
                    // later INI writes can open it.
                    File.Create(newFile).Close();
                }
                text = newFile;
            }
            catch (System.Exception exp)
            {
                Logger.Error(exp, "CreateINIFile");
            }
            // Returns the file path on success and "" if anything failed, so callers must check
            // for "" before using it.
            return text;
        }


        /// <summary>
        ///读取文件信息
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="FileName"></param>
        public static string ReaderFile(string sourceAllFileName)
        {
            string text = "";
            try
            {
                // StreamReader here uses UTF-8 unless a byte order mark says otherwise. A null or
                // empty path, or any read error, returns "", and errors are only printed to the
                // console.
                if (!String.IsNullOrEmpty(sourceAllFileName))
                {
                    // using语确保StreamReader正确关闭和释放
                    using (StreamReader sr = new StreamReader(sourceAllFileName))
                    {
                        text = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }
            return text;

        }

        /// <summary>
        /// 刷新文件路径,（预防自定义功能调整地址，在C#文件内刷新地址便于软件重装刷新地址）
        /// </summary>
        public static void reFilePathS()
        {
            #region 刷新INI基础文件路径
            // The static initializers call LangHelper only once, when the type first loads. This
            // method rebuilds the resource-based paths and the fields derived from them with the
            // current resources. Paths made only from CommonAppData and fixed names, such as
            // UpgradePath or the DetectDir folders, are not touched.
            SubPath2 = LangHelper.GetResource("Add_INI_File_1") + "\\LightDefaultMode";//快速检测开发
            SubPath = LangHelper.GetResource("Add_INI_File_1");//标准工模
            CommonDataPath = CommonApplicationData + SubPath;//标准工模A配置文件上传重命名目录
            UserDataPath = CommonAppData + SubPath;//标准工模B配置文件上传重命名目录
            UserOfflinePath = CommonAppData + LangHelper.GetResource("Add_INI_File_2");//实时生产文件夹路径存储
            UserPrintPath = CommonAppData + LangHelper.GetResource("Add_INI_File_3");//条码打印模板存储路径
            UserWorkItemPath = CommonAppData + LangHelper.GetResource("Add_INI_File_4");//实测检测相关记录存储路径(逻辑相关) 
            WpfAppTestToolConfig = CommonAppData + "AppConfig.ini";//升级信息文件
            ctAutoBind = CommonAppData + "ctAutoBind.ini";//5中控设置指示灯设备归属地
            SetingConfig = UserDataPath + "\\custommode.ini";//自定义工模配置文件
            L4KSNConfig = UserDataPath + "\\L4KSN.txt";//L4KSN追溯性记录
            SetingConfigDefault = CommonAppData + "\\custommode.ini";//自定义模版
            SetingConfigType = CommonAppData + "\\" + LangHelper.GetResource("Add_SetingConfig_12") + ".ini";//设备类型;
            #endregion
        }

        /// <summary>
        /// 删除目录中所有文件
        /// </summary>
        /// <param name="directory"></param>
        public static void DeleteDirFiles(string directory)
        {
            try
            {
                //删除所有文件
                DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                // Only the top level of the folder is walked for files. Subfolders are removed
                // whole by the second loop.
                foreach (var item in directoryInfo.GetFiles())
                {
                    FileAttributes att = item.Attributes;

                    // FileInfo.Delete fails on read-only files, so the read-only flag is cleared
                    // before each delete.
                    if (att.HasFlag(FileAttributes.ReadOnly))
                    {
                        File.SetAttributes(item.FullName, att & ~FileAttributes.ReadOnly);
                    }

                    item.Delete();
                }

                foreach (var item in directoryInfo.GetDirectories())
                {
                    item.Delete(true);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the clearing at that point. Items not yet reached stay in
                // place, and the caller is not told.
                return;
            }
        }

        /// <summary>
        /// 删除目录中指定扩展名的文件
        /// </summary>
        /// <param name="directory"></param>
        public static void DeleteDirFiles(string directory, string tar)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                System.IO.FileInfo[] infos = directoryInfo.GetFiles();
                foreach (var item in infos)
                {
                    FileAttributes att = item.Attributes;

                    // The read-only flag is cleared on every file in the folder, including files
                    // whose extension does not match and which are kept.
                    if (att.HasFlag(FileAttributes.ReadOnly))
                    {
                        File.SetAttributes(item.FullName, att & ~FileAttributes.ReadOnly);
                    }

                    // The extension is lowercased and tested with Contains, so tar must be
                    // lowercase. Example: tar ".log" deletes "a.LOG" and "b.logx" but keeps
                    // "c.txt". Subfolders are not searched.
                    if (item.Extension.ToLower().Contains(tar))
                        item.Delete();
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }
    }
    public class INIparser
    {
        public INIparser()
        {

        }
    }
    /// <summary>
    /// Paths for the CoreConfigDate folder under the application base directory. CoreConfigDatePath
    /// has no trailing separator, so each file path adds its own backslash.
    /// </summary>
    public class LocalFilePath
    {
        public LocalFilePath()
        {

        }

        /// <summary>
        /// 配置文件存储数据库文件路径
        /// </summary>
        public static string CoreConfigDatePath = $"{INI.CommonAppData}CoreConfigDate";

        /// <summary>
        /// 模型1
        /// </summary>
        public static string DetectionItemTemplateC = CoreConfigDatePath + @"\DetectionItemTemplateC.xml";

        /// <summary>
        /// 分型
        /// </summary>
        public static string DetectionItemTemplateType = CoreConfigDatePath + @"\DetectionItemTemplateType.xml";

        /// <summary>
        /// 追溯编号房卡
        /// </summary>
        public static string SetingZXSNFile = CoreConfigDatePath + @"\SetingZXSN.ini";



    }

    /// <summary>
    /// Light检测字段Ini配置文件专用（避免检测项QmlConsumeHelper.cs检测超长）
    /// </summary>
    public class INILight
    {
        /// <summary>
        /// Ini文件路径
        /// </summary>
        public static string PathINILight = INI.CommonAppData + INI.SubPath2;

        #region 检测QML文件页面_Ini配置文件字段
        /// <summary>
        /// ircut配置文件节写死
        /// </summary>
        public const string IR_CUT_cfg = "IR_CUT_cfg";//配置文件节点

        /// <summary>
        /// 图像配置文件_节点
        /// </summary>
        public const string ImageCfg = "ImageCfg";//图像配置文件节点

        //ircut配置信息
        /// <summary>
        /// 支持智能夜视(<=0无 >0有)
        /// </summary>
        public const string bSupportIntelligentNight = nameof(bSupportIntelligentNight);
        /// <summary>
        /// 带IR仿真开启补(0黑白,非0彩色)
        /// </summary>
        public const string DLHasIRdetect = nameof(DLHasIRdetect);//带IR仿真开启补(0黑白,非0彩色)
        /// <summary>
        /// //双光开启状态(0只开白光，1为只开红外
        /// </summary>
        public const string DLopenStatus = nameof(DLopenStatus);//双光开启状态(0只开白光，1为只开红外

        #region 彩色和夜视
        /// <summary>
        /// 是否支持彩色夜视
        /// </summary>
        public const string bSupportColorNight = nameof(bSupportColorNight);//是否支持彩色夜视
        /// <summary>
        /// 是否支持自动彩色夜视
        /// </summary>
        public const string bSptColorNightAuto = nameof(bSptColorNightAuto);//是否支持自动彩色夜视
        /// <summary>
        /// 是否支持计划彩色夜视
        /// </summary>
        public const string bSptColorNightPlan = nameof(bSptColorNightPlan);//是否支持计划彩色夜视
        /// <summary>
        /// 计划型DN阈值
        /// </summary>
        public const string nColorNightThreshold = nameof(nColorNightThreshold);//计划型彩色开启的D/N阈值。
        /// <summary>
        /// 支持智能夜视的D/N阈值
        /// </summary>
        public const string nIntelligentThreshold = "nIntelligentThreshold";//支持智能夜视的D/N阈值
        #endregion

        #region 智能灯光
        /// <summary>
        /// 是否支持可变白光
        /// </summary>
        public const string bSupportVariableWhite = "bSupportVariableWhite";//是否支持可变白光
        /// <summary>
        /// 是否支持可变白光(自动)
        /// </summary>
        public const string bSptVaryWitAuto = "bSptVaryWitAuto";//是否支持可变白光(自动)
        /// <summary>
        /// 是否支持可变白光(手动：计划模式）
        /// </summary>
        public const string bSptVaryWitManuPlan = "bSptVaryWitManuPlan";//是否支持可变白光(手动：计划模式）
        /// <summary>
        /// 是否支持可变白光(手动：标准模式）
        /// </summary>
        public const string bSptVaryWitManuStd = "bSptVaryWitManuStd";//是否支持可变白光(手动：标准模式）
        /// <summary>
        /// 是否支持可变白光(手动：混合模式）
        /// </summary>
        public const string bSptVaryWitManuHsab = "bSptVaryWitManuHsab";//是否支持可变白光(手动：混合模式）
        /// <summary>
        /// 智能白光D/N阈值
        /// </summary>
        public const string WhiteThreshold = "WhiteThreshold";//智能白光D/N阈值
        /// <summary>
        /// 是否支持可变红外
        /// </summary>
        public const string bSupportVariableInfrared = "bSupportVariableInfrared";//是否支持可变红外
        /// <summary>
        /// 是否支持可变红外(自动)
        /// </summary>
        public const string bSptVaryIRAuto = "bSptVaryIRAuto";//是否支持可变红外(自动)
        /// <summary>
        /// 是否支持可变红外(手动)
        /// </summary>
        public const string bSptVaryIRManu = "bSptVaryIRManu";//是否支持可变红外(手动)
        /// <summary>
        /// 是否支持可变红外(手动：计划模式)
        /// </summary>
        public const string bSptVaryIRManuPlan = "bSptVaryIRManuPlan";//是否支持可变红外(手动：计划模式)
        /// <summary>
        /// 智能红外D/N阈值
        /// </summary>
        public const string InfraredThreshold = "InfraredThreshold";//智能红外D/N阈值
        /// <summary>
        /// 是否支持普通白光
        /// </summary>
        public const string bSupportNormalWhite = "bSupportNormalWhite";//是否支持普通白光
        /// <summary>
        /// 普通白光开启环境亮度上限阈值。
        /// </summary>
        public const string NormalWhiteLightOnLimit = "NormalWhiteLightOnLimit";//普通白光开启环境亮度上限阈值
        /// <summary>
        /// 普通白光关闭环境亮度下限阈值。
        /// </summary>
        public const string NormalWhiteLightOffLimit = "NormalWhiteLightOffLimit";//普通白光关闭环境亮度下限阈值。
        /// <summary>
        /// 是否支持普通红外
        /// </summary>
        public const string bSupportNormalInfrared = "bSupportNormalInfrared";//是否支持普通红外
        /// <summary>
        /// 支持普通红外(被动红外灯)
        /// </summary>
        public const string bSptNormIRPassive = "bSptNormIRPassive";//支持普通红外(被动红外灯)
        /// <summary>
        /// 支持普通红外(手动白天时关闭模式)
        /// </summary>
        public const string bSptNormIRDay = "bSptNormIRDay";//支持普通红外(手动白天时关闭模式)
        /// <summary>
        /// 支持普通红外(手动夜晚时开启模式)
        /// </summary>
        public const string bSptNormIRNight = "bSptNormIRNight";//支持普通红外(手动夜晚时开启模式)
        /// <summary>
        /// 支持普通红外(手动常开)
        /// </summary>
        public const string bSptNormIRActive = "bSptNormIRActive";//支持普通红外(手动常开)
        /// <summary>
        /// 支持普通红外(手动计划模式)
        /// </summary>
        public const string bSptNormIRplan = "bSptNormIRplan";//支持普通红外(手动计划模式)
        #endregion

        #endregion
    }
}
