using System;
using System.Runtime.InteropServices;
using ToolModels;
using ToolCore;

namespace BelnoLix
{
    internal sealed class DefineConstantsEasyCam
    {
        // Login result
        public const int LOGIN_RESULT_SUCCESS = 0;
        public const int LOGIN_RESULT_CONNECT_FAIL = -1;
        public const int LOGIN_RESULT_AUTH_FAIL = -2;
        public const int LOGIN_RESULT_EXCEED_MAX_CONNECTION = -3;
        public const int LOGIN_RESULT_RESULT_FORMAT_ERROR = -4;
        public const int LOGIN_RESULT_FAIL_UNKOWN = -5;

        // Send result
        public const int CMD_SEND_RESULT_SUCCESS = 0;
        public const int CMD_SEND_RESULT_CONNECT_FAIL = -1;
        public const int CMD_SEND_RESULT_SEND_TIMEOUT = -2;
        public const int CMD_SEND_RESULT_BUF_FULL = -3;
        public const int CMD_SEND_RESULT_PARAM_ERROR = -4;
        public const int CMD_SEND_RESULT_FAIL_UNKOWN = -5;

        // Command execute result
        public const int CMD_EXEC_RESULT_SUCCESS = 0;
        public const int CMD_EXEC_RESULT_FORMAT_ERROR = 1;
        public const int CMD_EXEC_RESULT_SEND_FAIL = -2;
        public const int CMD_EXEC_RESULT_AUTH_FAIL = -3;

        // Connect type
        public const int CONNECT_TYPE_LAN = 0x01;
        public const int CONNECT_TYPE_P2P = 0x02;
        public const int CONNECT_TYPE_RELAY = 0x04;

        // Query result
        public const int ONLINE_QUERY_RESULT_SUCCESS = 0;
        public const int ONLINE_QUERY_RESULT_FAIL_ALREADY_RUNNING = -1;
        public const int ONLINE_QUERY_RESULT_FAIL_SERVER_NO_RESP = -2;
        public const int ONLINE_QUERY_RESULT_FAIL_UNKOWN = -100;

        public const int MAX_IVP_RECT_CNT = 10;
    }

    public class videoQueueStruc
    {
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1024*512,ArraySubType = UnmanagedType.ByValArray)]
        public byte[] data;
        public int width;
        public int height;
        public int len;
        public int wifiQuality;
        public int payloadType;
        public long timestamp;
        public int seq;
        public int frameType;

        public videoQueueStruc()
        {

        }

        public videoQueueStruc(byte[] data, int width, int height, int len, int wifiQuality, int payloadType, long timestamp, int seq, int frameType)
        {
            this.data = (byte[])data.Clone();
            this.width = width;
            this.height = height;
            this.len = len;
            this.wifiQuality = wifiQuality;
            this.payloadType = payloadType;
            this.timestamp = timestamp;
            this.seq = seq;
            this.frameType = frameType;
            if (data.Length< len)
            {
                this.len = data.Length;
            }
            else
            {
                this.len = len;
            }
        }
    }
    public class AudioQueueStruc
    {
        public IntPtr data;
        public int len;
        public byte[] data2;
            
        public AudioQueueStruc()
        {
        }
        public AudioQueueStruc(AudioQueueStruc audioQueueStruc)
        {
            if (audioQueueStruc!=null)
            {
                //copy
                data = Marshal.AllocHGlobal(audioQueueStruc.len);
                data2 = new byte[audioQueueStruc.len];
                Marshal.Copy(audioQueueStruc.data,data2,0, audioQueueStruc.len);
                Marshal.Copy(data2,0,data, audioQueueStruc.len);
                len = audioQueueStruc.len;
            }
        }

        public void GetData(byte[] datap, int len)
        {
            if (datap!=null&& datap.Length>=len)
            {
                data = Marshal.AllocHGlobal(len);
                Marshal.Copy(datap, 0, data, len);
                data2 = datap;
            }
        }
        public void DelData()
        {
            Marshal.FreeHGlobal(data);
        }
    }

    public  class videoPirInfo
    {
        public int enable = 0;
        public int pirLoteringTime = 0;
        public int pirAIDetType = 0;
        public int lightIntensity = 0;
        public int redLedMode = 0;

        public int pirSensitivityValue = 1;
        public double pirTimeValue = 127;
        public int pirWeekTime_0 = 0x00FFFFFF;
        public int pirWeekTime_1 = 0x00FFFFFF;
        public int pirWeekTime_2 = 0x00FFFFFF;
        public int pirWeekTime_3 = 0x00FFFFFF;
        public int pirWeekTime_4 = 0x00FFFFFF;
        public int pirWeekTime_5 = 0x00FFFFFF;
        public int pirWeekTime_6 = 0x00FFFFFF;
        public int pirRecordDuration = 10;
        public int pirArea = 7;
        public int pirSettingVersion = 1;

        public int pirAIDetSensitivity = 1;
        public double[] pirAIDetRoi=new double[18];
    }
}
