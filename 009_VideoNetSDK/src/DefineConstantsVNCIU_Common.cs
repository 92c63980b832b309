/*
 * Holds the SDK's fixed integer values: size limits for buffers and arrays, get/set command codes
 * with masks that pick configuration sub-items, event and record-type flags, history-stream frame
 * markers, resolution capability bits, protocol bits and error codes. The class has no methods and
 * no state, and every member is a const, so each value is compiled into the code that uses it.
 * Most command codes come in get/set pairs in which the set code is the get code plus one. Each
 * group's *_ALL mask sets all 32 low bits to ask for every sub-item. Most sub-item masks are
 * single bits that can be OR-combined, but a few groups are plain sequential numbers.
 */
using System.Diagnostics.CodeAnalysis;

namespace VideoNetSDK
{
    [SuppressMessage( "ReSharper", "InconsistentNaming" ),
     SuppressMessage( "ReSharper", "IdentifierTypo" ),
     SuppressMessage( "ReSharper", "UnusedMember.Global" )]
    internal sealed class DefineConstantsVNCIU_Common
    {
        // -------------------------------
        public const int REAL_STREAM_LIMIT = 8;
        /// <summary>
        /// Similar limits here do not all have the same size. This user name limit is 32, as are
        /// MAX_USER_NAME_LEN and VIDEONETCLIENT_USERNAME_LEN, but DVR_MAX_USERNAME_LEN is 64. A
        /// buffer sized by one of them cannot be assumed to hold a value bounded by another.
        /// </summary>
        public const int USERNAME_LEN = 32;
        /// <summary>
        /// The password limit follows the same split: 32 here and in MAX_USER_PASS_LEN and
        /// VIDEONETCLIENT_USERPASS_LEN, but 64 in DVR_MAX_PASSWORD_LEN.
        /// </summary>
        public const int USERPASS_LEN = 32;
        public const int IP_ADDRESS_LEN = 16;
        /// <summary>
        /// 18 covers the 17 characters of a colon-separated MAC such as AA:BB:CC:DD:EE:FF with one
        /// to spare. MAC_BINARY_ADDRESS_LEN counts the same address as 6 raw bytes.
        /// DVR_MAX_MAC_STR_LEN and DVR_MAX_MAC_NUM_LEN repeat this same 18/6 pair.
        /// </summary>
        public const int MAC_ADDRESS_LEN = 18;
        /// <summary>
        /// A MAC in binary form is 6 bytes, against 18 characters for its text form. Code that
        /// converts between the two must size each buffer by the matching constant.
        /// </summary>
        public const int MAC_BINARY_ADDRESS_LEN = 6;
        public const int VERSION_INFO_LEN = 20;
        /// <summary>
        /// 256 is shared by several limits: file name here, MAX_FILE_PATH_LEN,
        /// VNCIU_MAX_FILENAME_LEN, MAX_URL_LEN, DOMAIN_ADDRESS_LEN and VIDEONETCLIENT_ADDRESS_LEN.
        /// Changing one does not change the others.
        /// </summary>
        public const int MAX_FILENAME = 256;
        public const int DOMAIN_ADDRESS_LEN = 256;
        public const int MAX_PARTNER_PROBE_CFG_LEN = 65534;
        /// <summary>
        /// The V2 limit equals the first one, 65534, so moving a buffer from one name to the other
        /// leaves its size unchanged.
        /// </summary>
        public const int MAX_PARTNER_PROBE_CFG_LEN_V2 = 65534;
        /// <summary>
        /// The base reserve count is 3 and the V2 count is 1024, so the two are not
        /// interchangeable. VIDEONETCLIENT_DEF_RESERVE_NUM repeats the value 3.
        /// </summary>
        public const int DEF_RESERVE_NUM = 3;
        /// <summary>
        /// A fixed 512-unit length, set apart from the reserve counts around it.
        /// </summary>
        public const int MAX_CFG_LEN_512BYTE = 512;
        public const int DEF_RESERVE_NUM_V2 = 1024;
        /// <summary>
        /// The HTTP configuration keeps its own reserve count of 16, separate from the 3 and 1024
        /// counts.
        /// </summary>
        public const int DEF_HTTP_CFG_RESERVE_NUM = 16;
        public const int MAX_EVENT_NUM = 32;
        public const int MAX_URL_LEN = 256;
        /// <summary>
        /// A fixed 15-unit length for a date-time value. Its layout is defined outside this class.
        /// </summary>
        public const int DATE_TIME_LEN = 15;
        /// <summary>
        /// Channel limits differ across the class. This one and DVR_MAX_VIDEOIN_NUM and
        /// MAX_DEVICE_COUNT are 32, while MAX_DEC_CHANNEL_NUMBER and DEV_MAX_SUPPORT_CHANNEL are
        /// 64. A loop bounded by one of them may not reach every index allowed by another.
        /// </summary>
        public const int MAX_CHANNEL_NUM = 32;
        public const int MAX_DEC_CHANNEL_NUMBER = 64; // 日前最大解码输出通道是64
        /// <summary>
        /// Matches MAX_DEC_CHANNEL_NUMBER at 64, so screens and decode outputs share the same upper
        /// bound.
        /// </summary>
        public const int MAX_DISPLAY_SCREEN_NUMBER = 64;
        public const int MAX_USER_NAME_LEN = 32;
        public const int MAX_USER_PASS_LEN = 32;
        public const int MAX_FONT_NAME_LEN = 32;
        public const int MAX_FILE_PATH_LEN = 256;
        /// <summary>
        /// Up to 256 link IDs per query. Counts above this need more than one query or a larger
        /// constant.
        /// </summary>
        public const int MAX_LINK_ID_QUERY_NUM = 256;
        /// <summary>
        /// The play, screen and logo parameter arrays each hold 5 entries. Each constant can be
        /// changed on its own.
        /// </summary>
        public const int MAX_PLAY_CONTROL_PARAMETER = 5;
        public const int MAX_DECODER_CHANNEL_SOURCE = 16;
        public const int MAX_SCREEN_CONTROL_PARAMETER = 5;
        public const int MAX_LOGO_PICTURE_PARAMETER = 5;
        /// <summary>
        /// OSD text allows 64 units, and an RTSP source string allows twice that, 128.
        /// </summary>
        public const int MAX_OSD_TEXT_STRING_LENGTH = 64;
        public const int MAX_RTSP_SOURCE_STRING_LENGTH = 128;
        public const int DVR_MAX_DEVICE_VERSION_LEN = 32;
        public const int DVR_MAX_P2P_UUID_LEN = 32;
        /// <summary>
        /// Face library and face IDs allow 48, while their names allow 32. The ID and name buffers
        /// therefore cannot share one size.
        /// </summary>
        public const int MAX_FACE_LIB_ID_LENGTH = 48;
        public const int MAX_FACE_ID_LENGTH = 48;
        public const int MAX_FACE_LIB_NAME_LENGTH = 32;
        public const int MAX_FACE_NAME_LENGTH = 32;
        /// <summary>
        /// The certificate, card and gate remote IDs all use 32.
        /// </summary>
        public const int MAX_CERTIFICATE_ID_LENGTH = 32;
        public const int MAX_CARD_ID_LENGTH = 32;
        public const int MAX_GATE_REMOTE_ID_LENGTH = 32;

        // 4.265.0.1
        // video time bit
        // low 24 bit is used for H264 current frame time, the other 8bit is used to
        // for
        // 1、warming whether have exception
        // 2、swich the stream is decode frame?
        // 3、record whether have jump time
        /// <summary>
        /// 录像异常
        /// </summary>
        public const int HISTORY_STREAM_EXCEPTION = 0x0100_0000;

        /// <summary>
        /// 切换视频帧，是否解码我的视频流
        /// </summary>
        public const int HISTORY_STREAM_SWITCH_FRAME = 0x0200_0000;

        /// <summary>
        /// 时间跳跃，已经回放的录像没有录像的数据
        /// </summary>
        public const int HISTORY_STREAM_TIME_JUMP = 0x0300_0000;

        /// <summary>
        /// 回放结束，时间已经超过本次回放搜索的录像的数据
        /// </summary>
        public const int HISTORY_STREAM_TIME_END = 0x0400_0000;

        /// <summary>
        /// 当前帧的时间
        /// </summary>
        public const int HISTORY_STREAM_TIME_CURR = 0x0500_0000;

