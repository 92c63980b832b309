/*
 * Plain data holders with public fields describe device and per-channel capabilities, PTZ and
 * audio-alarm settings, people and face detection, face groups, person records, and
 * face-recognition rules and records. No type has methods, so callers fill and read the fields
 * directly. Types nest by holding instances of each other that are built in field initializers:
 * HK_DEVICE_CAP reaches _HK_DEVICE_FUNCTION_LIST directly, and reaches HK_DEVICE_CHANNEL_FUNCTION
 * through HK_DEVICE_ABOUT_CHANNEL and HK_DEVICE_CHANNEL_FUNCTION_LIST. Every string field starts
 * as a run of NUL characters of a set length, and every array starts at a set length. Nested
 * single objects exist from construction, but elements of arrays of class types start as null.
 */
using System.Net.Sockets;
namespace ToolModels
{
	/// <summary>
	/// Each string here starts as 32 NUL characters, so its Length is 32 and it does not equal an
	/// empty string; code that checks for real content has to trim trailing '\0' first, and the
	/// same holds for every NUL-filled string below.
	/// </summary>
	public class _HK_AI_OVERLAY {
		/// <summary>
		/// An int field with no initializer, so it reads 0 until a caller sets it; this holds for
		/// every int, long and float field in these types.
		/// </summary>
		public int nValid;
		public string Human = new string((char)0, 32);
		public string Face = new string((char)0, 32);
		public string DetectArea = new string((char)0, 32);
		public string PolygonRegion = new string((char)0, 32);
		public string TraverseLine = new string((char)0, 32);
	}


	/// <summary>
	/// Holds one int and one 32-character NUL string; _HK_IMAGE_PROFILE_WHITE_BALANCE builds two of
	/// these for each instance.
	/// </summary>
	public class _HK_IMAGE_PROFILE_WHITE_BALANCE_DETAIL {
		public int Valid;
		public string Support = new string((char)0, 32);
	}

	
	public class _HK_IMAGE_PROFILE_WHITE_BALANCE {
		public int Valid;
		/// <summary>
		/// WhiteBalance1 and WhiteBalance2 are built by separate initializers, so they are two
		/// objects and writing through one leaves the other unchanged.
		/// </summary>
		public _HK_IMAGE_PROFILE_WHITE_BALANCE_DETAIL WhiteBalance1 = new _HK_IMAGE_PROFILE_WHITE_BALANCE_DETAIL();
		public _HK_IMAGE_PROFILE_WHITE_BALANCE_DETAIL WhiteBalance2 = new _HK_IMAGE_PROFILE_WHITE_BALANCE_DETAIL();
	}

	
	/// <summary>
	/// Building this class builds the whole chain below it, so
	/// profile.WhiteBalance.WhiteBalance2.Support can be read on a new object without a null check.
	/// </summary>
	public class _HK_IMAGE_PROFILE {
		public int Valid;
		public _HK_IMAGE_PROFILE_WHITE_BALANCE WhiteBalance = new _HK_IMAGE_PROFILE_WHITE_BALANCE();
	}

	
	/// <summary>
	/// Two 32-character NUL strings plus an int, held by _HK_DEVICE_FUNCTION_LIST as FaceFunc.
	/// </summary>
	public class _HK_FACE_FUNCTION {
		public int nValid;
		public string FaceSnapshot = new string((char)0, 32);
		public string FaceReco = new string((char)0, 32);
	}

	
	/// <summary>
	/// Three 32-character NUL strings plus an int, held by _HK_DEVICE_FUNCTION_LIST as UINetwork.
	/// </summary>
	public class _HK_WEBUI_NETWORK {
		public int nValid;
		public string PPPOE = new string((char)0, 32);
		public string DDNS = new string((char)0, 32);
		public string UPNP = new string((char)0, 32);
		
	}

	
	/// <summary>
	/// Each new instance also builds five nested objects (FaceFunc, LogoUploadV1, ImageProfile,
	/// AiOverlay, UINetwork), so two lists never share those members.
	/// </summary>
	public class _HK_DEVICE_FUNCTION_LIST {
		public int nValid;
		public string szCloudUpgrade = new string((char)0, 32);
		public string AudioAlarm = new string((char)0, 32);
		public string P2PUpgrade = new string((char)0, 32);
		public string TimeSnapshot = new string((char)0, 32);
		public string SDCard = new string((char)0, 32);
		public string Snapshot = new string((char)0, 32);
		public string WIFI = new string((char)0, 32);
		public string FTP = new string((char)0, 32);
		public string Email = new string((char)0, 32);
		public string ParamFixed = new string((char)0, 32);
		public string UPNP = new string((char)0, 32);
		public string AutoIP = new string((char)0, 32);
		public string VoiceCustom = new string((char)0, 32);
		public string TraverseLineSupport = new string((char)0, 32);
		public string TraverseLineAB = new string((char)0, 32);
		public string TraverseLineBA = new string((char)0, 32);
		public string TraverseLineDual = new string((char)0, 32);
		public string PolygonRegionSupport = new string((char)0, 32);
		/// <summary>
		/// The only int among this run of strings; it stays 0 until set, so a reader cannot tell an
		/// unset value from zero without some other flag.
		/// </summary>
		public int PolygonRegionMaxEdges;
		public string P6STransHTTP = new string((char)0, 32);
		public string Meglink = new string((char)0, 32);
		public string MQTT = new string((char)0, 32);
		public string JSTP = new string((char)0, 32);
		public string HTTPPush = new string((char)0, 32);
		/// <summary>
		/// The leading underscore is needed because a C# identifier cannot begin with a digit.
		/// </summary>
		public string _4G = new string((char)0, 32);
		public string LightAlarm = new string((char)0, 32);
		public string LightCapabilitySupport = new string((char)0, 32);
		public string CenterServerSupport = new string((char)0, 32);
		public string CenterServerP6SProtocol = new string((char)0, 32);
		public string Binocular = new string((char)0, 32);
		/// <summary>
		/// These initializers run for every new _HK_DEVICE_FUNCTION_LIST, so
		/// HK_DEVICE_CAP.struCapAboutDevice.FaceFunc.FaceReco is reachable at once on a new
		/// HK_DEVICE_CAP.
		/// </summary>
		public _HK_FACE_FUNCTION FaceFunc = new _HK_FACE_FUNCTION();
		public _HK_LOGO_UPLOAD_V1 LogoUploadV1 = new _HK_LOGO_UPLOAD_V1();
		public _HK_IMAGE_PROFILE ImageProfile = new _HK_IMAGE_PROFILE();
		public _HK_AI_OVERLAY AiOverlay = new _HK_AI_OVERLAY();
		public _HK_WEBUI_NETWORK UINetwork = new _HK_WEBUI_NETWORK();

	}


