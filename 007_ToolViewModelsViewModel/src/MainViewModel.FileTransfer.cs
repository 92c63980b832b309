/*
 * Closes and opens device sessions and moves files between the tool and a probed device.
 * OnlyStopStream stops and disconnects up to four video stream handles. StreamStop runs that step
 * plus the user logout on a background task, and StopAllDevice applies StreamStop to every device
 * in the login list. Voice talk is opened and closed on the record's hVoiceStream by
 * PrvVoiceStartSpeak and PrvVoiceStopSpeak. UpgradeDeviceFile picks a transfer type from the test
 * item number and sends data through ConfigurationUIDeviceConfigFileUpload, which routes by
 * DevType (2 for P2P, 0 for the other HTTP helper), while the DownLoadINIFile overloads fetch
 * files the other way. Throughout, a handle value of -1 means not open, and the close code sets a
 * handle back to -1 after closing it.
 */
using GalaSoft.MvvmLight;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ToolCore;
using ToolModels;

namespace ToolViewModels.ViewModel
{
    public partial class MainViewModel : ViewModelBase
    {
        #region 初始化设备

        /// <summary>
        ///ProbeLoing 添加的 断开视频流
        /// </summary> 
        public int OnlyStopStream(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Starting at 0 means a record with no open handles returns 0. Otherwise the result is
            // the status of the last SDK call made, which is the main stream's disconnect whenever
            // hStream was open.
            int nRetCode = 0; 
            // Streams close in a fixed order: hStream3, then hStream2, then hStream1, and the main
            // hStream last. A handle equal to -1 is skipped.
            if (tagDeviceProbeConfigV2Exp.hStream3 != new IntPtr(-1))
            {
                try
                {
                    // StreamStop is tried up to three times, and retries end as soon as the status
                    // is 0 or 1. Only 0 avoids the failure log below, so a status of 1 stops the
                    // retries but is still logged as a failure.
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream3);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream3);
                    }
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream3);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_StreamStop  hStream3{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    // The disconnect runs whether or not the stop succeeded, with one retry when
                    // the status is neither 0 nor 1.
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream3);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream3);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_RealStreamDisconnect  hStream3{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    // The handle is reset after the attempts whatever the last status was, so a
                    // later call will not try to close it again. If an SDK call throws, this reset
                    // is skipped, the empty catch hides the error, and the handle keeps its old
                    // value.
                    tagDeviceProbeConfigV2Exp.hStream3 = new IntPtr(-1);
                }
                catch
                {
                }
            }
            // Same stop, disconnect and reset sequence as for hStream3, applied to hStream2.
            if (tagDeviceProbeConfigV2Exp.hStream2 != new IntPtr(-1))
            {
                try
                {
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    }
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream2);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_StreamStop  hStream2{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream2);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream2);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_RealStreamDisconnect  hStream2{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    tagDeviceProbeConfigV2Exp.hStream2 = new IntPtr(-1);
                }
                catch
                {
                }
            }
            // Same sequence again, applied to hStream1.
            if (tagDeviceProbeConfigV2Exp.hStream1 != new IntPtr(-1))
            {
                try
                {
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);
                    }
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream1);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_StreamStop  hStream1{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream1);
                    if (nRetCode != 0 && nRetCode != 1)
                    {
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream1);
                    }
                    if (nRetCode != 0)
                    {
                        Logger.Info($"VNCIU_RealStreamDisconnect  hStream1{tagDeviceProbeConfigV2Exp.m_bytP2PUUID},{LangHelper.GetResource("ToolCore_ToolStatics_Fail")}");
                    }
                    tagDeviceProbeConfigV2Exp.hStream1 = new IntPtr(-1);
                }
                catch
                {
                }
            }

            // The main stream is not wrapped in a try, so an exception from these SDK calls
            // reaches the caller. Stop and disconnect each get one retry, and the logs carry the
            // numeric status.
            if (tagDeviceProbeConfigV2Exp.hStream != new IntPtr(-1))
            {
				nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                if (nRetCode != 0 && nRetCode != 1)
                {
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamStop(tagDeviceProbeConfigV2Exp.hStream);
                }
                if (nRetCode != 0)
                {
                    Logger.Info($"VNCIU_StreamStop {tagDeviceProbeConfigV2Exp.m_bytP2PUUID},失败 Status:{nRetCode}");
                }

                nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                if (nRetCode != 0 && nRetCode != 1)
                {
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_RealStreamDisconnect(tagDeviceProbeConfigV2Exp.hStream);
                }

                if (nRetCode != 0)
                {
                    Logger.Info($"VNCIU_RealStreamDisconnect {tagDeviceProbeConfigV2Exp.m_bytP2PUUID},失败 Status:{nRetCode}");
                }
                else
                {
                    // Success is logged only when the final disconnect status is exactly 0.
                    Logger.Info($"关闭 {tagDeviceProbeConfigV2Exp.m_bytP2PUUID},hStream{tagDeviceProbeConfigV2Exp.hStream},{"OK"}");
                }

                // isrLogin is cleared only on this path, that is, only when the main stream handle
                // was open.
                tagDeviceProbeConfigV2Exp.isrLogin = false;
                tagDeviceProbeConfigV2Exp.hStream = new IntPtr(-1);
            }
            return nRetCode;
        }
        /// <summary>
        /// ProbeLoing,添加的设备全关闭
        /// </summary>
        public void StreamStop(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Ex)
        {
            // The task works on a new record built from the passed one. The passed record's
            // isrLogin, hStream and hUser are reset just after the task starts, so the caller sees
            // the device as closed without waiting for the SDK calls to finish.
            VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp = new VideoNetSDK.tagDeviceProbeConfigV2Ex(tagDeviceProbeConfigV2Ex);
            // The task is started and never awaited. Stopping and logging out finish later, and
            // their errors reach only the log through the catch below.
            var tsk = new Task(() =>
            {
                try
                {
                    int nRetCode = 0;
                    if (tagDeviceProbeConfigV2Exp != null)
                    {
                        // Streams are closed before the logout, which uses hUser.
                        nRetCode = OnlyStopStream(tagDeviceProbeConfigV2Exp);
                        if (tagDeviceProbeConfigV2Exp.hUser != new IntPtr(-1))
                        {
                            // A nonzero logout status is logged and the logout is tried once more.
                            // The second result is not checked, and hUser on the working record is
                            // reset either way.
                            nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);
                            if (nRetCode != 0)
                            {
                                Logger.Info($"VNCIU_UserLogou失败！Status ={nRetCode} hUser ={tagDeviceProbeConfigV2Exp.hUser}");
								VideoNetSDK.GlobalMembersVNCIU.VNCIU_UserLogout(tagDeviceProbeConfigV2Exp.hUser);
                            }
                            tagDeviceProbeConfigV2Exp.hUser = new IntPtr(-1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "MainViewModel");
                }
            });
            tsk.Start();
            if (tagDeviceProbeConfigV2Ex != null)
            {
                tagDeviceProbeConfigV2Ex.isrLogin = false;
                tagDeviceProbeConfigV2Ex.hStream = new IntPtr(-1);
                tagDeviceProbeConfigV2Ex.hUser = new IntPtr(-1);
            }
        }
        /// <summary>
        /// ViewModel ,程序结束时断开视频流，退出设备
        /// </summary>
        public void StopAllDevice()
        {
            try
            {
                // Stopping the online timer first keeps its checks from running while the devices
                // in the list are logged out and the list is emptied.
                StopDeviceIsOnlineTimer();
                foreach (var device in TagDeviceProbeLogingV2S)
                {
                    StreamStop(device);
                }

                // The list is cleared as soon as every StreamStop call has returned, which can be
                // before their background tasks finish. Each record's hStream and hUser are
                // already -1 by then.
                TagDeviceProbeLogingV2S.Clear();
                // Clearing IsAutomaticTest also happens only on this path; an exception in the
                // loop skips both the clear and this flag.
                IsAutomaticTest = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "MainViewModel");
            }
        }
        private void RedrawCallbackFun(IntPtr hStream, IntPtr inDrawDC, uint dwUserData)
        {

        }
        /// <summary>
        /// 开始语音对讲
        /// </summary>
        public int PrvVoiceStartSpeak(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            int nRetCode = 0;
            // Without a user session the method returns -1. When hVoiceStream is already open, it
            // returns 0 without touching the SDK, because nRetCode starts at 0.
            if (tagDeviceProbeConfigV2Exp.hUser.ToInt32() == -1)
            {
                return -1;
            }
            if (tagDeviceProbeConfigV2Exp.hVoiceStream.ToInt32() == -1)
            {
                // The voice connection uses channel 0, UDP transport and talk mode.
                VideoNetSDK.tagVoiceStreamPara tagVoicestreampara = new VideoNetSDK.tagVoiceStreamPara();
                tagVoicestreampara.dwChannel = 0;
                tagVoicestreampara.eTransferMode = VideoNetSDK.eStreamTransferMode.eStreamTransferModeUDP;
                tagVoicestreampara.eMode = VideoNetSDK.eVoiceMode.eVoiceMode_Talk;

                if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                {
                    return -1;
                }

                nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_VoiceStreamConnect(ref tagDeviceProbeConfigV2Exp.hVoiceStream, tagDeviceProbeConfigV2Exp.hUser, ref tagVoicestreampara);
                // On status 10205 the method waits 100 ms and connects once more. hUser is read
                // again after the wait, and a value of -1 by then ends the call with -1.
                if (nRetCode == 10205)
                {
                    System.Threading.Thread.Sleep(100);

                    if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                    {
                        return -1;
                    }
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_VoiceStreamConnect(ref tagDeviceProbeConfigV2Exp.hVoiceStream, tagDeviceProbeConfigV2Exp.hUser, ref tagVoicestreampara);
                }

                // Speaking starts only after a successful connect. A nonzero start status gets one
                // more try after a 100 ms pause.
                if (nRetCode == 0)
                {
                    if (tagDeviceProbeConfigV2Exp.hUser == new IntPtr(-1))
                    {
                        return -1;
                    }
                    nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamMediaControl(tagDeviceProbeConfigV2Exp.hVoiceStream, VideoNetSDK.eTaskControl.eTaskStartSpeak);
                    if (nRetCode != 0)
                    {
						System.Threading.Thread.Sleep(100);
                        nRetCode = VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamMediaControl(tagDeviceProbeConfigV2Exp.hVoiceStream, VideoNetSDK.eTaskControl.eTaskStartSpeak);
					}
                }

                // A nonzero status from either the connect or the start-speak step leads to a
                // disconnect and a reset of hVoiceStream to -1, so the next call makes a fresh
                // connection.
                if (nRetCode!=0)
				{
					Logger.Info($"VNCIU_StreamMediaControl 失败，断开语音流连接，tagDeviceProbeConfigV2Exp.hVoiceStream：{tagDeviceProbeConfigV2Exp.hVoiceStream}");
					VideoNetSDK.GlobalMembersVNCIU.VNCIU_VoiceStreamDisconnect(tagDeviceProbeConfigV2Exp.hVoiceStream);
					tagDeviceProbeConfigV2Exp.hVoiceStream = new IntPtr(-1);
				}
				
            }
            return nRetCode;
        }
        /// <summary>
        /// 停止语音对讲
        /// </summary>
        public int PrvVoiceStopSpeak(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            // Stops speaking, disconnects and resets hVoiceStream. SDK statuses are ignored,
            // exceptions are swallowed, and the method always returns 0, even for a null record or
            // a stream that was not open.
            if (tagDeviceProbeConfigV2Exp != null)
            {
                if (tagDeviceProbeConfigV2Exp.hVoiceStream.ToInt32() != -1)
                {
                    try
                    {
                        VideoNetSDK.GlobalMembersVNCIU.VNCIU_StreamMediaControl(tagDeviceProbeConfigV2Exp.hVoiceStream, VideoNetSDK.eTaskControl.eTaskStopSpeak);
                        VideoNetSDK.GlobalMembersVNCIU.VNCIU_VoiceStreamDisconnect(tagDeviceProbeConfigV2Exp.hVoiceStream);
                        tagDeviceProbeConfigV2Exp.hVoiceStream = new IntPtr(-1);
                    }
                    catch
                    {

                    }
                }
            }
            return 0;
        }

        private int MediaCallback(IntPtr hStream, VideoNetSDK.tagStreamMediaFrame cFrame, uint dwUserData)
        {
            return 0;
        }

        public int UpgradeDeviceFile(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, TestitemModel testitemModel)
        {
            // Filepath is resolved from the item's file name by the INI helper. It is used as the
            // template for item 00010001, and as the file to upload for every other item.
            var Filepath = INI.GetnewDetectDirOperate(testitemModel.FileName);
            int nRetCode = -1;
            if (tagDeviceProbeConfigV2Exp.hUser.ToInt32() == -1)
            {
                return -1;
            }

            uPGRADE_PACKAGE = new VideoNetSDK.UPGRADE_PACKAGE();
            VideoNetSDK.tagFileUploadPara tagFileUploadPara = new VideoNetSDK.tagFileUploadPara();
            // Maps the test item number to a transfer type. Items 00010001 and 00010002 both use
            // eUpdateFile, and 00010003 and 00010004 both use eBoot. An unlisted number leaves
            // eFileType as the new tagFileUploadPara set it.
            switch (testitemModel.NO)
            {
                case "00010001":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eUpdateFile;
                    break;
                case "00010002":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eUpdateFile;
                    break;
                case "00010003":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eBoot;
                    break;
                case "00010004":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eBoot;
                    break;
                case "00010005":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eSoundAlarmFile;
                    break;
                case "00010006":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eRebootPicture;
                    break;
				case "00010007":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eAlarmSchedule;
					break;
				case "00010008":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eCarouselDefaultPicture;
					break;
				case "00010009":
                    tagFileUploadPara.eFileType = VideoNetSDK.eTransferFileType.eCustomTemperatureCarousel;
					break;
			}

            // The path goes through a round trip: to bytes in the system code page, then converted
            // to UTF-16, then back to a string. Characters that code page can hold come back
            // unchanged, and the remote path is set to the untouched Filepath.
            byte[] pathBytes = Encoding.Default.GetBytes(Filepath);
            byte[] unicodeBytes = Encoding.Convert(Encoding.Default, Encoding.Unicode, pathBytes, 0, pathBytes.Length);
            string localFilePath = Encoding.Unicode.GetString(unicodeBytes);
            tagFileUploadPara.strLocalFilePath = localFilePath;
            tagFileUploadPara.strRemoteFilePath = Filepath;

            // Both configuration items upload INI text rather than base64. 00010001 first
            // downloads the device's parameters and merges them with the template, while 00010002
            // uploads the local file as it stands.
            if (testitemModel.NO == "00010001" || testitemModel.NO == "00010002")
            {
                if (testitemModel.NO == "00010001")
                {
                    #region 下载配置文件 
                    // The two-argument overload writes the device's parameters to
                    // INI.SetingConfigDefault and merges in the template at Filepath. It returns 0
                    // on success, -3 when the template file is missing, and 1 or -1 on other
                    // failures.
                    var downloadResult = DownLoadINIFile(tagDeviceProbeConfigV2Exp, Filepath);
                    if (downloadResult == 0)
                    {

                        // The OSD bitmap upload is optional and runs only when the flag is "1" and
                        // a name is set. Its outcome is only logged and never changes nRetCode or
                        // IsPass.
                        if (IsSupportOSDBMP0 == "1" && !String.IsNullOrWhiteSpace(SupportOSDBMPName0))
                        {
                            var osdFilePath = INI.GetnewDetectDirOperate(SupportOSDBMPName0);
                            VideoNetSDK.tagFileUploadPara osdUploadPara = new VideoNetSDK.tagFileUploadPara();
                            osdUploadPara.eFileType = VideoNetSDK.eTransferFileType.eOSDMsgBMP;
                            byte[] osdPathBytes = Encoding.Default.GetBytes(osdFilePath);
                            byte[] osdUnicodeBytes = Encoding.Convert(Encoding.Default, Encoding.Unicode, osdPathBytes, 0, osdPathBytes.Length);
                            string osdLocalFilePath = Encoding.Unicode.GetString(osdUnicodeBytes);
                            osdUploadPara.strLocalFilePath = osdLocalFilePath;
                            osdUploadPara.strRemoteFilePath = osdFilePath;

                            try
                            {
                                string osdFileData;
                                using (FileStream fsRead = new FileStream(osdFilePath, FileMode.Open, System.IO.FileAccess.Read))
                                {
                                    // The whole bitmap is read into a buffer sized to the file
                                    // length and then base64-encoded for the HTTP upload.
                                    byte[] buffer = new byte[fsRead.Length];
                                    fsRead.Read(buffer, 0, buffer.Length);
                                    osdFileData = Base64Helper.ConvertToBase64(buffer, buffer.Length);
                                    fsRead.Close();
                                }

                                // An empty bitmap encodes to an empty string, so the red message
                                // is logged and nothing is uploaded.
                                if (!string.IsNullOrEmpty(osdFileData))
                                {
                                    var iRet = ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, osdUploadPara, osdFileData);
                                    if (iRet == 0)
                                    {
                                        SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_7") ?? "", MessageType3.Pass);
                                        System.Threading.Thread.Sleep(100);
                                    }
                                    else
                                    {
                                        SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_5") ?? "", MessageType3.MsgRed);
                                    }
                                }
                                else
                                {
                                    SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_MG_Test_4") ?? "", MessageType3.MsgRed);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error in the OSD step is logged, and the main configuration
                                // upload below still runs.
                                Logger.Error(ex, testitemModel.NO);
                            }
                        }

                        try
                        {
                            string FileData;
                            //读取配置文件内容
                            using (StreamReader sr = new StreamReader(INI.SetingConfigDefault, Encoding.Default))
                            {
                                // This reads the merged file that DownLoadINIFile just wrote, not
                                // the template at Filepath.
                                FileData = sr.ReadToEnd();
                                sr.Close();
                            }

                            // An empty merged file returns -2 straight away, which skips the
                            // IsPass update at the end of the method.
                            if (string.IsNullOrEmpty(FileData))
                            {
                                return -2;
                            }
                            // The merged INI text is sent as it is, with transfer type
                            // eUpdateFile. A 1 second pause follows a successful upload.
                            nRetCode = ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, tagFileUploadPara, FileData);

                            if (nRetCode == 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }

							//如果下载参数后，设备类型改变，重新获取设备信息
							var rebootFunctionType = INI.ReadIni("SystemFunction", "FunctionFullType", INI.SetingConfigDefault);
                            // The type check runs whether or not the upload succeeded. It
                            // refreshes the device info only when the merged file names a
                            // non-empty type that differs from m_szTypeName.
                            if (!String.IsNullOrEmpty(rebootFunctionType))
                            {
                                if (rebootFunctionType != tagDeviceProbeConfigV2Exp.m_szTypeName)
                                {
                                    ReGetDeviceInfoHttp(tagDeviceProbeConfigV2Exp);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex, testitemModel.NO);
                        }
                    }
                    else
                    {
                        // The download's status becomes the result, and IsPass is set false only
                        // on this path. An upload failure on the other paths leaves IsPass as it
                        // was.
                        nRetCode = downloadResult;
                        testitemModel.IsPass = false;
                    }
                    #endregion
                }
                else
                {
                    #region 上传配置文件
                    try
                    {
                        string FileData;
                        //读取配置文件内容
                        using (StreamReader sr = new StreamReader(Filepath, Encoding.Default))
                        {
                            FileData = sr.ReadToEnd();
                            sr.Close();
                        }
                        if (string.IsNullOrEmpty(FileData))
                        {
                            return -2;
                        }

                        nRetCode = ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, tagFileUploadPara, FileData);

                        if (nRetCode == 0)
                        {
                            SendLog(LangHelper.GetResource("ToolViewModels_Factory_MG_5"), MessageType3.Pass);
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, testitemModel.NO);
                    }
                    #endregion
                }
            }
            else
            {
                #region 上传新文件
                // All other items are read as binary and base64-encoded before upload. Like the
                // other branches, an empty file returns -2.
                try
                {
                    string FileData;
					using (FileStream fsRead = new FileStream(Filepath, FileMode.Open, System.IO.FileAccess.Read))
					{
						byte[] buffer = new byte[fsRead.Length];
						fsRead.Read(buffer, 0, buffer.Length);
						FileData = Base64Helper.ConvertToBase64(buffer, buffer.Length);
						fsRead.Close();
					}
					if (string.IsNullOrEmpty(FileData))
                    {
                        return -2;
                    }
                    nRetCode = ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, tagFileUploadPara, FileData);

                    if (nRetCode == 0)
                    {
                        SendLog(LangHelper.GetResource("ToolViewModels_Factory_MG_5"), MessageType3.Pass);
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, testitemModel.NO);
                }

                #endregion
            }

            // IsPass becomes true only when the final status is 0. An exception caught above
            // leaves nRetCode at -1, or at the last upload status if the exception came after it.
            if (nRetCode == 0)
            {
                testitemModel.IsPass = true;
            }

            return nRetCode;
        }

        /// <summary>
        /// 上传文件 
        /// </summary>
        /// <param name="tagDeviceProbeConfigV2Exp"></param>
        /// <param name="UploadFileParam"></param>
        /// <param name="FileData"></param>
        /// <returns></returns>
        private int ConfigurationUIDeviceConfigFileUpload(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp
            , VideoNetSDK.tagFileUploadPara UploadFileParam, string FileData)
        {
            int nRetCode = -1;
            // DevType 2 uses the P2P helper and DevType 0 the plain HTTP helper. Any other value
            // returns -1 without sending anything. Only eFileType is taken from the parameter
            // block, so its paths are not passed on.
            if (DevType == 2)
            {
                nRetCode = ToolCore.TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUploadP2P(tagDeviceProbeConfigV2Exp, UploadFileParam.eFileType, FileData);
            }
            else if (DevType == 0)
            {
                nRetCode = ToolCore.TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, UploadFileParam.eFileType, FileData);
            }
            return nRetCode;
        }

        /// <summary>
        /// Downloads a device file of the given type and saves it to strFilenew. It returns 0 once
        /// the file is written and -1 otherwise. DevType is read through Locator.Main here instead
        /// of from this instance.
        /// </summary>
        public int DownLoadINIFile(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string strFilenew, VideoNetSDK.eTransferFileType eTransferFileTypep)
        {
            int nRetCode = -1;
            string fileData = "";
            try
            {
                int downloadStatus = -1;
                if (Locator.Main.DevType == 2)
                {
                    downloadStatus = ToolCore.TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUploadP2P(tagDeviceProbeConfigV2Exp, eTransferFileTypep, out fileData);
                }
                else if (Locator.Main.DevType == 0)
                {
                    downloadStatus = ToolCore.TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, eTransferFileTypep, out fileData);
                }

                // A status of 0 with empty data still counts as a failure, and only the status is
                // logged.
                if (downloadStatus == 0 && !string.IsNullOrEmpty(fileData))
                {
                    using (FileStream fsNew = new FileStream(strFilenew, FileMode.Create, System.IO.FileAccess.Write))
                    {
                        // FileMode.Create replaces any existing file, and the text is written as
                        // bytes in the system default encoding.
                        byte[] bs = Encoding.Default.GetBytes(fileData);
                        fsNew.Write(bs, 0, bs.Length);
                        fsNew.Close();

                        nRetCode = 0;
                    }
                }
                else
                {
                    Logger.Info($" 下载设备文件:Status:{downloadStatus}");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DownLoadINIFile");
            }

            return nRetCode;
        }
        public void GetDeviceConfig(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp)
        {
            if (tagDeviceProbeConfigV2Exp != null)
            {
                // The file name joins a yyyyMMddHHmmss timestamp with the P2P UUID, inside a Logs
                // folder relative to the current directory. If that folder is missing, the
                // FileStream throws, the error is logged, and the result is -1.
                var filenew = $"Logs\\{System.DateTime.Now.ToString("yyyyMMddHHmmss")}_{tagDeviceProbeConfigV2Exp.m_bytP2PUUID}.ini";

                int nRetCode = DownLoadINIFile(tagDeviceProbeConfigV2Exp, filenew, VideoNetSDK.eTransferFileType.eDeviceConfig);
                if (nRetCode == 0)
                {
                    // Both angles are read from the PTZ_Set_0 section of the saved file and
                    // reported as a pass message. A failed download reports nothing.
                    var HorizontalAngle = INI.ReadIni("PTZ_Set_0", "HorizontalAngle", filenew);
                    var VerticalAngle = INI.ReadIni("PTZ_Set_0", "VerticalAngle", filenew);
                    SendLog("当前 HorizontalAngle=" + HorizontalAngle + "，VerticalAngle=" + VerticalAngle, MessageType3.Pass);
                }
            }
        }
        /// <summary>
        /// templateFile is the local template; without it nothing is downloaded and -3 is returned.
        /// </summary>
        int DownLoadINIFile(VideoNetSDK.tagDeviceProbeConfigV2Ex tagDeviceProbeConfigV2Exp, string templateFile)
        {
            int nRetCode = -1;
            string fileData = "";
            // A missing template returns -3 before any download is attempted.
            if (!File.Exists(templateFile))
            {
                SendLog(LangHelper.GetResource("Add_ToolViewModels_Main_26"), MessageType3.MsgRed);
                return -3;
            }

            try
            {
                int downloadStatus = -1;
                if (DevType == 2)
                {
                    // This overload always requests eConfigInf1024, whichever test item called it.
                    downloadStatus = ToolCore.TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUploadP2P(tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType.eConfigInf1024, out fileData);
                }
                else if (DevType == 0)
                {
                    downloadStatus = ToolCore.TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(tagDeviceProbeConfigV2Exp, VideoNetSDK.eTransferFileType.eConfigInf1024, out fileData);
                }

                if (downloadStatus == 0 && !string.IsNullOrEmpty(fileData))
                {
                    //保存设备参数
                    var localIniFile = ToolCore.INI.SetingConfigDefault;
                    // The download overwrites INI.SetingConfigDefault. nRetCode 1 marks that the
                    // file was written but not yet merged.
                    using (FileStream fsNew = new FileStream(localIniFile, FileMode.Create, System.IO.FileAccess.Write))
                    {
                        byte[] bs = Encoding.Default.GetBytes(fileData);
                        fsNew.Write(bs, 0, bs.Length);
                        fsNew.Close();

                        nRetCode = 1;
                    }

                    if (nRetCode == 1)
                    {
                        // The board ID is read from the device, and UpDataINIFile merges the saved
                        // file with the template. If either call throws, nRetCode stays 1 and the
                        // method returns 1. UpgradeDeviceFile treats that 1 as a failed download.
                        var strBoardID = GetBoardID(tagDeviceProbeConfigV2Exp);
                        UpDataINIFile(localIniFile, templateFile, strBoardID);
                        nRetCode = 0;
                        // For type names containing any of these three substrings, strNIFileLog is
                        // also written to the separate log together with the UUID.
                        if (tagDeviceProbeConfigV2Exp.m_szTypeName.Contains("XT5N") || tagDeviceProbeConfigV2Exp.m_szTypeName.Contains("X25N") || tagDeviceProbeConfigV2Exp.m_szTypeName.Contains("X26N"))
                        {
                            LogHelper.Instance.Info(tagDeviceProbeConfigV2Exp.m_bytP2PUUID + "," + strNIFileLog);
                        }
                    }
                }
                else
                {
                    // A failed or empty download leaves nRetCode at -1 and logs the status
                    // together with the UUID.
                    Logger.Info($"{tagDeviceProbeConfigV2Exp.m_bytP2PUUID} 下载设备文件:Status:{downloadStatus}");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DownLoadINIFile");
            }

            return nRetCode;
        }

        /// <summary>
        /// Logs a probed device in for one job with DevPssw: by its DID over P2P for DevType 2, else
        /// by its IP (VNCIU). The device's hUser holds the session (-1 when the login failed); the
        /// SDK status is returned. DeviceLogout ends the session.
        /// </summary>
        public int DeviceLogin(VideoNetSDK.tagDeviceProbeConfigV2Ex device)
        {
            // The HTTP helper is given user "admin" and DevPssw whatever the login result, so
            // later HTTP calls use the same password as this session.
            int ret = DeviceLogin(device, out IntPtr hUser);
            TestItemHTTPHeler.Instance.SetUesr("admin", DevPssw);
            // hUser is stored only when the status is 0. On failure it becomes -1, so DeviceLogout
            // and the other methods here treat the device as not logged in.
            device.hUser = ret == 0 ? hUser : new IntPtr(-1);
            if (ret != 0)
                Logger.Info($"登录设备失败 {device.m_szSerialNum} Status {ret}");
            return ret;
        }

        /// <summary>
        /// The login itself: the session's handle comes back in hUser and the device is left as it is.
        /// </summary>
        private int DeviceLogin(VideoNetSDK.tagDeviceProbeConfigV2Ex device, out IntPtr hUser)
        {
            // Preset to -1 because the P2P call takes the handle by ref and may not write it on
            // failure.
            hUser = new IntPtr(-1);
            if (DevType == 2)
            {
                return ZWP2PVNClient_UserLogin(ref hUser, P2PLoginParam(device.m_bytP2PUUID ?? "", DevPssw));
            }
            VideoNetSDK.tagUserLoginPara login = new VideoNetSDK.tagUserLoginPara();
            // The IP field is a NUL-padded byte buffer. The UTF-8 decode, NUL removal and trim
            // leave only the address text, so a buffer holding "x" followed by padding becomes
            // "x".
            login.sServerIP = Encoding.UTF8.GetString(device.m_bytDevIP).Replace("\0", "").Trim();
            login.dwCommandPort = device.m_wCmdPort;
            login.sUName = "admin";
            login.sUPass = DevPssw;
            login.dwReserve = new uint[3];
            return VideoNetSDK.GlobalMembersVNCIU.VNCIU_UserLogin(out hUser, ref login);
        }

        /// <summary>
        /// The P2P login of user "admin" to the device of the DID list's first entry.
        /// </summary>
        public static VideoNetSDK.tagZWP2P_USER_LOGIN_PARAM P2PLoginParam(string did, string pssw)
        {
            VideoNetSDK.tagZWP2P_USER_LOGIN_PARAM login = new VideoNetSDK.tagZWP2P_USER_LOGIN_PARAM();
            // Only the first entry of a comma-separated DID list is used, so "A,B" logs in to "A".
            login.sDeviceUID = did.Split(',')[0];
            login.sUName = "admin";
            login.sUPass = pssw;
            login.dwReserve = "";
            login.sRole = "";
            login.sRoleEncInfo = "";
            login.bUseEnableSearch = 1;
            login.bEnableLanSearch = 94;
            return login;
        }

        public void DeviceLogout(VideoNetSDK.tagDeviceProbeConfigV2Ex device)
        {
            // Does nothing when no session is open. Otherwise it logs out through the DevType path
            // and resets hUser without checking the logout status.
            if (device.hUser == new IntPtr(-1))
                return;
            DeviceLogout(device.hUser);
            device.hUser = new IntPtr(-1);
        }

        private void DeviceLogout(IntPtr hUser)
        {
            // DevType 2 logs out through P2P, and every other value through VNCIU, matching the
            // way DeviceLogin chose the login call.
            if (DevType == 2)
                ZWP2PVNClient_UserLogout(hUser);
            else
                VideoNetSDK.GlobalMembersVNCIU.VNCIU_UserLogout(hUser);
        }
        #endregion
    }
}
