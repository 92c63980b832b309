/*
 * Image formats for stream output. Bitmap (1) is the only format between the sentinels.
 */
namespace VideoNetSDK
{
    public enum eStreamImageFormat                //图像格式
    {
        eStreamImageFormatBegin = 0,
        eStreamImageBitmap=1,                     //图像位图
        eStreamImageFormatEnd			   //边界
    };
}