	/// <summary>
	/// Seven level strings of 32 NULs each, held per channel by
	/// HK_DEVICE_CHANNEL_FUNCTION.struMotionSensitivityCap.
	/// </summary>
	public class _HK_MOTION_SENSITIVITY_CAP {
		public int nValid;
		public string szHighest = new string((char)0, 32);
		public string szHigher = new string((char)0, 32);
		public string szHigh = new string((char)0, 32);
		public string szMiddle = new string((char)0, 32);
		public string szLow = new string((char)0, 32);
		public string szLower = new string((char)0, 32);
		public string szLowest = new string((char)0, 32);
	}

	
	/// <summary>
	/// Three 32-character NUL strings plus an int, held per channel as ImageMode.
	/// </summary>
	public class _HK_IMAGE_MODE_CAP {
		public int nValid;
		public string szNormal = new string((char)0, 32);
		public string szFaceNoExposure = new string((char)0, 32);
		public string szLicensePlate = new string((char)0, 32);
	}

	
	/// <summary>
	/// A height and width pair that starts at 0 by 0; several types below embed their own separate
	/// instances for face size limits and resolutions.
	/// </summary>
	public class tagHK_REGION_SIZE {
		public int nHeight;
		public int nWidth;
	}

	
	/// <summary>
	/// Seventeen 32-character NUL strings plus nValid, held per channel as AudioAlarm.
	/// </summary>
	public class _HK_AUDIO_ALARM_TYPE {
		public int nValid;
		public string Custom = new string((char)0, 32);
		public string Alarm = new string((char)0, 32);
		public string Dog = new string((char)0, 32);
		public string Warning = new string((char)0, 32);
		public string Monitoring = new string((char)0, 32);
		public string Welcome = new string((char)0, 32);
		public string DeepWater = new string((char)0, 32);
		public string PrivateTerritory = new string((char)0, 32);
		public string DangerZone = new string((char)0, 32);
		public string ValuableObjects = new string((char)0, 32);
		public string HighWarning = new string((char)0, 32);
		public string PrivateParking = new string((char)0, 32);
		public string HasFaceMask = new string((char)0, 32);
		public string NoFaceMask = new string((char)0, 32);
		public string MindPersonalBelongings = new string((char)0, 32);
		public string CatchThief = new string((char)0, 32);
		public string Help = new string((char)0, 32);
	}

