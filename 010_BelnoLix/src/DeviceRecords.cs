/*
 * Plain data holders for device production and test records: each class exposes string properties
 * over fields, with no validation or logic. UUIDdata carries a device UUID, a key, a PID
 * parameter, a license and a result text. SNdata pairs a serial number with a UUID and a result.
 * OEMTYPE holds an OEM type name with its certification model ID. Info4GSave holds the common
 * per-device 4G test fields, and Info4GPassSave adds identifier pairs, a file name, user names and
 * board details recorded for a passing device.
 */
namespace BelnoLix
{
    /// <summary>
    /// There is no constructor, so every property reads null until a caller assigns it.
    /// </summary>
    public class UUIDdata
    {
        #region 设备UUID相关
        /// <summary>
        /// 设备UUID
        /// </summary>
        private string struuid;
        /// <summary>
        /// 设备UUID
        /// </summary>
        public string strUuid
        {
            get { return struuid; }
            set { struuid = value; }
        }
        /// <summary>
        /// 设备生产秘钥
        /// </summary>
        private string strkey;
        /// <summary>
        /// 设备生产秘钥
        /// </summary>
        public string strKey
        {
            get { return strkey; }
            set { strkey = value; }
        }

        /// <summary>
        /// 客户端将服务器返回的Parameter3参数 保存好，反写到设备（烧录）;
        /// 设备生成license后连同此Parameter3字段一同上传到服务器，如不需要此参数接口内部自动插入；
        /// 网站登配时会直接取出设备的此参数字段写到服务器，如不需要此参数接口内部自动插入。
        /// </summary>
        private string parameter3;
        /// <summary>
        /// 备案的授权网关生成的pid一起反写设备（烧录）
        /// </summary>
        public string strParameter_Pid
        {
            // strParameter_Pid reads and writes the parameter3 field. The server parameter and the
            // PID described in the two doc comments are the same storage.
            get { return parameter3; }
            set { parameter3 = value; }
        }
        /// <summary>
        /// 授权号
        /// </summary>
        private string strlicense;
        /// <summary>
        /// 授权号
        /// </summary>
        public string strLicense
        {
            get { return strlicense; }
            set { strlicense = value; }
        }

        /// <summary>
        /// 返回值 成功&原因
        /// </summary>
        private string result;
        /// <summary>
        /// 返回值 成功&原因
        /// </summary>
        public string strResult
        {
            get { return result; }
            set { result = value; }
        }
        #endregion
    }

    /// <summary>
    /// strUid here is separate storage from UUIDdata.strUuid. Nothing in these classes copies one
    /// into the other.
    /// </summary>
    public class SNdata
    {
        #region 设备SN相关
        /// <summary>
        /// 小助手给的设备SN
        /// </summary>
        private string strSN;
        /// <summary>
        /// 小助手给的设备SN
        /// </summary>
        public string strSn
        {
            get { return strSN; }
            set { strSN = value; }
        }

        /// <summary>
        /// 返回值 成功&原因
        /// </summary>
        private string result;
        /// <summary>
        /// 返回值 成功&原因
        /// </summary>
        public string strResult
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// 设备UUID
        /// </summary>
        private string strUID;
        /// <summary>
        /// 设备UUID
        /// </summary>
        public string strUid
        {
            get { return strUID; }
            set { strUID = value; }
        }
        #endregion
    }

    /// <summary>
    /// OEM对应的类型
    /// </summary>
    public class OEMTYPE
    {
        /// <summary>
        /// OEM类型名
        /// </summary>
        private string _strTypeName;
        /// <summary>
        /// Stored as given. Nothing here looks up or checks the name against the certification ID.
        /// </summary>
        public string strTypeName
        {
            get { return _strTypeName; }
            set { _strTypeName = value; }
        }
        /// <summary>
        /// OEM 3C认证的型号ID
        /// </summary>
        private string _strCMIITID;
        /// <summary>
        /// OEM 3C认证的型号ID
        /// </summary>
        public string strCMIITID
        {
            get { return _strCMIITID; }
            set { _strCMIITID = value; }
        }
    }


    #region  4G测试保存数据文件
    /// <summary>
    /// 一款产品
    /// </summary>
    public class Info4GSave
    {
        /// <summary>
        /// uuid设备UUID码（32位）
        /// </summary>
        private string _did;
        /// <summary>
        /// The 32-character length in the comment is not enforced. The setter accepts any string,
        /// including null.
        /// </summary>
        public string did
        {
            get { return _did; }
            set { _did = value; }
        }
        /// <summary>
        /// 网卡MAC地址
        /// </summary>
        private string _mac;
        public string mac
        {
            get { return _mac; }
            set { _mac = value; }
        }

