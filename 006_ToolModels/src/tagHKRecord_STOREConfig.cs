/*
 * Recording-policy and disk-storage settings: one record-policy class, and a per-disk class held
 * in a 16-slot list. Times and capacities are plain ints, and the policy choices are free text
 * that nothing here checks.
 */
namespace ToolModels
{

    //tagHKRecordCfg录像配置
    public class tagHKRecordCfg
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strRecordWriteCircleType = new string(new char[32]);//录像循环写入：Loop、Cover
        public string strRecordDeleteType = new string(new char[32]);     //录像文件覆盖时，该录像文件是按时间覆盖还是空间覆盖：Time,Space
        /// <summary>
        /// Pre-record and delay times are independent ints, and neither is range-checked.
        /// </summary>
        public int nPrerecordTime = 0;                              //预录时间，单位s
        public int nDelayRecordTime = 0;                            //延长录像时间， 单位s
        public string strRecordStreamType = new string(new char[32]);   //码流类型
        public string strRecordMode = new string(new char[32]);         //录像模式：ContinuousRecord表示连续录像，AlarmRecord表示报警录像。
    };

    //tagHK_DISK_CFG 磁盘单盘配置
    public class tagHK_DISK_CFG
    {
        public int  nValid = 0;                                 //结构体是否有效    
        public int  nDiskID = 0;                                //磁盘ID
        public string strDiskStorageType = new string(new char[32]);                              //磁盘存储类型：NAS/SD-Card/Local Disk
        public string strDiskStorageAttribute = new string(new char[32]);                          //磁盘读写类型：Read Write(R/W)、Read Only(R/O)
        /// <summary>
        /// The read-only markers are comments only; these fields are public and writable, so
        /// nothing stops code from changing them.
        /// </summary>
        public int nTotalCapacity = 0;                            //磁盘总共容量,单位MB，只读
        public int nAvailableCapacity = 0;                        //磁盘可用容量,单位MB，只读
        public string strDiskFormatState = new string(new char[32]);                              //磁盘格式化状态，只读
        /// <summary>
        /// The two percentages are independent ints, and nothing keeps their sum at or below 100;
        /// for example, 60 and 50 are both accepted.
        /// </summary>
        public int nPictureCapacityPercent = 0;                   //图片存储时分配的磁盘容量百分比
        public int nRecordCapacityPercent = 0;                    //录像存储时分配的磁盘容量百分比
    };

    //tagHK_DISK_LIST_CFG 磁盘配置列表
    public class tagHK_DISK_LIST_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Sixteen null slots, so each disk entry must be created before use.
        /// </summary>
        public tagHK_DISK_CFG[] struDiskCfg = new tagHK_DISK_CFG[16];	//磁盘配置
    };
}
