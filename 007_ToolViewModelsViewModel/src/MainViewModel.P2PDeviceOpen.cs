/*
 * Runs P2P video sessions for devices under test: it picks a device from TagDeviceProbeConfigV2S,
 * logs it in, feeds its received audio and video frames to the player, and closes the session.
 * GetDevListP2P queues GetDevOpen on a task, which refreshes the device list and makes at most one
 * automatic login per pass. OpengDeviceP2P picks a device on demand. Both share the isOpening
 * guard and the isUserLoginOne single-login flag, which P2P_UserStop clears. TaskInputData loops
 * for each logged-in model, draining m_VideoDataQueueP2P into play ports until the model's
 * isrLogin is cleared. P2P_UserLogOutOne raises isLogOut so that loop skips frames, releases the
 * stream and user handles, clears isrLogin and keeps the closed device in CurtagDeviceConfigV2last
 * for the next scan.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ToolControls;
using ToolModels;
using VideoNetSDK;
using ToolCore;

namespace ToolViewModels.ViewModel
{
    public partial class MainViewModel : ViewModelBase
    {

        #region---

        /// <summary>
        /// 设备P2P 退出登录
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Ex"></param>
        /// <returns></returns>
        private int P2P_UserLogOutOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // ret starts at -1 and is returned unchanged when the argument is null, or when every
            // handle already holds the -1 sentinel so that no SDK call runs.
            int ret = -1;
            if (tagDeviceProbeConfigV2Ex == null)
            {
                return ret;
            }

            // The dispatcher timer is stopped before any handle is released. isLogOut is raised so
            // that TaskInputData stops dequeuing frames until the flag is cleared near the end of
            // this method.
            StopDispatcherTimer();
            isLogOut = true;

            // Each SDK call has its own try with an empty catch, so a failure on one handle does
            // not stop the other handles or the user logout from being released.
            try
            {
                // IntPtr(-1) is the "no handle" sentinel throughout this method. Audio is closed
                // on the main stream handle before StopnOne and before the stream teardown below.
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    ret = ZWP2PVNClient_CloseAudio(tagDeviceProbeConfigV2Ex.hStream);
                    Logger.Info($"结束关闭设备 ZWP2PVNClient_CloseAudio");
                }

            }
            catch
            {
            }

            StopnOne(tagDeviceProbeConfigV2Ex);

            // Secondary streams are released in the order hStream3, hStream2, hStream1. Each one
            // is disconnected, sent the stop command and then reset to -1, so a second call skips
            // it.
            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream3 != new IntPtr(-1))
                {
                    ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
                    ZWP2PVNClient_StreamMediaControl(
                       tagDeviceProbeConfigV2Ex.hStream3,
                        tageZWP2P_CMD_OPERATE.PPCS_VIDEO_CONTROL_STOP
                        );
                    Logger.Info($"结束关闭设备 hStream3={tagDeviceProbeConfigV2Ex.hStream3}");
                    tagDeviceProbeConfigV2Ex.hStream3 = new IntPtr(-1);
                }

            }
            catch
            {

            }

            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream2 != new IntPtr(-1))
                {
                    ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
                    ZWP2PVNClient_StreamMediaControl(
                       tagDeviceProbeConfigV2Ex.hStream2,
                        tageZWP2P_CMD_OPERATE.PPCS_VIDEO_CONTROL_STOP
                        );
                    Logger.Info($"结束关闭设备 hStream2={tagDeviceProbeConfigV2Ex.hStream2}");
                    tagDeviceProbeConfigV2Ex.hStream2 = new IntPtr(-1);
                }

            }
            catch
            {

            }

            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream1 != new IntPtr(-1))
                {
                    ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
                    ZWP2PVNClient_StreamMediaControl(
                        tagDeviceProbeConfigV2Ex.hStream1,
                        tageZWP2P_CMD_OPERATE.PPCS_VIDEO_CONTROL_STOP
                        );
                    Logger.Info($"结束关闭设备 hStream3={tagDeviceProbeConfigV2Ex.hStream1}");
                    tagDeviceProbeConfigV2Ex.hStream1 = new IntPtr(-1);
                }

            }
            catch
            {

            }

            // For the main stream the order is reversed from the secondary streams: the stop
            // command goes out before the disconnect, and ret ends up holding the disconnect
            // result.
            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    ret = ZWP2PVNClient_StreamMediaControl(
                        tagDeviceProbeConfigV2Ex.hStream,
                        tageZWP2P_CMD_OPERATE.PPCS_VIDEO_CONTROL_STOP
                        );
                    ret = ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
                    Logger.Info($"结束关闭设备 hStream3={tagDeviceProbeConfigV2Ex.hStream}");
                    tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                }

            }
            catch
            {

            }

            // Clearing isrLogin is the exit condition of the TaskInputData loop for this model. It
            // is done before the user logout, with a 10 ms pause in between.
            tagDeviceProbeConfigV2Ex.isrLogin = false;
            Thread.Sleep(10);

            try
            {
                // If the user handle is valid, its logout result becomes the return value. The
                // finally block resets hStream and hUser to -1 even if the logout throws.
                if (tagDeviceProbeConfigV2Ex.hUser != new IntPtr(-1))
                {
                    ret = ZWP2PVNClient_UserLogout(tagDeviceProbeConfigV2Ex.hUser);
                    Logger.Info($"结束关闭设备 ZWP2PVNClient_UserLogout  {tagDeviceProbeConfigV2Ex.hUser}");
                }
            }
            catch
            {

            }
            finally
            {
                tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
            }
            // The closed device is stored in CurtagDeviceConfigV2last. GetDevOpen reads it to skip
            // reopening the same P2P UUID and to end the re-pass factory retest count.
            CurtagDeviceConfigV2last = new tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2Ex);

            Logger.Info($"结束关闭设备0");

            // isLogOut is cleared only after all handles are released, so a TaskInputData loop
            // that is still running skips frames for the whole teardown.
            isLogOut = false;

            return ret;
        }




        /// <summary>
        /// Clearing isUserLoginOne re-arms the single-login guard that GetDevOpen and
        /// OpengDeviceP2P check, so a later scan or manual open may log in again.
        /// </summary>
        public int P2P_UserStop()
        {
            isUserLoginOne = false;
            return P2P_UserLogOutOne(CurtagDeviceConfigV2);
        }


        #region--- IntPtr  线程获取视频数据

        /// <summary>
        /// 线程处理音视频数据
        /// </summary>
        /// <param name="cConfig"></param>
        private void TaskInputData(object cConfig)
        {
            // This method runs as a thread body with the device model as its argument. An argument
            // that is not a model ends the thread at once.
            var model = cConfig as tagDeviceProbeConfigV2Ex;
            if (model == null)
            { return; }

            // The loop lasts while the model stays logged in. Each pass either handles one queued
            // frame or, when the queue is empty, increments nInputData and sleeps 5 ms, so
            // nInputData counts consecutive idle polls of about 5 ms each.
            while (model.isrLogin)
            {
                if (m_VideoDataQueueP2P != null && m_VideoDataQueueP2P.Count > 0)
                {
                    try
                    {
                        // While a logout is in progress, the pass is skipped without dequeuing or
                        // sleeping, so queued frames stay in the queue.
                        if (isLogOut)
                        {
                            continue;
                        }
                        ZWP2P_STREAMMEDIA_FRAME_HEADER frame;
                        lock (m_VideoDataQueueP2P)
                        {
                            frame = m_VideoDataQueueP2P.Dequeue();
                        }
                        if (frame == null)
                        {
                            continue;
                        }

                        // m_nPort is the play port for channel 0. Channels 1 to 3 use the model's
                        // own play ports further down.
                        int nPort = m_nPort;

                        // nInputData is reset as soon as a frame is taken, which ends the idle
                        // count.
                        nInputData = 0;
                        var videoParam = m_thisVideo;

                        var okFrameBuffer = new tagVNCIU_STREAM_FRAME
                        {
                            dwChannel = frame.uiChannel,
                            dwFrameType = frame.uiFrameType,
                            cFrameTime = new tagAbsoluteTime
                            {
                                wSecond = (ushort)frame.uiSec,
                                wMillisecond = (ushort)frame.uiMSec
                            },
                        };

                        var frameHeader = new zwFrameHeader
                        {
                            DataPacketStartCode = 0xB6F02000
                        };


                        // Both branches give FrameType the same byte for an audio frame, because
                        // in each case it is the frame type narrowed to a byte.
                        if (frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
                        {
                            frameHeader.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;

                        }
                        else
                        {
                            frameHeader.FrameType = (byte)frame.uiFrameType;
                        }

                        if (frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
                        {
                            #region TCP 转P2P


                            // Audio codec IDs from the P2P frame are remapped to header codec IDs.
                            // An ID outside the six listed cases leaves CodecId at the value a new
                            // header holds by default.
                            switch (frame.cCodecID)
                            {
                                case 137:
                                    {
                                        frameHeader.CodecId = 2;      //128kg G.711A
                                        break;
                                    }
                                case 138:
                                    {
                                        frameHeader.CodecId = 1;      // 128kg ADPCM
                                        break;
                                    }
                                case 139:
                                    {
                                        frameHeader.CodecId = 6;      //64kg AAC SSR LC
                                        break;
                                    }
                                case 142:
                                    {
                                        frameHeader.CodecId = 5;      //64kg AAC HEV1
                                        break;
                                    }
                                case 143:
                                    {
                                        frameHeader.CodecId = 0;      //PCM
                                        break;
                                    }
                                case 144:
                                    {
                                        frameHeader.CodecId = 8;      //AAC
                                        break;
                                    }
                            }
                            #endregion

                        }
                        else if (frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I ||
                            frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)
                        {
                            #region 图片编码
                            switch (frame.cCodecID)
                            {
                                case 78: //h.264
                                    frameHeader.CodecId = 0;
                                    break;
                                case 80: //h.265
                                    frameHeader.CodecId = 4;
                                    break;
                                default:
                                    frameHeader.CodecId = 0;
                                    break;
                            }
                            #endregion
                        }

                        // The header copies the frame number, the seconds and the sub-second
                        // timestamp unchanged, and nOverloadLen carries the payload length.
                        frameHeader.FrameNo = frame.uiFrameNo;
                        frameHeader.Sec = frame.uiSec;
                        frameHeader.uSec = frame.uiMSec;

                        frameHeader.nOverloadLen = frame.dwBufferLen;


                        if (frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
                        {
                            // Timestamps are rebuilt in milliseconds as uiSec*1000 + uiMSec/1000,
                            // so uiMSec is read as microseconds. The running show time grows by
                            // the gap since the last audio frame. Example: a last value of 10000
                            // and a frame with uiSec=10, uiMSec=40000 give 10040, which adds 40.
                            videoParam.m_audio_showtime +=
                                frame.uiSec * 1000 + frame.uiMSec / 1000
                                - videoParam.m_audio_last_showtime;

                            videoParam.m_audio_last_showtime =
                                frame.uiSec * 1000 + frame.uiMSec / 1000;
                            // Multiplying by 90 turns milliseconds into 90 kHz clock ticks, so a
                            // 40 ms gap adds 3600 ticks.
                            frameHeader.ShowTime = videoParam.m_audio_showtime * 90;
                        }
                        else
                        {
                            // Video keeps its own accumulator and last timestamp, so audio gaps
                            // and video gaps never mix.
                            videoParam.m_video_showtime += frame.uiSec * 1000 + frame.uiMSec / 1000
                                - videoParam.m_video_last_showtime;
                            videoParam.m_video_last_showtime = frame.uiSec * 1000 + frame.uiMSec / 1000;

                            frameHeader.ShowTime = videoParam.m_video_showtime * 90;
                        }



                        // Only payloads of 1 to 524288 bytes are handled. An empty or larger frame
                        // is logged as a parse failure and dropped.
                        if (frame.dwBufferLen <= 1024 * 512 && frame.dwBufferLen != 0)
                        {
                            try
                            {

                                // Each frame gets a fresh 512 KB array. CopyTo places the payload
                                // at offset 0, and dwBufLen, not the array length, tells the
                                // player how many bytes are real.
                                var pBuffer = new byte[1024 * 512];
                                frame.pBuffer.CopyTo(pBuffer, 0);
                                okFrameBuffer.cFrameBuffer.pBuffer = pBuffer;
                                okFrameBuffer.cFrameBuffer.dwBufLen = frame.dwBufferLen;
                                // Playback starts only on an I-frame. Until isGetVide is above
                                // zero, P frames and audio frames are logged and discarded, so the
                                // player's input begins with an I-frame.
                                if ((isGetVide == 0 && frame.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I) ||
                                    isGetVide > 0)
                                {
                                    // The channel selects the play port: 0 uses m_nPort and also
                                    // writes to cMemoryFile when one is set, and 1 to 3 use the
                                    // model's ports. Any other channel reaches no port but still
                                    // counts toward isGetVide.
                                    if (frame.uiChannel == 0)
                                    {
                                        // isStoping ends the whole thread with return, not just
                                        // this frame, so the rest of the queue is left unread.
                                        if (isStoping)
                                        {
                                            return;
                                        }
                                        bool ret = VideoPlay_InputData(nPort, okFrameBuffer.cFrameBuffer.pBuffer, okFrameBuffer.cFrameBuffer.dwBufLen);
                                        if (cMemoryFile != null)
                                        {
                                            cMemoryFile.WiterDate(okFrameBuffer.cFrameBuffer.pBuffer, okFrameBuffer.cFrameBuffer.dwBufLen);
                                        }
                                    }
                                    else if (frame.uiChannel == 1)
                                    {
                                        if (isStoping)
                                        {
                                            return;
                                        }
                                        bool ret = VideoPlay_InputData(model.m_PlayPort1, okFrameBuffer.cFrameBuffer.pBuffer, okFrameBuffer.cFrameBuffer.dwBufLen);
                                    }
                                    else if (frame.uiChannel == 2)
                                    {
                                        if (isStoping)
                                        {
                                            return;
                                        }
                                        bool ret = VideoPlay_InputData(model.m_PlayPort2, okFrameBuffer.cFrameBuffer.pBuffer, okFrameBuffer.cFrameBuffer.dwBufLen);
                                    }
                                    else if (frame.uiChannel == 3)
                                    {
                                        if (isStoping)
                                        {
                                            return;
                                        }

                                        bool ret = VideoPlay_InputData(model.m_PlayPort3, okFrameBuffer.cFrameBuffer.pBuffer, okFrameBuffer.cFrameBuffer.dwBufLen);
                                    }


                                    // The first accepted frame starts GetDeviceInfoHttp on a task
                                    // with the model. The counter is incremented right after, so
                                    // this runs only when isGetVide is zero.
                                    if (isGetVide == 0)
                                    {
                                        Logger.Info("播放第一帧+++++");
                                        CancellationToken token = new CancellationToken(false);
                                        Task.Factory.StartNew(GetDeviceInfoHttp, model, token);
                                    }

                                    // The counter climbs to 50000 and then drops back to 1000,
                                    // never to 0, so the I-frame gate and the device-info request
                                    // are not re-armed when it wraps. Example: at 50000, the next
                                    // accepted frame sets it to 1000.
                                    if (isGetVide < 50000)
                                    {
                                        isGetVide++;

                                    }
                                    else
                                    {
                                        isGetVide = 1000;
                                    }

                                }
                                else
                                {
                                    Logger.Info($"帧前帧:{frame.uiFrameNo}，类型：{frame.uiFrameType} isGetVide:{isGetVide}");
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex, "TaskInputData(object cConfig)");
                            }
                        }
                        else
                        {
                            Logger.Info("解析数据失败");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "TaskInputData(object cConfig)");
                    }
                    // nInputData is zeroed again after each handled frame, whether or not the
                    // frame was played.
                    nInputData = 0;
                }
                else
                {
                    nInputData++;
                    Thread.Sleep(5);
                }
            }
        }


        /// <summary>
        /// 关闭未关闭的P2P--- 临时的
        /// </summary>
        public void TempP2P_UserLogOutOneStream()
        {
            // This applies only when DevType is 2 and TempCloseVideo is not "1"; otherwise nothing
            // is stopped.
            if (DevType == 2 && TempCloseVideo != "1")
            {
                StopDispatcherTimer();

                P2P_UserLogOutOneStream(CurtagDeviceConfigV2);
            }

        }


        /// <summary>
        /// 打开临时关闭登录的P2P---- 临时的
        /// </summary>
        public void TempP2P_UserLoginOneStream()
        {
            if (DevType == 2 && TempCloseVideo != "1")
            {

                var tagDeviceProbeConfigV2Ex = CurtagDeviceConfigV2;
                // Streams are opened for channel indexes below both m_bytDevChan and nMore.
                // Example: 4 channels and an nMore of 2 open channels 0 and 1. A nonzero result
                // from OpenStreamS is ignored and the loop goes on.
                for (int i = 0; i < tagDeviceProbeConfigV2Ex.m_bytDevChan && i < nMore; i++)
                {
                    int ret = OpenStreamS(tagDeviceProbeConfigV2Ex, i);
                    if (ret != 0)
                    {
                    }
                }

                // The timer is restarted only after every stream has been requested, and
                // isStopTimer is cleared first.
                isStopTimer = false;
                ReDispatcherTimer();

            }

        }

        private void GetDevListP2P()
        {
            // isGet4GList keeps a second GetDevOpen task from being queued while one is pending.
            // GetDevOpen clears the flag when it finishes or returns early.
            if (!isGet4GList)
            {
                isGet4GList = true;
                Task.Factory.StartNew(GetDevOpen);

            }


        }


        private void GetDevOpen()
        {
            // islockObj1 is set once a candidate is taken during a scan and is cleared after the
            // pass. A call that overlaps it skips straight to clearing isGet4GList.
            if (!islockObj1)
            {
                try
                {
                    GetDevice4GList(false);
                    // In automatic test mode the device list is refreshed, but no device is opened
                    // in this pass.
                    if (IsAutomaticTest)
                    {

                        isGet4GList = false;

                        return;
                    }
                    // Once the last closed device has been counted more than 18 times, its
                    // isTestRePassFactory flag is dropped and the count reset, which ends retest
                    // detection for that device.
                    if (CurtagDeviceConfigV2last != null && CurtagDeviceConfigV2last.isTestRePassFactory)
                    {
                        if (isTestRePassFactoryN > 18 ||
                            (isTestRePassFactoryN > 12 && IsAutomaticTest))
                        {
                            CurtagDeviceConfigV2last.isTestRePassFactory = false;

                            Logger.Info($"收到最后测试设备{isTestRePassFactoryN}次，停止最后测试设备检测");
                            isTestRePassFactoryN = 0;
                        }
                    }

                    // Nothing is opened while the current device is logged in. The scan below runs
                    // only when there is no current device or that device has logged out.
                    if (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.isrLogin)
                    {
                    }
                    else
                    {
                        if (TagDeviceProbeConfigV2S != null && TagDeviceProbeConfigV2S.Count > 0)
                        {
                            // isOpening is shared with OpengDeviceP2P, so an automatic scan does
                            // not start while a manual open is in progress. The finally block
                            // clears it even after an exception.
                            if (isOpening == false)
                            {
                                try
                                {
                                    isOpening = true;
                                    List<tagDeviceProbeConfigV2Ex> failedDevices = new List<tagDeviceProbeConfigV2Ex>();

                                    if (CurtagDeviceConfigV2 == null
                                        || (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.isrLogin == false))
                                    {
                                        for (int i = 0; i < TagDeviceProbeConfigV2S.Count; i++)
                                        {
                                            var candidate = TagDeviceProbeConfigV2S[i];

                                            // A null entry stops the whole scan; a device type
                                            // that is not needed is skipped.
                                            if (candidate == null)
                                            {
                                                break;
                                            }

                                            bool isneed = isNeedDeviceType(candidate);
                                            if (!isneed)
                                            {
                                                continue;
                                            }

                                            // When more than one device is listed, the device that
                                            // was last logged out is skipped so another one is
                                            // tried. A lone device may be reopened.
                                            if (TagDeviceProbeConfigV2S.Count > 1 &&
                                                CurtagDeviceConfigV2last != null
                                                && candidate.m_bytP2PUUID == CurtagDeviceConfigV2last.m_bytP2PUUID)
                                            {
                                                continue;
                                            }


                                            // Returning to the home view stops the scan and clears
                                            // the scan guard and the retest count.
                                            if (isHome)
                                            {
                                                islockObj1 = false;
                                                isTestRePassFactoryN = 0;
                                                break;
                                            }

                                            if (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.isTestRePassFactory
                                                && candidate.m_bytP2PUUID == CurtagDeviceConfigV2.m_bytP2PUUID)
                                            {//最后一次测试设备，已经打开继续测试
                                                continue;
                                            }


                                            // From here the pass counts as busy. islockObj1 is
                                            // cleared after the pass, at the end of the outer try.
                                            islockObj1 = true;

                                            if (IsAutomaticTest)
                                            {//自动测试  测试设备绑定，不登出
                                                break;
                                            }
                                            //测试P2P
                                            ResetTestDevice(candidate);

                                            // isUserLoginOne is set before the login attempt and
                                            // is not cleared in this method. A scan therefore
                                            // makes at most one login attempt, and later scans
                                            // make none until P2P_UserStop clears the flag.
                                            if (!isUserLoginOne)
                                            { //重入部份功能


                                                isUserLoginOne = true;

                                                if (IsAutomaticTest)
                                                {//自动测试  测试设备绑定，不登出
                                                    break;
                                                }
                                                // A candidate that already holds a user handle ends
                                                // the scan without another login.
                                                if (candidate.hUser != new IntPtr(-1))
                                                {
                                                    break;
                                                }
                                                var loginResult = P2P_UserLoginOne(candidate, IntPtrs);
                                                isTestRePassFactoryN = 0;
                                                // Success ends the scan. An online-check timeout
                                                // keeps the device for a later pass, and any other
                                                // error marks the device for removal from the list.
                                                if (loginResult == 0)
                                                {
                                                    break;
                                                }
                                                else if (loginResult != (int)tageZWP2P_ERR_CODE.eZWP2P_ERR_FAILED_ONLINE_CHECK_TIMEOUT)
                                                {
                                                    failedDevices.Add(candidate);
                                                }

                                               

                                            }
                                        }
                                        // Removal runs under lockObj and walks both lists
                                        // backwards, so removing an entry does not shift indexes
                                        // still to be visited. Every entry that shares a failed
                                        // device's UUID is removed, duplicates included.
                                        if (failedDevices.Count > 0)
                                        {
                                            lock (lockObj)
                                            {
                                                for (int i = failedDevices.Count - 1; i >= 0; i--)
                                                {
                                                    for (int j = TagDeviceProbeConfigV2S.Count - 1; j >= 0; j--)
                                                    {
                                                        if (TagDeviceProbeConfigV2S[j].m_bytP2PUUID == failedDevices[i].m_bytP2PUUID)
                                                        {
                                                            TagDeviceProbeConfigV2S.Remove(TagDeviceProbeConfigV2S[j]);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex, "GetDevOpening");
                                }
                                finally
                                {
                                    isOpening = false;
                                }
                            }
                        }
                    }

                    if (TagDeviceProbeConfigV2S != null && TagDeviceProbeConfigV2S.Count > 0)
                    {
                        // While devices are listed, isGet4GList stays set through this 1.5 s
                        // sleep, so GetDevListP2P cannot queue the next pass until the sleep ends.
                        Thread.Sleep(1500);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "GetDevOpen");
                }
                // The scan guard is released after the pass, including when an exception was
                // caught above.
                islockObj1 = false;
            }

            isGet4GList = false;
        }

        /// <summary>
        /// 打开视频播放
        /// </summary>
        private void OpengDeviceP2P(bool isChange = false)
        {
            // The method runs only when no scan or other open holds isOpening, so a manual open
            // during a scan does nothing.
            if (!isOpening)
            {
                try
                {
                    isOpening = true;
                    // The current device's video is unloaded, and the panel background callback is
                    // invoked with nulls, before another device is chosen.
                    if (CurtagDeviceConfigV2 != null)
                    { //卸载视频
                        DelTagDeviceProbeLogingV2SP2P(CurtagDeviceConfigV2);
                        setPenlBGDelegate?.Invoke(null, null);
                    }

                    tagDeviceProbeConfigV2Ex tag = null;

                    bool isAdd = false;

                   

                    // Without isChange, the first listed device whose MAC is not in
                    // TestPassDeviceProbeConfigV2S is chosen. If every device has passed, the
                    // first device is used.
                    if (!isChange)
                    {
                        lock (lockObj)
                        {
                            if (TagDeviceProbeConfigV2S == null)
                            {
                                TagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex> { };
                            }

                            foreach (tagDeviceProbeConfigV2Ex device in TagDeviceProbeConfigV2S)
                            {
                                var isPassed = false;
                                // MACs are compared as UTF-8 text with NUL characters removed and
                                // whitespace trimmed, so byte arrays padded with zeros still
                                // match.
                                var mac =
                                     System.Text.Encoding.UTF8.GetString(device.m_bytDevMac).Replace("\0", "").Trim();
                                if (TestPassDeviceProbeConfigV2S != null)
                                {

                                    foreach (var passedDevice in TestPassDeviceProbeConfigV2S)
                                    {
                                        var passedMac = System.Text.Encoding.UTF8.GetString(passedDevice.m_bytDevMac).Replace("\0", "").Trim();

                                        if (passedMac == mac)
                                        {
                                            isPassed = true; break;
                                        }

                                    }

                                }
                                if (!isPassed)
                                {
                                    tag = device; break;
                                }


                            }

                        }
                        if (tag == null && TagDeviceProbeConfigV2S.Count > 0)
                        {
                            tag = TagDeviceProbeConfigV2S[0];
                            isAdd = true;
                        }

                    }
                    else
                    {
                        // With isChange, OpengDeviceIndex moves round-robin. Example with three
                        // devices: index 0 moves to 1, and index 2 wraps to 0.
                        if (tag == null && TagDeviceProbeConfigV2S.Count > 0)
                        {
                            if (OpengDeviceIndex + 1 < TagDeviceProbeConfigV2S.Count)
                            {
                                OpengDeviceIndex++;
                                tag = TagDeviceProbeConfigV2S[OpengDeviceIndex];
                                isAdd = true;
                            }
                            else
                            {
                                OpengDeviceIndex = 0;
                                tag = TagDeviceProbeConfigV2S[OpengDeviceIndex];
                                isAdd = true;
                            }
                        }
                    }


                    // An empty list leaves tag null, and the method returns with isOpening
                    // cleared.
                    if (tag == null)
                    {
                        isOpening = false;
                        return;

                    }
                    // tag is passed here to ResetTestDevice, while the login below acts on
                    // CurtagDeviceConfigV2.
                    ResetTestDevice(tag);
                    //P2P
                    if (CurtagDeviceConfigV2 != null)
                    {
                        setPenlBGDelegate?.Invoke(null, null);
                        // Returning to the home view ends the open before any login.
                        if (Locator.Main.isHome)
                        {
                            isOpening = false;
                            return;
                        }


                        int loginResult = -1;

                        // The login happens only if no earlier login has set isUserLoginOne.
                        // Otherwise the method only resets the device and ends.
                        if (!isUserLoginOne)
                        { //重入部份功能

                            Logger.Info($"手动打开视频2---1");
                            isUserLoginOne = true;

                            loginResult = P2P_UserLoginOne(CurtagDeviceConfigV2, IntPtrs);

                            // On failure the same message is sent in every case. Errors other than
                            // an online-check timeout also clear isTest and remove the device from
                            // both the logging list and the probe list. A timeout leaves the
                            // device in place.
                            if (loginResult != 0)
                            {
                                if (loginResult != (int)tageZWP2P_ERR_CODE.eZWP2P_ERR_FAILED_ONLINE_CHECK_TIMEOUT)
                                {
                                    if (CurtagDeviceConfigV2 != null)
                                    {
                                        CurtagDeviceConfigV2.isTest = false;
                                        TagDeviceProbeLogingV2S.Remove(CurtagDeviceConfigV2);
                                        DelDeviceProbeList(CurtagDeviceConfigV2);
                                    }

                              
                                    

                                }
                                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_86")}", MessageType3.Pass);
                            }
                            else if (loginResult == 0)
                            {

                                // A successful login runs Get_DevTest with a test item whose NO is
                                // all zero digits.
                                TestitemModel cModel = new TestitemModel
                                {
                                    NO = "00000000"
                                };
                                Get_DevTest(CurtagDeviceConfigV2, cModel);

                                SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_87")}", MessageType3.Pass);
                            }

                        }
                    }
                    else
                    {
                        SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Test_88")}", MessageType3.Pass);
                        Logger.Info("CurtagDeviceConfigV2 == null");
                    }

                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // isOpening is cleared in finally on every path, including after a swallowed
                    // exception.
                    isOpening = false;
                }
            }
        }


        #endregion



        #endregion
    }


}
