/*
 * Two small state holders, one for alarm output and one for alarm input. Each pairs an int
 * validity flag, 0 by default, with a 32-character state string that starts NUL-filled.
 */
namespace ToolModels
{
    //tagHKAlarmOutState 报警输出状态
    public class tagHKAlarmOutState
    {
        public int nValid = 0;                                      //结构体是否有效
        public string strAlarmOutState = new string(new char[32]);  //报警输出状态
    };

    //tagHKAlarmInState 报警输入状态
    public class tagHKAlarmInState
    {
        public int nValid = 0;                                  //结构体是否有效
        public string strAlarmInState = new string(new char[32]);//报警输入状态
    };
}
