/*
 * Keeps one shared list of records parsed from a comma-separated text file and hands them out one
 * at a time. Each handed-out record is marked in memory and also appended to a sibling file whose
 * name ends in 已用.txt. Connection stores the path. ReaderFile rebuilds the list and then marks the
 * entries already in the sibling file. GetUUIDdata returns the next unmarked entry, and
 * SetUUIDdata marks it. The list, the cursor and the path live on the single instance, so
 * Connection must come before ReaderFile.
 */
using System;
using System.Collections.Generic;
using ToolModels;
using ToolCore;
using System.IO;
using ToolModels;
using ToolCore;

namespace BelnoLix
{
    public class CTxtFile
    {
        private static object _sLock = new object();
        /// <summary>
        /// Created lazily by Instance; the null check is repeated inside the lock so that two
        /// threads passing the first check still build only one object.
        /// </summary>
        private static CTxtFile _instance = null;

        /// <summary>
        /// Start point for GetUUIDdata's scan; it moves only to the index of the entry being
        /// returned, never past it.
        /// </summary>
        public int nIndex = 0;
        public List<CUUIDinfo> uUIDdatas = new List<CUUIDinfo>();
        private string strPath = "";

        private CTxtFile()
        {
        }

        public static CTxtFile Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new CTxtFile();
                        }
                    }
                }
                return _instance;
            }
        }



        public void Connection(string ExcPath)
        {
            strPath = ExcPath;
        }

        public void ReaderFile()
        {
            try
            {
                // The list is cleared before any check, so an empty path leaves it empty and a
                // read error leaves only the rows parsed before the error.
                uUIDdatas.Clear();
                if (!string.IsNullOrEmpty(strPath))
                {
                    using (StreamReader sr = new StreamReader(strPath))
                    {
                        string aLine;
                        while ((aLine = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(aLine))
                            {
                                CUUIDinfo cUUIDinfo = null;
                                string[] fields = aLine.Split(',');
                                // A four-field line is taken only when its last field is not the
                                // resource marker. A four-field line that ends in the marker
                                // matches neither branch and is dropped, as is any line with
                                // another field count.
                                if (fields.Length == 4 && fields[3] != LangHelper.GetResource("BelnoLix_CTxtFile_1"))
                                {
                                    cUUIDinfo = new CUUIDinfo();
                                    // Rows starting with lkwl take the pid from fields[3] and
                                    // ignore fields[2]. Other rows use fields[2] as pid and
                                    // fields[3] as license, e.g. A1,K1,P1,L1 gives uuid A1, key
                                    // K1, pid P1, license L1.
                                    if (fields[0].Substring(0, 4) == "lkwl")
                                    {
                                        cUUIDinfo.strUuid = fields[0];
                                        cUUIDinfo.strKey = fields[1];
                                        cUUIDinfo.strPid = fields[3];
                                    }
                                    else
                                    {
                                        cUUIDinfo.strUuid = fields[0];
                                        cUUIDinfo.strKey = fields[1];
                                        cUUIDinfo.strPid = fields[2];
                                        cUUIDinfo.strLicense = fields[3];
                                    }
                                }
                                else if (fields.Length == 3)
                                {
                                    cUUIDinfo = new CUUIDinfo();
                                    cUUIDinfo.strUuid = fields[0];
                                    cUUIDinfo.strKey = fields[1];
                                    cUUIDinfo.strPid = fields[2];
                                }
                                if (cUUIDinfo != null)
                                {
                                    uUIDdatas.Add(cUUIDinfo);
                                }
                            }
                        }
                    }
                    // Drops the last four characters and appends 已用.txt, e.g. codes.txt becomes
                    // codes已用.txt; SetFile derives the same name, so both read and write one file.
                    string usedFilePath = strPath.Remove(strPath.Length - 4, 4) + "已用.txt";
                    if (File.Exists(usedFilePath))
                    {
                        using (StreamReader sr = new StreamReader(usedFilePath))
                        {
                            string aLine;
                            while ((aLine = sr.ReadLine()) != null)
                            {
                                if (!string.IsNullOrEmpty(aLine))
                                {
                                    string[] fields = aLine.Split(',');

                                    // Only the first field of a used line is compared, and only
                                    // the first list entry with that uuid gets marked.
                                    foreach (CUUIDinfo u in uUIDdatas)
                                    {
                                        if (u.strUuid == fields[0])
                                        {
                                            u.strResult = LangHelper.GetResource("BelnoLix_CTxtFile_1");
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Returns the first entry at or after nIndex whose strResult is empty, or null if none
        /// remains. Nothing is marked here, so repeated calls return the same record until
        /// SetUUIDdata marks it.
        /// </summary>
        public ToolModels.CUUIDinfo GetUUIDdata()
        {
            CUUIDinfo cUUIDinfo = null;
            if (uUIDdatas.Count > 0)
            {
                for (int i = nIndex; i < uUIDdatas.Count; i++)
                {
                    if ((string.IsNullOrEmpty(uUIDdatas[i].strResult)))
                    {
                        nIndex = i;
                        cUUIDinfo = uUIDdatas[i];
                        break;
                    }
                }
            }
            return cUUIDinfo;
        }

        public ToolModels.CUUIDinfo GetUUIDdataFromUid(string Uid)
        {
            CUUIDinfo cUUIDinfo = null;
            if (uUIDdatas.Count > 0)
            {
                foreach (CUUIDinfo c in uUIDdatas)
                {
                    if (c.strUuid == Uid)
                    {
                        cUUIDinfo = c;
                        break;
                    }
                }
            }
            return cUUIDinfo;
        }

        private void SetSheet1Row(int nRow, string uuID, string key)
        {
            using (var fs1 = new FileStream("names.txt", FileMode.Open, FileAccess.ReadWrite))
            {
                var sw1 = new StreamWriter(fs1);
                sw1.WriteLine();
            }
        }


        /// <summary>
        /// Appends strLineOld plus the suffix as one line, creating the sibling file first if it is
        /// missing; append mode keeps earlier lines.
        /// </summary>
        private void SetFile(string strFileNew, string strLineOld, string suffix = "已用")
        {
            strFileNew = strFileNew.Remove(strFileNew.Length - 4, 4) + "已用.txt";
            if (!File.Exists(strFileNew))
            {
                File.Create(strFileNew).Close();
            }
            using (StreamWriter sw = new StreamWriter(strFileNew, true))
            {
                sw.WriteLine(strLineOld + suffix);
            }
        }

        /// <summary>
        /// Marks the first list entry with the same uuid and also the object passed in, then
        /// appends the record to the sibling file so that a later ReaderFile marks it again.
        /// </summary>
        public void SetUUIDdata(ToolModels.CUUIDinfo cUUIDinfo)
        {
            foreach (CUUIDinfo c in uUIDdatas)
            {
                if (c.strUuid == cUUIDinfo.strUuid)
                {
                    c.strResult = LangHelper.GetResource("BelnoLix_CTxtFile_1");
                    break;
                }
            }

            cUUIDinfo.strResult = LangHelper.GetResource("BelnoLix_CTxtFile_1");
            string usedLine;
            if (string.IsNullOrWhiteSpace(cUUIDinfo.strLicense))
            {
                usedLine = cUUIDinfo.strUuid + "," + cUUIDinfo.strKey + "," + cUUIDinfo.strPid;
            }
            else
            {
                usedLine = cUUIDinfo.strUuid + "," + cUUIDinfo.strKey + "," + cUUIDinfo.strLicense + cUUIDinfo.strPid;
            }
            SetFile(strPath, usedLine, "已用");
        }
    }
}
