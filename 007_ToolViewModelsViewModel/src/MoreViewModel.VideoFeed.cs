/*
 * Moves P2P audio and video frames from per-stream queues into the main player and, when enabled,
 * into recording files. It also checks a device's ICCID through a dealer query and merges newly
 * probed devices into the listed collection. TaskInputData runs one loop per logged-in device and
 * drains m_VideoDataQueueP2PS, the dictionary keyed by stream handle. It shares the isGetVide
 * keyframe gate and the isStoping flag with every other such loop on this instance.
 * MGMemoryFileFile opens and closes the four CMemoryFile fields. The feed loop writes only to
 * cMemoryFile3, and only after MGMemoryFileFile has created it.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using System.Collections;
using System.Collections.ObjectModel;
using ToolModels;
using ToolControls;
using ToolCore;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Windows.Controls;
using System.Windows;
using LiveCharts;
using System.Web;
using System.Web.Security;
using VideoNetSDK;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Management;
using System.Threading;
using System.Data.SqlTypes;

namespace ToolViewModels.ViewModel
{
	public partial class MoreViewModel : ViewModelBase
	{

		Toast toast = null;
		/// 设备配置IP集合
		ObservableCollection<DevSetIP> _devSetIPList = new ObservableCollection<DevSetIP>();

		#region 属性

		private int IPChange4 = 5;
		private bool isNeedSetIP = false;
		#region WinBackg
		/// <summary>
		/// The brush is looked up in Application.Current.Resources when the view model is built, so
		/// the application and its resources must already exist. If the resource is missing or is
		/// not a SolidColorBrush, the `as` cast leaves the field null.
		/// </summary>
		System.Windows.Media.SolidColorBrush _WinBackg = Application.Current.Resources["WinBg_Key1"] as System.Windows.Media.SolidColorBrush;
		string _WinBackgKey = "WinBg_Key1";
		#endregion
		#region BtTextBrush1
		/// <summary>
		/// Both text brushes are resolved at construction in the same way as the window background
		/// and can be null for the same reasons.
		/// </summary>
		System.Windows.Media.SolidColorBrush _BtTextBrush1 = Application.Current.Resources["Text_Key1"] as System.Windows.Media.SolidColorBrush;
		System.Windows.Media.SolidColorBrush _BtTextBrush2 = Application.Current.Resources["Text_Key2"] as System.Windows.Media.SolidColorBrush;
		#endregion

		/// 一键自动化测试文本
		private string _AutomaticTestText = LangHelper.GetResource("Add_MoreWorkitemControl_13");
		/// 日志信息
		public Queue<CLogInfo> m_CLogInfo = new Queue<CLogInfo>();

		bool isLogSend = false;
		#region TestitemModelCollection

		/// 检测项集合
		private ObservableCollection<TestitemModel> _testitemModelCollection = new ObservableCollection<TestitemModel>();

		#endregion

		#region 检测
		private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeConfigV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();

		private ObservableCollection<DeviceConfigV2Ex> _tagDeviceProbeConfigV2SEx = new ObservableCollection<DeviceConfigV2Ex>();

		#endregion

		#region 升级
		private ObservableCollection<DeviceConfigV2Ex> _tagUpgradeDeviceProbeConfigV2SEx = new ObservableCollection<DeviceConfigV2Ex>();

		bool isUpgrade = false;
		bool isUpgradeing = false;
		/// <summary>
		/// 升级总数
		/// </summary>
		int UpgradeCount = 0;
		/// <summary>
		/// 不用升级
		/// </summary>
		int NoNeedUpgradeCount = 0;
		/// <summary>
		/// 升级成功
		/// </summary>
		int UpgradeSuccessCount = 0;
		/// <summary>
		/// 升级失败次数
		/// </summary>
		int UpgradeTaskCount = 0;
		/// <summary>
		/// 升级轮完成次数
		/// </summary>
		int UpgradeTaskCountEnd = 0;

		#endregion
		#region 登录
		private ObservableCollection<tagDeviceProbeConfigV2Ex> _tagDeviceProbeLoginV2S = new ObservableCollection<tagDeviceProbeConfigV2Ex>();
		#endregion

		#endregion
		//--------------------------------------------------命令--------------------------------------------------

		#region 回调事件
		public EventHandler setPenlBGDelegate = null;
		public EventHandler EventHandlerMouseDouble = null;
		public bool isHome = false;
		public bool islockObj1 = false;

		bool _isConfigDeving = true;
		bool _isLogingDev = true;
		bool _isLogingDeving = false;
		bool _isOne = false;
		int _DevIndex = 0;

		public int panelCount = 4;
		string m_Pssw = "";

		bool _isPTZSustain = false;

		public EventHandler EventHandlerTextChanged = null;
		public EventHandler EventHandlerAuthState = null;
		#endregion

		/// <summary>
		/// 自动化测试项
		/// </summary>
		bool isAutomaticTestitem = false;
		public bool isOPenTimer = false;

		#region 执行命令
		#region 检测任务处理
		bool isProbe = true;
		object lockObj = new object();

		/// <summary>
		/// 设备监听服务开启
		/// </summary>
		private bool isDeviceProbeStart { get => DeviceProbeFlags.Get(this); set => DeviceProbeFlags.Set(this, value); }
		/// <summary>
		/// 一个次数
		/// </summary>
		int nTimes = 0;
		/// <summary>
		/// 判断升级次数
		/// </summary>
		int nUpgradeTimes = 0;

		bool is_DeviceProbeV2Fun = false;

		bool isStopAll = false;

		int PTZPara2 = 0;

		string _downloadFileing = "";

		/// <summary>
		/// Upgrade packages are keyed by an IntPtr handle, so each handle can map to only one
		/// package at a time.
		/// </summary>
		Dictionary<IntPtr, UPGRADE_PACKAGE> uPGRADE_PACKAGEDic = new Dictionary<IntPtr, UPGRADE_PACKAGE>();

		


		#endregion

		#region 通道搜索
		bool isOnlineTimer = false;
		#endregion
		#endregion


		/// <summary>
		/// Feed loop for one device; it takes an object so it can be started with a single untyped
		/// argument. Each pass services at most one frame, from the first non-empty queue in the
		/// order hStream, hStream1, hStream2, hStream3. It maps the frame's channel to a play port
		/// and hands the frame data to Locator.Main.VideoPlay_InputData. The loop keeps going while
		/// the device is marked logged in and at least one of its four stream handles still has an
		/// entry in m_VideoDataQueueP2PS.
		/// </summary>
		void TaskInputData(object cConfig)
		{
			var config = cConfig as tagDeviceProbeConfigV2Ex;
			// Any argument that is not a tagDeviceProbeConfigV2Ex ends the method at once, without
			// touching any queue.
			if (config == null)
				return;
			// The loop ends as soon as isrLogin turns false or the last of the four handles is
			// removed from the dictionary. Removing the entries is therefore one way to stop this
			// loop from outside.
			while (config.isrLogin && (m_VideoDataQueueP2PS.ContainsKey(config.hStream) || m_VideoDataQueueP2PS.ContainsKey(config.hStream1) || m_VideoDataQueueP2PS.ContainsKey(config.hStream2) || m_VideoDataQueueP2PS.ContainsKey(config.hStream3)))
			{
				try
				{
					#region

					// The else-if chain gives hStream priority. While its queue has frames, the
					// later streams are only read on passes where it is empty.
					if (m_VideoDataQueueP2PS.ContainsKey(config.hStream) && m_VideoDataQueueP2PS[config.hStream].m_VideoDataQueueP2P != null && m_VideoDataQueueP2PS[config.hStream].m_VideoDataQueueP2P.Count > 0)
					{
						ZWP2P_STREAMMEDIA_FRAME_HEADER queData;
						// Dequeue runs under a lock on the dictionary itself, so other code that
						// fills or changes these queues must lock the same object.
						lock (m_VideoDataQueueP2PS)
						{
							queData = m_VideoDataQueueP2PS[config.hStream].m_VideoDataQueueP2P.Dequeue();
						}
						// A null entry is skipped and the loop moves on to the next pass without
						// sleeping.
						if (queData == null)
							continue;
						// Channels 0 to 3 select m_PlayPort to m_PlayPort3. Any other channel
						// keeps this default.
						int playPort = config.m_PlayPort;
						// A dequeued frame resets the idle counter that the empty and exception
						// paths increase.
						nInputData = 0;
						var m_thisVideo = m_VideoDataQueueP2PS[config.hStream].m_thisVideo;


						tagVNCIU_STREAM_FRAME FrameInfo = new tagVNCIU_STREAM_FRAME();
						FrameInfo.dwChannel = queData.uiChannel;
						FrameInfo.dwFrameType = queData.uiFrameType;
						FrameInfo.cFrameTime = new tagAbsoluteTime();
						FrameInfo.cFrameTime.wSecond = (ushort)queData.uiSec;
						FrameInfo.cFrameTime.wMillisecond = (ushort)queData.uiMSec;
						if (queData.uiChannel == 0) { playPort = config.m_PlayPort; }
						else if (queData.uiChannel == 1) { playPort = config.m_PlayPort1; }
						else if (queData.uiChannel == 2) { playPort = config.m_PlayPort2; }
						else if (queData.uiChannel == 3) { playPort = config.m_PlayPort3; }


						#region FrameHeader
						zwFrameHeader header = new zwFrameHeader();
						header.DataPacketStartCode = 0xb6ff0000;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							header.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;
						}
						else
							header.FrameType = (byte)queData.uiFrameType;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							switch (queData.cCodecID)
							{
								case 137:
									header.CodecId = 2;
									break;
								case 138:
									header.CodecId = 1;
									break;
								case 139:
									header.CodecId = 6;
									break;
								case 142:
									header.CodecId = 5;
									break;
								case 143:
									header.CodecId = 0;
									break;
								case 144:
									header.CodecId = 8;
									break;
							}
						}
						else if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)
						{
							switch (queData.cCodecID)
							{
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H264:
									header.CodecId = 0;
									break;
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H265:
									header.CodecId = 4;
									break;
								default:
									header.CodecId = 0;
									break;
							}
						}
						header.FrameNo = queData.uiFrameNo;
						header.Sec = queData.uiSec;
						header.uSec = queData.uiMSec;
						header.nOverloadLen = queData.dwBufferLen;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							// Show time grows by the change in uiSec*1000 + uiMSec/1000 since the
							// last audio frame, and the result is scaled by 90. Example: last
							// 5000, frame uiSec 5 and uiMSec 40000 gives 5040. The total grows by
							// 40, and ShowTime grows by 3600.
							m_thisVideo.m_audio_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_audio_last_showtime;
							m_thisVideo.m_audio_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_audio_showtime * 90;
						}
						else
						{
							// Video keeps its own running total and last value, kept apart from
							// audio on the same m_thisVideo object.
							m_thisVideo.m_video_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_video_last_showtime;
							m_thisVideo.m_video_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_video_showtime * 90;
						}
						#endregion

						// Only frames with a length from 1 to 524288 bytes go any further. An
						// empty or larger frame is dropped without a log entry.
						if (queData.dwBufferLen <= 524288 && queData.dwBufferLen != 0)
						{
							try
							{
								// A new 524288-byte array is allocated for every frame, and the
								// frame data is copied in from index 0. Any exception during the
								// copy or the input is swallowed, and that frame is lost.
								byte[] bt = new byte[524288];
								queData.pBuffer.CopyTo(bt, 0);
								FrameInfo.cFrameBuffer.pBuffer = bt;
								FrameInfo.cFrameBuffer.dwBufLen = queData.dwBufferLen;
								if ((isGetVide == 0 && queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || isGetVide > 0))
								{
									// When isStoping is set, the whole loop returns here, after
									// the frame was dequeued but before it is input.
									if (isStoping)
										return;
									var pData = Locator.Main.VideoPlay_InputData(playPort, FrameInfo.cFrameBuffer.pBuffer, FrameInfo.cFrameBuffer.dwBufLen);
									// The counter stops at 50000 and then drops back to 1000. This
									// keeps it positive, so the keyframe gate stays open and the
									// int never overflows.
									if (isGetVide < 50000)
										isGetVide++;
									else
										isGetVide = 1000;
								}
								else
								{
								}
							}
							catch
							{
							}
						}
					}
					else if (m_VideoDataQueueP2PS.ContainsKey(config.hStream1) && m_VideoDataQueueP2PS[config.hStream1].m_VideoDataQueueP2P != null && m_VideoDataQueueP2PS[config.hStream1].m_VideoDataQueueP2P.Count > 0)
					{
						// Same steps as the hStream branch, for frames queued under hStream1.
						ZWP2P_STREAMMEDIA_FRAME_HEADER queData;
						lock (m_VideoDataQueueP2PS)
						{
							queData = m_VideoDataQueueP2PS[config.hStream1].m_VideoDataQueueP2P.Dequeue();
						}
						if (queData == null)
							continue;
						int playPort = config.m_PlayPort;
						nInputData = 0;
						var m_thisVideo = m_VideoDataQueueP2PS[config.hStream1].m_thisVideo;
						tagVNCIU_STREAM_FRAME FrameInfo = new tagVNCIU_STREAM_FRAME();
						FrameInfo.dwChannel = queData.uiChannel;
						FrameInfo.dwFrameType = queData.uiFrameType;
						FrameInfo.cFrameTime = new tagAbsoluteTime();
						FrameInfo.cFrameTime.wSecond = (ushort)queData.uiSec;
						FrameInfo.cFrameTime.wMillisecond = (ushort)queData.uiMSec;
						if (queData.uiChannel == 0) { playPort = config.m_PlayPort; }
						else if (queData.uiChannel == 1) { playPort = config.m_PlayPort1; }
						else if (queData.uiChannel == 2) { playPort = config.m_PlayPort2; }
						else if (queData.uiChannel == 3) { playPort = config.m_PlayPort3; }

						#region FrameHeader
						zwFrameHeader header = new zwFrameHeader();
						header.DataPacketStartCode = 0xb6ff0000;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							header.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;
						}
						else
							header.FrameType = (byte)queData.uiFrameType;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							switch (queData.cCodecID)
							{
								case 137:
									header.CodecId = 2;
									break;
								case 138:
									header.CodecId = 1;
									break;
								case 139:
									header.CodecId = 6;
									break;
								case 142:
									header.CodecId = 5;
									break;
								case 143:
									header.CodecId = 0;
									break;
								case 144:
									header.CodecId = 8;
									break;
							}
						}
						else if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)
						{
							switch (queData.cCodecID)
							{
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H264:
									header.CodecId = 0;
									break;
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H265:
									header.CodecId = 4;
									break;
								default:
									header.CodecId = 0;
									break;
							}
						}
						header.FrameNo = queData.uiFrameNo;
						header.Sec = queData.uiSec;
						header.uSec = queData.uiMSec;
						header.nOverloadLen = queData.dwBufferLen;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							m_thisVideo.m_audio_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_audio_last_showtime;
							m_thisVideo.m_audio_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_audio_showtime * 90;
						}
						else
						{
							m_thisVideo.m_video_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_video_last_showtime;
							m_thisVideo.m_video_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_video_showtime * 90;
						}
						#endregion
						if (queData.dwBufferLen <= 524288 && queData.dwBufferLen != 0)
						{
							try
							{
								byte[] bt = new byte[524288];
								queData.pBuffer.CopyTo(bt, 0);
								FrameInfo.cFrameBuffer.pBuffer = bt;
								FrameInfo.cFrameBuffer.dwBufLen = queData.dwBufferLen;
								if ((isGetVide == 0 && queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || isGetVide > 0))
								{
									if (isStoping)
										return;
									var pData = Locator.Main.VideoPlay_InputData(playPort, FrameInfo.cFrameBuffer.pBuffer, FrameInfo.cFrameBuffer.dwBufLen);
									if (isGetVide < 50000)
										isGetVide++;
									else
										isGetVide = 1000;
								}
								else
								{
								}
							}
							catch
							{
							}
						}
					}
					else if (m_VideoDataQueueP2PS.ContainsKey(config.hStream2) && m_VideoDataQueueP2PS[config.hStream2].m_VideoDataQueueP2P != null && m_VideoDataQueueP2PS[config.hStream2].m_VideoDataQueueP2P.Count > 0)
					{
						// Same steps as the hStream branch, for frames queued under hStream2.
						ZWP2P_STREAMMEDIA_FRAME_HEADER queData;
						lock (m_VideoDataQueueP2PS)
						{
							queData = m_VideoDataQueueP2PS[config.hStream2].m_VideoDataQueueP2P.Dequeue();
						}
						if (queData == null)
							continue;
						int playPort = config.m_PlayPort;
						nInputData = 0;
						var m_thisVideo = m_VideoDataQueueP2PS[config.hStream2].m_thisVideo;
						tagVNCIU_STREAM_FRAME FrameInfo = new tagVNCIU_STREAM_FRAME();
						FrameInfo.dwChannel = queData.uiChannel;
						FrameInfo.dwFrameType = queData.uiFrameType;
						FrameInfo.cFrameTime = new tagAbsoluteTime();
						FrameInfo.cFrameTime.wSecond = (ushort)queData.uiSec;
						FrameInfo.cFrameTime.wMillisecond = (ushort)queData.uiMSec;
						if (queData.uiChannel == 0) { playPort = config.m_PlayPort; }
						else if (queData.uiChannel == 1) { playPort = config.m_PlayPort1; }
						else if (queData.uiChannel == 2) { playPort = config.m_PlayPort2; }
						else if (queData.uiChannel == 3) { playPort = config.m_PlayPort3; }

						#region FrameHeader
						zwFrameHeader header = new zwFrameHeader();
						header.DataPacketStartCode = 0xb6ff0000;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							header.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;
						}
						else
							header.FrameType = (byte)queData.uiFrameType;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							switch (queData.cCodecID)
							{
								case 137:
									header.CodecId = 2;
									break;
								case 138:
									header.CodecId = 1;
									break;
								case 139:
									header.CodecId = 6;
									break;
								case 142:
									header.CodecId = 5;
									break;
								case 143:
									header.CodecId = 0;
									break;
								case 144:
									header.CodecId = 8;
									break;
							}
						}
						else if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)
						{
							switch (queData.cCodecID)
							{
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H264:
									header.CodecId = 0;
									break;
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H265:
									header.CodecId = 4;
									break;
								default:
									header.CodecId = 0;
									break;
							}
						}
						header.FrameNo = queData.uiFrameNo;
						header.Sec = queData.uiSec;
						header.uSec = queData.uiMSec;
						header.nOverloadLen = queData.dwBufferLen;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							m_thisVideo.m_audio_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_audio_last_showtime;
							m_thisVideo.m_audio_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_audio_showtime * 90;
						}
						else
						{
							m_thisVideo.m_video_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_video_last_showtime;
							m_thisVideo.m_video_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_video_showtime * 90;
						}
						#endregion
						if (queData.dwBufferLen <= 524288 && queData.dwBufferLen != 0)
						{
							try
							{
								byte[] bt = new byte[524288];
								queData.pBuffer.CopyTo(bt, 0);
								FrameInfo.cFrameBuffer.pBuffer = bt;
								FrameInfo.cFrameBuffer.dwBufLen = queData.dwBufferLen;
								if ((isGetVide == 0 && queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || isGetVide > 0))
								{
									if (isStoping)
										return;
									var pData = Locator.Main.VideoPlay_InputData(playPort, FrameInfo.cFrameBuffer.pBuffer, FrameInfo.cFrameBuffer.dwBufLen);
									if (isGetVide < 50000)
										isGetVide++;
									else
										isGetVide = 1000;
								}
								else
								{
								}
							}
							catch
							{
							}
						}
					}
					else if (m_VideoDataQueueP2PS.ContainsKey(config.hStream3) && m_VideoDataQueueP2PS[config.hStream3].m_VideoDataQueueP2P != null && m_VideoDataQueueP2PS[config.hStream3].m_VideoDataQueueP2P.Count > 0)
					{
						// Same steps again for hStream3. This branch also writes each frame it
						// inputs to the recording file.
						ZWP2P_STREAMMEDIA_FRAME_HEADER queData;
						lock (m_VideoDataQueueP2PS)
						{
							queData = m_VideoDataQueueP2PS[config.hStream3].m_VideoDataQueueP2P.Dequeue();
						}
						if (queData == null)
							continue;
						// Here the default port is m_PlayPort3, not m_PlayPort, for frames whose
						// channel is outside 0 to 3.
						int playPort = config.m_PlayPort3;
						nInputData = 0;
						var m_thisVideo = m_VideoDataQueueP2PS[config.hStream3].m_thisVideo;
						tagVNCIU_STREAM_FRAME FrameInfo = new tagVNCIU_STREAM_FRAME();
						FrameInfo.dwChannel = queData.uiChannel;
						FrameInfo.dwFrameType = queData.uiFrameType;
						FrameInfo.cFrameTime = new tagAbsoluteTime();
						FrameInfo.cFrameTime.wSecond = (ushort)queData.uiSec;
						FrameInfo.cFrameTime.wMillisecond = (ushort)queData.uiMSec;
						if (queData.uiChannel == 0) { playPort = config.m_PlayPort; }
						else if (queData.uiChannel == 1) { playPort = config.m_PlayPort1; }
						else if (queData.uiChannel == 2) { playPort = config.m_PlayPort2; }
						else if (queData.uiChannel == 3) { playPort = config.m_PlayPort3; }

						#region FrameHeader
						zwFrameHeader header = new zwFrameHeader();
						header.DataPacketStartCode = 0xb6ff0000;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							header.FrameType = (byte)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO;
						}
						else
							header.FrameType = (byte)queData.uiFrameType;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							switch (queData.cCodecID)
							{
								case 137:
									header.CodecId = 2;
									break;
								case 138:
									header.CodecId = 1;
									break;
								case 139:
									header.CodecId = 6;
									break;
								case 142:
									header.CodecId = 5;
									break;
								case 143:
									header.CodecId = 0;
									break;
								case 144:
									header.CodecId = 8;
									break;
							}
						}
						else if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_P)
						{
							switch (queData.cCodecID)
							{
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H264:
									header.CodecId = 0;
									break;
								case (byte)ZWP2P_CODECID.eZWP2P_CODEC_VIDEO_H265:
									header.CodecId = 4;
									break;
								default:
									header.CodecId = 0;
									break;
							}
						}
						header.FrameNo = queData.uiFrameNo;
						header.Sec = queData.uiSec;
						header.uSec = queData.uiMSec;
						header.nOverloadLen = queData.dwBufferLen;
						if (queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_AUDIO)
						{
							m_thisVideo.m_audio_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_audio_last_showtime;
							m_thisVideo.m_audio_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_audio_showtime * 90;
						}
						else
						{
							m_thisVideo.m_video_showtime += queData.uiSec * 1000 + queData.uiMSec / 1000 - m_thisVideo.m_video_last_showtime;
							m_thisVideo.m_video_last_showtime = queData.uiSec * 1000 + queData.uiMSec / 1000;
							header.ShowTime = m_thisVideo.m_video_showtime * 90;
						}
						#endregion
						if (queData.dwBufferLen <= 524288 && queData.dwBufferLen != 0)
						{
							try
							{
								byte[] bt = new byte[524288];
								queData.pBuffer.CopyTo(bt, 0);
								FrameInfo.cFrameBuffer.pBuffer = bt;
								FrameInfo.cFrameBuffer.dwBufLen = queData.dwBufferLen;
								if ((isGetVide == 0 && queData.uiFrameType == (int)ZWP2P_FRAMETYPE.eZWP2P_FRAMETYPE_I || isGetVide > 0))
								{
									if (isStoping)
										return;
									var pData = Locator.Main.VideoPlay_InputData(playPort, FrameInfo.cFrameBuffer.pBuffer, FrameInfo.cFrameBuffer.dwBufLen);
									// cMemoryFile3 is non-null only while MGMemoryFileFile has
									// recording switched on. The frame is written after the player
									// input, using the same buffer and length.
									if (cMemoryFile3 != null)
									{
										cMemoryFile3.WiterDate(FrameInfo.cFrameBuffer.pBuffer, FrameInfo.cFrameBuffer.dwBufLen);

									}
									if (isGetVide < 50000)
										isGetVide++;
									else
										isGetVide = 1000;
								}
								else
								{
								}
							}
							catch
							{
							}
						}
					}
					else
					{
						// When every queue is empty, the loop waits 10 ms so it does not spin.
						// nInputData counts these idle passes until the next frame arrives.
						nInputData++;
						Thread.Sleep(10);
					}
					#endregion
				}
				catch (Exception e0)
				{
					// A failure anywhere in the pass is counted and followed by the same 10 ms
					// wait, and the loop then tries again.
					nInputData++;
					Thread.Sleep(10);
				}
			}
		}

		#region 实时监控

		private void DelTagDeviceProbeLogingV2SP2P(tagDeviceProbeConfigV2Ex tagDeviceProbeConfig)
		{
			// The device is logged out first; isTest is then cleared whether or not the logout
			// succeeded.
			P2P_UserLogOutOne(tagDeviceProbeConfig);
			tagDeviceProbeConfig.isTest = false;
		}



		#endregion
		/// <summary>
		/// 检验海外卡
		/// </summary>
		private void ExaminationIccid(
			tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex,
			TestitemModel testitemModel)
		{

			// Without a selected ICCID entry, the item is marked failed with the Bt_Key3 brush,
			// and the two log lines are sent before returning.
			if (Locator.Main.SelICCIDInfo == null)
			{
				SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_30") ?? "", MessageType3.MsgRed);
                testitemModel.ToolbarBackg = (System.Windows.Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush);
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                return;
			}
			StorageUserModel storageUser = null;
			// If both accounts have a usreID, the cloud account set on the next line replaces the
			// 4G one. If neither has one, storageUser stays null when passed to the query.
			if (Locator.Main.storageUser4GSave != null && !string.IsNullOrEmpty(Locator.Main.storageUser4GSave.usreID)) { storageUser = Locator.Main.storageUser4GSave; }
			if (Locator.Main.storageUserCloud != null && !string.IsNullOrEmpty(Locator.Main.storageUserCloud.usreID)) { storageUser = Locator.Main.storageUserCloud; }
			// ICCID2 is used first. ICCID1 is the fallback only when ICCID2 is null or empty.
			var ICCID = tagDeviceProbeConfigV2Ex.ICCID2;
			if(string.IsNullOrEmpty(ICCID))
			{
				ICCID = tagDeviceProbeConfigV2Ex.ICCID1;
			}
            if (!string.IsNullOrEmpty(ICCID))
			{
				// A true result marks the item passed with the Bt_Key2 brush and IsPass. A false
				// result only changes the brush and logs the failure.
				var result = StorageHTTPHeler.Instance.QueryDealerICCID(ICCID, Locator.Main.SelICCIDInfo, storageUser);
				if (result)
				{
					testitemModel.ToolbarBackg = (System.Windows.Application.Current.Resources["Bt_Key2"] as System.Windows.Media.SolidColorBrush);
					testitemModel.IsPass = true;
					SendLog(" " + testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Pass"), MessageType3.Pass);

				}
				else
				{
					testitemModel.ToolbarBackg = (System.Windows.Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush);
					SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
				}
			}
			else
            {
                // When neither ICCID field has a value, the query is never made, and a second log
                // line gives the reason.
                testitemModel.ToolbarBackg = (System.Windows.Application.Current.Resources["Bt_Key3"] as System.Windows.Media.SolidColorBrush);
                SendLog(testitemModel.Name + LangHelper.GetResource("ToolViewModels_Main_Test_Fail"), MessageType3.MsgRed);
                SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_31") ?? "", MessageType3.MsgRed);
            }

		}

		#region 数据录制
		/// <summary>
		/// Toggles all four recording files, but only when the config value isrecord is exactly
		/// "1"; for any other value nothing changes. For each file, a call opens it if it is
		/// missing or has an empty FilePath, and closes it otherwise. Two calls in a row therefore
		/// switch recording on and then off again.
		/// </summary>
		public void MGMemoryFileFile()
		{
			MGMemoryFileFile0();
			MGMemoryFileFile1();
			MGMemoryFileFile2();
			//cMemoryFile3
			if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.isrecord) && Locator.Main.ClassAppConfig.isrecord == "1")
			{
				// A file object whose FilePath is empty counts as not recording and is replaced,
				// rather than closed.
				if (cMemoryFile3 == null || (cMemoryFile3 != null && string.IsNullOrEmpty(cMemoryFile3.FilePath)))
				{
					cMemoryFile3 = new CMemoryFile(1, true);
					// The file header is written before any frame, so the recording starts with it.
					Locator.Main.GetFileHeader(out byte[] MyByte, out uint dwLen);
					{
						cMemoryFile3.WiterDate(MyByte, dwLen);
					}
				}
				else
				{
					// Closing also sets the field to null, so the feed loop's null check stops
					// writing to it immediately.
					cMemoryFile3.close();
					cMemoryFile3 = null;
				}
			}
		}
		/// <summary>
		/// Closes all four recording files whatever isrecord says. Each file that is already null
		/// is left as it is.
		/// </summary>
		private void  closeMemoryFileFile()
		{
			closeMemoryFileFile0();
			closeMemoryFileFile1();
			closeMemoryFileFile2();
			if (cMemoryFile3 != null)
			{
				cMemoryFile3.close();
				cMemoryFile3 = null;
			}
		}
		/// <summary>
		/// Same toggle as MGMemoryFileFile, for cMemoryFile0 alone. A new file gets the header from
		/// GetFileHeader before any frame is written to it.
		/// </summary>
		public void MGMemoryFileFile0()
		{
			if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.isrecord) && Locator.Main.ClassAppConfig.isrecord == "1")
			{
				if (cMemoryFile0 == null || (cMemoryFile0 != null && string.IsNullOrEmpty(cMemoryFile0.FilePath)))
				{
					cMemoryFile0 = new CMemoryFile(1, true);
					Locator.Main.GetFileHeader(out byte[] MyByte, out uint dwLen);
					{
						cMemoryFile0.WiterDate(MyByte, dwLen);
					}
				}
				else
				{
					cMemoryFile0.close();
					cMemoryFile0 = null;
				}
			}
		}
		/// <summary>
		/// Closes and clears cMemoryFile0 if it is open.
		/// </summary>
		private void closeMemoryFileFile0()
		{
			if (cMemoryFile0 != null)
			{
				cMemoryFile0.close();
				cMemoryFile0 = null;
			}
		}
		/// <summary>
		/// Same toggle for cMemoryFile1.
		/// </summary>
		public void MGMemoryFileFile1()
		{
			if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.isrecord) && Locator.Main.ClassAppConfig.isrecord == "1")
			{
				if (cMemoryFile1 == null || (cMemoryFile1 != null && string.IsNullOrEmpty(cMemoryFile1.FilePath)))
				{
					cMemoryFile1 = new CMemoryFile(1, true);
					Locator.Main.GetFileHeader(out byte[] MyByte, out uint dwLen);
					{
						cMemoryFile1.WiterDate(MyByte, dwLen);
					}
				}
				else
				{
					cMemoryFile1.close();
					cMemoryFile1 = null;
				}
			}
		}
		private void closeMemoryFileFile1()
		{
			if (cMemoryFile1 != null)
			{
				cMemoryFile1.close();
				cMemoryFile1 = null;
			}
		}
		/// <summary>
		/// Same toggle for cMemoryFile2.
		/// </summary>
		public void MGMemoryFileFile2()
		{
			if (!string.IsNullOrWhiteSpace(Locator.Main.ClassAppConfig.isrecord) && Locator.Main.ClassAppConfig.isrecord == "1")
			{
				if (cMemoryFile2 == null || (cMemoryFile2 != null && string.IsNullOrEmpty(cMemoryFile2.FilePath)))
				{
					cMemoryFile2 = new CMemoryFile(1, true);
					Locator.Main.GetFileHeader(out byte[] MyByte, out uint dwLen);
					{
						cMemoryFile2.WiterDate(MyByte, dwLen);
					}
				}
				else
				{
					cMemoryFile2.close();
					cMemoryFile2 = null;
				}
			}
		}
		private void closeMemoryFileFile2()
		{
			if (cMemoryFile2 != null)
			{
				cMemoryFile2.close();
				cMemoryFile2 = null;
			}
		}
		/// <summary>
		/// Frame queues keyed by stream handle. TaskInputData reads from it and locks on it for
		/// every dequeue.
		/// </summary>
		Dictionary<IntPtr, FrameData> m_VideoDataQueueP2PS = new Dictionary<IntPtr, FrameData>();
		/// <summary>
		/// 是否调用取视频数据
		/// </summary>
		int isGetVide = 0;
		/// <summary>
		/// Counts consecutive passes of TaskInputData that found no frame or threw an exception. It
		/// is reset to 0 each time a frame is dequeued.
		/// </summary>
		int nInputData = 0;
		/// <summary>
		/// 登录无响应次数
		/// </summary>
		int OutTimeS = 0;
		public bool isGet4GList = false;
		/// <summary>
		/// Setting this makes every running TaskInputData loop return the next time it is about to
		/// input a frame.
		/// </summary>
		bool isStoping = false;
		CMemoryFile cMemoryFile0 = null;
		CMemoryFile cMemoryFile1 = null;
		CMemoryFile cMemoryFile2 = null;
		//录制音视频
		CMemoryFile cMemoryFile3 = null;
		#endregion
		static object _sLockLog = new object();
		static object _sLock = new object();
		/// <summary>
		/// Adds each probed device whose MAC string is not yet in TagDeviceProbeConfigV2SEx, so a
		/// device seen again in a later probe is not listed twice. It then counts calls made while
		/// an upgrade is running.
		/// </summary>
		void MergeProbedDevices()
		{
			if (TagDeviceProbeConfigV2S != null)
            {
				//添加未重复的设备
				foreach (var item in TagDeviceProbeConfigV2S)
				{
					bool isListed = false;
					if (TagDeviceProbeConfigV2SEx != null)
					{
						foreach (var listed in TagDeviceProbeConfigV2SEx)
						{
							// The MAC bytes are turned into a string by GetMacEx and compared with
							// Equals to the stored DevMac, so the two text formats must match
							// exactly.
							string mac = ToolStatics.Instance.GetMacEx(item.m_bytDevMac);
							if (listed.DevMac.Equals(mac))
							{
								isListed = true;
								break;
							}
						}
					}
					if (!isListed)
					{
						var _devconfiginfo = new DeviceConfigV2Ex(item);
						// NO is 1-based and follows the list count: adding to a list of 3 entries
						// gives NO 4.
						_devconfiginfo.NO = TagDeviceProbeConfigV2SEx.Count + 1;
						TagDeviceProbeConfigV2SEx.Add(_devconfiginfo);
					}
				}
			}

			// Each call during an upgrade adds one. If more than 100 calls have passed and no
			// devices are listed, the upgrade state is ended with UpgradeState(false).
			if (IsUpgrade)
			{
				nUpgradeTimes++;
				// Example: on the 101st call in a row with IsUpgrade true, an empty list triggers
				// UpgradeState(false). Each later call repeats the check until devices appear.
				if (nUpgradeTimes > 100)
				{
					if (TagDeviceProbeConfigV2SEx.Count <= 0)
					{
						UpgradeState(false);
					}
				}
			}
			else
			{
				// Any call made while not upgrading resets the count, so the 100-call limit starts
				// again with the next upgrade.
				nUpgradeTimes = 0;
			}
		}
    }
}