	/// <summary>
	/// Two 32-character NUL strings plus an int, held per channel as AudioCodec.
	/// </summary>
	public class _HK_AUDIO_CODEC {
		public int nValid;
		public string G711uSupport = new string((char)0, 32);
		public string G711aSupport = new string((char)0, 32);
	}

	
	/// <summary>
	/// One 32-character NUL string plus an int.
	/// </summary>
	public class _HK_BINOCULAR_CAP {
		public int nValid;
		public string Support = new string((char)0, 32);
	}

	
	/// <summary>
	/// Twelve 32-character NUL strings plus nValid, held per channel as SmartEvent.
	/// </summary>
	public class _HK_DEVICE_SMART_EVENT {
		public int nValid;
		public string PeopleDetect = new string((char)0, 32);
		public string FaceSnap = new string((char)0, 32);
		public string FaceRecognition = new string((char)0, 32);
		public string Ai265Plus = new string((char)0, 32);
		public string AiFace = new string((char)0, 32);
		public string PeopleTrack = new string((char)0, 32);
		public string FaceBase = new string((char)0, 32);
		public string FaceBaseDetector = new string((char)0, 32);
		public string BehaviorAnalysis = new string((char)0, 32);
		public string BehaviorAnalyzer = new string((char)0, 32);
		public string PIR = new string((char)0, 32);
		public string TalkingForward = new string((char)0, 32);
	}

	
	/// <summary>
	/// Describes one channel; constructing it builds seven nested objects, from SmartEvent down to
	/// ImageMode, so only its own int and string fields need filling.
	/// </summary>
	public class HK_DEVICE_CHANNEL_FUNCTION {
		public int nValid;
		/// <summary>
		/// Starts at 0, so a new instance and one filled for channel 0 cannot be told apart by this
		/// field alone.
		/// </summary>
		public int nChannelID;
		public string szColorNight = new string((char)0, 32);
		public string szIntelligentNight = new string((char)0, 32);
		public string szInfraredLight = new string((char)0, 32);
		public string VarWriteControlMode = new string((char)0, 32);
		public string szWhiteLight = new string((char)0, 32);
		public string szNormalWhite = new string((char)0, 32);
		public string NormalInfrared = new string((char)0, 32);
		public string AutoFocus = new string((char)0, 32);
		public string szPTZAdvanceCruise = new string((char)0, 32);
		public string szPTZAdvanceWatch = new string((char)0, 32);
		public string LightFilling = new string((char)0, 32);
		public string FaceBrightness = new string((char)0, 32);
		/// <summary>
		/// The five MOSD ints form a separate numeric group inside the string fields; all read 0 on
		/// a new object.
		/// </summary>
		public int MOSDCount;
		public int MOSDTotalChar;
		public int MOSDLineCount;
		public int MOSDTotalCharPerCount;
		public int MOSDCord;
		public string MultilineOSD = new string((char)0, 32);
		public string OsdZoomOverlay = new string((char)0, 32);
		public _HK_DEVICE_SMART_EVENT SmartEvent = new _HK_DEVICE_SMART_EVENT();
		public _HK_AUDIO_CODEC AudioCodec = new _HK_AUDIO_CODEC();
		/// <summary>
		/// FaceMaxDetect and FaceMinDetect are distinct instances, so setting the maximum to 1920
		/// by 1080 leaves the minimum at 0 by 0.
		/// </summary>
		public tagHK_REGION_SIZE FaceMaxDetect = new tagHK_REGION_SIZE();
		public tagHK_REGION_SIZE FaceMinDetect = new tagHK_REGION_SIZE();
		public _HK_AUDIO_ALARM_TYPE AudioAlarm = new _HK_AUDIO_ALARM_TYPE();
		public _HK_MOTION_SENSITIVITY_CAP struMotionSensitivityCap = new _HK_MOTION_SENSITIVITY_CAP();
		public _HK_IMAGE_MODE_CAP ImageMode = new _HK_IMAGE_MODE_CAP();
	}

	
	public class HK_DEVICE_CHANNEL_FUNCTION_LIST {
		public int nValid;
		/// <summary>
		/// The array has one slot, and that slot is null; struChannelList[0].nChannelID throws
		/// NullReferenceException until an HK_DEVICE_CHANNEL_FUNCTION is assigned, and holding more
		/// channels means replacing the whole array.
		/// </summary>
		public HK_DEVICE_CHANNEL_FUNCTION[] struChannelList = new HK_DEVICE_CHANNEL_FUNCTION[1];
	}

	
	/// <summary>
	/// Wraps one channel list, built when this object is built, so only the list's array slot needs
	/// filling.
	/// </summary>
	public class HK_DEVICE_ABOUT_CHANNEL {
		public int nValid;
		public HK_DEVICE_CHANNEL_FUNCTION_LIST struAboutChannel = new HK_DEVICE_CHANNEL_FUNCTION_LIST();
	}

	
	/// <summary>
	/// The top of the capability tree: three counts start at 0, and the device and channel branches
	/// are built at once, though the single channel slot in HK_DEVICE_CHANNEL_FUNCTION_LIST is
	/// still null.
	/// </summary>
	public class HK_DEVICE_CAP {
		public int nValid;
		public int StreamCount;
		public int AlarmOutCount;
		public int AlarmInCount;
		public _HK_DEVICE_FUNCTION_LIST struCapAboutDevice = new _HK_DEVICE_FUNCTION_LIST();
		public HK_DEVICE_ABOUT_CHANNEL struCapAboutChannel = new HK_DEVICE_ABOUT_CHANNEL();

	}

	
	/// <summary>
	/// Uses bValid rather than nValid, but the field is still an int that starts at 0.
	/// </summary>
	public class tagHK_PTZ_ADVANCE_CONFIG {
		public int bValid;
		public string strCruiseEnable = new string((char)0, 32);
		/// <summary>
		/// The cruise begin and end preset numbers both start at 0, and so do the watch pair below.
		/// </summary>
		public int nBeginPresetNumForCruise;
		public int nEndPresetNumForCruise;
		public string BeginPresetActionForCruise = new string((char)0, 32);
		public string EndPresetActionForCruise = new string((char)0, 32);
		public string strWatchEnable = new string((char)0, 32);
		public int nBeginPresetNumForWatch;
		public int nEndPresetNumForWatch;
		public string BeginPresetActionForWatch = new string((char)0, 32);
		public string EndPresetActionForWatch = new string((char)0, 32);
	}

	
	/// <summary>
	/// strAudioType is 64 NULs, twice the width of strEnable, so text that fits here may not fit
	/// the 32-character fields.
	/// </summary>
	public class tagHK_AUDIO_ALARM_CONFIG {
		public int bValid;
		public string strEnable = new string((char)0, 32);
		public string strAudioType = new string((char)0, 64);
		public int nAudioDelayOutput;
		public int nAudioVolume;
	}

