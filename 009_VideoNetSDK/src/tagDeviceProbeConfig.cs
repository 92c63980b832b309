/*
 * Holds one device's network settings for device search and network reconfiguration. The struct
 * has no layout attribute, so it is laid out sequentially: the field order and the array sizes fix
 * the unmanaged layout.
 */
using System;
using System.Runtime.InteropServices;


namespace VideoNetSDK
{

    /// <summary>
    /// 用于设备搜索和修改网络配置的结构体
    /// </summary>
    public struct tagDeviceProbeConfig
    {
	    /// <summary>
	    /// The four-byte type code is followed by three single-byte fields, so the MAC array begins
	    /// at offset 7.
	    /// </summary>
	    public UInt32			m_bytDevType;						//设备类型(EDeviceTypeDesc)
	    public byte				m_bytDevChan;						//设备的总通道数，目前一个视频通道对象一个
	    public byte				m_bytDevAutoReg;					//设备是否允许远程设备主动注册	
	    public byte				m_bytDevRegInterval;				//设备远程主动注册的时间间隔(0--不注册,>0--间隔信息) 

        /// <summary>
        /// Each ByValArray must have exactly its SizeConst elements before marshalling. IP, mask,
        /// gateway and host take 16 bytes each.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6)]
	    public byte[]			m_bytDevMac;						//设备的MAC地址
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
	    public byte[]			m_bytDevIP;							//设备的ip
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
	    public byte[]			m_bytDevMask;						//设备的子网掩码
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
	    public byte[]			m_bytDevGateway;					//设备的网关
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
	    public byte[]		    m_bytDevManHost;					//设备的远程管理主机地址

	    /// <summary>
	    /// This field sits at offset 78. The arrays end at 77, and one padding byte aligns the
	    /// UInt16.
	    /// </summary>
	    public UInt16   		m_bytDevDetectPort;					//设备搜索使用的UDP端口
	    public UInt16			m_wManHostPort;						//设备接受远程设备远程管理主机的管理端口
	    public UInt16			m_wCmdPort;							//设备接受相关命令的端口
	    public UInt16			m_wMediaPort;						//设备数据传输使用的通讯端口

	    /// <summary>
	    /// The three UInt32 fields start at 88, which gives a 100-byte struct under default
	    /// packing.
	    /// </summary>
	    public UInt32			m_dwReserveFirst;					//保留区1
	    public UInt32			m_dwReserveSecond;					//保留区2
	    public UInt32			m_dwValidMask;						//报文有效标识
    }
}
