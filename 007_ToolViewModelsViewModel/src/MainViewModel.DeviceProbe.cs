/*
 * Loads and saves the tool's INI settings, logs a user in against the database, starts and stops
 * the video SDK according to device type, and maintains the list of devices found by network
 * probing. SDK probe callbacks are handed to a task and then filtered under lockObj into
 * TagDeviceProbeConfigV2S, which the removal methods also change. StreamOpen takes one probed
 * entry through ping, login, real-stream connect, decoder open and play, and stores the resulting
 * handles on that entry. It marks the entry isrLogin, which DelDeviceProbe uses to decide what to
 * keep. ClassAppConfig, built by ReadAppConfig, holds the DevType that selects the SDK path in
 * start, stop and probing.
 */
using GalaSoft.MvvmLight;
using ToolCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VideoNetSDK;

namespace ToolViewModels.ViewModel
{
    public partial class MainViewModel : ViewModelBase
    {
        //读本地配置文件
        private void ReadAppConfig()
        {
            // One try block covers every read, so an exception stops all later settings from
            // loading and is only logged. Values assigned before the failure keep what they
            // received.
            try
            {
                // A new settings object replaces the previous one on every call, so nothing
                // assigned to the old object carries over.
                ClassAppConfig = new ToolModels.ClassAppConfig();
                string DevTypeString = INI.ReadIni("WinActivation", "DevType", INI.WpfAppTestToolConfig);
                int DevTypeInt = 0;
                if (!string.IsNullOrEmpty(DevTypeString))
                {
                    // int.TryParse writes 0 when parsing fails, so a value like "abc" gives
                    // DevType 0, the same as a missing key.
                    int.TryParse(DevTypeString, out DevTypeInt);
                }
                ClassAppConfig.DevType = DevTypeInt;
                // The value is kept both on the settings object and on the view-model property.
                // The SDK start, stop and probe code below reads ClassAppConfig.DevType.
                DevType = DevTypeInt;
                ToolStatics.MACaddress = INI.ReadIni("WinActivation", "PCMAC", INI.WpfAppTestToolConfig);

                //登录输入框
                string WinActivationUser = INI.ReadIni("WinActivation", "user", INI.WpfAppTestToolConfig);
                ClassAppConfig.User = WinActivationUser;
                string WinActivationPssw = INI.ReadIni("WinActivation", "pssw", INI.WpfAppTestToolConfig);
                ClassAppConfig.Pssw = WinActivationPssw;
                string WIFIUser = INI.ReadIni("WinActivation", "WIFIuser", INI.WpfAppTestToolConfig);
                ClassAppConfig.WIFIUser = WIFIUser;
                string WIFIPssw = INI.ReadIni("WinActivation", "WIFIpssw", INI.WpfAppTestToolConfig);
                ClassAppConfig.WIFIPssw = WIFIPssw;
                string WIFIthreshold = INI.ReadIni("WinActivation", "WIFIthreshold", INI.WpfAppTestToolConfig);
                // A missing or non-numeric threshold becomes 0.
                int.TryParse(WIFIthreshold, out int WIFIthresholdInt);
                ClassAppConfig.WIFIthreshold = WIFIthresholdInt;
                ClassAppConfig.ServiceID = INI.ReadIni("WinActivation", "ServiceID", INI.WpfAppTestToolConfig);
                ClassAppConfig.FlowServiceID = INI.ReadIni("WinActivation", "FlowServiceID", INI.WpfAppTestToolConfig);
                string AutomaticLogon = INI.ReadIni("WinActivation", "automaticLogon", INI.WpfAppTestToolConfig);
                bool AutomaticLogonbool = false;
                // bool.TryParse accepts only "true" or "false", ignoring case. Any other text,
                // including an empty value, leaves the flag false.
                bool.TryParse(AutomaticLogon, out AutomaticLogonbool);
                ClassAppConfig.AutomaticLogon = AutomaticLogonbool;
                string WinActivationSavePssw = INI.ReadIni("WinActivation", "savePssw", INI.WpfAppTestToolConfig);
                bool SavePsswbool = false;
                bool.TryParse(WinActivationSavePssw, out SavePsswbool);
                ClassAppConfig.SavePssw = SavePsswbool;
                string WinActivationRGBrush = INI.ReadIni("WinActivation", "RGBrush", INI.WpfAppTestToolConfig);
                // An empty RGBrush falls back to the resource key "WinBg_Key1", so the lookup
                // below always has a key.
                if (!string.IsNullOrEmpty(WinActivationRGBrush))
                {
                    ClassAppConfig.RGBrush = WinActivationRGBrush;
                }
                else
                {
                    ClassAppConfig.RGBrush = "WinBg_Key1";
                }
                // The `as` cast gives null when the resource is not a SolidColorBrush. If
                // Application.Current is null the resulting exception ends loading at this point.
                WinBackg = System.Windows.Application.Current.Resources[ClassAppConfig.RGBrush] as System.Windows.Media.SolidColorBrush;
                //视频共用
                string WinActivationshare = INI.ReadIni("WinActivation", "isshare", INI.WpfAppTestToolConfig);
                int WinActivationshareInt = 0;
                // isShare stays 0 unless the stored text is a valid integer.
                int.TryParse(WinActivationshare, out WinActivationshareInt);
                ClassAppConfig.isShare = WinActivationshareInt;

                string WinActivationTSFilePath = INI.ReadIni("WinActivation", "TSFilePath", INI.WpfAppTestToolConfig);
                ClassAppConfig.TSFilePath = WinActivationTSFilePath;
                string L4KP6SOTASFilePath = INI.ReadIni("L4K", "P6SOTASFilePath", INI.WpfAppTestToolConfig);
                ClassAppConfig.P6SOTASFilePath = L4KP6SOTASFilePath;

                string L4KVersion = INI.ReadIni("L4K", "L4KVersion", INI.WpfAppTestToolConfig);
                // The version string is assigned before GetL4KSNKeyS is called.
                szSoftwareVersion = L4KVersion;
                GetL4KSNKeyS();
                //语言
                string Lang = INI.ReadIni("WinActivation", "Lang", INI.WpfAppTestToolConfig);
                ClassAppConfig.Lang = Lang;

                //最后测试设备型号
                string NeedDeviceVersion = INI.ReadIni("WinActivation", "NeedDeviceVersion", INI.WpfAppTestToolConfig);
                this.NeedDeviceVersion = NeedDeviceVersion;
                //最后测试通信版本
                string Need4GVersion = INI.ReadIni("WinActivation", "Need4GVersion", INI.WpfAppTestToolConfig);
                this.Need4GVersion = Need4GVersion;
                //授权
                string isrecord = INI.ReadIni("WinActivation", "isrecord", INI.WpfAppTestToolConfig);
                ClassAppConfig.isrecord = isrecord;
                //关闭相机，不刷新视频
                string isfocus = INI.ReadIni("WinActivation", "focus", INI.WpfAppTestToolConfig);
                this.isfocus = isfocus;
                string TempCloseVideo = INI.ReadIni("WinActivation", "TempCloseVideo", INI.WpfAppTestToolConfig);
                this.TempCloseVideo = TempCloseVideo;
                //云执速度
                string PTZspeed = INI.ReadIni("WinActivation", "PTZspeed", INI.WpfAppTestToolConfig);
                int PTZspeedint = 0;
                // PTZ speed is accepted only when it parses and lies from 1 to 9. For example, "5"
                // is applied, while "0", "12" or "x" leave the current PTZspeed unchanged.
                var b= int.TryParse(PTZspeed, out PTZspeedint);
                if (b && PTZspeedint > 0 && PTZspeedint < 10)
                    this.PTZspeed = PTZspeedint;


                //批量检测是否需要判断设备类型
                this.NeedDeviceType = INI.ReadIni("WinActivation", "NeedDeviceType", INI.WpfAppTestToolConfig);
                this.NetworkDetection = INI.ReadIni("WinActivation", "NetworkDetection", INI.WpfAppTestToolConfig);
                this.MICVolume= INI.ReadIni("WinActivation", "MICVolume", INI.WpfAppTestToolConfig);

				//升级文件
                this.UpgradeFile = INI.ReadIni("Upgrade", "UpgradeFile", INI.WpfAppTestToolConfig);
                string isUpgradeFile = INI.ReadIni("Upgrade", "isUpgradeFile", INI.WpfAppTestToolConfig);
                bool isUpgradeFilebool;
                // A missing or invalid isUpgradeFile value gives false. Both upgrade values later
                // feed isNeedUpgrade in the probe callback.
                bool.TryParse(isUpgradeFile, out isUpgradeFilebool);
                this.IsUpgradeFile = isUpgradeFilebool;
                //打印参数
                ClassAppConfig.repeatPrint = INI.ReadIni("WinActivation", "RepeatPrint", INI.WpfAppTestToolConfig);
                string printing2 = INI.ReadIni("WinActivation", "printing2", INI.WpfAppTestToolConfig);
                // printing2 is overwritten only when non-empty, so an absent key keeps the
                // settings object's own value.
                if (!string.IsNullOrEmpty(printing2))
                {
                    ClassAppConfig.printing2 = printing2;
                }
                ClassAppConfig.isFileSvr = INI.ReadIni("WinActivation", "isFileSvr", INI.WpfAppTestToolConfig);

                // The "userID" section is read last, so an exception earlier in this method leaves
                // DictionaryName unbuilt.
                DictionaryNameFUN("userID", INI.WpfAppTestToolConfig);

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "ReadAppConfig");
            }
        }

