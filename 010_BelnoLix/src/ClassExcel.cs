/*
 * Reads and updates Excel workbooks in two ways: SQL run through OLE DB against named worksheets,
 * and NPOI workbook objects loaded from disk, edited and saved back. Each OLE DB method puts a new
 * connection in the shared objConn field, fills a DataSet or runs a parameterized UPDATE, and
 * closes the connection again. After Connection and GetsSheet1 have loaded the rows, uUIDdatas and
 * the nIndex cursor let GetUUIDdata and SetUUIDdata hand out unused rows one at a time. Most NPOI
 * export formats come in pairs: a "Head" method makes a new file with a header row, and an "Ex"
 * method reopens that file, adds rows below LastRowNum and writes the whole workbook back. Reader
 * methods turn rows back into model objects and drop any row whose parsing throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using FFmpeg.AutoGen;
using ToolCore;
using ToolModels;

using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.IO;
using System.Collections.ObjectModel;

namespace BelnoLix
{
    /// <summary>
    /// The constructor is private, so this object is reached only through Instance; its lists,
    /// cursor and stored path therefore carry state from one caller to the next.
    /// </summary>
    public class ClassExcel
    {
        /// <summary>
        /// Raised by CreateData once for each inserted row, after that row's INSERT has succeeded;
        /// the sender is the row's uuid string and the event args are null.
        /// </summary>
        public System.EventHandler EventHandlerAddData;

        /// <summary>
        /// Lock object used only while Instance creates the shared object.
        /// </summary>
        private static object _sLock = new object();

        /// <summary>
        /// Holds the connection of whichever OLE DB method ran last; each of those methods assigns
        /// a new connection, opens it and closes it before it returns.
        /// </summary>
        System.Data.OleDb.OleDbConnection objConn;

        /// <summary>
        /// Rows loaded by GetsSheet1. An entry counts as unused while its strResult is null or
        /// empty.
        /// </summary>
        public List<CUUIDinfo> uUIDdatas = new List<ToolModels.CUUIDinfo>();

        /// <summary>
        /// Cursor into uUIDdatas. GetUUIDdata moves it onto the entry it returns and SetUUIDdata
        /// marks that entry. GetsSheet1 clears the list but leaves this value alone, so after a
        /// reload the scan still starts at the old position.
        /// </summary>
        public int nIndex = 0;

        private static ClassExcel _instance;

        private System.Data.OleDb.OleDbConnection objConnOEMBoxs;
        /// <summary>
        /// Workbook path set by Connection. GetsSheet1, the uuid update behind SetUUIDdata and both
        /// SetSNSheet1Row overloads read it, so they work on whatever path was stored last.
        /// </summary>
        private string strPath = "";

        public List<SNdata> SNdatas = new List<SNdata>();
        /// <summary>
        /// Collects every row that GetP6SSNSheet1 hands out; this class only ever appends to it.
        /// </summary>
        public List<SNdata> SNdatasP6s = new List<SNdata>();

        private ClassExcel()
        {
        }

        public static ClassExcel Instance
        {
            get
            {
                // If static instance is null -> initialize it
                if (_instance == null)
                {
                    // Double-checked creation: the outer null test skips the lock once the object
                    // exists. The inner test, made while holding the lock, stops two threads that
                    // both saw null from each creating an object.
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassExcel();
                        }
                    }
                }
                return _instance;
            }

        }

        /// <summary>
        /// Only stores the path; no connection is opened until GetsSheet1 or one of the update
        /// methods runs.
        /// </summary>
        public void Connection(string ExcPath)
        {
            strPath = ExcPath;
        }

        public void GetsSheet1()
        {

            // Uses the OLE DB Excel provider, which by default treats the first worksheet row as
            // column names. That is why row[0] below is the first data row, and why UPDATE
            // statements elsewhere can name columns such as [uuid] and [result].
            string sCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(sCon);
            objConn.Open();

            // The list is cleared first, so a second call replaces its contents instead of adding
            // to them.
            uUIDdatas.Clear();

            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand("SELECT * FROM [sheet1$]  ", objConn);
            System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter();
            objAdapter.SelectCommand = objCmdSelect;

            System.Data.DataSet objDataset = new System.Data.DataSet();

            objAdapter.Fill(objDataset, "XLData");

            if (objDataset != null)
            {
                System.Data.DataTable dTable = objDataset.Tables[0];
                if (dTable != null)
                {
                    
                    // Each row is read in its own try block: a row that throws is left out and the
                    // other rows still load.
                    for (int cl = 0; cl < dTable.Rows.Count; cl++)
                    {
                        try
                        {
                            System.Data.DataRow row = dTable.Rows[cl];
                            CUUIDinfo info = new CUUIDinfo();

                            info.strUuid = row[0].ToString();
                            info.strKey = row[1].ToString();

                            // The column count picks the layout. With 3 columns the third is the
                            // result. With 5 columns the third is strPid, and column index 4 feeds
                            // both strLicense and strResult. With any other count only uuid and
                            // key are filled.
                            if (dTable.Columns.Count == 3)
                            {
                                object o = row[2];
                                // A blank Excel cell arrives as DBNull, which is not null, so this
                                // test passes and ToString produces an empty string.
                                if (o != null)
                                {
                                    info.strResult = o.ToString();
                                }
                            }
                            else if (dTable.Columns.Count == 5)
                            {
                                info.strPid = row[2].ToString();
                                object o1 = row[4];
                                if (o1 != null)
                                {
                                    info.strLicense = o1.ToString();
                                }
                                //备注：兼容？修改后的sn  DV试产三码表.xlsx
                                object o2 = row[4];
                                if (o2 != null)
                                {
                                    info.strResult = o2.ToString();
                                }

                            }
                            uUIDdatas.Add(info);
                        }
                        catch(Exception E)
                        {

                        }
                    }
                }
            }

            objConn.Close();
        }

        /// <summary>
        /// Single-cell update. The column names result and condition are spliced into the SQL
        /// inside brackets, while the two values are sent as parameters. OLE DB binds ? markers by
        /// position, not by the @ names, so the two AddWithValue calls must stay in this order.
        /// Example: result "操作结果" and condition "设备did" give update [Sheet1$] set [操作结果] = ? WHERE
        /// [设备did] = ?. Null values are sent as empty strings.
        /// </summary>
        private void SetSheet1Row(string ExcPath, string result, string resultV, string condition, string conditionV,string Tabel= "Sheet1")
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ExcPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
           System.Data.OleDb.OleDbConnection objConnApp = new System.Data.OleDb.OleDbConnection(appconn);

            objConnApp.Open();

            string sql = "update [" + Tabel +"$] set  [" + result + "] = ? WHERE [" + condition + "] = ?";
            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand(sql, objConnApp);
            objCmdSelect.Parameters.AddWithValue("@resultV", resultV ?? "");
            objCmdSelect.Parameters.AddWithValue("@conditionV", conditionV ?? "");

            objCmdSelect.ExecuteNonQuery();
            objConnApp.Close();
        }

        /// <summary>
        /// Writes the string LangHelper.GetResource returns for key BelnoLix_CTxtFile_1 into the
        /// result column of every sheet1 row whose uuid equals uuID, in the workbook at strPath.
        /// </summary>
        private void SetSheet1Row(int nRow,string uuID, string  key)
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(appconn);

            objConn.Open();

            string sql = "update [sheet1$] set  [result] = ? WHERE [uuid] = ?";
            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand(sql, objConn);
            objCmdSelect.Parameters.AddWithValue("@result", LangHelper.GetResource("BelnoLix_CTxtFile_1") ?? "");
            objCmdSelect.Parameters.AddWithValue("@uuid", uuID ?? "");

            objCmdSelect.ExecuteNonQuery();

            objConn.Close();
        }

        /// <summary>
        /// Scans forward from nIndex, not from zero, and returns the first entry whose strResult is
        /// empty, moving nIndex onto it. Returns null when no such entry remains or the list is
        /// empty. It does not step past the entry it returns, so two calls without SetUUIDdata in
        /// between return the same entry. Example: results "x", "", "" with nIndex 0 return entry 1
        /// and leave nIndex at 1.
        /// </summary>
        public CUUIDinfo GetUUIDdata()
        {
            CUUIDinfo cUUIDinfo = null;
            if (uUIDdatas.Count > 0)
            {
                for (int i = nIndex; i < uUIDdatas.Count; i++)
                {
                    if(String.IsNullOrEmpty(uUIDdatas[i].strResult))
                    {
                        nIndex = i;

                        cUUIDinfo = uUIDdatas[i];
                        break;
                    }
                }
            }
            return cUUIDinfo;
        }
        /// <summary>
        /// Marks the entry at nIndex both in memory and in the workbook, so the next GetUUIDdata
        /// call moves past it. If the resource lookup returns null or an empty string, strResult
        /// stays empty and GetUUIDdata hands out the same entry again.
        /// </summary>
        public void SetUUIDdata()
        {
            // Keeps nIndex inside the list, which matters when GetsSheet1 has reloaded fewer rows
            // than before.
            if (uUIDdatas.Count > 0 && uUIDdatas.Count > nIndex)
            {
                uUIDdatas[nIndex].strResult = LangHelper.GetResource("BelnoLix_CTxtFile_1");
                SetSheet1Row(nIndex, uUIDdatas[nIndex].strUuid, uUIDdatas[nIndex].strKey);
            }
        }
        public void Close()
        {

        }

        /// <summary>
        /// The parameters strPath and uUIDdatas hide the fields with the same names, so this method
        /// neither uses nor changes the stored path or the loaded list.
        /// </summary>
        public void CreateData(string strPath,List<CUUIDinfo> uUIDdatas)
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";
            objConn = new System.Data.OleDb.OleDbConnection(appconn);

            objConn.Open();
            try
            {
                // CREATE TABLE makes a new worksheet with these five column headers. If it throws,
                // control goes to the catch below before any row is inserted.
                string sql = "CREATE TABLE [sheet1] ([uuid] varchar,[key] varchar,[parameter3] varchar,[parameter4] varchar, [result] varchar) ";
                System.Data.OleDb.OleDbCommand objCmd = new System.Data.OleDb.OleDbCommand(sql, objConn);

                objCmd.ExecuteNonQuery();
                // Each item gets its own INSERT. The result column is always written as an empty
                // literal, so when GetsSheet1 reads the five-column sheet these rows have an empty
                // strResult and count as unused.
                foreach (var item  in uUIDdatas)
                {

                    sql = "INSERT INTO  [sheet1$] ([uuid] ,[key] ,[parameter3] ,[parameter4],[result] ) VALUES (?, ?, ?, ?, '')";

                    System.Data.OleDb.OleDbCommand objCmd1 = new System.Data.OleDb.OleDbCommand(sql, objConn);
                    objCmd1.Parameters.AddWithValue("@uuid", item.strUuid ?? "");
                    objCmd1.Parameters.AddWithValue("@key", item.strKey ?? "");
                    objCmd1.Parameters.AddWithValue("@parameter3", item.strPid ?? "");
                    objCmd1.Parameters.AddWithValue("@parameter4", item.strLicense ?? "");

                    objCmd1.ExecuteNonQuery();

                    // An exception in any INSERT ends the loop. Rows inserted before it stay in
                    // the file, later items are not written, and finally still closes the
                    // connection.
                    if (EventHandlerAddData != null)
                        EventHandlerAddData(item.strUuid, null);
                }
            }
            catch (Exception Ex)
            {
               
            }
            finally
            {
                objConn.Close();
            }
        }
        /// <summary>
        /// Reads Sheet1 of the given workbook into a new list of SN/UID pairs. The out parameter
        /// hides the SNdatas field, so the field is not filled here. The return value is the total
        /// number of data rows, including rows that were skipped. With fewer than two columns no
        /// row is added, but the count is still returned.
        /// </summary>
        public int GetsSNSheet1(string strPath, out List<SNdata> SNdatas)
        {
            // An out parameter must be assigned on every path; it is replaced by a new empty list
            // once the connection is open.
            SNdatas = null;
            int Count = 0;
            string sCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(sCon);
            objConn.Open();
            SNdatas = new List<SNdata>();

            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand("SELECT * FROM [Sheet1$]  ", objConn);
            System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter();
            objAdapter.SelectCommand = objCmdSelect;

            System.Data.DataSet objDataset = new System.Data.DataSet();

            objAdapter.Fill(objDataset, "SNData");

            if (objDataset != null)
            {
                System.Data.DataTable dTable = objDataset.Tables[0];
                if (dTable != null)
                {
                    Count = dTable.Rows.Count;
                    for (int rowIndex = 0; rowIndex < Count; rowIndex++)
                    {
                        try
                        {
                            System.Data.DataRow row = dTable.Rows[rowIndex];
                            SNdata info = new SNdata();

                            info.strSn = row[0].ToString();

                            if (dTable.Columns.Count >= 2)
                            {
                                info.strUid = row[1].ToString();
                                SNdatas.Add(info);
                            }
                        }
                        catch (Exception E)
                        {

                        }
                    }
                }
            }

            objConn.Close();

            return Count;
        }
        /// <summary>
        /// Writes the resource string into the result column of the DV试产三码表 worksheet row whose SN
        /// column equals strSN, in the workbook at strPath.
        /// </summary>
        private void SetSNSheet1Row(int nRow, string strSN, string key)
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(appconn);

            objConn.Open();

            string sql = "update [DV试产三码表$] set  [result] = ? WHERE [SN] = ?";
            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand(sql, objConn);
            objCmdSelect.Parameters.AddWithValue("@result", LangHelper.GetResource("BelnoLix_CTxtFile_1") ?? "");
            objCmdSelect.Parameters.AddWithValue("@SN", strSN ?? "");

            objCmdSelect.ExecuteNonQuery();

            objConn.Close();
        }

        /// <summary>
        /// Runs the same update as the private overload once per SN, all over one connection. Each
        /// SN's update has its own try block, so a failing SN is skipped and the others are still
        /// written. A null list just opens and closes the connection.
        /// </summary>
        public void SetSNSheet1Row(List<string> strSNs)
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(appconn);

            objConn.Open();
            if (strSNs != null)
            {
                foreach (var sn in strSNs)
                {
                    try
                    {
                        string sql = "update [DV试产三码表$] set  [result] = ? WHERE [SN] = ?";
                        System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand(sql, objConn);
                        objCmdSelect.Parameters.AddWithValue("@result", LangHelper.GetResource("BelnoLix_CTxtFile_1") ?? "");
                        objCmdSelect.Parameters.AddWithValue("@SN", sn ?? "");

                        objCmdSelect.ExecuteNonQuery();
                    }
                    catch (Exception ex) {

                    }
                }
            }
            objConn.Close();
            
        }

        /// <summary>
        /// Hands out the next free serial from the SN表 worksheet. The first row whose result is not
        /// exactly 已用 and whose UID is empty is added to SNdatasP6s and returned, and the scan
        /// stops there. info is reassigned for every row read, so when no row qualifies the last
        /// row read is returned; null comes back only when the sheet has no data rows. Example:
        /// rows (A, u1, 已用) then (B, blank, blank) return B.
        /// </summary>
        public SNdata GetP6SSNSheet1(string strPath)
        {

            int Count = 0;
            string sCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(sCon);
            objConn.Open();
            SNdata info = null;

            
            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand("SELECT * FROM [SN表$]  ", objConn);
            System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter();
            objAdapter.SelectCommand = objCmdSelect;

            System.Data.DataSet objDataset = new System.Data.DataSet();

            objAdapter.Fill(objDataset, "SNData");

            if (objDataset != null)
            {
                System.Data.DataTable dTable = objDataset.Tables[0];
                if (dTable != null)
                {
                    Count = dTable.Rows.Count;
                    for (int rowIndex = 0; rowIndex < Count; rowIndex++)
                    {
                        try
                        {
                            System.Data.DataRow row = dTable.Rows[rowIndex];
                            info = new SNdata();

                            info.strSn = row[0].ToString();

                            // UID and result are read only when the sheet has at least three
                            // columns. Otherwise both stay unset, and the first row read
                            // qualifies.
                            if (dTable.Columns.Count >= 3)
                            {
                                object uidCell = row[1];
                                if (uidCell != null)
                                {
                                    info.strUid = uidCell.ToString();
                                }
                                object resultCell = row[2];
                                if (resultCell != null)
                                {
                                    info.strResult = resultCell.ToString();
                                }
                            }
                            if (String.IsNullOrEmpty(info.strResult) || info.strResult != "已用")
                            {
                                if (String.IsNullOrEmpty(info.strUid))
                                {
                                    SNdatasP6s.Add(info);
                                    break;
                                }
                            }
                        }
                        catch (Exception E)
                        {

                        }
                    }
                }
            }

            objConn.Close();

            return info;
        }
        /// <summary>
        /// Claims a serial by writing UID and the resource string into the row whose SN matches.
        /// The three AddWithValue calls follow the order of the ? markers (UID, result, SN) because
        /// OLE DB binds them by position.
        /// </summary>
        public void SetP6SSNSheet1Row(string strPath, string strSN, string UID)
        {
            string appconn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(appconn);

            objConn.Open();

            string sql = "update [SN表$] set [UID] = ?,[result] = ? WHERE [SN] = ?";
            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand(sql, objConn);
            objCmdSelect.Parameters.AddWithValue("@UID", UID ?? "");
            objCmdSelect.Parameters.AddWithValue("@result", LangHelper.GetResource("BelnoLix_CTxtFile_1") ?? "");
            objCmdSelect.Parameters.AddWithValue("@SN", strSN ?? "");

            objCmdSelect.ExecuteNonQuery();

            objConn.Close();
        }


        /// <summary>
        /// Looks up a type's CMIIT ID in a workbook. An empty path falls back to OEMTYPE.xlsx under
        /// INI.UserDataPath. When the file is missing or TypeName is empty, no connection is opened
        /// and an OEMTYPE with default fields is returned. A missing file therefore returns the
        /// same kind of value as a type with no matching row.
        /// </summary>
        public OEMTYPE GetOEMTYPESheet1Row(string strPath, string TypeName)
        {
            if (String.IsNullOrEmpty(strPath))
            {
                strPath = INI.UserDataPath + "\\OEMTYPE.xlsx";
            }
            bool isHaveFile = System.IO.File.Exists(strPath);

            OEMTYPE oemtypeinfo  = new OEMTYPE();
            int Count = 0;
            if (isHaveFile && !String.IsNullOrEmpty(TypeName))
            {
                
                string sCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

                //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
                objConn = new System.Data.OleDb.OleDbConnection(sCon);
                objConn.Open();

                // The TypeName filter runs in the provider. If several rows match, the loop below
                // overwrites the same object each time and the last matching row wins; with no
                // match the object keeps its default fields.
                System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand("SELECT * FROM [Sheet1$]  WHERE [TypeName] = ? ", objConn);
                objCmdSelect.Parameters.AddWithValue("@TypeName", TypeName);
                System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter();
                objAdapter.SelectCommand = objCmdSelect;

                System.Data.DataSet objDataset = new System.Data.DataSet();

                objAdapter.Fill(objDataset, "SNData");

                if (objDataset != null)
                {
                    System.Data.DataTable dTable = objDataset.Tables[0];
                    if (dTable != null)
                    {
                        Count = dTable.Rows.Count;
                        for (int rowIndex = 0; rowIndex < Count; rowIndex++)
                        {
                            try
                            {
                                System.Data.DataRow row = dTable.Rows[rowIndex];
                                

                                oemtypeinfo.strTypeName = row[0].ToString();

                                if (dTable.Columns.Count >= 2)
                                {
                                    object cmiitIdCell = row[1];
                                    if (cmiitIdCell != null)
                                    {
                                        oemtypeinfo.strCMIITID = cmiitIdCell.ToString();
                                    }
                                }
                            }
                            catch (Exception E)
                            {

                            }
                        }
                    }
                }

                objConn.Close();
            }
            return oemtypeinfo;

        }
        /// <summary>
        /// Same contract as GetOEMTYPESheet1Row, but it reads an INI file, by default OEMTYPE.INI
        /// under INI.UserDataPath. The result holds TypeName and whatever INI.ReadIni returns for
        /// "CMIITID" and that name; a missing file or an empty TypeName gives an OEMTYPE with
        /// default fields.
        /// </summary>
        public OEMTYPE GetOEMTYPESheet1RowINI(string strPath, string TypeName)
        {
            if (String.IsNullOrEmpty(strPath))
            {
                strPath = INI.UserDataPath + "\\OEMTYPE.INI";
            }
            bool isHaveFile = System.IO.File.Exists(strPath);

           
            OEMTYPE info = new OEMTYPE();
            if (isHaveFile && !String.IsNullOrEmpty(TypeName))
            {
                string CMIITID = INI.ReadIni("CMIITID", TypeName, strPath);

                info.strTypeName = TypeName;
                info.strCMIITID = CMIITID;
            }
            return info;

        }

        /// <summary>
        /// 创建生成excel文件    
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="fileName"></param>
        /// <param name="isResetFile"></param>
        /// <param name="strfileAllPath"></param>
        /// <returns></returns>
        public bool SetFile(string strPath, string fileName, bool isResetFile, out string strfileAllPath)
        {
            bool isSucceed = false;

            // When isResetFile is set and strPath is not empty, strPath is treated as a directory:
            // the file path is built from it and fileName, and the directory is created if needed.
            // Otherwise strPath is used as the full file path. Example: "out", "A", true give
            // "out\A.xlsx".
            string strfileAllPathTemp = strPath;
            if (isResetFile && !String.IsNullOrEmpty(strPath))
            {
                strfileAllPathTemp = strPath + "\\" + fileName + ".xlsx";

                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }
            }

            // Success means the file already exists or DataTableToExcelHead has just created it
            // with a header row, returning 1. An empty path returns false with an empty
            // strfileAllPath.
            if (!string.IsNullOrEmpty(strfileAllPathTemp))
            {
                if (System.IO.File.Exists(strfileAllPathTemp))
                {
                    isSucceed = true;
                }
                else if (!System.IO.File.Exists(strfileAllPathTemp))
                {
                    if (DataTableToExcelHead(strfileAllPathTemp) > 0)
                    {
                        isSucceed = true;
                    }
                    
                }
                
            }
            strfileAllPath = strfileAllPathTemp;
            return isSucceed;
        }
        /// <summary>
        /// Appends one record to the first sheet of an existing workbook. The file is read into
        /// memory and its stream closed before editing, because the same file is opened again later
        /// for writing.
        /// </summary>
        public int DataTableToExcel(string fileName, Info4GSave data,string sheetName)
        {
            int Count = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                Count = sheet.LastRowNum;

                // LastRowNum is the zero-based index of the last row. NPOI reports 0 both for an
                // empty sheet and for a sheet holding only a header row, so in both cases row 0 is
                // created again with these labels, replacing any header that was there.
                if (Count == 0)
                {

                    var headerRow = sheet.CreateRow(0);

                    headerRow.CreateCell(0).SetCellValue("DID");

                    headerRow.CreateCell(1).SetCellValue("MAC地址");

                    headerRow.CreateCell(2).SetCellValue("序列号");

                    headerRow.CreateCell(3).SetCellValue("版型ID");

                }

                // The new record goes one row below the last existing row; Count is then increased
                // again, so the method returns the sheet's row total. Example: LastRowNum 5 puts
                // the record at row 6 and returns 7; a header-only sheet puts it at row 1 and
                // returns 2.
                Count++;

                var dataRow = sheet.CreateRow(Count);
                

                dataRow.CreateCell(0).SetCellValue(data.did);

                dataRow.CreateCell(1).SetCellValue(data.mac);

                dataRow.CreateCell(2).SetCellValue(data.deviceSn);              

                dataRow.CreateCell(3).SetCellValue(data.deviceType);

                Count++;

                // The whole workbook is written back to the same path; FileMode.Open requires the
                // file to still exist.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                // Any failure inside the try, including the write, is printed and returns -1. A
                // failure while first reading the file happens before the try and reaches the
                // caller as an exception.
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return Count;
        }

        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int DataTableToExcelEx(string fileName, List<Info4GSave> data, string sheetName)
        {
            // Batch form of DataTableToExcel. It adds every item below the last existing row,
            // writing the header first when LastRowNum is 0, and saves once. rowCount ends one
            // past the last written row. Example: LastRowNum 3 and two items write rows 4 and 5
            // and return 6. An empty list still rewrites the file and returns LastRowNum + 1.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;

                if (rowCount == 0)
                {

                    var headerRow = sheet.CreateRow(0);

                    headerRow.CreateCell(0).SetCellValue("DID");

                    headerRow.CreateCell(1).SetCellValue("MAC地址");

                    headerRow.CreateCell(2).SetCellValue("序列号");

                    headerRow.CreateCell(3).SetCellValue("版型ID");

                }

                rowCount++;

                for (Count = 0; Count < data.Count; Count++)
                {
                    var dataRow = sheet.CreateRow(rowCount);
                    

                    dataRow.CreateCell(0).SetCellValue(data[Count].did);

                    dataRow.CreateCell(1).SetCellValue(data[Count].mac);

                    dataRow.CreateCell(2).SetCellValue(data[Count].deviceSn);

                    dataRow.CreateCell(3).SetCellValue(data[Count].deviceType);

                    rowCount++;
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int DataTableToExcelHead(string fileName)
        {
            // Returns 0 for a path that already exists, without touching the file. A new workbook
            // is built only when nothing exists at the path yet.
            if(File.Exists(fileName))
            {
                return 0;
            }
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            // ".xlsx" is tested before ".xls" because ".xls" is also contained in ".xlsx". IndexOf
            // must be above 0, so the extension must appear after the first character. Any other
            // name leaves workbook null, and the method returns -1.
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                // A newly created sheet reports LastRowNum 0, so this branch runs. Column widths
                // are in units of 1/256 of a character, so 7000 is about 27 characters.
                if (count == 0)
                {
                    var headerRow = sheet.CreateRow(0);
                    headerRow.CreateCell(0).SetCellValue("did");
                    headerRow.CreateCell(1).SetCellValue("mac");
                    headerRow.CreateCell(2).SetCellValue("deviceSn");
                    headerRow.CreateCell(3).SetCellValue("deviceType");
                    for (int j = 0; j < 4; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }

                    ret = 1;
                }

                // OpenOrCreate creates the file here, since the existence check above has ruled
                // out an existing one.
                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
            
        }

        /// <summary>
        /// Returns -1 on any failure, including a stream that cannot be read as a workbook.
        /// </summary>
        public static int DataTableToExcelEx(string fileName, MemoryStream stream)
        {
            try
            {
                // The stream must hold a complete workbook; it is written out unchanged. Success
                // always returns 0.
                IWorkbook workbook = WorkbookFactory.Create(stream);
                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();
            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int Info4GPassDataTableToExcelEx(string fileName, List<Info4GPassSave> data, string sheetName)
        {
            // Same append scheme as DataTableToExcelEx, with twelve columns. The header is written
            // only when LastRowNum is 0. A file made by Info4GPassDataTableToExcelHead holds just
            // its header row and reports 0, so its seven labels are replaced by these twelve on
            // the first append.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;

                if (rowCount == 0)
                {

                    IRow headerRow = sheet.CreateRow(0);

                    headerRow.CreateCell(0).SetCellValue("DID");

                    headerRow.CreateCell(1).SetCellValue("MAC地址");

                    headerRow.CreateCell(2).SetCellValue("序列号(SN)");

                    headerRow.CreateCell(3).SetCellValue("版型ID");

                    headerRow.CreateCell(4).SetCellValue("产品型号");

                    headerRow.CreateCell(5).SetCellValue("IMEI");

                    headerRow.CreateCell(6).SetCellValue("ICCID1(内置卡)");

                    headerRow.CreateCell(7).SetCellValue("ICCID2(外置卡)");

                    headerRow.CreateCell(8).SetCellValue("OPS账号");

                    headerRow.CreateCell(9).SetCellValue("产测账号");

                    headerRow.CreateCell(10).SetCellValue("测试时间");

                    headerRow.CreateCell(11).SetCellValue("产测文件");

                }

                rowCount++;

                for (Count = 0; Count < data.Count; Count++)
                {
                    var dataRow = sheet.CreateRow(rowCount);

                    dataRow.CreateCell(0).SetCellValue(data[Count].did);

                    dataRow.CreateCell(1).SetCellValue(data[Count].mac);

                    dataRow.CreateCell(2).SetCellValue(data[Count].deviceSn);

                    dataRow.CreateCell(3).SetCellValue(data[Count].deviceType);

                    dataRow.CreateCell(4).SetCellValue(data[Count].deviceTypeName);

                    dataRow.CreateCell(5).SetCellValue(data[Count].cmei);

                    // When ToolStatics.isICCID19 accepts the value, it is cut to its first 19
                    // characters. The assignment changes the caller's object, so the shortened
                    // ICCID remains in the data list after the call.
                    if(ToolStatics.isICCID19(data[Count].ICCID1))
                    {
                        data[Count].ICCID1 = data[Count].ICCID1.Substring(0, 19);
                    }

                    dataRow.CreateCell(6).SetCellValue(data[Count].ICCID1);

                    if (ToolStatics.isICCID19(data[Count].ICCID2))
                    {
                        data[Count].ICCID2 = data[Count].ICCID2.Substring(0, 19);
                    }

                    dataRow.CreateCell(7).SetCellValue(data[Count].ICCID2);

                    dataRow.CreateCell(8).SetCellValue(data[Count].SvrUser);

                    dataRow.CreateCell(9).SetCellValue(data[Count].User);

                    // The test-time column gets the time of the export, not a time stored on the
                    // record, formatted with the "G" pattern of the current culture.
                    dataRow.CreateCell(10).SetCellValue(DateTime.Now.ToString("G"));

                    dataRow.CreateCell(11).SetCellValue(data[Count].TestFileName);

                    rowCount++;
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int Info4GPassDataTableToExcelHead(string fileName)
        {
            // Builds a new workbook with a seven-label header and column widths for seventeen
            // columns. It does not check for an existing file; the workbook is written to the path
            // with OpenOrCreate.
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                if (count == 0)
                {
                    var headerRow = sheet.CreateRow(0);
                    headerRow.CreateCell(0).SetCellValue("did");
                    headerRow.CreateCell(1).SetCellValue("mac");
                    headerRow.CreateCell(2).SetCellValue("deviceSn");
                    headerRow.CreateCell(3).SetCellValue("deviceType");
                    headerRow.CreateCell(4).SetCellValue("cmei");
                    headerRow.CreateCell(5).SetCellValue("ICCID");
                    headerRow.CreateCell(6).SetCellValue("SN");
                    for (int j = 0; j < 17; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }
                    ret = 1;
                }

                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // Exceptions thrown by Write are swallowed here, so the method still returns 1.
                // Failures earlier in the try return -1 through the outer catch.
                try
                {
                    workbook.Write(fs);
                }
                catch
                {
                }
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int Info4GPassDataTableToExcelExDBFail(string fileName, List<Info4GPassSave> data, string sheetName)
        {
            // Seventeen-column version of Info4GPassDataTableToExcelEx. It adds the dealer,
            // channel, chip, board and factory columns; the header, append and return rules are
            // the same.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            // A file that cannot be parsed is ignored here and leaves workbook null. The
            // GetSheetAt call that follows sits outside the try below, so it then throws to the
            // caller instead of returning -1.
            try
            {
                workbook = WorkbookFactory.Create(fs);
            }
            catch
            {

            }
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;

                if (rowCount == 0)
                {

                    IRow headerRow = sheet.CreateRow(0);

                    headerRow.CreateCell(0).SetCellValue("DID");

                    headerRow.CreateCell(1).SetCellValue("MAC地址");

                    headerRow.CreateCell(2).SetCellValue("序列号(SN)");

                    headerRow.CreateCell(3).SetCellValue("版型ID");

                    headerRow.CreateCell(4).SetCellValue("产品型号");

                    headerRow.CreateCell(5).SetCellValue("IMEI");

                    headerRow.CreateCell(6).SetCellValue("ICCID1(内置卡)");

                    headerRow.CreateCell(7).SetCellValue("ICCID2(外置卡)");

                    headerRow.CreateCell(8).SetCellValue("OPS账号");

                    headerRow.CreateCell(9).SetCellValue("产测账号");

                    headerRow.CreateCell(10).SetCellValue("测试时间");

                    headerRow.CreateCell(11).SetCellValue("产测文件");

                    headerRow.CreateCell(12).SetCellValue("OPS账号ID");

                    headerRow.CreateCell(13).SetCellValue("云存通道数");

                    headerRow.CreateCell(14).SetCellValue("ChipID");

                    headerRow.CreateCell(15).SetCellValue("BoardId");

                    headerRow.CreateCell(16).SetCellValue("FactoryID");

                }

                rowCount++;

                for (Count = 0; Count < data.Count; Count++)
                {
                    var dataRow = sheet.CreateRow(rowCount);

                    dataRow.CreateCell(0).SetCellValue(data[Count].did);

                    dataRow.CreateCell(1).SetCellValue(data[Count].mac);

                    dataRow.CreateCell(2).SetCellValue(data[Count].deviceSn);

                    dataRow.CreateCell(3).SetCellValue(data[Count].deviceType);

                    dataRow.CreateCell(4).SetCellValue(data[Count].deviceTypeName);

                    dataRow.CreateCell(5).SetCellValue(data[Count].cmei);

                    if (ToolStatics.isICCID19(data[Count].ICCID1))
                    {
                        data[Count].ICCID1 = data[Count].ICCID1.Substring(0, 19);
                    }

                    dataRow.CreateCell(6).SetCellValue(data[Count].ICCID1);

                    if (ToolStatics.isICCID19(data[Count].ICCID2))
                    {
                        data[Count].ICCID2 = data[Count].ICCID2.Substring(0, 19);
                    }

                    dataRow.CreateCell(7).SetCellValue(data[Count].ICCID2);

                    dataRow.CreateCell(8).SetCellValue(data[Count].SvrUser);

                    dataRow.CreateCell(9).SetCellValue(data[Count].User);

                    dataRow.CreateCell(10).SetCellValue(DateTime.Now.ToString("G"));

                    dataRow.CreateCell(11).SetCellValue(data[Count].TestFileName);

                    dataRow.CreateCell(12).SetCellValue(data[Count].DealerId);

                    dataRow.CreateCell(13).SetCellValue(data[Count].MaxChannel);

                    dataRow.CreateCell(14).SetCellValue(data[Count].ChipID);

                    dataRow.CreateCell(15).SetCellValue(data[Count].BoardId);

                    dataRow.CreateCell(16).SetCellValue(data[Count].FactoryID);

                    rowCount++;
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int Info4GPassDataTableToExcelHeadDBFail(string fileName)
        {
            // Creates the file for the seventeen-column export: seven labels, widths for twelve
            // columns, and no check for an existing file. The export method replaces this header
            // on its first append, because the file then reports LastRowNum 0.
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                if (count == 0)
                {
                    var headerRow = sheet.CreateRow(0);
                    headerRow.CreateCell(0).SetCellValue("did");
                    headerRow.CreateCell(1).SetCellValue("mac");
                    headerRow.CreateCell(2).SetCellValue("deviceSn");
                    headerRow.CreateCell(3).SetCellValue("deviceType");
                    headerRow.CreateCell(4).SetCellValue("cmei");
                    headerRow.CreateCell(5).SetCellValue("ICCID");
                    headerRow.CreateCell(6).SetCellValue("SN");
                    for (int j = 0; j < 12; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }
                    ret = 1;
                }

                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
            
        }

        /// <summary>
        /// 读取数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <returns></returns>
        public int GetInfo4GPassDataTableToExcelExDBFail(string fileName, out List<ToolModels.TestResultModel> data)
        {
            // Reads back a file in the seventeen-column layout. Row 0 is treated as the header,
            // and rows 1 through LastRowNum inclusive are parsed by column position; columns 10
            // and 11 are not read. The return value is LastRowNum, the number of rows scanned
            // rather than records kept. data stays null when LastRowNum is 0.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            data = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;
                if (rowCount == 0)
                {
                    return 0;
                }
                else if (rowCount >= 1)
                {
                    data = new List<ToolModels.TestResultModel>();
                    for (Count = 1; Count <= rowCount; Count++)
                    {
                        // A missing row makes GetRow return null and the first GetCell call throw;
                        // the catch drops only that row.
                        try 
                        {
                            ToolModels.TestResultModel record = new ToolModels.TestResultModel();

                            IRow row = sheet.GetRow(Count);

                            if (row.GetCell(0) != null)
                            {
                                record.DID = row.GetCell(0).ToString();
                            }
                            if (row.GetCell(1) != null)
                            {
                                record.MAC = row.GetCell(1).ToString();
                            }
                            if (row.GetCell(2) != null)
                            {
                                record.Devicesn = row.GetCell(2).ToString();
                            }
                            if (row.GetCell(3) != null)
                            {
                                record.DeviceType = row.GetCell(3).ToString();
                            }
                            if (row.GetCell(4) != null)
                            {
                                record.DeviceTypeName = row.GetCell(4).ToString();
                            }
                            if (row.GetCell(5) != null)
                            {
                                record.IMEI = row.GetCell(5).ToString();
                            }
                            if (row.GetCell(6) != null)
                            {
                                record.ICCID = row.GetCell(6).ToString();
                            }
                            if (row.GetCell(7) != null)
                            {
                                record.ICCID2 = row.GetCell(7).ToString();
                            }
                            if (row.GetCell(8) != null)
                            {
                                record.CloudUser = row.GetCell(8).ToString();
                            }
                            if (row.GetCell(9) != null)
                            {
                                record.User = row.GetCell(9).ToString();
                            }
                            
                            if (row.GetCell(12) != null)
                            {
                                record.DealerId = row.GetCell(12).ToString();
                            }
                            if (row.GetCell(13) != null)
                            {
                                record.MaxChannel = row.GetCell(13).ToString();
                            }
                            if (row.GetCell(14) != null)
                            {
                                record.ChipID = row.GetCell(14).ToString();
                            }
                            if (row.GetCell(15) != null)
                            {
                                record.BoardId = row.GetCell(15).ToString();
                            }
                            if (row.GetCell(16) != null)
                            {
                                record.FactoryID = row.GetCell(16).ToString();
                            }
                            // Only records whose DID is exactly 19 characters long and whose
                            // DealerId is not empty are kept. Example: a row with a 19-character
                            // DID but a blank column 12 is dropped.
                            if (!String.IsNullOrEmpty(record.DID)&& record.DID.Length == 19&& !String.IsNullOrEmpty(record.DealerId))
                            {
                                data.Add(record);
                            }
                        }
                        catch 
                        {
                        }
                    }

                }
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;
        }

        /// <summary>
        /// Reads serial/ICCID pairs from columns 0 and 1 of the first sheet, skipping row 0. The
        /// loop stops before index LastRowNum, so it reads rows 1 through LastRowNum - 1, and reads
        /// nothing unless LastRowNum is at least 2. Example: LastRowNum 4 reads rows 1, 2 and 3;
        /// LastRowNum 1 leaves data null and returns 1.
        /// </summary>
        public int GetInfo4GPassDataTableFormZXSNExcel(string fileName, out List<Info4GPassSave> data, string sheetName)
        {
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            data = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;
                if (rowCount == 0)
                {
                    return 0;
                }
                else if (rowCount >= 2)
                {
                    data = new List<Info4GPassSave>();
                    for (Count = 1; Count < rowCount; Count++)
                    {
                        try 
                        {
                            Info4GPassSave record = new Info4GPassSave();

                            IRow row = sheet.GetRow(Count);

                            // There is no null check here: a missing cell throws and the catch
                            // drops the row. A record is kept only when both values are non-empty.
                            record.deviceSn = row.GetCell(0).ToString();
                           

                            record.ICCID = row.GetCell(1).ToString();


                            if (!String.IsNullOrEmpty(record.deviceSn) && !String.IsNullOrEmpty(record.ICCID))
                            {
                                data.Add(record);
                            }
                        }
                        catch 
                        {
                        }
                    }

                }
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;
        }

        /// <summary>
        /// Reads box records from the first sheet. LastRowNum 0 returns 0 with data null. Otherwise
        /// rowCount becomes the row total (LastRowNum + 1), so rows 1 through LastRowNum are read
        /// and that total is returned.
        /// </summary>
        public int GetBoxInfo4GPassDataTableFormZXSNExcel(string fileName, out List<Info4GPassSave> data, string sheetName, int Count = 0)
        {
            int i = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            data = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    fs.Close();
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;
               
                if (rowCount == 0)
                {
                    fs.Close();
                    return 0;
                }
                rowCount++;
                if (rowCount >= 2)
                {
                    data = new List<Info4GPassSave>();
                    // The number of cells in the header row picks the layout. Six or more cells
                    // means column 1 holds the ICCID, followed by serial, type and cmei in columns
                    // 2 to 4. Fewer cells means there is no ICCID column, and those three fields
                    // are in columns 1 to 3. A sheet without a row 0 throws here, and the method
                    // returns -1.
                    var headValues = sheet.GetRow(0).Cells;
                    if (headValues.Count() >= 6)
                    {
                        for (i = 1; i < rowCount; i++)
                        {
                            try
                            {
                                Info4GPassSave record = new Info4GPassSave();

                                IRow row = sheet.GetRow(i);
                                if (row.GetCell(0) != null)
                                {
                                    record.did = row.GetCell(0).ToString();
                                }
                                if (row.GetCell(1) != null)
                                {
                                    record.ICCID = row.GetCell(1).ToString();
                                }
                                if (row.GetCell(2) != null)
                                {
                                    record.deviceSn = row.GetCell(2).ToString();
                                }
                                if (row.GetCell(3) != null)
                                {
                                    record.deviceType = row.GetCell(3).ToString();
                                }
                                if (row.GetCell(4) != null)
                                {
                                    record.cmei = row.GetCell(4).ToString();
                                }
                                
                                // Rows without a did are dropped; the same rule applies in the
                                // branch below.
                                if (!String.IsNullOrEmpty(record.did))
                                {
                                    data.Add(record);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        for (i = 1; i < rowCount; i++)
                        {
                            try
                            {
                                Info4GPassSave info = new Info4GPassSave();

                                IRow row = sheet.GetRow(i);
                                if (row.GetCell(0) != null)
                                {
                                    info.did = row.GetCell(0).ToString();
                                }
                                if (row.GetCell(1) != null)
                                {
                                    info.deviceSn = row.GetCell(1).ToString();
                                }
                                if (row.GetCell(2) != null)
                                {
                                    info.deviceType = row.GetCell(2).ToString();
                                }
                                if (row.GetCell(3) != null)
                                {
                                    info.cmei = row.GetCell(3).ToString();
                                }

                                if (!String.IsNullOrEmpty(info.did))
                                {
                                    data.Add(info);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;
        }

        /// <summary>
        /// 读取数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int GetInfo4GPassDataTableToExcelEx(string fileName, out List<Info4GPassSave> data, string sheetName)
        {
            // Rows 1 through LastRowNum are created anew with CreateRow and CreateCell, so each
            // record is built from new blank cells and its fields hold empty text. The workbook is
            // then written back to the file with those rows. rowCount is LastRowNum + 1, never 0,
            // and is the return value.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            data = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum+1;
                if (rowCount == 0)
                {
                    return 0;
                }
                else if (rowCount >= 1)
                {
                    data = new List<Info4GPassSave>();
                    for (Count = 1; Count < rowCount; Count++)
                    {
                        Info4GPassSave info = new Info4GPassSave();

                        IRow row = sheet.CreateRow(Count);

                        info.did = row.CreateCell(0).ToString();

                        info.mac = row.CreateCell(1).ToString();

                        info.deviceSn = row.CreateCell(2).ToString();

                        info.deviceType = row.CreateCell(3).ToString();

                        info.cmei = row.CreateCell(4).ToString();

                        info.ICCID = row.CreateCell(5).ToString();

                        data.Add(info);

                    }
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;
        }

        /// <summary>
        /// Makes sure an order workbook exists and returns its path. Directory and name are joined
        /// without a separator, so sourceAllFileDir must end with one. Example: "out\" and "A" give
        /// "out\A订单.xlsx". An existing file is returned untouched. If an exception occurs before
        /// the path is assigned, it is logged and "" is returned.
        /// </summary>
        public string CreateExelFile(string sourceAllFileDir, string FileName)
        {
            string filePath = "";
            try
            {
                
                if (!System.IO.Directory.Exists(sourceAllFileDir))
                {
                    System.IO.Directory.CreateDirectory(sourceAllFileDir);
                }

                string sourceAllFile = sourceAllFileDir  + FileName + "订单.xlsx";
                if (!System.IO.File.Exists(sourceAllFile))
                {
                    // File.Create returns an open stream; closing it at once releases the empty
                    // file so that BoxInfoDataTableToExcelHead can write the ICCID-layout workbook
                    // into it.
                    System.IO.File.Create(sourceAllFile).Close();
                    this.BoxInfoDataTableToExcelHead(sourceAllFile);
                }
                filePath = sourceAllFile;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CreateExelFile");
            }
            return filePath;
        }

        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int BoxInfoDataTableToExcelEx(string fileName, List<Info4GPassSave> data, string sheetName,bool isICCID = true)
        {
            // Adds box records below the last row in one of two layouts, chosen by isICCID. The
            // six-column layout has the ICCID in column 1; the five-column layout has no ICCID
            // column. The header is written only when LastRowNum is 0. The return value is one
            // past the last written row, as in DataTableToExcelEx.
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;

                if (rowCount == 0)
                {

                    var headerRow = sheet.CreateRow(0);
                    if(isICCID)
                    {
                        headerRow.CreateCell(0).SetCellValue("did");

                        headerRow.CreateCell(1).SetCellValue("ICCID");

                        headerRow.CreateCell(2).SetCellValue("箱号");

                        headerRow.CreateCell(3).SetCellValue("数量");

                        headerRow.CreateCell(4).SetCellValue("时间");

                        headerRow.CreateCell(5).SetCellValue("类型");
                    }
                    else
                    {
                        headerRow.CreateCell(0).SetCellValue("did");

                        headerRow.CreateCell(1).SetCellValue("箱号");

                        headerRow.CreateCell(2).SetCellValue("数量");

                        headerRow.CreateCell(3).SetCellValue("时间");

                        headerRow.CreateCell(4).SetCellValue("类型");

                    }
                }

                rowCount++;

                for (Count = 0; Count < data.Count; Count++)
                {
                    var dataRow = sheet.CreateRow(rowCount);
                    if (isICCID)
                    {
                        dataRow.CreateCell(0).SetCellValue(data[Count].did);

                        dataRow.CreateCell(1).SetCellValue(data[Count].ICCID);

                        dataRow.CreateCell(2).SetCellValue(data[Count].deviceSn);

                        dataRow.CreateCell(3).SetCellValue(data[Count].cmei);

                        dataRow.CreateCell(4).SetCellValue(data[Count].testTime);

                        dataRow.CreateCell(5).SetCellValue(data[Count].deviceType);

                    }
                    else
                    {
                        dataRow.CreateCell(0).SetCellValue(data[Count].did);

                        dataRow.CreateCell(1).SetCellValue(data[Count].deviceSn);

                        dataRow.CreateCell(2).SetCellValue(data[Count].cmei);

                        dataRow.CreateCell(3).SetCellValue(data[Count].testTime);

                        dataRow.CreateCell(4).SetCellValue(data[Count].deviceType);

                    }
                    rowCount++;
                }
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                fs.Close();
                return -1;
            }
            finally
            {
                fs.Close();
            }

            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int BoxInfoDataTableToExcelHead(string fileName, bool isICCID = true)
        {
            // Writes a new workbook with the box header for the chosen layout, with widths set for
            // six columns in both layouts. It does not check for an existing file. CreateExelFile
            // calls it with the default isICCID of true.
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                if (count == 0)
                {
                    var headerRow = sheet.CreateRow(0);
                    if (isICCID)
                    {
                        headerRow.CreateCell(0).SetCellValue("did");

                        headerRow.CreateCell(1).SetCellValue("ICCID");

                        headerRow.CreateCell(2).SetCellValue("箱号");

                        headerRow.CreateCell(3).SetCellValue("数量");

                        headerRow.CreateCell(4).SetCellValue("时间");

                        headerRow.CreateCell(5).SetCellValue("类型");

                    }
                    else
                    {
                        headerRow.CreateCell(0).SetCellValue("did");

                        headerRow.CreateCell(1).SetCellValue("箱号");

                        headerRow.CreateCell(2).SetCellValue("数量");

                        headerRow.CreateCell(3).SetCellValue("时间");

                        headerRow.CreateCell(4).SetCellValue("类型");
                    }

                    for (int j = 0; j < 6; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }
                    ret = 1;
                }

                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
            
        }

        /// <summary>
        /// Returns the first sheet as rows of strings, header row included. The column count comes
        /// from the number of cells present in row 0, and every row is cut or padded to that count,
        /// with missing cells as empty strings. rows stays null when LastRowNum is 0.
        /// </summary>
        public static int ReadDataTableFromExcelEx(string fileName, out List<List<string>> rows)
        {
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);
            fs.Close();

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            rows = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    rows = null;
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum;

                if (rowCount > 0)
                {
                    int colCount = 0;
                    rows = new List<List<string>>();
                    // The loop stops before index LastRowNum, so the last row is not read and the
                    // return value equals the number of rows returned. Example: LastRowNum 3
                    // returns rows 0, 1 and 2, and returns 3.
                    for (int i = 0; i < rowCount; i++)
                    {
                        // A missing header row throws on the Cells access below and ends the read
                        // with -1. A missing later row throws inside the per-cell try and comes
                        // back as a row of empty strings.
                        IRow dataRow = sheet.GetRow(i);
                        if(i==0)
                        {
                            colCount = dataRow.Cells.Count;
                        }
                        List<string> strlist = new List<string>();
                        for (int j = 0; j < colCount; j++)
                        {
                            string value = "";
                            try
                            {
                                // Cells lists only the cells present in the row, so Cells[j] is
                                // the j-th present cell, not column j. In a row where a middle
                                // cell was never created, the later values move one place to the
                                // left.
                                value = dataRow.Cells[j].ToString();
                            }
                            catch { }
                            strlist.Add(value);
                        }
                        rows.Add(strlist);
                    }
                }


            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;

        }

        /// <summary>
        /// Like CreateExelFile, but it puts a backslash between directory and name and adds no
        /// suffix: "out" and "A" give "out\A.xlsx". A new file gets a sheet with no header row.
        /// </summary>
        public string CreateExelFileDID(string sourceAllFileDir, string FileName)
        {
            string filePath = "";
            try
            {

                if (!System.IO.Directory.Exists(sourceAllFileDir))
                {
                    System.IO.Directory.CreateDirectory(sourceAllFileDir);
                }

                string sourceAllFile = sourceAllFileDir + "\\" + FileName + ".xlsx";
                if (!System.IO.File.Exists(sourceAllFile))
                {
                    System.IO.File.Create(sourceAllFile).Close();
                    this.DIDInfoDataTableToExcelHead(sourceAllFile);
                }
                filePath = sourceAllFile;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CreateExelFile");
            }
            return filePath;
        }

        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int DIDInfoDataTableToExcelEx(string fileName, List<Info4GPassSave> data, string sheetName)
        {
            // Adds to column 0 only the DIDs the sheet does not already hold. The caller's list is
            // changed: every DID found in the sheet is removed from data before the remaining ones
            // are written.
            int Count = 0;
            int rowCount = 0;
            try
            {

                ISheet sheet = null; //创建Excel工作薄
                IWorkbook workbook = null;
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
                workbook = WorkbookFactory.Create(fs);
                fs.Close();

                sheet = workbook.GetSheetAt(0);//读取第一个工作薄

                try
                {
                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                    }
                    else
                    {
                        return -1;
                    }

                    //得到当前工作表的行数
                    rowCount = sheet.LastRowNum;

                    // The sheet is scanned from row LastRowNum - 1 down to row 0. For each row,
                    // data is searched from its end and at most one matching entry is removed, so
                    // a DID listed twice in data but present once in the sheet is still written
                    // once. The scan stops as soon as data is empty.
                    for (int i = rowCount - 1; i >= 0; i--)
                    {
                        for (int j = data.Count - 1; j >= 0; j--)
                        {
                            try
                            {
                                // StringCellValue throws for a numeric cell, and a missing row
                                // throws on GetRow(i).Cells. In both cases the catch treats the
                                // row as no match.
                                if (sheet.GetRow(i).Cells[0].StringCellValue == data[j].did)
                                {
                                    data.RemoveAt(j);
                                    break;
                                }
                            }
                            catch 
                            {

                            }
                        }
                        if (data.Count <= 0) 
                            break;
                    }

                    // New rows start at index LastRowNum. Example: the empty sheet made by
                    // DIDInfoDataTableToExcelHead reports 0, so the first DID goes to row 0; this
                    // file has no header row.
                    for (Count = 0; Count < data.Count; Count++)
                    {
                        var dataRow = sheet.CreateRow(rowCount);
                        dataRow.CreateCell(0).SetCellValue(data[Count].did);

                        rowCount++;
                    }
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                    workbook.Write(fs);
                    fs.Close();


                }
                catch (Exception ext)
                {
                    Console.WriteLine("Exception: " + ext.Message);
                    return -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }

            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int DIDInfoDataTableToExcelHead(string fileName)
        {
            // Creates a workbook with one empty sheet and widens only its first column. No header
            // is written, so DIDInfoDataTableToExcelEx starts filling at row 0.
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                if (count == 0)
                {
                    for (int j = 0; j < 1; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }
                    ret = 1;
                }

                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
           
        }

        /// <summary>
        /// FileName is used as the full path. A null name becomes "", which File.Create rejects, so
        /// the error is logged and "" is returned. A new file gets the nine-column header from
        /// DIDInfoDataTableToExcelHeadFDB.
        /// </summary>
        public string CreateExelFileDIDFDB(string FileName)
        {
            string filePath = "";
            try
            {

                string sourceAllFile = FileName ?? "";
                if (!System.IO.File.Exists(sourceAllFile))
                {
                    System.IO.File.Create(sourceAllFile).Close();
                    this.DIDInfoDataTableToExcelHeadFDB(sourceAllFile);
                }
                filePath = sourceAllFile;

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CreateExelFile");
            }
            return filePath;
        }

        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="fileName">文件路径+文件名</param>
        /// <param name="data">要导出的数据表</param>
        /// <param name="sheetName">写入Excel中指定的表名</param>
        /// <returns></returns>
        public int DIDInfoDataTableToExcelExFDB(string fileName, ObservableCollection<ToolModels.TestResultModel> data, string sheetName)
        {
            // Adds test results in the nine-column layout. When the sheet reports LastRowNum 0, as
            // the header-only file from DIDInfoDataTableToExcelHeadFDB does, the header is written
            // again and rows start at 1. Otherwise rows start at index LastRowNum. Example: a
            // header-only file and two results give rows 1 and 2 and a return value of 3.
            int Count = 0;
            int rowCount = 0;
            try
            {

                ISheet sheet = null; //创建Excel工作薄
                IWorkbook workbook = null;
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
                workbook = WorkbookFactory.Create(fs);
                fs.Close();

                sheet = workbook.GetSheetAt(0);//读取第一个工作薄

                try
                {
                    if (workbook != null)
                    {
                        sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                    }
                    else
                    {
                        return -1;
                    }

                    //得到当前工作表的行数
                    rowCount = sheet.LastRowNum;

                    if (rowCount == 0)
                    {

                        var headerRow = sheet.CreateRow(0);

                        headerRow.CreateCell(0).SetCellValue("did");
                        headerRow.CreateCell(1).SetCellValue("mac");
                        headerRow.CreateCell(2).SetCellValue("imei");
                        headerRow.CreateCell(3).SetCellValue("iccid");
                        headerRow.CreateCell(4).SetCellValue("iccid2");
                        headerRow.CreateCell(5).SetCellValue("deviceTypeName");
                        headerRow.CreateCell(6).SetCellValue("user");
                        headerRow.CreateCell(7).SetCellValue("cloudUser");
                        headerRow.CreateCell(8).SetCellValue("testTime");


                        for (int j = 0; j < 9; j++)
                        {
                            sheet.SetColumnWidth(j, 7000);
                        }
                        rowCount = 1;
                    }
                    
                    for (Count = 0; Count < data.Count; Count++)
                    {
                        var dataRow = sheet.CreateRow(rowCount);

                        dataRow.CreateCell(0).SetCellValue(data[Count].DID);
                        dataRow.CreateCell(1).SetCellValue(data[Count].MAC);
                        dataRow.CreateCell(2).SetCellValue(data[Count].IMEI);
                        dataRow.CreateCell(3).SetCellValue(data[Count].ICCID);
                        dataRow.CreateCell(4).SetCellValue(data[Count].ICCID2);
                        dataRow.CreateCell(5).SetCellValue(data[Count].DeviceTypeName);
                        dataRow.CreateCell(6).SetCellValue(data[Count].User);
                        dataRow.CreateCell(7).SetCellValue(data[Count].CloudUser);
                        // Stored as text in the "G" format; GetDIDInfoDataTableToExcelHeadFDB
                        // later keeps only the text before the first space when it parses this
                        // column.
                        dataRow.CreateCell(8).SetCellValue(data[Count].TestTime.ToString("G"));
                        rowCount++;
                    }
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                    workbook.Write(fs);
                    fs.Close();


                }
                catch (Exception ext)
                {
                    Console.WriteLine("Exception: " + ext.Message);
                    return -1;
                }
                finally
                {
                    fs.Close();
                }

            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }

            return rowCount;

        }

        /// <summary>
        /// 表格创建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int DIDInfoDataTableToExcelHeadFDB(string fileName)
        {
            // The labels and widths match those DIDInfoDataTableToExcelExFDB writes, so its first
            // append rewrites row 0 with the same content.
            int ret = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new HSSFWorkbook();
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet();
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                int count = sheet.LastRowNum;
                if (count == 0)
                {
                    var headerRow = sheet.CreateRow(0);

                    headerRow.CreateCell(0).SetCellValue("did");
                    headerRow.CreateCell(1).SetCellValue("mac");
                    headerRow.CreateCell(2).SetCellValue("imei");
                    headerRow.CreateCell(3).SetCellValue("iccid");
                    headerRow.CreateCell(4).SetCellValue("iccid2");
                    headerRow.CreateCell(5).SetCellValue("deviceTypeName");
                    headerRow.CreateCell(6).SetCellValue("user");
                    headerRow.CreateCell(7).SetCellValue("cloudUser");
                    headerRow.CreateCell(8).SetCellValue("testTime");

                    for (int j = 0; j < 9; j++)
                    {
                        sheet.SetColumnWidth(j, 7000);
                    }
                    ret = 1;
                }

                FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                workbook.Write(fs);
                fs.Close();

                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
           
        }

        /// <summary>
        /// Reads results back from the nine-column file. Any row whose column 0 reads "did", in any
        /// letter case, is treated as a header and skipped. A record is kept only when columns 0, 6
        /// and 7 all have cells; column 8 is optional, and without it TestTime keeps its default.
        /// Returns LastRowNum + 1.
        /// </summary>
        public int GetDIDInfoDataTableToExcelHeadFDB(string fileName, out List<ToolModels.TestResultModel> data)
        {
            int Count = 0;
            int rowCount = 0;

            ISheet sheet = null; //创建Excel工作薄
            IWorkbook workbook = null;
            // This stream stays open while the workbook is parsed and is closed only in the
            // finally block.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read); //读取文件
            workbook = WorkbookFactory.Create(fs);

            sheet = workbook.GetSheetAt(0);//读取第一个工作薄
            data = null;
            try
            {
                if (workbook != null)
                {
                    sheet = workbook.GetSheetAt(0);//读取第一个工作薄
                }
                else
                {
                    return -1;
                }

                //得到当前工作表的行数
                rowCount = sheet.LastRowNum+1;
                if (rowCount == 0)
                {
                    return 0;
                }
                else if (rowCount >= 1)
                {
                    data = new List<ToolModels.TestResultModel>();
                    var Count1 = sheet.GetRow(0).Cells.Count();
                    // A missing row, including any index past the last row, makes GetRow return
                    // null; the exception that follows is printed and that row is skipped.
                    for (Count = 0; Count <= rowCount; Count++)
                    {
                        try
                        {
                            ToolModels.TestResultModel record = new ToolModels.TestResultModel();

                            IRow row = sheet.GetRow(Count);


                            if (row.GetCell(0) != null)
                            {
                                if (row.GetCell(0).ToString().ToLower() != "did")
                                {
                                    record.DID = row.GetCell(0).ToString();

                                    if (row.GetCell(6) != null)
                                    {
                                        record.User = row.GetCell(6).ToString();
                                        if (row.GetCell(7) != null)
                                        {
                                            record.CloudUser = row.GetCell(7).ToString();
                                            if (row.GetCell(8) != null)
                                            {
                                                DateTime testDateTime;
                                                // Only the part before the first space is parsed,
                                                // because column 8 was written with the "G" format
                                                // (date, a space, then time); if parsing fails,
                                                // TryParse sets testDateTime to DateTime.MinValue.
                                                DateTime.TryParse(row.GetCell(8).ToString().Split(' ')[0], out testDateTime);
                                                record.TestTime = testDateTime;
                                            }
                                            data.Add(record);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ext)
                        {
                            Console.WriteLine("Exception: " + ext.Message);
                        }
                    }

                }



            }
            catch (Exception ext)
            {
                Console.WriteLine("Exception: " + ext.Message);
                return -1;
            }
            finally
            {
                fs.Close();
            }
            
            return rowCount;
        }




        /// <summary>
        /// Loads the Sheet1 rows that still need processing. Rows whose Operation is "1" or "密码错误"
        /// are skipped, and so are rows with a blank Did. Kept rows are numbered from 1 in sheet
        /// order. Example: operations "", "1", "" on three rows that all have DIDs keep the first
        /// and third rows, with IDs 1 and 2. Returns the total number of data rows, not the number
        /// kept.
        /// </summary>
        public int GetCouldDataSheet1(string strPath, out ObservableCollection<ClassModifyCloudData> classModifyCloudData)
        {
            classModifyCloudData = new ObservableCollection<ClassModifyCloudData>();

            int Count = 0;
            string sCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties=Excel 8.0;";

            //字符串，里面包含connect数据源还有连接excel的版本以及首行是否作为标题
            objConn = new System.Data.OleDb.OleDbConnection(sCon);
            objConn.Open();
            ClassModifyCloudData info = null;

            System.Data.OleDb.OleDbCommand objCmdSelect = new System.Data.OleDb.OleDbCommand("SELECT * FROM [Sheet1$]  ", objConn);
            System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter();
            objAdapter.SelectCommand = objCmdSelect;

            System.Data.DataSet objDataset = new System.Data.DataSet();

            objAdapter.Fill(objDataset, "ClassModifyCloudData");

            if (objDataset != null)
            {
                System.Data.DataTable dTable = objDataset.Tables[0];
                if (dTable != null)
                {
                    int ID = 1;
                    Count = dTable.Rows.Count;
                    for (int rowIndex = 0; rowIndex < Count; rowIndex++)
                    {
                        try
                        {
                            System.Data.DataRow row = dTable.Rows[rowIndex];
                            info = new ClassModifyCloudData();

                            info.Did = row[0].ToString();
                            // User, password and operation are read only when the sheet has at
                            // least four columns. Otherwise Operation stays empty, and every row
                            // with a Did is kept.
                            if (dTable.Columns.Count >= 4)
                            {
                                object userCell = row[1];
                                if (userCell != null)
                                {
                                    info.User = userCell.ToString();
                                }
                                object passwordCell = row[2];
                                if (passwordCell != null)
                                {
                                    info.Pswd = passwordCell.ToString();
                                }
                                object operationCell = row[3];
                                if (operationCell != null)
                                {
                                    info.Operation = operationCell.ToString();
                                }
                            }
                            if (String.IsNullOrEmpty(info.Operation) || (info.Operation != "1" && info.Operation != "密码错误"))
                            {
                                if(!string.IsNullOrWhiteSpace(info.Did))
                                {
                                    info.ID = ID++;
                                    classModifyCloudData.Add(info);
                                }
                            }
                        }
                        catch (Exception E)
                        {

                        }
                    }
                }
            }

            objConn.Close();

            return Count;
        }
        //修改结果 
        public void SetCouldDataRow(string strPath,string strOperation, string UID)
        {
            // Writes strOperation into the 操作结果 column of every Sheet1 row whose 设备did column
            // equals UID, using the generic SetSheet1Row update on the given workbook.
            SetSheet1Row(strPath, "操作结果", strOperation, "设备did", UID, "Sheet1");
        }

    }
}