	/// <summary>
	/// Four region slots, each null until assigned.
	/// </summary>
	public class tagHKPeopleDetectRegionList {
		public int nValid;
		public tagHKRegion[] struRegion = new tagHKRegion[4];
	}

	/// <summary>
	/// Holds sensitivity twice, as the 32-character string strSenstive and as the int SenstiveV1;
	/// the two are separate fields and setting one does not change the other.
	/// </summary>
	public class tagHKPicturePeopleDetect {
		public int nValid;
		public string strEnable = new string((char)0, 32);
		public string strSenstive = new string((char)0, 32);
		public int SenstiveV1;
		public string Track = new string((char)0, 32);
		public string AIH265Plus = new string((char)0, 32);
		public string AIFace = new string((char)0, 32);
		public string MainStreamOverlay = new string((char)0, 32);
		public string SubStreamOverlay = new string((char)0, 32);
		public string IsPushPeopleImage = new string((char)0, 32);
		/// <summary>
		/// The region list, trigger and schedule objects are built with the parent, but the region
		/// list's four array slots are still null.
		/// </summary>
		public tagHKPeopleDetectRegionList struPeopleDetectRegionList = new tagHKPeopleDetectRegionList();
		public tagHKTrigger struPeopleDetectTrigger = new tagHKTrigger();
		public tagHKSchedule struPeopleDetectSchedule = new tagHKSchedule();
	}

	
	/// <summary>
	/// Four 32-character NUL strings for two user name and password pairs.
	/// </summary>
	public class tagHY_DVR_MODIFY_PASSWORD_BY_TEMP_SECRET_KEY {
		public int nValid;
		public string strSuperUserName = new string((char)0, 32);
		public string strSuperPassword = new string((char)0, 32);
		public string strModifyUserName = new string((char)0, 32);
		public string strModifyPassword = new string((char)0, 32);
	}

	/// <summary>
	/// Keeps maximum and minimum face sizes as two separate tagHK_REGION_SIZE objects, both 0 by 0
	/// at start.
	/// </summary>
	public class tagHK_FACE_SNAP_FILTER_REGION {
		public int nValid;
		public int nChannelID;
		public tagHK_REGION_SIZE struMaxFaceRegionSize = new tagHK_REGION_SIZE();
		public tagHK_REGION_SIZE struMinFaceRegionSize = new tagHK_REGION_SIZE();
	}

	/// <summary>
	/// Holds a single region object, built with this object.
	/// </summary>
	public class tagHK_FACE_SNAP_DETECT_REGION {
		public int nValid;
		public int nChannelID;
		public tagHKRegion struFaceDetectRegion = new tagHKRegion();
	}

