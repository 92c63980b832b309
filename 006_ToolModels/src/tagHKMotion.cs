/*
 * Motion detection settings in three shapes. The first region list holds four regions; the V2 list
 * holds X and Y grid counts plus up to 64 row strings; and the motion config bundles regions,
 * schedule and trigger. Nested single objects are created inline, while arrays hold null
 * references.
 */
namespace ToolModels
{
    public class tagHKMotionRegionList          // 动检  布防区域
    {
        public int nValid = 0;                  //结构体是否有效
        public tagHKRegion[] struRegion = new tagHKRegion[4];      //遮挡区域
    };

    public class tagHKRegionV2
    {
        public int nValid = 0;                  //结构体是否有效
        /// <summary>
        /// Each row is opaque text here, and nothing relates its length to nXScope.
        /// </summary>
        public string strRegionX = new string(new char[64]); //移动侦测信息，具体信息含义请见《设备网络SDK开发指南（视频图像类）》对应协议的12.7.18布防区域图
    };

    public class tagHKMotionRegionListV2           // 动检  布防区域v2
    {
        public int nValid = 0;                      //结构体是否有效
        public int nXScope = 0;                     //移动侦测信息网格X方向数
        public int nYScope = 0;                     //移动侦测信息网格Y方向数
        /// <summary>
        /// The 64 slots bound the number of rows, but nYScope is a separate int that the class does
        /// not keep within that bound.
        /// </summary>
        public tagHKRegionV2[] struRegionY = new tagHKRegionV2[64];      //遮挡区域
    };

    // 图像参数侦测 ImageCfg  MotionDetectionCfg
    public class tagHKPictureMotion             //动检
    {
        public int nValid = 0;                  //结构体是否有效
        public string strEnable = new string(new char[32]);           //使能  true Open；Close
        public string strSenstive = new string(new char[32]);         //灵敏度
        public string strEnablePedestrianfiltering = new string(new char[32]);//人形过滤
        public tagHKMotionRegionList        struMotionRegionList = new tagHKMotionRegionList();     //布防遮挡区域列
        public tagHKSchedule                struMotionSchedule = new tagHKSchedule();         //布防时间
        public tagHKTrigger                 struMotionTrigger = new tagHKTrigger();          //联动方式
    };
}
