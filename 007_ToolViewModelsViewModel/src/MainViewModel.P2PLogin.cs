/*
 * Logs in to a single device over the P2P client SDK, fills in its details over HTTP, opens video
 * player ports and connects its live streams, and later stops players and streams again.
 * P2P_UserLoginOne drives the sequence: log in, fetch device info, open the player ports through
 * PlaynOne, connect the main stream with up to three attempts, register the media callback, start
 * video and audio, then open extra channels through OpenStreamS and start TaskInputData in the
 * background. A failure at any later stage walks back through StopnOne and logout, and the device
 * is dropped from the probe list. The methods share view-model state: m_nPort as the main player
 * port, cbStreamMedia as the callback delegate, CurtagDeviceConfigV2 as the logged-in device, and
 * Quality, isMore and nMore for stream quality and channel count.
 */
using System;
using System.Windows;
using System.Threading;
using VideoNetSDK;
using ToolControls;
using ToolModels;
using ToolCore;
using GalaSoft.MvvmLight;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using static VideoNetSDK.GlobalMembersVideoPlay;
using static VideoNetSDK.GlobalMembersZWP2PVNClient;

namespace ToolViewModels.ViewModel
{
	public partial class MainViewModel : ViewModelBase
	{
		/// <summary>
		/// Returns 0 on success, -1 on a general failure or exception, -2 when no stream handle was
		/// obtained, -3 for a rejected device type, or the SDK's own code when login fails.
		/// isUserLoginOne is true for the whole call and every exit path sets it back to false.
		/// </summary>
		private int P2P_UserLoginOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex, List<IntPtr> playerWnd)
		{
			isUserLoginOne = true;
			ptzChannel = 0;
			int status = -1;
			try
			{
				if (setBorderPenlDelegate != null)
				{
					setBorderPenlDelegate(null, null);
				}
				// A pending logout or any recorded failure stops the login at once. Like the other
				// early returns below, it leaves before the cleanup block at the end, so nothing
				// is logged out or removed from the probe list.
				if (isLogOut || isFail > 0)
				{
					isUserLoginOne = false;
					return status;
				}
				if (tagDeviceProbeConfigV2Ex != null)
				{
					bool isNeededType = isNeedDeviceType(tagDeviceProbeConfigV2Ex);
					if (!isNeededType)
					{
						isUserLoginOne = false;
						// -3 means the device type did not pass isNeedDeviceType. Since status stays
						// 0 only on success, the cleanup block at the end still treats this as a
						// failure and drops the device.
						return -3;
					}
					if (string.IsNullOrEmpty(tagDeviceProbeConfigV2Ex.m_bytP2PUUID))
					{
						Logger.Info("tagDeviceProbeConfigV2Ex.m_bytP2PUUID NULL！");
						isUserLoginOne = false;
						return status;
					}
					// An already logged-in device skips the SDK entirely and goes straight to the
					// success branch of the cleanup block.
					if (tagDeviceProbeConfigV2Ex.isrLogin)
					{
						status = 0;
					}
					else
					{
						ZWP2PVNClient_SetAttribute(tageZWP2P_SDK_ATTRIBUTE_TYPE.ZWP2P_SA_NETCOMMAND_TIMEOUT, 15000u);
						tagZWP2P_USER_LOGIN_PARAM tagZWP2P_USER_LOGIN_PARAM = default(tagZWP2P_USER_LOGIN_PARAM);
						// Only the first comma-separated part of the UID is used, so "A,B" logs in
						// to "A".
						tagZWP2P_USER_LOGIN_PARAM.sDeviceUID = tagDeviceProbeConfigV2Ex.m_bytP2PUUID.Split(',')[0];
						tagZWP2P_USER_LOGIN_PARAM.sUName = "admin";
						tagZWP2P_USER_LOGIN_PARAM.sUPass = "";
						tagZWP2P_USER_LOGIN_PARAM.dwReserve = "";
						tagZWP2P_USER_LOGIN_PARAM.sRole = "";
						tagZWP2P_USER_LOGIN_PARAM.sRoleEncInfo = "";
						tagZWP2P_USER_LOGIN_PARAM.bUseEnableSearch = 1;
						tagZWP2P_USER_LOGIN_PARAM.bEnableLanSearch = 94;
						IntPtr hUser = new IntPtr(-1);
						// The password comes from CurDeviceConfigV2 when that object exists.
						if (CurDeviceConfigV2 != null)
						{
							tagZWP2P_USER_LOGIN_PARAM.sUPass = CurDeviceConfigV2.Pssw;
						}
						// The previous current device is logged out before the new login, but only
						// when it holds a handle other than -1.
						if (CurtagDeviceConfigV2 != null && CurtagDeviceConfigV2.hUser != new IntPtr(-1))
						{
							ZWP2PVNClient_UserLogout(CurtagDeviceConfigV2.hUser);
						}
						status = ZWP2PVNClient_UserLogin(ref hUser, tagZWP2P_USER_LOGIN_PARAM);
						TestItemHTTPHeler.Instance.SetUesr(tagZWP2P_USER_LOGIN_PARAM.sUName, tagZWP2P_USER_LOGIN_PARAM.sUPass);
						OutTimeS = 0;
						if (status == 21 || status == 22)
						{
							SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Login_1"), MessageType3.MsgRed);
						}
						// Success needs both a zero status and a non-negative handle; the handle
						// is stored on the device only after both checks pass.
						if (status == 0 && !((int)hUser < 0))
						{
							tagDeviceProbeConfigV2Ex.hUser = hUser;
							GetDeviceInfoHttp(tagDeviceProbeConfigV2Ex);
							bool isPlaying = false;
							int nQualityType = 1;
							if (Quality)
							{
								nQualityType = 2;
							}
							// Type names that contain "G33" skip fetching stream IDs.
							if (!tagDeviceProbeConfigV2Ex.m_szTypeName.Contains("G33"))
							{

								TestItemHTTPHeler.Instance.GetStreamIDsP2P(ref tagDeviceProbeConfigV2Ex, nQualityType);
							}
							// The player ports are opened before any stream is connected, so every
							// failure after this point has to close them again through StopnOne.
							isPlaying = PlaynOne(playerWnd, tagDeviceProbeConfigV2Ex);
							if (isPlaying)
							{
								try
								{
									isGetVide = 0;
									OutTimeS = 0;
									IntPtr hStream = new IntPtr(-1);
									tagZWP2P_REALSTREAM_PARA tagZWP2P_REALSTREAM_PARA = default(tagZWP2P_REALSTREAM_PARA);
									tagZWP2P_REALSTREAM_PARA.dwChannel = 0u;
									tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.ZWP2P_QUALITY_LOW0;
									if (tagDeviceProbeConfigV2Ex != null)
									{
										// The device holds the -1 handle until a real stream
										// handle exists, so an exception during connect leaves no
										// stale handle behind.
										tagDeviceProbeConfigV2Ex.hStream = hStream;
									}
									if (Quality)
									{
										tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.ZWP2P_QUALITY_HIGHER;
									}
									// Connect is tried at most three times, 200 ms apart, and a
									// retry happens only when the result is the command time-out
									// code.
									status = ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, tagZWP2P_REALSTREAM_PARA);
									if (status == (int)tageZWP2P_ERR_CODE.eZWP2P_ERR_FAILED_CMD_TIME_OUT)
									{
										Logger.Info("P2P_UserLoginOne-ZWP2PVNClient_RealStreamConnect-超时重新申请");
										Thread.Sleep(200);
										status = ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, tagZWP2P_REALSTREAM_PARA);
									}
									if (status == (int)tageZWP2P_ERR_CODE.eZWP2P_ERR_FAILED_CMD_TIME_OUT)
									{
										Logger.Info("P2P_UserLoginOne-ZWP2PVNClient_RealStreamConnect-超时第2次重新申请");
										Thread.Sleep(200);
										status = ZWP2PVNClient_RealStreamConnect(ref hStream, hUser, tagZWP2P_REALSTREAM_PARA);
									}
									// Success is judged by the returned handle, not by status; a
									// non-negative handle continues even if status is non-zero.
									if (!((int)hStream < 0))
									{
										try
										{
											m_thisVideo = new CB_PARAM();
											tagDeviceProbeConfigV2Ex.hStream = hStream;
											// The callback is kept in the cbStreamMedia field so
											// the delegate stays referenced while the SDK holds
											// it; OpenStreamS passes the same field for the extra
											// channels.
											cbStreamMedia = cb_ZWP2P_CB_STREAMMEDIA;
											status = ZWP2PVNClient_StreamMediaCB(hStream, cbStreamMedia, 0u);
											// Each call overwrites status, so only the OpenAudio
											// result decides the check below; a failed callback
											// registration followed by a successful OpenAudio
											// still counts as success.
											status = ZWP2PVNClient_StreamMediaControl(hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_START);
											status = ZWP2PVNClient_OpenAudio(hStream);
                            GC.KeepAlive(cbStreamMedia);
											if (status != 0)
											{
												ZWP2PVNClient_RealStreamDisconnect(hStream);
											}
										}
										catch (Exception ex)
										{
											if (status != 0)
											{
												ZWP2PVNClient_RealStreamDisconnect(hStream);
											}
											status = -1;
											Logger.Error(ex, "P2P_UserLoginOne--3次");
										}
										// On success the device becomes CurtagDeviceConfigV2 and
										// TaskInputData runs on a thread-pool task with the device
										// as its state, under a token that is never cancelled.
										if (status == 0 && isPlaying)
										{
											isStoping = false;
											tagDeviceProbeConfigV2Ex.isrLogin = true;
											CurtagDeviceConfigV2 = tagDeviceProbeConfigV2Ex;
											CancellationToken cancellationToken = new CancellationToken(canceled: false);
											Task task = Task.Factory.StartNew(TaskInputData, tagDeviceProbeConfigV2Ex, cancellationToken);
											// The extra channels start at index 1 and are limited
											// by both the device channel count and nMore. For
											// example, 4 channels with nMore 3 opens channels 1
											// and 2. Only the status of the last channel is kept
											// in status.
											if (isMore || nMore > 1)
											{
												if (tagDeviceProbeConfigV2Ex.m_bytDevChan >= 2)
												{
													for (int i = 1; i < tagDeviceProbeConfigV2Ex.m_bytDevChan && i < nMore; i++)
													{
														status = OpenStreamS(tagDeviceProbeConfigV2Ex, i);
													}
												}
												Loginfail = 0;
											}
										}
										else
										{
											Logger.Info($"P2P_UserLoginOne准备关闭设备: DID：{tagDeviceProbeConfigV2Ex.m_bytP2PUUID}, Status:{status}，isOK：{isPlaying}");
											P2P_UserLogOutOne(tagDeviceProbeConfigV2Ex);
										}
									}
									else
									{
										Logger.Info($"P2P_UserLoginOne-ZWP2PVNClient_RealStreamConnect-Status：{status}");
										status = -2;
										// If no stream handle was obtained, the players are closed
										// and the user is logged out here. Because status is -2, the
										// cleanup block at the end also drops the device from the
										// list.
										StopnOne(tagDeviceProbeConfigV2Ex);
										ZWP2PVNClient_UserLogout(tagDeviceProbeConfigV2Ex.hUser);
										tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
									}
								}
								catch (Exception ex)
								{
									status = -1;
									Logger.Error(ex, "P2P_UserLoginOne--2次");
								}
								// Status also carries the result of the last extra channel, so a
								// failure there closes all players and lets the cleanup block drop
								// the device, even though the main stream had started.
								if (status != 0)
								{
									StopnOne(tagDeviceProbeConfigV2Ex);
									Logger.Info($"失敗后關閉播放庫-Status：{status}");
								}
							}
							else
							{
								// When the players could not be opened, no stream was connected,
								// but hUser is already set on the device, so the cleanup block
								// logs it out.
								status = -1;
								Logger.Info(LangHelper.GetResource("ToolViewModels_Main_MG_Test_83"));
							}
						}
						else
						{
							// A failed login can still return a valid handle, which is logged out
							// here before the failure is reported.
							if (!((int)hUser < 0))
							{
								ZWP2PVNClient_UserLogout(hUser);
							}
							Logger.Info($"{tagZWP2P_USER_LOGIN_PARAM.sDeviceUID}多次连接设备失败，可能设备不在线！Status:{status}");
							SendLog(LangHelper.GetResource("ToolViewModels_Main_MG_Test_84"), MessageType3.MsgRed);
							// This waits at most ten times 10 ms while automatic testing stays on,
							// and it leaves at once when IsAutomaticTest is false.
							int waitCount = 0;
							while (waitCount < 10)
							{
								waitCount++;
								if (!IsAutomaticTest)
								{
									break;
								}
								Thread.Sleep(10);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				status = -1;
				Logger.Error(ex, "P2P_UserLoginOne——1次");
			}
			try
			{
				// A null device leaves status at -1, so the failure branch runs; reading its UID
				// throws, and the catch below logs the error.
				if (status == 0)
				{
					bool isSetType = false;
					if (string.IsNullOrWhiteSpace(NeedDeviceType))
					{
						isSetType = true;
					}
					// The device type is passed as uppercase hex, so 26 becomes "1A"; isSetType is
					// true only when NeedDeviceType is blank.
					SetDevTypeID(tagDeviceProbeConfigV2Ex.m_bytDevType.ToString("X"), tagDeviceProbeConfigV2Ex.m_szTypeName, tagDeviceProbeConfigV2Ex.m_bytDevChan, "", isSetType);
					if (!string.IsNullOrWhiteSpace(MICVolume))
					{
						VolumeChange(MICVolume);
					}
					isStopTimer = false;
				}
				else
				{
					// The UID is read before DelDeviceProbeList so it can still be logged after
					// the device is removed.
					string m_bytP2PUUID = tagDeviceProbeConfigV2Ex.m_bytP2PUUID;
					if (tagDeviceProbeConfigV2Ex.hUser != new IntPtr(-1))
					{
						P2P_UserLogOutOne(tagDeviceProbeConfigV2Ex);
					}
					DelDeviceProbeList(tagDeviceProbeConfigV2Ex);
					CurtagDeviceConfigV2 = null;
					// CurtagDeviceConfigV2 is replaced with a fresh empty object rather than left
					// null, so later reads of its hUser do not meet a null reference.
					CurtagDeviceConfigV2 = new tagDeviceProbeConfigV2Ex();
					Logger.Info(string.Format("{0}播放失败！Status:{1}", m_bytP2PUUID, status));
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "P2P_UserLoginOne——2");
			}
			isUserLoginOne = false;
			return status;
		}



		/// <summary>
		/// Queries the device once: the request runs only while BoardType is blank, and BoardType
		/// is then filled from the reply's BoardID. DevType 2 uses the P2P request and sets the
		/// auth state to 1 first, DevType 0 uses the plain request, and any other value fetches
		/// nothing.
		/// </summary>
		private void GetDeviceInfoHttp(object cConfig)
		{
			tagDeviceProbeConfigV2Ex deviceConfig = cConfig as tagDeviceProbeConfigV2Ex;
			if (deviceConfig == null)
			{
				return;
			}
			if (string.IsNullOrWhiteSpace(deviceConfig.BoardType))
			{
				DeviceInfoHttp deviceInfoHttp = null;
				if (DevType == 2)
				{
					deviceConfig.m_cAuthState = 1;
					deviceInfoHttp = TestItemHTTPHeler.Instance.GetDeviceInfoP2P(deviceConfig);
				}
				else if (DevType == 0)
				{
					deviceInfoHttp = TestItemHTTPHeler.Instance.GetDeviceInfo(deviceConfig);
				}
				if (deviceInfoHttp != null)
				{
					deviceConfig.m_szSerialNum = deviceInfoHttp.SerialNum;
					deviceConfig.m_szTypeName = deviceInfoHttp.DeviceTypeName;
					deviceConfig.m_cDeviceName = deviceInfoHttp.DeviceName;
					deviceConfig.m_szHardwareVersion = deviceInfoHttp.HardWareVersion;
					deviceConfig.m_szSoftwareVersion = deviceInfoHttp.SoftWareVersion;
					deviceConfig.m_szChipID = deviceInfoHttp.ChipID;
					deviceConfig.BoardType = deviceInfoHttp.BoardID;
					// BoardType is parsed as a decimal string, so "12" gives 12; a null string
					// gives 0, and non-numeric text throws, which in P2P_UserLoginOne ends in
					// status -1.
					deviceConfig.m_bytDevType = (uint)Convert.ToInt32(deviceInfoHttp.BoardType);
					deviceConfig.m_bytDeviceVersion = deviceConfig.m_szSoftwareVersion;
					byte result = 0;
					if (deviceInfoHttp.VideoInputChannels != null)
					{
						// A missing, unparsable, zero or above-255 channel count leaves the old
						// m_bytDevChan as it is; nDevChan is updated from the device either way.
						byte.TryParse(deviceInfoHttp.VideoInputChannels, out result);
					}
					if (result > 0)
					{
						deviceConfig.m_bytDevChan = result;
					}
					nDevChan = deviceConfig.m_bytDevChan;
					// A custom firmware flag of "1" replaces the software version with
					// CustomVersion as the reported device version.
					if (deviceInfoHttp.IsCustom == "1")
					{
						deviceConfig.m_bytDeviceVersion = deviceInfoHttp.CustomVersion;
					}
					deviceConfig.Push = deviceInfoHttp.Push;
					deviceConfig.P6SMessageV2_Support = deviceInfoHttp.P6SMessageV2_Support;
					deviceConfig.P6SOperations_Support = deviceInfoHttp.P6SOperations_Support;
					deviceConfig.INTCloudStorage_Support = deviceInfoHttp.INTCloudStorage_Support;
					deviceConfig.CloudStorage_Support = deviceInfoHttp.CloudStorage_Support;
					deviceConfig.DeviceShared = deviceInfoHttp.DeviceShared;
					deviceConfig.AlgorithmWarehouse = deviceInfoHttp.AlgorithmWarehouse;
					deviceConfig.MaxChannel = deviceInfoHttp.MaxChannel;
					// The results are mirrored into CurDeviceConfigV2 for display, and DHCP and
					// AutoGenIP are always reset to 0 there.
					if (deviceConfig != null && CurDeviceConfigV2 != null)
					{
						CurDeviceConfigV2.DevMac = ToolStatics.Instance.GetMacEx(deviceConfig.m_bytDevMac);
						CurDeviceConfigV2.TypeName = deviceConfig.m_szTypeName;
						CurDeviceConfigV2.DeviceVersion = deviceConfig.m_bytDeviceVersion;
						CurDeviceConfigV2.SerialNum = deviceConfig.m_szSerialNum;
						CurDeviceConfigV2.DeviceName = deviceConfig.m_cDeviceName;
						CurDeviceConfigV2.HardwareVersion = deviceConfig.m_szHardwareVersion;
						CurDeviceConfigV2.SoftwareVersion = deviceConfig.m_szSoftwareVersion;
						CurDeviceConfigV2.AuthState = deviceConfig.m_cAuthState;
						CurDeviceConfigV2.m_ChipId = deviceConfig.m_szChipID;
						CurDeviceConfigV2.DHCP = 0;
						CurDeviceConfigV2.AutoGenIP = 0;
					}
				}
			}
		}

		/// <summary>
		/// Performs the same query and copy as GetDeviceInfoHttp, but without the BoardType check,
		/// so it always asks the device again and overwrites the stored values.
		/// </summary>
		private void ReGetDeviceInfoHttp(object cConfig)
		{
			tagDeviceProbeConfigV2Ex deviceConfig = cConfig as tagDeviceProbeConfigV2Ex;
			if (deviceConfig == null)
			{
				return;
			}
			DeviceInfoHttp deviceInfoHttp = null;
			if (DevType == 2)
			{
				deviceConfig.m_cAuthState = 1;
				deviceInfoHttp = TestItemHTTPHeler.Instance.GetDeviceInfoP2P(deviceConfig);
			}
			else if (DevType == 0)
			{
				deviceInfoHttp = TestItemHTTPHeler.Instance.GetDeviceInfo(deviceConfig);
			}
			if (deviceInfoHttp != null)
			{
				deviceConfig.m_szSerialNum = deviceInfoHttp.SerialNum;
				deviceConfig.m_szTypeName = deviceInfoHttp.DeviceTypeName;
				deviceConfig.m_cDeviceName = deviceInfoHttp.DeviceName;
				deviceConfig.m_szHardwareVersion = deviceInfoHttp.HardWareVersion;
				deviceConfig.m_szSoftwareVersion = deviceInfoHttp.SoftWareVersion;
				deviceConfig.m_szChipID = deviceInfoHttp.ChipID;
				deviceConfig.BoardType = deviceInfoHttp.BoardID;
				deviceConfig.m_bytDevType = (uint)Convert.ToInt32(deviceInfoHttp.BoardType);
				deviceConfig.m_bytDeviceVersion = deviceConfig.m_szSoftwareVersion;
				byte result = 0;
				if (deviceInfoHttp.VideoInputChannels != null)
				{
					byte.TryParse(deviceInfoHttp.VideoInputChannels, out result);
				}
				if (result > 0)
				{
					deviceConfig.m_bytDevChan = result;
				}
				nDevChan = deviceConfig.m_bytDevChan;
				if (deviceInfoHttp.IsCustom == "1")
				{
					deviceConfig.m_bytDeviceVersion = deviceInfoHttp.CustomVersion;
				}
				deviceConfig.Push = deviceInfoHttp.Push;
				deviceConfig.P6SMessageV2_Support = deviceInfoHttp.P6SMessageV2_Support;
				deviceConfig.P6SOperations_Support = deviceInfoHttp.P6SOperations_Support;
				deviceConfig.INTCloudStorage_Support = deviceInfoHttp.INTCloudStorage_Support;
				deviceConfig.CloudStorage_Support = deviceInfoHttp.CloudStorage_Support;
				deviceConfig.DeviceShared = deviceInfoHttp.DeviceShared;
				deviceConfig.AlgorithmWarehouse = deviceInfoHttp.AlgorithmWarehouse;
				deviceConfig.MaxChannel = deviceInfoHttp.MaxChannel;
				if (deviceConfig != null && CurDeviceConfigV2 != null)
				{
					CurDeviceConfigV2.DevMac = ToolStatics.Instance.GetMacEx(deviceConfig.m_bytDevMac);
					CurDeviceConfigV2.TypeName = deviceConfig.m_szTypeName;
					CurDeviceConfigV2.DeviceVersion = deviceConfig.m_bytDeviceVersion;
					CurDeviceConfigV2.SerialNum = deviceConfig.m_szSerialNum;
					CurDeviceConfigV2.DeviceName = deviceConfig.m_cDeviceName;
					CurDeviceConfigV2.HardwareVersion = deviceConfig.m_szHardwareVersion;
					CurDeviceConfigV2.SoftwareVersion = deviceConfig.m_szSoftwareVersion;
					CurDeviceConfigV2.AuthState = deviceConfig.m_cAuthState;
					CurDeviceConfigV2.m_ChipId = deviceConfig.m_szChipID;
					CurDeviceConfigV2.DHCP = 0;
					CurDeviceConfigV2.AutoGenIP = 0;
				}
			}
		}

		/// <summary>
		/// Opens the main player on the first window and, in multi-view mode, extra players on the
		/// IntPtrs windows. It returns false when locking, opening or playing the main port, or
		/// starting its sound, fails; each of these failures releases the main port. Failures on
		/// the extra players are only logged.
		/// </summary>
		private bool PlaynOne(List<IntPtr> IntPtrsp, tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
		{
			int nPort = m_nPort;
			// The lock starts from the current m_nPort value and writes back the port it obtained;
			// m_nPort is updated even if the open mode then fails.
			bool ok = VideoPlay_LockNewPort(ref nPort);
			if (ok)
			{
				ok = VideoPlay_SetStreamOpenMode(nPort, 0u);
				// A failed stream open mode is tried once more, and the retry result decides
				// whether opening continues.
				if (!ok)
				{
					ok = VideoPlay_SetStreamOpenMode(nPort, 0u);
					Logger.Info($" VideoPlay_SetStreamOpenMode nPort:{nPort} 失败");
				}
				m_nPort = nPort;
				if (ok)
				{
					uint fileHeadLength = VideoNetSDK.GlobalMembersVideoPlay.VideoPlay_GetFileHeadLength();
					GetFileHeader(out byte[] fileHeader, out uint fileHeaderLen);
					// The stream is opened at least 720x576, and each side is raised separately to
					// the device resolution; 1920x1080 opens at 1920x1080, and 640x480 opens at
					// 720x576.
					int openWidth = 720;
					int openHeight = 576;
					if (tagDeviceProbeConfigV2Ex.uiResolutionWidth > openWidth)
					{
						openWidth = tagDeviceProbeConfigV2Ex.uiResolutionWidth;
					}
					if (tagDeviceProbeConfigV2Ex.uiResolutionHeight > openHeight)
					{
						openHeight = tagDeviceProbeConfigV2Ex.uiResolutionHeight;
					}
					ok = Locator.Main.VideoPlay_OpenStream(nPort, fileHeader, fileHeaderLen, 51200u, openWidth, openHeight);
					if (ok)
					{
						ok = VideoPlay_Play(nPort, IntPtrsp[0]);
						if (ok)
						{

							tagDeviceProbeConfigV2Ex.m_PlayPort = m_nPort;
							bool isSoundOn = false;
							// Sound is tried up to 15 times, 20 ms apart, about 300 ms in all, and
							// the volume is set to 0 as soon as sound starts.
							for (int i = 0; i < 15; i++)
							{
								isSoundOn = VideoPlay_PlaySound(m_nPort);
								if (isSoundOn)
								{
									GlobalMembersVideoPlay.VideoPlay_SetVolume(m_nPort, 0);
									break;
								}
								Thread.Sleep(20);
							}
							// A failed sound start fails the whole play, and the main player port
							// is closed here, so no extra players are opened.
							if (!isSoundOn)
							{
								VideoPlay_StopSound();
								StopnOne(nPort);
								ok = false;
								Logger.Info("音频打开失败！");
							}
							else if (tagDeviceProbeConfigV2Ex.m_PlayPort < 0)
							{
								tagDeviceProbeConfigV2Ex.m_PlayPort = m_nPort;
							}
							if (ok && (isMore || nMore > 1))
							{
								if (tagDeviceProbeConfigV2Ex.m_bytDevChan >= 2)
								{
									for (int i = 1; i < tagDeviceProbeConfigV2Ex.m_bytDevChan && i < nMore; i++)
									{
										int nPort2 = 0;
										bool isPortOpened = false;
										// With exactly three channels and nMore 3, players go to
										// windows 2 and 3 instead of 1 and 2.
										if (tagDeviceProbeConfigV2Ex.m_bytDevChan == 3 && nMore == 3)
										{
											isPortOpened = OpenNewPort(ref nPort2, IntPtrs, i + 1, tagDeviceProbeConfigV2Ex);
											System.Threading.Thread.Sleep(2);
										}
										else
										{
											isPortOpened = OpenNewPort(ref nPort2, IntPtrs, i, tagDeviceProbeConfigV2Ex);
											System.Threading.Thread.Sleep(2);
										}
										if (isPortOpened)
										{
											// Only indexes 1 to 3 have a port field on the device;
											// a port opened for any higher index is not recorded
											// there.
											switch (i)
											{
												case 1:
													tagDeviceProbeConfigV2Ex.m_PlayPort1 = nPort2;
													break;
												case 2:
													tagDeviceProbeConfigV2Ex.m_PlayPort2 = nPort2;
													break;
												case 3:
													tagDeviceProbeConfigV2Ex.m_PlayPort3 = nPort2;
													break;
											}
											continue;
										}
										Logger.Info($"创建第{i}播放器失败");
									}
								}
							}
						}
						else
						{
							VideoPlay_Stop(nPort);
							VideoPlay_CloseStream(nPort);
							VideoPlay_UnlockPort(nPort);
						}
					}
					else
					{
						VideoPlay_CloseStream(nPort);
						VideoPlay_UnlockPort(nPort);
					}
				}
				else
				{
					VideoPlay_UnlockPort(nPort);
				}
			}
			else
			{
				VideoPlay_UnlockPort(nPort);
			}
			return ok;
		}

		/// <summary>
		/// Opens one extra player on window IntPtrs[Index] using the same open mode, header and
		/// minimum size as the main player. On any failure it releases the port it locked and
		/// returns false, so the caller only records ports that are really playing.
		/// </summary>
		private bool OpenNewPort(ref int nPort, List<IntPtr> IntPtrs, int Index, tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
		{
			bool ok = VideoPlay_LockNewPort(ref nPort);
			if (ok)
			{
				ok = VideoPlay_SetStreamOpenMode(nPort, 0u);
				if (ok)
				{
					uint fileHeadLength = VideoNetSDK.GlobalMembersVideoPlay.VideoPlay_GetFileHeadLength();
					GetFileHeader(out byte[] fileHeader, out uint fileHeaderLen);
					int openWidth = 720;
					int openHeight = 576;
					if (tagDeviceProbeConfigV2Ex.uiResolutionWidth > openWidth)
					{
						openWidth = tagDeviceProbeConfigV2Ex.uiResolutionWidth;
					}
					if (tagDeviceProbeConfigV2Ex.uiResolutionHeight > openHeight)
					{
						openHeight = tagDeviceProbeConfigV2Ex.uiResolutionHeight;
					}
					ok = Locator.Main.VideoPlay_OpenStream(nPort, fileHeader, fileHeaderLen, 51200u, openWidth, openHeight);
					if (ok)
					{
						ok = VideoPlay_Play(nPort, IntPtrs[Index]);
						if (!ok)
						{
							VideoPlay_Stop(nPort);
							VideoPlay_CloseStream(nPort);
							VideoPlay_UnlockPort(nPort);
							Logger.Info($"创建Index第{Index}VideoPlay_Play ；nPort： {nPort}失败");
						}
					}
					else
					{
						VideoPlay_CloseStream(nPort);
						VideoPlay_UnlockPort(nPort);
						Logger.Info($"创建Index第{Index}VideoPlay_OpenStream ；nPort： {nPort}失败");
					}
				}
				else
				{
					VideoPlay_UnlockPort(nPort);
					Logger.Info($"创建Index第{Index}播放器VideoPlay_SetStreamOpenMode ；nPort： {nPort}失败");
				}
			}
			else
			{
				Logger.Info($"创建Index第{Index}播放器VideoPlay_LockNewPort失败");
			}
			return ok;
		}

		/// <summary>
		/// Connects channel Index on the device's existing login at the same quality as the main
		/// stream, and stores the handle in hStream to hStream5 by index. It depends on
		/// cbStreamMedia having been assigned by P2P_UserLoginOne first. Callback type 1 is used
		/// here, while the main stream registers with 0.
		/// </summary>
		private int OpenStreamS(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex, int Index)
		{
			uint eCBType = 1u;
			int result = -1;
			IntPtr hStream = new IntPtr(-1);
			tagZWP2P_REALSTREAM_PARA tagZWP2P_REALSTREAM_PARA = default(tagZWP2P_REALSTREAM_PARA);
			tagZWP2P_REALSTREAM_PARA.dwChannel = (uint)Index;
			tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.ZWP2P_QUALITY_LOW0;
			if (Quality)
			{
				tagZWP2P_REALSTREAM_PARA.eMediaQuality = tageZWP2P_QUALITY_LEVEL.ZWP2P_QUALITY_HIGHER;
			}
			result = ZWP2PVNClient_RealStreamConnect(ref hStream, tagDeviceProbeConfigV2Ex.hUser, tagZWP2P_REALSTREAM_PARA);
			// If no handle was obtained, the connect result is returned unchanged.
			if (!((int)hStream < 0))
			{
				try
				{
					m_thisVideo = new CB_PARAM();
					switch (Index)
					{
						case 0:
							tagDeviceProbeConfigV2Ex.hStream = hStream;
							break;
						case 1:
							tagDeviceProbeConfigV2Ex.hStream1 = hStream;
							break;
						case 2:
							tagDeviceProbeConfigV2Ex.hStream2 = hStream;
							break;
						case 3:
							tagDeviceProbeConfigV2Ex.hStream3 = hStream;
							break;
						case 4:
							tagDeviceProbeConfigV2Ex.hStream4 = hStream;
							break;
						case 5:
							tagDeviceProbeConfigV2Ex.hStream5 = hStream;
							break;
					}
					result = ZWP2PVNClient_StreamMediaCB(hStream, cbStreamMedia, eCBType);
					result = ZWP2PVNClient_StreamMediaControl(hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_START);
					// Audio is opened only for channel 0, after a 100 ms pause; for other channels
					// the start command's result decides the check below.
					if (Index == 0)
					{
						Thread.Sleep(100);
						result = ZWP2PVNClient_OpenAudio(hStream);
					}
					GC.KeepAlive(cbStreamMedia);
					if (result != 0)
					{
						ZWP2PVNClient_RealStreamDisconnect(hStream);
						Logger.Info($"打开多路图像失败 ZWP2PVNClient_StreamMediaControl;{result}");
					}
				}
				catch (Exception ex)
				{
					if (result != 0)
					{
						ZWP2PVNClient_RealStreamDisconnect(hStream);
					}
					result = -1;
					Logger.Error(ex, "P2P_UserLoginOne--3次");
				}
			}
			else
			{
				Logger.Info($"ZWP2PVNClient_RealStreamConnect打开多路图像失败;{result}");
			}
			return result;
		}

		/// <summary>
		/// Stops sound, then in multi-view mode closes extra players 3, 2 and 1, skipping negative
		/// ports, and finally closes the main port taken from m_nPort rather than from the device.
		/// isStoping is true while the extra players close. The return value only reports whether
		/// sound stopped on the first try, and it is false after any exception.
		/// </summary>
		private bool StopnOne(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
		{
			bool soundStopped = false;
			try
			{
				int mainPort = m_nPort;
				soundStopped = VideoPlay_StopSound();
				if (!soundStopped)
				{
					VideoPlay_StopSound();
				}
				if (isMore || nMore > 1)
				{
					isStoping = true;
					try
					{
						if (tagDeviceProbeConfigV2Ex.m_PlayPort3 >= 0)
						{
							StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort3);
						}
						if (tagDeviceProbeConfigV2Ex.m_PlayPort2 >= 0)
						{
							StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort2);
						}
						if (tagDeviceProbeConfigV2Ex.m_PlayPort1 >= 0)
						{
							StopnOne(tagDeviceProbeConfigV2Ex.m_PlayPort1);
						}
					}
					catch
					{
					}
				}
                StopnOne(mainPort);
                isStoping = false;
			}
			catch
			{
				soundStopped = false;
			}
			return soundStopped;
		}

		/// <summary>
		/// Closes the stream, then stops playback, retrying each once on failure, and returns the
		/// result of unlocking the port.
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
		/// Closes the audio and the memory file first, then stops and disconnects streams 3, 2, 1
		/// and the main stream in that order, resetting each handle to -1. Each step has its own
		/// try, so an error on one stream does not skip the rest.
		/// </summary>
		private void P2P_UserLogOutOneStream(tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
		{
			try
			{
				if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
				{
					ZWP2PVNClient_CloseAudio(tagDeviceProbeConfigV2Ex.hStream);
				}
				closeMemoryFileFile();
			}
			catch
			{
			}
			try
			{
				if (tagDeviceProbeConfigV2Ex.hStream3 != new IntPtr(-1))
				{
					ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream3, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
					ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream3);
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
					ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream2, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
					ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream2);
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
					ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream1, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
					ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream1);
					tagDeviceProbeConfigV2Ex.hStream1 = new IntPtr(-1);
				}
			}
			catch
			{
			}
			try
			{
				if (tagDeviceProbeConfigV2Ex.hStream != new IntPtr(-1))
				{
					ZWP2PVNClient_StreamMediaControl(tagDeviceProbeConfigV2Ex.hStream, tageZWP2P_CMD_OPERATE.ZWP2P_CMD_STOP);
					ZWP2PVNClient_RealStreamDisconnect(tagDeviceProbeConfigV2Ex.hStream);
					tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
				}
			}
			catch
			{
			}
		}
	}
}