        /// <summary>
        /// 事件
        /// </summary>
        /// <remarks>报警通知</remarks>
        public const int USEREVENT_ALARM_NOTICE = 0x0000_0001;

        /// <summary>
        /// 心跳丢失
        /// </summary>
        public const int USEREVENT_HEARTBEAT_LOST = 0x0000_0002;

        /// <summary>
        /// 网络恢复
        /// </summary>
        public const int USEREVENT_NET_RECOVER = 0x0000_0004;

        /// <summary>
        /// 用户断开
        /// </summary>
        public const int USEREVENT_USER_DISCONNECT = 0x0000_0008;

        /// <summary>
        /// 码流断开
        /// </summary>
        public const int USEREVENT_STREAM_DISCONNECT = 0x0000_0010;

        /// <summary>
        /// 分组管理
        /// </summary>
        public const int USEREVENT_DISKGROUP_MANAGE = 0x0000_0020;

        /// <summary>
        /// 录像通知
        /// </summary>
        public const int USEREVENT_HISTORYSTREAM_NOTICE = 0x0000_0040;

        /// <summary>
        /// The USEREVENT values are distinct single bits, from 0x0000_0001 up to 0x0001_0000 for AI
        /// events. One mask can carry several at once: REALSTREAM_STARTLINK | REALSTREAM_STOPLINK =
        /// 0x180. Each one can be found again with (mask &amp; value) != 0.
        /// </summary>
        public const int USEREVENT_REALSTREAM_STARTLINK = 0x0000_0080;
        public const int USEREVENT_REALSTREAM_STOPLINK = 0x0000_0100;
        public const int USEREVENT_VOICESTREAM_STARTLINK = 0x0000_0200;
        public const int USEREVENT_VOICESTREAM_STOPLINK = 0x0000_0400;
        /// <summary>
        /// The history link bits do not follow the create, start, stop, destroy order by size:
        /// DESTROYLINK is the lowest at 0x800 and CREATELINK the highest at 0x4000. Comparing them
        /// by magnitude tells nothing about order.
        /// </summary>
        public const int USEREVENT_HISTORYSTREAM_DESTROYLINK = 0x0000_0800;
        public const int USEREVENT_HISTORYSTREAM_STARTLINK = 0x0000_1000;
        public const int USEREVENT_HISTORYSTREAM_STOPLINK = 0x0000_2000;
        public const int USEREVENT_HISTORYSTREAM_CREATELINK = 0x0000_4000;

        /// <summary>
        /// 设备配置已经修改
        /// </summary>
        public const int USEREVENT_DEVICE_CONFIG_CHANGED = 0x0000_8000;

        /// <summary>
        /// AI 事件
        /// </summary>
        public const int USEREVENT_AI_EVENT_PUSH = 0x0001_0000;


        /// <summary>
        /// Record types are single bits from 0x01 to 0x20, so one search mask can ask for several.
        /// For example, ALARM_RECORD | MOTION_RECORD = 0x0C, and (type &amp; AI_RECORD) != 0 tests
        /// for one.
        /// </summary>
        public const int GENERAL_RECORD = 0x01;
        public const int MANUAL_RECORD = 0x02;
        public const int ALARM_RECORD = 0x04;
        public const int MOTION_RECORD = 0x08;
        public const int AI_RECORD = 0x10;
        /// <summary>
        /// PIR_RECORD takes bit 5. All six types together OR to 0x3F.
        /// </summary>
        public const int PIR_RECORD = 0x20;




        // -------------------------------
        public const int DVR_MAX_DEVICE_NAME_LENGTH = 32;   /**<   设备名称长度          */
        /// <summary>
        /// Video inputs are capped at 32, the same as MAX_CHANNEL_NUM, so a per-input array sized
        /// by either has 32 slots.
        /// </summary>
        public const int DVR_MAX_VIDEOIN_NUM        = 32;   /**<  设备支持的最大视频输入路数         */
        public const int DVR_MAX_ALARMIN_NUM        = 16;   /**<  设备支持的最大报警输入路数     */
        /// <summary>
        /// Alarm inputs allow 16, while alarm outputs, exceptions and video outputs each allow 8.
        /// </summary>
        public const int DVR_MAX_ALARMOUT_NUM       = 8;   /**<  设备支持的最大报警输出路数         */
        public const int DVR_MAX_EXCEPTION_NUM      = 8;   /**< 设备支持的最大异常     */
        public const int DVR_MAX_VIDEOOUT_NUM       = 8;   /**<  设备支持的最大视频输出路数         */

        //DVR 系统定义值
        public const int DVR_MAX_DAYS          =  7;            /**<  一周                   */
        public const int DVR_MAX_IP_STR_LEN    =  16;           /**<  IPv4地址字符串最大长度 小于等于*/
        /// <summary>
        /// Domain strings allow 128 here, while DVR_MAX_DOMAINNAME_LEN and DOMAIN_ADDRESS_LEN allow
        /// 256. A name that fits one buffer may be cut off by the other.
        /// </summary>
        public const int DVR_MAX_DOMAIN_STR_LEN = 128;          /**<  IPv4|IPv6 域名字符串最大长度 小于等于 */
        public const int DVR_MAX_MAC_STR_LEN   =  18;           /**<  MAC地址字符串最大长度 */
        public const int DVR_MAX_MAC_NUM_LEN   =  6;         /**<  MAC地址数字长度 大于等于 */
        /// <summary>
        /// Up to 32 DDNS protocols, each with a name of up to 128. A full list takes 32 × 128 =
        /// 4096 units of name space.
        /// </summary>
        public const int DVR_MAX_DDNSPRO_NUM   =  32;           /**<  支持DDNS协议个数       */
        public const int DVR_MAX_DDNSPRONAME_LEN = 128;         /**<  DDNS协议名字最大长度   */
        public const int DVR_MAX_DOMAINNAME_LEN =  256;         /**  域名长度 */
        /// <summary>
        /// Email addresses share the 256 limit used by domain names.
        /// </summary>
        public const int DVR_MAX_EMAIL_LEN     =  256;          /**<  Email地址最大长度      */

        /// <summary>
        /// At most 16 users are configured and, per DVR_MAX_ONLINEUSER_NUM, at most 16 are online,
        /// so the online list can hold every configured user.
        /// </summary>
        public const int DVR_MAX_USER_NUM      =  16;          /**<  一个设备最大用户数     */
        public const int DVR_MAX_USERNAME_LEN  =  64;          /**<  用户名最大长度         */
        public const int DVR_MAX_PASSWORD_LEN  =  64;          /**<  用户密码最大长度       */
        public const int DVR_MAX_RIGHT_NUM     =  32;          /**<  用户权限位最大长度     */

        public const int DVR_MAX_ONLINEUSER_NUM  = 16;          /**<  在线人数最大长度       */
        /// <summary>
        /// The white list and the black list each hold up to 10 entries.
        /// </summary>
        public const int DVR_MAX_WHITEIP_NUM    =  10;          /**  最大白名单数目 */
        public const int DVR_MAX_BLACKIP_NUM   =  10;         /**<  黑名单IP最大数目       */

        /// <summary>
        /// 128 presets, while DVR_MAX_PTZPRO_NUM allows 64 PTZ protocols with names up to 48.
        /// </summary>
        public const int DVR_MAX_PRESET_NUM    =  128;         /**<  最大预置点数量         */
        /// <summary>
        /// Motion detection scopes allow 64, but DVR_MAX_MOTION_REGION_NUM allows only 16 regions.
        /// The two counts size different arrays and must not be swapped.
        /// </summary>
        public const int DVR_MAX_MOTIONSCOPE_NUM  = 64;         /**<  移动侦测区域个数       */
        public const int DVR_MAX_PICSEC_NUM    =  24;         /**<  图像质量配置个数       */
        /// <summary>
        /// Up to 8 shelter areas, while ROI areas (MAX_ROI_NUM) allow only 4.
        /// </summary>
        public const int DVR_MAX_VIDEOSHELTER_NUM  = 8;         /**<  遮挡区域个数           */
        public const int DVR_MAX_FONTNAME_LEN  =  32;         /**<  字库名称最大长度       */

        public const int DVR_MAX_PTZPRONAME_LEN =  48;         /**<  云台协议名称最大长度   */
        public const int DVR_MAX_PTZPRO_NUM     =  64;         /**<  支持云台协议的最大数目 */

