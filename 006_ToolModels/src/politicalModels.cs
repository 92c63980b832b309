/*
 * Describes a stored device record. StrorageDeviceInfo keeps identifiers, SIM card numbers and
 * firmware values behind plain properties, plus public string fields for feature support, and
 * StrorageDeviceList wraps a list of such records. Neither type validates or converts anything,
 * and every value is a string except deviceType, which is a uint.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ToolModels
{
    /// <summary>
    /// 存储设备信息
    /// </summary>
    [Serializable]
    public class StrorageDeviceInfo
    {
        private string _did;
        private string _mac;
        private string _deviceSn;
        private string _deviceTypeName;
        private string _imeiType;
        private string _imei4G;
        private string _iccid4G;
        private string _iccid4G2;
        private string _firmware_id;
        private string _chipID;
        /// <summary>
        /// The only numeric value in the record. As a uint it starts at 0 and cannot hold a
        /// negative type.
        /// </summary>
        private uint _deviceType;
        private string _boardId;

        /// <summary>
        /// These public fields hold support flags and the channel count as strings rather than
        /// bools or ints, so callers must parse them. Being public fields, they are written by
        /// XmlSerializer just like the properties.
        /// </summary>
        public string CloudStorage_Support;             // 是否支持云存储
		public string INTCloudStorage_Support;          // 是否支持国际版云存储
		public string DeviceShared;                     // 是否支持设备分享
		public string AlgorithmWarehouse;
		public string P6SOperations_Support;
		public string P6SMessageV2_Support;
		public string Push;                             // 是否支持设备推送
		/// <summary>
		/// A string, so a value such as "4" must be parsed before it can be used as a count.
		/// </summary>
		public string MaxChannel;				        // 支持的最大通道数
        private string _softwareVersion;

        /// <summary>
        /// 芯片ID
        /// </summary>
        public string chipID { get { return _chipID; } set { _chipID = value; } }

        /// <summary>
        /// 设备did
        /// </summary>
        public string did { get { return _did; } set { _did = value; } }

        /// <summary>
        /// 设备mac
        /// </summary>
        public string mac { get { return _mac; } set { _mac = value; } }

        /// <summary>
        /// 设备序列
        /// </summary>
        public string deviceSn { get { return _deviceSn; } set { _deviceSn = value; } }


        /// <summary>
        /// 设备类型
        /// </summary>
        public uint deviceType { get { return _deviceType; } set { _deviceType = value; } }

        /// <summary>
        /// 设备boardId
        /// </summary>
        public string boardId { get { return _boardId; } set { _boardId = value; } }

        /// <summary>
        /// 设备类型名称
        /// </summary>
        public string deviceTypeName { get { return _deviceTypeName; } set { _deviceTypeName = value; } }

        /// <summary>
        /// imei卡类型
        /// </summary>
        public string imeiType { get { return _imeiType; } set { _imeiType = value; } }

        /// <summary>
        /// imei卡号
        /// </summary>
        public string imei4G { get { return _imei4G; } set { _imei4G = value; } }

        /// <summary>
        /// 国际卡号2
        /// </summary>
        public string iccid4G2 { get { return _iccid4G2; } set { _iccid4G2 = value; } }

        /// <summary>
        /// 国际卡号
        /// </summary>
        public string iccid4G { get { return _iccid4G; } set { _iccid4G = value; } }

        /// <summary>
        /// 固件版本
        /// </summary>
        public string firmware_id { get { return _firmware_id; } set { _firmware_id = value; } }

        /// <summary>
        /// Backed by _softwareVersion, which is declared among the public fields above rather than
        /// with the other private fields.
        /// </summary>
        public string softwareVersion { get { return _softwareVersion; } set { _softwareVersion = value; } }

    }
    /// <summary>
    /// 存储设备信息
    /// </summary>
    [Serializable]
    public class StrorageDeviceList
    {
        /// <summary>
        /// Has no initializer, so equipmentModels is null on a new StrorageDeviceList and a list
        /// must be assigned before records are added.
        /// </summary>
        private List<StrorageDeviceInfo> _equipmentModels;

        /// <summary>
        /// 设备列表信息
        /// </summary>
        public List<StrorageDeviceInfo> equipmentModels { get { return _equipmentModels; } set { _equipmentModels = value; } }
    }




}
