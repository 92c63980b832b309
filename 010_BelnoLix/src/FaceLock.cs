using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ToolCore;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;
using System.IO.Ports;
using System.Windows;
using System.Security.Cryptography;

namespace BelnoLix
{
    public partial class FaceLock : FaceLockParameters
    {
        /// <summary>
        /// Lazily created shared instance returned by Instance. The constructor starts two
        /// background threads and a timer, so every further construction would start another set of
        /// them.
        /// </summary>
        private static FaceLock _instance;
        /// <summary>
        /// Lock object used only by Instance, so at most one caller runs the constructor through
        /// that property.
        /// </summary>
        private static readonly object _sLock = new object();
        /// <summary>
        /// Total image size in bytes as reported by the module. CommandImage keeps requesting
        /// chunks until Image_buffer holds at least this many bytes, and CommandUploadImage caps
        /// the last request at the remainder.
        /// </summary>
        private int Image_length;
        /// <summary>
        /// Base name of the saved picture: "Verify" after CommandGetSavedImage, or "snap_" plus the
        /// image number after CommandGetImage. PhotoSave falls back to "default" when it is null.
        /// </summary>
        private string Image_File_Name;
        /// <summary>
        /// Size of the file announced in the XRS_RECV_FILE_HEADER reply. CommandC2V compares
        /// C2V_buffer against it to choose between asking for another packet and submitting the
        /// file.
        /// </summary>
        private int C2V_length;
        private string C2V_File_Name;
        /// <summary>
        /// Byte size of the authorization file read by C2VFileRed. CommandSendC2VAUTH writes it
        /// into the header and derives the packet count from it.
        /// </summary>
        private int C2VAUTH_length;
        private string C2VAUTH_File_Name;
        /// <summary>
        /// Lowercase hex MD5 of the authorization file, built two characters per hash byte. That
        /// makes 32 characters, which fill the 32-byte md5_sum header field exactly.
        /// </summary>
        private string C2VAUTH_File_MD5;
        /// <summary>
        /// Total OTA image size, captured when the file is loaded. CommandOTAHeader derives the
        /// packet count from it, and CommandOTAPacket derives each packet id from it and from the
        /// bytes still queued.
        /// </summary>
        private int OTA_File_length;
        /// <summary>
        /// Lowercase hex MD5 of the OTA image, built like C2VAUTH_File_MD5 and sent in the OTA
        /// header.
        /// </summary>
        private string OTA_File_MD5;
        /// <summary>
        /// Set when OTAStart begins a transfer; timer_Tick turns it into the elapsed ota_time while
        /// ota_enbale is set.
        /// </summary>
        private DateTime ota_start_time;
        /// <summary>
        /// Size of the debug information file from the FLK_GET_DEBUG_INFO reply. Together with
        /// Debug_Info_Uploaded_Length it decides whether another FLK_UPLOAD_DEBUG_INFO is queued.
        /// </summary>
        private int Debug_Info_Length;
        /// <summary>
        /// Running sum of the payload lengths of FLK_UPLOAD_DEBUG_INFO replies. The same value is
        /// the offset of the next requested chunk.
        /// </summary>
        private int Debug_Info_Uploaded_Length;
        /// <summary>
        /// Relative path, so it resolves against the process working directory. The file is
        /// truncated before each new upload and each received chunk is appended to it.
        /// </summary>
        private const string DebugInfoFilePath = "DebugInfo\\\\DebugInfo.gz";
        /// <summary>
        /// Log size reported by FLK_GET_LOGFILE, paired with Log_File_Uploaded_Length the same way
        /// as the debug information counters.
        /// </summary>
        private int Log_File_Length;
        private int Log_File_Uploaded_Length;
        /// <summary>
        /// Relative path; the uploaded log is appended to it one chunk at a time.
        /// </summary>
        private const string LogFilePath = "DebugInfo\\\\LogFile.txt";
        private int Feature_File_Length;
        private int Feature_File_Uploaded_Length;
        /// <summary>
        /// Relative path; XRS_FEATURE_OUT replies are appended to this file, and
        /// CommandFeatureEnroll reads it back whole.
        /// </summary>
        private const string FeatureFilePath = "Data\\\\feature.dat";
        /// <summary>
        /// Master switch for both background loops. While it is false the watchdog does nothing,
        /// and the queue thread sleeps 500 ms per turn without dequeuing. FactoryTestStart,
        /// FactoryTestStartVerify and OTAStart set it.
        /// </summary>
        public bool m_idTestL2K;
        /// <summary>
        /// When set, the reply that ends the C2V step queues DeleteAll instead of Enroll and clears
        /// this flag. That reply is XRS_ALGO_SOFT_AUTH, or XRS_EXTRACT_FINGERPRINT with
        /// MR_FAILED4_AUTH.
        /// </summary>
        public bool isNOEnroll;
        /// <summary>
        /// Start of the OTA packet phase. CommandOTAPacket logs the milliseconds elapsed since then
        /// after each packet that leaves data behind.
        /// </summary>
        private DateTime otaPacketsStartTime;
        private long otaElapsedMs;
        /// <summary>
        /// Shared command state holding, for each command, a pending flag, the request payload
        /// ThreadCMD sends and the last decoded reply. Command methods set the flags and payloads,
        /// CommandReply clears the flags and fills the replies, and the watchdog reads four of the
        /// flags.
        /// </summary>
        public rs_msg_data Msg_Data;
        /// <summary>
        /// Helper supplying BytesToStruct, intToBytes and bytesToInt. These decode reply payloads
        /// and encode the multi-byte fields of requests.
        /// </summary>
        private CommomMathFuncion math = new CommomMathFuncion();
        /// <summary>
        /// Protocol layer. ReceiveData feeds its receive buffer, and its events, wired up in the
        /// constructor, deliver replies, notes, image data and C2V data back to this class;
        /// outgoing frames leave through its CommandUartSendData event.
        /// </summary>
        private FaceLockCommand cmd = new FaceLockCommand();
        /// <summary>
        /// Half-second timer whose only job is refreshing ota_time during an OTA transfer.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();
        public bool PhotoShowEnable = true;
        public bool FactoryTestPhotoShowEnable = true;
        /// <summary>
        /// Watchdog limit in ticks. CommandTimer must exceed it, so a command left without a reply
        /// for 11 consecutive one-second ticks triggers the timeout path.
        /// </summary>
        private int CommandTimeOutValue = 10;
        /// <summary>
        /// Chunk size in bytes for every chunked transfer: image, log and debug uploads, C2V
        /// packets, the authorization file and OTA packets. For example, a 1000-byte OTA image goes
        /// out as packets of 400, 400 and 200 bytes.
        /// </summary>
        private int sendCount = 400;
        /// <summary>
        /// Set by each FLK_GETSTATUS reply. While it is true, the watchdog zeroes its disconnect
        /// counter on every tick.
        /// </summary>
        private bool FaceLockCheckStatusFlag = true;
        /// <summary>
        /// Image chunks received so far. CommandGetSavedImage and CommandGetImage clear it before
        /// each new transfer, and its Count is the offset of the next request.
        /// </summary>
        private List<byte> Image_buffer = new List<byte>();
        /// <summary>
        /// C2V file chunks received so far. Its Count is both the progress measure and the offset
        /// of the next packet request, and CommandGetC2VFileHeader clears it.
        /// </summary>
        private List<byte> C2V_buffer = new List<byte>();
        /// <summary>
        /// Cleared by C2VFileRed at the start of each attempt.
        /// </summary>
        private List<byte> C2VAUTH_buffer = new List<byte>();
        /// <summary>
        /// OTA bytes not yet sent. CommandOTAPacket removes each packet from the front, so an empty
        /// list means the last packet has gone out.
        /// </summary>
        private List<byte> OTA_File_buffer = new List<byte>();
        /// <summary>
        /// Pending command ids. Public methods and reply handlers enqueue on several threads, and
        /// only CommandQueueProcess dequeues, one id per answered command. Clear is how a flow is
        /// aborted.
        /// </summary>
        private Queue<e_CommandID> CommandQueue = new Queue<e_CommandID>();

        /// <summary>
        /// Starts the watchdog and queue threads as background threads, so they do not keep the
        /// process alive. It then starts the OTA timer, subscribes to the protocol events, fills
        /// the option lists and resets the parameters. The DispatcherTimer ticks on the dispatcher
        /// of the thread that constructs the instance.
        /// </summary>
        public FaceLock()
        {
            #region -=> Do Init <=-

            // Ticks once per second; the timeout and disconnect handling live in FaceLockWatchDog.
            Thread watchDogThread = new Thread(FaceLockWatchDog) { IsBackground = true };
            watchDogThread.Start();
            // Polls the queue. Every Command method runs on this thread, so a sleep inside one of
            // them delays all later commands.
            Thread commandQueueThread = new Thread(CommandQueueProcess) { IsBackground = true };
            commandQueueThread.Start();

            #region ==> camera serial port service1 <==
            // Only updates ota_time; it has no effect on the command flow.
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = TimeSpan.FromSeconds(0.5);
            timer.Start();
            #endregion

            #endregion
            // Frames built by the protocol layer go to SendData, which forwards them to
            // UartSendData subscribers.
            cmd.CommandUartSendData += new FaceLockCommand.CommandUartSendDataEventHandler(SendData);
            cmd.CommandReply += new FaceLockCommand.CommandReplyEventHandler(CommandReply);
            cmd.CommandNote += new FaceLockCommand.CommandNoteEventHandler(CommandNote);
            cmd.CommandImage += new FaceLockCommand.CommandImageEventHandler(CommandImage);
            // C2V packet data arrives through the same delegate type as image data, a plain byte
            // array.
            cmd.CommandC2V += new FaceLockCommand.CommandImageEventHandler(CommandC2V);

            // The three lists follow the order Enum.GetValues returns, which is ascending by
            // value, so a list index selects the enum value at that position.
            foreach (e_qa_test_mode qa_test_mode_single in Enum.GetValues(typeof(e_qa_test_mode)))
            {
                qa_test_mode.Add(qa_test_mode_single.ToString());
            }

            //获取日志类型
            foreach (e_LOG_TYPE log_type_single in Enum.GetValues(typeof(e_LOG_TYPE)))
            {
                log_type.Add(log_type_single.ToString());
            }

            //获取波特市
            foreach (e_ota_baudrate ota_baudrate_single in Enum.GetValues(typeof(e_ota_baudrate)))
            {
                // Baud rates are stored as their numeric values in text. CommandConfigBaudrate
                // parses the selected entry back with Convert.ToInt32 and sends its position plus
                // one.
                ota_baudrate.Add(((int)ota_baudrate_single).ToString()); ;
            }

            // Runs after the threads have started; this is harmless because m_idTestL2K is still
            // false and both loops are idling.
            FaceLockParametersInit();
        }

        /// <summary>
        /// Double-checked lazy creation: the unlocked test skips the lock once the instance exists,
        /// and the second test inside the lock keeps two racing callers from both constructing one.
        /// </summary>
        public static FaceLock Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new FaceLock();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Resets identity and connection state to "null" placeholders and 0 users, marks the board
        /// idle and disconnected, then clears the per-test flags. The constructor calls it, and so
        /// does the watchdog when the board stops answering.
        /// </summary>
        public void FaceLockParametersInit()
        {
            board_connect_status = false;
            // true means no command is waiting for a reply, which is the condition
            // CommandQueueProcess checks before dequeuing.
            board_work_status = true;
            board_name = "null";
            version_num = "null";
            serial_num = "null";
            regesiter_user_num = 0;
            FaceLockParametersDefault();
            Logger.Info(string.Format("board_connect_status: {0}", board_connect_status));
        }

        /// <summary>
        /// Clears the enrollment pose flags and every factory-test result flag. The pass and fail
        /// counters are kept during a batch test so they accumulate over successive boards.
        /// </summary>
        public void FaceLockParametersDefault()
        {
            regesiter_up_status = false;
            regesiter_down_status = false;
            regesiter_left_status = false;
            regesiter_right_status = false;
            regesiter_middle_status = false;
            factory_test_Enroll = false;
            factory_test_Verify = false;
            factory_test_DeleteAll = false;
            factory_test_encrypt = false;
            factory_test_camera = false;
            factory_test_exposure = false;
            factory_test_calibrate = false;
            factory_test_readable = false;
            factory_test_sn_number = false;
            factory_test_time_out = false;
            factory_test_board_connet = false;
            factory_test_version = false;
            factory_test_result = false;
            isC2v = false;
            // Outside batch mode each test starts its counters from zero.
            if (!factory_batch_test)
            {
                factory_test_success_number = 0;
                factory_test_failures_number = 0;
            }
            factory_test_status = e_FACTORY_TEST_STATUS.未开始;
            PhotoShowDefault();
        }

        /// <summary>
        /// Cancels long-running flows: an OTA transfer through OTAEnd and a debug upload through
        /// UploadDebugInfoStop, each of which queues its own stop or reboot commands. It then stops
        /// the QA loop. OTAEnd sleeps two seconds on the calling thread.
        /// </summary>
        public void FaceLockParametersFunctionDefault()
        {
            if (ota_enbale)
            {
                OTAEnd();
            }
            if (get_debug_info_enbale)
            {
                UploadDebugInfoStop();
            }
            qa_test_enbale = false;
        }

        public event UartSendDataEventHandler UartSendData;
        public event UartBaudrateSetEventHandler UartBaudrateSet;
        public event RegsiterMessageShowEventHandler RegsiterMessageShow;
        public event RegsiterPhotoShowEventHandler RegsiterPhotoShow;
        public event FactoryTestEndEventHandler FactoryTestEnd;
        /// <summary>
        /// Forwards a frame from the protocol layer to the serial port owner; with no subscriber
        /// the frame is dropped.
        /// </summary>
        private void SendData(byte[] buffer, int length)
        {
            if (UartSendData != null)
            {
                UartSendData(buffer, length);
            }
        }

        /// <summary>
        /// Asks the serial port owner to switch the host side to the given baud rate.
        /// </summary>
        private void BaudrateSet(int baudrate)
        {
            if (UartBaudrateSet != null)
            {
                UartBaudrateSet(baudrate);
            }
        }

        /// <summary>
        /// Wraps a message in a CmdResultInfo for the UI. isOK 0 marks a failure and also clears
        /// the command queue and calls FactoryTestStop, so any error shown here aborts the pending
        /// flow. Both steps happen only when RegsiterMessageShow has a subscriber.
        /// </summary>
        private void MessageShow(string Message, int isOK = 1)
        {
            if (RegsiterMessageShow != null)
            {
                CmdResultInfo resultInfo = new CmdResultInfo();
                resultInfo.isOK = isOK;
                resultInfo.NO = "04010004";
                // The two end-of-test messages are tagged with FLK_DELALL so the receiver can tell
                // them apart from plain messages.
                if (Message == LangHelper.GetResource("ToolViewModels_Main_MG_Test_106")
                    || Message == LangHelper.GetResource("ToolViewModels_Main_MG_Test_107"))
                {
                    resultInfo.cmd = (int)e_CommandID.FLK_DELALL;
                }
                // Each message carries its own line break.
                Message = Message + "\r\n";
                resultInfo.strMsg = Message;
                
                RegsiterMessageShow(resultInfo);
                if (isOK == 0)
                {
                    CommandQueue.Clear();
                    FactoryTestStop();
                }
            }
        }

        private void PhotoShowDefault()
        {
        }
        