        public const int DVR_MAX_LATTICE_HEIGHT =  24;         /**<  点阵行数               */

        public const int DVR_MAX_PARTITION_DEVNODE_LEN = 16;    /**<  磁盘分区名称最大长度   */
        /// <summary>
        /// A group can hold 32 partitions, fewer than 16 disks × 15 partitions = 240. So not every
        /// partition of a fully populated device fits in one group.
        /// </summary>
        public const int DVR_MAX_PARTITION_IN_HARDDISK   = 15;       /**<  一个硬盘下最大分区配置数                   */
        public const int DVR_MAX_PARTITION_IN_DISKGROUP  = 32;       /**<  一个分组最大硬盘分区个数；若支持RAID则表示RAID所有成员磁盘分区个数和 */
        public const int DVR_MAX_HARDDISK_NUM          = 16;       /**<  一个DVR最大支持硬盘数（含RAID）            */
        /// <summary>
        /// Eight disk groups can cover all 16 disks only if each group has at least two disks.
        /// </summary>
        public const int DVR_MAX_DISKGROUP_NUM       = 8;        /**<  一个DVR最大支持硬盘分组个数（含RAID）      */

        /// <summary>
        /// 16 VGA resolution types, separate from the 32 entries of DVR_MAX_SUPPORT_RESOLUTION_NUM.
        /// </summary>
        public const int DVR_MAX_VGARESOLVING_NUM =  16;         /**  多屏输出分辨率类型                   */
        public const int DVR_MAX_VERSION_LEN     =  32;         /**  版本号的最大长度           */
        /// <summary>
        /// The common string length of 32 equals DVR_MAX_VERSION_LEN and
        /// DVR_MAX_DEVICE_VERSION_LEN, but VERSION_INFO_LEN is 20.
        /// </summary>
        public const int DVR_COMMON_STRING_LEN   =  32;         /**  通用的字符串长度                     */

        /// <summary>
        /// Up to 32 stream protocols, while the VIDEONETCLIENT_NETWORK_PROTOCOL bits use only bits
        /// 0 to 7.
        /// </summary>
        public const int DVR_MAX_SUPPORT_PROTOCOL_NUM  =  32;         /**< 最大支持的码流协议数量            */

        /// <summary>
        /// SSIDs and Wi-Fi keys both allow 128, and the reported AP list holds 10 entries.
        /// </summary>
        public const int DVR_MAX_SSID_LEN =  128;         /**< 最大SSDI字符串长度             */
        public const int DVR_MAX_AP_NUM =  10;         /**< 最大上报AP列表数量             */
        public const int DVR_MAX_WIFI_KEY_LEN =  128;        /**< 最大wifi密钥长度               */


        /// <summary>
        /// The 16 video output devices are split as 8 VGA (MAX_VGA_NUM) plus 8 TV (MAX_TV_NUM),
        /// which adds up to exactly MAX_DEVICE_OUTPUT.
        /// </summary>
        public const int MAX_SOURCE_DEVICE_NUMBER = 16;          /**<  视频源最大数量     */
        public const int MAX_DEVICE_OUTPUT        = 16;  /**<  视频输出设备最大数量           */
        public const int MAX_VGA_NUM              = 8;   /**<  VGA输出设备最大数量            */
        public const int MAX_TV_NUM               = 8;   /**<  TV输出设备最大数量             */
        /// <summary>
        /// The ISP templates, AE windows and white-balance sets each allow 6.
        /// </summary>
        public const int DVR_MAX_ISP_TEMPLATE     =  6;       /**<  ISP模板最大数量                 */
        public const int DVR_MAX_ISP_AEWINDOW     =  6;       /**<  ISP曝光AE窗口最大数量           */
        public const int DVR_MAX_ISP_WHITEBALANCE =  6;       /**<  ISP白平衡最大数量          */
        public const int MAX_ROI_NUM = 4;//感兴趣区域
        /// <summary>
        /// Motion regions allow 16, a quarter of the 64 motion scopes.
        /// </summary>
        public const int DVR_MAX_MOTION_REGION_NUM = 16;
         /// <summary>
         /// 最大通道数目
         /// </summary>
        public const int MAX_DEVICE_COUNT = 32;

        /// <summary>
		/// 使用私有协议的服务器, 使用这个协议是使用私有协议码
		/// </summary>
		public  const int PROTOCOL_PRIVATE = 0;				//私有服务器协议

		/// <summary>
		///  Tidemedia 服务器使用的协议
		/// </summary>
		public  const int PROTOCOL_TIDEMOBILE = 1;			//第三方服务器协议

		// 配置命令类
		#region 设备配置命令类

		// ----------------------------------------------------------------------------
		// 网络类配置

		/// <summary>
		///  获取通道基本网络配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_PROBE_GET_NETCFG = 17;

		/// <summary>
		///  设置通道基本网络配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_PROBE_SET_NETCFG = 18;

		// 配置项
		//无
		public  const int PROBE_NETCFG_BASE = 1;
		// WLan连接信息
		public  const int PROBE_NETCFG_WLAN_CONNECTION = 2;
		//已记住WiFi信息
		public  const int PROBE_NETCFG_WLAN_AP_LIST = 3;

		/// <summary>
		/// 获取基本网络配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_NETCFG = 101;

		/// <summary>
		/// 设置基本网络配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_NETCFG = 102;

		// 配置项
		public  const long NETCFG_ALL = 0xffFFffFF;
		/// <summary>
		/// DHCP is the only sub-item defined here for the basic network commands. NETCFG_ALL
		/// includes its bit.
		/// </summary>
		public  const int NETCFG_DHCP_CONF = 1;

		/// <summary>
		/// These four values are consecutive integers from 4658 to 4661, not single bits. OR-ing
		/// two of them gives a third value, not both: 4658 | 4659 = 4659. So each must be sent and
		/// compared as a whole value.
		/// </summary>
		public  const int NETCFG_NOTIFY_ULUCO_P2P_UID = 4658;             // p2p uid
		public  const int NETCFG_NOTIFY_ULUCO_P2P_STATE = 4659;            // p2p state
		public  const int NETCFG_NOTIFY_TUTK_STATE = 4660;                 // tutk online state
		/// <summary>
		/// The last of the four consecutive values, 4661. A new neighbour would continue this
		/// numbering rather than take a new bit.
		/// </summary>
		public  const int NETCFG_WHO_PROBE_CONF = 4661;                // who configure

		#endregion

		#region 网络服务配置命令类

		// ----------------------------------------------------------------------------
		// 网络服务配置管理
		/// <summary>
		/// 获取网络服务配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_NETSERVERCFG = 103;

		/// <summary>
		/// 设置网络服务配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_NETSERVERCFG = 104;

		// 配置项
		public  const long NETSERVERCFG_ALL = 0xffFFffFF;
		/// <summary>
		/// 横向信核管理服务器
		/// </summary>
		public  const int NETSERVERCFG_CMS_CONF = 1;
		/// <summary>
		/// The network-server sub-items are powers of two from 1 to 64, so any mix OR-combines
		/// without overlap. For example, CMS_CONF | NTP_CONF = 9.
		/// </summary>
		public  const int NETSERVERCFG_CMS_STATE = 2;
		/// <summary>
		///  第三方管理服务器
		/// </summary>
		public  const int NETSERVERCFG_AMS_CONF = 4;
		/// <summary>
		/// NTP校择服务器
		/// </summary>
		public  const int NETSERVERCFG_NTP_CONF = 8;
		/// <summary>
		/// 邮件接收服务器
		/// </summary>
		public  const int NETSERVERCFG_EML_CONF = 16;
		/// <summary>
		/// The second mail sub-item takes bit 5 (32), next to the first at bit 4 (16).
		/// </summary>
		public  const int NETSERVERCFG_EML_1_CONF = 32;
		/// <summary>
		/// The CMS protocol item takes bit 6 (64), the highest used by this group.
		/// </summary>
		public  const int NETSERVERCFG_CMS_PROTOCOL = 64;

		#endregion

		#region 图像配置命令类

		// 图像配置管理
		/// <summary>
		///  获取图像配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_PICCFG = 105;

		/// <summary>
		///  设置图像配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_PICCFG = 106;

