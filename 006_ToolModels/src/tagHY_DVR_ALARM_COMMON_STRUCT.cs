/*
 * Alarm input and output settings, each kept as a per-channel record inside a 32-slot list. Input
 * records create their schedule and trigger inline, while output records carry only an ID, a name
 * and a delay. List slots stay null until assigned.
 */
namespace ToolModels
{
    //================= 报警输入 和报警输出 ================================

    //tagHKAlarmInChannel 报警输入通道设置
    public class tagHKAlarmInChannel
    {
        public int nValid = 0;                                  //结构体是否有效
        public int      nID = 0;                                //ID
        public string   strAlarminName = new string(new char[32]);   //报警名称
        public string   strAlarminType = new string(new char[32]);   //报警类型
        public tagHKSchedule    struAlarmInSchedule = new tagHKSchedule();	//布防时间
        public tagHKTrigger     struAlarmInTrigger = new tagHKTrigger();	//联动方式
    };

    //tagHKAlarmInCfg 报警输入设置
    public class tagHKAlarmInCfg
    {
        public int nValid = 0;                                  //结构体是否有效
        /// <summary>
        /// Thirty-two null slots with no count field, so filled entries are found slot by slot.
        /// </summary>
        public tagHKAlarmInChannel[] struAlarmInCfg = new tagHKAlarmInChannel[32];     //报警输入服务器列表                                                  
    }

    //tagHKAlarmOutChannel 报警输出
    public class tagHKAlarmOutChannel
    {
        public int nValid = 0;                                  //结构体是否有效
        public int      nID = 0;                                //ID
        public string   strAlarmOutName = new string(new char[32]);  //报警输出名称
        /// <summary>
        /// The delay is text rather than a number, so any unit or parsing belongs to the code that
        /// reads it.
        /// </summary>
        public string   strAlarmOutDelay = new string(new char[32]); //报警输出延迟时间
    };

    //tagHKAlarmOutCfg 报警输出
    public class tagHKAlarmOutCfg
    {
        public int                  nValid = 0;                         //结构体是否有效
        /// <summary>
        /// The same 32-slot, no-count shape as the input list.
        /// </summary>
        public tagHKAlarmOutChannel[]    struAlarmOutCfg = new tagHKAlarmOutChannel[32];    //报警输出                                                     
    }
}
