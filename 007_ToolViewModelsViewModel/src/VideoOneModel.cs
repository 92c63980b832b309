/*
 * Plays a device's live video into the window handle held in IntPtrs, by one of two paths. The
 * VNCIU path (StreamsOpen and OnlyStopStream) connects a real stream and has the SDK decode it and
 * draw it into that handle. The P2P path needs P2P_UserLoginOne to set hUser first. OpenStreamP2P
 * then connects a stream, locks a player port, registers a native frame callback and starts the
 * TaskInputData loop on a background task. The callback copies each frame into
 * m_VideoDataQueueP2P, and the loop drains that queue under the same lock and feeds the player
 * port while isrLogin stays true. P2P_UserLogOutOneStream, StopnOneP2P and P2P_LogOut undo these
 * steps, sharing hStream, m_nPort and the two flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using CommonServiceLocator;
using System.Windows;
using ToolCore;
using VideoNetSDK;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// Most SDK and player calls go through Locator.Main, so the Locator application resource and
    /// its MainViewModel must be available before any method here runs.
    /// </summary>
    public class VideoOneModel : ViewModelBase
    {
        /// <summary>
        /// This is looked up on every access rather than cached. FindResource throws if no resource
        /// has that key, and the as-cast yields null if the resource has another type.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;
        tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = null;
        /// <summary>
        /// Handle from a P2P login, where -1 means not logged in and makes OpenStreamP2P return -1
        /// at once. It is reset to -1 before each login and by P2P_LogOut.
        /// </summary>
        IntPtr hUser = (IntPtr)(-1);
        /// <summary>
        /// Stream handle shared by both paths. StreamsOpen and OpenStreamP2P store it,
        /// OnlyStopStream and P2P_UserLogOutOneStream stop it, and -1 means none.
        /// </summary>
        IntPtr hStream = (IntPtr)(-1);
        /// <summary>
        /// Set by P2P_UserLogOutOneStream so that TaskInputData leaves queued frames alone;
        /// OpenStreamP2P clears it again.
        /// </summary>
        bool isLogOut = false;
        /// <summary>
        /// Keeps the TaskInputData loop running; once it is cleared, the loop ends after its
        /// current pass.
        /// </summary>
        bool isrLogin = false;
        /// <summary>
        /// Player port locked by OpenNewPort, where -1 means none. StopnOneP2P releases a port only
        /// when this is zero or above.
        /// </summary>
        int m_nPort = -1;
        int isGetVide = 0;
        /// <summary>
        /// Window handle that both paths draw into, through StreamPlay and VideoPlay_Play, so it
        /// must be set before a stream is opened. Set raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public IntPtr IntPtrs
        {
            get
            {
                return _intPtrs;
            }
            set
            {
                Set(ref _intPtrs, value);
            }
        }
        private IntPtr _intPtrs = (IntPtr)0;
        /// <summary>
        /// SDK打开视频流
        /// </summary>
        public int StreamsOpen( tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Index)
        {
            // Returns -1 for a null config; otherwise it returns the status of the last SDK step
            // reached: connect, decoder open or play.
            int Status = -1;
            if (null == tagDeviceProbeConfigV2Exp)
            {
                return Status;
            }
            tagRealStreamPara tagRealStreamPara = default(tagRealStreamPara);
            tagRealStreamPara.dwChannel = (uint)Index;
            tagRealStreamPara.eMediaType = eStreamMediaType.TYPE_NONE_STREAM;
            tagRealStreamPara.eTransferMode = eStreamTransferMode.TRANSFER_MODE_FIX_BITRATE;
            tagRealStreamPara.dwReserve = new uint[2];
            // -1 marks no stream; the connect call fills this through its ref argument.
            IntPtr connectedStream = (IntPtr)(-1);
            Status = GlobalMembersVNCIU.VNCIU_RealStreamConnect(ref connectedStream, tagDeviceProbeConfigV2Exp.hUser, ref tagRealStreamPara);
            if (Status == 0)            //解码视频
            {
                IntPtr streamHandle = (IntPtr)(-1);
                byte[] fileHeader = new byte[51200];
                // Opens the decoder on the connected stream, with a white colour from
                // MainViewModel and 3264 and 2448 as the last two arguments. isrLogin is set only
                // when this succeeds.
                Status = GlobalMembersVNCIU.VNCIU_StreamOpenEx(connectedStream, eDecodeMode.ALL_FRAME_MODE, eDecodeShowMode.MODE_DECODER_SKIP_AUDIO_ONLY, Locator.Main.ParseRGB(Colors.White), eDrawFuncMode.NONE, null, 0, 3264, 2448);
                if (Status == 0)
                {
                    isrLogin = true;
                    Status = GlobalMembersVNCIU.VNCIU_StreamPlay(connectedStream, this.IntPtrs);
                    if (Status != 0)
                    {
                        // The failing play status is kept and returned; the stop result is not used.
                        GlobalMembersVNCIU.VNCIU_StreamStop(connectedStream);
                        // Clearing the local handle keeps hStream from being replaced with a
                        // stream that failed to play.
                        connectedStream = (IntPtr)(-1);
                        Logger.Info(string.Format("解码通道{0} VNCIU_StreamPlay , Status={1}", Index, Status));
                    }
                }
            }
            else
            {
                Logger.Info(string.Format("解码通道{0}  Status={1}", Index, Status));
                try
                {
                    // Stop is tried even after a failed connect. Any exception is ignored so that
                    // the connect status still reaches the caller.
                    GlobalMembersVNCIU.VNCIU_StreamStop(connectedStream);
                    connectedStream = (IntPtr)(-1);
                }
                catch
                {
                }
            }
            // hStream is replaced unless connect or play failed. A connected stream whose decoder
            // failed to open is still stored here, and OnlyStopStream will later stop and
            // disconnect it.
            if (connectedStream != (IntPtr)(-1))
            {
                hStream = connectedStream;
            }
            return Status;
        }
        /// <summary>
        /// Stops and then disconnects hStream, retrying each call once when its first result is
        /// neither 0 nor 1. It returns 0 when no stream is held, otherwise the disconnect result,
        /// so a failed stop is only logged. Example: stop returns 5, the retry returns 0,
        /// disconnect returns 0, and the method returns 0.
        /// </summary>
        public int OnlyStopStream()
        {
            int Status = 0;

            if (hStream != (IntPtr)(-1))
                {
                    Status = GlobalMembersVNCIU.VNCIU_StreamStop(hStream);
                    if (Status != 0 && Status != 1)
                    {
                        Status = GlobalMembersVNCIU.VNCIU_StreamStop(hStream);
                    }
                    if (Status != 0)
                    {
                    Logger.Info(string.Format("VNCIU_StreamStop {0},失败 Status:{1}", hStream, Status));
                    }
                    Status = GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(hStream);
                    if (Status != 0 && Status != 1)
                    {
                        Status = GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(hStream);
                    }
                    if (Status != 0)
                    {
                    Logger.Info(string.Format("VNCIU_RealStreamDisconnect {0},失败 Status:{1}", hStream, Status));
                    }
                    else
                    {
                    Logger.Info(string.Format("关闭 hStream{0},OK", hStream));
                    }
            }

                return Status;
        }
        /// <summary>
        /// Native callback for each P2P media frame. It reads the frame header at ptrStreamMedia,
        /// copies dwBufferLen bytes from the header's native buffer into a managed array, and
        /// queues the pair. Frames with a length of 0 or over 524288 are dropped. Every exception
        /// is caught and logged and 0 is returned, so nothing propagates back into the native
        /// caller.
        /// </summary>
        int cb_ZWP2P_CB_STREAMMEDIA(IntPtr hStream, IntPtr ptrStreamMedia, IntPtr dwUserData)
        {
            try
            {
                CB_PARAM cb_param = this.m_thisVideo;

                m_thisVideo.m_nStreamIndex = (uint)(int)hStream;
                tagZWP2P_STREAMMEDIA_FRAME_HEADER tagZWP2P_STREAMMEDIA_FRAME_HEADER = (tagZWP2P_STREAMMEDIA_FRAME_HEADER)Marshal.PtrToStructure(ptrStreamMedia, typeof(tagZWP2P_STREAMMEDIA_FRAME_HEADER));

                if (tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen <= 524288U && tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen != 0U)
                {
                    try
                    {
                        byte[] frameBytes = new byte[(int)tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen];
                        // The data is copied out so that the queued frame holds a managed array
                        // instead of a pointer into native memory.
                        Marshal.Copy(tagZWP2P_STREAMMEDIA_FRAME_HEADER.pBuffer, frameBytes, 0, (int)tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen);

                        ZWP2P_STREAMMEDIA_FRAME_HEADER frame = new ZWP2P_STREAMMEDIA_FRAME_HEADER(tagZWP2P_STREAMMEDIA_FRAME_HEADER,frameBytes);
                        // Queue<T> is not thread-safe, so this callback and TaskInputData both
                        // use it under a lock.
                        lock (m_VideoDataQueueP2P)
                        {
                            m_VideoDataQueueP2P.Enqueue(frame);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, string.Format("cb_ZWP2P_CB_STREAMMEDIARX--{0}--P2P", tagZWP2P_STREAMMEDIA_FRAME_HEADER.dwBufferLen));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "cb_ZWP2P_CB_STREAMMEDIA----P2P---");
            }
            return 0;
        }
        /// <summary>
        /// OpenStreamP2P creates this anew for each stream; TaskInputData keeps the running audio
        /// and video show times in it.
        /// </summary>
        CB_PARAM m_thisVideo;
        /// <summary>
        /// Hands frames from the native callback to TaskInputData; every Enqueue and Dequeue takes
        /// a lock on this queue.
        /// </summary>
        Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER> m_VideoDataQueueP2P = new Queue<ZWP2P_STREAMMEDIA_FRAME_HEADER>();
        /// <summary>
        /// 打开解码器视频窗口
        /// </summary>
        bool OpenNewPort(ref int nPort, int Index)
        {
            // Locks a port, sets open mode 0, and opens it with the file header from MainViewModel
            // and 51200 as the last argument. It then plays into IntPtrs. Each failure undoes the
            // earlier steps in reverse order: a failed play stops, closes and unlocks; a failed
            // open closes and unlocks; a failed mode set only unlocks. Returns true only when
            // every step succeeded.
            bool Status = Locator.Main.VideoPlay_LockNewPort(ref nPort);
            if (Status)
            {
                Status = Locator.Main.VideoPlay_SetStreamOpenMode(nPort, 0);
                if (Status)
                {
                    uint file_length = GlobalMembersVideoPlay.VideoPlay_GetFileHeadLength();
                    Locator.Main.GetFileHeader(out Byte[] file_buf, out uint size);
                    Status = Locator.Main.VideoPlay_OpenStream0(nPort, file_buf, size, (51200));
                    if (Status)
                    {
                        Status = Locator.Main.VideoPlay_Play(nPort, this.IntPtrs);
                        if (Status)
                        {
                            return Status;
                        }
                        else
                        {
                            Locator.Main.VideoPlay_Stop(nPort);
                            Locator.Main.VideoPlay_CloseStream(nPort);
                            Locator.Main.VideoPlay_UnlockPort(nPort);
                        }
                    }
                    else
                    {
                        Locator.Main.VideoPlay_CloseStream(nPort);
                        Locator.Main.VideoPlay_UnlockPort(nPort);
                    }
                }
                else
                {
                    Locator.Main.VideoPlay_UnlockPort(nPort);
                }
            } 
            return Status;
        }
        /// <summary>
        /// The delegate is held in a static field so it stays reachable while the SDK keeps a
        /// pointer to it. Each OpenStreamP2P call replaces it.
        /// </summary>
        public static GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA cbStreamMedia;
        public int P2P_UserLoginOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // Returns -1 for a null config, an empty UID or any exception. Otherwise it returns
            // the SDK login status, with hUser filled in by that call.
            int Status = -1;
            try
            {
                if (null != tagDeviceProbeConfigV2Ex)
                {
                    if (string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.m_bytP2PUUID))
                    {
                        Logger.Info("tagDeviceProbeConfigV2Ex.m_bytP2PUUID为空！");
                        return Status;
                    }
                    tagZWP2P_USER_LOGIN_PARAM tagZWP2P_USER_LOGIN_PARAM = new tagZWP2P_USER_LOGIN_PARAM();
                    // Only the first comma-separated part is used as the device UID; for "A,B" it
                    // is "A".
                    tagZWP2P_USER_LOGIN_PARAM.sDeviceUID = tagDeviceProbeConfigV2Ex.m_bytP2PUUID.Split(',')[0];
                    tagZWP2P_USER_LOGIN_PARAM.sUName = @"admin";
                    tagZWP2P_USER_LOGIN_PARAM.sUPass = "";
                    tagZWP2P_USER_LOGIN_PARAM.dwReserve = "";
                    tagZWP2P_USER_LOGIN_PARAM.sRole = "";
                    tagZWP2P_USER_LOGIN_PARAM.sRoleEncInfo = "";
                    tagZWP2P_USER_LOGIN_PARAM.bUseEnableSearch = 1;
                    tagZWP2P_USER_LOGIN_PARAM.bEnableLanSearch = 94;

                    // The password comes from MainViewModel's current device config when one is
                    // set; otherwise it stays empty.
                    if (Locator.Main.CurDeviceConfigV2!=null) tagZWP2P_USER_LOGIN_PARAM.sUPass = Locator.Main.CurDeviceConfigV2.Pssw;

                    // Reset to -1 before the login, which fills it through its ref argument.
                    hUser = (IntPtr)(-1);
                    Status = Locator.Main.ZWP2PVNClient_UserLogin(ref hUser, tagZWP2P_USER_LOGIN_PARAM);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "P2P_UserLoginOne——1次");
            }
            return Status;
        }
        public int OpenStreamP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex, int Index)
        {
            // Requires a prior successful P2P_UserLoginOne; without hUser it returns -1 and
            // changes nothing.
            if (hUser == (IntPtr)(-1))
            {
                return -1;
            }
            // Cleared so that TaskInputData processes frames again after an earlier logout.
            isLogOut = false;
            UInt32 streamCode = 1;
            int Status = -1;
            IntPtr streamHandle = (IntPtr)(-1);
            tagZWP2P_REALSTREAM_PARA tagZWP2P_REALSTREAM_PARA = new tagZWP2P_REALSTREAM_PARA();//请求码流参数
            tagZWP2P_REALSTREAM_PARA.dwChannel = (UInt32)Index;
            tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.ENUM_ZWP2P_QUALITY_HIGH;
            Status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref streamHandle, hUser, tagZWP2P_REALSTREAM_PARA);
            // Success is judged by the returned handle rather than the connect status. A negative
            // handle returns that status without opening a port.
            if ((int)streamHandle >= 0)
            {
                // The player port is opened into m_nPort before the callback is registered or the
                // stream started.
                OpenNewPort(ref m_nPort, Index);
                try
                {
                    m_thisVideo = new CB_PARAM();
                    hStream = streamHandle;
                    // The callback is stored in the static field before it is registered, and it
                    // is registered before the start command, so frames that follow the start have
                    // a handler.
                    cbStreamMedia = new GlobalMembersZWP2PVNClient_Common.ZWP2P_CB_STREAMMEDIA(cb_ZWP2P_CB_STREAMMEDIA);
                    Status = GlobalMembersZWP2PVNClient.ZWP2PVNClient_StreamMediaCB(streamHandle, cbStreamMedia, streamCode);
                    Status = Locator.Main.ZWP2PVNClient_StreamMediaControl(streamHandle, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_START);
                    GC.KeepAlive(cbStreamMedia);
                    // Only the start command's status decides failure. On failure the stream is
                    // closed locally and the port released, and that status is returned.
                    if (0 != Status)
                    {
                        Locator.Main.ZWP2PVNClient_RealStreamDisconnect(streamHandle);//本地关闭
                        StopnOneP2P();
                    }
                    else
                    {
                        var token = new CancellationToken(false);
                        // isrLogin is set before the task starts, so its loop sees it as true.
                        isrLogin = true;
                        // TaskInputData receives the config as its state. The token is never
                        // cancelled, so only clearing isrLogin ends the loop.
                        Task taskTest = Task.Factory.StartNew(TaskInputData, tagDeviceProbeConfigV2Ex, token);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception makes the result -1. The stream is closed only when the last
                    // status seen was already non-zero.
                    if (Status != 0)
                    {
                        Locator.Main.ZWP2PVNClient_RealStreamDisconnect(streamHandle);//本地关闭
                        StopnOneP2P();
                    }
                    Status = -1;
                    Logger.Error(ex, "P2P_UserLoginOne--3次");
                }
            }
            return Status;
        }
        private bool StopnOneP2P()
        {
            bool Status = false;
            try
            {
                int nPort = m_nPort;
                if (nPort >= 0)
                {
                    Status = Locator.Main.VideoPlay_Stop(nPort);
                    Status = Locator.Main.VideoPlay_CloseStream(nPort);
                    Status = Locator.Main.VideoPlay_UnlockPort(nPort);
                    m_nPort = -1;
                }
            }
            catch
            {
                Status = false;
            }
            isrLogin = false;
            return Status;
        }
        public void P2P_UserLogOutOneStream()
        {
            // The flags are set first so that TaskInputData stops feeding frames. Then the stream
            // is stopped and disconnected and hStream reset, and last the player port is released.
            // Exceptions from the stream calls are ignored so the port is still released.
            try
            {
                isrLogin = false;
                isLogOut = true;
                if (hStream != (IntPtr)(-1))
                {
                    Locator.Main.ZWP2PVNClient_StreamMediaControl(hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(hStream);//本地关闭
                    hStream = (IntPtr)(-1);
                }
            }
            catch
            {
            }
            StopnOneP2P();
        }
        public void P2P_LogOut()
        {
            // Logs the user out and resets hUser; after that, OpenStreamP2P returns -1 until
            // another login.
            if (hUser != (IntPtr)(-1))
            {
                Locator.Main.ZWP2PVNClient_UserLogout(hUser);
                hUser = (IntPtr)(-1);
            }
        }
        public void TaskInputData(object cConfig)
        {
            // Consumer loop started by OpenStreamP2P. While isrLogin is true, it takes one frame
            // at a time from the queue, builds frame fields and show times from it, copies the
            // data into a 524288-byte buffer, and feeds it to the player port. When the queue is
            // empty it sleeps 10 ms. A null config returns at once.
            tagDeviceProbeConfigV2Ex mconfig = cConfig as tagDeviceProbeConfigV2Ex;
            if (null == mconfig)
            {
                return;
            }
            while (isrLogin)
            {
                if ((m_VideoDataQueueP2P!=null) && m_VideoDataQueueP2P.Count > 0)
                {
                    try
                    {
                        // While isLogOut is set, queued frames are left in place and the loop
                        // keeps spinning until isrLogin clears.
                        if (isLogOut)
                        {
                            continue;
                        }
                        ZWP2P_STREAMMEDIA_FRAME_HEADER cFrameData;
                        lock (m_VideoDataQueueP2P)
                        {
                            cFrameData = m_VideoDataQueueP2P.Dequeue();
                        }
                        if (null == cFrameData)
                        {
                            continue;
                        }
                        // m_nPort is read again for every frame, so a port released by StopnOneP2P
                        // shows up here as -1.
                        int nPort = m_nPort;
                        CB_PARAM cb_param = this.m_thisVideo;
                        tagVNCIU_STREAM_FRAME cFrameBuffer = default(tagVNCIU_STREAM_FRAME);
                        cFrameBuffer.dwChannel = cFrameData.uiChannel;
                        cFrameBuffer.dwFrameType = cFrameData.uiFrameType;
                        cFrameBuffer.cFrameTime = new tagAbsoluteTime();
                        cFrameBuffer.cFrameTime.wSecond = (ushort)cFrameData.uiSec;
                        cFrameBuffer.cFrameTime.wMillisecond = (ushort)cFrameData.uiMSec;
                        zwFrameHeader Frame_Header = default(zwFrameHeader);
                        Frame_Header.DataPacketStartCode = 0xB7010000;
                        if (cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)//音频
                        {
                            Frame_Header.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;
                        }
                        else
                            Frame_Header.FrameType = (byte)cFrameData.uiFrameType;
                        // Audio codec IDs from the P2P header are mapped through this table; an ID
                        // that is not listed leaves CodecId at its default of zero.
                        if (cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)//音频
                        {
                            switch (cFrameData.cCodecID)
                            {
                                case 137:
                                    Frame_Header.CodecId = 2;
                                    break;
                                case 138:
                                    Frame_Header.CodecId = 1;
                                    break;
                                case 139:
                                    Frame_Header.CodecId = 6;
                                    break;
                                case 142:
                                    Frame_Header.CodecId = 5;
                                    break;
                                case 143:
                                    Frame_Header.CodecId = 0;
                                    break;
                                case 144:
                                    Frame_Header.CodecId = 8;
                                    break;
                            }
                        }
                        else if (cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)//视频
                        {
                            switch (cFrameData.cCodecID)
                            {
                                case 78:
                                    Frame_Header.CodecId = 0;
                                    break;
                                case 80:
                                    Frame_Header.CodecId = 4;
                                    break;
                                default:
                                    Frame_Header.CodecId = 0;
                                    break;
                            }
                        }
                        Frame_Header.FrameNo = cFrameData.uiFrameNo;
                        Frame_Header.Sec = cFrameData.uiSec;
                        Frame_Header.uSec = cFrameData.uiMSec;
                        Frame_Header.nOverloadLen = cFrameData.dwBufferLen;


                        if (cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
                        {
                            // The show time grows by the gap since the previous frame of the same
                            // kind, in milliseconds computed as uiSec*1000 + uiMSec/1000, and
                            // ShowTime is that total times 90. Example: with a last value of 5210,
                            // a frame at uiSec 5 and uiMSec 250000 gives 5250, so the total rises
                            // by 40.
                            cb_param.m_audio_showtime += cFrameData.uiSec * 1000 + cFrameData.uiMSec / 1000 - cb_param.m_audio_last_showtime;
                            cb_param.m_audio_last_showtime = cFrameData.uiSec * 1000 + cFrameData.uiMSec / 1000;
                            Frame_Header.ShowTime = cb_param.m_audio_showtime * 90;
                        }
                        else
                        {
                            cb_param.m_video_showtime += cFrameData.uiSec * 1000 + cFrameData.uiMSec / 1000 - cb_param.m_video_last_showtime;
                            cb_param.m_video_last_showtime = cFrameData.uiSec * 1000 + cFrameData.uiMSec / 1000;
                            Frame_Header.ShowTime = cb_param.m_video_showtime * 90;
                        }

                        // The size is checked again here, after the show-time totals have already
                        // been updated for this frame.
                        if (cFrameData.dwBufferLen > 524288U || cFrameData.dwBufferLen == 0U)
                        {
                            continue;
                        }
                        try
                        {
                            // The buffer is always 524288 bytes, but only dwBufferLen bytes of it
                            // are passed to the player.
                            byte[] frameBytes = new byte[524288];
                            cFrameData.pBuffer.CopyTo(frameBytes, 0);
                            cFrameBuffer.cFrameBuffer.pBuffer = frameBytes;
                            cFrameBuffer.cFrameBuffer.dwBufLen = cFrameData.dwBufferLen;
                            if ((isGetVide==0 && cFrameData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I) || isGetVide > 0)
                            {
                                var Status = Locator.Main.VideoPlay_InputData(nPort, cFrameBuffer.cFrameBuffer.pBuffer, cFrameBuffer.cFrameBuffer.dwBufLen);
                                if (isGetVide < 50000)
                                {
                                    isGetVide++;
                                }
                                else
                                {
                                    isGetVide = 1000;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "TaskInputData(object cConfig)");
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }
    }
}
