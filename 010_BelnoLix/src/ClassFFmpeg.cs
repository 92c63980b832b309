/*
 * Decodes H.264 video passed in as a char array into BGRA images with FFmpeg, and hands each
 * decoded frame to subscribers as a Bitmap. The first access to Instance sets the FFmpeg library
 * path and registers devices and networking. find_decoder must then open the decoder context
 * before decode_video can produce frames. decode_video copies the data into unmanaged memory,
 * sends it as one packet, converts a received frame with a cached scaler into a buffer sized by
 * Allocate, and raises frameEventHandler. Free releases the scaler and decoder context under
 * _sLock, the same lock used by decoding and instance creation.
 */
using FFmpeg.AutoGen;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace BelnoLix
{
    /// <summary>
    /// 单例模式
    /// </summary>
    public class ClassFFmpeg
    {
        #region//创建唯一的类的实例
        /// <summary>
        /// Invoked with the Bitmap as sender and null event args, only when isShow is true and
        /// sws_scale reported more than zero rows.
        /// </summary>
        public EventHandler frameEventHandler;
        /// <summary>
        /// 唯一一次初始化FFmpeg.exe的路径
        /// </summary>
        private ClassFFmpeg()
        {
            // The constructor is private and called only from Instance, so the library path and
            // registrations run once, before any decoder call.
            SetffmpegRootPath();
        }

        /// <summary>
        /// Shared by Instance, decode_video and Free, so creating the instance, decoding and
        /// releasing the native contexts never overlap.
        /// </summary>
        private static object _sLock = new object();
        private static ClassFFmpeg _instance;  //定义实例
        /// <summary>
        /// 获取唯一实例，用_sLock确保线程同步
        /// </summary>
        /// <returns></returns>
        public static ClassFFmpeg Instance   //定义一个静态属性，用于类之外访问实例
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check covers
                // two threads that both passed the outer check, so only one of them constructs.
                if (_instance == null)  //如果类的实例不存在则创建，否则直接返回
                {
                    lock (_sLock)  
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassFFmpeg();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 图像缩放算法标志
        /// </summary>
        public int ScalerFlags { get; internal set; } = ffmpeg.SWS_POINT;

        // 视频像素格式输出类型
        private AVPixelFormat aVPixelFormat = AVPixelFormat.AV_PIX_FMT_BGRA;
        /// <summary>
        /// Fixed at BGRA, 4 bytes per pixel, which matches the memory layout of the Format32bppArgb
        /// Bitmap built from the scaled buffer.
        /// </summary>
        private AVPixelFormat VideoPixelFormat
        {
            get { return AVPixelFormat.AV_PIX_FMT_BGRA; }
        }
        /// <summary>
        /// Native pointers. codec and codecCtx stay null until find_decoder runs. Scaler stays null
        /// until the first decoded frame.
        /// </summary>
        unsafe AVCodec* codec;    //编解码器
        unsafe AVCodecContext* codecCtx;
        unsafe SwsContext* Scaler = null;

        private void SetffmpegRootPath()
        {
            try
            {
                ToolCore.Logger.Info("ClassFFmpeg...SetffmpegRootPath. 001");
                // The path depends on the process working directory, not the executable's folder.
                // It is set before the first FFmpeg call so the native libraries are loaded from
                // there.
                FFmpeg.AutoGen.ffmpeg.RootPath = Environment.CurrentDirectory + "\\ffmpeg";
                unsafe
                {
                    FFmpeg.AutoGen.ffmpeg.avdevice_register_all();   //注册硬件设备
                    FFmpeg.AutoGen.ffmpeg.avformat_network_init();   //初始化网络
                    ToolCore.Logger.Info("ClassFFmpeg...SetffmpegRootPath. 002");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 根据编码器类型查找对应的解码器
        /// </summary>
        public unsafe void find_decoder()
        {
            // If any call throws, the exception is discarded and codecCtx may stay null, in which
            // case decode_video produces no frames.
            try
            {
                codec = ffmpeg.avcodec_find_decoder(AVCodecID.AV_CODEC_ID_H264);   //根据编码器类型查找对应的解码器
                codecCtx = ffmpeg.avcodec_alloc_context3(codec);
                AVDictionary* avOpts = null;
                // avOpts starts empty, so the decoder opens with default options.
                ffmpeg.avcodec_open2(codecCtx, codec, &avOpts);                      //打开解码器
            }
            catch (Exception) { }
        }
                
                /// <summary>
                /// 开始解码
                /// </summary>
                /// <param name="videoData"></param>
                /// <param name="len"></param>
                /// <param name="isShow"></param>
                public unsafe void decode_video(char[] videoData, int len, bool isShow = true)
        {
            // Rejects a null array, a negative length or a length past the array's end. A length
            // of zero passes through.
            if (videoData == null || len < 0 || len > videoData.Length)
            {
                return;
            }
            AVFrame* frame = ffmpeg.av_frame_alloc();
            AVPacket packet;
            // Marshal.Copy of a char array writes 2 bytes per char, hence sizeof(char). For
            // example, len 1000 gives 2000 bytes plus padding, so the 524288-byte floor wins; len
            // 300000 gives 600000 plus padding, which exceeds the floor.
            IntPtr packetBuffer = Marshal.AllocHGlobal((IntPtr)Math.Max(1024L * 512, (long)len * sizeof(char) + ffmpeg.AV_INPUT_BUFFER_PADDING_SIZE));
            try
            {
                lock (_sLock)
                {
                    // Initializes the packet fields and sets its size to len before its data
                    // pointer is replaced below.
                    ffmpeg.av_new_packet(&packet, len);
                    Marshal.Copy(videoData, 0, packetBuffer, len);
                    // packet.data is repointed to the unmanaged buffer, so the decoder reads from
                    // packetBuffer, which stays alive until the finally block frees it.
                    packet.data = (byte*)packetBuffer;

                    int gotPicture = -1;
                    int ret = -1;
                    try
                    {
                        // Without find_decoder, codecCtx is null and gotPicture stays -1, so
                        // nothing is scaled or raised.
                        if (codecCtx != null && frame != null)
                        {
                            ret = ffmpeg.avcodec_send_packet(codecCtx, &packet);
                            // Only one receive is attempted per call. A frame counts only when
                            // avcodec_receive_frame returns 0; further frames stay inside the
                            // decoder until later calls.
                            gotPicture = (ret == 0 || ret == ffmpeg.AVERROR(ffmpeg.EAGAIN)) && ffmpeg.avcodec_receive_frame(codecCtx, frame) == 0 ? 1 : 0;
                        }
                    }
                    catch
                    {
                    }
                    if (gotPicture> 0)
                    {
                        // sws_getCachedContext reuses Scaler while the frame size and formats are
                        // unchanged and returns a new context when they change; either way the
                        // result becomes Scaler.
                        Scaler = ffmpeg.sws_getCachedContext(Scaler, frame->width, frame->height, NormalizePixelFormat((AVPixelFormat)frame->format), frame->width, frame->height, VideoPixelFormat, ScalerFlags, null, null, null);
                        // The output buffer is sized for BGRA at the frame's own size, for example
                        // 640x480 gives a 2560-byte stride and 1228800 bytes.
                        VideoBlock videoBlock = new VideoBlock();
                        Allocate(frame, VideoPixelFormat, ref videoBlock);
                        int[] bufferStride = { videoBlock.PictureBufferStride };
                        byte_ptrArray8 data = new byte_ptrArray8();
                        data[0] = (byte*)videoBlock.Buffer;
                        // The scaler writes only plane 0 of data, the single packed BGRA plane,
                        // using the stride from Allocate.
                        int scaledRows = ffmpeg.sws_scale(Scaler, frame->data, frame->linesize, 0, frame->height, data, bufferStride);
                        if (isShow)
                        {
                            //将RGB数据转化成Bitmap types
                            Bitmap bitmap = new Bitmap(frame->width, frame->height, ffmpeg.av_image_get_linesize(VideoPixelFormat, frame->width, 0), PixelFormat.Format32bppArgb, videoBlock.Buffer);
                            if (scaledRows > 0 && bitmap != null && frameEventHandler != null)
                            {
                                frameEventHandler(bitmap, null);
                            }
                        }
                        videoBlock.FreeIntPtr();
                    }
                }
                // The finally block still runs after this return.
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The cleanup runs whether or not a frame was decoded, and it catches its own
                // exceptions.
                try
                {
                    if (packetBuffer != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(packetBuffer);
                    }
                    if (frame != null)
                    {
                        ffmpeg.av_frame_free(&frame);
                    }
                    ffmpeg.av_packet_unref(&packet);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Maps the full-range YUVJ formats to the YUV format with the same chroma layout, for
        /// example YUVJ420P to YUV420P, before they are passed to the scaler. Other formats are
        /// returned unchanged.
        /// </summary>
        private static AVPixelFormat NormalizePixelFormat(AVPixelFormat currentFormat)
        {
            if (currentFormat == AVPixelFormat.AV_PIX_FMT_YUVJ420P)
            {
                currentFormat = AVPixelFormat.AV_PIX_FMT_YUV420P;
            }
            else if (currentFormat == AVPixelFormat.AV_PIX_FMT_YUVJ422P)
            {
                currentFormat = AVPixelFormat.AV_PIX_FMT_YUV422P;
            }
            else if (currentFormat == AVPixelFormat.AV_PIX_FMT_YUVJ440P)
            {
                currentFormat = AVPixelFormat.AV_PIX_FMT_YUV440P;
            }
            else if (currentFormat == AVPixelFormat.AV_PIX_FMT_YUVJ444P)
            {
                currentFormat = AVPixelFormat.AV_PIX_FMT_YUV444P;
            }
            else if (currentFormat == AVPixelFormat.AV_PIX_FMT_YUVJ411P)
            {
                currentFormat = AVPixelFormat.AV_PIX_FMT_YUV411P;
            }

            return currentFormat;
        }

        /// <summary>
        /// Alignment 1 packs rows with no padding, so the buffer size equals stride times height,
        /// for example 1920x1080 BGRA gives 7680 times 1080, which is 8294400. The result is always
        /// true and decode_video ignores it.
        /// </summary>
        internal unsafe bool Allocate(AVFrame* source, AVPixelFormat pixelFormat, ref VideoBlock block)
        {
            // 计算目标像素格式所需的缓冲区大小并分配
            int targetBufferSize = ffmpeg.av_image_get_buffer_size(pixelFormat, source->width, source->height, 1);

            block.BufferLength = targetBufferSize;
            block.AllocIntPtr();
            block.PictureBufferStride = ffmpeg.av_image_get_linesize(pixelFormat, source->width, 0);

            block.PixelWidth = source->width;
            block.PixelHeight = source->height;

            return true;
        }

        /// <summary>
        /// After this, decode_video decodes nothing until find_decoder runs again. Scaler is
        /// rebuilt on the next frame because sws_getCachedContext accepts null.
        /// </summary>
        public unsafe void Free()
        {
            lock (_sLock)
            {
                if (Scaler != null)
                {
                    ffmpeg.sws_freeContext(Scaler);
                    Scaler = null;
                }
                if (codecCtx!=null)
                {
                    ffmpeg.avcodec_close(codecCtx);
                    codecCtx = null;
                }
                codec = null;
            }
        }

        public unsafe BitmapDataBuffer Write(VideoBlock block)
        {
            int maxFrameBytes = 8294400;   // bytes in one 1920 x 1080 BGRA frame.
            // Larger blocks are truncated to the first 8294400 bytes. Smaller ones are copied
            // whole.
            int iNumBytes = Math.Min(block.BufferLength, maxFrameBytes);

            IntPtr imgPtr = Marshal.AllocHGlobal(iNumBytes);

            BitmapDataBuffer resultBuffer = null;

            try
            {
                System.Buffer.MemoryCopy(block.Buffer.ToPointer(), imgPtr.ToPointer(), iNumBytes, iNumBytes);

                // resultBuffer is still null here, so a new wrapper is always built around imgPtr.
                if (resultBuffer == null || resultBuffer.Scan0 != imgPtr)
                {
                    resultBuffer = new BitmapDataBuffer(imgPtr, block.PictureBufferStride, block.PixelWidth, block.PixelHeight);
                }

                // The returned BitmapDataBuffer wraps imgPtr, so the memory is freed only on
                // failure; the caller releases Scan0 with Marshal.FreeHGlobal.
                return resultBuffer;
            }
            catch (Exception)
            {
                // If the copy throws, the buffer is released and the still-null resultBuffer is
                // returned.
                Marshal.FreeHGlobal(imgPtr);
                return resultBuffer;
            }
        }
    }
}
