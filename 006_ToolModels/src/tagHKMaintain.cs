/*
 * Holds auto-maintenance settings, a one-shot transparent-channel payload, and the lists of
 * unsubscribed and subscribed alarm events. Every field is public and initialized inline. Strings
 * start NUL-filled at fixed lengths, and both event lists are fixed 32-slot arrays of null
 * references. No class here checks its values or links one record to another.
 */
namespace ToolModels
{
    //tagHKAutoMaintenance 自动维护
    public class tagHKAutoMaintenance
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strEnable = new string(new char[32]);         //使能  true Open；Close
        public string strMode = new string(new char[32]);           //模式 Day|Weekday
        /// <summary>
        /// Only eight characters are reserved for the weekday value, and nothing checks it against
        /// strMode.
        /// </summary>
        public string strWeekDayMask = new string(new char[8]);     //weekday模式下的星期值
        public string strMaintenanceTime = new string(new char[64]);//维护时间
    };

    //tagHKTransparentChannelWriteOnce 透明通道发送数据
    public class tagHKTransparentChannelWriteOnce
    {
        public int nValid = 0;                              //结构体是否有效
        /// <summary>
        /// The payload starts as 256 NUL characters and has no companion length field.
        /// </summary>
        public string strData = new string(new char[256]);  //发送数据
    };

    //tagHKUnscirbedEventType 未订阅报警事件类型
    public class tagHKUnscirbedEventType
    {
        public int nValid = 0;                                          //结构体是否有效
        public int      nID = 0;                                        //id
        public string   strEventType = new string(new char[32]);        //事件类型
        public string   strEventTypeDescription = new string(new char[64]);//事件类型描述
    };

    //tagHKUnscirbedEventTypeList 未订阅报警事件类型列表
    public class tagHKUnscirbedEventTypeList
    {
        public int nValid = 0;                                              //结构体是否有效
        /// <summary>
        /// Thirty-two null slots, so each unsubscribed event must be created before its fields are
        /// written.
        /// </summary>
        public tagHKUnscirbedEventType[] struUnscribedEventType = new tagHKUnscirbedEventType[32];//未订阅报警事件列表
    };

    //tagHKSubscribedEvent 已订阅报警事件
    public class tagHKSubscribedEvent
    {
        public int nValid = 0;                                              //结构体是否有效
        public int      nID = 0;                                            //ID
        public int      nPort = 0;                                          //端口
        public int      nChannelID = 0; //通道ID
        public string   strIPAddress = new string(new char[32]);            //IP地址
        public string   strProtocol = new string(new char[32]);             //协议类型
        /// <summary>
        /// Date and time are stored as text, not DateTime, so any parsing or time-zone handling
        /// belongs to the reader.
        /// </summary>
        public string   strDateTime = new string(new char[32]);             //日期时间
        public string   strEventType = new string(new char[32]);            //事件类型
        public string   strEventTypeDescription = new string(new char[32]); //事件类型描述
    };

    //tagHKSubscribedEventList 已订阅报警时间列表
    public class tagHKSubscribedEventList
    {
        public int nValid = 0;                                                  //结构体是否有效
        /// <summary>
        /// Same 32-slot shape as the unsubscribed list, but each subscribed entry also carries a
        /// port, channel, address, protocol and time.
        /// </summary>
        public tagHKSubscribedEvent[] struSubscribedEvent = new tagHKSubscribedEvent[32];//已订阅的报警事件列表
    };
}
