using System;

namespace BelnoLix
{
    /// <summary>
    /// A decoded picture in unmanaged memory, as ClassFFmpeg.Write hands it out.
    /// </summary>
    public class BitmapDataBuffer
    {
        public IntPtr Scan0 { get; }

        public BitmapDataBuffer(IntPtr scan0, int stride, int width, int height)
        {
            Scan0 = scan0;
        }
    }
}
