/*
 * Recording-schedule and playback lookup records: a per-stream schedule, a monthly summary string
 * and a by-day list. The by-day wrapper creates its list inline. That list holds 1440 null
 * entries, filled one by one.
 */
namespace ToolModels
{
	//tagHKRecordScheduleChannel 录像计划
    public class tagHKRecordScheduleChannel
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strStreamType = new string(new char[32]);  //设置的码流类型：Main Stream,Sub Stream
        public tagHKSchedule struSchedule = new tagHKSchedule(); //录像计划
    };
	    //================= 录像回放下 ================================

    //tagHKPlaybackGetRecordInfoByMonth 按月获取录像计划
    public class tagHKPlaybackGetRecordInfoByMonth
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strRecordInfo = new string(new char[32]);      //录像计划信息：One、Several、All
    };

    //tagHKRecordInfoByDay 按天录像信息
    public class tagHKRecordInfoByDay
    {
        public int      nValid = 0;                                 //结构体是否有效 ( 0表示列表中最后一个录像信息，但当nChannelID不为0xffffffff，表示此条数据为无效，需要到下一个节点中继续取录像信息 )
		/// <summary>
		/// The channel ID is a signed int, so an all-ones 32-bit value reads here as -1.
		/// </summary>
		public int      nChannelID = 0;                             //通道ID
        public string strRecordType = new string(new char[32]);     //录像计划
        public string strStartTime = new string(new char[32]);      //录像信息开始时间
        public string strEndTime = new string(new char[32]);        //录像信息结束时间
    };

    //tagHKRecordInfoByDayList 按天录像信息列表
    public class tagHKRecordInfoByDayList
    {
        public int                  nValid = 0;                         //结构体是否有效
        /// <summary>
        /// There is no count field; readers rely on each entry's nValid and nChannelID to tell
        /// where the usable entries stop.
        /// </summary>
        public tagHKRecordInfoByDay[] struRecordInfoByDay = new tagHKRecordInfoByDay[1440];//设备对应通道下的录像信息列表
    };

    //tagHKPlaybackGetRecordInfoByDay 按天获取录像计划
    public class tagHKPlaybackGetRecordInfoByDay
    {
        public int                      nValid = 0;                     //结构体是否有效
        /// <summary>
        /// Created inline, so a new wrapper always has a list, though every slot in that list
        /// starts null.
        /// </summary>
        public tagHKRecordInfoByDayList struRecordInfoByDayList = new tagHKRecordInfoByDayList();  //设备对应通道下的录像信息列表        
    };
}
