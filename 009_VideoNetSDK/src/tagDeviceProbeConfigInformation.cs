/*
 * Carries one custom configuration message: main and sub command bytes, a fixed 65534-byte config
 * buffer, and its length.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoNetSDK
{
    /// <summary>
    /// 自定义配置管理结构体
    /// </summary>
    public struct tagDeviceProbeConfigInformation
    {
	    public byte	                bytMainCommand;						            //主命令字 	待定
	    public byte		            bytAssistCommand;						        //子命令字	待定
        /// <summary>
        /// The array must hold exactly 65534 elements for marshalling. dwConfigLen is a UInt16, so
        /// its maximum of 65535 covers this buffer size.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 65534)]
	    public byte[]    		    sConfig;	        						    //配置结构体
	    public UInt16		        dwConfigLen;				                    //结构体长度			
	    [MarshalAsAttribute(UnmanagedType.ByValArray,SizeConst=3,ArraySubType=UnmanagedType.SysUInt)]
	    public UInt32[]      	    dwReserve;							            //保留区
    }
}