        /// <summary>
        /// 记录PC名称下所有设备，那些已经检测过
        /// </summary>
        /// <param name="section"></param>
        /// <param name="iniFile"></param>
        private void DictionaryNameFUN(string section, string iniFile)
        {
            // GetKeys yields the keys of one section with their values. The list below is rebuilt
            // from it.
            var dic = INI.GetKeys(iniFile, section); //根据获取到的sections，对其中的值再循环遍历每个section的名称和值
            var keys = new List<string>(dic.Keys);
            // Sort followed by Reverse gives descending order under the default string comparer.
            // For example, keys A1, C3, B2 become C3, B2, A1.
            keys.Sort();
            keys.Reverse();
            // A fresh list replaces the previous one on each call. An empty section produces an
            // empty list.
            this.DictionaryName = new List<CategoryInfo>();
            foreach (var item in keys)
            {
                CategoryInfo categoryInfo = new CategoryInfo();
                categoryInfo.Name = item;
                categoryInfo.Value = dic[item];
                DictionaryName.Add(categoryInfo);
            }
        }

        //修改本地文件
        private void WriteAppConfig(int ServiceID)
        {
            // The user name is written on every save. How the password is stored depends on the
            // two flags below.
            INI.WriteIni("WinActivation", "user", UserModel.Name, INI.WpfAppTestToolConfig);
            // Automatic logon stores the password and forces savePssw to true, whatever SavePssw
            // holds.
            if (ClassAppConfig.AutomaticLogon)
            {
                INI.WriteIni("WinActivation", "pssw", UserModel.Pssw, INI.WpfAppTestToolConfig);
                INI.WriteIni("WinActivation", "savePssw", "true", INI.WpfAppTestToolConfig);
                INI.WriteIni("WinActivation", "automaticLogon", "true", INI.WpfAppTestToolConfig);
            }
            else
            {
                if (ClassAppConfig.SavePssw)
                {
                    INI.WriteIni("WinActivation", "pssw", UserModel.Pssw, INI.WpfAppTestToolConfig);
                    INI.WriteIni("WinActivation", "savePssw", "true", INI.WpfAppTestToolConfig);
                }
                else
                {
                    // Without automatic logon or saved password, the stored password is
                    // overwritten with an empty string.
                    INI.WriteIni("WinActivation", "pssw", "", INI.WpfAppTestToolConfig);
                    INI.WriteIni("WinActivation", "savePssw", "false", INI.WpfAppTestToolConfig);
                }
                INI.WriteIni("WinActivation", "automaticLogon", "false", INI.WpfAppTestToolConfig);
            }
            // ServiceID is written as passed in, not as read from the file.
            INI.WriteIni("WinActivation", "ServiceID", ServiceID, INI.WpfAppTestToolConfig);
        }

