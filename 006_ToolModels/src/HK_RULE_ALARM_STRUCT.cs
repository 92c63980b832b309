namespace ToolModels
{
    public class _HK_POS
    { 
        /// <summary>
        /// The coordinate names the lower-left corner, so Y grows upward, unlike screen coordinates
        /// that grow downward.
        /// </summary>
        public int  X = 0; //左下角顶点坐标                   
        public int  Y = 0;                          
    };

    public class _HK_ALARM_POLYGON_CFG
    {
        public int      nValid = 0;                                     //结构体是否有效
        public int ChannelId = 0;                               // 通道号
        /// <summary>
        /// Edges gives how many of the 10 Points are in use; it should not exceed 10.
        /// </summary>
        public int Edges = 0;                                    //设置侧边数量
        public string   Direction = new string(new char[32]);   // 进出触发方向枚举值 [ "Enter", "Exit", "Enter/Exit", "Appear", "Disappear", "All" ]
        /// <summary>
        /// The array holds null references until filled; only the first Edges entries are
        /// meaningful.
        /// </summary>
        public _HK_POS[] Points = new _HK_POS[10];               // 多边形区域   规则方向、顶点
        /// <summary>
        /// These on/off flags mark features that cannot run together with this rule.
        /// </summary>
        public string   MotionDetect = new string(new char[32]);// 互斥规则， 动检功能互斥      [ "on", "off" ]
        public string   PeopleDetect = new string(new char[32]);// 互斥规则， 人体检测功能互斥  [ "on", "off" ]
        public string   FaceDetect = new string(new char[32]);  // 互斥规则， 人脸检测功能互斥  [ "on", "off" ]     
        public tagHKTrigger PolygonTrigger = new tagHKTrigger();//联动方式
    };

    public class _HK_LINE_POS
    {
        public int nValid = 0;                               // 结构体是否有效
        /// <summary>
        /// Coordinates are relative to the image, not pixels.
        /// </summary>
        public int StartPosX = 0;                            // 起始坐标点 X （相对坐标）
        public int StartPosY = 0;                            // 起始坐标点 y （相对坐标）
        public int EndPosX = 0;                              // 终止坐标点 X （相对坐标）
        public int EndPosY = 0;                              // 终止坐标点 Y （相对坐标）
        /// <summary>
        /// The direction is read relative to the line from start to end point.
        /// </summary>
        public string Orientation = new string(new char[32]);// 跨线正反方向 [ "left-right", "right-left", "up-down", "down-up" ]
    };

    public class _HK_ALARM_ASSISTANT_LINE_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        public int ChannelId = 0;                               // 该行为分析规则所属通道号
        public string Enable = new string(new char[32]);        // true 打开，false 关闭
        public string Sensitivity = new string(new char[32]);   // 灵敏度 [ "Low", "Normal", "High" ]
        public string PeopleDetect = new string(new char[32]);  // 互斥规则， 人体检测功能互斥  [ "on", "off" ]
        public _HK_LINE_POS LinePos = new _HK_LINE_POS();       // 跨线检测规则 
        public tagHKTrigger AssistantLineTrigger = new tagHKTrigger();// 联动方式
    };

    public class _HK_ALARM_STREAM_OVERLAY
    {
        /// <summary>
        /// Overlay switches the whole stream on or off; the per-item flags below only matter when
        /// it is on.
        /// </summary>
        public string Overlay = new string(new char[32]);       // 是否叠加
        public string People = new string(new char[32]);        // 人体
        public string Face = new string(new char[32]);          // 人脸
        public string Area = new string(new char[32]);          // 区域
        public string AssisstantLine = new string(new char[32]);// 辅助线
    };

    public class _HK_ALARM_OVERLAY_CFG
    {
        public int nValid = 0;                                  //结构体是否有效
        public _HK_ALARM_STREAM_OVERLAY MainStream = new _HK_ALARM_STREAM_OVERLAY(); // 主码流叠加
        public _HK_ALARM_STREAM_OVERLAY SubStream = new _HK_ALARM_STREAM_OVERLAY();  // 子码流叠加
    };
}
