/*
 * Builds JSON request strings for device SDK commands and parses the JSON replies that come back
 * through native string pointers. Each request builder creates a JObject with an integer "cmdId"
 * plus that command's fields, serializes it into the out parameter strroot, and returns the
 * command id so the caller has both the id and the payload. Each reply parser reads an ANSI C
 * string from an IntPtr, deserializes it, and maps selected fields into a ref object, a ref model,
 * or a returned count or status. The class holds no per-call state; the only shared state is the
 * lazily created singleton and its lock object. Parsers differ in error handling: some catch and
 * log, some swallow, and some let exceptions reach the caller.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using ToolCore;
using ToolModels;
using System.Collections.Generic;

namespace BelnoLix
{
    /// <summary>
    /// Stateless singleton: every method works only on its arguments, so calls can be made in any
    /// order and from any thread once Instance has been obtained.
    /// </summary>
    public class ClassJson
    {
        /// <summary>
        /// Created on first access to Instance and never reset afterwards.
        /// </summary>
        private static ClassJson _instance;
        /// <summary>
        /// Private so Instance is the only way to get an object of this class.
        /// </summary>
        private ClassJson()
        {
        }

        /// <summary>
        /// Lazily creates the single ClassJson with double-checked locking on _sLock.
        /// </summary>
        public static ClassJson Instance
        {
            get
            {
                // Unlocked first check so calls after creation skip the lock.
                if (_instance == null)
                {
                    // _sLock is declared at the bottom of the class, but static field initializers
                    // run before any static member is used, so it is already non-null here.
                    lock (_sLock)
                    {
                        // Second check inside the lock stops two threads that both passed the
                        // outer check from each creating an instance.
                        if (_instance == null)
                        {
                            _instance = new ClassJson();
                        }
                    }
                }
                return _instance;
            }
        }

        #region 烧录数据  OEMID

        /// <summary>
        /// EC_CMD_ID_SET_FACTORY_DATA_V3  
        /// 设置产测信息，UID和秘钥等
        /// </summary>
        public EC_SDK_CMD_ID SetFactoryData(string uid_1, string uid_2, string uid_3, string uid_4, out string strroot, bool istuya = true)
        {
            // The field layout depends on istuya: true sends the three tuya_* keys from
            // uid_1..uid_3 and ignores uid_4; false sends uid, p2p_pwd, wipn_key and license from
            // uid_1..uid_4. Both layouts use the same command id.
            JObject joRoot = new JObject();
            joRoot["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_FACTORY_DATA_V3;
            // With the default istuya = true, a call SetFactoryData("a","b","c","d", out s) gives
            // {"cmdId":<id>,"tuya_uuid":"a","tuya_pid":"b","tuya_key":"c"}.
            if (istuya)
            {
                joRoot["tuya_uuid"] = uid_1;
                joRoot["tuya_pid"] = uid_2;
                joRoot["tuya_key"] = uid_3;
            }
            else
            {
                joRoot["uid"] = uid_1;
                joRoot["p2p_pwd"] = uid_2;
                joRoot["wipn_key"] = uid_3;
                joRoot["license"] = uid_4;
            }
            // Null string arguments are stored as JSON null values rather than being left out of
            // the object.
            strroot = JsonConvert.SerializeObject(joRoot);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_FACTORY_DATA_V3;
        }


        /// <summary>
        /// EC_CMD_ID_SET_TUYA_PID  
        /// 单独设置涂鸦PID
        /// </summary>
        public EC_SDK_CMD_ID SetTuyaPID(string pid, out string strroot)
        {
            // Sends only the PID, so it can change that one value without resending the other
            // factory fields.
            JObject joRoot = new JObject();
            joRoot["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_TUYA_PID;          
            joRoot["tuya_pid"] = pid;
            strroot = JsonConvert.SerializeObject(joRoot);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_TUYA_PID;
        }

        /// <summary>
        /// EC_CMD_ID_SET_CMCC_PID
        /// 设置CMCC产测信息
        /// </summary>
        public EC_SDK_CMD_ID SetFactoryCMCCData(OEMGetImpResult oEMGetImpResult, string productTypeName, out string strroot)
        {
            // When oEMGetImpResult is null the payload holds only cmdId, and the five identity
            // fields are left out.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_CMCC_PID;
            if (oEMGetImpResult != null)
            {
                // deviceVendor comes from the separate productTypeName argument; the other four
                // values come from the result object. ResultSetFactoryCMCCData later compares the
                // device's echo of those four.
                json["deviceVendor"] = productTypeName;
                json["deviceSN"] = oEMGetImpResult.DeviceNum;
                json["deviceCMEI"] = oEMGetImpResult.Cmei;
                json["videoAuthKey"] = oEMGetImpResult.DeviceCode;
                json["loginAuthKey"] = oEMGetImpResult.DevicePwd;
            }
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_CMCC_PID;
        }


        /// <summary>
        /// EC_CMD_ID_CLEAN_UID
        /// 清除UID
        /// </summary>
        public EC_SDK_CMD_ID CleanFactorUID(out string strroot)
        {
            // The payload carries the factory-data-v3 command id and fills both field layouts used
            // by SetFactoryData: fixed placeholder text for the non-Tuya keys and empty strings
            // for tuya_key and tuya_pid. One request therefore overwrites both sets.
            JObject joRoot = new JObject();
            joRoot["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_FACTORY_DATA_V3;
            joRoot["uid"] = "UID_PLACEHOLDER";
            joRoot["p2p_pwd"] = "P2P_PASSWORD_PLACEHOLDER";
            joRoot["wipn_key"] = "WIPN_KEY_PLACEHOLDER";
            joRoot["license"] = "LICENSE_PLACEHOLDER";
            joRoot["tuya_key"] = "";
            joRoot["tuya_pid"] = "";
            strroot = JsonConvert.SerializeObject(joRoot);
            // The returned id is EC_CMD_ID_CLEAN_UID, which differs from the cmdId written into
            // strroot above.
            return EC_SDK_CMD_ID.EC_CMD_ID_CLEAN_UID;
        }

        /// <summary>
        /// EC_CMD_ID_GET_CMCC_PID
        /// 获取CMCC产测信息
        /// </summary>
        public EC_SDK_CMD_ID GetFactoryCMCCData(out string strroot)
        {
            // Read-only request with no payload; the reply is parsed by ResultGetFactoryCMCCData.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_GET_CMCC_PID;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_GET_CMCC_PID;
        }

        /// <summary>
        /// EC_CMD_ID_SET_SN
        /// 设置灌装SN 2020.4.14烧录数据  OEMID
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetFactorySNData(string SN, out string strroot)
        {
            // The key is spelled "DevSN"; ResultSetSN reads the same key back from the reply.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_SN;
            json["DevSN"] = SN;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_SN;
        }

        #endregion

        #region 设置相关
        /// <summary>
        /// EC_CMD_ID_SET_OPEN_OR_CLOSE_LAMP
        ///打开补光灯
        /// </summary>
        public EC_SDK_CMD_ID SetLamp(int openLamp, out string strroot)
        {
            JObject json = new JObject();
            // onoff takes the integer exactly as passed, with no range check.
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_OPEN_OR_CLOSE_LAMP; //灯的开关控制
            json["onoff"] = openLamp;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_OPEN_OR_CLOSE_LAMP;//灯的开关控制
        }

        /// <summary>
        /// EC_SDK_CMD_ID_SET_PTZ_CONTROL
        ///PTZ设置
        ///IPC支持
        /// </summary>
        public EC_SDK_CMD_ID SetPTZ(int PtzDirection, out string strroot)
        {
            // PtzDirection is sent unchecked, so a value outside the listed directions reaches the
            // device unchanged.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_PTZ_CONTROL;
            json["PtzDirection"] = PtzDirection;//  87 PTZ控制 0-右转 1-左转 2-上转 3-下转 8-停止
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_PTZ_CONTROL;
        }

        /// <summary>
        ///  EC_SDK_CMD_ID_GET_PIR_INFO
        /// 2.2.4 获取PIR状态信息
        /// </summary>
        public EC_SDK_CMD_ID GetPir(out string strroot)
        {
            // Request with no parameters; the reply is turned into a dictionary by ResultGetPir.
            JObject joRoot = new JObject();
            joRoot["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_PIR_INFO;
            strroot = JsonConvert.SerializeObject(joRoot);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_PIR_INFO;
        }

        /// <summary>
        /// 获取补光灯设置
        /// EC_SDK_CMD_ID_GET_LED_FILL_LIGHT_SETTING
        /// </summary>
        public EC_SDK_CMD_ID GetLight(out string strroot)
        {
            // No-parameter query; its reply is parsed by ResultGetLight.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_LED_FILL_LIGHT_SETTING;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_LED_FILL_LIGHT_SETTING;
        }

        /// <summary>
        /// EC_SDK_CMD_ID_SET_LED_FILL_LIGHT_SETTING
        ///设置补光灯
        /// </summary>
        public EC_SDK_CMD_ID SetLight(int mode, out string strroot)
        {
            // mode is sent unchecked; the mode values listed in ResultGetLight describe the reply
            // side.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_SET_LED_FILL_LIGHT_SETTING;
            json["mode"] = mode;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_SET_LED_FILL_LIGHT_SETTING;
        }

        /// <summary>
        /// 双灯模式
        /// EC_CMD_ID_SET_DUAL_LED_MODE
        /// </summary>
        /// <param name="mode"> 048 双灯模式 模式 0 彩色黑白自适应 1 彩色模式 2 黑白模式</param>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SeLEDMODE(int mode, out string strroot)
        {
            // Same payload shape as SetLight (cmdId plus mode) but a different command id.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_DUAL_LED_MODE;
            json["mode"] = mode;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_DUAL_LED_MODE;
        }

        /// <summary>
        /// 播放铃声
        ///EC_CMD_ID_START_PLAY_SIREN
        /// </summary>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetPLAYSIREN(out string strroot)
        {
            // sirenId and repeatTimes are fixed at 1, so callers cannot pick another ring or
            // repeat count.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_START_PLAY_SIREN; //通知开始播放铃声 控制
            json["sirenId"] = 1;//铃声ID，目前只有1
            json["repeatTimes"] = 1;//重复次数，默认为1
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_START_PLAY_SIREN; //通知开始播放铃声 控制
        }

        /// <summary>
        /// EC_SDK_CMD_ID_SET_PIR_INFO
        /// 设置Pir
        /// </summary>
        public EC_SDK_CMD_ID SetPir(int openPir, out string strroot)
        {
            // Only enable comes from the caller; every other PIR field takes whatever a newly
            // constructed videoPirInfo holds. Each call therefore resets sensitivity, schedule,
            // area and AI settings to those defaults.
            videoPirInfo videoPir = new videoPirInfo();
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_SET_PIR_INFO;
            json["enable"] = openPir;
            json["sensitivity"] = videoPir.pirSensitivityValue;
            json["weekBitmap"] = videoPir.pirTimeValue;
            json["detectTimeSun"] = videoPir.pirWeekTime_0;
            json["detectTimeMon"] = videoPir.pirWeekTime_1;
            json["detectTimeTue"] = videoPir.pirWeekTime_2;
            json["detectTimeWed"] = videoPir.pirWeekTime_3;
            json["detectTimeThu"] = videoPir.pirWeekTime_4;
            json["detectTimeFri"] = videoPir.pirWeekTime_5;
            json["detectTimeSat"] = videoPir.pirWeekTime_6;
            json["recordDuration"] = videoPir.pirRecordDuration;
            json["area"] = videoPir.pirArea;
            json["loiteringTime"] = videoPir.pirLoteringTime;
            json["aiDetType"] = videoPir.pirAIDetType;
            json["aiDetSensitivity"] = videoPir.pirAIDetSensitivity;
            // The ROI array belongs to the local videoPirInfo, so zeroing it affects only this
            // payload. Every element is sent as 0, whatever the default contents were.
            for (int i = 0; i < videoPir.pirAIDetRoi.Length; i++)
            {
                videoPir.pirAIDetRoi[i] = 0;
            }
            // JArray.FromObject turns the array into a JSON array of numbers rather than a base64
            // string.
            json["aiDetRoi"] = JArray.FromObject(videoPir.pirAIDetRoi);
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_SET_PIR_INFO;
        }

        /// <summary>
        /// EC_CMD_ID_SET_WIFI
        /// 设置配网
        /// </summary>
        public EC_SDK_CMD_ID SetWifi(string wifiname, string wifipswd, int WIFIthreshold, out string strroot)
        {
            // The password is placed in the JSON as plain text; rssithreshold takes the integer
            // argument unchanged.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_SET_WIFI;
            json["wifiname"] = wifiname;
            json["wifipswd"] = wifipswd;
            json["rssithreshold"] = WIFIthreshold;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_SET_WIFI;
        }

        /// <summary>
        ///EC_SDK_CMD_ID_RESTORE_TO_FACTORY
        ///恢复出厂设置丶
        /// </summary>
        public EC_SDK_CMD_ID RemotFfactory(out string strroot)
        {
            // Sends no parameters; its result parser ResultRemotFfactory does not read the reply
            // at all.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_RESTORE_TO_FACTORY;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_RESTORE_TO_FACTORY;
        }

        /// <summary>
        ///EC_SDK_CMD_ID_GET_DEV_INFO
        ///获取设备信息
        /// </summary>
        public EC_SDK_CMD_ID GetDevInfo(out string strroot)
        {
            // Query only; ResultGetDevInfo picks the known keys out of the reply.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_DEV_INFO;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_GET_DEV_INFO;
        }


        /// <summary>
        ///EC_SDK_CMD_ID_FORMAT_SD_CARD
        ///格式化存储卡
        /// </summary>
        public EC_SDK_CMD_ID SetSdInfo(out string strroot)
        {
            // Despite the Set prefix this sends only the format command; the outcome is mapped to
            // a message by ResultSetSdInfo.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_SDK_CMD_ID_FORMAT_SD_CARD;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_SDK_CMD_ID_FORMAT_SD_CARD;
        }


        /// <summary>
        /// 通用通讯 取消 发送空返回值
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetCmd(EC_SDK_CMD_ID cmd, out string strroot)
        {
            // Generic builder: any command id with no payload, and the same id is returned.
            JObject json = new JObject();
            json["cmdId"] = (int)cmd;
            strroot = JsonConvert.SerializeObject(json);
            return cmd;
        }

        /// <summary>
        /// 通用通讯， 发送有内容的 如字节数组 有返回值
        /// </summary>
        public EC_SDK_CMD_ID SetSdArray(EC_SDK_CMD_ID eC_SDK_CMD_ID, byte[] data, int dataLenth, out string strroot)
        {
            // data and dataLenth both go to Base64Helper, and dataLenth is also sent as "lenth" so
            // the receiver knows the intended byte count. ResultSdArray reads the same key
            // spelling.
            var base64_str = Base64Helper.ConvertToBase64(data, dataLenth);
            JObject json = new JObject();
            json["cmdId"] = (int)eC_SDK_CMD_ID;
            json["lenth"] = dataLenth;
            json["data"] = base64_str;

            strroot = JsonConvert.SerializeObject(json);
            return eC_SDK_CMD_ID;
        }
        #endregion

        #region 设置结果相关
        /// <summary>
        ///通用通讯，获取返回字节数组的结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int GetSdArray(IntPtr replyData, out byte[] datas)
        {
            // Counterpart of SetSdArray for replies: takes the base64 "data" field, decodes it
            // into datas and returns its length.
            var reply = Marshal.PtrToStringAnsi(replyData);
            // There is no try block, so a reply that is not a JSON object, or that has no "data"
            // key, throws to the caller and datas is never assigned.
            string base64_str = ((JObject)JsonConvert.DeserializeObject(reply))["data"].ToString();
            datas =Base64Helper.ConvertFromBase64ToBys(base64_str);
            return datas.Length;
        }

        /// <summary>
        /// EC_CMD_ID_SET_FACTORY_DATA_V3
        /// 灌装设置产测数据的结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultSetFactoryData(IntPtr replyData, ref object obj)
        {
            // Always returns 0; the device outcome is reported only through the localized message
            // placed in obj.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            // If deserialization gives null, obj is left as the caller passed it.
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            if (root != null)
            {
                // A missing "result" key throws here, because ToString is called on a null token.
                // A non-integer value makes TryParse set result to 0, which selects the first
                // message.
                int.TryParse(root["result"].ToString(), out  result);
                if (result == 0)
                {
                    obj = LangHelper.GetResource("BelnoLix_ClassJson_1");
                }
                else
                {
                    obj = LangHelper.GetResource("BelnoLix_ClassJson_2");
                }
            }
            return 0;
        }

        /// <summary>
        /// EC_CMD_ID_SET_CMCC_PID
        /// 灌装设置CMCC结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultSetFactoryCMCCData(IntPtr replyData, OEMGetImpResult tagAuthorityInfop, ref object obj)
        {
            // Returns 0 only when the device echoes back all four CMCC values exactly as sent;
            // otherwise it returns -1.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            // A null expected object skips the comparison, so the result stays -1.
            if (root != null && tagAuthorityInfop != null)
            {
                try
                {
                    OEMGetImpResult auth = tagAuthorityInfop;
                    // String equality is ordinal and case-sensitive. A missing key throws inside
                    // the try, is swallowed, and leaves -1.
                    if ((auth.DeviceNum == root["deviceSN"].ToString()) && (auth.Cmei == root["deviceCMEI"].ToString()) && (auth.DeviceCode == root["videoAuthKey"].ToString()) && (auth.DevicePwd == root["loginAuthKey"].ToString()))
                    {
                        result = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            // obj is always cleared, so the caller only sees the return code.
            obj = null;
            return result;
        }

        /// <summary>
        ///  EC_CMD_ID_GET_CMCC_PID
        /// 灌装获取CMCC的结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="tagAuthorityInfo"></param>
        /// <returns></returns>
        public int ResultGetFactoryCMCCData(IntPtr replyData, ref OEMGetImpResult tagAuthorityInfo)
        {
            // Copies the four CMCC values from the reply into the caller's object, then returns
            // the device's "result" value.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            if (root != null)
            {
                try
                {
                    // The fields are assigned one by one. If a later key is missing, the exception
                    // is swallowed and earlier fields remain overwritten while result stays -1.
                    tagAuthorityInfo.DeviceNum = root["deviceSN"].ToString();
                    tagAuthorityInfo.Cmei = root["deviceCMEI"].ToString();
                    tagAuthorityInfo.DeviceCode = root["videoAuthKey"].ToString();
                    tagAuthorityInfo.DevicePwd = root["loginAuthKey"].ToString();
                    // result is parsed last, so any missing identity key gives -1 even if the
                    // device reported success.
                    int.TryParse(root["result"].ToString(), out result);
                }
                catch (Exception)
                {

                }
            }
            return result;
        }
        #endregion

        #region 设置值的结果


        /// <summary>
        /// EC_CMD_ID_SET_OPEN_OR_CLOSE_LAMP
        /// 打开补光灯结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultSetLamp(IntPtr replyData, ref object obj)
        {
            // Maps result 0 to one localized message and anything else to another; the method
            // itself always returns 0.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    int.TryParse(root["result"].ToString(), out result);
                    if (result == 0)
                    {
                        obj = LangHelper.GetResource("BelnoLix_ClassJson_3");
                    }
                    else
                    {
                        obj = LangHelper.GetResource("BelnoLix_ClassJson_4");
                    }
                }
            }
            catch (Exception exc)
            {
                // The raw reply text is logged with the exception; obj keeps whatever value was
                // assigned before the failure.
                Logger.Error(exc, "ResultSetLamp()--" + reply);
            }
            return 0;
        }

        /// <summary>
        /// EC_CMD_ID_SET_SN
        /// 灌装设置SN的结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultSetSN(IntPtr replyData, ref object obj)
        {
            // On success obj receives the serial number echoed by the device; on a non-zero result
            // it receives an empty string. The return is always 0.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    int.TryParse(root["result"].ToString(), out result);
                    if (result == 0)
                    {
                        // Reads "DevSN", the key SetFactorySNData wrote; if the device omits it
                        // the exception is logged and obj is left unchanged.
                        obj = root["DevSN"].ToString();
                    }
                    else
                    {
                        obj = "";
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultSetSN()--" + reply);
            }
            return 0;
        }


        /// <summary>
        /// 通用返回
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultCommonly(IntPtr replyData, ref object obj)
        {
            // Both branches below set obj to an empty string, so the device's result code is
            // parsed but not passed on; the method always returns 0.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    // A missing "result" key throws and is logged, leaving obj unchanged.
                    int.TryParse(root["result"].ToString(), out result);
                    if (result == 0)
                    {
                        obj = "";
                    }
                    else
                    {
                        obj = "";
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultCommonly()--" + reply);
            }
            return 0;
        }

        /// <summary>
        ///EC_SDK_CMD_ID_GET_PIR_INFO
        ///获取Pir的状态结果丶
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultGetPir(IntPtr replyData, ref object obj)
        {
            // obj always ends up as this dictionary, possibly empty, whether parsing succeeds,
            // yields null or throws partway through.
            Dictionary<string, string> dicPir = new Dictionary<string, string>();
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {

                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    // Each key is added only if present. Values are the token's string form, so a
                    // number 3 becomes "3", and JSON keys are unique, so Add never sees a
                    // duplicate.
                    if (root["enable"] != null)
                    {
                        dicPir.Add("enable", root["enable"] + "");
                    }
                    if (root["mode"] != null)
                    {
                        dicPir.Add("mode", root["mode"] + "");
                    }
                    if (root["sensitivity"] != null)
                    {
                        dicPir.Add("sensitivity", root["sensitivity"] + "");

                    }
                    if (root["weekBitmap"] != null)
                    {
                        dicPir.Add("weekBitmap", root["weekBitmap"] + "");
                    }
                    if (root["recordDuration"] != null)
                    {
                        dicPir.Add("recordDuration", root["recordDuration"] + "");
                    }
                    if (root["area"] != null)
                    {
                        dicPir.Add("area", root["area"] + "");
                    }
                    if (root["pirSettingVersion"] != null)
                    {
                        dicPir.Add("pirSettingVersion", root["pirSettingVersion"] + "");
                    }
                    if (root["loiteringTime"] != null)
                    {
                        dicPir.Add("loiteringTime", root["loiteringTime"] + "");
                    }
                    if (root["aiDetType"] != null)
                    {
                        dicPir.Add("aiDetType", root["aiDetType"] + "");
                    }
                    if (root["aiDetSensitivity"] != null)
                    {
                        dicPir.Add("aiDetSensitivity", root["aiDetSensitivity"] + "");
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultGetPir()--" + reply);
            }
            // Assigned after the try/catch so a partly filled dictionary still reaches the caller.
            obj = dicPir;
            return 0;
        }

        /// <summary>
        /// EC_SDK_CMD_ID_SET_PIR_INFO
        /// 获取设置Pir的结果
        /// </summary>
        public int ResultSetPir(IntPtr replyData, ref object obj)
        {
            // Same mapping as ResultSetFactoryData, but with no exception handling: an invalid
            // reply or missing "result" throws to the caller.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            if (root != null)
            {
                int.TryParse(root["result"].ToString(), out result);
                if (result == 0)
                {
                    obj = LangHelper.GetResource("BelnoLix_ClassJson_5");
                }
                else
                {
                    obj = LangHelper.GetResource("BelnoLix_ClassJson_6");
                }
            }
            return 0;
        }


        /// <summary>
        /// EC_SDK_CMD_ID_GET_LED_FILL_LIGHT_SETTING
        /// 	EC_SDK_CMD_ID_SET_LED_FILL_LIGHT_SETTING
        /// 设置补光灯结果
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultGetLight(IntPtr replyData, ref object obj)
        {
            // Used for replies to both the get and set fill-light commands. Fields that are
            // present are copied as strings, and "result" is included only when the device sends
            // it.
            Dictionary<string, string> lightDic = new Dictionary<string, string>();
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                //这里是补光灯模式：0-白天模式  1- 夜晚模式 2 - 关闭  3 - 自动模式
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    if (root["mode"] != null)
                    {
                        lightDic.Add("mode", root["mode"] + "");
                    }
                    if (root["intensity"] != null)
                    {
                        lightDic.Add("intensity", root["intensity"] + "");
                    }
                    if (root["lightOnTime"] != null)
                    {
                        lightDic.Add("lightOnTime", root["lightOnTime"] + "");
                    }
                    // Including "result" lets a set-reply be checked through the same dictionary.
                    if (root["result"] != null)
                    {
                        lightDic.Add("result", root["result"] + "");
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultGetLight()--" + reply);
            }
            obj = lightDic;
            return 0;
        }


        /// <summary>
        ///EC_SDK_CMD_ID_RESTORE_TO_FACTORY
        ///恢复出厂的结果丶
        /// </summary>
        public int ResultRemotFfactory(IntPtr replyData, ref object obj)
        {
            // Returns 0 without reading replyData and leaves obj unchanged.
            return 0;
        }

        /// <summary>
        ///EC_SDK_CMD_ID_GET_DEV_INFO
        ///获取设备信息的结果丶
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultGetDevInfo(IntPtr replyData, ref object obj)
        {
            var reply = Marshal.PtrToStringAnsi(replyData);
            // JObject.Parse throws on empty or invalid text and when the top level is not an
            // object, and nothing here catches it, unlike the parsers that use DeserializeObject.
            JObject root = JObject.Parse(reply);
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            if (root != null)
            {
                if (root["sdTotalMB"] != null)
                {
                    dicResult.Add("sdTotalMB", root["sdTotalMB"].ToString());
                }
                if (root["sdFreeMB"] != null)
                {
                    dicResult.Add("sdFreeMB", root["sdFreeMB"].ToString());
                }
                if (root["versionName"] != null)
                {
                    dicResult.Add("versionName", root["versionName"].ToString());
                }
                if (root["modelName"] != null)
                {
                    dicResult.Add("modelName", root["modelName"].ToString());
                }
                if (root["talkVol"] != null)
                {
                    // talkVol is stored with a "%" suffix, so a reply value of 80 becomes "80%".
                    dicResult.Add("talkVol", root["talkVol"].ToString() + "%");
                }
                if (root["cmiitId"] != null)
                {
                    dicResult.Add("cmiitId", root["cmiitId"].ToString());
                }
                // The mac lookup sits in its own empty catch so a failure there does not stop the
                // remaining keys from being read.
                try
                {
                    JToken val = root["mac"];
                    if (val != null)
                    {
                        dicResult.Add("mac", val.ToString());
                    }
                }
                catch
                {
                }

                if (root["p6sVer"] != null)
                {
                    // boardId is read from inside the nested "p6sVer" object and stored under the
                    // flat key "boardId".
                    if (root["p6sVer"]["boardId"] != null)
                    {
                        dicResult.Add("boardId", root["p6sVer"]["boardId"].ToString());
                    }
                }
            }
            // obj is replaced with the dictionary even when no known keys were found.
            obj = dicResult;
            return 0;
        }

        /// <summary>
        ///EC_SDK_CMD_ID_FORMAT_SD_CARD
        ///格式化存储内存卡的结果
        /// </summary>
        public int ResultSetSdInfo(IntPtr replyData, ref object obj)
        {
            // Traced: if result parses as 0, r is parsed from the same field and is also 0, so obj
            // gets the _10 message. Any other result gets the _11 message. Both paths return 0.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            if (root != null)
            {
                int.TryParse(root["result"].ToString(), out result);
                if (result == 0)
                {
                    int r = -1;
                    int.TryParse(root["result"].ToString(), out r);
                    if (result != 0)
                    {
                        if (r == -1)
                        {
                            obj = LangHelper.GetResource("BelnoLix_ClassJson_7");
                        }
                        else if (r == -2)
                        {
                            obj = LangHelper.GetResource("BelnoLix_ClassJson_8");
                        }
                        else if (r == -3)
                        {
                            obj = LangHelper.GetResource("BelnoLix_ClassJson_9");
                        }
                        return -1;
                    }
                    else
                    {
                        obj = LangHelper.GetResource("BelnoLix_ClassJson_10");
                    }
                }
                else
                {
                    obj = LangHelper.GetResource("BelnoLix_ClassJson_11");
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns [lenth, data] as strings in that order, with no base64 decoding; GetSdArray is
        /// the decoding variant.
        /// </summary>
        public int ResultSdArray(IntPtr replyData, ref object obj)
        {
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            JObject root = (JObject)JsonConvert.DeserializeObject(reply);
            if (root != null)
            {
                List<object> list = new List<object>();
                // There is no try block, so a missing "lenth" or "data" key throws to the caller.
                list.Add(root["lenth"].ToString());
                list.Add(root["data"].ToString());
                obj = list;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// EC_CMD_ID_GET_RGB_IR_STATUSTH指令的返回
        /// "rgbPortStatus"
        /// "irPortStatus"
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultSensorPortStatus(IntPtr replyData, ref object obj)
        {
            // Returns 0 once the three values are read; the device's own result field is not
            // examined.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    List<object> list = new List<object>();
                    // List order is fixed as cmdId, rgbPortStatus, irPortStatus, so callers index
                    // into it by position.
                    list.Add(root["cmdId"].ToString());
                    list.Add(root["rgbPortStatus"].ToString());
                    list.Add(root["irPortStatus"].ToString());
                    obj = list;
                    result = 0;
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultCommonly()--" + reply);
            }
            return result;
        }

        /// <summary>
        /// EC_CMD_ID_GET_TOUCH_KEY_LCDPOW指令的返回
        /// "TouchKeyAndLCDPowPinStatus"
        /// "CheckWakeupMcuStatus"
        /// 
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultCheckToutchkeyLcdpow(IntPtr replyData, ref object obj)
        {
            // Builds a list of two or three strings: cmdId, the pin status and, only when present
            // and non-empty, the MCU wake-up status. The return value is the device's "result".
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    List<object> list = new List<object>();
                    list.Add(root["cmdId"].ToString());
                    // A missing required key throws to the outer catch before obj is set, so the
                    // result stays -1.
                    list.Add(root["TouchKeyAndLCDPowPinStatus"].ToString());
                    //默认是没有返回  有mcu的产品才有
                    try
                    {
                        // The inner try means a missing CheckWakeupMcuStatus key is only logged,
                        // and the list keeps two entries.
                        var last = root["CheckWakeupMcuStatus"].ToString(); 
                        if (!string.IsNullOrEmpty(last))
                        {                         
                            list.Add(last);
                        }
                    }
                    catch (Exception exc)
                    {
                        Logger.Error(exc, "CheckWakeupMcuStatusy没有值！");
                    }
                  
                   
                    // obj is set before "result" is parsed, so the caller gets the list even if
                    // "result" is missing and -1 is returned.
                    obj = list;
                    int.TryParse(root["result"].ToString(), out result);
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultCommonly()--" + reply);
            }
            return result;
        }

        /// <summary>
        /// EC_CMD_ID_GET_WAKEUP_TEST
        /// "WakeupTestRsult"
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ResultWakeupTest(IntPtr replyData, ref object obj)
        {
            // Returns [cmdId, WakeupTestRsult] as strings plus the device's result code; a missing
            // key leaves result -1 and obj unchanged.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    List<object> list = new List<object>();
                    list.Add(root["cmdId"].ToString());
                    list.Add(root["WakeupTestRsult"].ToString());
                    obj = list;
                    int.TryParse(root["result"].ToString(), out result);
                }
            }
            catch (Exception exc)
            {
                Logger.Error(exc, "ResultCommonly()--" + reply);
            }
            return result;
        }


        //OTA升级相关

        /// <summary>
        /// 设置文件包数量和文件大小
        /// </summary>
        /// <param name="FileCount"></param>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetOTAHEADER(int FileCount, out string strroot)
        {
            // Sends only the file count; the packets follow through SetOTAPACKET and progress is
            // polled with SetOTASTATUS.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_HEADER;
            json["FileCount"] = FileCount;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_HEADER;
        }

        /// <summary>
        /// 设置包数据
        /// </summary>
        /// <param name="FileData"></param>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetOTAPACKET(byte[] FileData, out string strroot)
        {
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_PACKET;
            // The whole array is encoded; a null array throws when its Length is read.
            json["FileData"] = Base64Helper.ConvertToBase64(FileData, FileData.Length);
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_PACKET;
        }

        /// <summary>
        /// String overload: FileData is placed in the JSON unchanged, so any encoding is up to the
        /// caller.
        /// </summary>
        public EC_SDK_CMD_ID SetOTAPACKET(string FileData, out string strroot)
        {
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_PACKET;
            json["FileData"] = FileData;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_PACKET;
        }

        /// <summary>
        /// 获取OTA升级状态
        /// </summary>
        /// <param name="strroot"></param>
        /// <returns></returns>
        public EC_SDK_CMD_ID SetOTASTATUS(out string strroot)
        {
            // Polling request; its reply is parsed by GetOTAState.
            JObject json = new JObject();
            json["cmdId"] = (int)EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_STATUS;
            strroot = JsonConvert.SerializeObject(json);
            return EC_SDK_CMD_ID.EC_CMD_ID_CMD_OTA_STATUS;
        }

        /// <summary>
        /// 获取OTA的状态和进度
        /// </summary>
        /// <param name="replyData"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int GetOTAState(IntPtr replyData, ref OTAState obj)
        {
            // Returns 0 and replaces obj with a new OTAState only when both fields are read. Any
            // exception is swallowed, leaving -1 and the caller's obj unchanged.
            int result = -1;
            var reply = Marshal.PtrToStringAnsi(replyData);
            try
            {
                JObject root = (JObject)JsonConvert.DeserializeObject(reply);
                if (root != null)
                {
                    // A fresh OTAState is filled, so fields of the caller's previous object are
                    // not merged in.
                    OTAState OTAstate = new OTAState();
                    OTAstate.upgrade_progress = ToolStatics.stringToInt(root["upgrade_progress"].ToString());
                    OTAstate.result = ToolStatics.stringToInt(root["result"].ToString());
                    // upgrade_progress and result are converted through ToolStatics.stringToInt
                    // from their token text; a missing key throws before this assignment.
                    obj = OTAstate;
                    result = 0;
                }
            }
            catch
            {
            }
            return result;
        }


        #endregion

        /// <summary>
        /// Lock used only by the double-checked creation in Instance.
        /// </summary>
        private static object _sLock = new object();
    }
}