	/// <summary>
	/// Two counts, both 0 on a new object.
	/// </summary>
	public class tagHK_FACE_SNAP_MODE_AUTO {
		public int nValid;
		public int nSnapshotCount;
		public int nSnapShotInterval;
	}

	/// <summary>
	/// Adds nIsSupportSnapshotInterval, an int next to nSnapShotInterval; both start at 0.
	/// </summary>
	public class tagHK_FACE_SNAP_MODE_FAST {
		public int nValid;
		public int nSnapshotCount;
		public int nIsSupportSnapshotInterval;
		public int nSnapShotInterval;
	}

	/// <summary>
	/// Extends the fast-mode fields with a delay pair, nIsSupportSnaphotDelay and nSnapShotDelay.
	/// </summary>
	public class tagHK_FACE_SNAP_MODE_OPTIMAL {
		public int nValid;
		public int nSnapshotCount;
		public int nIsSupportSnapshotInterval;
		public int nSnapShotInterval;
		public int nIsSupportSnaphotDelay;
		public int nSnapShotDelay;
	}

	/// <summary>
	/// A max/min pair; a new instance describes the range 0 to 0, so any use as a limit needs both
	/// ends set.
	/// </summary>
	public class tagHK_SECTION_THRESHOLD {
		public int nMaxValue;
		public int nMinValue;
	}

	/// <summary>
	/// Four separate threshold ranges, each starting at 0 to 0, plus a quality threshold int.
	/// </summary>
	public class tagHK_FACE_SNAP_MODE_CUSTOM {
		public int nValid;
		public int nSnapshotCount;
		public tagHK_SECTION_THRESHOLD struObliqueAngle = new tagHK_SECTION_THRESHOLD();
		public tagHK_SECTION_THRESHOLD struPitchAngle = new tagHK_SECTION_THRESHOLD();
		public tagHK_SECTION_THRESHOLD struSideAngle = new tagHK_SECTION_THRESHOLD();
		public tagHK_SECTION_THRESHOLD struFuzzyDegree = new tagHK_SECTION_THRESHOLD();
		public int nPicQualityThreshold;
	}

	/// <summary>
	/// All four mode objects exist at once whatever cFaceSnapMode holds, so filling one mode's
	/// fields does not clear the others.
	/// </summary>
	public class tagHK_FACE_SNAP_CONFIG {
		public int nValid;
		public int nChannelID;
		
		public string cFaceSnapMode = new string((char)0, 32);
		public string cCutoutMode = new string((char)0, 32);
		
		public tagHK_FACE_SNAP_MODE_AUTO struFaceSnapModeAuto = new tagHK_FACE_SNAP_MODE_AUTO();
		public tagHK_FACE_SNAP_MODE_FAST struFaceSnapModeFast = new tagHK_FACE_SNAP_MODE_FAST();
		public tagHK_FACE_SNAP_MODE_OPTIMAL struFaceSnapModeOptimal = new tagHK_FACE_SNAP_MODE_OPTIMAL();
		public tagHK_FACE_SNAP_MODE_CUSTOM struFaceSnapModeCustom = new tagHK_FACE_SNAP_MODE_CUSTOM();
	}

	/// <summary>
	/// The only type here with no nValid field: just two 32-character NUL strings.
	/// </summary>
	public class tagHK_FACE_TRACK_FRAME {
		public string strEnableFaceTrackFrame = new string((char)0, 32);
		public string strEnableBackEndSuperposition = new string((char)0, 32);
	}

	/// <summary>
	/// Three separate track-frame objects, so each stream's settings change on their own.
	/// </summary>
	public class tagHK_FACE_SNAP_OVERLAY_INFO {
		public int nValid;
		public int nChannelID;
		public tagHK_FACE_TRACK_FRAME struFaceTrackFrame = new tagHK_FACE_TRACK_FRAME();
		public tagHK_FACE_TRACK_FRAME struFaceTrackFrame_SubStream = new tagHK_FACE_TRACK_FRAME();
		public tagHK_FACE_TRACK_FRAME struFaceTrackFrame_SecondSubStream = new tagHK_FACE_TRACK_FRAME();
		public string strEnableFaceStatistcs = new string((char)0, 32);
	}

	/// <summary>
	/// nGroupID is a 64-bit long here, and in most other group and person types.
	/// </summary>
	public class tagHK_CREATE_FACE_GROUP {
		public int nValid;
		public string strGroupName = new string((char)0, 32);
		public long nGroupID;
	}

	public class tagHK_MODIFY_FACE_GROUP {
		public int nValid;
		public long nGroupID;
		public string strGroupName = new string((char)0, 32);
	}

