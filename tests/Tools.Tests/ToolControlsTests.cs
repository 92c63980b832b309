using System;
using DrawToolsLib;
using ToolControls;
using ToolModels;
using Xunit;

namespace Tools.Tests
{
    // Rendering a label (GDIBMPHelper.SetPrint / SetPrintDemo) runs through ToolStatics' statics
    // (LangHelper, so WPF) and the Instance accessor reads the INI file: neither loads under Mono.
    // What runs here is the QR type check that decides whether a label fits the device.
    public class ToolControlsTests
    {
        static int Check(DeviceConfigV2Ex dev, string imagePath)
        {
            // Instance would read INI WinActivation/printing2 first; the check itself needs none of it.
            var helper = (GDIBMPHelper)Activator.CreateInstance(typeof(GDIBMPHelper), true);
            return helper.isQRcodeType(dev, new PropertiesGraphicsImage { IsQRcode = true, ImagePath = imagePath });
        }

        [Fact]
        public void QrTypeWithoutNetworkInfoFollowsThe4GFlag()
        {
            var dev = new DeviceConfigV2Ex { SerialNum = "S1", TypeName = "IPC-X1", is4G = false };
            Assert.Equal(-4, Check(dev, "A3/4"));
            Assert.Equal(0, Check(dev, "A3/2"));

            dev.is4G = true;
            Assert.Equal(0, Check(dev, "A6/4"));
            Assert.Equal(-4, Check(dev, "A4/2"));

            // The demo serial always passes.
            dev.SerialNum = "9662242000000002";
            Assert.Equal(0, Check(dev, "A4/2"));
        }

        [Fact]
        public void QrTypeWithNetworkInfoChecksBandBluetoothAndNetwork()
        {
            var dev = new DeviceConfigV2Ex { SerialNum = "S1", TypeName = "IPC-X1" };
            dev.printtQRcodeInfo.NetworkType = "1";
            dev.printtQRcodeInfo.WIFIband = "1";
            dev.printtQRcodeInfo.Bluetooth = "1";
            dev.printtQRcodeInfo.WIFIspeed1 = "5g";
            dev.printtQRcodeInfo.WIFIspeed2 = "";
            Assert.Equal(0, Check(dev, "A8/2"));
            Assert.Equal(-4, Check(dev, "A7/2"));
            Assert.Equal(-4, Check(dev, "A6/4"));

            dev.printtQRcodeInfo.NetworkType = "4";
            Assert.Equal(0, Check(dev, "A6/4"));
            Assert.Equal(-4, Check(dev, "A4/2"));
        }
    }
}