		// 配置项
		public  const long PICCFG_ALL = 0xffFFffFF;
		/// <summary>
		///  播放模式配置
		/// </summary>
		public  const int PICCFG_WORKMODE_CONF = 0x00000001;
		/// <summary>
		///  显示OSD时间等标题
		/// </summary>
		public  const int PICCFG_OSD_CONF = 0x00000002;
		/// <summary>
		///  视频通道名称
		/// </summary>
		public  const int PICCFG_CHNAME_CONF = 0x00000004;
		/// <summary>
		///  显示当前系统时间
		/// </summary>
		public  const int PICCFG_TIMESEC_CONF = 0x00000008;
		/// <summary>
		///  视频丢失提示配置
		/// </summary>
		public  const int PICCFG_VIDEOLOST_CONF = 0x00000010;
		/// <summary>
		///  移动侦测配置
		/// </summary>
		public  const int PICCFG_MOTION_CONF = 0x00000020;
		/// <summary>
		///  视频遮挡配置
		/// </summary>
		public  const int PICCFG_MOSAIC_CONF = 0x00000040;
		/// <summary>
		/// 视频标题unicode配置
		/// </summary>
		public  const int PICCFG_CHNAME_UNICODE_CONF = 0x00000080;
		/// <summary>
		/// The picture sub-items fill bits 0 to 13 with no gaps, from 0x1 to 0x2000. OR-ing all
		/// fourteen gives 0x3FFF.
		/// </summary>
		public  const int PICCFG_NXP8850ISP_CONF = 0x00000100;
		public  const int PICCFG_MOTION_ACTION_CONF = 0x00000200;
		public  const int PICCFG_VLOSTS_ACTION_CONF = 0x00000400;
		public  const int PICCFG_ADVANCED_CONF = 0x00000800;
		public  const int PICCFG_SHELTER_ACTION_CONF = 0x00001000;
		/// <summary>
		/// The V2 motion item takes bit 13. The next free bit for this group is 0x4000.
		/// </summary>
		public  const int PICCFG_MOTION_V2_CONF = 0x00002000;

		#endregion

		#region 编码压缩配置命令类
		// 编码压缩配置管理
		/// <summary>
		///  获取编码压缩配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_COMPRESSCFG = 107;

		/// <summary>
		/// The set code is the get code plus one (107 → 108), as in most command pairs here.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_COMPRESSCFG = 108;

		// 配置项
		/// <summary>
		///  配置子项全部
		/// </summary>
		public  const long COMPRESSCFG_ALL = 0xffFFffFF;
		/// <summary>
		/// The compression sub-items fill bits 0 to 11. COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE
		/// lacks the COMPRESSCFG_ prefix but still takes bit 10 (0x400) in this sequence.
		/// </summary>
		public  const int COMPRESSCFG_WORKMODE_CONF = 0x00000001;
		/// <summary>
		///  码流压缩能力
		/// </summary>
		public  const int COMPRESSCFG_COMPRESS_CAP = 0x00000002;
		/// <summary>
		///  码流压缩信息
		/// </summary>
		public  const int COMPRESSCFG_COMPRESS_CONF = 0x00000004;

		/// <summary>
		///  设备能力表配置信息 {@link	DvrDeviceCapability}
		/// </summary>
		public  const int COMPRESSCFG_CAPABILITY = 0x00000008;
		/// <summary>
		///  CMS转发TUTK时，使用的P2P级别
		/// </summary>
		public  const int COMPRESSCFG_TUTK_LEVEL = 0x00000010;
		/// <summary>
		///  CMS转发TUTK时，使用的码流
		/// </summary>
		public  const int COMPRESSCFG_TUTK_STREAMINDEX = 0x00000020;
		/// <summary>
		///  分辨率分帧表
		/// </summary>
		public  const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE = 0x00000040;
		/// <summary>
		///  分辨率码率表
		/// </summary>
		public  const int COMPRESSCFG_RESOLUTION_AND_BITRATE_TABLE = 0x00000080;
		/// <summary>
		///  输入视频信息
		/// </summary>
		public  const int COMPRESSCFG_VIDEO_INPUT_INFO = 0x00000100;

		/// <summary>
		///  编码压缩新能力集扩展设置(2011.01.28)
		/// </summary>
		public  const int COMPRESSCFG_ALL_EX = 0x00000200;

		/// <summary>
		///  画质、码流类型对应表
		/// </summary>
		public  const int COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE = 0x00000400;

		/// <summary>
		/// 编码压缩窗口分辨率配置
		/// </summary>
		public const int COMPRESSCFG_RESOLUTION_AND_FRAME_TABLE_EX = 0x00000800;
		#endregion

		#region 录像配置命令类
		// 录像配置管理
		/// <summary>
		///  获取录像配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_RECORDCFG = 109;

		/// <summary>
		///  设置录像配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_RECORDCFG = 110;

		// 配置项
		public  const long RECORDCFG_ALL = 0xffFFffFF;
		/// <summary>
		///  录像开关
		/// </summary>
		public  const int RECORD_CTRL_STATE = 0x00000001;
		/// <summary>

		///  设置录像码流.

		/// </summary>

		public  const int RECORD_STREAM = 0x00000002;

		/// <summary>

		///  录时间段

		/// </summary>

		public  const int RECODE_TIME_INFO = 0x00000004;
		#endregion

		#region 系统时间配置命令码
		// 系统时间配置管理
		/// <summary>
		///  获取系统时间配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_SYSTIME = 111;

		/// <summary>
		///  设置系统时间配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_SYSTIME = 112;

		// 配置项
		public  const long SYSTIME_ALL = 0xffFFffFF;
		#endregion

		#region 云台配置命令类
		// 云台配置管理
		/// <summary>
		///  获取云台配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_PTZCFG = 113;

		/// <summary>
		///  设置云台配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_PTZCFG = 114;

		// 配置项
		public  const long PTZCFG_ALL = 0xffFFffFF;
		#endregion

		#region 串口配置命令类
		// 串口配置管理
		/// <summary>
		///  获取串口配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_SERIALCFG = 115;

		/// <summary>
		///  设置串口配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_SERIALCFG = 116;

		// 配置项
		public  const long SERIALCFG_ALL = 0xffFFffFF;
		/// <summary>
		///  PTZ 电子云台设置
		/// </summary>
		public  const int SERIALCFG_PTZ_ELCTRONIC_CFG = 0x00000001;
		/// <summary>
		/// The serial sub-items are bits 0 to 2. PRESET_LIST_CFG has no SERIALCFG_ prefix but
		/// belongs to this command group at 0x04.
		/// </summary>
		public  const int SERIALCFG_PTZ_REPLENISH_1_CFG = 0x00000002;
		/// <summary>
		/// Serial sub-items OR to 0x07 when all three are requested.
		/// </summary>
		public  const int PRESET_LIST_CFG = 0x00000004;
		#endregion

		#region 告警配置命令类
		// 告警配置管理
		/// <summary>
		///  获取告警配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_ALARMCFG = 117;

		/// <summary>
		///  设置告警配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_ALARMCFG = 118;

		// 配置项
		public  const long ALARMCFG_ALL = 0xffFFffFF;
		/// <summary>
		///  布防报警设置
		/// </summary>
		public  const int ALARMCFG_WORKMODE_CONF = 0x00000001;
		/// <summary>
		///  抓拍
		/// </summary>
		public  const int ALARMCFG_IMGCAPTURE_CONF = 0x00000002;
		/// <summary>
		///  外部报警输入
		/// </summary>
		public  const int ALARMCFG_ALARMIN_CONF = 0x00000004;
		/// <summary>
		///  报警输出
		/// </summary>
		public  const int ALARMCFG_ALARMOUT_CONF = 0x00000008;
		/// <summary>
		///  异常告警配置
		/// </summary>
		public  const int ALARMCFG_EXCEPTION_CONF = 0x00000010;
		/// <summary>
		/// 通道联动配置
		/// </summary>
		public  const int ALARMCFG_ACTION_MULTICHANNEL_CONF = 0x00000020;
		#endregion

		#region 视频输出配置
		// 视频输出配置管理
		/// <summary>
		///  获取视频输出配置
		/// </summary>
		public  const int VIDEONETCLIENT_GET_VIDEOOUTCFG = 119;

		/// <summary>
		///  设置视频输出配置
		/// </summary>
		public  const int VIDEONETCLIENT_SET_VIDEOOUTCFG = 120;

