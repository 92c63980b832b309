using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using BelnoLix;
using NPOI.SS.UserModel;
using ToolModels;
using Xunit;

namespace Tools.Tests
{
    // What runs under Mono: NPOI sheets, the UID text file, the face-lock frame code and ClassJson's
    // JSON. FaceLock's own command sending (ThreadCMD), most of its reply handlers, CTxtFile's
    // four-field lines, CTxtFileL4kSN (stringToInt goes through ToolStatics) and VideoRenderer
    // (EasyCam SDK) touch LangHelper / ToolStatics or the device DLL and are left to a Windows host.
    public class BelnoLixTests
    {
        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ext);
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void ClassExcel_WritesTheOfflineSheetHeaderAndReadsAnExportedSheetBack(string ext)
        {
            string head = TempFile(ext), export = TempFile(ext);
            try
            {
                Assert.Equal(1, ClassExcel.Instance.DataTableToExcelHead(head));
                // An existing file is left alone.
                Assert.Equal(0, ClassExcel.Instance.DataTableToExcelHead(head));
                using (var fs = File.OpenRead(head))
                {
                    var row = WorkbookFactory.Create(fs).GetSheetAt(0).GetRow(0);
                    Assert.Equal(new[] { "did", "mac", "deviceSn", "deviceType" }, row.Cells.Select(c => c.StringCellValue));
                }

                ClassExcel.Instance.CreateExelFileDIDFDB(export);
                var rows = new ObservableCollection<TestResultModel>
                {
                    new TestResultModel { DID = "ABCD-000001-EFGHI", MAC = "6C:6F:72:74:30:0C", User = "op1", CloudUser = "cloud1", TestTime = new DateTime(2024, 3, 5, 14, 30, 0) },
                    new TestResultModel { DID = "ABCD-000002-EFGHI", User = "op2", CloudUser = "cloud2", TestTime = new DateTime(2024, 3, 6) },
                };
                Assert.Equal(3, ClassExcel.Instance.DIDInfoDataTableToExcelExFDB(export, rows, ""));

                List<TestResultModel> read;
                ClassExcel.Instance.GetDIDInfoDataTableToExcelHeadFDB(export, out read);
                Assert.Equal(new[] { "ABCD-000001-EFGHI", "ABCD-000002-EFGHI" }, read.Select(r => r.DID));
                Assert.Equal(new[] { "op1", "op2" }, read.Select(r => r.User));
                Assert.Equal(new[] { "cloud1", "cloud2" }, read.Select(r => r.CloudUser));
                Assert.Equal(new[] { new DateTime(2024, 3, 5), new DateTime(2024, 3, 6) }, read.Select(r => r.TestTime));
            }
            finally
            {
                File.Delete(head);
                File.Delete(export);
            }
        }

