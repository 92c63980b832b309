using System;
using System.Runtime.InteropServices;
using System.Text;
using ToolModels;
using VideoNetSDK;
using Xunit;

namespace Tools.Tests
{
    public class DeviceProbeTests
    {
        static tagDeviceProbeConfigV2 Probed()
        {
            // The probe callback hands the native record over as bytes; build one the same way.
            var size = Marshal.SizeOf(typeof(tagDeviceProbeConfigV2));
            var ptr = Marshal.AllocHGlobal(size);
            try
            {
                for (int i = 0; i < size; i++) Marshal.WriteByte(ptr, i, 0);
                var cfg = (tagDeviceProbeConfigV2)Marshal.PtrToStructure(ptr, typeof(tagDeviceProbeConfigV2));
                var ip = new byte[16];
                Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(ip, 0);
                cfg.m_bytDevIP = ip;
                cfg.m_bytDevMac = new byte[] { 0x6C, 0x6F, 0x72, 0x74, 0x30, 0x0C };
                cfg.m_bytP2PUUID = "ABCD-123456-EFGH,extra";
                cfg.m_szTypeName = "IPC-1";
                return cfg;
            }
            finally { Marshal.FreeHGlobal(ptr); }
        }

        [Fact]
        public void ProbedDeviceStartsClosedAndItsCopyKeepsTheHandlesForLogout()
        {
            var dev = new tagDeviceProbeConfigV2Ex(Probed());
            Assert.Equal(new IntPtr(-1), dev.hUser);
            Assert.Equal(-1, dev.m_PlayPort);
            Assert.Equal("IPC-1", dev.m_szTypeName);

            dev.hUser = new IntPtr(42);
            dev.hStream = new IntPtr(43);
            dev.isTestRePassFactory = true;
            var copy = new tagDeviceProbeConfigV2Ex(dev);
            Assert.Equal(new IntPtr(42), copy.hUser);
            Assert.Equal(new IntPtr(43), copy.hStream);
            Assert.True(copy.isTestRePassFactory);
            Assert.Same(dev.m_bytDevIP, copy.m_bytDevIP);
        }

        [Fact]
        public void DeviceRowShowsTheProbedAddressMacAndP2PId()
        {
            var row = new DeviceConfigV2Ex(new tagDeviceProbeConfigV2Ex(Probed()));
            Assert.Equal("127.0.0.1", row.DevIP);
            Assert.Equal("6C:6F:72:74:30:0C", row.DevMac);
            Assert.Equal("ABCD-123456-EFGH", row.P2PUUID);
        }
    }
}