		// 配置项
		public  const long VIDEOOUTCFG_ALL = 0xffFFffFF;


		#endregion

		#region 用户配置
		// 用户配置管理
		/// <summary>
		/// 获取用户配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_USERCFG = 121;

		/// <summary>
		/// 设置用户配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_USERCFG = 122;

		//用户配置项
		public  const long USERCFG_ALL = 0xffFFffFF;		//全部用户配置项
		/// <summary>
		/// Each user sub-item is one bit from 0x01 to 0x80, so all eight OR to 0xFF. USERCFG_ALL
		/// sets all 32 low bits, including the 24 that no item here uses.
		/// </summary>
		public  const int USERCFG_ONE = 0x00000001;		//获取用户配置命令(指定用户名)
		public  const int USERCFG_CREATE = 0x00000002;		//添加用户
		public  const int USERCFG_REMOVE = 0x00000004;		//删除用户
		public  const int USERCFG_USER_ONLINE = 0x00000008;		//获取在线用户
		public  const int USERCFG_USER_ONLINE_ONE = 0x00000010;	//获取指定在线用户
		public  const int USERCFG_WHITE_IP_ENABLE = 0x00000020;	//白名单界命令(获取)
		public  const int USERCFG_WHITE_IP = 0x00000040;		//白名单IP命令(获取，新增，删除)
		/// <summary>
		/// The black list item takes the top bit of the low byte, 0x80.
		/// </summary>
		public  const int USERCFG_BLACK_IP_LIST = 0x00000080;		//黑名单IP命令(获取，新增，删除)


		#endregion

		#region 设备信息
		// 设备信息配置管理
		/// <summary>
		/// 获取设备信息配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICEINFO = 123;

		/// <summary>
		/// 设置设备信息配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICEINFO = 124;

		// 配置项
		public  const long DEVICEINFO_ALL = 0xffFFffFF;
		/// <summary>
		/// 版本号和序列号命令(序列号可以设置)
		/// </summary>
		public  const int DEVICEINFO_SERIAL_NUM = 0x00000001;
		/// <summary>
		/// 客户信息命令
		/// </summary>
		public  const int DEVICEINFO_CUSTOMER = 0x00000002;
		#endregion

		#region 设备配置

		// 设备系统参数配置
		/// <summary>
		///  获取设备系统参数命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICECFG = 125;

		/// <summary>
		/// 设置设备系统参数命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICECFG = 126;

		// 设备系统参数配置项
		public  const long DEVICECFG_ALL = 0xffFFffFF;
		/// <summary>
		/// 界面锁定时间
		/// </summary>
		public  const int DEVICECFG_LOCKSCREENTIME_CONF = 0x0000001;
		/// <summary>
		///  显示语言:0:中文 1:英文 2:日文
		/// </summary>
		public  const int DEVICECFG_LANGUAGE_CONF = 0x0000002;
		/// <summary>
		/// 系统时间:系统日期 (auto) 系统时间（auto)
		/// </summary>
		public  const int DEVICECFG_DATETIME_CONF = 0x0000004;
		/// <summary>
		///  夏令时
		/// </summary>
		public  const int DEVICECFG_DST_CONF = 0x00000008;
		/// <summary>
		///  设备识别码(IRIS TAB 的时候是 0~15)
		/// </summary>
		public  const int DEVICECFG_REMOTECONTROL_ID = 0x00000010;
		/// <summary>
		///  时区
		/// </summary>
		public  const int DEVICECFG_TIMEZONE_CONF = 0x00000020;
		/// <summary>
		/// 视频标准:0:PAL  PAL, 1:NTSC  NTSC
		/// </summary>
		public  const int DEVICECFG_VIDEOSTANDARD_CONF = 0x00000040;
		/// <summary>
		///  安装方式:0:直立式 安装,1:墙挂式 安装,2:顶板安装,3:圆柱安装,4:台式机座安装
		/// </summary>
		public  const int DEVICECFG_INSTALLTION_CONF = 0x00000080;
		/// <summary>
		/// 固件版本查询
		/// </summary>
		public  const int DEVICECFG_FIRMWARE_LIST = 0x00000100;
		/// <summary>
		/// 开始 固件版本 升 级
		/// </summary>
		public  const int DEVICECFG_START_UPGRADE = 0x00000200;
		/// <summary>
		/// 停止 固件版本 升 级
		/// </summary>
		public  const int DEVICECFG_STOP_UPGRADE = 0x00000400;
		/// <summary>
		/// 设备状态
		/// </summary>
		public  const int DEVICECFG_STATUS = 0x00000800;
		#endregion

		#region 存储配置
		// 存储配置管理
		/// <summary>
		///  获取存储高级配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_STORAGEINFO = 127;

		/// <summary>
		///  设置存储高级配置命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_STORAGEINFO = 128;

		/// <summary>
		/// Each *_ALL mask is 0xffFFffFF, which is 4294967295. That is more than int.MaxValue, so
		/// it is typed long. Put into a 32-bit int with unchecked((int)STORAGEINFO_ALL), it becomes
		/// -1 with every bit set. It then covers each single-bit item, such as
		/// STORAGEINFO_DISK_INFO (0x2).
		/// </summary>
		public  const long STORAGEINFO_ALL = 0xffFFffFF;
		/// <summary>
		///  录像录像工作模式
		/// </summary>
		public  const int STORAGEINFO_WORKMODE_CONF = 0x00000001;
		/// <summary>
		///  硬盘信息
		/// </summary>
		public  const int STORAGEINFO_DISK_INFO = 0x00000002;
		/// <summary>
		///  硬盘分组
		/// </summary>
		public  const int STORAGEINFO_DISKGROUP_INFO = 0x00000004;
		/// <summary>
		///  硬盘标记信息
		/// </summary>
		public  const int STORAGEINFO_DISK_MARK = 0x00000008;
		#endregion

		#region 设备状态
		// 设备状态管理
		/// <summary>
		///  获取设备状态命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICESTATE = 129;

		/// <summary>
		///  设置设备状态命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICESTATE = 130;

		/// <summary>
		/// This class defines no narrower sub-item for the device-state commands, so this all-bits
		/// mask is the only one here.
		/// </summary>
		public  const long DEVICESTATE_ALL = 0xffFFffFF;
		#endregion

		#region 设备维护
		// 维护管理
		/// <summary>
		///  获取服务器维护命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICEMAINTENANCE = 131;

		/// <summary>
		///  设置服务器维护命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICEMAINTENANCE = 132;

		/// <summary>
		/// Maintenance likewise has only the all-bits mask in this class.
		/// </summary>
		public  const long DEVICEMAINTENANCE_ALL = 0xffFFffFF;
		#endregion

		#region 设备定制化
		// 定制化管理
		/// <summary>
		///  获取服务器定制化命令码
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICECUSTOM = 133;

		/// <summary>
		///  设置服务器定制化命令码
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICECUSTOM = 134;

		// 配置项
		public  const long DEVICECUSTOM_ALL = 0xffFFffFF;
		/// <summary>
		///  客户端定制高清模式
		/// </summary>
		public  const int DEVICECUSTOM_HCRESMODE_CONF = 0x00000008;
		#endregion

		#region 横向信核配置
		// 配置项
		public  const int VIDEONETCLIENT_GET_HXHT = 135;
		/// <summary>
		/// HXHT follows the pattern of set = get + 1 (135 → 136). Its sub-items are bits 0x1 to
		/// 0x8, and the brackets around some of them do not change their value.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_HXHT = 136;

		// 横向信核功能配置项
		public  const long HXHT_ALL = 0xffFFffFF;
		/// <summary>
		/// Nat状态
		/// </summary>
		public  const int HXHT_NATSTATUS = 0x00000001;
		/// <summary>
		/// 对讲参数
		/// </summary>
		public  const int HXHT_VOICEPARAM = (0x00000002);
		/// <summary>
		/// CMS 配置
		/// </summary>
		public  const int HXHT_CMS_STORAGE = (0x00000004);
		/// <summary>
		/// 设备ID
		/// </summary>
		public  const int HXHT_DEVICE_ID = (0x00000008);
		#endregion

		#region 协议类型配置
		// 协议类型配置命令码
		public  const int VIDEONETCLIENT_GET_PROTOCOL = 137;
		public  const int VIDEONETCLIENT_SET_PROTOCOL = 138;
		/// <summary>
		/// Protocol configuration has only the all-bits mask here.
		/// </summary>
		public  const long PROTOCOL_ALL = 0xffFFffFF;
		#endregion

