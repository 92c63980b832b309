/*
 * Plain data holders with public fields for a frame's position, its picture description and its
 * buffer record; none has behaviour, so callers set and read the fields directly.
 */
namespace VideoNetSDK
{
    public class FRAME_POS
    {
        public int nFrameNum;
        public uint nFrameTime;
        public uint nFilePos;
    }

    public class FRAME_INFO
    {
        public int nWidth;
        public int nHeight;
        public int nStamp;
        public int nType;
        public int nFrameRate;
    }

    public class FRAME_TYPE
    {
        public string pDataBuf;
        public int nSize;
        public int nFrameNum;
        public int bIsAudio;
        public int nReserved;
    }
}