        /// <summary>
        /// 照片存储
        /// </summary>
        /// <param name="image_buff"></param>
        private void PhotoSave(byte[] image_buff)
        {
            // Falls back to a fixed name when no request method has set one.
            if (Image_File_Name == null)
            {
                Image_File_Name = "default";
            }
            // The path is relative to the working directory, so the Images folder must already
            // exist there. Otherwise the FileStream constructor throws, and nothing in this method
            // catches it.
            string ImagePath = @"Images/" + Image_File_Name + ".jpg";
            // The target path is shown before the bytes are written.
            MessageShow(ImagePath);
            FileStream fs = new FileStream(ImagePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            fs.Write(image_buff, 0, image_buff.Length);
            fs.Close();
        }

        /// <summary>
        /// 照片显示
        /// </summary>
        /// <param name="image_buff"></param>
        private void PhotoShow(byte[] image_buff)
        {
            // Hands the completed JPEG bytes to the UI; without a subscriber nothing happens.
            if (RegsiterPhotoShow != null)
            {
                RegsiterPhotoShow(image_buff);
            }
        }

        #region ==> Receive Data From Serial Port <==
        /// <summary>
        /// Appends the whole array to the protocol layer's receive buffer. length is not used, so
        /// the array must contain only the received bytes.
        /// </summary>
        public void ReceiveData(byte[] buffer, int length)
        {
            cmd.CommandReceiveDataBuffer.AddRange(buffer);
        }
        #endregion

        #region ==> FaceLock Command Reply Event handle <==
        /// <summary>
        /// 结果响应
        /// </summary>
        /// <param name="ReplayData"></param>
        public void CommandReply(FaceLockCommand.rs_msg_reply_data ReplayData)
        {
            // Handles every reply frame. A result of MR_SUCCESS or MR_FAILED4_AUTH goes through
            // the success switch, which clears the command's pending flag, decodes its payload
            // into Msg_Data and often queues the next step of a flow. Any other result is shown as
            // an error and ends the factory test. Every reply except FLK_GETSTATUS then sets
            // board_work_status, which lets CommandQueueProcess dispatch the next queued id.
            string strUserIdList = "";
            string user_name = "";
            int user_id = 0;
            // MR_FAILED4_AUTH is let through so the XRS_EXTRACT_FINGERPRINT case can branch on it;
            // every other command treats it as a success.
            if ((byte)ReplayData.result == (byte)(e_ResultCode.MR_SUCCESS) || (e_ResultCode.MR_FAILED4_AUTH == ReplayData.result))
            {
                // Status replies are handled silently so polling does not flood the message view.
                if (e_CommandID.FLK_GETSTATUS != ReplayData.flk)
                {
                    // Relies on e_CommandID_STRING sharing numeric values with e_CommandID to get
                    // a display name.
                    e_CommandID_STRING commandName = (e_CommandID_STRING)ReplayData.flk;
                    MessageShow(commandName.ToString() + LangHelper.GetResource("ToolCore_ToolStatics_Success"));
                }
                // Any exception while decoding, such as a payload shorter than the target struct,
                // is swallowed and the rest of that case is skipped. board_work_status is still
                // set at the end, so the queue keeps moving.
                try
                {
                    switch (ReplayData.flk)
                    {
                        case e_CommandID.FLK_RESET:
                            Msg_Data.msg_reset = false;
                            break;
                        case e_CommandID.FLK_GETSTATUS:
                            Msg_Data.msg_getstatus = false;
                            // BytesToStruct takes the target's marshaled size and type and returns
                            // a boxed struct, hence the cast. Every decoded reply below uses the
                            // same pattern.
                            Msg_Data.msg_Reply_Getstatus_Data = (rs_msg_reply_getstatus_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Getstatus_Data), Msg_Data.msg_Reply_Getstatus_Data.GetType());
                            // A status reply is the proof of connection that the queue thread and
                            // the watchdog rely on.
                            board_connect_status = true;
                            FaceLockCheckStatusFlag = true;
                            break;
                        case e_CommandID.FLK_VERIFY:
                            factory_test_Verify = true;
                            Msg_Data.msg_verify = false;
                            Msg_Data.msg_Reply_Verify_Data = (rs_msg_reply_verify_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Verify_Data), Msg_Data.msg_Reply_Verify_Data.GetType());
                            // The id travels as two bytes, high first: high 0x01 and low 0x2C give
                            // 256 + 44 = 300.
                            user_id = (Msg_Data.msg_Reply_Verify_Data.user_id_heb << 8) + Msg_Data.msg_Reply_Verify_Data.user_id_leb;
                            // All 32 name bytes are decoded, so zero padding stays in the string
                            // as NUL characters.
                            user_name = System.Text.Encoding.UTF8.GetString(Msg_Data.msg_Reply_Verify_Data.user_name);
                            e_ADMIN permission = (e_ADMIN)Msg_Data.msg_Reply_Verify_Data.admin; 
                            e_UNLOCKI_STATUS unlockStatus = (e_UNLOCKI_STATUS)Msg_Data.msg_Reply_Verify_Data.unlockStatus;
                            string verify_success_info = LangHelper.GetResource("BelnoLix_FaceLock_3").Replace("{user_id}", user_id.ToString()) .Replace("{user_name}", user_name).Replace("{admin}", permission.ToString()).Replace("{unlockStatus}", unlockStatus.ToString());
                            MessageShow(verify_success_info);
                            // Factory-test continuation. A verify-only test ends here, while a
                            // full test goes on to DeleteAll, whose reply ends it.
                            if (is_factory_test)
                            {
                                if (is_Verify_test)
                                {
                                    MessageShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_107"));
                                    // Clearing the enroll pass flag is what lets FactoryTestStop
                                    // record the result.
                                    is_factory_test_Enroll_pass = false;
                                    is_Verify_test = false;
                                    FactoryTestStop();
                                }
                                else DeleteAll();
                            }
                            break;
                        case e_CommandID.FLK_ENROLL:
                            factory_test_Enroll = true;
                            Msg_Data.msg_enroll = false;
                            Msg_Data.msg_Reply_Enroll_Data = (rs_msg_reply_enroll_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Enroll_Data), Msg_Data.msg_Reply_Enroll_Data.GetType());
                            user_id = (Msg_Data.msg_Reply_Enroll_Data.user_id_heb << 8) + Msg_Data.msg_Reply_Enroll_Data.user_id_leb;
                            // face_direction carries one bit per pose: bit 4 up, bit 3 down, bit 2
                            // left, bit 1 right, bit 0 middle. For example, 0x11 sets only up and
                            // middle.
                            regesiter_up_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 4) & 0x01);
                            regesiter_down_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 3) & 0x01);
                            regesiter_left_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 2) & 0x01);
                            regesiter_right_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 1) & 0x01);
                            regesiter_middle_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 0) & 0x01);
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_5") + user_id.ToString());
                            // No saved image is fetched when the enroll came from a loaded feature
                            // file, which is marked by msg_feature_enroll.
                            if (PhotoShowEnable && !Msg_Data.msg_feature_enroll)
                            {
                                GetSaveImage();
                            }
                            // A full factory test goes on to verify the face it has just enrolled.
                            if (is_factory_test)
                            {
                                Verify();
                            }
                            break;
                        case e_CommandID.XRS_EXTRACT_FINGERPRINT:
                            // With MR_FAILED4_AUTH no C2V file is fetched. The flow moves straight
                            // to the enroll step, or to DeleteAll when isNOEnroll is set.
                            if (e_ResultCode.MR_FAILED4_AUTH == ReplayData.result)
                            {
                                if(!isNOEnroll)
                                {
                                    Enroll();
                                }
                                else
                                {
                                    DeleteAll();
                                    isNOEnroll = false;
                                }
                            }
                            else
                            {
                                Msg_Data.msg_get_save_C2V = false;
                                // The header comes before the packet because the header reply sets
                                // C2V_length, which CommandUploadC2V needs to size its request.
                                // The packet request is dispatched only after the header reply,
                                // since the queue waits on board_work_status.
                                CommandQueue.Enqueue(e_CommandID.XRS_RECV_FILE_HEADER);
                                CommandQueue.Enqueue(e_CommandID.XRS_RECV_FILE_PACKET);
                            }
                            break;
                        // Reply to the final authorization command sent by CommandC2VAUTH. The
                        // flow continues exactly as it does after MR_FAILED4_AUTH above.
                        case e_CommandID.XRS_ALGO_SOFT_AUTH:
                            if (!isNOEnroll)
                            {
                                Enroll();
                            }
                            else
                            {
                                DeleteAll();
                                isNOEnroll = false;
                            }
                            break;
                        case e_CommandID.XRS_RECV_FILE_HEADER:
                            Msg_Data.msg_get_C2VFILEHeader_C2V = false;
                            Msg_Data.msg_Reply_Get_Save_C2VFILEHeader_Data = (rs_msg_reply_get_save_C2VFILEHeader_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Save_C2VFILEHeader_Data), Msg_Data.msg_Reply_Get_Save_C2VFILEHeader_Data.GetType());
                            // Total size for the C2V transfer; CommandC2V stops requesting packets
                            // once this many bytes are held.
                            C2V_length = math.bytesToInt(Msg_Data.msg_Reply_Get_Save_C2VFILEHeader_Data.C2V_length);
                            break;
                        case e_CommandID.XRS_RECV_FILE_PACKET:
                            Msg_Data.msg_get_C2VFILE_C2V = false;
                            // The raw payload, not a decoded struct, goes to CommandC2V, which
                            // either asks for the next packet or submits the file.
                            CommandC2V(ReplayData.data);
                            break;
                        case e_CommandID.FLK_GET_SAVE_IMAGE:
                            Msg_Data.msg_get_save_image = false;
                            Msg_Data.msg_Reply_Get_Save_Image_Data = (rs_msg_reply_get_save_image_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Save_Image_Data), Msg_Data.msg_Reply_Get_Save_Image_Data.GetType());
                            // Image size for the chunked upload that follows; the chunks
                            // themselves arrive through CommandImage.
                            Image_length = math.bytesToInt(Msg_Data.msg_Reply_Get_Save_Image_Data.image_length);
                            break;
                        case e_CommandID.FLK_SNAPIMAGE:
                            Msg_Data.msg_snap_image = false;
                            break;
                        case e_CommandID.FLK_GETSAVEDIMAGE:
                            Msg_Data.msg_get_image = false;
                            Msg_Data.msg_Reply_Get_Image_Data = (rs_msg_reply_get_image_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Image_Data), Msg_Data.msg_Reply_Get_Image_Data.GetType());
                            // Same as the saved-image case, for a snapped image chosen by number.
                            Image_length = math.bytesToInt(Msg_Data.msg_Reply_Get_Image_Data.image_length);
                            break;
                        case e_CommandID.FLK_UPLOADIMAGE:
                            Msg_Data.msg_upload_image = false;
                            break;
                        // Handled like FLK_ENROLL. Its payload is decoded with the enroll reply
                        // struct, which has the same three-byte layout.
                        case e_CommandID.FLK_ENROLL_SINGLE:
                            factory_test_Enroll = true;
                            Msg_Data.msg_enroll_single = false;
                            Msg_Data.msg_enroll = false;
                            Msg_Data.msg_Reply_Enroll_Data = (rs_msg_reply_enroll_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Enroll_Data), Msg_Data.msg_Reply_Enroll_Data.GetType());
                            user_id = (Msg_Data.msg_Reply_Enroll_Data.user_id_heb << 8) + Msg_Data.msg_Reply_Enroll_Data.user_id_leb;
                            regesiter_up_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 4) & 0x01);
                            regesiter_down_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 3) & 0x01);
                            regesiter_left_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 2) & 0x01);
                            regesiter_right_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 1) & 0x01);
                            regesiter_middle_status = Convert.ToBoolean((Msg_Data.msg_Reply_Enroll_Data.face_direction >> 0) & 0x01);
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_5") + user_id.ToString());
                            if (PhotoShowEnable && !Msg_Data.msg_feature_enroll)
                            {
                                GetSaveImage();
                            }
                            if (is_factory_test)
                            {
                                Verify();
                            }
                            break;
                        case e_CommandID.FLK_DELUSER:
                            Msg_Data.msg_deluser = false;
                            // Queues a user-list refresh after a single delete.
                            CommandQueue.Enqueue(e_CommandID.FLK_GET_ALL_USERID);
                            break;
                        case e_CommandID.FLK_DELALL:
                            factory_test_DeleteAll = true;
                            Msg_Data.msg_del_all_user = false;
                            // The local count is zeroed at once, before the list refresh queued by
                            // DeleteAll has been answered.
                            regesiter_user_num = 0;
                            MessageShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_106"));
                            if (is_factory_test)
                            {
                                // Last step of a full factory test; clearing the enroll pass flag
                                // lets FactoryTestStop record the result.
                                is_factory_test_Enroll_pass = false;
                                FactoryTestStop();
                            }
                            break;
                        case e_CommandID.FLK_GETUSERINFO:
                            Msg_Data.msg_getuser_info = false;
                            break;
                        case e_CommandID.XRS_FEATURE_ENROLL:
                            Msg_Data.msg_feature_enroll = false;
                            break;
                        case e_CommandID.XRS_FEATURE_OUT:
                            Msg_Data.msg_feature_out = false;
                            // The whole reply payload is appended to feature.dat, which FeatureOut
                            // truncated beforehand; the decoded struct is only kept in Msg_Data.
                            Msg_Data.msg_Reply_Feature_Out_Data = (rs_msg_reply_feature_out_data)math.BytesToStruct(ReplayData.data, Msg_Data.msg_Reply_Feature_Out_Data.GetType());
                            FeatureFileSaveFile(ReplayData.data);
                            MessageShow(FeatureFilePath);
                            break;
                        case e_CommandID.FLK_FACERESET:
                            Msg_Data.msg_face_reset = false;
                            break;
                        case e_CommandID.FLK_GET_ALL_USERID:
                            Msg_Data.msg_all_userid = false;
                            Msg_Data.msg_Reply_All_Userid_Data = (rs_msg_reply_all_userid_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_All_Userid_Data), Msg_Data.msg_Reply_All_Userid_Data.GetType());
                            // users_id holds two bytes per user, high first. With user_counts 2
                            // and bytes 00 01 00 05, the list reads " 1 5". The 200-byte array
                            // holds at most 100 ids.
                            regesiter_user_num = Msg_Data.msg_Reply_All_Userid_Data.user_counts;
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_6") + regesiter_user_num.ToString());
                            for (int i = 0; i < regesiter_user_num; i++)
                            {
                                user_id = (Msg_Data.msg_Reply_All_Userid_Data.users_id[i * 2] << 8) + Msg_Data.msg_Reply_All_Userid_Data.users_id[i * 2 + 1];
                                strUserIdList = strUserIdList + " " + user_id.ToString();
                            }
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_8") + strUserIdList);
                            break;
                        case e_CommandID.FLK_ENROLL_ITG:
                            Msg_Data.msg_enroll_itg = false;
                            break;
                        case e_CommandID.FLK_GET_VERSION:
                            Msg_Data.msg_getversion = false;
                            Msg_Data.msg_Reply_Version_Data = (rs_msg_reply_version_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Version_Data), Msg_Data.msg_Reply_Version_Data.GetType());
                            // version_info is split at a fixed position. The first
                            // board_name_default.Length bytes are the board name, one separator
                            // byte is skipped, and the rest is the version. With a 6-character
                            // ASCII default name, bytes 0 to 5 are the name and bytes 7 to 31 the
                            // version.
                            board_name = System.Text.Encoding.UTF8.GetString(Msg_Data.msg_Reply_Version_Data.version_info, 0, board_name_default.Length);
                            version_num = System.Text.Encoding.UTF8.GetString(Msg_Data.msg_Reply_Version_Data.version_info, board_name_default.Length + 1, Msg_Data.msg_Reply_Version_Data.version_info.Length - (board_name.Length + 1));
                            string version_info = LangHelper.GetResource("BelnoLix_FaceLock_9").Replace("{board_name}", board_name).Replace("{version_num}", version_num);
                            MessageShow(version_info);
                            break;
                        case e_CommandID.FLK_SET_SN_NUMBER:
                            Msg_Data.msg_set_sn_number = false;
                            break;
                        case e_CommandID.FLK_GET_SN_NUMBER:
                            Msg_Data.msg_get_sn_number = false;
                            Msg_Data.msg_Reply_Get_Sn_Number_Data = (rs_msg_reply_get_sn_number_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Sn_Number_Data), Msg_Data.msg_Reply_Get_Sn_Number_Data.GetType());
                            // Trailing zero padding is removed before the serial is stored and
                            // shown.
                            serial_num = System.Text.Encoding.UTF8.GetString(Msg_Data.msg_Reply_Get_Sn_Number_Data.sn_number).Replace("\0", "");
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_10") + serial_num);
                            break;
                        case e_CommandID.FLK_START_OTA:
                            Msg_Data.msg_start_ota = false;
                            break;
                        case e_CommandID.FLK_STOP_OTA:
                            Msg_Data.msg_stop_ota = false;
                            break;
                        case e_CommandID.FLK_GET_OTA_STATUS:
                            Msg_Data.msg_ota_status = false;
                            Msg_Data.msg_Reply_Get_Ota_Status_Data = (s_msg_reply_get_ota_status_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Ota_Status_Data), Msg_Data.msg_Reply_Get_Ota_Status_Data.GetType());
                            break;
                        case e_CommandID.FLK_OTA_HEADER:
                            Msg_Data.msg_ota_header = false;
                            break;
                        case e_CommandID.FLK_OTA_PACKET:
                            Msg_Data.msg_ota_packet = false;
                            // An empty buffer at a packet reply means the last packet was
                            // acknowledged. The status then moves to transfer-complete, and the
                            // watchdog starts counting the wait for NID_OTA_DONE.
                            if ((OTA_File_buffer.Count == 0) && (ota_status == e_OTA_STATUS.OTA升级中))
                            {
                                ota_status = e_OTA_STATUS.OTA升级包传输完成;
                                MessageShow(LangHelper.GetResource("ToolViewModels_PririLia_MG_4"));
                            }
                            break;
                        case e_CommandID.FLK_INIT_ENCRYPTION:
                            Msg_Data.msg_init_encryption = false;
                            break;
                        case e_CommandID.FLK_CONFIG_BAUDRATE:
                            Msg_Data.msg_config_baudrate = false;
                            break;
                        case e_CommandID.FLK_SET_RELEASE_ENC_KEY:
                            Msg_Data.msg_release_enc_key_number = false;
                            break;
                        case e_CommandID.FLK_SET_DEBUG_ENC_KEY:
                            Msg_Data.msg_debug_enc_key_number = false;
                            break;
                        case e_CommandID.FLK_GET_LOGFILE:
                            Msg_Data.msg_get_log_file = false;
                            Msg_Data.msg_Reply_Get_Log_File_Data = (rs_msg_reply_get_log_file_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Log_File_Data), Msg_Data.msg_Reply_Get_Log_File_Data.GetType());
                            // Total size for the chunked log upload; the first FLK_UPLOAD_LOGFILE
                            // queued by UploaLogFile is dispatched only after this reply.
                            Log_File_Length = math.bytesToInt(Msg_Data.msg_Reply_Get_Log_File_Data.log_file_size);
                            break;
                        case e_CommandID.FLK_UPLOAD_LOGFILE:
                            Msg_Data.msg_upload_log_file = false;
                            // Adds the received chunk length, and more is requested only while the
                            // sum is below the total. With a total of 1000, the replies bring 400,
                            // 400 and 200, and the third reply queues nothing.
                            Log_File_Uploaded_Length += ReplayData.data.Length;
                            if (Log_File_Uploaded_Length < Log_File_Length)
                            {
                                CommandQueue.Enqueue(e_CommandID.FLK_UPLOAD_LOGFILE);
                            }
                            // Each chunk is appended to LogFile.txt in arrival order.
                            UploadLogFileSaveFile(ReplayData.data);
                            MessageShow(Log_File_Uploaded_Length.ToString() + "/" + Log_File_Length.ToString());
                            break;
                        case e_CommandID.FLK_FACTORY_TEST:
                            Msg_Data.msg_factory_test = false;
                            Msg_Data.msg_Reply_Factory_Test_Data = (rs_msg_reply_factory_test_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Factory_Test_Data), Msg_Data.msg_Reply_Factory_Test_Data.GetType());
                            // Results are bits of the low byte: bit 0 encrypt, bit 1 camera, bit 2
                            // exposure, bit 3 calibrate, bit 5 readable, bit 6 lock. Bit 4 and the
                            // high byte are not read. For example, 0x6F passes all six checks.
                            factory_test_encrypt = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 0) & 0x01);
                            factory_test_camera = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 1) & 0x01);
                            factory_test_exposure = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 2) & 0x01);
                            factory_test_calibrate = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 3) & 0x01);
                            factory_test_readable = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 5) & 0x01);
                            factory_test_lock = Convert.ToBoolean((Msg_Data.msg_Reply_Factory_Test_Data.test_data_leb >> 6) & 0x01);
                            // Clearing this lets FactoryTestStop record a result once the enroll
                            // pass flag has been cleared as well.
                            is_factory_test_other_pass = false;
                            if (factory_test_encrypt && factory_test_camera && factory_test_exposure &&
                                factory_test_calibrate && factory_test_readable && factory_test_lock)
                            {
                                MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_12"));
                                // A full test continues with C2V extraction; a verify-only test
                                // goes straight to Verify.
                                if (!is_Verify_test)
                                {
                                    SetC2V();
                                }
                                else
                                {
                                    Verify();
                                }
                            }
                            else
                            {
                                string message_info = string.Format("{0}factory_test_encrypt :{1} && factory_test_camera  :{2} && factory_test_exposure :{3}  && factory_test_calibrate :{4}  && factory_test_readable:{5} && factory_test_lock:{6}",
                                    LangHelper.GetResource("BelnoLix_FaceLock_13"), factory_test_encrypt, factory_test_camera, factory_test_exposure, factory_test_calibrate, factory_test_readable, factory_test_lock);
                                is_factory_test_Enroll_pass = false;
                                // isOK 0 makes MessageShow clear the queue and end the test.
                                MessageShow(message_info, 0);
                            }
                            break;
                        case e_CommandID.FLK_SET_THRESHOLD_LEVEL:
                            Msg_Data.msg_set_threshold_level = false;
                            break;
                        case e_CommandID.FLK_POWERDOWN:
                            Msg_Data.msg_power_down = false;
                            break;
                        case e_CommandID.FLK_DEBUG_MODE:
                            Msg_Data.msg_debug_mode = false;
                            break;
                        case e_CommandID.FLK_GET_DEBUG_INFO:
                            Msg_Data.msg_get_debug_info = false;
                            Msg_Data.msg_Reply_Get_Debug_Info_Data = (rs_msg_reply_get_debug_info_data)math.BytesToStruct(ReplayData.data, Marshal.SizeOf(Msg_Data.msg_Reply_Get_Debug_Info_Data), Msg_Data.msg_Reply_Get_Debug_Info_Data.GetType());
                            // Total size for the chunked debug information upload.
                            Debug_Info_Length = math.bytesToInt(Msg_Data.msg_Reply_Get_Debug_Info_Data.debug_file_size);
                            break;
                        case e_CommandID.FLK_UPLOAD_DEBUG_INFO:
                            Msg_Data.msg_upload_debug_info = false;
                            // Same accumulation as the log upload. When the total is reached, the
                            // upload flag is cleared and a reboot is queued instead of another
                            // chunk request.
                            Debug_Info_Uploaded_Length += ReplayData.data.Length;
                            if (Debug_Info_Uploaded_Length < Debug_Info_Length)
                            {
                                CommandQueue.Enqueue(e_CommandID.FLK_UPLOAD_DEBUG_INFO);
                            }
                            else
                            {
                                get_debug_info_enbale = false;
                                CommandQueue.Enqueue(e_CommandID.FLK_REBOOT);
                            }
                            // The chunk is written even on the final reply, so the file holds
                            // every received byte.
                            UploadDebugInfoSaveFile(ReplayData.data);
                            MessageShow(Debug_Info_Uploaded_Length.ToString() + "/" + Debug_Info_Length.ToString());
                            break;
                        case e_CommandID.FLK_GETLIBRARY_VERSION:
                            Msg_Data.msg_library_version = false;
                            // The whole payload is decoded as UTF-8 text, padding included.
                            library_version = System.Text.Encoding.UTF8.GetString(ReplayData.data, 0, ReplayData.data.Length);
                            break;
                        case e_CommandID.FLK_DEMOMODE:
                            Msg_Data.msg_demomode = false;
                            break;
                        case e_CommandID.FLK_REBOOT:
                            Msg_Data.msg_reboot = false;
                            break;
                        default: break;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Failure path: any result code other than the two accepted above.
                try
                {
                    // Relies on e_ResultCode_STRING sharing values with e_ResultCode for the
                    // display name.
                    e_ResultCode_STRING resultName = (e_ResultCode_STRING)ReplayData.result;
                    // Shown as an error, which clears the queue and runs FactoryTestStop. The
                    // enroll pass flag is then cleared and FactoryTestStop runs again, so a result
                    // can be recorded.
                    MessageShow(resultName.ToString(), 0);
                    is_factory_test_Enroll_pass = false;
                    FactoryTestStop();
                }
                catch
                {
                }
            }
            // Status replies leave board_work_status alone, matching ThreadCMD, which does not
            // clear it when sending a status request.
            if (e_CommandID.FLK_GETSTATUS != ReplayData.flk)
            {
                board_work_status = true;
            }
        }

        /// <summary>
        /// 状态提醒
        /// </summary>
        /// <param name="NoteData"></param>
        public void CommandNote(FaceLockCommand.rs_msg_note_data NoteData)
        {
            // Handles unsolicited notes from the module; unknown note ids are ignored.
            switch (NoteData.nid)
            {
                case e_NID.NID_READY:
                    Logger.Info("CommandNote()  e_NID.NID_READY");
                    // The ready note marks the board connected and queues the user list. In a
                    // batch test it also starts a full factory test on the newly attached board.
                    board_connect_status = true;
                    GetBoardInfo();
                    if (factory_batch_test)
                    {
                        FactoryTestStart(false);
                    }
                    break;
                case e_NID.NID_FACE_STATE:
                    rs_note_data_face Note_Data_Face=new rs_note_data_face();
                    // Only the state field is used; the face box and angle values are decoded but
                    // not read.
                    Note_Data_Face = (rs_note_data_face)math.BytesToStruct(NoteData.data, Marshal.SizeOf(Note_Data_Face), Note_Data_Face.GetType());
                    e_FACE_STATE_STRING faceStateName = (e_FACE_STATE_STRING)Note_Data_Face.state;
                    MessageShow(faceStateName.ToString());
                    break;
                case e_NID.NID_OTA_DONE:
                    rs_note_data_ota Note_Data_Ota = new rs_note_data_ota();
                    Note_Data_Ota = (rs_note_data_ota)math.BytesToStruct(NoteData.data, Marshal.SizeOf(Note_Data_Ota), Note_Data_Ota.GetType());
                    MessageShow(Note_Data_Ota.ota_result.ToString());
                    // Any OTA result other than OTA成功 is recorded as a failure.
                    if (Note_Data_Ota.ota_result == e_OTA_STATE.OTA成功)
                    {
                        ota_status = e_OTA_STATUS.OTA成功;
                    }
                    else
                    {
                        ota_status = e_OTA_STATUS.OTA失败;
                    }
                    // Cleared before OTAEnd so the timer stops updating ota_time. OTAEnd then
                    // resets the OTA buffers and status and queues stop and reboot.
                    ota_enbale = false;
                    OTAEnd();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 图片处理
        /// </summary>
        /// <param name="ImageData"></param>
        public void CommandImage(byte[] ImageData)
        {
            // Collects one image chunk. While fewer than Image_length bytes are held, the next
            // chunk is requested; once that length is reached, the bytes are shown, saved and the
            // queue is released. With Image_length 1000, three chunks of 400, 400 and 200 complete
            // it.
            Image_buffer.AddRange(ImageData);
            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_12") + Image_buffer.Count.ToString() + "/" + Image_length.ToString());
            if (Image_buffer.Count < Image_length)
            {
                // CommandUploadImage takes its offset from Image_buffer.Count, so the chunk just
                // added advances the offset.
                CommandUploadImage();
            }
            else
            {
                // The finished image is copied into an array for the show and save helpers.
                byte[] image_buff = new byte[Image_buffer.Count];
                Image_buffer.CopyTo(0, image_buff, 0, Image_buffer.Count);
                PhotoShow(image_buff);
                PhotoSave(image_buff);
                // The queue is released only after the last chunk, so queued commands wait for the
                // whole image.
                board_work_status = true;
            }
        }



        #endregion

        #region ==> FaceLock Command <==
        //线程不够执行时等待扔有问题 先采用Mutex解决
        private static Mutex mutex = new Mutex();
        /// <summary>
        /// 发送线程
        /// </summary>
        /// <param name="data"></param>
        private void ThreadCMD(object data)
        {
            // Runs on a short-lived thread per command. Under the static mutex it maps the
            // payload's runtime type to a command id, sends it through the protocol layer and, for
            // most commands, clears board_work_status so the queue waits for the reply. Threads
            // waiting on the mutex are served one at a time, in no guaranteed order.
            e_CommandID enCommandID = e_CommandID.FLK_NONE;
            // WaitOne without a timeout blocks until the previous send has released the mutex.
            if (mutex.WaitOne())
            {
                try
                {
                    if (data is rs_msg_getstatus_data)
                    {
                        enCommandID = e_CommandID.FLK_GETSTATUS;
                    }
                    else if (data is rs_msg_reset_data)
                    {
                        enCommandID = e_CommandID.FLK_RESET;
                    }
                    else if (data is rs_msg_verify_data)
                    {
                        enCommandID = e_CommandID.FLK_VERIFY;
                    }
                    else if (data is rs_msg_enroll_data)
                    {
                        enCommandID = e_CommandID.FLK_ENROLL;
                    }
                    else if (data is rs_msg_get_save_image_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_SAVE_IMAGE;
                    }
                    else if (data is rs_msg_snap_image_data)
                    {
                        enCommandID = e_CommandID.FLK_SNAPIMAGE;
                    }
                    else if (data is rs_msg_get_image_data)
                    {
                        enCommandID = e_CommandID.FLK_GETSAVEDIMAGE;
                    }
                    else if (data is rs_msg_upload_image_data)
                    {
                        enCommandID = e_CommandID.FLK_UPLOADIMAGE;
                    }
                    else if (data is rs_msg_enroll_single_data)
                    {
                        enCommandID = e_CommandID.FLK_ENROLL_SINGLE;
                    }
                    else if (data is rs_msg_deluser_data)
                    {
                        enCommandID = e_CommandID.FLK_DELUSER;
                    }
                    else if (data is rs_msg_del_all_user_data)
                    {
                        enCommandID = e_CommandID.FLK_DELALL;
                    }
                    else if (data is rs_msg_getuser_info_data)
                    {
                        enCommandID = e_CommandID.FLK_GETUSERINFO;
                    }
                    else if (data is rs_msg_face_reset_data)
                    {
                        enCommandID = e_CommandID.FLK_FACERESET;
                    }
                    else if (data is rs_msg_all_userid_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_ALL_USERID;
                    }
                    else if (data is rs_msg_enroll_itg_data)
                    {
                        enCommandID = e_CommandID.FLK_ENROLL_ITG;
                    }
                    else if (data is rs_msg_getversion_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_VERSION;
                    }
                    else if (data is rs_msg_set_sn_number_data)
                    {
                        enCommandID = e_CommandID.FLK_SET_SN_NUMBER;
                    }
                    else if (data is rs_msg_get_sn_number_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_SN_NUMBER;
                    }
                    else if (data is rs_msg_start_ota_data)
                    {
                        enCommandID = e_CommandID.FLK_START_OTA;
                    }
                    else if (data is rs_msg_stop_ota_data)
                    {
                        enCommandID = e_CommandID.FLK_STOP_OTA;
                    }
                    else if (data is s_msg_get_ota_status_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_OTA_STATUS;
                    }
                    else if (data is rs_msg_ota_header_data)
                    {
                        enCommandID = e_CommandID.FLK_OTA_HEADER;
                    }
                    else if (data is rs_msg_ota_packet_data)
                    {
                        enCommandID = e_CommandID.FLK_OTA_PACKET;
                    }
                    else if (data is rs_msg_init_encryption_data)
                    {
                        enCommandID = e_CommandID.FLK_INIT_ENCRYPTION;
                    }
                    else if (data is rs_msg_config_baudrate_data)
                    {
                        enCommandID = e_CommandID.FLK_CONFIG_BAUDRATE;
                    }
                    else if (data is rs_msg_release_enc_key_number_data)
                    {
                        enCommandID = e_CommandID.FLK_SET_RELEASE_ENC_KEY;
                    }
                    else if (data is rs_msg_debug_enc_key_number_data)
                    {
                        enCommandID = e_CommandID.FLK_SET_DEBUG_ENC_KEY;
                    }
                    else if (data is rs_msg_get_log_file_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_LOGFILE;
                    }
                    else if (data is rs_msg_upload_log_file_data)
                    {
                        enCommandID = e_CommandID.FLK_UPLOAD_LOGFILE;
                    }
                    else if (data is rs_msg_feature_enroll_data)
                    {
                        enCommandID = e_CommandID.XRS_FEATURE_ENROLL;
                    }
                    else if (data is rs_msg_feature_out_data)
                    {
                        enCommandID = e_CommandID.XRS_FEATURE_OUT;
                    }
                    else if (data is rs_msg_factory_test_data)
                    {
                        enCommandID = e_CommandID.FLK_FACTORY_TEST;
                    }
                    else if (data is rs_msg_set_threshold_level_data)
                    {
                        enCommandID = e_CommandID.FLK_SET_THRESHOLD_LEVEL;
                    }
                    else if (data is rs_msg_power_down_data)
                    {
                        enCommandID = e_CommandID.FLK_POWERDOWN;
                    }
                    else if (data is rs_msg_debug_mode_data)
                    {
                        enCommandID = e_CommandID.FLK_DEBUG_MODE;
                    }
                    else if (data is rs_msg_get_debug_info_data)
                    {
                        enCommandID = e_CommandID.FLK_GET_DEBUG_INFO;
                    }
                    else if (data is rs_msg_upload_debug_info_data)
                    {
                        enCommandID = e_CommandID.FLK_UPLOAD_DEBUG_INFO;
                    }
                    else if (data is rs_msg_library_version_data)
                    {
                        enCommandID = e_CommandID.FLK_GETLIBRARY_VERSION;
                    }
                    else if (data is rs_msg_reboot_data)
                    {
                        enCommandID = e_CommandID.FLK_REBOOT;
                    }
                    else if (data is rs_msg_get_save_C2V_data)
                    {
                        enCommandID = e_CommandID.XRS_EXTRACT_FINGERPRINT;
                    }
                    else if (data is rs_msg_get_save_C2VFILEHeader_data)
                    {
                        enCommandID = e_CommandID.XRS_RECV_FILE_HEADER;
                    }
                    else if (data is rs_msg_get_save_C2VFILE_data)
                    {
                        enCommandID = e_CommandID.XRS_RECV_FILE_PACKET;
                    }
                    else if (data is rs_msg_get_send_AUTHHeader_data)
                    {
                        enCommandID = e_CommandID.XRS_SEND_FILE_HEADER;
                    }
                    else if (data is rs_msg_send_AUTH_data)
                    {
                        enCommandID = e_CommandID.XRS_SEND_FILE_PACKET;
                    }
                    else if (data is rs_msg_send_C2V_AUTH)
                    {
                        enCommandID = e_CommandID.XRS_ALGO_SOFT_AUTH;
                    }
                    // A payload of an unrecognised type leaves FLK_NONE and is not sent.
                    if (e_CommandID.FLK_NONE != enCommandID)
                    {
                        MessageShow(string.Format("{0}——Command  ::{1}::{2}", LangHelper.GetResource("BelnoLix_FaceLock_16"), enCommandID, (byte)enCommandID));
                        cmd.Command(enCommandID, data);
                    }
                    // Status, reboot and baud-rate commands leave board_work_status unchanged, so
                    // the queue does not wait for their replies. Every other id marks the board
                    // busy until CommandReply or the watchdog sets the flag back.
                    switch (enCommandID)
                    {
                        case e_CommandID.FLK_GETSTATUS:
                            break;
                        case e_CommandID.FLK_REBOOT:
                            break;
                        case e_CommandID.FLK_CONFIG_BAUDRATE:
                            break;
                        default:
                            board_work_status = false;
                            break;
                    }
                }
                catch (Exception)
                {
                }
                // Reached after the catch as well, so a failed send still releases the mutex on
                // the thread that took it, as Mutex requires.
                mutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// 重启命令
        /// </summary>
        private void CommandReset()
        {
            // Every command method follows the same pattern: create the thread, set the pending
            // flag in Msg_Data, fill the payload, then start ThreadCMD with the payload.
            // CommandReply clears the pending flag when the answer arrives.
            Thread CommandResetThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_reset = true;
            CommandResetThread.Start(Msg_Data.msg_Reset_Data);
        }

        /// <summary>
        /// 获取板子状态命令
        /// </summary>
        private void CommandGetStatus()
        {
        }

        /// <summary>
        /// 认证命令
        /// </summary>
        private void CommandVerify()
        {
            // Both verify parameters are sent as zero.
            PhotoShowDefault();
            Thread CommandVerifyThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_verify = true;
            Msg_Data.msg_Verify_Data.pd_rightaway = 0;
            Msg_Data.msg_Verify_Data.timeout = 0;
            CommandVerifyThread.Start(Msg_Data.msg_Verify_Data);
        }

        /// <summary>
        /// 注册命令
        /// </summary>
        private void CommandEnroll()
        {
            // Clears the pose flags so the UI starts from an empty enrollment, and sets both
            // enroll pending flags; an FLK_ENROLL_SINGLE reply clears them together.
            PhotoShowDefault();
            regesiter_up_status = false;
            regesiter_down_status = false;
            regesiter_left_status = false;
            regesiter_right_status = false;
            regesiter_middle_status = false;
            Thread CommandEnrollThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_enroll = true;
            Msg_Data.msg_enroll_single = true;
            byte[] user_name = System.Text.Encoding.UTF8.GetBytes("张三");
            Msg_Data.msg_Enroll_Single_Data.admin = 0;
            Msg_Data.msg_Enroll_Single_Data.user_name = new byte[32];
            // The name goes into a zero-padded 32-byte array, and Buffer.BlockCopy throws for text
            // longer than 32 UTF-8 bytes.
            Buffer.BlockCopy(user_name, 0, Msg_Data.msg_Enroll_Single_Data.user_name, 0, user_name.Length);
            Msg_Data.msg_Enroll_Single_Data.rs_face_dir = 1;
            Msg_Data.msg_Enroll_Single_Data.timeout = 10;
            CommandEnrollThread.Start(Msg_Data.msg_Enroll_Data);
        }

        /// <summary>
        /// 请求接收图片（验证时）
        /// </summary>
        private void CommandGetSavedImage()
        {
            Thread CommandGetSavedImageThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_save_image = true;
            // Buffer and length are reset before the request, so the reply's length and the later
            // chunks start a fresh transfer.
            Image_buffer.Clear();
            Image_length = 0;
            Image_File_Name = "Verify";
            CommandGetSavedImageThread.Start(Msg_Data.msg_Get_Save_Image_Data);
        }

        /// <summary>
        /// 请求抓图
        /// </summary>
        private void CommandSnapImage()
        {
            Thread CommandSnapImageThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_snap_image = true;
            // The snap range comes from set_start_number and set_image_counts.
            Msg_Data.msg_Snap_Image_Data.start_number = set_start_number;
            Msg_Data.msg_Snap_Image_Data.image_counts = set_image_counts;
            CommandSnapImageThread.Start(Msg_Data.msg_Snap_Image_Data);
        }

        /// <summary>
        /// 请求接收图片（抓图时）
        /// </summary>
        private void CommandGetImage()
        {
            Thread CommandGetImageThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_image = true;
            Image_buffer.Clear();
            Image_length = 0;
            // Selects which snapped image to fetch, and the saved file is named after it.
            Msg_Data.msg_Get_Image_Data.image_number = set_image_number;
            Image_File_Name = "snap_" + set_image_number.ToString();
            // Pauses the queue thread for 100 ms before the request goes out.
            Thread.Sleep(100);
            CommandGetImageThread.Start(Msg_Data.msg_Get_Image_Data);
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        private void CommandUploadImage()
        {
            // Requests the next image chunk. The offset is the number of bytes already held, and
            // the size is sendCount, capped at the remainder. With Image_length 1000 and 800 bytes
            // held, the request is offset 800, size 200.
            UInt32 upload_image_size = (UInt32)sendCount;
            PhotoShowDefault();
            Thread CommandUploadImageThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_upload_image = true;
            UInt32 upload_image_offset = (UInt32)Image_buffer.Count;
            if ((upload_image_offset + upload_image_size) > Image_length)
            {
                upload_image_size = (UInt32)Image_length - (UInt32)Image_buffer.Count;
            }
            Msg_Data.msg_Upload_Image_Data.upload_image_offset = math.intToBytes((int)upload_image_offset);
            Msg_Data.msg_Upload_Image_Data.upload_image_size = math.intToBytes((int)upload_image_size);
            CommandUploadImageThread.Start(Msg_Data.msg_Upload_Image_Data);
        }

        /// <summary>
        /// 独立注册（采集式）
        /// </summary>
        private void CommandEnrollSingle()
        {
            PhotoShowDefault();
            regesiter_up_status = false;
            regesiter_down_status = false;
            regesiter_left_status = false;
            regesiter_right_status = false;
            regesiter_middle_status = false;
            Thread CommandEnrollSingleThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_enroll_single = true;
            Msg_Data.msg_enroll = true;
            byte[] user_name = System.Text.Encoding.UTF8.GetBytes("张三");
            Msg_Data.msg_Enroll_Single_Data.admin = 0;
            Msg_Data.msg_Enroll_Single_Data.user_name = new byte[32];
            Buffer.BlockCopy(user_name, 0, Msg_Data.msg_Enroll_Single_Data.user_name, 0, user_name.Length);
            Msg_Data.msg_Enroll_Single_Data.rs_face_dir = 1;
            Msg_Data.msg_Enroll_Single_Data.timeout = 10;
            CommandEnrollSingleThread.Start(Msg_Data.msg_Enroll_Single_Data);
        }

        /// <summary>
        /// 删除单个用户
        /// </summary>
        private void CommandDeluser()
        {
            Thread CommandDeluserThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_deluser = true;
            // The id is split high byte first, so 300 gives 0x01 and 0x2C.
            Msg_Data.msg_Deluser_Data.user_id_heb = (byte)((Msg_Data.DeleteUserId >> 8) & 0xff);
            Msg_Data.msg_Deluser_Data.user_id_leb = (byte)(Msg_Data.DeleteUserId & 0xff);
            CommandDeluserThread.Start(Msg_Data.msg_Deluser_Data);
        }

        /// <summary>
        /// 删除所有用户
        /// </summary>
        private void CommandDelAll()
        {
            Thread CommandDelAllThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_del_all_user = true;
            CommandDelAllThread.Start(Msg_Data.msg_Del_All_User_Data);
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        private void CommandGetUserInfo()
        {
            Thread CommandGetUserInfoThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_getuser_info = true;
            // Same split as CommandDeluser, taken from GetInfoUserId.
            Msg_Data.msg_Getuser_Info_Data.user_id_heb = (byte)((Msg_Data.GetInfoUserId >> 8) & 0xff);
            Msg_Data.msg_Getuser_Info_Data.user_id_leb = (byte)(Msg_Data.GetInfoUserId & 0xff);
            CommandGetUserInfoThread.Start(Msg_Data.msg_Getuser_Info_Data);
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        private void CommandFaceReset()
        {
            Thread CommandFaceResetThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_face_reset = true;
            CommandFaceResetThread.Start(Msg_Data.msg_Face_Reset_Data);
        }

        /// <summary>
        /// 获取已注册的UserId
        /// </summary>
        private void CommandGetAllUserId()
        {
        }

        /// <summary>
        /// 注册全
        /// </summary>
        private void CommandEnrollItg()
        {
            // Clears the pose flags and fills msg_Enroll_Itg_Data with fixed values, using the
            // same zero-padded 32-byte name field as CommandEnroll.
            regesiter_up_status = false;
            regesiter_down_status = false;
            regesiter_left_status = false;
            regesiter_right_status = false;
            regesiter_middle_status = false;
            Thread CommandEnrollItgThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_enroll_itg = true;
            byte[] user_name = System.Text.Encoding.UTF8.GetBytes("张三");
            Msg_Data.msg_Enroll_Itg_Data.admin = 0;
            Msg_Data.msg_Enroll_Itg_Data.user_name = new byte[32];
            Buffer.BlockCopy(user_name, 0, Msg_Data.msg_Enroll_Itg_Data.user_name, 0, user_name.Length);
            Msg_Data.msg_Enroll_Itg_Data.Face_dir = 1;
            Msg_Data.msg_Enroll_Itg_Data.Enroll_type = 0;
            Msg_Data.msg_Enroll_Itg_Data.Enable_duplicate = 0;
            Msg_Data.msg_Enroll_Itg_Data.timeout = 10;
            CommandEnrollItgThread.Start(Msg_Data.msg_Enroll_Itg_Data);
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        private void CommandGetVersion()
        {
            Thread CommandGetVersionThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_getversion = true;
            CommandGetVersionThread.Start(Msg_Data.msg_Getversion_Data);
        }

        /// <summary>
        /// 写入序列号
        /// </summary>
        private void CommandSetSnNumber()
        {
            Thread CommandSetSnNumberThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_set_sn_number = true;
            // The serial from set_serial is zero-padded to 32 bytes, and more than 32 UTF-8 bytes
            // makes BlockCopy throw.
            byte[] sn_number = System.Text.Encoding.UTF8.GetBytes(Msg_Data.set_serial);
            Msg_Data.msg_Set_Sn_Number_Data.sn_number = new byte[32];
            Buffer.BlockCopy(sn_number, 0, Msg_Data.msg_Set_Sn_Number_Data.sn_number, 0, sn_number.Length);
            CommandSetSnNumberThread.Start(Msg_Data.msg_Set_Sn_Number_Data);
        }

        /// <summary>
        /// 读取序列号
        /// </summary>
        private void CommandGetSnNumber()
        {
            Thread CommandGetSnNumberThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_sn_number = true;
            CommandGetSnNumberThread.Start(Msg_Data.msg_Get_Sn_Number_Data);
        }

        /// <summary>
        /// 开始OTA
        /// </summary>
        private void CommandStartOTA()
        {
            Thread CommandStartOTAThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_start_ota = true;
            // Fixed version bytes sent with every start request.
            Msg_Data.msg_Start_Ota_Data.v_primary = 0x06;
            Msg_Data.msg_Start_Ota_Data.v_secondary = 0x06;
            Msg_Data.msg_Start_Ota_Data.v_revision = 0x06;
            CommandStartOTAThread.Start(Msg_Data.msg_Start_Ota_Data);
        }

        /// <summary>
        /// 停止OTA
        /// </summary>
        private void CommandStopOTA()
        {
            Thread CommandEndOTAThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_stop_ota = true;
            CommandEndOTAThread.Start(Msg_Data.msg_Stop_Ota_Data);
        }

        /// <summary>
        /// 查询OTA状态
        /// </summary>
        private void CommandGetOTAStatus()
        {
            Thread CommandASKOTAStateThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_ota_status = true;
            CommandASKOTAStateThread.Start(Msg_Data.msg_Get_Ota_Status_Data);
        }

        /// <summary>
        /// 发送OTA头
        /// </summary>
        private void CommandOTAHeader()
        {
            // Announces the OTA image: size, packet count, packet size and MD5 text. The count
            // rounds up, so a 1000-byte image with 400-byte packets gives 1000 / 400 = 2 with
            // remainder 200, hence 3 packets.
            int num_pkt;
            Int16 pkt_size = (Int16)sendCount;
            Thread OTAHeaderThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_ota_header = true;
            num_pkt = OTA_File_length / pkt_size;
            if ((OTA_File_length % pkt_size) != 0) num_pkt++;
            Msg_Data.msg_Ota_Header_Data.fsize_b = math.intToBytes(OTA_File_length);
            Msg_Data.msg_Ota_Header_Data.num_pkt = math.intToBytes(num_pkt);
            Msg_Data.msg_Ota_Header_Data.pkt_size = math.intToBytes(pkt_size);
            // The 32 hex characters encode to exactly the 32 bytes of md5_sum.
            Msg_Data.msg_Ota_Header_Data.md5_sum = System.Text.Encoding.UTF8.GetBytes(OTA_File_MD5);
            OTAHeaderThread.Start(Msg_Data.msg_Ota_Header_Data);
        }

        /// <summary>
        /// 发送OTA数据包
        /// </summary>
        private void CommandOTAPacket()
        {
            // Sends the next packet from the front of OTA_File_buffer. If bytes remain, it queues
            // another FLK_OTA_PACKET, so the transfer advances one packet per dispatch.
            Int16 data_length = (Int16)sendCount;
            Thread OTAPacketThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_ota_packet = true;
            // Ids start at 1 and follow from the bytes already sent. For a 1000-byte image the
            // three packets get 0/400 + 1 = 1, 400/400 + 1 = 2 and 800/400 + 1 = 3.
            Int16 pkt_id = (Int16)((OTA_File_length - OTA_File_buffer.Count) / data_length + 1);
            // The last packet carries only what is left, 200 bytes in that example.
            data_length = (data_length < OTA_File_buffer.Count) ? data_length : (Int16)OTA_File_buffer.Count;
            Byte[] ota_data = new Byte[data_length];
            OTA_File_buffer.CopyTo(0, ota_data, 0, data_length);
            OTA_File_buffer.RemoveRange(0, data_length);
            Msg_Data.msg_Ota_Packet_Data.pid = math.intToBytes(pkt_id);
            Msg_Data.msg_Ota_Packet_Data.psize = math.intToBytes(data_length);
            // The payload gets its own copy of the packet bytes.
            Msg_Data.msg_Ota_Packet_Data.data = (byte[])ota_data.Clone();
            OTAPacketThread.Start(Msg_Data.msg_Ota_Packet_Data);
            if (OTA_File_buffer.Count > 0)
            {
                CommandQueue.Enqueue(e_CommandID.FLK_OTA_PACKET);
                // Ticks are 100 ns units, so dividing by 10000 gives milliseconds.
                otaElapsedMs = (DateTime.Now.Ticks - otaPacketsStartTime.Ticks) / 10000;
                Logger.Info(LangHelper.GetResource("BelnoLix_FaceLock_17") + otaElapsedMs.ToString());
            }
        }

        /// <summary>
        /// 初始化加密信息
        /// </summary>
        private void CommandInitEncryption()
        {
            Thread CommandInitEncryptionThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_init_encryption = true;
            CommandInitEncryptionThread.Start(Msg_Data.msg_Init_Encryption_Data);
        }

        /// <summary>
        /// 配置波特率
        /// </summary>
        private void CommandConfigBaudrate()
        {
            // Sends the baud-rate change to the module, then switches the host port to match.
            Thread CommandConfigBaudrateThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_config_baudrate = true;
            Msg_Data.msg_Config_Baudrate_Data.baudrate_index = (byte)(ota_baudrate_index + 1);
            CommandConfigBaudrateThread.Start(Msg_Data.msg_Config_Baudrate_Data);
            // Join blocks the queue thread until ThreadCMD has returned, including any wait on the
            // mutex.
            CommandConfigBaudrateThread.Join();
            // The host port is switched once the command thread has sent its frame. The module index is
            // 1-based while the list index is 0-based, for example list index 0 is sent as 1.
            BaudrateSet(Convert.ToInt32(ota_baudrate[ota_baudrate_index]));
        }

        /// <summary>
        /// 设置Release版本seed
        /// </summary>
        private void CommandSetReleaseEncKey()
        {
            Thread CommandSetReleaseEncKeyThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_release_enc_key_number = true;
            CommandSetReleaseEncKeyThread.Start(Msg_Data.msg_Release_Enc_Key_Number_Data);
        }

        /// <summary>
        /// 设置Debug版本seed
        /// </summary>
        private void CommandSetDebugEncKey()
        {
            Thread CommandSetDebugEncKeyThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_debug_enc_key_number = true;
            CommandSetDebugEncKeyThread.Start(Msg_Data.msg_Debug_Enc_Key_Number_Data);
        }

        /// <summary>
        /// 获取日志文件大小
        /// </summary>
        private void CommandGetLogFile()
        {
            Thread CommandGetLogFileThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_log_file = true;
            // The log type comes from the selected list index.
            Msg_Data.msg_Get_Log_File_Data.log_type = log_type_index;
            CommandGetLogFileThread.Start(Msg_Data.msg_Get_Log_File_Data);
        }

        /// <summary>
        /// 上传日志文件大小
        /// </summary>
        private void CommandUploadLogFile()
        {
            // Same chunk request as CommandUploadImage, driven by the log counters. With 1000
            // bytes in total and 800 received, the request is offset 800, size 200.
            UInt32 upload_log_file_size = (UInt32)sendCount;
            Thread CommandUploadLogFileThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_upload_log_file = true;
            UInt32 upload_log_file_offset = (UInt32)Log_File_Uploaded_Length;
            upload_log_file_size = ((UInt32)Log_File_Length - (UInt32)Log_File_Uploaded_Length) > upload_log_file_size ? upload_log_file_size : (UInt32)Log_File_Length - (UInt32)Log_File_Uploaded_Length;
            Msg_Data.msg_Upload_Log_File_Data.upload_log_file_offset = math.intToBytes((int)upload_log_file_offset);
            Msg_Data.msg_Upload_Log_File_Data.upload_log_file_size = math.intToBytes((int)upload_log_file_size);
            CommandUploadLogFileThread.Start(Msg_Data.msg_Upload_Log_File_Data);
        }

        /// <summary>
        /// 将特征数据加载到内存
        /// </summary>
        private void CommandFeatureEnroll()
        {
            // Loads feature.dat whole and sends it as a single feature-enroll payload.
            Thread CommandFeatureEnrollThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_feature_enroll = true;
            byte[] data;
            try
            {
                // A missing file or folder surfaces as an IOException subclass and is treated as
                // empty.
                data = FeatureFileReadFile();
            }
            catch (IOException)
            {
                data = new byte[0];
            }
            // An empty or missing feature file is reported as an error, which also aborts the queue via
            // MessageShow.
            if (data.Length == 0)
            {
                MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_18"),0);
                return;
            }
            // The file bytes are decoded straight into the request struct, so the file must hold
            // that struct's layout, such as the bytes saved from an XRS_FEATURE_OUT reply.
            Msg_Data.msg_Feature_Enroll_Data = (rs_msg_feature_enroll_data)math.BytesToStruct(data, data.Length, Msg_Data.msg_Feature_Enroll_Data.GetType());
            CommandFeatureEnrollThread.Start(Msg_Data.msg_Feature_Enroll_Data);

        }

        /// <summary>
        /// 将特征数据导出
        /// </summary>
        private void CommandFeatureOut()
        {
            Thread CommandFeatureOutThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            // Fixed admin, name, face direction and timeout values, with the same 32-byte name
            // field as the enroll commands.
            Msg_Data.msg_feature_out = true;
            byte[] user_name = System.Text.Encoding.UTF8.GetBytes("张三");
            Msg_Data.msg_Feature_Out_Data.admin = 0;
            Msg_Data.msg_Feature_Out_Data.user_name = new byte[32];
            Buffer.BlockCopy(user_name, 0, Msg_Data.msg_Feature_Out_Data.user_name, 0, user_name.Length);
            Msg_Data.msg_Feature_Out_Data.face_direction = 1;
            Msg_Data.msg_Feature_Out_Data.timeout = 10;
            CommandFeatureOutThread.Start(Msg_Data.msg_Feature_Out_Data);
        }

        /// <summary>
        /// 获取工厂测试结果
        /// </summary>
        private void CommandFactoryTest()
        {
            Thread CommandFactoryTestThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_factory_test = true;
            CommandFactoryTestThread.Start(Msg_Data.msg_Factory_Test_Data);
        }

        private void CommandSetThresholdLevel()
        {
            Thread CommandSetThresholdLevelThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_set_threshold_level = true;
            // Both levels come from SetThresholdLevel, which sets them to the same value.
            Msg_Data.msg_Set_Threshold_Level_Data.verify_threshold_level = Msg_Data.VerifyThresholdLevel;
            Msg_Data.msg_Set_Threshold_Level_Data.verify_livenesss_threshold_level = Msg_Data.VerifyLivenesssThresholdLevel;
            CommandSetThresholdLevelThread.Start(Msg_Data.msg_Set_Threshold_Level_Data);
        }

        private void CommandPowerDown()
        {
            Thread CommandPowerDownThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_power_down = true;
            CommandPowerDownThread.Start(Msg_Data.msg_Power_Down_Data);
        }

        /// <summary>
        /// Queue marker handled on the queue thread. During a QA run it ends one round: the rest of
        /// the queue is dropped and the round is counted. If looping with rounds left, QATestStart
        /// queues the next round after two seconds; otherwise the run ends with a message.
        /// </summary>
        private void CommandNone()
        {
            if (qa_test_enbale)
            {
                CommandQueue.Clear();
                qa_tested_number++;
                if (qa_test_loop_enable && (qa_tested_number < qa_test_number))
                {
                    // This sleep holds up the queue thread. qa_test_enbale is checked again
                    // afterwards, so a QATestEnd during the pause stops the loop.
                    Thread.Sleep(2000);
                    if (qa_test_enbale)
                    {
                        QATestStart();
                    }
                }
                else
                {
                    qa_test_enbale = false;
                    MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_19"));
                }
            }
        }

        private void CommandDebugMode()
        {
            Thread CommandDebugModeThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_debug_mode = true;
            // true is sent as 1 and false as 0.
            Msg_Data.msg_Debug_Mode_Data.mode = System.Convert.ToByte(Msg_Data.FaceLockDebugMode);
            CommandDebugModeThread.Start(Msg_Data.msg_Debug_Mode_Data);
        }

        private void CommandGetDebugInfo()
        {
            Thread CommandGetDebugInfoThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_debug_info = true;
            CommandGetDebugInfoThread.Start(Msg_Data.msg_Get_Debug_Info_Data);
        }

        private void CommandUploadDebugInfo()
        {
            // Same chunk request as the log upload, driven by the debug information counters.
            UInt32 upload_debug_info_size = (UInt32)sendCount;
            Thread CommandUploadDebugInfoThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_upload_debug_info = true;
            UInt32 upload_debug_info_offset = (UInt32)Debug_Info_Uploaded_Length;
            upload_debug_info_size = ((UInt32)Debug_Info_Length - (UInt32)Debug_Info_Uploaded_Length) > upload_debug_info_size ? upload_debug_info_size : (UInt32)Debug_Info_Length - (UInt32)Debug_Info_Uploaded_Length;
            Msg_Data.msg_Upload_Debug_Info_Data.upload_debug_info_offset = math.intToBytes((int)upload_debug_info_offset);
            Msg_Data.msg_Upload_Debug_Info_Data.upload_debug_info_size = math.intToBytes((int)upload_debug_info_size);
            CommandUploadDebugInfoThread.Start(Msg_Data.msg_Upload_Debug_Info_Data);
        }

        private void CommandGetLibraryVersion()
        {
            Thread CommandGetLibraryVersionThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_library_version = true;
            CommandGetLibraryVersionThread.Start(Msg_Data.msg_Library_Version_Data);
        }

        private void CommandDemoMode()
        {
            Thread CommandDemoModeThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_demomode = true;
            // true is sent as 1 and false as 0.
            Msg_Data.msg_Demomode_Data.enable = System.Convert.ToByte(Msg_Data.DemoModeEnbale);
            CommandDemoModeThread.Start(Msg_Data.msg_Demomode_Data);
        }

        private void CommandReboot()
        {
            Thread CommandRebootThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_reboot = true;
            // Pauses the queue thread for 500 ms before the reboot request.
            Thread.Sleep(500);
            CommandRebootThread.Start(Msg_Data.msg_Reboot_Data);
        }


        /// <summary>
        /// DebugInfo 文件存储
        /// </summary>
        /// <param name="data"></param>
        private void UploadDebugInfoSaveFile(byte[] data)
        {
            // Appends one chunk to DebugInfo.gz. Any failure, such as a missing DebugInfo folder,
            // is swallowed, so the chunk is lost while the upload goes on.
            try
            {
                FileStream fs = new FileStream(DebugInfoFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                if (File.Exists(DebugInfoFilePath))
                {
                    fs.Position = fs.Length;
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                }
            }
            catch
            {
            }
        }
        private void UploadDebugInfoDeleteFile()
        {
            try
            {
                // Truncate empties an existing file. When the file does not exist, the open throws
                // and is ignored, and the first saved chunk then creates the file through
                // OpenOrCreate.
                FileStream fs = new FileStream(DebugInfoFilePath, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
                fs.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// LogFile 文件存储
        /// </summary>
        /// <param name="data"></param>
        private void UploadLogFileSaveFile(byte[] data)
        {
            try
            {
                // Same append as UploadDebugInfoSaveFile, to LogFile.txt.
                FileStream fs = new FileStream(LogFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                if (File.Exists(LogFilePath))
                {
                    fs.Position = fs.Length;
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                }
            }
            catch
            {
            }
        }
        private void UploadLogFileDeleteFile()
        {
            try
            {
                // Same truncation as UploadDebugInfoDeleteFile, for the log file.
                FileStream fs = new FileStream(LogFilePath, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
                fs.Close();
            }
            catch
            {
            }
        }

        private byte[] FeatureFileReadFile()
        {
            // Opens read-only and reads the whole file; exceptions propagate to
            // CommandFeatureEnroll.
            using (var stream = new FileStream(FeatureFilePath, FileMode.Open, FileAccess.Read))
            {
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }
        private void FeatureFileSaveFile(byte[] data)
        {
            try
            {
                // Appends to feature.dat; errors are swallowed as in the other save helpers.
                FileStream fs = new FileStream(FeatureFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                if (File.Exists(FeatureFilePath))
                {
                    fs.Position = fs.Length;
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                }
            }
            catch
            {
            }
        }
        private void FeatureFileDeleteFile()
        {
            try
            {
                // Empties feature.dat before an export, ignoring a missing file.
                FileStream fs = new FileStream(FeatureFilePath, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
                fs.Close();
            }
            catch
            {
            }
        }
        #endregion

        #region ==> FaceLock Command Manger <==
        /// <summary>
        /// App与FaceLock模块板页面生命周期监控
        /// </summary>
        private void FaceLockWatchDog()
        {
            // proactiveDisconnect counts ticks since status was last confirmed, packetWaitTimer
            // counts ticks since the OTA transfer completed, and CommandTimer counts ticks a
            // command has waited for its reply.
            int proactiveDisconnect = 0;
            int packetWaitTimer = 0;
            int CommandTimer = 0;
            while (true)
            {
                // The watchdog runs once per second while m_idTestL2K is set, as the command queue
                // does, so its timeouts can release a command that gets no reply.
                if (m_idTestL2K)
                {
                    // While status replies keep the flag set, the disconnect counter is zeroed on
                    // every tick.
                    if (FaceLockCheckStatusFlag)
                    {
                        proactiveDisconnect = 0;
                        if (ota_status == e_OTA_STATUS.OTA升级包传输完成)
                        {
                            // After the last OTA packet, the module has ten ticks to send
                            // NID_OTA_DONE. On the eleventh tick the transfer is reported as
                            // failed and ended.
                            packetWaitTimer++;
                            MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_21") + packetWaitTimer.ToString());
                            if (packetWaitTimer > 10)
                            {
                                MessageShow(LangHelper.GetResource("ToolViewModels_Main_MG_Test_108"), 0);
                                OTAEnd();
                                packetWaitTimer = 0;
                            }
                        }
                        else
                        {
                            packetWaitTimer = 0;
                        }
                    }
                    // Escalation by the disconnect counter. At values 3, 4 and 5 the queue is
                    // cleared and all state is reset. From 6 on, the counter is pinned to 5 and
                    // incremented again, so every later tick lands here; while disconnected, it
                    // waits a second and fetches board info if the connection has returned.
                    if (proactiveDisconnect > 5)
                    {
                        proactiveDisconnect = 5;
                        if (!board_connect_status)
                        {
                            CommandGetStatus();
                            Thread.Sleep(1000);
                            if (board_connect_status) GetBoardInfo();
                        }
                    }
                    else if (proactiveDisconnect > 2)
                    {
                        CommandQueue.Clear();
                        FaceLockParametersInit();
                        FaceLockParametersFunctionDefault();
                    }
                    // Chunked transfers are exempt: while an OTA packet, debug, log or image chunk
                    // is pending, the timer stays at zero.
                    if (!board_work_status && !Msg_Data.msg_ota_packet && !Msg_Data.msg_upload_debug_info && !Msg_Data.msg_upload_log_file && !Msg_Data.msg_upload_image)
                    {
                        CommandTimer++;
                    }
                    else
                    {
                        CommandTimer = 0;
                    }
                    // On timeout it shows an error, which clears the queue and ends a factory
                    // test. It then releases the queue, clears it again and queues a reboot.
                    if (CommandTimer > CommandTimeOutValue)
                    {
                        MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_23"), 0);
                        CommandTimer = 0;
                        board_work_status = true;
                        CommandQueue.Clear();
                        Reboot();
                    }
                    proactiveDisconnect++;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 命令队列处理
        /// </summary>
        private void CommandQueueProcess()
        {
            // Dispatch loop. Every 10 ms while enabled, it takes one id, but only when
            // board_work_status shows the previous command was answered; each id runs its Command
            // method on this thread.
            while (true)
            {
                if (m_idTestL2K)
                {
                    if (CommandQueue.Count != 0)
                    {
                        if (board_work_status)
                        {
                            e_CommandID enCommandID = CommandQueue.Dequeue();
                            // While disconnected, only a status request is acted on, and
                            // everything else queued is discarded.
                            if (!board_connect_status)
                            {
                                if (e_CommandID.FLK_GETSTATUS == enCommandID)
                                {
                                    CommandGetStatus();
                                }
                                CommandQueue.Clear();
                            }
                            else
                            {
                                switch (enCommandID)
                                {
                                    case e_CommandID.FLK_RESET:
                                        CommandReset();
                                        break;
                                    case e_CommandID.FLK_GETSTATUS:
                                        CommandGetStatus();
                                        break;
                                    case e_CommandID.FLK_VERIFY:
                                        CommandVerify();
                                        break;
                                    case e_CommandID.FLK_ENROLL:
                                        CommandEnroll();
                                        break;
                                    case e_CommandID.FLK_GET_SAVE_IMAGE:
                                        CommandGetSavedImage();
                                        break;
                                    case e_CommandID.FLK_SNAPIMAGE:
                                        CommandSnapImage();
                                        break;
                                    case e_CommandID.FLK_GETSAVEDIMAGE:
                                        CommandGetImage();
                                        break;
                                    case e_CommandID.FLK_UPLOADIMAGE:
                                        CommandUploadImage();
                                        break;
                                    case e_CommandID.FLK_ENROLL_SINGLE:
                                        CommandEnrollSingle();
                                        break;
                                    case e_CommandID.FLK_DELUSER:
                                        CommandDeluser();
                                        break;
                                    case e_CommandID.FLK_DELALL:
                                        CommandDelAll();
                                        break;
                                    case e_CommandID.FLK_GETUSERINFO:
                                        CommandGetUserInfo();
                                        break;
                                    case e_CommandID.FLK_FACERESET:
                                        CommandFaceReset();
                                        break;
                                    case e_CommandID.FLK_GET_ALL_USERID:
                                        CommandGetAllUserId();
                                        break;
                                    case e_CommandID.FLK_ENROLL_ITG:
                                        CommandEnrollItg();
                                        break;
                                    case e_CommandID.FLK_GET_VERSION:
                                        CommandGetVersion();
                                        break;
                                    case e_CommandID.FLK_SET_SN_NUMBER:
                                        CommandSetSnNumber();
                                        break;
                                    case e_CommandID.FLK_GET_SN_NUMBER:
                                        CommandGetSnNumber();
                                        break;
                                    case e_CommandID.FLK_START_OTA:
                                        CommandStartOTA();
                                        break;
                                    case e_CommandID.FLK_STOP_OTA:
                                        CommandStopOTA();
                                        break;
                                    case e_CommandID.FLK_GET_OTA_STATUS:
                                        CommandGetOTAStatus();
                                        break;
                                    case e_CommandID.FLK_OTA_HEADER:
                                        CommandOTAHeader();
                                        break;
                                    case e_CommandID.FLK_OTA_PACKET:
                                        CommandOTAPacket();
                                        break;
                                    case e_CommandID.FLK_INIT_ENCRYPTION:
                                        CommandInitEncryption();
                                        break;
                                    case e_CommandID.FLK_CONFIG_BAUDRATE:
                                        CommandConfigBaudrate();
                                        break;
                                    case e_CommandID.FLK_SET_RELEASE_ENC_KEY:
                                        CommandSetReleaseEncKey();
                                        break;
                                    case e_CommandID.FLK_SET_DEBUG_ENC_KEY:
                                        CommandSetDebugEncKey();
                                        break;
                                    case e_CommandID.FLK_GET_LOGFILE:
                                        CommandGetLogFile();
                                        break;
                                    case e_CommandID.FLK_UPLOAD_LOGFILE:
                                        CommandUploadLogFile();
                                        break;
                                    case e_CommandID.XRS_FEATURE_ENROLL:
                                        CommandFeatureEnroll();
                                        break;
                                    case e_CommandID.XRS_FEATURE_OUT:
                                        CommandFeatureOut();
                                        break;
                                    case e_CommandID.FLK_FACTORY_TEST:
                                        CommandFactoryTest();
                                        break;
                                    case e_CommandID.FLK_SET_THRESHOLD_LEVEL:
                                        CommandSetThresholdLevel();
                                        break;
                                    case e_CommandID.FLK_POWERDOWN:
                                        CommandPowerDown();
                                        break;
                                    case e_CommandID.FLK_NONE:
                                        CommandNone();
                                        break;
                                    case e_CommandID.FLK_DEBUG_MODE:
                                        CommandDebugMode();
                                        break;
                                    case e_CommandID.FLK_GET_DEBUG_INFO:
                                        CommandGetDebugInfo();
                                        break;
                                    case e_CommandID.FLK_UPLOAD_DEBUG_INFO:
                                        CommandUploadDebugInfo();
                                        break;
                                    case e_CommandID.FLK_GETLIBRARY_VERSION:
                                        CommandGetLibraryVersion();
                                        break;
                                    case e_CommandID.FLK_DEMOMODE:
                                        CommandDemoMode();
                                        break;
                                    case e_CommandID.FLK_REBOOT:
                                        CommandReboot();
                                        break;
                                    case e_CommandID.XRS_EXTRACT_FINGERPRINT:
                                        CommandGetSavedC2V();//将Flash里的val上传
                                        break;
                                    case e_CommandID.XRS_RECV_FILE_HEADER:
                                        CommandGetC2VFileHeader();//val压缩后的长度
                                        break;
                                    case e_CommandID.XRS_RECV_FILE_PACKET:
                                        CommandUploadC2V();//上传val
                                        break;
                                    case e_CommandID.FLK_C2V:
                                        // C2VFileRed is async void. It runs on this thread until
                                        // its first await, including up to two seconds of waiting
                                        // for the file, then returns, and its remainder continues
                                        // on the thread pool.
                                        C2VFileRed();
                                        break;
                                    default: break;
                                }
                            }
                        }
                    }
                    Thread.Sleep(10);
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs on the dispatcher thread every half second.
            if (ota_enbale)
            {
                ota_time = DateTime.Now.Subtract(ota_start_time);
            }
        }

        /// <summary>
        /// 命令->获取板子信息
        /// </summary>
        public void GetBoardInfo()
        {
            Logger.Info("GetBoardInfo()  e_NID.NID_READY");
            // The user list is the board information fetched when a connection is made.
            CommandQueue.Enqueue(e_CommandID.FLK_GET_ALL_USERID);
        }

        /// <summary>
        /// 命令->请求接收图片（验证时）
        /// </summary>
        public void GetSaveImage()
        {
            Image_length = 0;
        }

        /// <summary>
        /// 命令->注册
        /// </summary>
        public void Enroll()
        {
            // Enrolls, then refreshes the user list; the refresh is dispatched only after the
            // enroll reply.
            CommandQueue.Enqueue(e_CommandID.FLK_ENROLL_SINGLE);
            CommandQueue.Enqueue(e_CommandID.FLK_GET_ALL_USERID);
        }

        /// <summary>
        /// 命令->认证
        /// </summary>
        public void Verify()
        {
            // In a factory test the VERIFY reply decides whether the test ends or continues.
            CommandQueue.Enqueue(e_CommandID.FLK_VERIFY);
        }

        /// <summary>
        /// 命令->删除单个用户
        /// </summary>
        /// <param name="user_id"></param>
        public void DeleteUser(int user_id)
        {
            // The id is read when FLK_DELUSER is dispatched, not now, so two calls before dispatch
            // both delete the later id.
            Msg_Data.DeleteUserId = user_id;
            CommandQueue.Enqueue(e_CommandID.FLK_DELUSER);
        }

        /// <summary>
        /// 命令->删除全部用户
        /// </summary>
        public void DeleteAll()
        {
            // Deletes everyone, then refreshes the user list.
            CommandQueue.Enqueue(e_CommandID.FLK_DELALL);
            CommandQueue.Enqueue(e_CommandID.FLK_GET_ALL_USERID);
        }

        /// <summary>
        /// 命令->抓图
        /// </summary>
        public void SnapImage()
        {
            CommandQueue.Enqueue(e_CommandID.FLK_SNAPIMAGE);
        }

        /// <summary>
        /// 命令->请求接收图片（抓图时）
        /// </summary>
        public void GetSavedImage()
        {
            // The upload step relies on the Image_length set by the first reply, which is why the
            // two are queued in this order.
            CommandQueue.Enqueue(e_CommandID.FLK_GETSAVEDIMAGE);
            CommandQueue.Enqueue(e_CommandID.FLK_UPLOADIMAGE);
        }

        /// <summary>
        /// 命令->工厂测试（Enroll）| Enroll->Verify->DeleteAll->获取工厂测试结果
        /// </summary>
        public void FactoryTestStart(bool NOEnroll)
        {
            // Starts a full factory test. The FLK_FACTORY_TEST reply leads to C2V extraction, the
            // file round trip and authorization, then Enroll (or DeleteAll with NOEnroll), Verify
            // and DeleteAll, whose reply calls FactoryTestStop. Loops are enabled and the board is
            // assumed connected, so the first command is dispatched.
            CommandQueue.Clear();
            board_work_status = true;
            is_factory_test = true;
            is_Verify_test = false;
            // Both pass flags start true. The end or failure of each flow clears them, and
            // FactoryTestStop records a result only once both are false.
            is_factory_test_Enroll_pass = true;
            is_factory_test_other_pass = true;
            factory_test_Enroll = false;
            factory_test_Verify = false;
            factory_test_DeleteAll = false;
            factory_test_encrypt = false;
            factory_test_camera = false;
            factory_test_exposure = false;
            factory_test_calibrate = false;
            factory_test_sn_number = false;
            factory_test_readable = false;
            factory_test_time_out = false;
            factory_test_version = false;
            factory_test_board_connet = false;
            factory_test_result = false;
            m_idTestL2K = true;
            board_connect_status = true;
            isNOEnroll = NOEnroll;
            factory_test_status = e_FACTORY_TEST_STATUS.测试中;
            CommandQueue.Enqueue(e_CommandID.FLK_FACTORY_TEST);
        }

        public void FactoryTestStartVerify(bool NOEnroll)
        {
            // Same setup with is_Verify_test set: the FLK_FACTORY_TEST reply goes straight to
            // Verify, and the VERIFY reply ends the test.
            CommandQueue.Clear();
            board_work_status = true;
            is_factory_test = true;
            is_Verify_test = true;
            is_factory_test_Enroll_pass = true;
            is_factory_test_other_pass = true;
            factory_test_Enroll = false;
            factory_test_Verify = false;
            factory_test_DeleteAll = false;
            factory_test_encrypt = false;
            factory_test_camera = false;
            factory_test_exposure = false;
            factory_test_calibrate = false;
            factory_test_sn_number = false;
            factory_test_readable = false;
            factory_test_time_out = false;
            factory_test_version = false;
            factory_test_board_connet = false;
            factory_test_result = false;
            m_idTestL2K = true;
            board_connect_status = true;
            isNOEnroll = NOEnroll;
            factory_test_status = e_FACTORY_TEST_STATUS.测试中;
            CommandQueue.Enqueue(e_CommandID.FLK_FACTORY_TEST);
        }

        /// <summary>
        /// 命令->停止工厂测试
        /// </summary>
        public void FactoryTestStop()
        {
            try
            {
                // Records a result only when both pass flags have been cleared, which the end of
                // each flow and each failure do; otherwise only FactoryTestEnd is raised.
                if (!is_factory_test_Enroll_pass && !is_factory_test_other_pass)
                {
                    factory_test_board_connet = board_connect_status;
                    factory_test_version = true;//版本号检测暂时，默认为PASS
                    factory_test_sn_number = true;//SN码检测暂时，默认为PASS
                    factory_test_time_out = true;//是否产生通信超时错误
                    // Version, serial and timeout are forced true above, so the result is the AND
                    // of the module's own checks, the connection and the enroll, verify and delete
                    // steps.
                    factory_test_result = factory_test_encrypt && factory_test_calibrate && factory_test_sn_number &&
                                          factory_test_camera && factory_test_version && factory_test_time_out && factory_test_exposure && factory_test_readable
                                          && factory_test_board_connet && factory_test_Enroll &&
                                          factory_test_DeleteAll && factory_test_Verify;
                    if (factory_test_result)
                    {
                        factory_test_success_number++;
                    }
                    else
                    {
                        factory_test_failures_number++;
                    }
                    factory_test_status = e_FACTORY_TEST_STATUS.测试结束;
                    // The serial for the next board is the current one plus one, as an unsigned
                    // 64-bit number: "1000" becomes "1001". Text that is not a number throws and
                    // is swallowed after the counters have already been updated.
                    Msg_Data.set_serial = (Convert.ToUInt64(Msg_Data.set_serial) + 1).ToString();
                }
            }
            catch
            {
            }
            finally
            {
                {
                    try
                    {
                        // FactoryTestEnd is raised from finally, so it fires on every call,
                        // recorded or not, and a handler's exception is swallowed.
                        if (FactoryTestEnd != null)
                        {
                            FactoryTestEnd();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void FactoryBatchTestStart()
        {
            // In batch mode each NID_READY starts a new test, and the counters are kept between
            // boards.
            factory_batch_test = true;
        }

        public void FactoryBatchTestEnd()
        {
            factory_batch_test = false;
        }

        public void QATestStart()
        {
            // Queues one QA round: five configurable steps, then an FLK_NONE marker that
            // CommandNone uses to end or repeat the round.
            if (!board_connect_status)
            {
                GetBoardInfo();
                // Gives the connection 200 ms to appear.
                Thread.Sleep(200);
            }
            if (board_connect_status)
            {
                // Maps each step setting to a command: 0 none, 1 single enroll, 2 verify, 3 delete
                // all, 4 reboot. For example, settings 1, 2, 3, 4, 0 queue single enroll, verify,
                // delete all, reboot and two FLK_NONE entries; an index above 4 throws.
                e_CommandID[] qa_test_step = { e_CommandID.FLK_NONE, e_CommandID.FLK_ENROLL_SINGLE, e_CommandID.FLK_VERIFY, e_CommandID.FLK_DELALL, e_CommandID.FLK_REBOOT };
                CommandQueue.Enqueue(qa_test_step[(int)qa_test_step_1]);
                CommandQueue.Enqueue(qa_test_step[(int)qa_test_step_2]);
                CommandQueue.Enqueue(qa_test_step[(int)qa_test_step_3]);
                CommandQueue.Enqueue(qa_test_step[(int)qa_test_step_4]);
                CommandQueue.Enqueue(qa_test_step[(int)qa_test_step_5]);
                CommandQueue.Enqueue(e_CommandID.FLK_NONE);
                qa_test_enbale = true;
            }
        }

        public void QATestEnd()
        {
            // Dropping the queue and clearing the flag also stops a pending repeat in CommandNone.
            CommandQueue.Clear();
            qa_test_enbale = false;
        }

        /// <summary>
        /// 命令->开始OTA
        /// </summary>
        public void OTAStart()
        {
            // Loads the OTA image and queues start, status query, header and first packet; later
            // packets chain from CommandOTAPacket. Loops are enabled and the board is assumed
            // connected, so these are dispatched.
            m_idTestL2K = true;
            board_connect_status = true;
            OTA_File_length = 0;
            OTA_File_buffer.Clear();
            OTA_File_MD5 = null;
            // Without a file name, a message is shown and nothing is queued.
            if (ota_file_name==null)
            {
                MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_24"));
                return;
            }
            if (board_connect_status)
            {
                if (File.Exists(ota_file_name))
                {
                    ota_enbale = true;
                    ota_start_time = DateTime.Now;
                    ota_status = e_OTA_STATUS.OTA升级中;
                    FileStream fs;
                    fs = new FileStream(ota_file_name, FileMode.Open, FileAccess.Read);
                    byte[] ota_data = new byte[fs.Length];
                    fs.Read(ota_data, 0, ota_data.Length);
                    OTA_File_length = ota_data.Length;
                    OTA_File_buffer.AddRange(ota_data);
                    MD5 md5 = new MD5CryptoServiceProvider();
                    md5.Initialize();
                    // Each hash byte becomes two lowercase hex digits, for example 0x0A becomes
                    // "0a".
                    foreach (byte b in md5.ComputeHash(ota_data))
                        OTA_File_MD5 = OTA_File_MD5 + b.ToString("x2");
                    md5.Clear();
                    fs.Close();
                    // Any pending commands are dropped before the OTA sequence is queued.
                    CommandQueue.Clear();
                    CommandQueue.Enqueue(e_CommandID.FLK_START_OTA);
                    CommandQueue.Enqueue(e_CommandID.FLK_GET_OTA_STATUS);
                    CommandQueue.Enqueue(e_CommandID.FLK_OTA_HEADER);
                    CommandQueue.Enqueue(e_CommandID.FLK_OTA_PACKET);
                    otaPacketsStartTime = DateTime.Now;
                }
                else
                {
                    MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_25"),0);
                }
            }
        }

        /// <summary>
        /// 命令->停止OTA
        /// </summary>
        public void OTAEnd()
        {
            // Empties the OTA buffer so no more packets are built, and queues stop and reboot. It
            // then sleeps two seconds on the calling thread before clearing ota_enbale.
            OTA_File_length = 0;
            OTA_File_buffer.Clear();
            OTA_File_MD5 = null;
            ota_status = e_OTA_STATUS.OTA未开始;
            CommandQueue.Enqueue(e_CommandID.FLK_STOP_OTA);
            CommandQueue.Enqueue(e_CommandID.FLK_REBOOT);
            Thread.Sleep(2000);
            ota_enbale = false;
        }

        /// <summary>
        /// 命令->进入Debug模式
        /// </summary>
        public void DebugMode(bool enable)
        {
            Msg_Data.FaceLockDebugMode = enable;
            CommandQueue.Enqueue(e_CommandID.FLK_DEBUG_MODE);
        }

        /// <summary>
        /// 命令->上传DebugInfo
        /// </summary>
        public void UploadDebugInfo()
        {
            // Resets the counters and the output file, drops pending commands and queues the size
            // request and the first chunk; later chunks chain from the replies.
            Debug_Info_Length = 0;
            Debug_Info_Uploaded_Length = 0;
            UploadDebugInfoDeleteFile();
            get_debug_info_enbale = true;
            CommandQueue.Clear();
            CommandQueue.Enqueue(e_CommandID.FLK_GET_DEBUG_INFO);
            CommandQueue.Enqueue(e_CommandID.FLK_UPLOAD_DEBUG_INFO);
        }

        /// <summary>
        /// 命令->停止上传DebugInfo
        /// </summary>
        public void UploadDebugInfoStop()
        {
            // Abandons the upload: counters and file are reset, and the queue is replaced by a
            // single reboot.
            Debug_Info_Length = 0;
            Debug_Info_Uploaded_Length = 0;
            UploadDebugInfoDeleteFile();
            CommandQueue.Clear();
            CommandQueue.Enqueue(e_CommandID.FLK_REBOOT);
            get_debug_info_enbale = false;
        }

        /// <summary>
        /// 命令->上传LogFile
        /// </summary>
        public void UploaLogFile()
        {
            // Same as UploadDebugInfo but without clearing the queue, so the requests run after
            // whatever is already pending.
            Log_File_Length = 0;
            Log_File_Uploaded_Length = 0;
            UploadLogFileDeleteFile();
            CommandQueue.Enqueue(e_CommandID.FLK_GET_LOGFILE);
            CommandQueue.Enqueue(e_CommandID.FLK_UPLOAD_LOGFILE);
        }

        /// <summary>
        /// 命令->获取软件库版本
        /// </summary>
        public void GetLibraryVersion()
        {
            CommandQueue.Enqueue(e_CommandID.FLK_GETLIBRARY_VERSION);
        }

        /// <summary>
        /// 命令->设置认证阈值
        /// </summary>
        /// <param name="level"></param>
        public void SetThresholdLevel(int level)
        {
            // The int is cast to a byte, keeping only the low 8 bits, so 300 becomes 44.
            Msg_Data.VerifyThresholdLevel = (byte)level;
            Msg_Data.VerifyLivenesssThresholdLevel = (byte)level;
            CommandQueue.Enqueue(e_CommandID.FLK_SET_THRESHOLD_LEVEL);
        }

        /// <summary>
        /// 命令->重启设备
        /// </summary>
        public void Reboot()
        {
            CommandQueue.Enqueue(e_CommandID.FLK_REBOOT);
        }

        /// <summary>
        /// 命令->特征数据加载到内存
        /// </summary>
        public void FeatureEnroll()
        {
            // Enrolls from feature.dat, then refreshes the user list.
            CommandQueue.Enqueue(e_CommandID.XRS_FEATURE_ENROLL);
            CommandQueue.Enqueue(e_CommandID.FLK_GET_ALL_USERID);
        }

        /// <summary>
        /// 命令->特征数据导出
        /// </summary>
        public void FeatureOut()
        {
            // The output file is emptied first because each reply is appended to it.
            Feature_File_Length = 0;
            Feature_File_Uploaded_Length = 0;
            FeatureFileDeleteFile();
            CommandQueue.Enqueue(e_CommandID.XRS_FEATURE_OUT);
        }

        #endregion

        #region ==> C2V加密算法 <==
        /// <summary>
        /// 命令->C2V数据处理
        /// </summary>
        /// <param name="C2VData"></param>
        public void CommandC2V(byte[] C2VData)
        {
            // Collects C2V packets until C2V_length is reached, then submits the whole file
            // through C2VFileFromHttp. It tries up to five times, with a one-second pause after
            // each failure. It runs inside the reply handler, so retries hold that thread, and the
            // queue is released only afterwards.
            C2V_buffer.AddRange(C2VData);
            if (C2V_buffer.Count < C2V_length)
            {
                CommandUploadC2V();
                return;
            }
            byte[] C2V_data = new byte[C2V_buffer.Count];
            C2V_buffer.CopyTo(0, C2V_data, 0, C2V_buffer.Count);

            // An empty file is reported as a message, and no request is made.
            if (C2V_buffer.Count <= 0)
                MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_26"), 1);
            else
            {
                int ok = -1;
                for (int cnt = 0; cnt < 5; cnt++)
                {
                    if (ok != 0)
                    {
                        ok = C2VFileFromHttp(C2V_data);
                        if (ok == 0)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                        MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_27"), 1);
                    }
                }
            }
            board_work_status = true;
        }
        /// <summary>
        /// 授权算法
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        private int C2VFileFromHttp(byte[] buff,string strpath="")
        {
            // Writes the C2V bytes to Python\fingerprint.c2v, or to strpath, replacing any earlier
            // file. It then asks httpGetAuthfile for the authorization file, passing a certificate
            // path and the bytes as text. A non-empty out text queues FLK_C2V and returns 0;
            // otherwise the returned string is shown and -1 is returned, and exceptions are logged
            // and also give -1.
            int iRetValue = -1;
            try
            {
                string strDllPath = "Python\\" + "fingerprint.c2v";
                if (!string.IsNullOrEmpty(strpath))
                {
                    strDllPath = strpath;
                }
                if (File.Exists(strDllPath))
                {
                    File.Delete(strDllPath);
                    Thread.Sleep(10);
                }
                if (null != buff)//文件不为空
                {
                    using (FileStream fileStream = new FileStream(strDllPath, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.Write(buff, 0, buff.Length);
                        fileStream.Close();
                    }
                }
                string strSN = "Python\\" + "CBG_RV1109_Lock_Face_IR_Reco---36500-Formal-one-stage.cert";
                string strfTEMP = CommomMathFuncion.byteToStr(buff);
                string strAC2VText = "";
                string strAuth = httpGetAuthfile.Instance.GetAuthFile(strSN, strfTEMP, out strAC2VText);
                if (!string.IsNullOrEmpty(strAC2VText))
                {
                    CommandQueue.Enqueue(e_CommandID.FLK_C2V);
                    iRetValue = 0;
                }
                else
                {
                    MessageShow(strAuth);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "C2VFileFromHttp");
            }
            return iRetValue;
        }
        /// <summary>
        /// Sends the authorization file to the module: the header through CommandSendC2VAUTH, then
        /// the file in sendCount chunks, each awaited so one finishes before the next, then the
        /// final CommandC2VAUTH. It waits up to 200 x 10 ms = 2 s for the file to appear and makes
        /// up to four attempts, pausing a second between failures.
        /// </summary>
        private async void C2VFileRed(string path="")
        {
            bool bUType = false;
            string strDllPath = ".\\Python\\authFile.v2c";
            if (!string.IsNullOrEmpty(path))
            {
                strDllPath = path;
            }
            bool bUDFile = File.Exists(strDllPath);
            if (!bUDFile)
            {
                for (int i = 0; i < 200; i++)
                {
                    Thread.Sleep(10);
                    if (File.Exists(strDllPath))
                    {
                        bUDFile = true;
                        break;
                    }
                }
            }
            if (bUDFile)
            {
                for (int n = 0; n < 4; n++)
                {
                    if (bUType)
                        break;
                    try
                    {
                        using (FileStream fileStream = new FileStream(strDllPath, FileMode.Open, FileAccess.Read))
                        {
                            C2VAUTH_buffer.Clear();
                            C2VAUTH_length = 0;
                            C2VAUTH_File_MD5 = null;
                            C2VAUTH_File_Name = "authFile.v2c";
                            C2VAUTH_length = (int)fileStream.Length;
                            byte[] C2V_buff = new byte[fileStream.Length];
                            fileStream.Read(C2V_buff, 0, C2V_buff.Length);
                            // The file bytes are also placed in the OTA length and buffer fields.
                            OTA_File_length = C2V_buff.Length;
                            OTA_File_buffer.AddRange(C2V_buff);


                            MD5CryptoServiceProvider md5Buffer = new MD5CryptoServiceProvider();
                            md5Buffer.Initialize();
                            foreach (byte b in md5Buffer.ComputeHash(C2V_buff))
                                C2VAUTH_File_MD5 = C2VAUTH_File_MD5 + b.ToString("x2");
                            md5Buffer.Clear();

                            // Rewinds after the MD5 read so chunking starts at byte 0.
                            fileStream.Seek(0, SeekOrigin.Begin);
                            CommandSendC2VAUTH();
                            Thread.Sleep(5);
                            byte[] C2V_buffer = new byte[sendCount];
                            // Packet ids start at 0 here. A 900-byte file goes out as id 0 with
                            // 400 bytes, id 1 with 400 and id 2 with 100.
                            for (int offset = 0, id = 0; offset < fileStream.Length; id++)
                            {
                                int readCount = fileStream.Read(C2V_buffer, 0, sendCount);
                                offset += readCount;
                                if (readCount <= 0)
                                {
                                    break;
                                }
                                else
                                {
                                    byte[] DataBuffer = new byte[readCount];
                                    Array.Copy(C2V_buffer, DataBuffer, readCount);
                                    Msg_Data.msg_Save_AUTH_Data.pid = math.intToBytes((Int16)id);
                                    Msg_Data.msg_Save_AUTH_Data.psize = math.intToBytes((Int16)readCount);
                                    // Each chunk is copied into a fresh sendCount-sized array,
                                    // with psize giving its real length.
                                    Msg_Data.msg_Save_AUTH_Data.C2Vdata = new byte[sendCount];
                                    Array.Copy(DataBuffer, Msg_Data.msg_Save_AUTH_Data.C2Vdata, readCount);
                                    // Awaiting Task.Run keeps the chunks in order; after the first
                                    // await the method no longer runs on the queue thread.
                                    await Task.Run(() =>
                                    {
                                        return ThreadCMDEx(Msg_Data.msg_Save_AUTH_Data);
                                    });
                                }
                            }
                            CommandC2VAUTH();
                            bUType = true;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "L4K授权");
                    }
                    if (bUType)
                        break;
                    else
                    {
                        Logger.Info("L4K授权失败");
                        Thread.Sleep(1000);
                        GC.Collect();
                    }
                }
            }
            else
            {
                // A file that never appeared is reported as an error, which clears the queue.
                MessageShow(LangHelper.GetResource("BelnoLix_FaceLock_24"), 0);
            }

        }
        public void SetC2V()
        {
            // Starts the C2V step of the factory flow.
            CommandQueue.Enqueue(e_CommandID.XRS_EXTRACT_FINGERPRINT);
        }
        private void CommandGetSavedC2V()
        {
            Thread CommandGetSavedThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_save_C2V = true;
            CommandGetSavedThread.Start(Msg_Data.msg_Get_Save_C2V_Data);
        }


        /// <summary>
        /// 获取Header信息
        /// </summary>
        private void CommandGetC2VFileHeader()
        {
            // Resets the receive state and asks for the file named in a zero-padded 64-byte field.
            Thread CommandThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_C2VFILEHeader_C2V = true;
            C2V_buffer.Clear();
            C2V_length = 0;
            C2V_File_Name = "fingerprint.c2v";
            byte[] FileName= CommomMathFuncion.strToBytes(C2V_File_Name);
            Msg_Data.msg_Get_Save_C2VFILEHeader_Data.C2V_FileName =new byte[64];
            Array.Copy(FileName, Msg_Data.msg_Get_Save_C2VFILEHeader_Data.C2V_FileName, FileName.Length);
            CommandThread.Start(Msg_Data.msg_Get_Save_C2VFILEHeader_Data);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        private void CommandUploadC2V()
        {
            // Requests the next C2V chunk: the offset is the bytes held, and the size is sendCount
            // capped at the remainder. For a 900-byte file the requests are offset 0 size 400,
            // offset 400 size 400, then offset 800 size 100.
            UInt32 upload_C2V_offset = 0x00000000;
            UInt32 upload_C2V_size = (UInt32)sendCount;
            Thread CommandUploadC2VThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_get_C2VFILE_C2V= true;
            upload_C2V_offset = (UInt32)C2V_buffer.Count;
            if ((upload_C2V_offset + upload_C2V_size) > C2V_length)
            {
                upload_C2V_size = (UInt32)C2V_length - (UInt32)C2V_buffer.Count;
            }
            Msg_Data.msg_Get_Save_C2VFILE_Data.uploa_offset = math.intToBytes((int)upload_C2V_offset);
            Msg_Data.msg_Get_Save_C2VFILE_Data.upload_size = math.intToBytes((int)upload_C2V_size);
            CommandUploadC2VThread.Start(Msg_Data.msg_Get_Save_C2VFILE_Data);
        }

        private void CommandSendC2VAUTH()
        {
            // Builds the authorization file header: name, length, packet count, packet size and
            // MD5 text.
            Thread CommandThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_AUTHHeader_C2V = true;
            byte[] FileName = CommomMathFuncion.strToBytes(C2VAUTH_File_Name);
            Msg_Data.msg_Save_AUTHHeader_Data.file_name = new byte[64];
            Array.Copy(FileName, Msg_Data.msg_Save_AUTHHeader_Data.file_name, FileName.Length);

            // The packet count below rounds up: (900 + 399) / 400 = 3 for a 900-byte file.
            Msg_Data.msg_Save_AUTHHeader_Data.C2V_length = math.intToBytes((int)C2VAUTH_length);
            //循环一次一部分
            Msg_Data.msg_Save_AUTHHeader_Data.num_pkt = math.intToBytes((C2VAUTH_length + sendCount - 1) / sendCount);
            Msg_Data.msg_Save_AUTHHeader_Data.pkt_size = math.intToBytes((Int16)sendCount);
            Msg_Data.msg_Save_AUTHHeader_Data.md5_sum = System.Text.Encoding.UTF8.GetBytes(C2VAUTH_File_MD5);
            CommandThread.Start(Msg_Data.msg_Save_AUTHHeader_Data);
        }

        private async void CommandSendDataC2V(byte[] data, int count, int offset,int id)
        {
            // Builds and sends one authorization-file chunk, the same way the loop in C2VFileRed
            // does.
            byte[] DataBuffer = new byte[count];
            Array.Copy(data, DataBuffer, count);
            Msg_Data.msg_Save_AUTH_Data.pid = math.intToBytes((Int16)id);
            Msg_Data.msg_Save_AUTH_Data.psize = math.intToBytes((Int16)count);
            Msg_Data.msg_Save_AUTH_Data.C2Vdata = new byte[sendCount];
            Array.Copy(DataBuffer, Msg_Data.msg_Save_AUTH_Data.C2Vdata, count);    
            await Task.Run(() => 
            {
                return ThreadCMDEx(Msg_Data.msg_Save_AUTH_Data);
            });
        }
        /// <summary>
        /// Gives ThreadCMD an int result so it fits Task.Run's function overload; the result is
        /// always 0.
        /// </summary>
        private int ThreadCMDEx(object data)
        {
            ThreadCMD(data);
            return 0;
        }
        private void CommandC2VAUTH()
        {
            // Final authorization command; its XRS_ALGO_SOFT_AUTH reply moves the factory flow on.
            Thread CommandThread = new Thread(new ParameterizedThreadStart(ThreadCMD));
            Msg_Data.msg_C2V_AUTH = true;
            CommandThread.Start(Msg_Data.msg_send_C2V_AUTH);
        }
        #endregion

        /// <summary>
        /// Raised by FactoryTestStop at the end of every call.
        /// </summary>
        public delegate void FactoryTestEndEventHandler();
        /// <summary>
        /// Receives every message built by MessageShow.
        /// </summary>
        public delegate void RegsiterMessageShowEventHandler(CmdResultInfo Message);
        /// <summary>
        /// Receives the bytes of a completed image transfer.
        /// </summary>
        public delegate void RegsiterPhotoShowEventHandler(byte[] image_buff);
        /// <summary>
        /// Receives the new host baud rate.
        /// </summary>
        public delegate void UartBaudrateSetEventHandler(int baudrate);
        /// <summary>
        /// Receives a frame and its length for the serial port.
        /// </summary>
        public delegate void UartSendDataEventHandler(byte[] send_data, int send_length);

        /// <summary>
        /// One byte: the baud-rate list index plus one.
        /// </summary>
        public struct rs_msg_config_baudrate_data
        {
            public byte baudrate_index;
        }

        /// <summary>
        /// For each command, a pending flag, the request payload and the last decoded reply. It
        /// also holds input values that public methods set before queuing: DeleteUserId,
        /// GetInfoUserId, set_serial, the threshold levels, FaceLockDebugMode and DemoModeEnbale.
        /// </summary>
        public struct rs_msg_data
        {
            public bool msg_reset;
            public rs_msg_reset_data msg_Reset_Data;
            public rs_msg_reply_reset_data msg_Reply_Reset_Data;
            public bool msg_getstatus;
            public rs_msg_getstatus_data msg_Getstatus_Data;
            public rs_msg_reply_getstatus_data msg_Reply_Getstatus_Data;
            public bool msg_verify;
            public rs_msg_verify_data msg_Verify_Data;
            public rs_msg_reply_verify_data msg_Reply_Verify_Data;
            public bool msg_enroll;
            public rs_msg_enroll_data msg_Enroll_Data;
            public rs_msg_reply_enroll_data msg_Reply_Enroll_Data;
            public bool msg_get_save_image;
            public rs_msg_get_save_image_data msg_Get_Save_Image_Data;
            public rs_msg_reply_get_save_image_data msg_Reply_Get_Save_Image_Data;
            public bool msg_get_save_C2V;
            public rs_msg_get_save_C2V_data msg_Get_Save_C2V_Data;
            public rs_msg_reply_get_save_C2V_data msg_Reply_Get_Save_C2V_Data;
            public bool msg_get_C2VFILEHeader_C2V;
            public rs_msg_get_save_C2VFILEHeader_data msg_Get_Save_C2VFILEHeader_Data;
            public rs_msg_reply_get_save_C2VFILEHeader_data msg_Reply_Get_Save_C2VFILEHeader_Data;
            public bool msg_get_C2VFILE_C2V;
            public rs_msg_get_save_C2VFILE_data msg_Get_Save_C2VFILE_Data;
            public rs_msg_reply_get_save_C2VFILE_data msg_Reply_Get_Save_C2VFILE_Data;
            public bool msg_AUTHHeader_C2V;
            public rs_msg_get_send_AUTHHeader_data msg_Save_AUTHHeader_Data;
            public rs_msg_reply_get_send_AUTHHeader_data msg_Reply_Save_AUTHHeader_Data;
            public bool msg_send_AUTH;
            public rs_msg_send_AUTH_data msg_Save_AUTH_Data;
            public rs_msg_reply_send_AUTH_data msg_Reply_Save_AUTH_Data;
            public bool msg_C2V_AUTH;
            public rs_msg_send_C2V_AUTH msg_send_C2V_AUTH;
            public rs_msg_reply_send_C2V_AUTH msg_reply_send_C2V_AUTH;
            public bool msg_snap_image;
            public rs_msg_snap_image_data msg_Snap_Image_Data;
            public rs_msg_reply_snap_image_data msg_Reply_Snap_Image_Data;
            public bool msg_get_image;
            public rs_msg_get_image_data msg_Get_Image_Data;
            public rs_msg_reply_get_image_data msg_Reply_Get_Image_Data;
            public bool msg_upload_image;
            public rs_msg_upload_image_data msg_Upload_Image_Data;
            public rs_msg_reply_upload_image_data msg_Reply_Upload_Image_Data;
            public bool msg_enroll_single;
            public rs_msg_enroll_single_data msg_Enroll_Single_Data;
            public rs_msg_reply_enroll_single_data msg_Reply_Enroll_Single_Data;
            public bool msg_deluser;
            /// <summary>
            /// Set by DeleteUser and read when FLK_DELUSER is dispatched.
            /// </summary>
            public int DeleteUserId;
            public rs_msg_deluser_data msg_Deluser_Data;
            public rs_msg_reply_deluser_data msg_Reply_Deluser_Data;
            public bool msg_del_all_user;
            public rs_msg_del_all_user_data msg_Del_All_User_Data;
            public rs_msg_reply_del_all_user_data msg_Reply_Del_All_User_Data;
            public bool msg_getuser_info;
            /// <summary>
            /// Read by CommandGetUserInfo when it builds its request.
            /// </summary>
            public int GetInfoUserId;
            public rs_msg_getuser_info_data msg_Getuser_Info_Data;
            public rs_msg_reply_getuser_info_data msg_Reply_Getuser_Info_Data;
            public bool msg_face_reset;
            public rs_msg_face_reset_data msg_Face_Reset_Data;
            public rs_msg_reply_face_reset_data msg_Reply_Face_Reset_Data;
            public bool msg_all_userid;
            public rs_msg_all_userid_data msg_All_Userid_Data;
            public rs_msg_reply_all_userid_data msg_Reply_All_Userid_Data;
            public bool msg_enroll_itg;
            public rs_msg_enroll_itg_data msg_Enroll_Itg_Data;
            public rs_msg_reply_enroll_itg_data msg_Reply_Enroll_Itg_Data;
            public bool msg_getversion;
            public string set_version;
            public rs_msg_getversion_data msg_Getversion_Data;
            public rs_msg_reply_version_data msg_Reply_Version_Data;
            public bool msg_set_sn_number;
            /// <summary>
            /// Serial to write to the module; FactoryTestStop increments it after each recorded
            /// test.
            /// </summary>
            public string set_serial;
            public rs_msg_set_sn_number_data msg_Set_Sn_Number_Data;
            public rs_msg_reply_set_sn_number_data msg_Reply_Set_Sn_Number_Data;
            public bool msg_get_sn_number;
            public rs_msg_get_sn_number_data msg_Get_Sn_Number_Data;
            public rs_msg_reply_get_sn_number_data msg_Reply_Get_Sn_Number_Data;
            public bool msg_start_ota;
            public rs_msg_start_ota_data msg_Start_Ota_Data;
            public rs_msg_reply_start_ota_data msg_Reply_Start_Ota_Data;
            public bool msg_stop_ota;
            public rs_msg_stop_ota_data msg_Stop_Ota_Data;
            public rs_msg_reply_stop_ota_data msg_Reply_Stop_Ota_Data;
            public bool msg_ota_status;
            public s_msg_get_ota_status_data msg_Get_Ota_Status_Data;
            public s_msg_reply_get_ota_status_data msg_Reply_Get_Ota_Status_Data;
            public bool msg_ota_header;
            public rs_msg_ota_header_data msg_Ota_Header_Data;
            public rs_msg_reply_ota_header_data msg_Reply_Ota_Header_Data;
            public bool msg_ota_packet;
            public rs_msg_ota_packet_data msg_Ota_Packet_Data;
            public rs_msg_reply_ota_packet_data msg_Reply_Ota_Packet_Data;
            public bool msg_init_encryption;
            public rs_msg_init_encryption_data msg_Init_Encryption_Data;
            public rs_msg_reply_init_encryption_data msg_Reply_Init_Encryption_Data;
            public bool msg_config_baudrate;
            public rs_msg_config_baudrate_data msg_Config_Baudrate_Data;
            public rs_msg_reply_config_baudrate_data msg_Reply_Config_Baudrate_Data;
            public bool msg_release_enc_key_number;
            public rs_msg_release_enc_key_number_data msg_Release_Enc_Key_Number_Data;
            public rs_msg_reply_release_enc_key_number_data msg_Reply_Release_Enc_Key_Number_Data;
            public bool msg_debug_enc_key_number;
            public rs_msg_debug_enc_key_number_data msg_Debug_Enc_Key_Number_Data;
            public rs_msg_reply_debug_enc_key_number_data msg_Reply_Debug_Enc_Key_Number_Data;
            public bool msg_get_log_file;
            public rs_msg_get_log_file_data msg_Get_Log_File_Data;
            public rs_msg_reply_get_log_file_data msg_Reply_Get_Log_File_Data;
            public bool msg_upload_log_file;
            public rs_msg_upload_log_file_data msg_Upload_Log_File_Data;
            public rs_msg_reply_upload_log_file_data msg_Reply_Upload_Log_File_Data;
            public bool msg_feature_enroll;
            public rs_msg_feature_enroll_data msg_Feature_Enroll_Data;
            public rs_msg_reply_feature_enroll_data msg_Reply_Feature_Enroll_Data;
            public bool msg_feature_out;
            public rs_msg_feature_out_data msg_Feature_Out_Data;
            public rs_msg_reply_feature_out_data msg_Reply_Feature_Out_Data;
            public bool msg_factory_test;
            public rs_msg_factory_test_data msg_Factory_Test_Data;
            public rs_msg_reply_factory_test_data msg_Reply_Factory_Test_Data;
            public bool msg_set_threshold_level;
            public byte VerifyThresholdLevel;
            public byte VerifyLivenesssThresholdLevel;
            public rs_msg_set_threshold_level_data msg_Set_Threshold_Level_Data;
            public rs_msg_reply_set_threshold_level_data msg_Reply_Set_Threshold_Level_Data;
            public bool msg_power_down;
            public rs_msg_power_down_data msg_Power_Down_Data;
            public rs_msg_reply_power_down_data msg_Reply_Power_Down_Data;
            public bool msg_debug_mode;
            /// <summary>
            /// Set by DebugMode and sent as 1 or 0.
            /// </summary>
            public bool FaceLockDebugMode;
            public rs_msg_debug_mode_data msg_Debug_Mode_Data;
            public rs_msg_reply_debug_mode_data msg_Reply_Debug_Mode_Data;
            public bool msg_get_debug_info;
            public rs_msg_get_debug_info_data msg_Get_Debug_Info_Data;
            public rs_msg_reply_get_debug_info_data msg_Reply_Get_Debug_Info_Data;
            public bool msg_upload_debug_info;
            public rs_msg_upload_debug_info_data msg_Upload_Debug_Info_Data;
            public rs_msg_reply_upload_debug_info_data msg_Reply_Upload_Debug_Info_Data;
            public bool msg_library_version;
            public rs_msg_library_version_data msg_Library_Version_Data;
            public rs_msg_reply_library_version_data msg_Reply_Library_Version_Data;
            public bool msg_demomode;
            public bool DemoModeEnbale;
            public rs_msg_demomode_data msg_Demomode_Data;
            public rs_msg_reply_demomode_data msg_Reply_Demomode_Data;
            public bool msg_reboot;
            public rs_msg_reboot_data msg_Reboot_Data;
            public rs_msg_reply_reboot_data msg_Reply_Reboot_Data;
        }

        /// <summary>
        /// Sixteen bytes of key data.
        /// </summary>
        public struct rs_msg_debug_enc_key_number_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] enc_key_number;
        }

        public struct rs_msg_debug_mode_data
        {
            public byte mode;
        }

        /// <summary>
        /// Two bytes, high first.
        /// </summary>
        public struct rs_msg_deluser_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
        }

        public struct rs_msg_demomode_data
        {
            public byte enable;
        }

        /// <summary>
        /// 35 bytes in this order: admin, 32-byte name, face direction, timeout.
        /// </summary>
        public struct rs_msg_enroll_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte rs_face_dir;
            public byte timeout;
        }

        /// <summary>
        /// 40 bytes: admin, 32-byte name, face direction, enroll type, duplicate flag, timeout, 3
        /// reserved bytes.
        /// </summary>
        public struct rs_msg_enroll_itg_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte Face_dir;
            public byte Enroll_type;
            public byte Enable_duplicate;
            public byte timeout;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Reserved;
        }

        /// <summary>
        /// Same 35-byte layout as rs_msg_enroll_data.
        /// </summary>
        public struct rs_msg_enroll_single_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte rs_face_dir;
            public byte timeout;
        }

        /// <summary>
        /// 4131 bytes: admin, 32-byte name, data length high then low, then 4096 data bytes.
        /// CommandFeatureEnroll fills it from feature.dat.
        /// </summary>
        public struct rs_msg_feature_enroll_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] name;
            public byte datalen_hign;
            public byte datalen_low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
            public byte[] data;
        }

        /// <summary>
        /// Same 35-byte layout as the enroll request.
        /// </summary>
        public struct rs_msg_feature_out_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte face_direction;
            public byte timeout;
        }

        public struct rs_msg_get_image_data
        {
            public byte image_number;
        }

        public struct rs_msg_get_log_file_data
        {
            public e_LOG_TYPE log_type;
        }

        /// <summary>
        /// File name in a zero-padded 64-byte field.
        /// </summary>
        public struct rs_msg_get_save_C2VFILEHeader_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] C2V_FileName;
        }

        /// <summary>
        /// Offset and size as 4-byte fields produced by intToBytes.
        /// </summary>
        public struct rs_msg_get_save_C2VFILE_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] uploa_offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_size;
        }

        /// <summary>
        /// 106 bytes: 64-byte name, 4-byte length, 4-byte packet count, 2-byte packet size, 32-byte
        /// MD5 text.
        /// </summary>
        public struct rs_msg_get_send_AUTHHeader_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] file_name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] C2V_length;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] num_pkt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] pkt_size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] md5_sum;
        }

        /// <summary>
        /// Two bytes, high first.
        /// </summary>
        public struct rs_msg_getuser_info_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
        }

        /// <summary>
        /// 9 bytes: 4-byte seed, mode byte, 4-byte time field.
        /// </summary>
        public struct rs_msg_init_encryption_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] seed;
            public byte mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] crttime;
        }

        /// <summary>
        /// 42 bytes: size, packet count, packet size and MD5 text.
        /// </summary>
        public struct rs_msg_ota_header_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] fsize_b;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] num_pkt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] pkt_size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] md5_sum;
        }

        /// <summary>
        /// Packet id, packet size and a 4000-byte data field, of which psize bytes are used.
        /// </summary>
        public struct rs_msg_ota_packet_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] pid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] psize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4000)]
            public byte[] data;
        }

        public struct rs_msg_release_enc_key_number_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] enc_key_number;
        }

        /// <summary>
        /// 201 bytes: the count, then two bytes per id.
        /// </summary>
        public struct rs_msg_reply_all_userid_data
        {
            public byte user_counts;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public byte[] users_id;
        }

        /// <summary>
        /// 3 bytes: id high and low, then the pose bits.
        /// </summary>
        public struct rs_msg_reply_enroll_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
            public byte face_direction;
        }

        public struct rs_msg_reply_enroll_itg_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
        }

        /// <summary>
        /// Same layout as rs_msg_reply_enroll_data, which CommandReply uses to decode this reply.
        /// </summary>
        public struct rs_msg_reply_enroll_single_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
            public byte face_direction;
        }

        /// <summary>
        /// Only the bits of the low byte are read.
        /// </summary>
        public struct rs_msg_reply_factory_test_data
        {
            public byte test_data_heb;
            public byte test_data_leb;
        }

        public struct rs_msg_reply_feature_enroll_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
            public byte face_direction;
        }

        /// <summary>
        /// Same layout as rs_msg_feature_enroll_data, which lets the bytes saved from this reply be
        /// decoded again by CommandFeatureEnroll.
        /// </summary>
        public struct rs_msg_reply_feature_out_data
        {
            public byte admin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] name;
            public byte datalen_hign;
            public byte datalen_low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
            public byte[] data;
        }

        /// <summary>
        /// 4-byte size read with bytesToInt.
        /// </summary>
        public struct rs_msg_reply_get_debug_info_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] debug_file_size;
        }

        public struct rs_msg_reply_get_image_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] image_length;
        }

        public struct rs_msg_reply_get_log_file_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] log_file_size;
        }

        public struct rs_msg_reply_get_save_C2VFILEHeader_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] C2V_length;
        }

        /// <summary>
        /// CommandReply passes the raw payload to CommandC2V instead of decoding it with this
        /// struct.
        /// </summary>
        public struct rs_msg_reply_get_save_C2VFILE_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40000)]
            public byte[] C2V_Data;
        }

        public struct rs_msg_reply_get_save_image_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] image_length;
        }

        public struct rs_msg_reply_get_send_AUTHHeader_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] C2V_length;
        }

        /// <summary>
        /// Zero padding is stripped after decoding.
        /// </summary>
        public struct rs_msg_reply_get_sn_number_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sn_number;
        }

        /// <summary>
        /// One status byte.
        /// </summary>
        public struct rs_msg_reply_getstatus_data
        {
            public byte status;
        }

        public struct rs_msg_reply_getuser_info_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte admin;
        }

        public struct rs_msg_reply_init_encryption_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] device_id;
        }

        public struct rs_msg_reply_library_version_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Library_version_info;
        }

        /// <summary>
        /// CommandReply uses the raw payload length, not this struct, to advance the upload.
        /// </summary>
        public struct rs_msg_reply_upload_debug_info_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4000)]
            public byte[] upload_debug_info_data;
        }

        public struct rs_msg_reply_upload_log_file_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4000)]
            public byte[] upload_log_file_data;
        }

        /// <summary>
        /// 36 bytes: id high and low, 32-byte name, admin, unlock status.
        /// </summary>
        public struct rs_msg_reply_verify_data
        {
            public byte user_id_heb;
            public byte user_id_leb;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] user_name;
            public byte admin;
            public byte unlockStatus;
        }

        /// <summary>
        /// 32 bytes, split by CommandReply into board name and version.
        /// </summary>
        public struct rs_msg_reply_version_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] version_info;
        }

        /// <summary>
        /// Id, size and a 4000-byte data field, filled from sendCount-sized chunks.
        /// </summary>
        public struct rs_msg_send_AUTH_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] pid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] psize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4000)]
            public byte[] C2Vdata;
        }

        public struct rs_msg_set_sn_number_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sn_number;
        }

        /// <summary>
        /// Verify and liveness levels, both set from one value by SetThresholdLevel.
        /// </summary>
        public struct rs_msg_set_threshold_level_data
        {
            public byte verify_threshold_level;
            public byte verify_livenesss_threshold_level;
        }

        /// <summary>
        /// Count first, then start number.
        /// </summary>
        public struct rs_msg_snap_image_data
        {
            public byte image_counts;
            public byte start_number;
        }

        /// <summary>
        /// Three version bytes, set to fixed values by CommandStartOTA.
        /// </summary>
        public struct rs_msg_start_ota_data
        {
            public byte v_primary;
            public byte v_secondary;
            public byte v_revision;
        }

        public struct rs_msg_upload_debug_info_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_debug_info_offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_debug_info_size;
        }

        public struct rs_msg_upload_image_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_image_offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_image_size;
        }

        public struct rs_msg_upload_log_file_data
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_log_file_offset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] upload_log_file_size;
        }

        /// <summary>
        /// Two bytes, both sent as zero by CommandVerify.
        /// </summary>
        public struct rs_msg_verify_data
        {
            public byte pd_rightaway;
            public byte timeout;
        }

        /// <summary>
        /// A state field followed by seven 16-bit values; only the state is read.
        /// </summary>
        public struct rs_note_data_face
        {
            public e_FACE_STATE state;
            public short left;
            public short top;
            public short right;
            public short bottom;
            public short yaw;
            public short pitch;
            public short roll;
        }

        public struct rs_note_data_ota
        {
            public e_OTA_STATE ota_result;
        }

        /// <summary>
        /// Decoded into Msg_Data by CommandReply and not read further in this class.
        /// </summary>
        public struct s_msg_reply_get_ota_status_data
        {
            public byte ota_status;
            public byte next_pid_e;
        }
    }
}