	public class tagHK_DELETE_FACE_GROUP {
		public int nValid;
		public long nGroupID;
		public string strIsDelBindFace = new string((char)0, 32);
	}

	/// <summary>
	/// One group's details; nPersonInfoCount starts at 0.
	/// </summary>
	public class tagHK_FACE_GROUP_INFO {
		public int nValid;
		public long nGroupID;
		public string strGroupName = new string((char)0, 32);
		public string strCreateTime = new string((char)0, 32);
		public string strAvailableStatus = new string((char)0, 32);
		public int nPersonInfoCount;
	}

	public class tagHK_FACE_GROUP_INFO_LIST {
		public int nValid;
		/// <summary>
		/// Sixteen slots, each null until a tagHK_FACE_GROUP_INFO is assigned.
		/// </summary>
		public tagHK_FACE_GROUP_INFO[] struFaceGroupInfo = new tagHK_FACE_GROUP_INFO[16];
	}

	public class tagHK_FACE_RECO_MODULE_WORK_STATE {
		public int nValid;
		public string strWorkState = new string((char)0, 32);
		public int nErrorCode;
	}

	/// <summary>
	/// Field widths differ: name fields 32 characters, country 64, address 256, birthday 16.
	/// </summary>
	public class tagHK_CHECK_PERSON_INFO {
		public int nValid;
		public long nPersonID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strBirthday = new string((char)0, 16);
	}

	public class tagHK_ADD_PERSON_INFO {
		public int nValid;
		public long nGroupID;
		public string IgnoreError = new string((char)0, 32);
		/// <summary>
		/// UniqueId is 33 NULs, one more than the 32 of the other short strings.
		/// </summary>
		public string UniqueId = new string((char)0, 33);
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strBirthday = new string((char)0, 16);
		public int nFaceImageID;
		public int nPicLenght;
		/// <summary>
		/// A ushort array of one zero element, separate from the nPicLenght int, which starts at 0.
		/// </summary>
		public ushort[] PicturePath = new ushort[1];
	}

	/// <summary>
	/// Two ints and two longs, all starting at 0.
	/// </summary>
	public class _HK_FACE_DB_STATUS {
		public int nValid;
		public int ErrorCode;
		public long PersonId;
		public long UniqueId;
	}

	public class tagHK_DELETE_PERSON_INFO {
		public int nValid;
		public long nGroupID;
		public long nPersonID;
		public string strDeletePicture = new string((char)0, 32);
	}

	public class tagHK_DELETE_PERSON_INFO_LIST {
		public int nValid;
		/// <summary>
		/// One hundred slots, all null until filled.
		/// </summary>
		public tagHK_DELETE_PERSON_INFO[] struDeletePersonInfo = new tagHK_DELETE_PERSON_INFO[100];
	}

	/// <summary>
	/// Source group, destination group and person id, all 64-bit and starting at 0.
	/// </summary>
	public class tagHK_BIND_AND_UNBIND_PERSON_INFO {
		public int nValid;
		public long nSrcGroupID;
		public long nDstGroupID;
		public long nPersonID;
	}

	public class tagHK_BIND_AND_UNBIND_PERSON_INFO_LIST {
		public int nValid;
		/// <summary>
		/// One hundred slots, all null until filled.
		/// </summary>
		public tagHK_BIND_AND_UNBIND_PERSON_INFO[] struBindAndUnBindPersonInfo = new tagHK_BIND_AND_UNBIND_PERSON_INFO[100];
	}

	/// <summary>
	/// The same person fields as tagHK_CHECK_PERSON_INFO, plus two picture ints.
	/// </summary>
	public class tagHK_MODIFY_PERSON_INFO {
		public int nValid;
		public long nPersonID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strBirthday = new string((char)0, 16);
		public int nFaceImageID;
		public int nPicLenght;
	}

	public class tagHK_UPDATE_IMAGE_INFO {
		public int nValid;
		public long nPersonID;
		public int nPictureID;
		public int nPicLenght;
		/// <summary>
		/// A one-element ushort array holding 0.
		/// </summary>
		public ushort[] PicturePath = new ushort[1];
	}

	public class tagHK_PERSON_INFO_LIST_PARAM {
		public int nValid;
		public long nGroupID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strStartBirthday = new string((char)0, 16);
		public string strStopBirthday = new string((char)0, 16);
		/// <summary>
		/// Page number and page size both start at 0.
		/// </summary>
		public int nPageNum;
		public int nPageSize;
	}

	public class tagHK_PERSON_INFO_PARAM {
		public int nValid;
		public long nGroupID;
		public long nPersonID;
	}

