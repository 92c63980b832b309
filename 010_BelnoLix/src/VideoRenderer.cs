using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Newtonsoft.Json.Linq;
using ToolCore;

namespace BelnoLix
{
    /// <summary>
    /// EasyCam device session of the WH flow (DevType 1), built on the EasyCamDll "Ex" SDK: finds
    /// devices on the LAN, logs in and out, sends commands as ClassJson JSON and reads the replies
    /// with the matching ClassJson parser, carries the face-lock module's UART frames both ways,
    /// decodes live H.264 through ClassFFmpeg (ClassFFmpeg.Instance.frameEventHandler hands out the
    /// bitmaps) and plays PCM audio through AudioPlayer.
    /// </summary>
    public class VideoRenderer
    {
        private const string BroadcastAddr = "255.255.255.255";
        private const int SearchTimeoutMs = 3000;
        private const int LoginTimeoutMs = 10000;
        private const int CmdTimeoutMs = 5000;
        private const int MaxDevices = 64;
        private const int OtaReplyTimeoutMs = 10000;

        public List<tagDeviceInfo> devList = new List<tagDeviceInfo>();
        public ClassECLoginInfo classECLoginInfo = new ClassECLoginInfo();
        public tagDeviceInfo m_tagDeviceInfo;
        public bool isLogining;
        public bool isOpenAudio;
        public string WIFIUser = "";
        public string WIFIPssw = "";
        public int WIFIthreshold;

        public event FaceLock.RegsiterMessageShowEventHandler RegsiterMessageShow;

        private class PendingCmd
        {
            public string NO;
            public EC_SDK_CMD_ID cmd;
            public Func<IntPtr, bool> parse;
            public bool ok;
            public readonly ManualResetEvent done = new ManualResetEvent(false);
        }

        private readonly Dictionary<int, PendingCmd> pendingCmds = new Dictionary<int, PendingCmd>();
        private readonly ManualResetEvent loginDone = new ManualResetEvent(false);
        private int cmdSeq;
        private DateTime uartReplyTime;
        private AudioPlayer audioPlayer;
        private Action<OTAState> otaState;
        // The SDK keeps pointers to these callbacks, so they stay referenced here.
        private tagEC_INIT_INFO initInfo;