        [Fact]
        public void CTxtFile_ReadsTheUidListAndFindsAnEntryByUid()
        {
            string file = TempFile(".txt");
            try
            {
                File.WriteAllLines(file, new[] { "uuid0001,key0001,pid01", "", "uuid0002,key0002,pid02", "broken line" });
                CTxtFile.Instance.Connection(file);
                CTxtFile.Instance.ReaderFile();

                Assert.Equal(new[] { "uuid0001", "uuid0002" }, CTxtFile.Instance.uUIDdatas.Select(u => u.strUuid));
                CUUIDinfo found = CTxtFile.Instance.GetUUIDdataFromUid("uuid0002");
                Assert.Equal("key0002", found.strKey);
                Assert.Equal("pid02", found.strPid);
                Assert.Null(CTxtFile.Instance.GetUUIDdataFromUid("uuid0003"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A face-lock module on the other end of the UART: it checks a frame (0xEF 0xAA, message
        // id, big-endian length, payload, XOR of id..payload) and builds its replies the same way.
        static class FakeModule
        {
            public static byte[] Frame(byte msgId, params byte[] payload)
            {
                var f = new List<byte> { 0xEF, 0xAA, msgId, (byte)(payload.Length >> 8), (byte)payload.Length };
                f.AddRange(payload);
                f.Add(f.Skip(2).Aggregate((byte)0, (x, b) => (byte)(x ^ b)));
                return f.ToArray();
            }

            public static byte[] Reply(e_CommandID cmd, e_ResultCode result, params byte[] data)
            {
                return Frame(0x00, new[] { (byte)cmd, (byte)result }.Concat(data).ToArray());
            }
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(10);
            return condition();
        }

        [Fact]
        public void FaceLockCommand_SendsFramesWithHeaderLengthAndChecksum_EmptyPayloadWithLengthZero()
        {
            var cmd = new FaceLockCommand();
            var sent = new List<byte[]>();
            cmd.CommandUartSendData += (data, length) => sent.Add(data.Take(length).ToArray());

            cmd.Command(e_CommandID.FLK_DELALL, new FaceLock.rs_msg_del_all_user_data());
            cmd.Command(e_CommandID.FLK_DELUSER, new FaceLock.rs_msg_deluser_data { user_id_heb = 0x01, user_id_leb = 0x2C });

            Assert.Equal(FakeModule.Frame((byte)e_CommandID.FLK_DELALL), sent[0]);
            Assert.Equal(new byte[] { 0xEF, 0xAA, 0x21, 0x00, 0x00, 0x21 }, sent[0]);
            Assert.Equal(FakeModule.Frame((byte)e_CommandID.FLK_DELUSER, 0x01, 0x2C), sent[1]);
        }

        [Fact]
        public void FaceLockCommand_SplitsReceivedFramesAndDropsOnesWithABadChecksum()
        {
            var cmd = new FaceLockCommand();
            var replies = new List<FaceLockCommand.rs_msg_reply_data>();
            cmd.CommandReply += r => { lock (replies) replies.Add(r); };

            var bad = FakeModule.Reply(e_CommandID.FLK_DELUSER, e_ResultCode.MR_SUCCESS);
            bad[bad.Length - 1] ^= 0xFF;
            var good = FakeModule.Reply(e_CommandID.FLK_GET_SN_NUMBER, e_ResultCode.MR_SUCCESS, 0x41, 0x42);
            // Noise before the sync word, a corrupt frame, then a good one split across two reads.
            var stream = new byte[] { 0x00, 0x13 }.Concat(bad).Concat(good).ToArray();
            cmd.CommandReceiveDataBuffer.AddRange(stream.Take(9));
            Thread.Sleep(50);
            cmd.CommandReceiveDataBuffer.AddRange(stream.Skip(9));

            Assert.True(WaitFor(() => { lock (replies) return replies.Count == 1; }));
            Thread.Sleep(50);
            Assert.Single(replies);
            Assert.Equal(e_CommandID.FLK_GET_SN_NUMBER, replies[0].flk);
            Assert.Equal(e_ResultCode.MR_SUCCESS, replies[0].result);
            Assert.Equal(new byte[] { 0x41, 0x42 }, replies[0].data);
        }

        [Fact]
        public void FaceLock_TakesTheModulesStatusReplyHandedToReceiveData()
        {
            FaceLock faceLock = FaceLock.Instance;
            faceLock.board_connect_status = false;

            byte[] reply = FakeModule.Reply(e_CommandID.FLK_GETSTATUS, e_ResultCode.MR_SUCCESS, 0x00);
            faceLock.ReceiveData(reply, reply.Length);

            Assert.True(WaitFor(() => faceLock.board_connect_status));
        }

        [Fact]
        public void ClassJson_DeviceInfoCommandAndItsReply()
        {
            string json;
            Assert.Equal(EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_DEV_INFO, ClassJson.Instance.GetDevInfo(out json));
            Assert.Equal("{\"cmdId\":512}", json);

            IntPtr reply = Marshal.StringToHGlobalAnsi(
                "{\"cmdId\":512,\"result\":0,\"versionName\":\"V1.2.3\",\"talkVol\":80,\"mac\":\"6C:6F:72:74:30:0C\",\"p6sVer\":{\"boardId\":17}}");
            try
            {
                object obj = null;
                Assert.Equal(0, ClassJson.Instance.ResultGetDevInfo(reply, ref obj));
                var info = (Dictionary<string, string>)obj;
                Assert.Equal("V1.2.3", info["versionName"]);
                Assert.Equal("80%", info["talkVol"]);
                Assert.Equal("6C:6F:72:74:30:0C", info["mac"]);
                Assert.Equal("17", info["boardId"]);
                Assert.False(info.ContainsKey("sdTotalMB"));
            }
            finally
            {
                Marshal.FreeHGlobal(reply);
            }
        }

        // Item 04010005 (VideoRenderer.SendCommandSN): the scanned SN goes out as DevSN and the item
        // passes only when the device's answer echoes that SN.
        [Fact]
        public void ClassJson_SerialNumberWriteAndTheDevicesEcho()
        {
            string json;
            Assert.Equal(EC_SDK_CMD_ID.EC_CMD_ID_SET_SN, ClassJson.Instance.SetFactorySNData("M0123456789ABCDEFG", out json));
            Assert.Equal("{\"cmdId\":632,\"DevSN\":\"M0123456789ABCDEFG\"}", json);

            Func<string, object> answer = text =>
            {
                IntPtr reply = Marshal.StringToHGlobalAnsi(text);
                try
                {
                    object obj = null;
                    ClassJson.Instance.ResultSetSN(reply, ref obj);
                    return obj;
                }
                finally
                {
                    Marshal.FreeHGlobal(reply);
                }
            };
            Assert.Equal("M0123456789ABCDEFG", answer("{\"cmdId\":632,\"result\":0,\"DevSN\":\"M0123456789ABCDEFG\"}"));
            Assert.Equal("", answer("{\"cmdId\":632,\"result\":-1,\"DevSN\":\"M0123456789ABCDEFG\"}"));
        }

        // The face-lock UART travels inside EasyCam commands: the frame goes out Base64 in "data"
        // (VideoRenderer.SendCommand("04010004", …)) and the module's answer comes back the same way.
        [Fact]
        public void ClassJson_CarriesFaceLockFramesBase64BothWays()
        {
            byte[] frame = FakeModule.Frame((byte)e_CommandID.FLK_GETSTATUS);
            string json;
            ClassJson.Instance.SetSdArray(EC_SDK_CMD_ID.EC_CMD_ID_CMD_LOCK, frame, frame.Length, out json);
            Assert.Equal("{\"cmdId\":628,\"lenth\":6,\"data\":\"" + Convert.ToBase64String(frame) + "\"}", json);

            byte[] answer = FakeModule.Reply(e_CommandID.FLK_GETSTATUS, e_ResultCode.MR_SUCCESS, 0x00);
            IntPtr reply = Marshal.StringToHGlobalAnsi("{\"cmdId\":628,\"result\":0,\"data\":\"" + Convert.ToBase64String(answer) + "\"}");
            try
            {
                byte[] uart;
                Assert.Equal(answer.Length, ClassJson.Instance.GetSdArray(reply, out uart));
                Assert.Equal(answer, uart);
            }
            finally
            {
                Marshal.FreeHGlobal(reply);
            }
        }
    }
}