		#region 视频源管理
		// 视频源管理
		public  const int VIDEONETCLIENT_GET_SOURCE_DEVICE = 139;
		/// <summary>
		/// The source device pair is 139/140. The next pair in this class jumps to 143/144.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_SOURCE_DEVICE = 140;
		/// <summary>
		/// The source device mask sets all 32 low bits, like the other *_ALL values.
		/// </summary>
		public  const long SOURCE_DEVICE_ALL = 0xffFFffFF;
		#endregion

		#region 输出设备配置
		// 显示输出设备配置
		public  const int VIDEONETCLIENT_GET_DISP_DEV = 143;	// 显示设备配置
		/// <summary>
		/// Display device codes start at 143, skipping 141 and 142 in this class's numbering.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DISP_DEV = 144;

		/// <summary>
		/// The all-bits mask for the display device commands, typed long like the others.
		/// </summary>
		public  const long DISP_DEV_ALL = 0xffFFffFF;
		/// <summary>
		/// VGA is 1 and TV is 2.
		/// </summary>
		public  const int DISP_DEV_VGA = (1);
		public  const int DISP_DEV_TV = (2);
		#endregion

		#region ISP配置参数
		public  const int VIDEONETCLIENT_GET_NXP8850ISP = 145;// 7.6.20 以前参数,废除
		public  const int VIDEONETCLIENT_SET_NXP8850ISP = 146;// 7.6.20 以前参数,废除
		public  const long NXP8850ISP_ALL = 0xffFFffFF;// 7.6.20 以前参数,废除

		// ISP配置参数
		public  const int VIDEONETCLIENT_IPC_GET_ISPCFG = 147;			// 获取ISP配置
		/// <summary>
		/// The IPC ISP pair is 147/148, and the NVR ISP pair is 149/150.
		/// </summary>
		public  const int VIDEONETCLIENT_IPC_SET_ISPCFG = 148;			// 设置ISP配置

		/// <summary>
		/// These ISP items are sequential numbers 1 to 6, not bits. 3 equals 1 | 2, and 5 equals 1
		/// | 4, so a bitwise test cannot tell WHITEBLANCE from COLOR plus EXPOSURE. Compare them as
		/// whole values.
		/// </summary>
		public  const int IPC_ISPCFG_COLOR = 1;// 色彩参数
		public  const int IPC_ISPCFG_EXPOSURE = (2);// 曝光参数
		public  const int IPC_ISPCFG_WHITEBLANCE = (3);// 白平衡
		public  const int IPC_ISPCFG_DAY_NIGHT = (4);// 日夜参数
		public  const int IPC_ISPCFG_BASIC = (5);// 基本参数
		public  const int IPC_ISPCFG_DEFAULT = (6);// 缺省参数
		/// <summary>
		/// The all-bits mask sits beside the sequential item numbers. Unlike them, it is a mask and
		/// not a seventh item.
		/// </summary>
		public  const long IPC_ISPCFG_ALL = 0xffFFffFF;

		/// <summary>
		/// The NVR ISP commands use their own codes, 149/150.
		/// </summary>
		public  const int VIDEONETCLIENT_NVR_GET_ISPCFG = 149;			// 获取ISP配置
		public  const int VIDEONETCLIENT_NVR_SET_ISPCFG = 150;			// 设置ISP配置

		/// <summary>
		/// The NVR item numbers repeat the IPC values 1 to 6 exactly. The item number alone does
		/// not say which command it belongs to, so it must travel with its command code.
		/// </summary>
		public  const int NVR_ISPCFG_COLOR = 1;// 色彩参数
		public  const int NVR_ISPCFG_EXPOSURE = (2);// 曝光参数
		public  const int NVR_ISPCFG_WHITEBLANCE = (3);// 白平衡
		public  const int NVR_ISPCFG_DAY_NIGHT = (4);// 日夜参数
		public  const int NVR_ISPCFG_BASIC = (5);// 基本参数
		public  const int NVR_ISPCFG_DEFAULT = (6);// 缺省参数
		/// <summary>
		/// The all-bits mask for the NVR ISP commands.
		/// </summary>
		public  const long NVR_ISPCFG_ALL = 0xffFFffFF;

		//Common ISP配置参数   2010.01.24
		public  const int VIDEONETCLIENT_COM_GET_ISPCFG_EX = 151;	// 获取ISP配置
		/// <summary>
		/// The common extended ISP pair is 151/152, and this class defines only its all-bits mask.
		/// </summary>
		public  const int VIDEONETCLIENT_COM_SET_ISPCFG_EX = 152;	// 设置ISP配置
		public  const long COM_ISPCFG_EX_ALL = 0xffFFffFF;
		#endregion

		#region 解码ISP配置
		// 解码ISP配置
		public  const int VIDEONETCLIENT_GET_TONE_ISP = 153;	// 获取ISP配置
		/// <summary>
		/// The tone ISP pair is 153/154.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_TONE_ISP = 154;	// 设置ISP配置

		public  const long TONE_ISP_ALL = 0xffFFffFF;
		#endregion

		#region ROI配置
		// ROI配置
		public  const int VIDEONETCLIENT_GET_ROI_CFG = 155;	// 获取ROI配置
		/// <summary>
		/// The ROI pair is 155/156. Its mask reads or writes every ROI item, and there are at most
		/// MAX_ROI_NUM = 4 areas.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_ROI_CFG = 156;	// 设置ROI配置

		public  const long ROI_CFG_ALL = 0xffFFffFF;	// 获取或设置全部

		//定义新的获取和设置设备信息协议命令值,2011.5.17
		public  const int VIDEONETCLIENT_GET_DEVICEINFO_EX = 157;
		/// <summary>
		/// The extended device info pair, 157/158, is separate from the older 123/124 pair.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICEINFO_EX = 158;

		public  const long DEVICEINFO_EX_ALL = 0xffFFffFF;

		/// <summary>
		/// USER_DEFINED_TEXT = 1 sits in the ROI region, after the extended device info codes.
		/// </summary>
		public  const int USER_DEFINED_TEXT = 1;
		#endregion

		#region 事件触发及图像回传配置
		// 事件触发及图像回传配置
		public  const int VIDEONETCLIENT_GET_ALARMCFG_EX = 161;
		/// <summary>
		/// The extended alarm pair is 161/162, after a jump from 158.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_ALARMCFG_EX = 162;

		public  const long ALARMCFG_EX_ALL = 0xffFFffFF;
		#endregion

		#region 事件触发及图像回传HTTP上传配置
		// 事件触发及图像回传HTTP上传配置
		public  const int VIDEONETCLIENT_GET_HTTP_EVENT_CFG = 163;
		/// <summary>
		/// The HTTP event upload pair is 163/164.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_HTTP_EVENT_CFG = 164;

		public  const long HTTP_EVENT_ALL = 0xffFFffFF;
		#endregion

		#region URL转发
		/// <summary>
		/// The buffer size pair jumps to 171/172.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_BUFFER_SIZE = 171;
		public  const int VIDEONETCLIENT_SET_BUFFER_SIZE = 172;

		public  const long BUFFER_SIZE_ALL = 0xffFFffFF;
		#endregion

		#region V2压缩码流
		// V2压缩码流,IPC暂时全屏分辨率下一致，兼容NVR多通道，需要增加命令
		public  const int VIDEONETCLIENT_GET_COMPRESSCFG_V2 = 181;
		/// <summary>
		/// The V2 compression pair, 181/182, is separate from the older 107/108 pair.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_COMPRESSCFG_V2 = 182;

		public  const long COMPRESSCFG_ALL_V2 = 0xffFFffFF;
		/// <summary>
		/// Bit 0 picks a single channel. The V2 all-bits mask includes it.
		/// </summary>
		public  const int COMPRESSCFG_ONE_CHANNEL_V2 = 0x00000001;
		#endregion

		#region 设备支持能力配置文件名
		/// <summary>
		/// 0xB7 and 0xB8 are 183 and 184, written in hex but continuing the decimal run between 182
		/// and 185.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICE_CAPACITY_FILE_NAME = 0xB7;
		public  const int VIDEONETCLIENT_SET_DEVICE_CAPACITY_FILE_NAME = 0xB8;