        public VideoRenderer()
        {
            initInfo.lpLoginResultD = OnLoginResult;
            initInfo.lpCmdResultD = OnCmdResult;
            initInfo.lpVideo_RecvDataD = OnVideoData;
            initInfo.lpAudio_RecvDataD = OnAudioData;
            GlobalMembersEasyCamDll.EC_InitializeEx(ref initInfo);
            new Thread(SearchDevices) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Searches the LAN whenever the list is empty and no session is open or opening, and adds
        /// the devices found (one entry per test_uid).
        /// </summary>
        private void SearchDevices()
        {
            while (true)
            {
                try
                {
                    if (devList.Count == 0 && !isLogining && !classECLoginInfo.isLoginEc)
                    {
                        GlobalMembersEasyCamDll.EC_StartSearchDevEx(SearchTimeoutMs, BroadcastAddr);
                        Thread.Sleep(SearchTimeoutMs);
                        tagDeviceInfo[] found = new tagDeviceInfo[MaxDevices];
                        int count = GlobalMembersEasyCamDll.EC_GetDevListEx(ref found, found.Length);
                        GlobalMembersEasyCamDll.EC_StopDevSearchEx();
                        lock (devList)
                        {
                            for (int i = 0; i < count && i < found.Length; i++)
                            {
                                if (!devList.Exists(d => d.test_uid == found[i].test_uid))
                                {
                                    devList.Add(found[i]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "VideoRenderer.SearchDevices");
                }
                Thread.Sleep(1000);
            }
        }

        public void RemoveDevFormDev(string test_uid)
        {
            lock (devList)
            {
                devList.RemoveAll(d => d.test_uid == test_uid);
            }
        }

        public void RemoveDevAll()
        {
            lock (devList)
            {
                devList.Clear();
            }
        }

        /// <summary>
        /// Logs in to the device by its uid with classECLoginInfo.user / pssw and waits for the
        /// SDK's login result; true when the session is open.
        /// </summary>
        public bool LoginDevEx(tagDeviceInfo devInfo)
        {
            isLogining = true;
            try
            {
                m_tagDeviceInfo = devInfo;
                classECLoginInfo.isLoginEc = false;
                classECLoginInfo.uid = devInfo.uid;
                classECLoginInfo.tuya_uuid = devInfo.tuya_uuid;
                classECLoginInfo.tuya_pid = devInfo.tuya_pid;
                classECLoginInfo.p6s_uid = devInfo.uid;
                // The previous device's info is not carried over; item 00000000 reads this one's.
                classECLoginInfo.Version = "";
                classECLoginInfo.Mac = "";
                classECLoginInfo.boardId = 0;
                loginDone.Reset();
                classECLoginInfo.hander = GlobalMembersEasyCamDll.EC_LoginEx(devInfo.uid, classECLoginInfo.user, classECLoginInfo.pssw, BroadcastAddr,
                    Interlocked.Increment(ref cmdSeq), 1, 1, 0, DefineConstantsEasyCam.CONNECT_TYPE_LAN, LoginTimeoutMs);
                if (classECLoginInfo.hander >= 0)
                {
                    loginDone.WaitOne(LoginTimeoutMs);
                }
                Logger.Info("VideoRenderer.LoginDevEx " + devInfo.uid + " handle " + classECLoginInfo.hander + " login " + classECLoginInfo.isLoginEc);
                return classECLoginInfo.isLoginEc;
            }
            finally
            {
                isLogining = false;
            }
        }

        private void OnLoginResult(int handle, int errorCode, int seq, uint notificationToken, uint isCharging, uint batPercent)
        {
            // Only the login in flight is answered; the result may come before EC_LoginEx returns.
            if (!isLogining)
            {
                return;
            }
            classECLoginInfo.isLoginEc = errorCode == DefineConstantsEasyCam.LOGIN_RESULT_SUCCESS;
            if (classECLoginInfo.isLoginEc)
            {
                ClassFFmpeg.Instance.find_decoder();
            }
            loginDone.Set();
        }

        /// <summary>
        /// Closes the session.
        /// </summary>
        public void LogoutDev()
        {
            if (classECLoginInfo.hander >= 0)
            {
                GlobalMembersEasyCamDll.EC_LogoutEx(classECLoginInfo.hander);
            }
            classECLoginInfo.hander = -1;
            classECLoginInfo.isLoginEc = false;
        }

        /// <summary>
        /// Closes the session and stops its video and audio.
        /// </summary>
        public void LogoutDevEx()
        {
            LogoutDev();
            StopVidoWave();
        }

        /// <summary>
        /// Stops decoding the live video; frames are decoded again after the next login.
        /// </summary>
        public void decode_Clear()
        {
            ClassFFmpeg.Instance.Free();
        }

        public void StopVidoWave()
        {
            decode_Clear();
            if (audioPlayer != null)
            {
                audioPlayer.Stop();
                audioPlayer = null;
            }
        }

        /// <summary>
        /// Opens the audio output if needed and sets its volume (0 silent, 0xFFFF full).
        /// </summary>
        public bool VideoPlay_SetVolume(ushort volume)
        {
            try
            {
                if (audioPlayer == null)
                {
                    audioPlayer = new AudioPlayer();
                }
                audioPlayer.Volume = volume / (float)ushort.MaxValue;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "VideoRenderer.VideoPlay_SetVolume");
                return false;
            }
        }

        private void OnVideoData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, int frameType, int videoWidth, int videoHeight, int wifiQuality, IntPtr pIVPObjInfo, string uid)
        {
            if (handle != classECLoginInfo.hander || payloadType != (int)PAYLOAD_TYPE.PAYLOAD_TYPE_VIDEO_H264 || len <= 0)
            {
                return;
            }
            // decode_video copies len chars (two bytes each) and decodes the first len bytes, so
            // the frame bytes are laid into the chars' memory as they are.
            byte[] frame = new byte[len];
            Marshal.Copy(data, frame, 0, len);
            char[] chars = new char[len];
            Buffer.BlockCopy(frame, 0, chars, 0, len);
            ClassFFmpeg.Instance.decode_video(chars, len, true);
        }

        private void OnAudioData(int handle, IntPtr data, int len, int payloadType, long timestamp, int seq, string uid)
        {
            AudioPlayer player = audioPlayer;
            if (!isOpenAudio || player == null || handle != classECLoginInfo.hander || payloadType != (int)PAYLOAD_TYPE.PAYLOAD_TYPE_AUDIO_PCM || len <= 0)
            {
                return;
            }
            byte[] pcm = new byte[len];
            Marshal.Copy(data, pcm, 0, len);
            try
            {
                player.SendAudioData(pcm, 0, len);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "VideoRenderer.OnAudioData");
            }
        }

        /// <summary>
        /// Runs one test item's command: "00000000" reads the device info into classECLoginInfo,
        /// "00000007" sends the Wi-Fi settings, "00000023" restores factory settings. Any other
        /// number has no command here and gives false.
        /// </summary>
        public bool SendCommand(string testItemNO)
        {
            string json;
            object obj = null;
            switch (testItemNO)
            {
                case "00000000":
                    return Request(testItemNO, ClassJson.Instance.GetDevInfo(out json), json, p =>
                    {
                        ClassJson.Instance.ResultGetDevInfo(p, ref obj);
                        SetDevInfo((Dictionary<string, string>)obj);
                        return true;
                    });
                case "00000007":
                    return Request(testItemNO, ClassJson.Instance.SetWifi(WIFIUser, WIFIPssw, WIFIthreshold, out json), json,
                        p => ClassJson.Instance.ResultCommonly(p, ref obj) == 0);
                case "00000023":
                    return Request(testItemNO, ClassJson.Instance.RemotFfactory(out json), json,
                        p => ClassJson.Instance.ResultRemotFfactory(p, ref obj) == 0);
                default:
                    Logger.Info("VideoRenderer.SendCommand: no command for item " + testItemNO);
                    return false;
            }
        }

        private void SetDevInfo(Dictionary<string, string> info)
        {
            string value;
            if (info.TryGetValue("versionName", out value)) classECLoginInfo.Version = value;
            if (info.TryGetValue("mac", out value)) classECLoginInfo.Mac = value;
            if (info.TryGetValue("boardId", out value)) uint.TryParse(value, out classECLoginInfo.boardId);
        }

        /// <summary>
        /// Turns the pan-tilt: dir is the compass step the callers use (0 up, 2 right, 4 down,
        /// 6 left), sent as ClassJson's PtzDirection (0 right, 1 left, 2 up, 3 down).
        /// </summary>
        public void SendCommandPTZ(string NO, int dir)
        {
            int[] ptzDirection = { 2, 0, 3, 1 };
            if (dir < 0 || dir > 6 || dir % 2 != 0)
            {
                return;
            }
            string json;
            object obj = null;
            Request(NO, ClassJson.Instance.SetPTZ(ptzDirection[dir / 2], out json), json, p => ClassJson.Instance.ResultCommonly(p, ref obj) == 0);
        }

        public void SendCommandCleanuid()
        {
            string json;
            object obj = null;
            Request("", ClassJson.Instance.CleanFactorUID(out json), json, p => ClassJson.Instance.ResultCommonly(p, ref obj) == 0);
        }

        public void SendCommandSetPid(tagDeviceInfo devInfo)
        {
            string json;
            object obj = null;
            Request("", ClassJson.Instance.SetTuyaPID(devInfo.tuya_pid, out json), json, p => ClassJson.Instance.ResultCommonly(p, ref obj) == 0);
        }

        /// <summary>
        /// Item 00000027: writes a record of the UID file (tuya uuid, pid, key); true when the
        /// device answers that the factory data was written.
        /// </summary>
        public bool SendCommandFactoryData(ToolModels.CUUIDinfo info)
        {
            string json;
            object obj = null;
            return Request("00000027", ClassJson.Instance.SetFactoryData(info.strUuid, info.strPid, info.strKey, info.strLicense, out json), json, p =>
            {
                ClassJson.Instance.ResultSetFactoryData(p, ref obj);
                return (string)obj == LangHelper.GetResource("BelnoLix_ClassJson_1");
            });
        }

        /// <summary>
        /// Item 04010005: writes the scanned SN; true when the device answers with that SN.
        /// </summary>
        public bool SendCommandSN(string SN)
        {
            string json;
            object obj = null;
            return Request("04010005", ClassJson.Instance.SetFactorySNData(SN, out json), json, p =>
            {
                ClassJson.Instance.ResultSetSN(p, ref obj);
                return (string)obj == SN;
            });
        }

        /// <summary>
        /// Face-lock UART frames go out as the byte-array command of their flow: "04010001"
        /// licence (EC_CMD_ID_SET_AUTH), "04010003" OTA (EC_CMD_ID_SET_OTA), "04010004" lock
        /// commands (EC_CMD_ID_CMD_LOCK). The module's answers come back through OnCmdResult.
        /// </summary>
        public bool SendCommand(string cmdNO, byte[] data, int len)
        {
            EC_SDK_CMD_ID cmd;
            if (!UartCommands.TryGetValue(cmdNO ?? "", out cmd) || !classECLoginInfo.isLoginEc)
            {
                return false;
            }
            string json;
            ClassJson.Instance.SetSdArray(cmd, data, len, out json);
            return GlobalMembersEasyCamDll.EC_SendCommandEx(classECLoginInfo.hander, json, Interlocked.Increment(ref cmdSeq)) == DefineConstantsEasyCam.CMD_SEND_RESULT_SUCCESS;
        }

        private static readonly Dictionary<string, EC_SDK_CMD_ID> UartCommands = new Dictionary<string, EC_SDK_CMD_ID>
        {
            { "04010001", EC_SDK_CMD_ID.EC_CMD_ID_SET_AUTH },
            { "04010003", EC_SDK_CMD_ID.EC_CMD_ID_SET_OTA },
            { "04010004", EC_SDK_CMD_ID.EC_CMD_ID_CMD_LOCK },
        };

        /// <summary>
        /// Upgrades the face-lock module with the file: FaceLock runs its OTA and its frames go out
        /// through the callers' UartSendData handler. The callers log out when this returns, so it
        /// waits until the whole package has gone out (0), or the OTA stopped, the session closed
        /// or the module stayed silent for OtaReplyTimeoutMs (-1). Meanwhile the device is asked
        /// for its OTA status once a second and each answer is handed to state.
        /// </summary>
        public int SendOTA(string file, Action<OTAState> state = null)
        {
            FaceLock faceLock = FaceLock.Instance;
            faceLock.ota_file_name = file;
            uartReplyTime = DateTime.Now;
            faceLock.OTAStart();
            if (!System.IO.File.Exists(file))
            {
                return -1;
            }
            string json;
            ClassJson.Instance.SetOTASTATUS(out json);
            otaState = state;
            for (int i = 0; faceLock.ota_enbale && faceLock.ota_status == e_OTA_STATUS.OTA升级中 && WaitUart(); i++)
            {
                if (state != null && i % 10 == 0)
                {
                    GlobalMembersEasyCamDll.EC_SendCommandEx(classECLoginInfo.hander, json, Interlocked.Increment(ref cmdSeq));
                }
            }
            otaState = null;
            return faceLock.ota_status == e_OTA_STATUS.OTA升级包传输完成 || faceLock.ota_status == e_OTA_STATUS.OTA成功 ? 0 : -1;
        }

        /// <summary>
        /// Runs a queued face-lock exchange (start queues it, as FaceLock.SetC2V) in the open session:
        /// the callers log out when this returns, so it waits until the session closed or the
        /// module stayed silent for OtaReplyTimeoutMs.
        /// </summary>
        public void SendUart(Action start)
        {
            uartReplyTime = DateTime.Now;
            start();
            while (WaitUart())
            {
            }
        }

        /// <summary>
        /// Sleeps 100 ms; true while the session is open and the module answered within OtaReplyTimeoutMs.
        /// </summary>
        private bool WaitUart()
        {
            Thread.Sleep(100);
            return classECLoginInfo.isLoginEc && (DateTime.Now - uartReplyTime).TotalMilliseconds < OtaReplyTimeoutMs;
        }

        /// <summary>
        /// Sends one JSON command and waits for its reply; the reply is read by parse inside the
        /// SDK callback, where its pointer is valid. The result is also raised as
        /// RegsiterMessageShow (isOK 1 passed, 0 failed; strMsg the reply JSON).
        /// </summary>
        private bool Request(string NO, EC_SDK_CMD_ID cmd, string json, Func<IntPtr, bool> parse)
        {
            if (!classECLoginInfo.isLoginEc)
            {
                return false;
            }
            int seq = Interlocked.Increment(ref cmdSeq);
            PendingCmd pending = new PendingCmd { NO = NO, cmd = cmd, parse = parse };
            lock (pendingCmds)
            {
                pendingCmds[seq] = pending;
            }
            int ret = GlobalMembersEasyCamDll.EC_SendCommandEx(classECLoginInfo.hander, json, seq);
            bool replied = ret == DefineConstantsEasyCam.CMD_SEND_RESULT_SUCCESS && pending.done.WaitOne(CmdTimeoutMs);
            lock (pendingCmds)
            {
                pendingCmds.Remove(seq);
            }
            if (!replied)
            {
                MessageShow(NO, cmd, 0, cmd + " " + ret);
            }
            return replied && pending.ok;
        }

        private void OnCmdResult(int handle, IntPtr data, int errorCode, int seq)
        {
            try
            {
                string reply = data == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(data);
                PendingCmd pending;
                lock (pendingCmds)
                {
                    pendingCmds.TryGetValue(seq, out pending);
                }
                if (pending != null)
                {
                    try
                    {
                        pending.ok = errorCode == DefineConstantsEasyCam.CMD_EXEC_RESULT_SUCCESS && pending.parse(data);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "VideoRenderer.OnCmdResult " + reply);
                    }
                    pending.done.Set();
                    MessageShow(pending.NO, pending.cmd, pending.ok ? 1 : 0, reply);
                    return;
                }
                JObject root = JObject.Parse(reply);
                OTAState state = null;
                Action<OTAState> report = otaState;
                if (report != null && (int?)root["cmdId"] == (int)EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_STATUS && ClassJson.Instance.GetOTAState(data, ref state) == 0)
                {
                    report(state);
                }
                else if (root["data"] != null && root["cmdId"] != null && UartCommands.ContainsValue((EC_SDK_CMD_ID)(int)root["cmdId"]))
                {
                    byte[] uart;
                    int len = ClassJson.Instance.GetSdArray(data, out uart);
                    uartReplyTime = DateTime.Now;
                    FaceLock.Instance.ReceiveData(uart, len);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "VideoRenderer.OnCmdResult");
            }
        }

        private void MessageShow(string NO, EC_SDK_CMD_ID cmd, int isOK, string msg)
        {
            RegsiterMessageShow?.Invoke(new CmdResultInfo { NO = NO, cmd = (int)cmd, isOK = isOK, strMsg = msg });
        }
    }
}
