/*
 * Drives the peer-to-peer live view for one device config: it fills the config from a device-info
 * query, connects a channel's real-time stream, binds it to a local decode port and display
 * window, and later tears it all down. OpenStreamS connects a stream and calls PlaynOne to lock
 * and open a decode port; on success the port and stream handle are stored in the numbered slots
 * of the config. Teardown runs the other way: streams are disconnected, StopnOne releases decode
 * ports in order 3, 2, 1, main, and the user is logged out. Per-device state lives on the
 * tagDeviceProbeConfigV2Ex object, with -1 marking an empty handle or port.
 */
using GalaSoft.MvvmLight;
using System;
using System.Threading;
using ToolCore;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// 视频更多功能ViewModel
    /// </summary>
    public partial class MoreViewModel : ViewModelBase
    {
        /// <summary>
        /// Accepts object; any argument that is not a tagDeviceProbeConfigV2Ex, null included,
        /// makes the method return with nothing changed. Otherwise it queries the device and writes
        /// the answer onto that same config object, so the caller sees the results through its own
        /// reference.
        /// </summary>
        private void GetDeviceInfoHttp(object cConfig)
        {
            var tagDeviceProbeConfigV2Ex = cConfig as tagDeviceProbeConfigV2Ex;
            if (tagDeviceProbeConfigV2Ex == null)
            {
                return;
            }
            DeviceInfoHttp infoHttp = null;
            // Only DevType 2 and 0 issue a query; any other value leaves infoHttp null and the
            // config untouched. Case 2 uses the P2P query and also sets m_cAuthState to 1, even
            // when that query returns null.
            switch (Locator.Main.DevType)
            {
                case 2:
                    infoHttp = TestItemHTTPHeler.Instance.GetDeviceInfoP2P(tagDeviceProbeConfigV2Ex);
                    tagDeviceProbeConfigV2Ex.m_cAuthState = 1;
                    break;
                case 0:
                    infoHttp = TestItemHTTPHeler.Instance.GetDeviceInfo(tagDeviceProbeConfigV2Ex);
                    break;
            }
            // A null answer changes no field, so values from an earlier probe stay in place.
            if (infoHttp != null)
            {
                tagDeviceProbeConfigV2Ex.m_szSerialNum = infoHttp.SerialNum;
                tagDeviceProbeConfigV2Ex.m_szTypeName = infoHttp.DeviceTypeName;
                tagDeviceProbeConfigV2Ex.m_cDeviceName = infoHttp.DeviceName;
                tagDeviceProbeConfigV2Ex.m_szHardwareVersion = infoHttp.HardWareVersion;
                tagDeviceProbeConfigV2Ex.m_szSoftwareVersion = infoHttp.SoftWareVersion;
                tagDeviceProbeConfigV2Ex.m_szChipID = infoHttp.ChipID;
                byte channelCount;
                // If VideoInputChannels is not a number from 0 to 255, TryParse leaves channelCount at 0,
                // so the channel count becomes 0.
                byte.TryParse(infoHttp.VideoInputChannels, out channelCount);
                tagDeviceProbeConfigV2Ex.m_bytDevChan = channelCount;
                // CustomVersion is copied only when IsCustom is exactly the string "1"; otherwise
                // m_bytDeviceVersion keeps its previous value.
                if (infoHttp.IsCustom == "1")
                {
                    tagDeviceProbeConfigV2Ex.m_bytDeviceVersion = infoHttp.CustomVersion;
                }
                // The int result is cast to uint, so in the default unchecked context a negative
                // board type wraps, e.g. -1 becomes 4294967295. If the conversion throws, the
                // exception leaves the method and the fields assigned below keep their old values.
                tagDeviceProbeConfigV2Ex.m_bytDevType = (uint)Convert.ToInt32(infoHttp.BoardType);
                tagDeviceProbeConfigV2Ex.BoardType = infoHttp.BoardID;

                // Capability flags and the channel limit are copied as they stand, with no
                // conversion.
                tagDeviceProbeConfigV2Ex.Push = infoHttp.Push;
                tagDeviceProbeConfigV2Ex.P6SMessageV2_Support = infoHttp.P6SMessageV2_Support;
                tagDeviceProbeConfigV2Ex.P6SOperations_Support = infoHttp.P6SOperations_Support;
                tagDeviceProbeConfigV2Ex.INTCloudStorage_Support = infoHttp.INTCloudStorage_Support;
                tagDeviceProbeConfigV2Ex.CloudStorage_Support = infoHttp.CloudStorage_Support;
                tagDeviceProbeConfigV2Ex.DeviceShared = infoHttp.DeviceShared;
                tagDeviceProbeConfigV2Ex.AlgorithmWarehouse = infoHttp.AlgorithmWarehouse;
                tagDeviceProbeConfigV2Ex.MaxChannel = infoHttp.MaxChannel;
            }
        }
        /// <summary>
        /// 创建一个解码通道
        /// </summary>
        /// <param name="Port">端口号</param>
        /// <param name="PlayPtr">显示窗口</param>
        /// <returns>是否成功</returns>
        private bool PlaynOne(int Port, IntPtr PlayPtr, out int PlayPort
            , tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // PlayPort stays -1 only if port locking fails; once locking succeeds it is set to the
            // locked port before the later steps, so after a later failure it holds a port that
            // has already been unlocked. Callers should go by the return value, not by PlayPort.
            PlayPort = -1;
            var nPort = Port; 
            // nPort is passed by ref, so the locked port can replace the requested Port; every
            // later call uses nPort, not Port.
            var isPlay = Locator.Main.VideoPlay_LockNewPort(ref nPort);
            if (isPlay)
            {
                isPlay = Locator.Main.VideoPlay_SetStreamOpenMode(nPort, 0);
                PlayPort = nPort;
                if(isPlay)
                {
                    var nLen = GlobalMembersVideoPlay.VideoPlay_GetFileHeadLength();
                    Locator.Main.GetFileHeader(out byte[] pBuffer, out uint nLenOut);

                    // The decode size never goes below 720x576: each dimension takes the device
                    // resolution only when it is larger. For 640x480 the result is 720x576, for
                    // 1920x1080 it is 1920x1080, and for 1920x480 it is 1920x576.
                    var Width = 720;
                    var Height = 576;

                    if(tagDeviceProbeConfigV2Ex.uiResolutionWidth>Width) Width= tagDeviceProbeConfigV2Ex.uiResolutionWidth;
                    if (tagDeviceProbeConfigV2Ex.uiResolutionHeight > Height) Height = tagDeviceProbeConfigV2Ex.uiResolutionHeight;

                    // The stream buffer is 50 * 1024 = 51200 bytes. The header passed here is
                    // whatever GetFileHeader returned.
                    isPlay = Locator.Main.VideoPlay_OpenStream(nPort, pBuffer, nLenOut, 50 * 1024, Width, Height);
                    if (isPlay)
                    {
                        isPlay = Locator.Main.VideoPlay_Play(nPort, PlayPtr);
                        // A failed Play undoes the earlier steps in the order Stop, CloseStream,
                        // UnlockPort, so the locked port is released before returning false.
                        if (!isPlay)
                        { 
                            Locator.Main.VideoPlay_Stop(nPort);
                            Locator.Main.VideoPlay_CloseStream(nPort);
                            Locator.Main.VideoPlay_UnlockPort(nPort);
                            Logger.Info(string.Format("创建PlayPort,{0}VideoPlay_Play ；nPort： {1}失败", PlayPort, nPort));
                        }
                    }
                    else
                    {
                        // The same three-step undo runs here as for a failed Play.
                        Locator.Main.VideoPlay_Stop(nPort);
                        Locator.Main.VideoPlay_CloseStream(nPort);
                        Locator.Main.VideoPlay_UnlockPort(nPort);
                        Logger.Info(string.Format("创建PlayPort,{0}VideoPlay_OpenStream ；nPort： {1}失败", PlayPort, nPort));
                    }
                }
                else
                {
                    // When setting the open mode fails, only the lock has been taken, so unlocking
                    // is the only undo needed.
                    Locator.Main.VideoPlay_UnlockPort(nPort);
                    Logger.Info(string.Format("创建PlayPort,{0}VideoPlay_SetStreamOpenMode ；nPort： {1}失败", PlayPort, nPort));
                }
            }
            else
            {
                Locator.Main.VideoPlay_UnlockPort(nPort);
                Logger.Info(string.Format("创建PlayPort,{0}VideoPlay_LockNewPort；nPort： {1}失败", PlayPort, nPort));
            }

            // isPlay holds the result of the last step that ran, so true means every step from
            // locking through Play succeeded.
            return isPlay;
        }

        /// <summary>
        /// 打开单一流
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Ex"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        private int OpenStreamS(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex,int Index,int port)
        {

            // Passed as the context argument when the media callback is registered below.
            uint uiContext = 1;
            var status = -1;
            // -1 marks no stream; the connect call can overwrite it through ref, and the handle is
            // used only if it ends non-negative and status is 0.
            IntPtr streamHandle = new IntPtr(-1);
            tagZWP2P_REALSTREAM_PARA tagZWP2P_REALSTREAM_PARA = new tagZWP2P_REALSTREAM_PARA();
            tagZWP2P_REALSTREAM_PARA.dwChannel = (uint)Index;
            // The default quality level is eZWP2P_QUALITY_SUPER. It is switched to eZWP2P_QUALITY_MAX
            // when Quality is set.
            tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.eZWP2P_QUALITY_SUPER;

            if (Locator.Main.Quality)
                tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.eZWP2P_QUALITY_MAX;
            status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref streamHandle, tagDeviceProbeConfigV2Ex.hUser, tagZWP2P_REALSTREAM_PARA);
            // A status of 203 is retried up to two more times, each after 200 ms, so a stream can
            // take three connect attempts and about 400 ms of waiting; any other failing status is
            // not retried.
            if (status == 203)
            {
                Logger.Info("多路-ZWP2PVNClient_RealStreamConnect-超时重新申请");
                Thread.Sleep(200);
                status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref streamHandle, tagDeviceProbeConfigV2Ex.hUser, tagZWP2P_REALSTREAM_PARA);
            }
            if (status == 203)
            {
                Logger.Info("多路-ZWP2PVNClient_RealStreamConnect-超时第2次重新申请");
                Thread.Sleep(200);
                status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref streamHandle, tagDeviceProbeConfigV2Ex.hUser, tagZWP2P_REALSTREAM_PARA);
            }
            if ((int)streamHandle >= 0 && status == 0)
            {
                // The display window comes from IntPtrs[port + Index], so IntPtrs must hold at least
                // port + 3 + 1 entries when channel 3 is opened.
                var isPlaying = PlaynOne(port, IntPtrs[port + Index], out int SPort
                    , tagDeviceProbeConfigV2Ex);
             
                Thread.Sleep(2);
                if (isPlaying)
                {
                    try
                    {
                        // Only Index 1, 2 and 3 record the decode port and stream handle on the
                        // config; for any other Index, media is still started but the handle is
                        // not kept for a later disconnect.
                        switch (Index)
                        {
                            case 1:
                                tagDeviceProbeConfigV2Ex.m_PlayPort1 = SPort;
                                tagDeviceProbeConfigV2Ex.hStream1 = streamHandle;
                                break;
                            case 2:
                                tagDeviceProbeConfigV2Ex.m_PlayPort2 = SPort;
                                tagDeviceProbeConfigV2Ex.hStream2 = streamHandle;
                                break;
                            case 3:
                                tagDeviceProbeConfigV2Ex.m_PlayPort3 = SPort;
                                tagDeviceProbeConfigV2Ex.hStream3 = streamHandle;
                                break;
                        }

                        // Only the START result decides success; the registration result is
                        // overwritten by the next line before anything checks it.
                        status = GlobalMembersZWP2PVNClient.ZWP2PVNClient_StreamMediaCB(streamHandle, tagDeviceProbeConfigV2Ex.zWP2P_CB_STREAMMEDIA, uiContext);
                        status = Locator.Main.ZWP2PVNClient_StreamMediaControl(streamHandle, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_START);
                        // Keeps the callback delegate reachable up to this point so native code
                        // cannot call into a collected delegate; after that, the field on the
                        // config keeps it alive for as long as the config is reachable.
                        GC.KeepAlive(tagDeviceProbeConfigV2Ex.zWP2P_CB_STREAMMEDIA);
                        // When START fails the stream is disconnected, but the decode port and
                        // stream handle already stored on the config are left in place.
                        if (status != 0)
                        {
                            Locator.Main.ZWP2PVNClient_RealStreamDisconnect(streamHandle);
                            SendLog(string.Format("{0}，ZWP2PVNClient_StreamMediaControl 失败", Index), MessageType3.MsgRed);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Here status holds whatever the last finished call set; if the exception
                        // came before StreamMediaCB returned, status is still 0 and no disconnect
                        // happens.
                        if (status != 0)
                        {
                            Locator.Main.ZWP2PVNClient_RealStreamDisconnect(streamHandle);
                        }
                        Logger.Error(ex, "P2P_UserLoginOne--3次");
                    }
                }
                else
                {
                    // status is 0 whenever this branch is reached, since the outer check required it,
                    // so the connected stream is disconnected here.
                    if (status == 0)
                    {
                        Locator.Main.ZWP2PVNClient_RealStreamDisconnect(streamHandle);
                        status = 0;
                    }
                    SendLog(string.Format("{0}{1}",Index, LangHelper.GetResource("ToolViewModels_Main_MG_Channel_2")), MessageType3.MsgRed);
                }
            }
            else
            {
                SendLog( string.Format("{0}{1}", Index, LangHelper.GetResource("ToolViewModels_Main_MG_Channel_2")), MessageType3.MsgRed);
                Logger.Info(string.Format("P2P_UserLoginOne-ZWP2PVNClient_RealStreamConnect-Status：{0}", status));
                // Connect failures return 0, the same value as a successful START, so this outcome
                // shows only in the log messages and in which handles were stored.
                status = 0;
            }

            // On the success path this is the START result; after a connect or play failure it is
            // 0.
            return status;
        }

        /// <summary>
        /// 关闭一个解码通道
        /// </summary>
        /// <returns>是否成功</returns>
        private bool StopnOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // released reflects only the last port released; ports below 0 are skipped, so with no
            // open port the result is false.
            bool released = false;
            if (tagDeviceProbeConfigV2Ex != null)
            {
                // isStoping is raised for the whole release and lowered at the end; there is no
                // finally, so an exception from a port call leaves it true.
                isStoping = true;
                // Ports are released in order 3, 2, 1, then the main port; the port fields
                // themselves are not reset here, the logout methods do that afterwards.
                if (tagDeviceProbeConfigV2Ex.m_PlayPort3 >= 0)
                {
                    released = StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort3);
                }
                if (tagDeviceProbeConfigV2Ex.m_PlayPort2 >= 0)
                {
                    released = StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort2);
                }
                if (tagDeviceProbeConfigV2Ex.m_PlayPort1 >= 0)
                {
                    released = StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort1);
                }
                if (tagDeviceProbeConfigV2Ex.m_PlayPort >= 0)
                {
                    released = StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort);
                }
                // Runs whenever the config is non-null, even if no port was open.
                closeMemoryFileFile();
                isStoping = false;
            }
            return released;
        }
    
        /// <summary>
        /// Closes the stream, then stops playback, then unlocks; CloseStream and Stop each get one
        /// retry on failure, and only the UnlockPort result is returned, so earlier failures do not
        /// show in it.
        /// </summary>
        private bool StopnOne(int nPort)
        {
          
            bool ok = Locator.Main.VideoPlay_CloseStream(nPort);
            if (!ok)
            {
                ok = Locator.Main.VideoPlay_CloseStream(nPort);
            }
            ok = Locator.Main.VideoPlay_Stop(nPort);
            if (!ok)
            {
                ok = Locator.Main.VideoPlay_Stop(nPort);
            }
            ok = Locator.Main.VideoPlay_UnlockPort(nPort);

          
            return ok;
        }
        /// <summary>
        /// 断开通道视频流
        /// </summary>
        private void P2P_UserLogOutOneStream(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            var Status = -1;
            // Each stage sits in its own try with an empty catch, so a failing audio close does
            // not prevent the disconnects, and a failing disconnect does not prevent the final
            // STOP call. Decode ports and the user login are not touched by this method.
            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_CloseAudio(tagDeviceProbeConfigV2Ex.hStream);
                    
                }
            }
            catch
            {
            }
            try
            {
                // Streams are disconnected 3, 2, 1, then main, and each handle is reset to -1
                // straight after, so a second call skips them. An exception inside this block
                // skips the remaining streams and leaves their handles set.
                if (tagDeviceProbeConfigV2Ex.hStream3 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
                    tagDeviceProbeConfigV2Ex.hStream3 = new IntPtr(-1);
                }
                if (tagDeviceProbeConfigV2Ex.hStream2 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
                    tagDeviceProbeConfigV2Ex.hStream2 = new IntPtr(-1);
                }
                if (tagDeviceProbeConfigV2Ex.hStream1 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
                    tagDeviceProbeConfigV2Ex.hStream1 = new IntPtr(-1);
                }
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
                    tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                }
            }
            catch
            {
            }
            try
            {
                Status = Locator.Main.ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
            }
            catch
            {
            }
           
        }
        /// <summary>
        /// 多路-注销用户
        /// </summary>
        /// <returns></returns>
        private int P2P_UserLogOutOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // When nInputData exceeds 300 the shorter path runs instead, which skips the audio
            // close, stream disconnects and STOP command and only releases ports and logs out; for
            // example 301 takes that path and 300 does not.
            if (this.nInputData > 300)
            {
                return P2P_UserLogOutOne2(tagDeviceProbeConfigV2Ex);
            }

            // Both paths return -1 for a null config.
            int Status = -1;
            if (tagDeviceProbeConfigV2Ex == null)
            {
                return Status;
            }

            // isrLogin is cleared first, before any handle is released.
            tagDeviceProbeConfigV2Ex.isrLogin = false;
            try
            {
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_CloseAudio(tagDeviceProbeConfigV2Ex.hStream);
                     
                }

            }
            catch
            {
            }
            try
            {
                // Unlike P2P_UserLogOutOneStream, handles are not reset as each stream is
                // disconnected; the finally block below resets them all together.
                if (tagDeviceProbeConfigV2Ex.hStream3 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
                }
                if (tagDeviceProbeConfigV2Ex.hStream2 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
                }
                if (tagDeviceProbeConfigV2Ex.hStream1 != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
                }
                if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
                     
                    Locator.Main.ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
                }
            }
            catch
            {
            }

            try
            {
                Status = Locator.Main.ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
            }
            catch
            {
            }
            // StopnOne is outside any try, so an exception from it skips the logout and the reset
            // in the finally block.
            StopnOne(tagDeviceProbeConfigV2Ex);
             
            try
            {
                // The returned Status is the logout result when hUser is set; otherwise it is
                // whatever the last earlier call that finished assigned, or -1 if none did.
                if (tagDeviceProbeConfigV2Ex.hUser != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_UserLogout(tagDeviceProbeConfigV2Ex.hUser);
                     
                }
            }
            catch
            {
            }
            finally
            {
                // finally runs even when logout throws, so once this point is reached the config
                // ends with every stream handle, every decode port and the user handle set to -1.
                tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream1 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream2 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream3 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.m_PlayPort = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort1 = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort2 = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort3 = -1;
                tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
            }
             
            return Status;
        }
        /// <summary>
        /// Short logout: clears isrLogin, releases decode ports, logs out the user, then resets all
        /// handles and ports to -1; stream handles are reset here without being disconnected.
        /// Returns the logout result, or -1 when hUser is already -1 or the logout throws.
        /// </summary>
        private int P2P_UserLogOutOne2(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            int Status = -1;

            if (tagDeviceProbeConfigV2Ex == null)
            {
                return Status;
            }
            tagDeviceProbeConfigV2Ex.isrLogin = false;
            StopnOne(tagDeviceProbeConfigV2Ex);

            try
            {
                if (tagDeviceProbeConfigV2Ex.hUser != new IntPtr(-1))
                {
                    Status = Locator.Main.ZWP2PVNClient_UserLogout(tagDeviceProbeConfigV2Ex.hUser);
                     
                }
            }
            catch
            {
            }
            finally
            {
                tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream1 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream2 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hStream3 = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.m_PlayPort = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort1 = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort2 = -1;
                tagDeviceProbeConfigV2Ex.m_PlayPort3 = -1;
                tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
            }

             
            return Status;
        }
    }
}
