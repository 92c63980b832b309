/*
 * Holds a pass-through command and the logo-upload capabilities; the using directive supplies
 * UInt32 for the capability sizes.
 */
using System;

namespace ToolModels
{
    public class HK_DEVICE_CUSTOM_COMMAND
    {
        public int nValid = 0;                                  //结构体是否有效   
        /// <summary>
        /// Unlike the other strings in these models, pContent has no initializer and starts null.
        /// </summary>
        public string pContent;                                 //透传命令内容，（暂时不想弄指针，因为要格式转换）
        /// <summary>
        /// Set separately from pContent and not updated when pContent changes.
        /// </summary>
        public int nContentLen = 0;                             //pContent内容长度
    }

    //logo上传
    public class _HK_LOGO_UPLOAD_V1_CAP
    {
        public int	nValid = 0;                                 //结构体是否有效
        public UInt32	MaxWidth = 0;
        public UInt32	MaxHeight = 0;
        public UInt32	TotalSize = 0;
        public string	Support = new string(new char[32]);
        public string	JPEG = new string(new char[32]);
        public string	PNG = new string(new char[32]);
        public string	BMP = new string(new char[32]);
        public UInt32	ColorDepth = 0;
    }

    public class _HK_LOGO_UPLOAD_V1
    {
        public int nValid = 0;                                  //结构体是否有效
        public string Support = new string(new char[32]);
        /// <summary>
        /// Four capability objects are created inline, one per logo kind, so each kind's limits are
        /// kept apart.
        /// </summary>
        public _HK_LOGO_UPLOAD_V1_CAP	StartupLogo = new _HK_LOGO_UPLOAD_V1_CAP();
        public _HK_LOGO_UPLOAD_V1_CAP	ChannelLogo = new _HK_LOGO_UPLOAD_V1_CAP();
        public _HK_LOGO_UPLOAD_V1_CAP	MenuLogo = new _HK_LOGO_UPLOAD_V1_CAP();
        public _HK_LOGO_UPLOAD_V1_CAP	Screensavers = new _HK_LOGO_UPLOAD_V1_CAP();
    }
}
