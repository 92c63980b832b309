/*
 * Describes record and snapshot file searches: an attribute type carrying counts, paging and an
 * optional time range, plus file records and fixed-size lists of them. The record and snapshot
 * shapes mirror each other. Record file size is a uint while snapshot file size is an int, and the
 * lists hold 500 and 1000 null slots respectively.
 */
namespace ToolModels
{
    //录像回放属性
    public class tagHK_RECORD_FILE_LIST_ATTRIBUTE
    {
        public int nValid = 0;                                  //结构体是否有效  
        public int nRecordFileCount = 0;                        //录像文件个数
        /// <summary>
        /// Paging is left to the reader; for example, 23 files at 10 per page need (23 + 9) / 10 =
        /// 3 pages, with 3 files on the last.
        /// </summary>
        public int nRecordFileCountPerPage = 0;                 //每页文件个数
        public int nSearchRangeValid = 0;                       //是否设置搜索范围，生效时取时间范围内的录像文件，失效时取所有录像文件
        public string szBeginTime = new string(new char[64]);    //起始时间
        public string szEndTime = new string(new char[64]);      //结束时间
        public int nTimeZone = 0;                               //时区
    };

    //录像文件信息
    public class tagHK_RECORD_FILE
    {
        public int bValid = 0;                                  //结构体是否有效                        
        public string strPathName = new string(new char[64]);   //文件路径名称
        public string strFileName = new string(new char[32]);   //录像文件名称
        /// <summary>
        /// Unsigned here but int in tagHK_SNAPSHOT_FILE, so helpers shared by both types must
        /// convert between them.
        /// </summary>
        public uint nFileSize = 0;                              //录像文件大小
        public string strStartTime = new string(new char[32]);  //录像文件开始时间
        public string strStopTime = new string(new char[32]);   //录像文件结束时间
    };

    //录像文件信息列表
    public class tagHK_RECORD_FILE_LIST
    {
        public int bValid = 0;                                  //结构体是否有效
        /// <summary>
        /// All 500 slots start null. The only count is nRecordFileCount on the attribute type,
        /// which this list does not reference.
        /// </summary>
        public tagHK_RECORD_FILE[] struHKRecordFile = new tagHK_RECORD_FILE[500]; //录像回放下的前 500 个录像文件信息
    };


    //抓拍文件列表属性
    public class tagHK_SNAPSHOT_FILE_LIST_ATTRIBUTE
    {
        public int nValid = 0;                                  //结构体是否有效  
        public int nSnapshotFileCount = 0;                      //抓拍文件个数
        public int nSnapshotFileCountPerPage = 0;               //每页文件个数
        public int nSearchRangeValid = 0;                       //是否设置搜索范围，生效时取时间范围内的录像文件，失效时取所有录像文件
        public string szBeginTime = new string(new char[64]);    //起始时间
        public string szEndTime = new string(new char[64]);      //结束时间
        public int nTimeZone = 0;                               //时区
    };

    //抓拍文件信息
    public class tagHK_SNAPSHOT_FILE
    {
        public int bValid = 0;                                  //结构体是否有效                        
        public string strPathName = new string(new char[64]);   //文件路径名称
        public string strFileName = new string(new char[32]);   //抓拍文件名称
        /// <summary>
        /// A signed int, unlike the uint size of tagHK_RECORD_FILE.
        /// </summary>
        public int nFileSize = 0;                               //抓拍文件大小
        public string strSnapshotTime = new string(new char[32]);//抓拍时间
    };

    //抓拍文件信息列表
    public class tagHK_SNAPSHOT_FILE_LIST
    {
        public int bValid = 0;                                  //结构体是否有效
        /// <summary>
        /// A thousand null slots with no count of their own; nSnapshotFileCount lives on the
        /// attribute type and is not linked to this array.
        /// </summary>
        public tagHK_SNAPSHOT_FILE[] struHKSnapshotFile = new tagHK_SNAPSHOT_FILE[1000]; //抓拍回放下的最多 1000 个图片文件信息
    };
}