	/// <summary>
	/// The same filter fields as tagHK_PERSON_INFO_LIST_PARAM, with a count field in place of
	/// paging.
	/// </summary>
	public class tagHK_PERSON_INFO_COUNT {
		public int nValid;
		public long nGroupID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strStartBirthday = new string((char)0, 16);
		public string strStopBirthday = new string((char)0, 16);
		public int nPersonInfoCount;
	}

	public class tagHK_PERSON_INFO {
		public int nValid;
		public long nGroupID;
		public long nPersonID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strBirthday = new string((char)0, 16);
		/// <summary>
		/// strModelState is 16 characters wide, half the width of the other short strings.
		/// </summary>
		public string strModelState = new string((char)0, 16);
		public int nFaceImageID;
	}

	public class tagHK_PERSON_INFO_LIST {
		public int nValid;
		public int nGroupID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strStartBirthday = new string((char)0, 16);
		public string strStopBirthday = new string((char)0, 16);
		public int nPageSize;
		public int nPageNum;
		/// <summary>
		/// One slot, null on a new object; holding more persons means replacing the array.
		/// </summary>
		public tagHK_PERSON_INFO[] PersonInfoList = new tagHK_PERSON_INFO[1];
	}

	public class tagHK_IMAGE_INFO_PARAM {
		public int nValid;
		public long nPersonID;
		public int nPictureID;
		/// <summary>
		/// A one-element ushort array holding 0.
		/// </summary>
		public ushort[] PicturePath = new ushort[1];
	}

	public class tagHK_RULE_FACE_GROUP {
		public int nValid;
		public string strEnable = new string((char)0, 32);
		public string strGroupName = new string((char)0, 32);
		public long nGroupID;
	}

	public class tagHK_RULE_FACE_GROUP_LIST {
		public int nValid;
		/// <summary>
		/// Sixteen group slots, all null until filled.
		/// </summary>
		public tagHK_RULE_FACE_GROUP[] struRuleFaceGroup = new tagHK_RULE_FACE_GROUP[16];
	}

	public class tagHK_SCHEDULE_RECO_THRESHOLD {
		public int nValid;
		public int nRecoThreshold;
		public string strStartTime = new string((char)0, 16);
		public string strStopTime = new string((char)0, 16);
	}

	public class tagHK_SCHEDULE_RECO_THRESHOLD_LIST {
		public int nValid;
		/// <summary>
		/// Four threshold slots, all null until filled.
		/// </summary>
		public tagHK_SCHEDULE_RECO_THRESHOLD[] struScheduleRecoThreshold = new tagHK_SCHEDULE_RECO_THRESHOLD[4];
	}

	/// <summary>
	/// Builds its group list, schedule, threshold list and handling trigger on construction, while
	/// the arrays inside the group and threshold lists still hold null.
	/// </summary>
	public class tagHK_FACE_RECO_RULE {
		public int nValid;
		public string strEnable = new string((char)0, 32);
		public tagHK_RULE_FACE_GROUP_LIST struFaceGroupList = new tagHK_RULE_FACE_GROUP_LIST();
		public int nCompareLimit;
		public tagHKSchedule struSchedule = new tagHKSchedule();
		public string strRecognitionRule = new string((char)0, 32);
		public tagHK_SCHEDULE_RECO_THRESHOLD_LIST struScheduleRecoThresholdList = new tagHK_SCHEDULE_RECO_THRESHOLD_LIST();
		public tagHKTrigger struHandleType = new tagHKTrigger();
	}

	public class tagHK_FACE_RECO_RULE_LIST {
		public int nValid;
		public int nChannelID;
		/// <summary>
		/// Four rule slots, all null until filled.
		/// </summary>
		public tagHK_FACE_RECO_RULE[] struFaceRecoRule = new tagHK_FACE_RECO_RULE[4];
	}

	/// <summary>
	/// Four separate size objects, all 0 by 0 at start.
	/// </summary>
	public class _HK_FACE_RECOGNITION_ABILITY_SNAPSHOT {
		public int nValid;
		public tagHK_REGION_SIZE Max = new tagHK_REGION_SIZE();
		public tagHK_REGION_SIZE Min = new tagHK_REGION_SIZE();
		public tagHK_REGION_SIZE MaxResolution = new tagHK_REGION_SIZE();
		public tagHK_REGION_SIZE DefaultResolution = new tagHK_REGION_SIZE();
	}

	public class _HK_FACE_TRACK_OVERLAY {
		public int nValid;
		public string IsSupportMainStream = new string((char)0, 32);
		public string IsSupportSubStream = new string((char)0, 32);
		public string IsSupportSecSubStream = new string((char)0, 32);
	}