		public  const long DEVICE_CAPACITY_ALL = 0xffFFffFF;
		#endregion

		#region URL转发描述
		/// <summary>
		/// The push protocol description pair is 185/186.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_PUSH_PROTOCOL_DESC = 185;
		public  const int VIDEONETCLIENT_SET_PUSH_PROTOCOL_DESC = 186;

		public  const long PUSH_PROTOCOL_ALL = 0xffFFffFF;
		#endregion

		#region rtmp推送配置
		/// <summary>
		/// The RTMP push pair is 187/188.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_RTMP_PUSH_CONFIG = 187;
		public  const int VIDEONETCLIENT_SET_RTMP_PUSH_CONFIG = 188;

		public  const long RTMP_PUSH_CONFIG_ALL = 0xffFFffFF;
		#endregion

		#region 应用管理和扩展器配置
		/// <summary>
		/// The app feature pair jumps to 200/201.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_APP_FEATURE = 200;
		public  const int VIDEONETCLIENT_SET_APP_FEATURE = 201;
		public  const long APP_FEATURE_ALL = 0xffFFffFF;
		#endregion

		#region 网络配置
		/// <summary>
		///  获取通道基本网络配置: NIC0,NIC1,P2P
		/// </summary>
		public  const int VIDEONETCLIENT_GET_NETCFG_EX = 301;

		/// <summary>
		///  设置通道基本网络配置: NIC0,NIC1,P2P
		/// </summary>
		public  const int VIDEONETCLIENT_SET_NETCFG_EX = 302;

		// 配置项
		public  const long NETCFGEX_ALL = 0xffFFffFF;
		#endregion

		#region 设备连接
		/// <summary>
		/// 获取通道首连接的设备
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICES_CONNECT_LIST = 400;

		/// <summary>
		/// 设置通道首连接的设备
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICES_CONNECT_LIST = 401;

		//配置项
		public  const long DEVICES_CONNECT_LIST_ALL = 0xffFFffFF;
		#endregion

		#region 提供设备网络发现
		/// <summary>
		/// 查询设备网络属性
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICE_NETWORK = 402;

		/// <summary>
		/// 设置设备网络属性
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICE_NETWORK = 403;

		/// <summary>
		/// 全部子项
		/// </summary>
		public  const long DEVICE_NETWORK_ALL = 0xffFFffFF;

		/// <summary>
		/// 查询设备网络状态
		/// </summary>
		public  const int VIDEONETCLIENT_GET_DEVICE_STATE = 404;

		/// <summary>
		/// 设置设备网络状态
		/// </summary>
		public  const int VIDEONETCLIENT_SET_DEVICE_STATE = 405;

		/// <summary>
		/// 全部子项
		/// </summary>
		public  const long DEVICE_STATE_ALL = 0xffFFffFF;
		#endregion

		// 预览配置信息
		#region 客户端预览窗口配置项
		public  const int VIDEONETCLIENT_GET_PREVIEW_LIST = 500;       //普通
		/// <summary>
		/// The preview list pair is 500/501.
		/// </summary>
		public  const int VIDEONETCLIENT_SET_PREVIEW_LIST = 501;
		public  const long PREVIEW_LIST_CFG_ALL = 0xffFFffFF;

		/// <summary>
		/// 502 and 503 follow the plus-one pattern but name two actions, going full screen and
		/// coming back, rather than a get and a set. They share CONTROL_PREVIEW_ALL.
		/// </summary>
		public  const int VIDEONETCLIENT_FULLSCREEN_WINDOW = 502;       //全屏
		public  const int VIDEONETCLIENT_RETURN_FROM_FULLSCREEN = 503;
		public  const long CONTROL_PREVIEW_ALL = 0xffFFffFF;
		#endregion

		#region 显示器解码器分辨率配置项
		/// <summary>
		/// The monitor resolution pair is 504/505. MONITOR_CAP and MONITOR_CONFIG, 1 and 2, pick
		/// which part is meant.
		/// </summary>
		public  const int VIDEONETCLIENT_GET_MONITOR_RESOLUTION = 504;
		public  const int VIDEONETCLIENT_SET_MONITOR_RESOLUTION = 505;

		//显示设备支持能力
		public  const int MONITOR_CAP = 1;
		//显示设备的设备配置
		public  const int MONITOR_CONFIG = 2;
		#endregion

		//增加图像及视频FTP上传参数
		#region 传输内容类型
		public  const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_IMAGE = 0x01;
		/// <summary>
		/// Image is 0x01 and video is 0x02, distinct bits, so together they give 0x03.
		/// </summary>
		public  const int VIDEONETCLIENT_FTP_TRANSFER_CONTENT_TYPE_VIDEO = 0x02;
		#endregion

		/// <summary>
		/// Up to 10 TUTK levels. COMPRESSCFG_TUTK_LEVEL is the sub-item that carries this setting.
		/// </summary>
		public  const int DVR_MAX_TUTK_LEVEL_CNT = 10;		/**< 设备支持最大TUTK级别          */

		#region 网络 POLL 协议类型 定义
		/// <summary>
		/// These protocol flags are bits 1&lt;&lt;0 to 1&lt;&lt;7, from 1 to 128, and all eight OR
		/// to 255. They differ from PROTOCOL_PRIVATE = 0 and PROTOCOL_TIDEMOBILE = 1, which are
		/// selector numbers: as a bit, TIDEMOBILE is 2, not 1. Values from the two schemes must not
		/// be mixed.
		/// </summary>
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_HYPRIVATE = (1 << 0);// 私有协议
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_TIDEMOBILE = (1 << 1);// TIDEMOBILE
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_MEGAEYES = (1 << 2);// MEGAEYES
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_RTSP = (1 << 3);// RTSP
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_ONVIF = (1 << 4);// ONVIF
		/// <summary>
		/// TUTK takes bit 5 (32).
		/// </summary>
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_TUTK = (1 << 5);		// TUTK 的 P2P
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_JSTP = (1 << 6);		// IPRVIDEO JSTP
		/// <summary>
		/// CGI takes bit 7 (128), the last bit of the low byte.
		/// </summary>
		public  const int VIDEONETCLIENT_NETWORK_PROTOCOL_CGI = (1 << 7);		// CGI
		#endregion

		#region 触发方式,后续可能会用掩码来描述复合类型,现在用枚举暂时描述,如果要后续扩展可能要修改成掩码形式
		public  const int DVR_ALARM_TRIGGER_NONE = 0;
		/// <summary>
		/// The trigger values are plain enumeration numbers, 0 for none and 1 for preview. NONE
		/// being 0 means it cannot be found by a bit test.
		/// </summary>
		public  const int DVR_ALARM_TRIGGER_PREVIEW = 1;
		#endregion

		#region 新增的H264编码能力
		/// <summary>
		/// Two stream types. The H264 capability bits are 0x0001 and 0x0002, and both together are
		/// 0x0003.
		/// </summary>
		public  const int DVR_MAX_STREAM_TYPE = 2;
		public  const int DVR_CAP_NORMAL_H264 = (0x0001);     //普通质量H264编码能力
		public  const int DVR_CAP_ADVANCED_H264 = (0x0002);     //提升质量的H264过载编码能力
		#endregion

