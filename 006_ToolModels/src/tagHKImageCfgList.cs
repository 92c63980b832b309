/*
 * Models per-channel image and overlay settings as a tree of nested objects. A picture config
 * bundles OSD, video-loss, motion and masking settings, and the two multiline OSD layouts hold
 * fixed arrays of label slots. Single nested objects are created inline, so a new parent comes
 * with a full tree of defaults. Arrays hold only null references until they are filled. Each
 * string starts as a run of NUL characters whose length is set by its initializer; assigning a new
 * string replaces it, so those lengths are not limits on later values.
 */
namespace ToolModels
{
    //tagHKImageCfgList 图像参数配置列表
    public class tagHKImageCfgList
    {
        public int nValid = 0;                                                  //结构体是否有效   
        /// <summary>
        /// Sixty-four null slots, each to be filled with a tagHKImageCfg. Nothing in this class
        /// records how many slots are in use.
        /// </summary>
        public tagHKImageCfg[] struImageCfg = new tagHKImageCfg[64];            //图像参数配置
    };

    //tagHKPictrureCfg OSD图像参数
    public class tagHKPictrureCfg
    {
        public int                      nValid = 0;                             //结构体是否有效
        public int                      nChannelID = 0;                         //通道ID
        /// <summary>
        /// A new tagHKPictrureCfg builds all four sub-configs eagerly, so a path such as
        /// struOSD.struOSDTime.nPosX can be written without null checks, unlike the array slots in
        /// the list classes.
        /// </summary>
        public tagHKPictureOSD          struOSD = new tagHKPictureOSD();        //OSD
        public tagHKPictureVideoLost    struVideoLost = new tagHKPictureVideoLost();//视频丢失
        public tagHKPictureMotion       struMotion = new tagHKPictureMotion();   //移动侦测
        public tagHKPictureMosaic       struMosaic = new tagHKPictureMosaic();   //图片遮挡
    };   
/*----图像叠加-------------------------------------------------------------------------*/

    //tagHKPictureOSD 图像OSD
    public class tagHKPictureOSD
    {
        public int                  nValid = 0;                                 //结构体是否有效
        /// <summary>
        /// The same time-overlay type is reused by tagHK_OSD_CFG_FOR_MULTILINE_V2, so a change to
        /// its fields affects both layouts.
        /// </summary>
        public tagHKOSDDisPlayTime  struOSDTime = new tagHKOSDDisPlayTime();    //时间叠加
        public tagHKOSDDisPlayName  struOSDName = new tagHKOSDDisPlayName();    //名称叠加
    };

    //tagHKOSDDisPlayTime 时间叠加
    public class tagHKOSDDisPlayTime
    {
        public int      nValid = 0;             //结构体是否有效
        public string   strEnable = new string(new char[32]);   //使能  true Open；Close
        public int      nPosX = 0;              //时标在图像上的x坐标
        public int      nPosY = 0;              //时标在图像上的y坐标
    };

    //tagHKOSDDisPlayName 名称叠加
    public class tagHKOSDDisPlayName
    {
        public int      nValid = 0;                                 //结构体是否有效
        public string   strEnable = new string(new char[32]);       //使能 true Open；Close
        public string   strChannelName = new string(new char[1024]);//通道名称，UTF8编码
        public int      nPosX = 0;                                  //通道名称在图像上的x坐标
        public int      nPosY = 0;                                  //通道名称在图像上的y坐标
    };

    //tagHK_MULTILINE_OSD_CFG 直接显示OSD
    public class tagHK_MULTILINE_OSD_CFG
    {
        public int                              nValid = 0;                     //结构体是否有效
        /// <summary>
        /// Fourteen label slots, all null until assigned, while the resolution and bitrate overlays
        /// beside them are created inline.
        /// </summary>
        public tagHK_OSD_INFO_FOR_MULTILINE[]   struOSDInfoForMultiLine = new tagHK_OSD_INFO_FOR_MULTILINE[14];   
        public tagHK_RESOLUTION_FOR_MULTILINE   struResolutionForMultiline = new tagHK_RESOLUTION_FOR_MULTILINE();
        public tagHK_BITRATE_FOR_MULTILINE      struBitrateForMultiline = new tagHK_BITRATE_FOR_MULTILINE();
    };

    //分行OSD信息
    public class tagHK_OSD_INFO_FOR_MULTILINE
    { 
	    public int      nValid = 0;                                 //结构体是否有效
	    /// <summary>
	    /// Under the stated numbering, each route owns eight consecutive IDs, so ID = (route - 1) *
	    /// 8 + index; for example, route 2 with index 3 gives 8 + 3 = 11.
	    /// </summary>
	    public int      nID = 0;                                    //编号，取值：路数+序号(0-7)。如第1路：0-7，第2路：8-15，依次类推
	    /// <summary>
	    /// nX and nY are plain ints with no range check, here and in the resolution, bitrate and V2
	    /// label types, so keeping them in range and scaling them to the real image is up to
	    /// whoever fills the object.
	    /// </summary>
	    public int      nX = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(7679, 图像实际横坐标-1)
	    public int      nY = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(8191, 图像实际纵坐标-1)
        public string   strText = new string(new char[128]);        //标签的内容。UTF8编码,(ASCII码可打印字符和汉字组成)
    };

