namespace BelnoLix
{
      /// <summary>
      /// Result of one command sent to a device; isOK is 0 when the command was sent with correct
      /// parameters, any other value is an error code for the caller to inspect.
      /// </summary>
      public class CmdResultInfo
      {
            /// <summary>
            /// 0：表示success，即此指令发送的时候需要的参量 这里都是对应正确的
            /// 1：余下的则是不正常的，需要客户根据其错误码来判断
            /// </summary>
            public int isOK;  // 0是成功发送此指令，1是没有发送此指令（发送参量错误），

            public int cmd;	// 指令ID
            public string NO;	// 设备NO
            public string strMsg;// 储存返回的json数据
      }
}