		#region 压缩能力级 压缩能力级别定义
		/// <summary>
		/// The resolution capabilities are single bits, filling bits 0 to 23 in order from QCIF
		/// (0x1) to QSXGA (0x800000). A device mask such as 0x4400 means HD720 plus HD1080.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_QCIF = (0x00000001);
		public  const int DVR_CAP_RESOLUTION_CIF = (0x00000002);
		public  const int DVR_CAP_RESOLUTION_2CIF = (0x00000004);
		public  const int DVR_CAP_RESOLUTION_D1 = (0x00000008);
		public  const int DVR_CAP_RESOLUTION_4CIF_SIM = (0x00000010);			//采用类似4CIF算法的CIF
		public  const int DVR_CAP_RESOLUTION_2CIF_SIM = (0x00000020);			//采用类似4CIF算法的D1
		public  const int DVR_CAP_RESOLUTION_QVGA = (0x00000040);
		public  const int DVR_CAP_RESOLUTION_VGA = (0x00000080);
		public  const int DVR_CAP_RESOLUTION_SVGA = (0x00000100);
		public  const int DVR_CAP_RESOLUTION_XVGA = (0x00000200);
		public  const int DVR_CAP_RESOLUTION_HD720 = (0x00000400);
		public  const int DVR_CAP_RESOLUTION_QuadVGA = (0x00000800);
		public  const int DVR_CAP_RESOLUTION_SXGA = (0x00001000);
		public  const int DVR_CAP_RESOLUTION_UXGA = (0x00002000);
		public  const int DVR_CAP_RESOLUTION_HD1080 = (0x00004000);
		public  const int DVR_CAP_RESOLUTION_SD1 = (0x00008000);
		public  const int DVR_CAP_RESOLUTION_QXGA = (0x00010000);
		/// <summary>
		/// The CR_ entries keep going in the same bit sequence, here bit 17.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_CR_640x360 = (0x00020000);
		public  const int DVR_CAP_RESOLUTION_CR_UWXGA = (0x00040000);
		public  const int DVR_CAP_RESOLUTION_CR_USXGA = (0x00080000);
		public  const int DVR_CAP_RESOLUTION_CR_480X256 = (0x00100000);
		public  const int DVR_CAP_RESOLUTION_CR_320X176 = (0x00200000);
		public  const int DVR_CAP_RESOLUTION_WQXGA = (0x00400000);
		/// <summary>
		/// QSXGA takes bit 23, the last of the run with no gaps.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_QSXGA = (0x00800000);

		/// <summary>
		/// 960H takes bit 24. Bits 25 to 27 are not assigned in this class, and the sequence picks
		/// up again at bit 28.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_960H = (0x01000000);
		/// <summary>
		/// bit 28.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_CR_1024x1536 = (0x10000000);
		public  const int DVR_CAP_RESOLUTION_CR_1080N = (0x20000000);
		/// <summary>
		/// Bit 30, 0x40000000, is the highest bit that still fits in a positive int.
		/// </summary>
		public  const int DVR_CAP_RESOLUTION_CR_4M_N = (0x40000000);
		/// <summary>
		/// 0x80000000 is a uint literal, 2147483648. The cast to long keeps that value, and it is
		/// one more than int.MaxValue, which is why this member is long. Put into a 32-bit int mask
		/// with unchecked((int)...), it becomes int.MinValue, with only bit 31 set.
		/// </summary>
		public  const long DVR_CAP_RESOLUTION_CR_5M_N = unchecked((long)0x80000000);

		/// <summary>
		/// The resolution list holds 8 entries, fewer than the 25 or so bits defined. A device that
		/// reports more resolutions than that cannot list them all in one array of this size.
		/// </summary>
		public  const int DVR_MAX_RESOLUTION_CNT = 8;//最大的分辨率枚举 格式统一
		public  const int DVR_MAX_SUBSTREAM_CNT = 2;//最大的小码流个数
		/// <summary>
		/// Up to 10 quality-to-stream map entries, used with
		/// COMPRESSION_QUALITY_AND_STREAM_TYPE_TABLE.
		/// </summary>
		public  const int MAX_QUALITY_STREAM_MAP_COUNT = 10;//画质、码流类型对应的map最大数量
		#endregion

		/**
		 *@enum 关键宏配置
		 */
		#region 关键宏配置
		public  const int DVR_MAX_SN_LEN = 32;			/**<  设备序列号最大长度*/
		/// <summary>
		/// The capability file name allows 256, next to the capacity file name commands 0xB7/0xB8.
		/// </summary>
		public  const int MAX_DEVICE_CAP_FILE_NAME = 256;
		#endregion

		#region 通道基本网络信息项
		/// <summary>
		/// These repeat earlier limits under the VIDEONETCLIENT_ prefix: 256 as DOMAIN_ADDRESS_LEN,
		/// 32 as USERNAME_LEN and USERPASS_LEN, and 3 as DEF_RESERVE_NUM.
		/// </summary>
		public  const int VIDEONETCLIENT_ADDRESS_LEN = 	256;
		public  const int VIDEONETCLIENT_USERNAME_LEN = 	32;
		public  const int VIDEONETCLIENT_USERPASS_LEN =	32;
		public  const int VIDEONETCLIENT_DEF_RESERVE_NUM = 	3;
		#endregion

		#region POLL 接口用到的关键宏
		// 一个通道最多支持同时注册的驱动节点数
		public  const int DEV_MAX_POLL_NODE_NUM = 64;
		// 主控中心支持的最大通道数
		public  const int DEV_MAX_SUPPORT_CHANNEL = 64;
		#endregion

		#region 分辨率信息
		/// <summary>
		/// Resolution strings allow 16, and up to 32 resolutions are supported, the same as
		/// MAX_RESOLUTION_COUNT and MAX_CAP_ITEM.
		/// </summary>
		public  const int DVR_MAX_RESOLUTION_STRING_LEN = 16;
		public  const int DVR_MAX_SUPPORT_RESOLUTION_NUM = 32;
		//* 显示设备支持能力
		public  const int MAX_CAP_ITEM = 32;
		//* 显示设备的设备配置
		public  const int MAX_CAP_ITEM_EX = 512;
		// 最大分辨率数目
		public  const int MAX_RESOLUTION_COUNT = 32;
		// 最大码流级别数目
		public  const int MAX_BITRATE_GRADE_COUNT = 16;
		// 最大支持的固件版本数量
		public  const int MAX_SUPPORT_FIRMWARE_VERSION = 15;
		// 每个版本最大协议文件数量
		public  const int MAX_FILECOUNT_PER_VERSION = 5;
		#endregion

		#region 关键错误码
		#region 关键错误码
		/// <summary>
		/// Each error code is VNCIU_BASE_ERROR plus an offset, so moving the base moves them all.
		/// The groups are spaced by hundreds: PARAMETER is 10001, UNSUPPORTED 10100, INVALID_PROC
		/// 10200 and INVALID_VOICE 10206. VNCIU_ERR_OK is 0, outside that range.
		/// </summary>
		public  const int VNCIU_BASE_ERROR = 10000;
		/** 参数不正确*/
		public  const int VNCIU_ERR_PARAMETER = (VNCIU_BASE_ERROR + 1);
		/** 调用顺序不正确*/
		public  const int VNCIU_ERR_ORDER = (VNCIU_BASE_ERROR + 2);
		/** 分配内存失败*/
		public  const int VNCIU_ERR_NEEDMEMORY = (VNCIU_BASE_ERROR + 3);
		//all参考自vnciu.h

		// 不支持的功能/参数等
		public  const int VNCIU_ERR_UNSUPPORTED = (VNCIU_BASE_ERROR + 100);
		// 资源不足
		public  const int VNCIU_ERR_NORESOURCE = (VNCIU_BASE_ERROR + 101);
		// 非法操作/调用,如连接状态下重复连接
		public  const int VNCIU_ERR_INVALID_PROC = (VNCIU_BASE_ERROR + 200);

		// 调用库接口失败
		public  const int VNCIU_ERR_CALLSDK = (VNCIU_BASE_ERROR + 201);
		// 文件正在被读取或写入，导致读写文件失败
		public  const int VNCIU_ERR_FILE_USING = (VNCIU_BASE_ERROR + 202);
		// 写文件失败
		public  const int VNCIU_ERR_WRITE_FILE = (VNCIU_BASE_ERROR + 203);
		// 无效编码格式
		public  const int VNCIU_ERR_INVALID_CODEC = (VNCIU_BASE_ERROR + 204);
		// 无效输出
		public  const int VNCIU_ERR_AUDIO_OUT = (VNCIU_BASE_ERROR + 205);
		// 无效语音
		public  const int VNCIU_ERR_INVALID_VOICE = (VNCIU_BASE_ERROR + 206);
		#endregion

		#region 系统能力集
		/// <summary>
		/// The system capability items are single bits, so both together give 0x3.
		/// </summary>
		public  const int SYSINFO_CAPS_MATRIX_DEC_WORK_MODE = 0x00000001;		/**<  矩阵解码显示工作模式*/
		public  const int SYSINFO_CAPS_OTHER_PARAMETER = 0x00000002;		/**< 其他参数 */
		#endregion
		#endregion


        // 成功返回
        // 成功
		public  const int VNCIU_ERR_OK = 0;
        /// <summary>
        /// The file name limit of 256 for this prefix matches MAX_FILENAME.
        /// </summary>
        public const int VNCIU_MAX_FILENAME_LEN = 256;
    }
}
