/*
 * Loads pairs of an SNHead text and an SNLong integer from a comma-separated text file into a list
 * held on one lazily created instance. Connection stores the path and ReaderFile rebuilds the list
 * from it, so Connection must be called first.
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
    public class CTxtFileL4kSN
    {
        private static object _sLock = new object();
        private static CTxtFileL4kSN _instance = null;

        public int nIndex = 0;
        public List<L4KSNKey> uUIDdatas = new List<L4KSNKey>();
        private string strPath = "";

        private CTxtFileL4kSN()
        {
        }

        public static CTxtFileL4kSN Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new CTxtFileL4kSN();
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
                // Cleared first, so an empty path or a missing file leaves the list empty, and a
                // read error leaves only the rows parsed before it.
                uUIDdatas.Clear();
                if ((!String.IsNullOrEmpty(strPath)) && File.Exists(strPath))
                {
                    using (StreamReader sr = new StreamReader(strPath))
                    {
                        string aLine;
                        while ((aLine = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(aLine))
                            {
                                L4KSNKey snKey = null;
                                string[] fields = aLine.Split(',');
                                // Lines with at least two fields are kept and any extra fields are
                                // ignored; e.g. AB,12 gives SNHead AB and SNLong from stringToInt
                                // applied to 12.
                                if (fields.Length >= 2)
                                {
                                    snKey = new L4KSNKey();
                                    snKey.SNHead = fields[0];
                                    snKey.SNLong = fields[1].stringToInt();
                                    uUIDdatas.Add(snKey);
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
    }
}
