using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using ToolCore;
using VideoNetSDK;
using Xunit;
using ZXing;

namespace Tools.Tests
{
    /// <summary>
    /// A device on 127.0.0.1:80 (the device URLs fix port 80): it asks for Basic credentials and
    /// answers each request with what the test's handler returns.
    /// </summary>
    sealed class FakeDevice : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();
        public NetworkCredential Seen;

        public FakeDevice(Func<HttpListenerRequest, string, Tuple<int, byte[]>> answer)
        {
            listener.Prefixes.Add("http://127.0.0.1:80/");
            listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        var id = (HttpListenerBasicIdentity)ctx.User.Identity;
                        Seen = new NetworkCredential(id.Name, id.Password);
                        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        lock (Requests) Requests.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + body);
                        Tuple<int, byte[]> reply = answer(ctx.Request, body);
                        ctx.Response.StatusCode = reply.Item1;
                        ctx.Response.OutputStream.Write(reply.Item2, 0, reply.Item2.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    [Collection("port 80")]
    public class ToolCoreDeviceHttpTests
    {
        static tagDeviceProbeConfigV2Ex Device()
        {
            var ip = new byte[16];
            Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(ip, 0);
            return new tagDeviceProbeConfigV2Ex { m_bytDevIP = ip };
        }

        static Tuple<int, byte[]> Reply(int status, string xml)
        {
            return Tuple.Create(status, Encoding.GetEncoding("GB2312").GetBytes(xml));
        }

        [Fact]
        public void DeviceInfoIsReadWithTheSetCredentialsAndGb2312Text()
        {
            const string info = "<DeviceInfo><DeviceName>门铃</DeviceName><DeviceTypeName>IPC-1</DeviceTypeName><SerialNum>SN0001</SerialNum>"
                + "<HardWareVersion>H1</HardWareVersion><SoftWareVersion>V2.1</SoftWareVersion><ChipID>C9</ChipID><BoardType>B</BoardType>"
                + "<VideoInputChannels>1</VideoInputChannels><BoardId>77</BoardId><MCUVersion>M3</MCUVersion></DeviceInfo>";
            const string cap = "<Device><FunctionList><CloudStorage><Support>true</Support></CloudStorage></FunctionList></Device>";
            using (var device = new FakeDevice((req, body) => Reply(200, req.Url.AbsolutePath == "/System/DeviceInfo" ? info : cap)))
            {
                TestItemHTTPHeler.Instance.SetUesr("admin", "pw1");
                DeviceInfoHttp result = TestItemHTTPHeler.Instance.GetDeviceInfo(Device());

                Assert.Equal("admin", device.Seen.UserName);
                Assert.Equal("pw1", device.Seen.Password);
                Assert.Equal("门铃", result.DeviceName);
                Assert.Equal("SN0001", result.SerialNum);
                Assert.Equal("V2.1", result.SoftWareVersion);
                Assert.Equal("77", result.BoardID);
                Assert.Equal("M3", result.HardWareVersion);
                Assert.Equal("1", result.CloudStorage_Support);
            }
        }

        [Fact]
        public void FactoryResetReportsTheDevicesStatusCodeAndMinusOneWithoutDevice()
        {
            TestItemHTTPHeler.Instance.SetUesr("admin", "");
            using (var device = new FakeDevice((req, body) => Reply(200, "<ResponseStatus><statusCode>0</statusCode></ResponseStatus>")))
            {
                Assert.Equal(0, TestItemHTTPHeler.Instance.GetFactoryDefaultV2("127.0.0.1"));
                Assert.StartsWith("PUT //System/FactoryDefaultV2 <ExtendContent>", device.Requests[0]);
            }
            // A refusal comes with an error status; its body still carries the device's code.
            using (new FakeDevice((req, body) => Reply(403, "<ResponseStatus><statusCode>4</statusCode></ResponseStatus>")))
            {
                Assert.Equal(4, TestItemHTTPHeler.Instance.GetFactoryDefaultV2("127.0.0.1"));
            }
            Assert.Equal(-1, TestItemHTTPHeler.Instance.GetFactoryDefaultV2("127.0.0.1"));
        }

        [Fact]
        public void NvrParameterFileReadsBackWhatWasUploadedAndAnErrorReplyIsRefused()
        {
            const string nvrFile = "[NVR]\r\nDevName=NVR\r\n[FunctionCustomized]\r\nChnMaxNum=16\r\nPOEPortNum=8\r\n";
            string stored = "<ResponseStatus><statusCode>4</statusCode></ResponseStatus>";
            using (new FakeDevice((req, body) =>
            {
                if (req.HttpMethod == "PUT")
                    stored = body.Substring(body.IndexOf('&') + 1);
                return Reply(200, req.HttpMethod == "PUT" ? "<ResponseStatus><statusCode>0</statusCode></ResponseStatus>" : stored);
            }))
            {
                const eTransferFileType type = eTransferFileType.eTransferFileTypeCustomConfigFileAll;
                Assert.Equal(-1, TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(Device(), type, out string refused));
                Assert.Equal("", refused);

                Assert.Equal(0, TestItemHTTPHeler.Instance.ConfigurationUIDeviceConfigFileUpload(Device(), type, nvrFile));
                Assert.Equal(0, TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(Device(), type, out string read));
                Assert.Equal(nvrFile, read);
                // The device configuration file still needs its [system] ... [end] frame.
                Assert.Equal(-1, TestItemHTTPHeler.Instance.GetConfigurationUIDeviceConfigFileUpload(Device(), eTransferFileType.eConfigInf1024, out read));
            }
        }

        [Fact]
        public void FourGCardReplyWithoutImsiFailsTheCardCheck()
        {
            // The 4G card item (Get_DevTest4GCard) hands the device's AccessPoint JSON to this check.
            var check = typeof(TestItemHTTPHeler).GetMethod("SstCard4GInfoEx", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            object[] args = { "{\"IMEI\":\"861234567890123\",\"ICCID\":\"89860000000000000000\",\"ACT\":\"LTE\"}", 0, null };
            Assert.False((bool)check.Invoke(TestItemHTTPHeler.Instance, args));
        }
    }

    public class ToolCoreCodeTests
    {
        [Fact]
        public void QrCodeAndBarcodeDecodeBackToTheirText()
        {
            var reader = new BarcodeReader();
            Assert.Equal("SN0001,6C:6F:72:74:30:0C", reader.Decode(CodeHelper.CreateCode_Simple("SN0001,6C:6F:72:74:30:0C")).Text);

            Result bar = reader.Decode(CodeHelper.GeneratorBar("12345678912345"));
            Assert.Equal("12345678912345", bar.Text);
            Assert.Equal(BarcodeFormat.CODE_128, bar.BarcodeFormat);
        }
    }
}