    //OSD中信息流分辨率信息
    public class tagHK_RESOLUTION_FOR_MULTILINE
    { 
	    public int      nValid = 0;                                 //结构体是否有效
	    public int      nX = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(7679, 图像实际横坐标-1)
	    public int      nY = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(8191, 图像实际纵坐标-1)
        public string   strEnableShow = new string(new char[32]);   //是否显示信息流分辨率(true,false)
    };

    //OSD中信息流码率设置
    public class tagHK_BITRATE_FOR_MULTILINE
    {
        public int      nValid = 0;                                 //结构体是否有效
        public int      nX = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(7679, 图像实际横坐标-1)
        public int      nY = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(8191, 图像实际纵坐标-1)
        public string   strEnableShow = new string(new char[32]);   //是否显示信息流码率(true,false)
    };

    //tagHK_OSD_CFG_FOR_MULTILINE_V2 直接显示OSD
    public class tagHK_OSD_CFG_FOR_MULTILINE_V2
    {
        public int      nValid = 0;                                 //结构体是否有效
        public tagHKOSDDisPlayTime  struOSDTime = new tagHKOSDDisPlayTime();		//时间叠加                                                                             
        /// <summary>
        /// Four null label slots, while the time overlay beside them is created inline.
        /// </summary>
        public tagHK_OSD_INFO_FOR_MULTILINE_V2[]   struOSD = new tagHK_OSD_INFO_FOR_MULTILINE_V2[4];   //显示的OSD
    };

    //分行OSD信息V2
    public class tagHK_OSD_INFO_FOR_MULTILINE_V2
    {
        public int nValid = 0;                                 //结构体是否有效
        /// <summary>
        /// With four IDs per route, ID = (route - 1) * 4 + index; for example, route 3 with index 0
        /// gives 8.
        /// </summary>
        public int nID = 0;                                    //编号，取值：路数+序号(0-7)。如第1路：0-3，第2路：4-7，依次类推
        public int nX = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(7679, 图像实际横坐标-1)
        public int nY = 0;                                     //OSD标签的位置取值区间为[0,7680), 实际坐标需要计算，计算公司：坐标值/max(8191, 图像实际纵坐标-1)
        /// <summary>
        /// Per-label enable text, like the other enable fields: a 32-character NUL-filled string,
        /// not a bool.
        /// </summary>
        public string strEnable = new string(new char[32]);
        public string strText = new string(new char[1024]);        //标签的内容。UTF8编码,(ASCII码可打印字符和汉字组成)
    };

/*----视频丢失-------------------------------------------------------------------------*/

    //tagHKPictureVideoLost 视频丢失
    public class tagHKPictureVideoLost
    {
        public int      nValid = 0;                                 //结构体是否有效
        public string   strEnable = new string(new char[32]);       //使能  true Open；Close
        /// <summary>
        /// The schedule and trigger objects are created inline, so a fresh video-loss config
        /// already has both.
        /// </summary>
        public tagHKSchedule    struVideoLostSchedule = new tagHKSchedule();    //布防时间
        public tagHKTrigger     struVideoLostTrigger = new tagHKTrigger();      //联动方式
    };

/*----遮挡-----------------------------------------------------------------------------*/

    //tagHKPictureMosaic 图片遮挡
    public class tagHKPictureMosaic
    {
        public int                  nValid = 0;                             //结构体是否有效
        public string               strEnable = new string(new char[32]);   //使能  true Open；Close
        /// <summary>
        /// The region list is created inline but its own region array is not, so
        /// struMosaicRegionList.struRegion[i] stays null until set.
        /// </summary>
        public tagHKMosaicRegionList struMosaicRegionList = new tagHKMosaicRegionList();//遮挡区域列表
    };

    //tagHKMosaicRegionList 遮挡区域列表
    public class tagHKMosaicRegionList
    {
        public int                  nValid = 0;                 //结构体是否有效
        /// <summary>
        /// Four null region slots, the same shape tagHKMotionRegionList uses for motion regions.
        /// </summary>
        public tagHKRegion[]             struRegion = new tagHKRegion[4];      //Region 遮挡区域
    };

/*----图像参数列表---------------------------------------------------------------------*/

    //tagHKPictureList 图像参数列表
    public class tagHKPictureList
    {
        public int                  nValid = 0;                         //结构体是否有效
        /// <summary>
        /// Sixty-four null picture-config slots; each tagHKPictrureCfg assigned to one brings its
        /// own fully built sub-tree.
        /// </summary>
        public tagHKPictrureCfg[]   struPictureCfg = new tagHKPictrureCfg[64];   //图像配置信息                                                          
    };

    //tagHKImageFileInfo 图像文件信息
    public class tagHKImageFileInfo
    {
        public int      nValid = 0;                                 //结构体是否有效
        public int      nFileSize = 0;                              //文件大小
        public string   strFileName = new string(new char[256]);    //文件名称
        /// <summary>
        /// The creation time is text in a 15-character buffer and the file size is a signed int;
        /// neither is parsed or checked here.
        /// </summary>
        public string   strCreateTime = new string(new char[15]);   //创建时间
    };
}
