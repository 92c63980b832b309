/*
 * Holds one device's login state and reported properties as public mutable fields with no
 * behaviour, so any holder of the instance can read or change them.
 */
namespace BelnoLix
{
    public class ClassECLoginInfo
    {
        public bool isLoginEc = false;

        public int hander = -1;

        public string uid = "";

        public int nLamp = 0;

        public int nLight = 1;

        public int nPir = 0;

        /// <summary>
        /// nPirTime, boardId and the fields without initializers start at 0 or null rather than
        /// empty, so string reads need a null check.
        /// </summary>
        public int nPirTime;
        public int totalMB = 0;
        public int freeMB = 0;
        public string user = "";

        public string pssw = "";

        public string Version = "";

        public string _DevVideo;

        public string _DevAudio;

        public string _DevTypeName;

        public string _DevPower;

        public string _DevInfrared;

        public int _DevWIFI = 0;

        public string _DevTamper;

        public string Mac = "";

        public string _LoginNo;

        public string _cmiitid;
        public uint boardId;

        public string tuya_uuid;
        public string tuya_pid;
        public string p6s_uid;
    }
}
