/*
 * Declares callback delegate types for stream drawing, AI overlay data, decoded frames, two-way
 * audio and recording file names, and plain classes whose public fields carry system, frame,
 * time-slice, upgrade, audio codec and local matrix values.
 */
using System;

namespace VideoNetSDK
{
	public class GlobalMembersVNCIU_Common
	{
		public delegate void CB_DrawFun(IntPtr hStream, IntPtr inDrawDC, IntPtr dwUserData);
		public delegate int AIOverlayCallback(IntPtr hStream, ushort nType, string cBuffer, int nLength, int nUser);
		public delegate void CB_Decode(tagDecodedFrameHeader pDecodedFrame, uint inUserData);
		public delegate void CB_Nettalk(IntPtr hStream, tagAudioCodecParam inCodecParam, eVoiceStreamSource inDataSource, IntPtr inBuffer, uint inBufLen, uint inUserData);
		/// <summary>
		/// pFileName is passed by ref, so the callback can replace the file name the caller then
		/// sees.
		/// </summary>
		public delegate int CB_SpecifyFileName(IntPtr hStream, int inbComplete, ref string pFileName, tagAbsoluteTime pAbsoluteTime, long indwWrittedSize);
	}
	public class tagSystemInfo
	{
		public uint dwSysCaps;
		public uint dwReserve;
		public uint pdwReservedPtr;
		/// <summary>
		/// Each instance allocates its own 16-element array.
		/// </summary>
		public uint[] dwReservedValue = new uint[16];
	}
	public class tagDecodedFrameHeader
	{
		public uint nFrameType;
		public uint nTimeStamp;
		public string pFrameBuffer;
		public uint nFrameSize;
	}
	public class tagTimeSlice
	{
		public tm tmStart;
		public tm tmEnd;
	}
	public class UPGRADE_PACKAGE
	{
		/// <summary>
		/// Each assignment equals the zero default C# already gives these fields.
		/// </summary>
		public UPGRADE_PACKAGE()
		{
			Index = 0;
			Error = 0;
			bAuto = 0;
			UploadPercent = 0;
			RecoverCount = 0U;
			UploadStatus = 0U;
			RecoverTime = 0L;
		}
		public int Index;
		public int Error;
		public int bAuto;
		public int UploadPercent;
		public uint RecoverCount;
		public uint UploadSize;
		public uint UploadStatus;
		public long RecoverTime;
	}
	public class tagAudioCodecParam
	{
		public eNettalkCodec CodecID;
		public uint nChannel;
		public uint nBitsPerSample;
		public uint nSamplePerSecond;
	}
	public class tagLocalConfig
	{
		public uint nMatrixDecChannelNum;
		public uint nMatrixDisplayChannelNum;
	}
}
