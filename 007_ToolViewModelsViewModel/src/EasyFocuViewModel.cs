/*
 * Finds cameras on the local network, opens one video stream for display, watches whether that
 * device stays connected, and sends pan, tilt and zoom commands to it, all through the VideoNetSDK
 * client functions. Device reports from the SDK probe callback are merged into
 * TagDeviceProbeConfigV2S on a worker task, while two probe timers start or refresh the probe on
 * port 5555. The timer behind SDeviceProbeTimerReset0 also opens the last listed device with
 * StreamOpen whenever no device is current. A successful StreamOpen sets CurtagDeviceConfigV2 and
 * starts an online-check timer, and that timer tears the device down through StreamStop and
 * removes it from the list. Most edits of the list hold lockObj because the SDK callback, the
 * timer threads and the UI dispatcher all reach it.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using ToolCore;
using ToolModels;
using VideoNetSDK;
using BelnoLix;
using static VideoNetSDK.GlobalMembersVideoNetClient;
using static VideoNetSDK.GlobalMembersVideoNetClient_Common;
using static VideoNetSDK.GlobalMembersVNCIU;
using static VideoNetSDK.GlobalMembersVNCIU_Common;

namespace ToolViewModels.ViewModel
{
    public class EasyFocuViewModel : ViewModelBase
    {
        /// <summary>
        /// Window handle that StreamsOpen and the automatic open in OnDeviceProbeTimerEvent0 pass
        /// to VNCIU_StreamPlay; Set raises the change notification for bindings.
        /// </summary>
        private IntPtr _intPtrs;
        public IntPtr IntPtrs
        {
            get => _intPtrs;
            set => Set(ref _intPtrs, value);
        }
        private tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex = null;

        private IntPtr hUser = new IntPtr(-1);
        private bool isLogOut = false;
        private bool isrLogin = false;
        private int m_Index = 0;
        public int M_Index
        {
            get => m_Index;
            set => Set(ref m_Index, value);
        }
        private int IPChange4 = 5;
        /// <summary>
        /// Returns false only when one of the calls throws; the status returned by VNCIU_StartUp
        /// does not affect the result. The four retry and timeout attributes are each set to 1500.
        /// </summary>
        public bool VideoNetClient_Start()
        {
            var isOK = true;
            try
            {
                var ret = VNCIU_StartUp();
                VNCIU_SetAttribute(eClientSDKAttributeType.eConnectRetryTimes, 1500);
                VNCIU_SetAttribute(eClientSDKAttributeType.eConnectTimeout, 1500);
                VNCIU_SetAttribute(eClientSDKAttributeType.eReceiveDataTimeout, 1500);
                VNCIU_SetAttribute(eClientSDKAttributeType.eSendDataTimeout, 1500);
              
            }
            catch (Exception ex)
            {
                isOK = false;
                Logger.Error(ex, "VideoNetClient_Start");
            }
            return isOK;
        }
        /// <summary>
        /// Exceptions from VNCIU_CleanUp are logged and swallowed, and GC.Collect runs either way.
        /// </summary>
        public void VideoNetClient_Stop()
        {
            try
            {
                var ret = VNCIU_CleanUp();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "VNCIU_CleanUp");
            }
            GC.Collect();
        }
        /// <summary>
        /// Opens a video stream on channel Index of a device whose login handle is already in the
        /// entry, without logging in. The connect, open and play steps each run only when the
        /// previous one returned 0, so the result is the first nonzero status, or 0 when all three
        /// succeed. A null entry gives -1 before any SDK call.
        /// </summary>
        public int StreamsOpen(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Index)
        {
            var st = -1;
            if (tagDeviceProbeConfigV2Exp?.hUser == null) return st;

            var streamPara = new tagRealStreamPara();
            streamPara.dwChannel = (uint)Index;
            streamPara.eMediaType = eStreamMediaType.eStreamVideo;
            streamPara.eTransferMode = eStreamTransferMode.eStreamTCP;
            streamPara.dwReserve = new uint[2];

            var hStream = new IntPtr(-1);
            // hStream starts at the -1 sentinel and VNCIU_RealStreamConnect fills it through ref.
            st = VNCIU_RealStreamConnect(ref hStream, tagDeviceProbeConfigV2Exp.hUser, ref streamPara);
            if (st == 0)
            {
                IntPtr pcsrc = new IntPtr(-1);
                byte[] b1 = new byte[1024 * 50];
                // Decodes in eDecHardEx, stretched to the window, on a white background packed by
                // ParseRGB; the fixed sizes 3264 and 2448 match those used in StreamOpen.
                st = VNCIU_StreamOpenEx(
                    hStream,
                   eDecodeMode.eDecHardEx,
                   eDecodeShowMode.eStretchShowMode,
                   ParseRGB(System.Windows.Media.Colors.White)
                   , eDrawFuncMode.NoDrawFunc
                   , null, 0, 3264, 2448);

                if (st == 0)
                {
                    // Sets the class-level isrLogin field, not the flag on the device entry that
                    // StreamOpen sets.
                    isrLogin = true;
                    st = VNCIU_StreamPlay(hStream, IntPtrs);
                    if (st == 0)
                    {
                    }
                    else
                    {
                        // The handle goes back to -1 after the stop, so the check before the
                        // return does not store it in the entry.
                        VNCIU_StreamStop(hStream);
                        hStream = new IntPtr(-1);
                        Logger.Info(string.Format("解码通道{0} VNCIU_StreamPlay , Status={1}", Index, st));

                    }
                }
            }
            else
            {
                // Connect failed; the stop call sits in an empty catch so that any exception it
                // throws does not escape, and the handle is reset to -1.
                Logger.Info(string.Format("解码通道{0}  Status={1}", Index, st));
                try
                {
                    VNCIU_StreamStop(hStream);
                    hStream = new IntPtr(-1);
                }
                catch
                {
                }
            }

            // The entry's hStream is written only for a handle other than -1, so after any failure
            // the entry keeps its previous stream handle.
            if (hStream != new IntPtr(-1))
                tagDeviceProbeConfigV2Exp.hStream = hStream;
            return st;
        }
        /// <summary>
        /// Stops and then disconnects the entry's main stream. Each call is repeated once when its
        /// status is neither 0 nor 1. Returns the disconnect status, 0 when hStream is already -1,
        /// or -1 for a null entry. The entry's hStream is left unchanged, so the caller must reset
        /// it.
        /// </summary>
        public int OnlyStopDicStream(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            int st = 0;
            if (tagDeviceProbeConfigV2Exp == null) return -1;
            if (tagDeviceProbeConfigV2Exp.hStream != new System.IntPtr(-1))
            {
                st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0 && st != 1)
                    st= VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);

                if (st != 0)
                {
                    Logger.Info(string.Format("VNCIU_StreamStop {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.hStream, st));

                }
                st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0 && st != 1)
                    st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0)
                {
                    Logger.Info(string.Format("VNCIU_RealStreamDisconnect {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.hStream, st));

                }
                else
                {
                    Logger.Info(string.Format("关闭 hStream{0},OK", tagDeviceProbeConfigV2Exp.hStream));

                }
            }
            return st;
        }
        /// <summary>
        /// Packs the colour as 0x00BBGGRR with red in the low byte. For white (255, 255, 255), B
        /// &lt;&lt; 16 gives 0xFF0000 and G &lt;&lt; 8 | R gives 0xFFFF, so the result is 0xFFFFFF.
        /// For pure red it would be 0x0000FF.
        /// </summary>
        public uint ParseRGB(System.Windows.Media.Color color)
        {
            return (uint)color.B << 16 | (uint)((ushort)(color.G << 8 | color.R));
        }
        private bool _isProbe = true;
        /// <summary>
        /// Discovered devices. The SDK callback worker, the timers and the UI all read and change
        /// this list, so adds, removes and clears elsewhere in this class take lockObj.
        /// </summary>
        private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();

        private object lockObj = new object();
        public ObservableCollection<tagDeviceProbeConfigV2Ex> TagDeviceProbeConfigV2S
        {
            get => _tagDeviceProbeConfigV2S;
            set => Set(ref _tagDeviceProbeConfigV2S, value);
        }
        /// <summary>
        /// Device whose stream is currently playing. StreamOpen sets it only after play succeeds,
        /// the automatic open in OnDeviceProbeTimerEvent0 runs only while it is null, and the
        /// online check clears it when it removes the device.
        /// </summary>
        private tagDeviceProbeConfigV2Ex _CurtagDeviceConfigV2 = null;
        public tagDeviceProbeConfigV2Ex CurtagDeviceConfigV2
        {
            get => _CurtagDeviceConfigV2;
            set => Set(ref _CurtagDeviceConfigV2, value);
        }
        /// <summary>
        /// StreamOpen sets this to false just before connecting the stream, and the online check
        /// sets it to true when it drops the current device.
        /// </summary>
        public bool CurDeviceConfigV2IsLost = false;
        private bool _isConfigDeving = true;

        /// <summary>
        /// SDeviceProbeTimerReset sets this to false, and it becomes true again once
        /// OnDeviceProbeTimerEvent has run its second probe and stopped the timer.
        /// </summary>
        public bool isConfigDeving
        {
            get => _isConfigDeving;
            set => Set(ref _isConfigDeving, value);
        }
        public bool isOPenTimer = false;

        /// <summary>
        /// DeviceProbeStartV2 holds this at false while it runs, and OnDeviceProbeTimerEvent probes
        /// only on ticks where it is true.
        /// </summary>
        public bool isProbe
        {
            get => _isProbe;
            set => Set(ref _isProbe, value);
        }
        private bool isDeviceProbeStart = false;
        /// <summary>
        /// Kept in a static field so that the delegate handed to VideoNetClient_DeviceProbeStartV2
        /// stays referenced after the start call returns.
        /// </summary>
        static GlobalMembersVideoNetClient_Common.CB_DeviceProbeV2 cB_DeviceProbeV2;

        /// <summary>
        /// Counts DeviceProbeStartV2 calls. OnDeviceProbeTimerEvent resets it to 0 after stopping
        /// its timer once the count exceeds 1, which is after the second call.
        /// </summary>
        private int nTimes = 0;
        private int nUpgradeTimes = 0;
        /// <summary>
        /// The first call starts the probe on the port range 5555 to 5555, a single port. Every
        /// later call made while isDeviceProbeStart is true refreshes the running probe with the
        /// same range instead.
        /// </summary>
        private void DeviceProbeStartV2()
        {
            isProbe = false;
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;
            tagDeviceProbePara.m_wEndPort = 5555;
            nTimes += 1;
            if (isDeviceProbeStart == false)
            {
                try
                {
                    // The delegate is created only once and reused. The probe is started on every
                    // call made while it is not running, and marked as started only on status 0.
                    if (cB_DeviceProbeV2 == null)
                        cB_DeviceProbeV2 = new CB_DeviceProbeV2(CB_DeviceProbeV2Fun);
                    var status = VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbePara, cB_DeviceProbeV2);
                    GC.KeepAlive(cB_DeviceProbeV2);
                    if (status == 0)
                        isDeviceProbeStart = true;

                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "NVR_DeviceProbeStartV2");
                }
            }
            else
            {
                // The refresh status is ignored, and isDeviceProbeStart stays true whatever it
                // returns.
                VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);
            }
            isProbe = true;
        }
        /// <summary>
        /// While true, probe callbacks are dropped without queuing a task; in this class only
        /// OnAutomaticSearchDevEvent assigns it, setting it back to false.
        /// </summary>
        private bool isAutomaticSearchDev = false;
        private string Pssw = "";
        private int isLoginNVRAll = 0;
        public static VideoNetSDK.GlobalMembersVideoNetClient_Common.CB_UserEvent cB_UserEvent;
        private DeviceConfigV2Ex ResetTestDevice(tagDeviceProbeConfigV2Ex tagDeviceProbeConfig)
        {
            return new DeviceConfigV2Ex(tagDeviceProbeConfig);
        }
        private bool is_DeviceProbeV2Fun = false;
        /// <summary>
        /// SDK probe callback. When reports are accepted, it boxes the record and hands it to the
        /// object overload on a task, so the SDK thread returns without waiting for the lock or the
        /// list updates. The token is a plain non-cancellable one.
        /// </summary>
        private void CB_DeviceProbeV2Fun(ref tagDeviceProbeConfigV2 cConfigV2)
        {
            if (isAutomaticSearchDev == false)
            {
                CancellationToken cancellationToken = new CancellationToken(false);
                Task task = Task.Factory.StartNew(CB_DeviceProbeV2Fun, cConfigV2, cancellationToken);
            }
        }
        /// <summary>
        /// Merges one probe report into the list, keyed by serial number. A matching serial with
        /// the same IP changes nothing. A matching serial with a new IP replaces the old entry in
        /// place, but only if that entry holds a login handle. An unknown serial is added only if
        /// its IP contains the ToolStatics.GetIPsEx() string and no listed entry has that exact IP.
        /// Reports that arrive while another is being merged are dropped by the flag check.
        /// </summary>
        private void CB_DeviceProbeV2Fun(object cConfig)
        {
            if (is_DeviceProbeV2Fun == true)
                return;
            is_DeviceProbeV2Fun = true;
            try
            {
                tagDeviceProbeConfigV2 tagDeviceProbeConfigV = (tagDeviceProbeConfigV2)cConfig;
                var cConfigV2 = new tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV);
                bool isfind = false;
                tagDeviceProbeConfigV2Ex tagDeviceProbeold = null;
                if (cConfigV2 != null)
                {
                    // The scan and the add hold lockObj, as the timers' edits of the list do.
                    lock (lockObj)
                    {
                        if (TagDeviceProbeConfigV2S != null)
                        {
                            foreach (var tagDeviceProbeConfigV2info in TagDeviceProbeConfigV2S)
                            {
                                if (tagDeviceProbeConfigV2info != null)
                                {
                                    // Serials are compared with ==, and the IP byte arrays are
                                    // compared element by element through
                                    // StructuralEqualityComparer rather than by reference.
                                    if (cConfigV2.m_szSerialNum == tagDeviceProbeConfigV2info.m_szSerialNum)
                                    {
                                        if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(cConfigV2.m_bytDevIP, tagDeviceProbeConfigV2info.m_bytDevIP))
                                        {
                                            tagDeviceProbeold = tagDeviceProbeConfigV2info;
                                        }
                                        isfind = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    // The scan stops at the first null entry, so any entries after
                                    // it are not compared.
                                    break;
                                }
                            }
                        }
                    }

                    if (isfind == false)
                    {
                        var OldFind = false;
                        var ip = System.Text.Encoding.UTF8.GetString(cConfigV2.m_bytDevIP).Replace("\0", "");
                        lock (lockObj)
                        {
                            if (ip.Contains(ToolStatics.GetIPsEx()))
                            {
                                bool ipListed = false;
                                foreach (tagDeviceProbeConfigV2Ex tagDeviceip in TagDeviceProbeConfigV2S)
                                {
                                    if (tagDeviceip == null)
                                        break;
                                    var tIP = System.Text.Encoding.UTF8.GetString(tagDeviceip.m_bytDevIP).Replace("\0", "");
                                    if (ip == tIP)
                                    {
                                        ipListed = true;
                                        break;
                                    }
                                }
                                // This second check stops a device that reports a new serial from
                                // an address already listed from being added twice.
                                if (!ipListed)
                                {
                                    TagDeviceProbeConfigV2S.Add(cConfigV2);

                                }
                            }
                        }
                    }
                    else
                    {
                        if (tagDeviceProbeold != null)
                        {
                            // Only an old entry with a login handle other than -1 is swapped. The
                            // swap runs on the UI dispatcher, and the new entry takes the old
                            // one's position so list order is kept.
                            if (tagDeviceProbeold.hUser != new IntPtr(-1))
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    var index = TagDeviceProbeConfigV2S.IndexOf(tagDeviceProbeold);
                                    TagDeviceProbeConfigV2S.RemoveAt(index);
                                    TagDeviceProbeConfigV2S.Insert(index, cConfigV2);
                                }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "CB_DeviceProbeV2Fun--添加设备");
            }
            // The flag is cleared after the catch, so an exception while merging still lets the
            // next report through.
            is_DeviceProbeV2Fun = false;
        }
        /// <summary>
        /// Stops the probe timer, then the SDK probe, and clears isDeviceProbeStart so the next
        /// DeviceProbeStartV2 call or timer0 tick starts a new probe instead of refreshing. If the
        /// SDK stop throws, the flag stays true.
        /// </summary>
        public void DeviceProbeStopV2()
        {
            try
            {
                StopSDeviceProbeTimer();
                VideoNetClient_DeviceProbeStopV2();
                isDeviceProbeStart = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DeviceProbeStopV2");
            }
        }
        /// <summary>
        /// Empties the device list under the lock and then stops probing; open streams and logins
        /// of listed devices are not touched here.
        /// </summary>
        public void StopAllDevice()
        {
            try
            {
                lock (lockObj)
                {
                    TagDeviceProbeConfigV2S.Clear();
                }
                DeviceProbeStopV2();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "StopAllDevice");
            }
        }
        /// <summary>
        /// Timer that keeps the probe running and automatically opens a device when none is
        /// current.
        /// </summary>
        System.Timers.Timer DeviceProbeTimer0;
        /// <summary>
        /// Creates the timer on the first call with AutoReset, so it keeps firing every 1000 ms. A
        /// later call sleeps 100 ms on the caller's thread, sets isProbe to true and restarts the
        /// timer.
        /// </summary>
        public void SDeviceProbeTimerReset0()
        {
            if (DeviceProbeTimer0 == null)
            {
                DeviceProbeTimer0 = new System.Timers.Timer();
                DeviceProbeTimer0.Elapsed += new System.Timers.ElapsedEventHandler(OnDeviceProbeTimerEvent0);
                DeviceProbeTimer0.Interval = 100;
                DeviceProbeTimer0.AutoReset = true;
                DeviceProbeTimer0.Start();
                DeviceProbeTimer0.Interval = 1000;
            }
            else
            {
                Thread.Sleep(100);
                isProbe = true;
                DeviceProbeTimer0.Stop();
                DeviceProbeTimer0.Interval = 100;
                DeviceProbeTimer0.Start();
                DeviceProbeTimer0.Interval = 1000;
            }
        }
        /// <summary>
        /// DeviceProbeTimer0 is created only by SDeviceProbeTimerReset0, so calling this before
        /// then throws a NullReferenceException.
        /// </summary>
        private void SetDeviceProbeTimer0Interval(int nInterval)
        {
            DeviceProbeTimer0.Interval = nInterval;
        }

        public void StopSDeviceProbeTimerReset0()
        {
            if (DeviceProbeTimer0 != null)
                DeviceProbeTimer0.Stop();
        }

        /// <summary>
        /// Each tick starts the probe if none is running, otherwise refreshes it, and then may open
        /// a device. The open targets the last list entry with user "admin" and runs only when
        /// there is no current device, no open in progress and at least one entry. An entry that
        /// fails to open is removed, so with [A, B, C] the tick tries C, drops it on failure, and
        /// the next tick tries B.
        /// </summary>
        private void OnDeviceProbeTimerEvent0(object sender, ElapsedEventArgs e)
        {
            tagDeviceProbeParameter tagDeviceProbePara = new tagDeviceProbeParameter();
            tagDeviceProbePara.m_wBeginPort = 5555;
            tagDeviceProbePara.m_wEndPort = 5555;
            DeviceProbeTimer0.Interval = 1000;
            if (isDeviceProbeStart == false)
            {
                try
                {
                    // A new delegate is made on every start attempt. The flag is set before the
                    // call and put back to false on a nonzero status or an exception, so the next
                    // tick tries again.
                    isDeviceProbeStart = true;
                    cB_DeviceProbeV2 = new CB_DeviceProbeV2(CB_DeviceProbeV2Fun);
                    var status = VideoNetClient_DeviceProbeStartV2(ref tagDeviceProbePara, cB_DeviceProbeV2);
                    GC.KeepAlive(cB_DeviceProbeV2);
                    if (status == 0)
                        isDeviceProbeStart = true;
                    else
                        isDeviceProbeStart = false;
                }
                catch (Exception ex)
                {
                    isDeviceProbeStart = false;
                }
            }
            else
            {
                VideoNetClient_DeviceProbeRefreshV2(ref tagDeviceProbePara);

                GC.KeepAlive(cB_DeviceProbeV2);
            }
            if (CurtagDeviceConfigV2 == null && isOpen == false && TagDeviceProbeConfigV2S.Count > 0)
            {
                // isOpen is raised before the call; StreamOpen clears it again on each of its
                // return paths, including after a caught exception.
                isOpen = true;
                // The whole login, ping and stream setup runs inside lockObj, so the probe worker
                // and the online check wait for it before touching the list.
                lock (lockObj)
                {
                    var DeviceProbeConfigV2 = TagDeviceProbeConfigV2S[TagDeviceProbeConfigV2S.Count - 1];

                    var status = StreamOpen(DeviceProbeConfigV2, "admin", Pssw, IntPtrs);
                    if (status != 0)
                        TagDeviceProbeConfigV2S.RemoveAt(TagDeviceProbeConfigV2S.Count - 1);
                   
                }
            }
        }
        /// <summary>
        /// Timer for a short probe burst: OnDeviceProbeTimerEvent stops it after its second probe.
        /// </summary>
        System.Timers.Timer DeviceProbeTimer;

        /// <summary>
        /// The first tick comes 100 ms after the timer starts, and the handler switches the
        /// interval to 1000 ms. A later call sleeps 100 ms on the caller's thread before restarting
        /// the timer, so the burst runs again.
        /// </summary>
        public void SDeviceProbeTimerReset()
        {
            isConfigDeving = false;
            if (DeviceProbeTimer == null)
            {
                DeviceProbeTimer = new System.Timers.Timer();
                DeviceProbeTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnDeviceProbeTimerEvent);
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
        /// <summary>
        /// Example: the tick at about 100 ms probes with nTimes = 1, and the tick about 1000 ms
        /// later probes with nTimes = 2. That second tick stops the timer, resets nTimes to 0 and
        /// sets isConfigDeving back to true. Ticks that see isProbe false do nothing.
        /// </summary>
        private void OnDeviceProbeTimerEvent(object sender, ElapsedEventArgs e)
        {
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Interval = 1000;
            if (isProbe)
            {
                DeviceProbeStartV2();
                if (nTimes > 1)
                {
                    StopSDeviceProbeTimer();
                    nTimes = 0;
                    isOPenTimer = false;
                    isConfigDeving = true;
                }
            }
            else
            {

            }
        }
        /// <summary>
        /// Stops only the burst timer and clears isOPenTimer; nTimes keeps its value here.
        /// </summary>
        public void StopSDeviceProbeTimer()
        {
            if (DeviceProbeTimer != null)
                DeviceProbeTimer.Stop();
            isOPenTimer = false;
        }
        /// <summary>
        /// The clear runs under the same lock as the other list edits; an exception is logged and
        /// swallowed.
        /// </summary>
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
        /// Calls the SDK stop directly, without stopping any timer or clearing isDeviceProbeStart,
        /// so a later probe call still refreshes rather than starting a new probe.
        /// </summary>
        public void StopcB_DeviceProbeV2()
        {
            GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeStopV2();
        }
        /// <summary>
        /// One-shot timer (AutoReset is false) whose only effect, 10000 ms after a start or
        /// restart, is to set isAutomaticSearchDev back to false.
        /// </summary>
        System.Timers.Timer timerSearchInterval;

        public void AutomaticSearchDevReset()
        {
            if (timerSearchInterval == null)
            {
                timerSearchInterval = new System.Timers.Timer();
                timerSearchInterval.Elapsed += new System.Timers.ElapsedEventHandler(OnAutomaticSearchDevEvent);
                timerSearchInterval.Interval = 10000;
                timerSearchInterval.AutoReset = false;
                timerSearchInterval.Start();
            }
            else
            {
                Thread.Sleep(100);
                isProbe = true;
                timerSearchInterval.Stop();
                timerSearchInterval.Interval = 10000;
                timerSearchInterval.Start();
            }
        }

        public void StopAutomaticSearchDevReset()
        {
            if (timerSearchInterval != null)
                timerSearchInterval.Stop();
        }
        private void OnAutomaticSearchDevEvent(object sender, ElapsedEventArgs e)
        {
            isAutomaticSearchDev = false;
        }
        /// <summary>
        /// True while a StreamOpen call is running. OnDeviceProbeTimerEvent0 also sets it before
        /// calling StreamOpen, and the online check clears it when it drops the current device.
        /// </summary>
        private bool isOpen = false;

        /// <summary>
        /// Logs in to the device and plays its channel 0 video in playerWnd. The order is ping,
        /// login, connect, open, play. On success it disables the AI overlay, sets the volume to 0,
        /// starts the online-check timer and makes the entry current. A failed ping returns -1 with
        /// no SDK call, and a failed login returns the login status. A failed play stops,
        /// disconnects and logs out, resets both handles and returns the play status.
        /// </summary>
        public int StreamOpen(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string Name, string Pass, IntPtr playerWnd)
        {
            isOpen = true;
            int st = -1;
            if (tagDeviceProbeConfigV2Exp == null)
            {
                isOpen = false;
                return -1;
            }
            try
            {
                M_Index = 0;
                tagUserLoginPara loginPara = new tagUserLoginPara();
                // The server IP comes from the NUL-padded byte field with padding and whitespace
                // removed, and the command port comes from m_wCmdPort.
                loginPara.sServerIP = System.Text.Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP);
                loginPara.sServerIP = loginPara.sServerIP.Replace("\0", "").Trim();
                loginPara.dwCommandPort = (uint)(tagDeviceProbeConfigV2Exp.m_wCmdPort);
                // A null or empty user name falls back to "admin"; the password is passed through
                // unchanged.
                if (string.IsNullOrEmpty(Name))
                {
                    Name = "admin";
                }

                loginPara.sUName = Name;
                loginPara.sUPass = Pass;
                loginPara.dwReserve = new uint[3];

                // The credentials are handed to TestItemHTTPHeler before the ping, so they are set
                // even when the device then proves unreachable.
                TestItemHTTPHeler.Instance.SetUesr(Name, Pass);

                var pingOk = ToolStatics.PingTestEx(loginPara.sServerIP);
                if (!pingOk)
                {
                    Logger.Info("PING设备失败；IP：" + loginPara.sServerIP);
                    isOpen = false;
                    return -1;
                }
                // The login handle is written straight into the device entry. On failure logout is
                // still called on whatever handle was returned, and the login status is returned.
                st = VNCIU_UserLogin(out tagDeviceProbeConfigV2Exp.hUser, ref loginPara);
                if (st != 0)
                {
                    VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);
                    Logger.Info($"登录设备失败；Status {st}");
                    isOpen = false;
                    return st;
                }
                else
                {
                    Logger.Info($"1登录设备成功{tagDeviceProbeConfigV2Exp.m_bytP2PUUID}{tagDeviceProbeConfigV2Exp.hUser}；Status {st}");
                }
                tagRealStreamPara tagRealStreamConnectParam = new tagRealStreamPara();

                tagRealStreamConnectParam.dwChannel = 0;
                tagRealStreamConnectParam.eMediaType = eStreamMediaType.eStreamVideo;
                tagRealStreamConnectParam.eTransferMode = eStreamTransferMode.eStreamTCP;

                tagRealStreamConnectParam.dwReserve = new uint[2];
                CurDeviceConfigV2IsLost = false;
                // The stream handle is written straight into the entry through ref, on the login
                // handle obtained above.
                st = VNCIU_RealStreamConnect(ref tagDeviceProbeConfigV2Exp.hStream, tagDeviceProbeConfigV2Exp.hUser, ref tagRealStreamConnectParam);
                if (st == 0)
                {
                    IntPtr pcsrc = new IntPtr(-1);
                    byte[] b1 = new byte[1024 * 50];
                    st = VNCIU_StreamOpenEx(
                        tagDeviceProbeConfigV2Exp.hStream,
                       eDecodeMode.eDecHardEx,
                       eDecodeShowMode.eStretchShowMode,
                       ParseRGB(System.Windows.Media.Colors.White)
                       , eDrawFuncMode.NoDrawFunc
                     , null, 0, 3264, 2448);

                    if (st == 0)
                    {
                        tagDeviceProbeConfigV2Exp.isrLogin = true;
                        st = VNCIU_StreamPlay(tagDeviceProbeConfigV2Exp.hStream, playerWnd);

                        if (st == 0)
                        {
                            // These calls run only after play returned 0, and their statuses are
                            // not checked.
                            VNCIU_StreamSetAIOverlayEnable(tagDeviceProbeConfigV2Exp.hStream, 0);
                            VNCIU_StreamSetVolume(tagDeviceProbeConfigV2Exp.hStream, 0);
                            // The online timer's first tick comes 5000 ms later, after
                            // CurtagDeviceConfigV2 has been set on the next line.
                            DeviceIsOnlineTimerTimerReset();
                            CurtagDeviceConfigV2 = tagDeviceProbeConfigV2Exp;

                        }
                        else
                        {

                            // The play status is saved because the teardown calls below overwrite
                            // st, and it is restored so the caller sees why the open failed.
                            int playSt = st;
                            st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                            if (st != 0)
                            {
                                Logger.Info(string.Format("VNCIU_StreamStop A {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.m_bytP2PUUID, st));

                            }
                            st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                            if (st != 0)
                            {
                                Logger.Info(string.Format("VNCIU_RealStreamDisconnect {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString(), st));

                            }
                            st = VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);
                            tagDeviceProbeConfigV2Exp.hStream = new IntPtr(-1);
                            tagDeviceProbeConfigV2Exp.hUser = new IntPtr(-1);
                            st = playSt;
                            Logger.Info(string.Format("打开失败VNCIU_StreamPlay {0}", st));

                        }
                    }
                }
                else
                {
                    // Stream connect failed: the session is logged out and the entry's login
                    // handle is reset to -1.
                    VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);
                    tagDeviceProbeConfigV2Exp.hUser = new IntPtr(-1);

                    Logger.Info(string.Format("打开失败VNCIU_StreamOpenEx {0}", st));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "打开视频异常");
            }
            // Reached after success, after the failure branches that do not return early, and
            // after a caught exception, so isOpen is cleared on every path.
            isOpen = false;
            return st;
        }
        /// <summary>
        /// Tears down the entry's streams in the order hStream2, hStream1, then hStream, skipping
        /// any handle that is -1. Each stop or disconnect counts as done on status 0 or 1. The
        /// stops for hStream2 and hStream1 get up to three attempts, and every other call gets up
        /// to two. Returns the status of the last call made, or 0 if no handle was open. The entry
        /// must not be null, as its fields are read without a check.
        /// </summary>
        public int OnlyStopStream(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            int st = 0;

            if (tagDeviceProbeConfigV2Exp.hStream2 != new System.IntPtr(-1))
            {
                try
                {
                    st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    if (st != 0 && st != 1)
                        st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    if (st != 0 && st != 1)
                        st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    if (st != 0)
                    {
                        Logger.Info("VNCIU_StreamStop  hStream2" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID + "," + LangHelper.GetResource("ToolCore_ToolStatics_Fail") + "");

                    }
                    st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream2);
                    if (st != 0 && st != 1)
                        st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream2);
                    if (st != 0)
                    {
                        Logger.Info("VNCIU_RealStreamDisconnect  hStream2" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString() + "," + LangHelper.GetResource("ToolCore_ToolStatics_Fail") + "");

                    }

                    // The reset sits inside the try, so an exception from the SDK leaves hStream2
                    // unchanged, and the empty catch hides it.
                    tagDeviceProbeConfigV2Exp.hStream2 = new IntPtr(-1);
                }
                catch
                {
                }
            }

            if (tagDeviceProbeConfigV2Exp.hStream1 != new System.IntPtr(-1))
            {
                try
                {
                    st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);
                    if (st != 0 && st != 1)
                        st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);
                    if (st != 0 && st != 1)
                        st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);

                    if (st != 0)
                    {
                        Logger.Info("VNCIU_StreamStop  hStream1" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID + "," + LangHelper.GetResource("ToolCore_ToolStatics_Fail") + "");

                    }
                    st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream1);
                    if (st != 0 && st != 1)
                        st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream1);
                    if (st != 0)
                    {
                        Logger.Info("VNCIU_RealStreamDisconnect  hStream1" + tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString() + "," + LangHelper.GetResource("ToolCore_ToolStatics_Fail") + "");

                    }

                    tagDeviceProbeConfigV2Exp.hStream1 = new IntPtr(-1);
                }
                catch
                {
                }
            }
            // Unlike the two blocks above, this block has no try, so an exception here reaches the
            // caller; StreamStop catches it.
            if (tagDeviceProbeConfigV2Exp.hStream != new System.IntPtr(-1))
            {
                st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0 && st != 1)
                    st = VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0)
                {
                    Logger.Info(string.Format("VNCIU_StreamStop {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.m_bytP2PUUID, st));

                }
                st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0 && st != 1)
                    st = VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                if (st != 0)
                {
                    Logger.Info(string.Format("VNCIU_RealStreamDisconnect {0},失败 Status:{1}", tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString(), st));

                }
                else
                {
                    Logger.Info(string.Format("关闭 {0},hStream{1},OK", tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString(), tagDeviceProbeConfigV2Exp.hStream));

                }
                // Only the main stream also clears isrLogin; the main handle goes back to -1
                // whatever the statuses were.
                tagDeviceProbeConfigV2Exp.isrLogin = false;
                tagDeviceProbeConfigV2Exp.hStream = new IntPtr(-1);
            }
            return st;
        }
        /// <summary>
        /// Runs the teardown on a new entry built from the argument. The logout is started on its
        /// own task with the saved login handle, so the caller does not wait for it. The original
        /// argument then gets isrLogin false and both hStream and hUser reset to -1, whatever the
        /// teardown returned.
        /// </summary>
        public void StreamStop(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp = new tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2Ex);
            try
            {
                int Status = 0;
                if (tagDeviceProbeConfigV2Exp != null)
                {
                    Status = OnlyStopStream(tagDeviceProbeConfigV2Exp);
                    if (tagDeviceProbeConfigV2Exp.hUser != new System.IntPtr(-1))
                    {
                        // The handle is copied into a local so the task logs out that value even
                        // after the fields are reset below.
                        IntPtr ptr = tagDeviceProbeConfigV2Exp.hUser;
                        Task task = new Task(new Action(() =>
                        {
                            Status = VNCIU_UserLogout(ptr);
                            if (Status != 0)
                                Logger.Info(string.Format("VNCIU_UserLogou失败！Status ={0} hUser ={1}", Status, ptr));
                        }));
                        task.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "MainViewModel");
            }

            if (tagDeviceProbeConfigV2Ex != null)
            {
                tagDeviceProbeConfigV2Ex.isrLogin = false;
                tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
            }
        }
        /// <summary>
        /// For event type 2 with all three parameters zero, it queues the single-argument overload
        /// on a task. Every other event is ignored, and 0 is returned in all cases.
        /// </summary>
        int CB_UserEvent(IntPtr hUser, uint dwEventType, uint dwParam1, uint dwParam2, uint dwParam3, uint dwUserData)
        {
            var reslut = 0;
            if (dwEventType == 2)
            {
                if (dwParam1 == 0 && dwParam2 == 0 && dwParam3 == 0)
                {
                    Task task = new Task(new Action(() => CB_UserEvent(hUser)));
                    task.Start();
                }
            }
            return reslut;

        }
        /// <summary>
        /// Empty, so the task queued by the callback above finishes without doing anything.
        /// </summary>
        void CB_UserEvent(IntPtr hUser)
        {
        }
        /// <summary>
        /// Counts consecutive online-check ticks on which VideoNetClient_DeviceIsOnline returned 1;
        /// any other return value resets it to 0.
        /// </summary>
        int nOnline = 0;

        System.Timers.Timer DeviceIsOnlineTimer;

        bool isOnlineTimer = false;
        /// <summary>
        /// Resets the counter and (re)starts the repeating check with a first wait of 5000 ms; the
        /// handler then shortens the interval to 1500 ms.
        /// </summary>
        public void DeviceIsOnlineTimerTimerReset()
        {
            nOnline = 0;
            if (DeviceIsOnlineTimer == null)
            {
                DeviceIsOnlineTimer = new System.Timers.Timer();
                DeviceIsOnlineTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnDeviceIsOnlineTimerEvent);
                DeviceIsOnlineTimer.Interval = 5000;
                DeviceIsOnlineTimer.AutoReset = true;
                DeviceIsOnlineTimer.Start();
            }
            else
            {
                DeviceIsOnlineTimer.Stop();
                DeviceIsOnlineTimer.Interval = 5000;
                DeviceIsOnlineTimer.AutoReset = true;
                DeviceIsOnlineTimer.Start();
            }

        }
        /// <summary>
        /// System.Timers ticks can overlap on pool threads, so isOnlineTimer makes a tick that
        /// finds a check still running skip its work. Example: the check returns 1 at 5 s, so
        /// nOnline is 1, and again at 6.5 s, so nOnline is 2. That tick stops the stream, removes
        /// the entry with the same serial, stops the timer and clears the current device, which
        /// lets OnDeviceProbeTimerEvent0 open another one.
        /// </summary>
        private void OnDeviceIsOnlineTimerEvent(object sender, ElapsedEventArgs e)
        {
            DeviceIsOnlineTimer.Interval = 1500;
            if (isOnlineTimer == false)
            {
                isOnlineTimer = true;
                try
                {
                    if (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.hUser != new System.IntPtr(-1))
                    {
                        var ip = System.Text.Encoding.UTF8.GetString(CurtagDeviceConfigV2.m_bytDevIP).Replace("\0", "");
                        var mac = ToolStatics.Instance.GetMacEx(CurtagDeviceConfigV2.m_bytDevIP);
                        // The device check uses the entry's IP and command port with a timeout
                        // argument of 500.
                        int isonline = VideoNetClient_DeviceIsOnline(ip, CurtagDeviceConfigV2.m_wCmdPort, 500);
                        if (isonline == 1)
                        {

                            nOnline += 1;
                            if (nOnline >= 2)
                            {
                                string Resulta = LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_9") ?? "";
                                Resulta = Resulta.Replace("{nOnline}", nOnline.ToString());
                                StreamStop(CurtagDeviceConfigV2);
                                Logger.Info("关闭设备" + CurtagDeviceConfigV2.m_szSerialNum + "," + CurtagDeviceConfigV2.m_bytP2PUUID + "," + CurtagDeviceConfigV2.m_szTypeName);

                                lock (lockObj)
                                {
                                    // The list is searched from the end, and only the last entry
                                    // with a matching serial is removed.
                                    for (int i = TagDeviceProbeConfigV2S.Count - 1; i >= 0; i--)
                                    {
                                        if (TagDeviceProbeConfigV2S[i] != null)
                                        {
                                            if (TagDeviceProbeConfigV2S[i].m_szSerialNum == CurtagDeviceConfigV2.m_szSerialNum)
                                            {
                                                TagDeviceProbeConfigV2S.RemoveAt(i);
                                                Logger.Info("删除设备" + CurtagDeviceConfigV2.m_szSerialNum + "," + CurtagDeviceConfigV2.m_bytP2PUUID + "," + CurtagDeviceConfigV2.m_szTypeName);

                                                break;
                                            }
                                        }
                                    }
                                }

                                Logger.Info("检测到设备已断开，测试中断 ");
                                // The timer stops itself here and is restarted only through
                                // DeviceIsOnlineTimerTimerReset, which StreamOpen calls after a
                                // successful play.
                                StopDeviceIsOnlineTimer();
                                nOnline = 0;
                                CurDeviceConfigV2IsLost = true;
                                isOpen = false;
                                CurtagDeviceConfigV2 = null;
                            }

                        }
                        else
                        {
                            nOnline = 0;
                        }

                    }
                    else
                    {
                        // With no current device, or one without a login handle, there is nothing
                        // to watch, so the timer stops.
                        StopDeviceIsOnlineTimer();
                    }
                }
                catch (Exception ex)
                {
                    // On an exception the current device is dropped without teardown or removal,
                    // and the timer keeps running; the next tick then finds no device and stops
                    // it.
                    CurtagDeviceConfigV2 = null;
                    Logger.Error(ex, "OnDeviceIsOnlineTimerEvent");
                }
                finally
                {

                }
                isOnlineTimer = false;

            }
        }
        /// <summary>
        /// Stops the check and zeroes the counter; it does not touch isOnlineTimer or the current
        /// device.
        /// </summary>
        public void StopDeviceIsOnlineTimer()
        {
            if (DeviceIsOnlineTimer != null)
                DeviceIsOnlineTimer.Stop();
            nOnline = 0;
        }
        public string isfocus = "";
        private int PTZPara2 = 0;
        /// <summary>
        /// Channel number sent with every PTZ call; it stays 0 unless a caller assigns it.
        /// </summary>
        public uint ptzChannel = 0;
        /// <summary>
        /// Does nothing when there is no current device, and only logs when its login handle is -1.
        /// The command code chooses the last PTZ argument: ZoomIn sends 3, ZoomOut sends 1, and the
        /// raw codes 111 and 112 are remapped to ZoomIn with 10 and ZoomOut with 2. Every other
        /// code sends 0. The SDK status is not checked.
        /// </summary>
        public void SetPTZ(int inParam1, int eCommandCode)
        {
            if (CurtagDeviceConfigV2 != null)
            {
                int eCommandCodeNew = 0;
                int PTZPara = 0;
                if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomIn)
                {
                    PTZPara = 3;
                }
                else
                {
                    if (eCommandCode == 111)
                    {
                        eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomIn;
                        PTZPara = 10;

                    }
                    else
                    {
                        if (eCommandCode == 112)
                        {
                            eCommandCode = (int)ePTZControlCmdCode.ePTZControlCodeZoomOut;
                            PTZPara = 2;

                        }
                        else
                        {
                            if (eCommandCode == (int)ePTZControlCmdCode.ePTZControlCodeZoomOut)
                            {
                                PTZPara = 1;

                            }
                        }
                    }
                }

                if (CurtagDeviceConfigV2.hUser != new System.IntPtr(-1))
                {

                    // The three mode commands are sent only when inParam1 is not negative and
                    // carry 0 as their second value; every other command is always sent, with 8.
                    if (eCommandCode == (int)ePTZControlCmdCode.PAN_TILT_MODE || eCommandCode == (int)ePTZControlCmdCode.ZOOM_FOCUS_MODE || eCommandCode == (int)ePTZControlCmdCode.HIGHT_SPEED)
                    {
                        if (inParam1 >= 0)
                        {
                            var kst = VNCIU_PtzControl(CurtagDeviceConfigV2.hUser, ptzChannel, (ePTZControlCmdCode)eCommandCode, inParam1, 0, 0, PTZPara);
                        }
                    }
                    else
                    {

                        var kst = VNCIU_PtzControl(CurtagDeviceConfigV2.hUser, ptzChannel, (ePTZControlCmdCode)eCommandCode, inParam1, 8, 0, PTZPara);

                    }
                }
                else
                {
                    Logger.Info(string.Format("云台操作时，设备已经断开 {0}；eCommandCode{1}", inParam1, eCommandCode));
                }
            }
        }
    }
}
