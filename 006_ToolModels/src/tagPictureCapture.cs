/*
 * Snapshot settings: capability records listing supported resolutions by ID, a 32-slot list of
 * them, and the capture config with resolution, quality, count and interval.
 */
namespace ToolModels
{
/*---------抓拍配置参数---------*/

    //tagHKSnapshotCapability 抓拍参数
    public class tagHKSnapshotCapability
    {
        public int nValid = 0;                                  //结构体是否有效                    
        public int      nID = 0;                                //抓拍图像ID
        public int      nResolutionWidth = 0;                   //图像大小为宽
        public int      nResolutionHeight = 0;                  //图像大小为高
    };

    //tagHKSnapshotCapabilityList 抓拍参数列表
    public class tagHKSnapshotCapabilityList
    {
        public int nValid = 0;                                  //结构体是否有效                    
        /// <summary>
        /// Thirty-two null slots. Nothing requires the width and height in tagHKSnapshotConfig to
        /// match an entry here.
        /// </summary>
        public tagHKSnapshotCapability[] struSnapshotCapability = new tagHKSnapshotCapability[32]; //抓拍参数列表                                              
    };

    //tagHKSnapshotConfig 抓拍配置
    public class tagHKSnapshotConfig
    {
        public int nValid = 0;                                  //结构体是否有效         
        public int nResolutionWidth = 0;                        //定时抓拍图像分辨率  分辨率宽 
        public int nResolutionHeight = 0;                       //定时抓拍图像分辨率  分辨率高
        public string   strQuality = new string(new char[32]);       //定时抓拍图片质量等级：high, medium,low
        public int      nSnapshotCount = 0;                     //抓拍图像张数
        /// <summary>
        /// Count and interval are plain ints with no range check.
        /// </summary>
        public int      nSnapshotIntervalTime = 0;              //单次抓拍时间间隔
    };
}