	/// <summary>
	/// Builds FaceSnapshot and TrackOverlay at once; the four capacity ints start at 0.
	/// </summary>
	public class _HK_FACE_RECOGNITION_ABILITY {
		public int nValid;
		public string isSupportFaceReco = new string((char)0, 32);
		public _HK_FACE_RECOGNITION_ABILITY_SNAPSHOT FaceSnapshot = new _HK_FACE_RECOGNITION_ABILITY_SNAPSHOT();
		public int FaceGroupTotal;
		public int PersonPerFaceGroup;
		public int PersonByAllFaceGroup;
		public int PersonImageSize;
		public _HK_FACE_TRACK_OVERLAY TrackOverlay = new _HK_FACE_TRACK_OVERLAY();
	}

	/// <summary>
	/// A filter of group, rule, name, time range and result type, with the matched count returned
	/// in nFaceRecoRecordCount.
	/// </summary>
	public class tagHK_FACE_RECO_RECORD_COUNT {
		public int nValid;
		public long nGroupID;
		public int nRuleID;
		public string strName = new string((char)0, 32);
		public string strStartTime = new string((char)0, 32);
		public string strStopTime = new string((char)0, 32);
		public string strFaceRecoResultType = new string((char)0, 32);
		public int nFaceRecoRecordCount;
	}

	public class tagHK_FACE_RECO_RECORD {
		public int nValid;
		public long nLogID;
		public int nIsPass;
		/// <summary>
		/// Declared float despite its n prefix, so it can hold fractions such as 87.5.
		/// </summary>
		public float nSimilar;
		public string strTime = new string((char)0, 32);
		public int nRuleID;
		/// <summary>
		/// The snapshot path is 80 NULs, wider than the 32-character fields around it.
		/// </summary>
		public string strSnapshotPath = new string((char)0, 80);
		public string Temperature = new string((char)0, 32);
		public string TemperatureUnit = new string((char)0, 32);
		public string Fever = new string((char)0, 32);
		public string strGroupName = new string((char)0, 32);
		public long GroupID;
		public string strName = new string((char)0, 32);
		public long nPersonID;
		public string FaceMask = new string((char)0, 32);
		public string RecoValid = new string((char)0, 32);
	}

	public class tagHK_FACE_RECO_RECORD_LIST {
		public int nValid;
		public string strName = new string((char)0, 32);
		public string strStartTime = new string((char)0, 32);
		public string strStopTime = new string((char)0, 32);
		public string strFaceRecoResultType = new string((char)0, 32);
		public int nPagesize;
		public int nPageNum;
		public int nIsHasPath;
		public int nRuleID;
		public long nGroupID;
		/// <summary>
		/// One slot, null on a new object.
		/// </summary>
		public tagHK_FACE_RECO_RECORD[] MatchedRecordList = new tagHK_FACE_RECO_RECORD[1];
	}

	/// <summary>
	/// A result code and picture flag, then the same person fields as the person types above.
	/// </summary>
	public class tagHK_FACE_RECO_RECORD_DETAIL {
		public int nValid;
		public int nFaceRecoResult;
		public int nIsPicture;
		public long nLogID;
		public long nPersonID;
		public string strName = new string((char)0, 32);
		public string strSex = new string((char)0, 32);
		public string strCertificateType = new string((char)0, 32);
		public string strCertificateID = new string((char)0, 32);
		public string strCountry = new string((char)0, 64);
		public string strAddress = new string((char)0, 256);
		public string strBirthday = new string((char)0, 16);
	}

	public class tagHK_FACE_RECO_RECORD_SNAPSHOT {
		public int nValid;
		public string SourcePath = new string((char)0, 256);
		/// <summary>
		/// Unlike the 256-character SourcePath string, this is a ushort array of 260 elements, all
		/// 0.
		/// </summary>
		public ushort[] DestinationPath = new ushort[260];

	}

	public class tagHK_FACE_RECO_RESULT_IMAGE {
		public int nValid;
		public long nLogID;
		/// <summary>
		/// A one-element ushort array holding 0.
		/// </summary>
		public ushort[] PicturePath = new ushort[1];
	}

	public class tagHK_FACE_DETECT_REGION_THRESHOLD_FOR_MULTI {
		public int nValid;
		/// <summary>
		/// Two region slots, both null until assigned.
		/// </summary>
		public tagHKRegion[] struRegionThreshold = new tagHKRegion[2];
	}

	public class tagHK_FACE_DETECT_REGION_FOR_MULTI {
		public int nValid;
		/// <summary>
		/// A single region built with the parent.
		/// </summary>
		public tagHKRegion struFocus = new tagHKRegion();
	}
}