        /// <summary>
        /// 设备序列号
        /// </summary>
        private string _deviceSn;
        public string deviceSn
        {
            get { return _deviceSn; }
            set { _deviceSn = value; }
        }
       

        /// <summary>
        /// 设备型号
        /// </summary>
        private string _deviceType;
        public string deviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
      
        /// <summary>
        /// 设备名称
        /// </summary>
        private string _deviceTypeName;
        public string deviceTypeName
        {
            get { return _deviceTypeName; }
            set { _deviceTypeName = value; }
        }
        
        /// <summary>
        /// 生产时间，格式：2018-10-11 01:06:33 （传到统计的数据，不传到门户）
        /// </summary>
        private string _testTime;
        /// <summary>
        /// testTime is kept as text. The format in the comment is neither parsed nor checked here,
        /// so a malformed value is stored unchanged.
        /// </summary>
        public string testTime
        {
            get { return _testTime; }
            set { _testTime = value; }
        }
    }

    /// <summary>
    /// 一款产品通过时保存到文件的
    /// </summary>
    public class Info4GPassSave : Info4GSave
    {
        #region 主设备4G测试保存数据文件
        /// <summary>
        /// imei号
        /// </summary>
        private string _cmei;
        /// <summary>
        /// cmei/ICCID, cmei1/ICCID1 and cmei2/ICCID2 are three independent pairs. Nothing ties a
        /// number to its card or checks that the pairs differ.
        /// </summary>
        public string cmei
        {
            get { return _cmei; }
            set { _cmei = value; }
        }

        /// <summary>
        /// ICCID卡号
        /// </summary>
        private string _ICCID;
        public string ICCID
        {
            get { return _ICCID; }
            set { _ICCID = value; }
        }

        /// <summary>
        /// imei号
        /// </summary>
        private string _cmei1;
        public string cmei1
        {
            get { return _cmei1; }
            set { _cmei1 = value; }
        }

        /// <summary>
        /// ICCID卡号
        /// </summary>
        private string _ICCID1;
        public string ICCID1
        {
            get { return _ICCID1; }
            set { _ICCID1 = value; }
        }
        /// <summary>
        /// 保存的文件名
        /// </summary>
        private string testFileName;
        /// <summary>
        /// Only stores the name. No file is opened or written by this class.
        /// </summary>
        public string TestFileName
        {
            get { return testFileName; }
            set { testFileName = value; }
        }

        /// <summary>
        /// 从客户端记录下来的登录服务器的用户名
        /// </summary>
        public string _svrUser;


        /// <summary>
        /// 测试机使用人（不同类型机器有不同的帐户）
        /// </summary>
        public string _User;

        #endregion

        #region 从设备端读取出来的字段
        /// <summary>
        /// imei2号
        /// </summary>
        private string _cmei2;
        public string cmei2
        {
            get { return _cmei2; }
            set { _cmei2 = value; }
        }

        /// <summary>
        /// ICCID2卡号
        /// </summary>
        private string _ICCID2;
        public string ICCID2
        {
            get { return _ICCID2; }
            set { _ICCID2 = value; }
        }
        /// <summary>
        /// Wraps the public field _svrUser, so writing either the field or the property changes
        /// what the other returns.
        /// </summary>
        public string SvrUser
        {
            get { return _svrUser; }
            set { _svrUser = value; }
        }
        /// <summary>
        /// Like SvrUser, this reads and writes the public _User field, so both paths share one
        /// value.
        /// </summary>
        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        /// <summary>
        /// Kept as a string rather than a number, so a caller comparing channel counts has to
        /// convert it first.
        /// </summary>
        private string _MaxChannel;  //设备端限制的录像路数(一般用这个数据表示产品的机种)
        public string MaxChannel
        {
            get { return _MaxChannel; }
            set { _MaxChannel = value; }
        }

        //获取芯片信息(参数格式 "5527&9916")
        public string ChipID;
        //主板ID，获取识别设备的版本(参数格式 "5527&9916")
        public string BoardId;
        //经销商ID(参数格式 "1044&1044")
        public string DealerId;
        //工厂ID（参数格式 "2&17"）
        public string FactoryID;
        #endregion
    }
    #endregion
}
