using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using ToolControls;
using ToolCore;
using ToolModels;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    /// <summary>
    /// Log queue, probe and online timers, batch login and logout, the re-addressing list, upgrade
    /// state and the dialogs of the batch test.
    /// </summary>
    public partial class MoreViewModel : ViewModelBase
    {
        #region 日志
        /// <summary>
        /// Queues one log line; callers on any thread return at once. The lines reach TextLog in
        /// the order they were queued.
        /// </summary>
        private void SendLog(string logs, int Ntype)
        {
            lock (_sLockLog)
            {
                m_CLogInfo.Enqueue(new CLogInfo { logs = logs, Ntype = Ntype });
            }
            OpenTasklog();
        }

        /// <summary>
        /// Starts the task that moves the queued lines into TextLog, one every 65 ms as
        /// MainViewModel's SendLog paces them, unless it is running. The task ends when the queue
        /// is empty; the flag is cleared under the same lock as the queue, so no line is left
        /// behind.
        /// </summary>
        public void OpenTasklog()
        {
            lock (_sLockLog)
            {
                if (isLogSend)
                {
                    return;
                }
                isLogSend = true;
            }
            taskLogSend = Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    CLogInfo cLogInfo;
                    lock (_sLockLog)
                    {
                        if (m_CLogInfo.Count == 0)
                        {
                            isLogSend = false;
                            return;
                        }
                        cLogInfo = m_CLogInfo.Dequeue();
                    }
                    try
                    {
                        // A line equal to the last one gets a trailing space, as in MainViewModel.
                        string logs = cLogInfo.logs;
                        if (TextLog != null && string.Equals(TextLog.TextLogs, logs))
                        {
                            logs = logs + " ";
                        }
                        TextLog = new TextLog { TextLogs = logs, NType = cLogInfo.Ntype };
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "OpenTasklog");
                    }
                    Thread.Sleep(65);
                }
            });
        }
        #endregion

        #region 探测定时器
        /// <summary>
        /// A short burst of probe refreshes after the list was cleared; when it ends, probe
        /// results are taken again (isConfigDeving).
        /// </summary>
        public void SDeviceProbeTimerReset()
        {
            isConfigDeving = false;
            if (DeviceProbeTimer == null)
            {
                DeviceProbeTimer = new System.Timers.Timer();
                DeviceProbeTimer.Elapsed += OnDeviceProbeTimerEvent;
                DeviceProbeTimer.Interval = 100;
                DeviceProbeTimer.AutoReset = true;
                DeviceProbeTimer.Start();
                isProbe = true;
            }
            else
            {
                Thread.Sleep(100);
                isProbe = true;
                DeviceProbeTimer.Stop();
                DeviceProbeTimer.Interval = 100;
                DeviceProbeTimer.Start();
            }
        }

        private void OnDeviceProbeTimerEvent(object sender, ElapsedEventArgs e)
        {
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Interval = 1000;
            if (isProbe)
            {
                DeviceProbeStartV2();
                // nTimes is counted in DeviceProbeStartV2; after two refreshes the burst ends.
                if (nTimes > 1)
                {
                    StopSDeviceProbeTimer();
                    nTimes = 0;
                    isConfigDeving = true;
                }
            }
        }

        public void StopSDeviceProbeTimer()
        {
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Stop();
            isOPenTimer = false;
        }

        /// <summary>
        /// The steady probe tick: starts LAN probing on the first tick (again after a failed
        /// start), refreshes it on later ones, and merges the probed devices into the display list
        /// (MergeProbedDevices) on the UI thread.
        /// </summary>
        private void OnDeviceProbeTimerEvent0(object sender, ElapsedEventArgs e)
        {
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;
            tagDeviceProbePara.m_wEndPort = 5555;
            SetDeviceProbeTimer0Interval(1000);
            if (!isDeviceProbeStart)
            {
                try
                {
                    // Marked started before the native call, so an overlapping tick does not start
                    // a second probe; a failed start clears it and the next tick tries again.
                    isDeviceProbeStart = true;
                    cB_DeviceProbeV2 = new GlobalMembersVideoNetClient_Common.CB_DeviceProbeV2(CB_DeviceProbeV2Fun);
                    isDeviceProbeStart = GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbePara, cB_DeviceProbeV2) == 0;
                }
                catch (Exception ex)
                {
                    isDeviceProbeStart = false;
                    Logger.Error(ex, "OnDeviceProbeTimerEvent0");
                }
            }
            else
            {
                GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);
            }
            try
            {
                Application.Current.Dispatcher.Invoke(new Action(MergeProbedDevices));
            }
            catch (Exception ex)
            {
                // A probe callback that changed the list during the merge; the next tick merges again.
                Logger.Error(ex, "OnDeviceProbeTimerEvent0 dp");
            }
        }

        public void ClearTagDeviceProbeConfigV2S()
        {
            lock (lockObj)
            {
                try
                {
                    TagDeviceProbeConfigV2S.Clear();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "ClearTagDeviceProbeConfigV2S");
                }
            }
        }

        /// <summary>
        /// Drops one device from the probed list, so it is listed again only when probing finds
        /// it anew (after its factory reset).
        /// </summary>
        private void ClearTagDeviceProbeConfigV2SOne(tagDeviceProbeConfigV2Ex tagDevice)
        {
            lock (lockObj)
            {
                try
                {
                    TagDeviceProbeConfigV2S.Remove(tagDevice);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "ClearTagDeviceProbeConfigV2SOne");
                }
            }
        }
        #endregion

        #region 在线检测
        /// <summary>
        /// Watches the logged-in IPC devices; the first check comes 5 s after the reset, later ones
        /// every 1.5 s.
        /// </summary>
        public void DeviceIsOnlineTimerTimerReset()
        {
            if (DeviceIsOnlineTimer == null)
            {
                DeviceIsOnlineTimer = new System.Timers.Timer();
                DeviceIsOnlineTimer.Elapsed += OnDeviceIsOnlineTimerEvent;
                DeviceIsOnlineTimer.AutoReset = true;
            }
            DeviceIsOnlineTimer.Stop();
            DeviceIsOnlineTimer.Interval = 5000;
            DeviceIsOnlineTimer.Start();
        }

        private void OnDeviceIsOnlineTimerEvent(object sender, ElapsedEventArgs e)
        {
            DeviceIsOnlineTimer.Interval = 1500;
            // A tick that comes while the previous check still runs is skipped.
            if (isOnlineTimer)
            {
                return;
            }
            isOnlineTimer = true;
            try
            {
                bool isAny = false;
                foreach (tagDeviceProbeConfigV2Ex tagDevice in TagDeviceProbeLogingV2S.ToList())
                {
                    if (tagDevice.hUser == new IntPtr(-1))
                    {
                        continue;
                    }
                    isAny = true;
                    string ip = Encoding.UTF8.GetString(tagDevice.m_bytDevIP).Replace("\0", "");
                    // A result of 1 on two checks in a row, half a second apart, counts as lost,
                    // as EasyFocuViewModel counts two ticks; the device's streams are then closed.
                    if (GlobalMembersVideoNetClient.VideoNetClient_DeviceIsOnline(ip, tagDevice.m_wCmdPort, 500) == 1)
                    {
                        Thread.Sleep(500);
                        if (GlobalMembersVideoNetClient.VideoNetClient_DeviceIsOnline(ip, tagDevice.m_wCmdPort, 500) == 1)
                        {
                            StreamStop(tagDevice);
                            Logger.Info("检测到设备已断开，关闭设备" + tagDevice.m_szSerialNum + "," + ip);
                            SendLog(tagDevice.StrIndex + (LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_9") ?? "").Replace("{nOnline}", "2"), MessageType3.MsgRed);
                        }
                    }
                }
                // With no logged-in device left there is nothing to watch.
                if (!isAny)
                {
                    StopDeviceIsOnlineTimer();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "OnDeviceIsOnlineTimerEvent");
            }
            isOnlineTimer = false;
        }

        public void StopDeviceIsOnlineTimer()
        {
            if (DeviceIsOnlineTimer != null)
                DeviceIsOnlineTimer.Stop();
        }
        #endregion

        #region 批量登录
        /// <summary>
        /// Logs in and plays up to n probed IPC devices in list order. The k-th device that opens
        /// takes panel k * (panelCount / n) and the next ones for its extra channels, so the index
        /// in TagDeviceProbeLogingV2S matches the panel group; a device that fails is skipped.
        /// </summary>
        private void StreamOpenAll(int n)
        {
            LoginAll(n, StreamOpenOne);
        }

        /// <summary>
        /// Opens up to n probed devices in list order with openOne(device, first panel, panels);
        /// a device that opens is added to TagDeviceProbeLogingV2S and numbered "k#".
        /// </summary>
        private void LoginAll(int n, Func<tagDeviceProbeConfigV2Ex, int, int, int> openOne)
        {
            if (n <= 0 || IntPtrs == null)
            {
                return;
            }
            int step = Math.Max(panelCount / n, 1);
            List<tagDeviceProbeConfigV2Ex> devices;
            lock (lockObj)
            {
                devices = TagDeviceProbeConfigV2S.ToList();
            }
            foreach (tagDeviceProbeConfigV2Ex tagDevice in devices)
            {
                int slot = TagDeviceProbeLogingV2S.Count;
                if (slot >= n || slot * step >= IntPtrs.Count)
                {
                    break;
                }
                if (openOne(tagDevice, slot * step, step) == 0)
                {
                    tagDevice.StrIndex = (slot + 1) + "#";
                    TagDeviceProbeLogingV2S.Add(tagDevice);
                }
            }
        }

        private int StreamOpenOne(tagDeviceProbeConfigV2Ex tagDevice, int firstPanel, int step)
        {
            tagUserLoginPara cUserLoginPara = new tagUserLoginPara();
            cUserLoginPara.sServerIP = Encoding.UTF8.GetString(tagDevice.m_bytDevIP).Replace("\0", "").Trim();
            cUserLoginPara.dwCommandPort = tagDevice.m_wCmdPort;
            cUserLoginPara.sUName = "admin";
            cUserLoginPara.sUPass = Pssw;
            cUserLoginPara.dwReserve = new uint[3];
            TestItemHTTPHeler.Instance.SetUesr(cUserLoginPara.sUName, cUserLoginPara.sUPass);
            int Status = GlobalMembersVNCIU.VNCIU_UserLogin(out tagDevice.hUser, ref cUserLoginPara);
            if (Status != 0)
            {
                tagDevice.hUser = new IntPtr(-1);
                if (Status == 21 || Status == 22)//密码不匹配
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Login_1"), MessageType3.MsgRed);
                }
                Logger.Info($"登录设备失败；{cUserLoginPara.sServerIP} Status {Status}");
                return Status;
            }
            GetDeviceInfoHttp(tagDevice);
            if (tagDevice.m_szTypeName != null && !tagDevice.m_szTypeName.Contains("G33"))
            {
                TestItemHTTPHeler.Instance.GetStreamIDs(ref tagDevice, Locator.Main.Quality ? 2 : 1);
            }
            // Extra channels, as in MainViewModel.StreamOpen: channel i below both the device's
            // channel count and nMore, each in the next panel of the device's group.
            int nChan = 1;
            if (Locator.Main.isMore || Locator.Main.nMore > 1)
            {
                nChan = Math.Min(Math.Min(Math.Max((int)tagDevice.m_bytDevChan, 1), Locator.Main.nMore), step);
            }
            for (int i = 0; i < nChan && firstPanel + i < IntPtrs.Count; i++)
            {
                Status = StreamChannelOpen(tagDevice, i, IntPtrs[firstPanel + i]);
                if (Status != 0)
                {
                    SendLog(string.Format("{0}{1}", i, LangHelper.GetResource("ToolViewModels_Main_MG_Channel_2")), MessageType3.MsgRed);
                    if (i == 0)
                    {
                        GlobalMembersVNCIU.VNCIU_UserLogout(tagDevice.hUser);
                        tagDevice.hUser = new IntPtr(-1);
                        return Status;
                    }
                }
            }
            tagDevice.isrLogin = true;
            return 0;
        }

        private int StreamChannelOpen(tagDeviceProbeConfigV2Ex tagDevice, int Index, IntPtr playerWnd)
        {
            tagRealStreamPara cUserRealStreamPara = new tagRealStreamPara();
            cUserRealStreamPara.dwChannel = (uint)Index;
            cUserRealStreamPara.eMediaType = Locator.Main.Quality ? eStreamMediaType.eMedia_Assistant : eStreamMediaType.eMedia_Main;
            cUserRealStreamPara.eTransferMode = eStreamTransferMode.eTransferMode_Frame;
            cUserRealStreamPara.dwReserve = new uint[2];
            IntPtr hStreamPtr = new IntPtr(-1);
            int status = GlobalMembersVNCIU.VNCIU_RealStreamConnect(ref hStreamPtr, tagDevice.hUser, ref cUserRealStreamPara);
            if (status != 0)
            {
                return status;
            }
            // The main channel decodes at the resolution read over HTTP, the others at 1920x1080.
            uint width = (Index == 0 && tagDevice.uiResolutionWidth > 0) ? (uint)tagDevice.uiResolutionWidth : 1920;
            uint height = (Index == 0 && tagDevice.uiResolutionHeight > 0) ? (uint)tagDevice.uiResolutionHeight : 1080;
            status = GlobalMembersVNCIU.VNCIU_StreamOpenEx(hStreamPtr, eDecodeMode.eDecodeMode_AddNonReferenceFrame, eDecodeShowMode.eDecodeShowMode_Fill,
                Locator.Main.ParseRGB(Colors.White), eDrawFuncMode.eDrawFuncMode_AI_OSD, null, 0, width, height);
            if (status == 0)
            {
                status = GlobalMembersVNCIU.VNCIU_StreamPlay(hStreamPtr, playerWnd);
            }
            if (status != 0)
            {
                GlobalMembersVNCIU.VNCIU_StreamStop(hStreamPtr);
                GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(hStreamPtr);
                return status;
            }
            GlobalMembersVNCIU.VNCIU_StreamSetAIOverlayEnable(hStreamPtr, 0);
            GlobalMembersVNCIU.VNCIU_StreamSetVolume(hStreamPtr, 0);
            switch (Index)
            {
                case 0: tagDevice.hStream = hStreamPtr; break;
                case 1: tagDevice.hStream1 = hStreamPtr; break;
                case 2: tagDevice.hStream2 = hStreamPtr; break;
                case 3: tagDevice.hStream3 = hStreamPtr; break;
            }
            return 0;
        }

        /// <summary>
        /// P2P counterpart of StreamOpenAll, with the same panel rule.
        /// </summary>
        private void P2P_UserLoginAll(int n)
        {
            LoginAll(n, P2P_UserLoginOne);
        }

        /// <summary>
        /// Logs one device in over P2P, plays its main stream in panel port and its extra channels
        /// (OpenStreamS, at most step - 1 of them) in the next panels, and starts the task that
        /// feeds their frames to the decoders (TaskInputData).
        /// </summary>
        private int P2P_UserLoginOne(tagDeviceProbeConfigV2Ex tagDevice, int port, int step)
        {
            if (string.IsNullOrEmpty(tagDevice.m_bytP2PUUID))
            {
                return -1;
            }
            tagZWP2P_USER_LOGIN_PARAM cloginfo = MainViewModel.P2PLoginParam(tagDevice.m_bytP2PUUID, Pssw);
            IntPtr hUser = new IntPtr(-1);
            int Status = Locator.Main.ZWP2PVNClient_UserLogin(ref hUser, cloginfo);
            TestItemHTTPHeler.Instance.SetUesr(cloginfo.sUName, cloginfo.sUPass);
            if (Status != 0 || (int)hUser < 0)
            {
                if ((int)hUser >= 0)
                {
                    Locator.Main.ZWP2PVNClient_UserLogout(hUser);
                }
                SendLog(LangHelper.GetResource(Status == 21 || Status == 22 ? "ToolViewModels_Main_MG_Login_1" : "ToolViewModels_Main_MG_Test_84"), MessageType3.MsgRed);
                Logger.Info($"{cloginfo.sDeviceUID}连接设备失败 Status:{Status}");
                return Status != 0 ? Status : -1;
            }
            tagDevice.hUser = hUser;
            GetDeviceInfoHttp(tagDevice);
            if (tagDevice.m_szTypeName != null && !tagDevice.m_szTypeName.Contains("G33"))
            {
                TestItemHTTPHeler.Instance.GetStreamIDsP2P(ref tagDevice, Locator.Main.Quality ? 2 : 1);
            }
            int PlayPort;
            if (!PlaynOne(port, IntPtrs[port], out PlayPort, tagDevice))
            {
                Locator.Main.ZWP2PVNClient_UserLogout(hUser);
                tagDevice.hUser = new IntPtr(-1);
                return -1;
            }
            tagDevice.m_PlayPort = PlayPort;

            tagZWP2P_REALSTREAM_PARA streamPara = default(tagZWP2P_REALSTREAM_PARA);
            streamPara.dwChannel = 0;
            streamPara.eMediaQuality = Locator.Main.Quality ? tageZWP2P_QUALITY_LEVEL.eZWP2P_QUALITY_MAX : tageZWP2P_QUALITY_LEVEL.eZWP2P_QUALITY_SUPER;
            IntPtr hStream = new IntPtr(-1);
            Status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, streamPara);
            // Status 203 (timeout) is retried twice, 200 ms apart, as in OpenStreamS.
            for (int i = 0; i < 2 && Status == 203; i++)
            {
                Thread.Sleep(200);
                Status = Locator.Main.ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, streamPara);
            }
            if (Status != 0 || (int)hStream < 0)
            {
                SendLog(string.Format("{0}{1}", 0, LangHelper.GetResource("ToolViewModels_Main_MG_Channel_2")), MessageType3.MsgRed);
                P2P_UserLogOutOne(tagDevice);
                return Status != 0 ? Status : -1;
            }
            tagDevice.hStream = hStream;
            // One static delegate serves every stream; the frame queue is keyed by stream handle.
            if (cbStreamMedia == null)
            {
                cbStreamMedia = cb_ZWP2P_CB_STREAMMEDIA;
            }
            tagDevice.zWP2P_CB_STREAMMEDIA = cbStreamMedia;
            lock (m_VideoDataQueueP2PS)
            {
                m_VideoDataQueueP2PS[hStream] = new FrameData();
            }
            GlobalMembersZWP2PVNClient.ZWP2PVNClient_StreamMediaCB(hStream, cbStreamMedia, 1);
            Status = Locator.Main.ZWP2PVNClient_StreamMediaControl(hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_START);
            if (Status != 0)
            {
                lock (m_VideoDataQueueP2PS)
                {
                    m_VideoDataQueueP2PS.Remove(hStream);
                }
                P2P_UserLogOutOne(tagDevice);
                return Status;
            }
            Locator.Main.ZWP2PVNClient_OpenAudio(hStream);
            tagDevice.isrLogin = true;
            isStoping = false;
            isGetVide = 0;
            if (Locator.Main.isMore || Locator.Main.nMore > 1)
            {
                for (int i = 1; i < tagDevice.m_bytDevChan && i < Locator.Main.nMore && i < step && port + i < IntPtrs.Count; i++)
                {
                    OpenStreamS(tagDevice, i, port);
                }
                lock (m_VideoDataQueueP2PS)
                {
                    foreach (IntPtr h in new[] { tagDevice.hStream1, tagDevice.hStream2, tagDevice.hStream3 })
                    {
                        if (h != new IntPtr(-1))
                        {
                            m_VideoDataQueueP2PS[h] = new FrameData();
                        }
                    }
                }
            }
            Task.Factory.StartNew(TaskInputData, tagDevice);
            return 0;
        }

        /// <summary>
        /// Queues a received frame for TaskInputData under its stream handle. Frames of a handle
        /// without a queue (not yet set up, or already logged out) are dropped.
        /// </summary>
        private int cb_ZWP2P_CB_STREAMMEDIA(IntPtr hStream, IntPtr ptrStreamMedia, IntPtr dwUserData)
        {
            try
            {
                tagZWP2P_STREAMMEDIA_FRAME_HEADER header = (tagZWP2P_STREAMMEDIA_FRAME_HEADER)Marshal.PtrToStructure(ptrStreamMedia, typeof(tagZWP2P_STREAMMEDIA_FRAME_HEADER));
                if (header.dwBufferLen <= 524288U && header.dwBufferLen != 0U)
                {
                    byte[] data = new byte[(int)header.dwBufferLen];
                    Marshal.Copy(header.pBuffer, data, 0, data.Length);
                    lock (m_VideoDataQueueP2PS)
                    {
                        FrameData frameData;
                        if (m_VideoDataQueueP2PS.TryGetValue(hStream, out frameData))
                        {
                            frameData.m_VideoDataQueueP2P.Enqueue(new ZWP2P_STREAMMEDIA_FRAME_HEADER(header, data));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "cb_ZWP2P_CB_STREAMMEDIA--More");
            }
            return 0;
        }

        /// <summary>
        /// Logs every logged-in P2P device out, drops their frame queues and resets the items, as
        /// StreamStopAll does for IPC devices.
        /// </summary>
        public void P2P_UserLogoutAll()
        {
            isStopAll = true;
            foreach (tagDeviceProbeConfigV2Ex tagDevice in TagDeviceProbeLogingV2S.ToList())
            {
                IntPtr[] handles = { tagDevice.hStream, tagDevice.hStream1, tagDevice.hStream2, tagDevice.hStream3 };
                P2P_UserLogOutOne(tagDevice);
                lock (m_VideoDataQueueP2PS)
                {
                    foreach (IntPtr h in handles)
                    {
                        m_VideoDataQueueP2PS.Remove(h);
                    }
                }
            }
            reAllTestitemModel();
            AutomaticTestText = LangHelper.GetResource("Add_MoreWorkitemControl_13");
            isStopAll = false;
        }

        /// <summary>
        /// Refreshes the P2P device list from the server for this PC (one request at a time) and
        /// adds the devices not listed yet; probe results are taken again afterwards.
        /// </summary>
        private void GetDevListP2P()
        {
            if (isGet4GList)
            {
                return;
            }
            isGet4GList = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<CDeviceInfoEx4GP2P> p2pDevices;
                    TestItemHTTPHeler.Instance.GetDevice4GP2P(ToolStatics.MACaddress, out p2pDevices, Locator.Main.UserModel);
                    if (p2pDevices != null)
                    {
                        foreach (CDeviceInfoEx4GP2P item in p2pDevices)
                        {
                            try
                            {
                                tagDeviceProbeConfigV2Ex tagDevice = new tagDeviceProbeConfigV2Ex();
                                tagDevice.m_bytP2PUUID = item.DID;
                                tagDevice.m_bytDevType = (uint)Convert.ToInt32(item.deviceType);
                                tagDevice.m_bytDevMac = ToolStatics.btMasAddressEx(item.devMac);
                                tagDevice.P2PMac = item.devMac;
                                tagDevice.m_szSerialNum = item.SN;
                                tagDevice.m_szTypeName = item.firmwareVersion;
                                // The list is bound (MoreWorkitemControl), so it changes on the UI thread.
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    lock (lockObj)
                                    {
                                        if (!TagDeviceProbeConfigV2S.Any(d => d.m_bytP2PUUID == item.DID))
                                        {
                                            TagDeviceProbeConfigV2S.Add(tagDevice);
                                        }
                                    }
                                }));
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex, "GetDevListP2P " + item.DID);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "GetDevListP2P");
                }
                isConfigDeving = true;
                isGet4GList = false;
            });
        }
        #endregion

        #region 设置IP列表
        /// <summary>
        /// Counts one more sighting of a device that needs a new address and returns its entry;
        /// the first sighting adds it with GetIPtimes 1. Devices are matched by MAC bytes.
        /// </summary>
        private DevSetIP EditSetDevIPList(byte[] mac, string ip)
        {
            foreach (DevSetIP devSetIP in devSetIPList)
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(devSetIP.DevMac, mac))
                {
                    devSetIP.StrIP = ip;
                    devSetIP.GetIPtimes++;
                    return devSetIP;
                }
            }
            DevSetIP dev = new DevSetIP { DevMac = mac, StrIP = ip, GetIPtimes = 1 };
            devSetIPList.Add(dev);
            return dev;
        }

        private void DelSetDevIPList(byte[] mac)
        {
            for (int i = devSetIPList.Count - 1; i >= 0; i--)
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(devSetIPList[i].DevMac, mac))
                {
                    devSetIPList.RemoveAt(i);
                }
            }
        }
        #endregion

        #region 升级
        /// <summary>
        /// Whether a device found during an upgrade runs the wanted version: NeedDeviceVersion when
        /// it is set, otherwise the version the OTA file is named after.
        /// </summary>
        private bool isNeedDeviceVersion(tagDeviceProbeConfigV2Ex tagDevice, string otaFile)
        {
            string version = tagDevice.m_bytDeviceVersion;
            if (string.IsNullOrWhiteSpace(version))
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(NeedDeviceVersion))
            {
                return version == NeedDeviceVersion;
            }
            return !string.IsNullOrWhiteSpace(otaFile) && System.IO.Path.GetFileNameWithoutExtension(otaFile).Contains(version);
        }

        private void UpgradeState(bool state)
        {
            IsUpgrade = state;
            IsUpgradeing = state;
        }

        /// <summary>
        /// Shows an upgrade message on every device of the upgrade list and logs it once: a message
        /// already shown on all of them is not logged again.
        /// </summary>
        private void SetOTAMG(string msg, int logType)
        {
            bool isNew = TagUpgradeDeviceProbeConfigV2SEx.Count == 0;
            foreach (DeviceConfigV2Ex item in TagUpgradeDeviceProbeConfigV2SEx)
            {
                if (item.OTAMG != msg)
                {
                    item.OTAMG = msg;
                    isNew = true;
                }
            }
            if (isNew)
            {
                SendLog(msg, logType);
            }
        }
        #endregion

        #region 提示框
        /// <summary>
        /// Whether the logged-in devices may be closed: not while a reset or restart toast is
        /// open, because that test still works on the logged-in list.
        /// </summary>
        private bool isToast()
        {
            return toast == null;
        }

        /// <summary>
        /// The dialogs of the single-device test, raised on the UI thread so worker tasks can wait
        /// for the answer.
        /// </summary>
        private bool? MessageBoxShow(string messageBoxText) => Locator.Main.MessageBoxShow(messageBoxText);

        private bool? MessageBoxShowOKButton(string messageBoxText) => Locator.Main.MessageBoxShowOKButton(messageBoxText);

        private bool? MessageBoxShowWIFI(ObservableCollection<WIFIAccessModel> wifiAccessModels) => Locator.Main.MessageBoxShowWIFI(wifiAccessModels);

        private Toast MessageToastShow(TestitemModel testitemModel, int seconds) => Locator.Main.MessageToastShow(testitemModel, seconds);

        /// <summary>
        /// Shows a countdown toast and waits until it closes (e.g. while devices reset).
        /// </summary>
        private void MessageToastShowDialog(TestitemModel testitemModel, int seconds)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                new Toast(testitemModel, seconds).ShowDialog();
            }));
        }
        #endregion

        #region 测试项
        /// <summary>
        /// Test item 00000038: unbinds the device from the cloud account, as the factory reset
        /// does before it resets.
        /// </summary>
        private void deviceUnCloudMgFun(tagDeviceProbeConfigV2Ex tagDevice, TestitemModel testitemModel)
        {
            bool isOK = false;
            if (Locator.Main.storage4GUserCloud != null && !string.IsNullOrEmpty(Locator.Main.storage4GUserCloud.usreName))
            {
                SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_21"), MessageType3.Pass);
                int unbindError = 0;
                isOK = StorageHTTPHeler.Instance.deviceUnbind1Fun(Locator.Main.storage4GUserCloud, tagDevice, out unbindError);
            }
            testitemModel.IsPass = isOK;
            if (isOK)
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                SendLog(tagDevice.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_22"), MessageType3.Pass);
            }
            else
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                SendLog(tagDevice.StrIndex + LangHelper.GetResource("ToolViewModels_Main_MG_Test_23"), MessageType3.MsgRed);
            }
        }

        /// <summary>
        /// Test items 00000048 to 00000051: enables the item's algorithm on the device, then reads
        /// its state (present, download progress, effective). While the device reports a download
        /// in progress the state is read again every second, up to 30 times.
        /// </summary>
        private void Get_DevTestalGorithmInfo(tagDeviceProbeConfigV2Ex tagDevice, TestitemModel testitemModel)
        {
            bool isP2P = Locator.Main.DevType == (int)DebugProbeType.P2P;
            bool isEnable = isP2P ? TestItemHTTPHeler.Instance.AlgoEnableConfigP2P(tagDevice, testitemModel)
                                  : TestItemHTTPHeler.Instance.AlgoEnableConfig(tagDevice, testitemModel);
            if (!isEnable)
            {
                Logger.Info("AlgoEnableConfig 失败 " + tagDevice.m_bytP2PUUID + "," + testitemModel.NO);
            }
            bool isSuccss = false;
            AlgorithmInfo algorithmInfo = null;
            for (int i = 0; i < 30; i++)
            {
                object olog = null;
                isSuccss = isP2P ? TestItemHTTPHeler.Instance.Get_DevTestP2P(tagDevice, testitemModel, out olog)
                                 : TestItemHTTPHeler.Instance.Get_DevTest(tagDevice, testitemModel, out olog);
                algorithmInfo = olog as AlgorithmInfo;
                if (isSuccss || algorithmInfo == null || algorithmInfo.nProgress <= 0 || algorithmInfo.nProgress >= 100)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            if (algorithmInfo != null)
            {
                SendLog(string.Format("{0}{1}: isExistence={2}, nProgress={3}, iseffective={4}", tagDevice.StrIndex, testitemModel.Name,
                    algorithmInfo.isExistence, algorithmInfo.nProgress, algorithmInfo.iseffective), (int)RunLoginType.whiteMsg);
            }
            testitemModel.IsPass = isSuccss;
            if (isSuccss)
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key2"] as SolidColorBrush;
                SendLog(tagDevice.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), (int)RunLoginType.whiteMsg);
            }
            else
            {
                testitemModel.ToolbarBackg = Application.Current.Resources["Bt_Key3"] as SolidColorBrush;
                SendLog(tagDevice.StrIndex + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), (int)RunLoginType.redMsg);
            }
        }
        #endregion
    }
}