        //登录
        public bool logon(int ServiceID)
        {
            bool b = false;
            // UserModel is assigned even when the login fails, so a failed call can leave it null
            // or holding a rank of 0 or below.
            UserModel = DBHelper.Instance.logonDb(ClassAppConfig.User, ClassAppConfig.Pssw, out string UserModelkey);

            // Success needs a non-null model with Rank above 0. Otherwise nothing is written and
            // false is returned.
            if (UserModel != null && UserModel.Rank > 0)
            {
                UserModel.ServiceID = ServiceID;
                // A non-numeric FlowServiceID from the settings becomes 0 on the user model.
                int.TryParse(ClassAppConfig.FlowServiceID, out int FlowServiceID);
                UserModel.FlowServiceID = FlowServiceID;
                // Settings are saved only after a successful login, so the stored user and
                // password come from the last successful logon.
                WriteAppConfig(ServiceID);
                b = true;
            }

            return b;
        }

        public bool VideoNetClient_Start()
        {
            #region
            // Only an exception sets this to false. SDK return codes are not checked, and a
            // DevType other than 0, 1 or 2 does nothing yet still returns true.
            bool started = true;
            try
            {
                if (ClassAppConfig.DevType == 0)
                {
                    // StartUp runs before the attribute calls so the timeouts apply to the started
                    // SDK. The numbers are passed as given.
                    GlobalMembersVNCIU.VNCIU_StartUp();
                    GlobalMembersVNCIU.VNCIU_SetAttribute(eClientSDKAttributeType.eClientSDK_Attribute_UserLoginTimeout, 5000);
                    GlobalMembersVNCIU.VNCIU_SetAttribute(eClientSDKAttributeType.eClientSDK_Attribute_StreamHalfConnectLostTime, 2000);
                    GlobalMembersVNCIU.VNCIU_SetAttribute(eClientSDKAttributeType.eClientSDK_Attribute_StreamConnectedLostTime, 2000);
                    GlobalMembersVideoNetClient.VideoNetClient_SetAttribute(eClientSDKAttributeType.eClientSDK_Attribute_StreamConnectedLostTime, 2000);
                }
                else if (ClassAppConfig.DevType == 1)
                {
                    // DevType 1 only initialises the renderer; no VNCIU startup happens on this
                    // path.
                    InitializeVideoRenderer();
                }
                else if (ClassAppConfig.DevType == 2)
                {
                    P2P_StartUp();
                }
            }
            catch (Exception ex)
            {
                started = false;
                Logger.Error(ex, "VideoNetClient_Start");
            }

            #endregion
            return started;
        }
        public void VideoNetClient_Stop()
        {
            // GetCloudLogOut runs outside the try, so an exception from it leaves this method
            // before any SDK cleanup.
            GetCloudLogOut();
            #region
            try
            {
                if (ClassAppConfig.DevType == 0)
                {
                    // isStop keeps VNCIU_CleanUp from running a second time for type 0. The type 2
                    // branch has no such check and cleans up on every call. Type 1 does nothing
                    // here.
                    if (!isStop)
                    {
                        GlobalMembersVNCIU.VNCIU_CleanUp();
                        isStop = true;
                        Logger.Info("GlobalMembersVNCIU.VNCIU_CleanUp OK");
                    }
                }
                else if (ClassAppConfig.DevType == 2)
                {
                    P2P_CleanUp();
                    isStop = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "VNCIU_CleanUp");
            }
            #endregion
            // A full collection is forced after cleanup, whether or not cleanup succeeded.
            GC.Collect();
        }
        private void DeviceProbeStartV2()
        {
            // isProbe is false while this method runs and is set true at the end, even when
            // starting failed, because all exceptions are caught.
            isProbe = false;
            tagDeviceProbeParameter cParameter = new tagDeviceProbeParameter();
            // Begin and end port are equal, so exactly one port is probed: 7070 for DevType 0 and
            // 5555 for every other type.
            cParameter.m_wBeginPort = ClassAppConfig.DevType == 0 ? (ushort)7070 : (ushort)5555;
            cParameter.m_wEndPort = ClassAppConfig.DevType == 0 ? (ushort)7070 : (ushort)5555;

            // nTimes counts probe start or refresh calls. DelDeviceProbe resets it to 0.
            nTimes++;
            if (!isDeviceProbeStart)
            {
                #region   
                try
                {
                    // The delegate is held in a field so it stays referenced while native code can
                    // still invoke it. A delegate held only by a local could be collected.
                    cB_DeviceProbeV2 = CB_DeviceProbeV2Fun;
                    int Status = GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeStartV2(ref cParameter, cB_DeviceProbeV2);
                    GC.KeepAlive(cB_DeviceProbeV2);
                    // Status 0 marks probing as started, so the next call takes the refresh
                    // branch. Any other status leaves the flag false and the next call tries to
                    // start again. Status 1 also stops DeviceProbeFlags.
                    if (Status == 0)
                    {
                        isDeviceProbeStart = true;
                    }
                    else
                    {
                        if (Status == 1)
                            DeviceProbeFlags.Stop();
                        Logger.Info($"VideoNetClient_DeviceProbeStartV2（）错误码{Status}");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "DeviceProbeStartV2");
                }
                #endregion
            }
            else
            {

                try
                {
                    // Once started, each further call refreshes probing with the same single-port
                    // parameter instead of starting it again.
                    GlobalMembersVideoNetClient.VideoNetClient_DeviceProbeRefreshV2(ref cParameter);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "DeviceProbeStartV2");
                }
            }
            isProbe = true;
        }
        /// <summary>
        /// Native callback entry. It returns at once and leaves the work to a task, so list
        /// filtering, sleeping and locking happen off the SDK's callback thread.
        /// </summary>
        private void CB_DeviceProbeV2Fun(ref tagDeviceProbeConfigV2 cConfigV2)
        {
            #region   
            CancellationToken cancellationToken = new CancellationToken(false);
            // Passing the struct as the object state boxes a copy, so the task works on the values
            // as they were when the callback fired. The token is created uncancelled.
            Task task = Task.Factory.StartNew(CB_DeviceProbeV2Fun, cConfigV2, cancellationToken);
            #endregion
        }

        private void CB_DeviceProbeV2Fun(object cConfig)
        {
            // During product testing, probe results are dropped before the lock is taken.
            if (isProductTest) return;
            #region
            // lockObj serialises these callback tasks with DelDeviceProbeList and
            // DelDeviceProbeListAll, which change the same list.
            lock (lockObj)
            {
                try
                {
                    #region

                    tagDeviceProbeConfigV2 probedConfig = (tagDeviceProbeConfigV2)cConfig;

                    tagDeviceProbeConfigV2Ex CBdeviceProbeConfigV2 = new tagDeviceProbeConfigV2Ex(probedConfig);
                    bool Isexists = false;
                    tagDeviceProbeConfigV2Ex staleEntry = null;
                    if (CBdeviceProbeConfigV2 != null)
                    {
                        // The upgrade check comes first. A result of 1 sends the device to the
                        // upgrade list and skips all listing below.
                        int upgradeResult = isNeedUpgrade(CBdeviceProbeConfigV2, UpgradeFile, IsUpgradeFile);
                        if (upgradeResult == 1)
                        {
                            AddUpgradeList(CBdeviceProbeConfigV2);
                        }
                        else
                        {
                            // Only devices whose support flag makes DspVersionContains return 0
                            // can enter the list.
                            int supportResult = DspVersionContains(CBdeviceProbeConfigV2);
                            if (supportResult == 0)
                            {
                                if (TagDeviceProbeConfigV2S != null)
                                {
                                    foreach (tagDeviceProbeConfigV2Ex item in TagDeviceProbeConfigV2S)
                                    {
                                        // The first entry with an equal m_szSerialNum marks the
                                        // device as already listed. Entries after it are not
                                        // examined.
                                        if (CBdeviceProbeConfigV2.m_szSerialNum == item.m_szSerialNum)
                                        {
                                            // When that entry's IP field differs from the new
                                            // result's, it is remembered as staleEntry and may be
                                            // replaced further down.
                                            if (CBdeviceProbeConfigV2.m_bytDevIP != item.m_bytDevIP)
                                            {
                                                staleEntry = item;
                                            }     //旧值
                                            Isexists = true;
                                            break;//序列号重复，就不判断其他重复的了
                                        }
                                    }
                                }
                                if (!Isexists)
                                {

                                    bool isJustPassed = false;

                                    // MAC and IP bytes are decoded as UTF-8 with NUL characters
                                    // removed. The MAC is also trimmed so it can be compared as
                                    // text.
                                    string CDeviceProbeMac = Encoding.UTF8.GetString(CBdeviceProbeConfigV2.m_bytDevMac).Replace("\0", "").Trim();
                                    string bytDevIP = (Encoding.UTF8.GetString(CBdeviceProbeConfigV2.m_bytDevIP)).Replace("\0", "");
                                    {

                                        // Only the most recently passed device is compared, and
                                        // only while nWait is above 0. A match keeps a device that
                                        // just passed from being listed again.
                                        if (TestPassDeviceProbeConfigV2S != null && TestPassDeviceProbeConfigV2S.Count > 0 && nWait > 0)
                                        {
                                            string PassMac = Encoding.UTF8.GetString(TestPassDeviceProbeConfigV2S[TestPassDeviceProbeConfigV2S.Count - 1].m_bytDevMac).Replace("\0", "").Trim();
                                            if (CDeviceProbeMac == PassMac)
                                            {
                                                isJustPassed = true;
                                            }
                                        }
                                    }
                                    #region PC 
                                    // A new device is considered only when its IP text contains
                                    // the string from GetIPsEx. This is a substring test, not an
                                    // exact match.
                                    if (bytDevIP.Contains(ToolStatics.GetIPsEx()))
                                    {
                                        if (!isJustPassed)
                                        {
                                            string CurMac = "";
                                            if (CurtagDeviceConfigV2last != null)
                                            {
                                                CurMac = Encoding.UTF8.GetString(CurtagDeviceConfigV2last.m_bytDevMac).Replace("\0", "").Trim();
                                            }
                                            // While isTestRePassFactoryN is below 16, seeing the
                                            // last tested device again only increments the counter
                                            // and does not list it. Starting from 0, it is skipped
                                            // 16 times and added on the 17th sighting.
                                            if (CurtagDeviceConfigV2last != null && CDeviceProbeMac == CurMac && (isTestRePassFactoryN < 16 || (IsAutomaticTest && isTestRePassFactoryN < 11)))//最后一台不用判断其他情况
                                            {
                                                isTestRePassFactoryN++;
                                                Logger.Info($"搜到到最后测试设备 {isTestRePassFactoryN}");
                                            }
                                            else
                                            {
                                                TagDeviceProbeConfigV2S.Add(CBdeviceProbeConfigV2);
                                            }
                                            // nExistDevice counts both skipped repeat sightings
                                            // and devices actually added.
                                            nExistDevice++;
                                        }
                                    }
                                    #endregion
                                }
                                else if (staleEntry != null)
                                {
                                    // A stale entry is replaced only while its hUser is -1, which
                                    // StreamOpen and its failure paths use for "no login". A
                                    // logged-in entry keeps its old data.
                                    if (staleEntry.hUser == (IntPtr)(-1))
                                    {
                                        // The index is taken before removal so the new result goes
                                        // back into the same position and list order is kept.
                                        int index = TagDeviceProbeConfigV2S.IndexOf(staleEntry);
                                        var removed = TagDeviceProbeConfigV2S.Remove(staleEntry);
                                        if (removed)
                                        {
                                            TagDeviceProbeConfigV2S.Insert(index, CBdeviceProbeConfigV2);
                                        }
                                    }
                                }
                                // With exactly one listed device on the test page, the device is
                                // opened early unless the current device is already logged in.
                                // This check runs for every supported result, including repeats of
                                // a listed device.
                                if (TagDeviceProbeConfigV2S.Count == 1 && IsTestPage)
                                {
                                    // A 10 ms pause happens while lockObj is still held, so other
                                    // callback tasks wait for it.
                                    System.Threading.Thread.Sleep(10);
                                    if (CurtagDeviceConfigV2 == null || (CurtagDeviceConfigV2 != null && !CurtagDeviceConfigV2.isrLogin))
                                    {
                                        //提前开机
                                        OpengDevice(false);
                                    }

                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure while adding is logged and that probe result is dropped.
                    Logger.Error(ex, "CB_DeviceProbeV2Fun--添加设备");
                }
            }
            #endregion
        }
        //检查设备是否支持产测工具
        public int DspVersionContains(tagDeviceProbeConfigV2Ex cConfigV2)
        {
            // The result stays -1 unless the support flag equals exactly 1. Any other value, or an
            // exception, gives -1.
            int Result = -1;
            try
            {
                if (cConfigV2.m_isSupportProductTestToolV2 == 1)
                {
                    Result = 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DspVersionContains");
            }
            return Result;
        }
        public void DeviceProbeStopV2()
        {
            try
            {
                // The probe timer is stopped first so no further start or refresh is triggered
                // while the flags are reset.
                StopSDeviceProbeTimer();//关闭定时器

                if (ClassAppConfig.DevType == 0)
                    DeviceProbeFlags.Stop();
                // Clearing this makes the next DeviceProbeStartV2 call start probing again instead
                // of refreshing.
                isDeviceProbeStart = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DeviceProbeStopV2");
            }
        }

        //删除没有登录的设备
        private void DelDeviceProbe()
        {
            lock (TagDeviceProbeConfigV2S)
            {
                if (TagDeviceProbeConfigV2S != null)
                {
                    // The loop runs backwards so RemoveAt does not shift entries that are still to
                    // be visited. Only entries with isrLogin set remain.
                    for (int k = TagDeviceProbeConfigV2S.Count - 1; k >= 0; k--)
                    {
                        #region           
                        if (!TagDeviceProbeConfigV2S[k].isrLogin)
                        {
                            TagDeviceProbeConfigV2S.RemoveAt(k);
                        }
                    }
                    // The probe call counter restarts only after the list is pruned.
                    nTimes = 0;
                }
            }
            #endregion
        }
        //删除搜索到的消息
        private void DelDeviceProbeList(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            lock (lockObj)
            {
                if (tagDeviceProbeConfigV2Ex == null)
                {
                    return;
                }

                // Entries are matched by decoded MAC, not by serial number as in the callback.
                // Only the first match is removed.
                string bytDevMac = Encoding.UTF8.GetString(tagDeviceProbeConfigV2Ex.m_bytDevMac).Replace("\0", "").Trim();

                tagDeviceProbeConfigV2Ex match = null;
                foreach (tagDeviceProbeConfigV2Ex listed in TagDeviceProbeConfigV2S)
                {
                    string listedMac = Encoding.UTF8.GetString(listed.m_bytDevMac).Replace("\0", "").Trim();

                    if (listedMac == bytDevMac)
                    {
                        match = listed;
                        break;
                    }
                }
                bool removed = false;
                if (match != null)
                {
                    removed = TagDeviceProbeConfigV2S.Remove(match);
                    // A failed removal is logged with the entry's P2P UUID.
                    if (!removed)
                    {
                        Logger.Info(" 删除列表中已经测了的设备:" + match.m_bytP2PUUID);
                    }
                }
            }
        }
        //删除搜索到的消息
        public void DelDeviceProbeListAll()
        {
            // Dispatcher.Invoke runs the clear on the UI thread and blocks the caller until it
            // finishes. Taking lockObj inside keeps it from interleaving with a running callback
            // task.
            System.Windows.Application.Current.Dispatcher.Invoke(() => { lock (lockObj) TagDeviceProbeConfigV2S.Clear(); });
        }
        /// <summary>
        /// 流打开操作
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="Name"></param>
        /// <param name="Pass"></param>
        /// <param name="playerWnd"></param>
        /// <returns></returns>
        public int StreamOpen(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string Name, string Pass, IntPtr playerWnd)
        {
            // The border delegate is called with nulls before anything else, so it runs even when
            // the open fails.
            if (setBorderPenlDelegate != null)
            {
                setBorderPenlDelegate(null, null);
            }
            // The PTZ channel resets to 0 for every open attempt.
            ptzChannel = 0;
            bool isNeededType = isNeedDeviceType(tagDeviceProbeConfigV2Exp);
            if (!isNeededType)
            {
                // A device of the wrong type is refused with -3 before any network traffic.
                return -3;
            }
            tagUserLoginPara cUserLoginPara;
            cUserLoginPara = new tagUserLoginPara();
            cUserLoginPara.sServerIP = Encoding.UTF8.GetString(tagDeviceProbeConfigV2Exp.m_bytDevIP);
            // The IP text is built from the probed bytes with NULs stripped and then trimmed, as
            // in the callback.
            cUserLoginPara.sServerIP = cUserLoginPara.sServerIP.Replace("\0", "").Trim();
            cUserLoginPara.dwCommandPort = tagDeviceProbeConfigV2Exp.m_wCmdPort;

            if (string.IsNullOrEmpty(Name))
            {
                // An empty user name defaults to "admin". The password is used exactly as given,
                // even when empty.
                Name = "admin";
            }
            cUserLoginPara.sUName = Name;
            cUserLoginPara.sUPass = Pass;
            cUserLoginPara.dwReserve = new uint[3];
            // The HTTP helper gets the same credentials, and the later HTTP calls in this method
            // use them.
            TestItemHTTPHeler.Instance.SetUesr(Name, Pass);

            bool PingIP = ToolStatics.PingTestEx(cUserLoginPara.sServerIP);
            if (!PingIP)
            {
                Logger.Info("PING设备失败；IP：" + cUserLoginPara.sServerIP);
                DelDeviceProbeList(tagDeviceProbeConfigV2Exp);
                // An unreachable device is removed from the probe list by MAC, and -1 is returned
                // without attempting an SDK login.
                return -1;
            }
            // The login handle is written straight into the entry's hUser.
            int Status = GlobalMembersVNCIU.VNCIU_UserLogin(out tagDeviceProbeConfigV2Exp.hUser, ref cUserLoginPara);

            if (Status != 0)
            {
                Logger.Info($"登录设备失败；Status {Status}");
                if (Status == 21 || Status == 22)//密码不匹配密保认证失败
                {
                    SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Login_1"), MessageType3.MsgRed);
                }
                // The SDK's own error code is returned unchanged, so callers can tell it apart
                // from -1 for ping and -3 for device type. Codes 21 and 22 also show a red
                // message.
                return Status;//登录失败
            }
            else//登录成功
            {
                #region

                tagRealStreamPara cUserRealStreamPara;
                cUserRealStreamPara = new tagRealStreamPara();
                cUserRealStreamPara.dwChannel = 0;
                cUserRealStreamPara.eMediaType = eStreamMediaType.eMedia_Main;
                // Quality selects the assistant stream instead of the main one. The HTTP media
                // type below and StreamsOpen follow the same choice.
                if (Quality) cUserRealStreamPara.eMediaType = eStreamMediaType.eMedia_Assistant;
                cUserRealStreamPara.eTransferMode = eStreamTransferMode.eTransferMode_Frame;
                cUserRealStreamPara.dwReserve = new uint[2];
                // The lost flag is cleared before connecting so a loss from an earlier device does
                // not carry over.
                CurDeviceConfigV2IsLost = false;
                Status = GlobalMembersVNCIU.VNCIU_RealStreamConnect(ref tagDeviceProbeConfigV2Exp.hStream, tagDeviceProbeConfigV2Exp.hUser, ref cUserRealStreamPara);



                if (Status == 0)//流链接连接成功
                {
                    GetDeviceInfoHttp(tagDeviceProbeConfigV2Exp);
                    // nDevChan is set only while below 1, so it keeps the channel count of the
                    // first device opened.
                    if (nDevChan < 1) nDevChan = tagDeviceProbeConfigV2Exp.m_bytDevChan;
                    //c回调事件部分--其它逻辑
                    cB_UserEvent = CB_UserEvent;
                    GlobalMembersVideoNetClient.VideoNetClient_SubscribeEvent(tagDeviceProbeConfigV2Exp.hUser, 6u, cB_UserEvent, 1u);

                    // Type names containing "G33", and null type names, skip the HTTP resolution
                    // lookup. The decoder then uses whatever resolution the entry already holds.
                    if (tagDeviceProbeConfigV2Exp.m_szTypeName != null && !tagDeviceProbeConfigV2Exp.m_szTypeName.Contains("G33"))
                    {
                        int mediaType = 1;
                        if (Quality) { mediaType = 2; }
                        TestItemHTTPHeler.Instance.GetStreamIDs(ref tagDeviceProbeConfigV2Exp, mediaType);
                        Logger.Info(string.Format("完成获取分辨率{0},{1}", tagDeviceProbeConfigV2Exp.uiResolutionWidth, tagDeviceProbeConfigV2Exp.uiResolutionHeight));
                    }

                    // The decoder for channel 0 is sized from the entry's resolution, unlike the
                    // extra channels, which use a fixed size.
                    Status = GlobalMembersVNCIU.VNCIU_StreamOpenEx(tagDeviceProbeConfigV2Exp.hStream,
                             eDecodeMode.eDecodeMode_AddNonReferenceFrame, eDecodeShowMode.eDecodeShowMode_Fill, ParseRGB(System.Windows.Media.Colors.White),
                             eDrawFuncMode.eDrawFuncMode_AI_OSD, null, 0,
                             (uint)tagDeviceProbeConfigV2Exp.uiResolutionWidth, (uint)tagDeviceProbeConfigV2Exp.uiResolutionHeight);

                    if (Status == 0)//流管道打开//应该是是打开解吗通道
                    {
                        // isrLogin is set once the decoder opens, before play is tried, and stays
                        // set if play fails. DelDeviceProbe therefore keeps the entry even when
                        // play fails.
                        tagDeviceProbeConfigV2Exp.isrLogin = true;
                        Status = GlobalMembersVNCIU.VNCIU_StreamPlay(tagDeviceProbeConfigV2Exp.hStream, playerWnd);
                        if (Status == 0)//开启流链接成功
                        {
                            GlobalMembersVNCIU.VNCIU_StreamSetAIOverlayEnable(tagDeviceProbeConfigV2Exp.hStream, 0);
                            GlobalMembersVNCIU.VNCIU_StreamSetVolume(tagDeviceProbeConfigV2Exp.hStream, 0);//关掉声音
                            bool isSetType = false;
                            // An empty NeedDeviceType passes isSetType as true; a set value passes
                            // false.
                            if (string.IsNullOrWhiteSpace(NeedDeviceType)) //批量测试，不关闭固件版本
                            {
                                isSetType = true;
                            }
                            // The device type byte is passed as uppercase hex; for example, 26
                            // becomes "1A".
                            SetDevTypeID(tagDeviceProbeConfigV2Exp.m_bytDevType.ToString("X"), tagDeviceProbeConfigV2Exp.m_szTypeName, tagDeviceProbeConfigV2Exp.m_bytDevChan, "", isSetType);
                        }
                        else
                        {
                            // On play failure the steps run as stop, disconnect, logout, and both
                            // handles are reset to -1. The play status is returned, not the
                            // teardown codes.
                            int playStatus = Status;
                            Status = GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                            if (Status != 0)
                            {
                                Logger.Info($"VNCIU_StreamStop A {tagDeviceProbeConfigV2Exp.m_bytP2PUUID},失败 Status:{Status}");
                            }
                            Status = GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                            if (Status != 0)
                            {
                                Logger.Info($"VNCIU_RealStreamDisconnect {tagDeviceProbeConfigV2Exp.m_bytP2PUUID.ToString()},失败 Status:{Status}");
                            }
                            Status = GlobalMembersVNCIU.VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);

                            tagDeviceProbeConfigV2Exp.hStream = new System.IntPtr(-1);
                            tagDeviceProbeConfigV2Exp.hUser = new System.IntPtr(-1);
                            Status = playStatus;
                            Logger.Info($"打开失败VNCIU_StreamPlay {Status}");
                        }
                    }
                }
                else  //流链接失败
                {
                    // On connect failure only the login is undone. hUser is reset to -1, and
                    // hStream keeps whatever the connect call left in it.
                    SendLog($"VNCIU_RealStreamConnect Status={Status}", MessageType3.Pass);
                    GlobalMembersVNCIU.VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);

                    tagDeviceProbeConfigV2Exp.hUser = new System.IntPtr(-1);
                }
                // Extra channels open only after the main stream succeeded. The loop covers
                // indexes 1 up to the smaller of the device channel count and nMore, minus one.
                // With 4 channels and nMore 3 it opens channels 1 and 2.
                if ((isMore || nMore>1) && Status == 0)
                {
                    if (tagDeviceProbeConfigV2Exp.m_bytDevChan >= 2)
                    {
                        for (int i = 1; i < tagDeviceProbeConfigV2Exp.m_bytDevChan && i < nMore; i++)
                        {
                            if (tagDeviceProbeConfigV2Exp.m_bytDevChan == 3 && nMore == 3)
                            {
                                // A three-channel device shown in three windows plays channel i in
                                // window i+1, so channel 1 goes to window 2 and channel 2 to
                                // window 3.
                                Status = StreamsOpen(tagDeviceProbeConfigV2Exp, i, i+1);
                            }
                            else
                            {
                                // Status is overwritten on each pass, so only the last extra
                                // channel's result decides the checks below.
                                Status = StreamsOpen(tagDeviceProbeConfigV2Exp, i);
                            }
                        }
                    }
                    else
                    {
                        // A single-channel device only gets a warning message. Status stays 0, so
                        // the open still counts as successful.
                        SendLog($"{LangHelper.GetResource("ToolViewModels_Main_MG_Channel_3") ?? ""}", MessageType3.MsgRed);
                    }
                }
                if (Status == 0)
                {
                    // Failures in these follow-up steps are swallowed, and the method still
                    // returns 0.
                    try
                    {
                        string P2PUUID = TestItemHTTPHeler.Instance.GetNetworkP2P(tagDeviceProbeConfigV2Exp);
                        // A non-empty UUID from the device that differs from the probed one
                        // replaces it on the entry, and a message reports the new value.
                        if (!string.IsNullOrEmpty(P2PUUID) && P2PUUID != tagDeviceProbeConfigV2Exp.m_bytP2PUUID)
                        {
                            tagDeviceProbeConfigV2Exp.m_bytP2PUUID = P2PUUID;
                            Logger.Info("设备UUID修改为" + P2PUUID + "，可能是IP重复导致打开错误！");
                            SendLog(LangHelper.GetResource("ToolViewModels_Factory_MG_4") + P2PUUID, MessageType3.Pass);
                        }
                        // The online-check timer restarts only after a fully successful open.
                        DeviceIsOnlineTimerTimerReset();

                        if (!string.IsNullOrWhiteSpace(MICVolume))
                        {
                            VolumeChange(MICVolume);
                        }

                    }
                    catch { }
                }

                return Status;

            }
            #endregion
        }
        /// <summary>
        /// Opens one extra channel on the entry's existing login. videoIndex chooses the window
        /// from IntPtrs when given; otherwise the window has the same index as the channel.
        /// </summary>
        private int StreamsOpen(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, int Index,int videoIndex=-1)
        {
            #region

            tagRealStreamPara cUserRealStreamPara;
            cUserRealStreamPara = new tagRealStreamPara();
            cUserRealStreamPara.dwChannel = (uint)Index;
            cUserRealStreamPara.eMediaType = eStreamMediaType.eMedia_Main;
            if (Quality) cUserRealStreamPara.eMediaType = eStreamMediaType.eMedia_Assistant;
            cUserRealStreamPara.eTransferMode = eStreamTransferMode.eTransferMode_Frame;
            cUserRealStreamPara.dwReserve = new uint[2];
            // The handle starts at -1, the value that stops it from being stored at the end.
            IntPtr hStreamPtr = new System.IntPtr(-1);
            int status = GlobalMembersVNCIU.VNCIU_RealStreamConnect(ref hStreamPtr, tagDeviceProbeConfigV2Exp.hUser, ref cUserRealStreamPara);
            if (status == 0)//流链接连接成功
            {
                // Extra channels always decode at a fixed 1920 by 1080, whatever the device
                // reports.
                status = GlobalMembersVNCIU.VNCIU_StreamOpenEx(hStreamPtr,
                        eDecodeMode.eDecodeMode_AddNonReferenceFrame, eDecodeShowMode.eDecodeShowMode_Fill, ParseRGB(System.Windows.Media.Colors.White),
                        eDrawFuncMode.eDrawFuncMode_AI_OSD, null, 0,
                        1920, 1080);
                if (status == 0)//流管道打开//应该是是打开解吗通道
                {
                    // A successful decoder open on any channel marks the whole entry as logged in.
                    tagDeviceProbeConfigV2Exp.isrLogin = true;
                    if (videoIndex ==-1)
                    {
                        status = GlobalMembersVNCIU.VNCIU_StreamPlay(hStreamPtr, IntPtrs[Index]);
                    }
                    else
                    {
                        status = GlobalMembersVNCIU.VNCIU_StreamPlay(hStreamPtr, IntPtrs[videoIndex]);
                    }

                    if (status != 0)
                    {
                        // When play fails, the stream is stopped and the handle set to -1, so it
                        // is not saved below. This branch does not disconnect.
                        GlobalMembersVNCIU.VNCIU_StreamStop(hStreamPtr);
                        hStreamPtr = new System.IntPtr(-1);
                        Logger.Info($"解码通道{Index} VNCIU_StreamPlay , Status={status}");
                        SendLog($"{Index}{LangHelper.GetResource("ToolViewModels_Main_MG_Channel_2")}", MessageType3.MsgRed);
                    }
                }
            }
            else
            {
                // On connect failure the handle is stopped and reset to -1. Any exception from the
                // stop call is ignored.
                Logger.Info($"解码通道{Index}  Status={status}");
                try
                {
                    GlobalMembersVNCIU.VNCIU_StreamStop(hStreamPtr);
                    hStreamPtr = new System.IntPtr(-1);
                }
                catch { }
            }
            if (hStreamPtr != new System.IntPtr(-1)) //某一路通道超时，其句柄为-1，不保存
            {
                // Only indexes 0 to 3 have a handle field. A higher index keeps its stream but
                // does not store the handle. A handle whose decoder failed to open is not -1, so
                // it is still stored.
                switch (Index)
                {
                    case 0:
                        tagDeviceProbeConfigV2Exp.hStream = hStreamPtr;
                        break;
                    case 1:
                        tagDeviceProbeConfigV2Exp.hStream1 = hStreamPtr;
                        break;
                    case 2:
                        tagDeviceProbeConfigV2Exp.hStream2 = hStreamPtr;
                        break;
                    case 3:
                        tagDeviceProbeConfigV2Exp.hStream3 = hStreamPtr;
                        break;
                    default:
                        break;
                }
            }

            #endregion
            // The last SDK status is returned; 0 means the channel is playing.
            return status;
        }
    }
}
