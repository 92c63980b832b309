/*
 * Groups integer result codes, each success value being zero, plus MAX_IVP_RECT_CNT, a count cap
 * of 10.
 */
namespace BelnoLix
{
    internal sealed class DefineConstantsAudio
    {
        public const int LOGIN_RESULT_SUCCESS = 0;

        public const int CMD_SEND_RESULT_SUCCESS = 0;

        public const int CMD_EXEC_RESULT_SUCCESS = 0;

        public const int MAX_IVP_RECT_CNT = 10;

        public const int ONLINE_QUERY_RESULT_SUCCESS = 0;
    }
}
