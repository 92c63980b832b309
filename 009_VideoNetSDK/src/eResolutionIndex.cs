/*
 * Numbers the resolutions a stream can use. Each value is a fixed code, not a size: the pixel
 * sizes appear only in the trailing comments, and nothing here turns a code into width and height.
 */
namespace VideoNetSDK
{
    public enum eResolutionIndex
    {
        /// <summary>
        /// Codes are not ordered by picture size. CIF is 0 and D1 (720x576) is 1, but SD at 2 is
        /// smaller than D1.
        /// </summary>
        eResolutionIndex_CIF = 0,        //352x288
        eResolutionIndex_D1 = 1,        //720x576
        eResolutionIndex_SD = 2,        //480x240
        eResolutionIndex_QuadVGA = 3,         //1280*960
        eResolutionIndex_SXGA = 4,        //1280x1024
        eResolutionIndex_UXGA = 5,        //1600x1200
        eResolutionIndex_720P = 6,        //1280x720
        eResolutionIndex_1080P = 7,      //1920x1080
        eResolutionIndex_VGA = 8,        //640x480
        eResolutionIndex_QXGA = 9,        //2048x1536
        eResolutionIndex_640x360 = 10,    //640x360
        eResolutionIndex_QVGA = 11,       //320x240
        eResolutionIndex_UWXGA = 12,      //1920x1200
        eResolutionIndex_USXGA = 13,      //1920x1280

        eResolutionIndex_480X256 = 14,     //480x256
        eResolutionIndex_320X176 = 15,     //320x176

        /// <summary>
        /// The numbering skips 16 to 19 here and 25 to 29 before 1080N, so a plain range test
        /// cannot check whether a code is valid.
        /// </summary>
        eResolutionIndex_960H = 20,        //960x576
        eResolutionIndex_1024x1536 = 21,        //1024x1536
        eResolutionIndex_QCIF = 22,        //176x144
        eResolutionIndex_WQXGA = 23,        //2560x1600
        eResolutionIndex_QSXGA = 24,        //2560x1920
        eResolutionIndex_1080N = 30,        //1080*1440
        eResolutionIndex_4M_N = 31,     //4M-N
        eResolutionIndex_5M_N = 32     //5M-N
    }
}
