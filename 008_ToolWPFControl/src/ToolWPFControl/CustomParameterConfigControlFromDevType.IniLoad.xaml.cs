/*
 * Fills a device-type parameter editor from an INI file, but only after the file's TypeS/TypeID
 * matches the device type selected in Locator.SetWorkitem. ReadFile picks INI sections by board
 * type, taken from the text of TB_type3. It maps a light-board code to one radio button. It loads
 * optional groups only when their panels are visible, so panel visibility must be set before it
 * runs. ClearData resets the same editor controls, and the field lightTag is written by both
 * methods. MessageBoxShowOKButton shows errors on the UI thread, and two LostFocus handlers keep
 * numeric text boxes within fixed ranges.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ToolCore;
using ToolModels;


namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        #region 从设备加载默认参数

        /// <summary>
        /// Loads the editor controls from the INI file strFileName, and a null or empty name falls
        /// back to INI.SetingConfig. When the file's type ID differs from the selected device type,
        /// no control is written and only an error prompt is shown. Most keys go straight into a
        /// Text or SelectedValue, so a key absent from the file yields whatever INI.ReadIni returns
        /// for it.
        /// </summary>
        public void ReadFile(string strFileName)
        {
            if (String.IsNullOrEmpty(strFileName))
            {
                // Falling back here lets a caller pass an empty string to load the default
                // settings file instead of a chosen one.
                strFileName = INI.SetingConfig;
            }

            //类型匹配判断
            var strType = INI.ReadIni("TypeS", "TypeID", strFileName);
            // The raw TypeS/TypeID string is compared with DevTypeID by plain string equality, so
            // the match is exact and case-sensitive. A file for another device type is rejected
            // before any control is touched.
            if (strType != Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID)
            {
                //提示
                strType = ToolCore.LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_73") + Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypename;
                // The prompt text is the localized message followed by the expected device type
                // name. The dialog result is not used, and the method ends without loading
                // anything.
                MessageBoxShowOKButton(strType);
            }
            else
            {
                tb_FunctionFullType.Text = INI.ReadIni("SystemFunction", "FunctionFullType", strFileName);

                tb_Name.Text = INI.ReadIni("SystemFunction", "FunctionType", strFileName);
                cb_Datatime.SelectedValue = INI.ReadIni("PUB", "TimeZone", strFileName);

                cb_GloblePlateModel.SelectedValue = INI.ReadIni("SystemFunction", "GloblePlateModel", strFileName);

                // The board type is the text of TB_type3, tested with a case-insensitive contains.
                // For example, "ipc-x" and "MyIPC" both take the IPC branch. The same test is
                // repeated below for the light-board table, so both blocks must keep the same
                // condition.
                var boardType = TB_type3.Text;
                if (boardType.ToUpper().Contains("IPC"))
                {
                    // IPC boards keep the speech language under Speech, the light-board code under
                    // ImageCfg/LightBoardTypeID, and pan/tilt steps, reverse flags and motor speed
                    // types under PTZ_Set_1. Only this branch reads the double-light self-check
                    // time.
                    cb_lang.SelectedValue = INI.ReadIni("Speech", "SpeechLanguage", strFileName);

                    lightTag = INI.ReadIni("ImageCfg", "LightBoardTypeID", strFileName);
                    tb_DoubleLightSelfCheckTime.Text = INI.ReadIni("ImageCfg", "DoubleLightSelfCheckTime", strFileName);

                    tb_PTZ0201.Text = INI.ReadIni("PTZ_Set_1", "HorizontalStep", strFileName);
                    tb_PTZ0202.Text = INI.ReadIni("PTZ_Set_1", "VerticalStep", strFileName);
                    cb_PTZ003.SelectedValue = INI.ReadIni("PTZ_Set_1", "HorizontalReverse", strFileName);
                    cb_PTZ004.SelectedValue = INI.ReadIni("PTZ_Set_1", "VerticalReverse", strFileName);

                    cb_PTZ_MotorHType.SelectedValue = INI.ReadIni("PTZ_Set_1", "MotorSpeedHType", strFileName);
                    cb_PTZ_MotorVType.SelectedValue = INI.ReadIni("PTZ_Set_1", "MotorSpeedVType", strFileName);
                }
                else
                {
                    // Non-IPC boards fill the same controls from PUB,
                    // SystemFunction/LightBoardType and PTZ_Set_0, so each control shows one
                    // source section or the other, never both.
                    cb_lang.SelectedValue = INI.ReadIni("PUB", "SpeechLanguage", strFileName);

                    lightTag = INI.ReadIni("SystemFunction", "LightBoardType", strFileName);

                    tb_PTZ0201.Text = INI.ReadIni("PTZ_Set_0", "HorizontalStep", strFileName);
                    tb_PTZ0202.Text = INI.ReadIni("PTZ_Set_0", "VerticalStep", strFileName);
                    cb_PTZ003.SelectedValue = INI.ReadIni("PTZ_Set_0", "HorizontalReverse", strFileName);
                    cb_PTZ004.SelectedValue = INI.ReadIni("PTZ_Set_0", "VerticalReverse", strFileName);

                    cb_PTZ_MotorHType.SelectedValue = INI.ReadIni("PTZ_Set_0", "MotorSpeedHType", strFileName);
                    cb_PTZ_MotorVType.SelectedValue = INI.ReadIni("PTZ_Set_0", "MotorSpeedVType", strFileName);
                }


                #region 判断补光类型
                // Maps the light-board code held in lightTag to one radio button. The IPC and
                // non-IPC tables differ: code 4 selects rb_light008 on IPC but rb_light003
                // otherwise, code 3 selects rb_light009 versus rb_light006, and code 11 is
                // recognized only on IPC. An unknown or empty code matches no case, so the button
                // already checked stays checked.
                if (boardType.ToUpper().Contains("IPC"))
                {
                    switch (lightTag)
                    {
                        case "6":
                            rb_light001.IsChecked = true;
                            break;

                        case "1":
                            rb_light002.IsChecked = true;
                            break;

                        case "7":
                            rb_light004.IsChecked = true;
                            break;
                        case "12":
                            rb_light005.IsChecked = true;
                            break;
                        case "11":
                            rb_light007.IsChecked = true;
                            break;
                        case "4":
                            rb_light008.IsChecked = true;
                            break;
                        case "3":
                            rb_light009.IsChecked = true;
                            break;
                        case "13":
                            rb_light010.IsChecked = true;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Codes 6, 1, 7, 12 and 13 select the same buttons as in the IPC table.
                    switch (lightTag)
                    {
                        case "6":
                            rb_light001.IsChecked = true;
                            break;

                        case "1":
                            rb_light002.IsChecked = true;
                            break;

                        case "4":
                            rb_light003.IsChecked = true;
                            break;

                        case "7":
                            rb_light004.IsChecked = true;
                            break;

                        case "12":
                            rb_light005.IsChecked = true;
                            break;
                        case "3":
                            rb_light006.IsChecked = true;
                            break;
                        case "13":
                            rb_light010.IsChecked = true;
                            break;
                        default:
                            break;
                    }
                }

                #endregion 判断补光类型

                cb_light001.SelectedValue = INI.ReadIni("ISP_S1", "VideoColor", strFileName);
                cb_light002.SelectedValue = INI.ReadIni("Device", "DLopenStatus", strFileName);
                cb_Power001.SelectedValue = INI.ReadIni("Device", "PowerShowEnable", strFileName);
                cb_Broad001.SelectedValue = INI.ReadIni("Device", "BroadCastEnable", strFileName);
                cb_CloseReduce001.SelectedValue = INI.ReadIni("Device", "CloseReduceVolumeWhenMotoMoving", strFileName);
                cb_IF001.SelectedValue = INI.ReadIni("UI", "IsSupportStorageCapacity", strFileName);
                cb_IF002.SelectedValue = INI.ReadIni("UI", "IsSupportStoragePercent", strFileName);
                // Both split-channel boxes are cleared first, so a file without any split key does
                // not keep the previous selection.
                cb_UI001.SelectedValue = -1;
                cb_UI001_1.SelectedValue = -1;
                string _vSplitSwitch = "";
                string _splitTag = "";
                // Three split keys are tried in order, and the first with a non-blank value wins;
                // _splitTag records which key that was. Example: if IsSupportSplitCh1To2 is absent
                // and IsSupportSplitCh12To2 is "1", cb_UI001_1 gets "IsSupportSplitCh12To2" and
                // cb_UI001 gets "1".
                _vSplitSwitch = INI.ReadIni("UI", "IsSupportSplitCh1To2", strFileName);
                _splitTag = "IsSupportSplitCh1To2";
                if (String.IsNullOrWhiteSpace(_vSplitSwitch))
                {
                    _vSplitSwitch = INI.ReadIni("UI", "IsSupportSplitCh12To2", strFileName);
                    _splitTag = "IsSupportSplitCh12To2";
                    if (String.IsNullOrWhiteSpace(_vSplitSwitch))
                    {
                        _vSplitSwitch = INI.ReadIni("UI", "IsSupportSplitCh0123To2", strFileName);
                        _splitTag = "IsSupportSplitCh0123To2";
                    }
                }
                // _splitTag always holds one of the three key names here, so the branch depends
                // only on whether a split value was found. When none was, the first entry of the
                // key box is selected and the value box stays cleared.
                if (!String.IsNullOrWhiteSpace(_vSplitSwitch) && !String.IsNullOrWhiteSpace(_splitTag))
                {
                    cb_UI001_1.SelectedValue = _splitTag;
                    cb_UI001.SelectedValue = _vSplitSwitch;
                }
                else
                {
                    cb_UI001_1.SelectedIndex = 0;
                }

                cb_UI002.SelectedValue = INI.ReadIni("UI", "IsSupportAutoHighBright", strFileName);

                cb_UI003.SelectedValue = INI.ReadIni("UI", "IsSupportShowDetectArea", strFileName);

                cb_UI004.SelectedValue = INI.ReadIni("UI", "IsSupportHideTripleLandscape", strFileName);

                // The record stream, both schedule types and the switching and sleep thresholds
                // all come from RecordCfg and are applied as combo values.
                cb_IF003.SelectedValue = INI.ReadIni("RecordCfg", "RecStream_00", strFileName);
                cb_IF004.SelectedValue = INI.ReadIni("RecordCfg", "ScheduleRecordType00", strFileName);
                cb_IF005.SelectedValue = INI.ReadIni("RecordCfg", "ScheduleRecordType01", strFileName);
                cb_IF006.SelectedValue = INI.ReadIni("RecordCfg", "SwitchingThreshold", strFileName);
                cb_IF007.SelectedValue = INI.ReadIni("RecordCfg", "SleepThreshold", strFileName);

                cb_alarm000.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportAlarmOut", strFileName);
                cb_alarm001.SelectedValue = INI.ReadIni("Device", "AlarmOutDefaultStatus", strFileName);
                tb_alarm002.Text = INI.ReadIni("AlarmOutCfg", "AlarmOutDelayTime_1", strFileName);

                cb_PTZ001.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportMotor", strFileName);

                cb_PTZ002.SelectedValue = INI.ReadIni("BoardID-20ae", "VideoOrientation", strFileName);

                // These speed, angle, step and shield fields always come from PTZ_Set_0, even on
                // IPC boards, where the step and reverse fields above come from PTZ_Set_1.
                tb_PTZ0101Max.Text = INI.ReadIni("PTZ_Set_0", "MaxMotorSpeedH", strFileName);
                tb_PTZ0101.Text = INI.ReadIni("PTZ_Set_0", "MotorSpeedH", strFileName);
                tb_PTZ0102.Text = INI.ReadIni("PTZ_Set_0", "MotorSpeedV", strFileName);
                tb_PTZ0301.Text = INI.ReadIni("PTZ_Set_0", "HorizontalAngle", strFileName);
                tb_PTZ0302.Text = INI.ReadIni("PTZ_Set_0", "VerticalAngle", strFileName);
                tb_PTZ0203.Text = INI.ReadIni("PTZ_Set_0", "UserVMaxStep", strFileName);
                tb_UserVMinStep.Text = INI.ReadIni("PTZ_Set_0", "UserVMinStep", strFileName);
                tb_ShieldPosition.Text = INI.ReadIni("PTZ_Set_0", "ShieldPosition", strFileName);
                cb_ShieldSupport.SelectedValue = INI.ReadIni("PTZ_Set_0", "ShieldSupport", strFileName);

                cb_PTZ005.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportVertical", strFileName);
                cb_share.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportDevShared", strFileName);
                cb_PTZ006.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportDigitZoom", strFileName);

                cb_CameraZoom.SelectedValue = INI.ReadIni("ZoomLensCfg", "ZoomLensCombination", strFileName);
                cb_CameraSupportZoom.SelectedValue = INI.ReadIni("UI", "IsSupportZoomScaleMagnified", strFileName);

                cb_SupportCloudStorage.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportCloudStorage", strFileName);
                cb_SupportCloudUpgrade.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportCloudUpgrade", strFileName);

                cb_Frame.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportFrameIntervalSetting", strFileName);

                cb_CharacterPWD.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportSpecialCharacterPWD", strFileName);

                tb_APPData.Text = INI.ReadIni("P2P", "APPDOWNLOAD", strFileName);

                tb_CustomVersionInfo.Text = INI.ReadIni("SystemFunction", "CustomVersionInfo", strFileName);

                cb_IsSupportAlternateResetButton.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportAlternateResetButton", strFileName);
                cb_aterMarkingImageEnable.SelectedValue = INI.ReadIni("OsdCfg", "WaterMarkingImageEnable", strFileName);
                cb_Round.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportCruise", strFileName);
                cb_RoundTime.SelectedValue = INI.ReadIni("PTZ_Advance", "PTZ_MotorCruiseTime", strFileName);
                tb_Pssw.Text = INI.ReadIni("SystemFunction", "DevicePassword", strFileName);

                // Keys for an optional group are read only while its panel is visible, so a hidden
                // group keeps whatever its controls already held. Every visibility-gated block
                // below follows this rule.
                if (wp_LedCfg.Visibility == Visibility.Visible)
                {
                    tb_Light001.Text = INI.ReadIni("LedCfg", "WhiteLightBrightness", strFileName);
                    tb_Light002.Text = INI.ReadIni("LedCfg", "RedLightBrightness", strFileName);
                }

                // GetPTZMore here and ReadAFData further down get the same path, so they read the
                // file that passed the type check.
                GetPTZMore(strFileName);

                // A blank value clears the selection with index -1 instead of trying to match an
                // empty item value. The sensor type below follows the same rule.
                string trackZoomEnable = INI.ReadIni("PTZ_Track_0", "TrackZoomEnable", strFileName);
                if (!String.IsNullOrWhiteSpace(trackZoomEnable))
                {
                    cb_more_PTZ_Zoom.SelectedValue = trackZoomEnable;
                }
                else
                {
                    cb_more_PTZ_Zoom.SelectedIndex = -1;
                }

                string sensorType = INI.ReadIni("ImageCfg", "SensorType", strFileName);
                if (!String.IsNullOrWhiteSpace(sensorType))
                {
                    cb_Camera_1.SelectedValue = sensorType;
                }
                else
                {
                    cb_Camera_1.SelectedIndex = -1;
                }
                cb_CloudStorageMode.SelectedValue = INI.ReadIni("CloudStorageCfg", "ForceCloudStorageMode", strFileName);

                #region AF

                // 读取
                if (wp_AF.Visibility == Visibility.Visible)
                {
                    // The AF protocol and baud rate are read only while the AF panel is visible;
                    // the baud rate shares the PTZ_Set_0 section with the pan/tilt settings.
                    cb_AF001.SelectedValue = INI.ReadIni("AFProtocol", "AFProtocolType", strFileName);
                    cb_AF002.SelectedValue = INI.ReadIni("PTZ_Set_0", "Baudrate", strFileName);

                    // The OTA box is only ever checked here, when the key has any value, and never
                    // unchecked. ClearData is what resets it.
                    string otaServer = INI.ReadIni("RENRILORMessage", "SrvMaintenance", strFileName);
                    if (!String.IsNullOrEmpty(otaServer))
                    {
                        cb_OTASvr.IsChecked = true;
                    }
                }

                #endregion

                #region 太阳能

                // 读取
                if (wp_SolarEnergy.Visibility == Visibility.Visible)
                {
                    cb_BatVol.SelectedValue = INI.ReadIni("SystemFunction", "BatVolInfo", strFileName);
                }

                #endregion

                #region AOV

                // 读取
                if (wp_AOV.Visibility == Visibility.Visible)
                {
                    // The AOV work mode goes to a combo box and the energy-conservation threshold
                    // to a text box, both from PowerManage and only while the AOV panel is
                    // visible.
                    cb_workMode.SelectedValue = INI.ReadIni("PowerManage", "workMode", strFileName);
                    tb_EnergyConserThre.Text = INI.ReadIni("PowerManage", "EnergyConserThre", strFileName);
                }

                #endregion

                #region OpenWiredInBindCard

                // 读取
                if (wp_OpenWiredInBindCard.Visibility == Visibility.Visible)
                {
                    cb_OpenWiredInBindCard.SelectedValue = INI.ReadIni("Device", "OpenWiredInBindCard", strFileName);
                }

                #endregion

                #region 全彩日夜模式白光亮度

                // 读取
                if (wp_nVarwhiteBrightness.Visibility == Visibility.Visible)
                {
                    // Two panels gate the full-colour white brightness. The plain one writes a
                    // text box from nVarWhiteBrightness, and the AOV one below selects a combo
                    // item from nVarAovWhiteBrightness.
                    tb_nVarwhiteBrightness.Text = INI.ReadIni("IR_CUT_cfg", "nVarWhiteBrightness", strFileName);
                }

                #endregion

                #region 全彩日夜模式白光亮度

                // 读取
                if (wp_nVarwhiteBrightness_AOV.Visibility == Visibility.Visible)
                {
                    cb_nVarwhiteBrightness_AOV.SelectedValue = INI.ReadIni("IR_CUT_cfg", "nVarAovWhiteBrightness", strFileName);
                }

                #endregion

                #region IsSupportBlackLightWiper

                // 读取
                if (wp_light_black.Visibility == Visibility.Visible)
                {
                    // The black-light flag here and the full-colour night-vision flag below each
                    // sit behind their own panel. ClearData later empties both boxes and
                    // re-enables them.
                    cb_light_black.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportBlackLight", strFileName);
                }
                #endregion

                #region IsFullColorNightVision

                // 读取
                if (wp_light_black_0.Visibility == Visibility.Visible)
                {
                    cb_light_black_0.SelectedValue = INI.ReadIni("FunctionSupport", "IsFullColorNightVision", strFileName);
                }

                #endregion

                #region IsSupportIndicatorLight

                // 读取
                if (wp_SupportIndicatoLight.Visibility == Visibility.Visible)
                {
                    cb_SupportIndicatorLight.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportIndicatorLight", strFileName);
                }
                #endregion


                #region httpSet

                // 读取
                if (G_httpSet.Visibility == Visibility.Visible)
                {
                    // Like the OTA box, the enable box is only ever set to checked, here when the
                    // value is exactly "1". Any other value leaves its current state, and
                    // ClearData is what unchecks it.
                    string httpEnable = INI.ReadIni("HttpEvent_TELRIRA", "Enable", strFileName);
                    if (httpEnable == "1")
                    {
                        cb_hEnable.IsChecked = true;
                    }
                    cb_hagreement.SelectedValue = INI.ReadIni("HttpEvent_TELRIRA", "Protocol", strFileName);
                    tb_hserver.Text = INI.ReadIni("HttpEvent_TELRIRA", "Host", strFileName);
                    tb_Url.Text = INI.ReadIni("HttpEvent_TELRIRA", "Path", strFileName);
                    tb_hport.Text = INI.ReadIni("HttpEvent_TELRIRA", "Port", strFileName);
                    cb_hAuthentication.SelectedValue = INI.ReadIni("HttpEvent_TELRIRA", "", strFileName);
                    tb_hhsecretkey.Text = INI.ReadIni("HttpEvent_TELRIRA", "Secret", strFileName);
                    tb_hToken.Text = INI.ReadIni("HttpEvent_TELRIRA", "DeviceToken", strFileName);
                    tb_hovertime.Text = INI.ReadIni("HttpEvent_TELRIRA", "DataTransfer2ServerTimeout", strFileName);
                    cb_hregistration.SelectedValue = INI.ReadIni("HttpEvent_TELRIRA", "", strFileName);
                }

                #endregion httpSet


                #region osd set


                // 读取
                if (wp_OsdV2Text00.Visibility == Visibility.Visible)
                {
                    // By default, the shown OSD text comes from the Unicode key. When
                    // IsSupportOSDBMPSetting is exactly "1", the BMP box is checked and the BMP
                    // line value replaces that text, and this block never unchecks the box.
                    string osdText = INI.ReadIni("OsdCfg", "OsdV2Text00Unicode00_00", strFileName);
                    string bmpOsdText = INI.ReadIni("OsdCfg", "BmpOsd00Line00_Chn00", strFileName);
                    string supportOsdBmp = INI.ReadIni("FunctionSupport", "IsSupportOSDBMPSetting", strFileName);
                    if (supportOsdBmp == "1")
                    {
                        cb_BMPOsdV2Text00.IsChecked = true;
                        osdText = bmpOsdText;
                    }

                    // Whichever text was chosen above passes through ToolStatics.bytesStrtoConvert
                    // before it is shown.
                    tb_OsdV2Text00.Text = ToolStatics.bytesStrtoConvert(osdText);

                    // A blank font size leaves the current selection as it is instead of clearing
                    // it.
                    string fontSize = INI.ReadIni("OsdCfg", "FontSize", strFileName);
                    if (!String.IsNullOrWhiteSpace(fontSize))
                    {
                        tb_FontSize.SelectedValue = fontSize;
                    }
                }

                #endregion

                // ReadAFData runs whether or not the AF panel above is visible.
                ReadAFData(strFileName);

                #region ONVIF任务参数
                // ONVIF device-info fields are copied as plain text only while their panel is
                // visible.
                if (wp_ONVIF_ODM.Visibility == Visibility.Visible)
                {
                    tb_ODMCountry.Text = INI.ReadIni("DeviceInfo", "Country", strFileName);
                    tb_ODMCity.Text = INI.ReadIni("DeviceInfo", "City", strFileName);
                    tb_ODMManufacturer.Text = INI.ReadIni("DeviceInfo", "Manufacturer", strFileName);
                    tb_ODMModel.Text = INI.ReadIni("DeviceInfo", "Model", strFileName);
                    tb_ODMName.Text = INI.ReadIni("DeviceInfo", "Name", strFileName);
                }
                #endregion

                // 读取库存数据
                if (WP_Set_LR.Visibility == Visibility.Visible)
                {
                    // A missing or empty key leaves cb_Set_LR unchanged rather than clearing it;
                    // each multi-PTZ field below uses the same rule.
                    string iniValue = INI.ReadIni("FunctionSupport", "IsSupportMultiPtzDev", strFileName);
                    if (!String.IsNullOrEmpty(iniValue))
                    {
                        cb_Set_LR.SelectedValue = iniValue;
                    }
                }

                // The left/right lens block is gated twice, by WP_Set_LR_1 and then by a panel for
                // each field group, so a field loads only when both are visible.
                if (WP_Set_LR_1.Visibility == Visibility.Visible)
                {
                    #region 左右镜头配置

                    // One iniValue is reused for every key, but each read overwrites it before its
                    // own check, so no value carries over from one key to the next.
                    string iniValue = "";

                    // 读取库存数据
                    if (wp_PTZ_LR_1.Visibility == Visibility.Visible)
                    {
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "bSptPtzLeft", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ_L.SelectedValue = iniValue;
                        }
                    }

                    if (wp_PTZ_LR_2.Visibility == Visibility.Visible)
                    {
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "bSptPtzRight", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ_R.SelectedValue = iniValue;
                        }
                    }

                    if (WP_PTZH2_LR.Visibility == Visibility.Visible)
                    {
                        // Maximum speeds and steps are shared by both lenses through the PtzLR
                        // keys, while the reverse flags below are kept separately for the left and
                        // right lens.
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLRHorzMaxSpeed", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            tb_PTZ0101_LR.Text = iniValue;
                        }

                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLRVertMaxSpeed", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            tb_PTZ0102_LR.Text = iniValue;
                        }
                    }

                    if (WP_PTZH3_LR.Visibility == Visibility.Visible)
                    {
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLRHorzMaxStep", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            tb_PTZ0201_LR.Text = iniValue;
                        }

                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLRVertMaxStep", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            tb_PTZ0202_LR.Text = iniValue;
                        }
                    }

                    if (WP_PTZH5_L.Visibility == Visibility.Visible)
                    {
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLeftHorzReverse", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ003_L.SelectedValue = iniValue;
                        }

                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzLeftVertReverse", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ004_L.SelectedValue = iniValue;
                        }
                    }

                    if (WP_PTZH5_R.Visibility == Visibility.Visible)
                    {
                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzRightHorzReverse", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ003_R.SelectedValue = iniValue;
                        }

                        iniValue = INI.ReadIni("MultiPtzDevCfg", "PtzRightVertReverse", strFileName);
                        if (!String.IsNullOrEmpty(iniValue))
                        {
                            cb_PTZ004_R.SelectedValue = iniValue;
                        }
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Resets the editor controls to empty values, using the same IPC test on TB_type3 as
            // ReadFile. Text boxes get empty strings, and combo boxes get an empty SelectedValue
            // or index -1. The HTTP enable and OTA boxes are unchecked, and the method ends with
            // ClearAFData.
            tb_Name.Text = "";
            cb_Datatime.SelectedValue = "";


            var boardType = TB_type3.Text;
            // Both branches clear the same language, step and reverse controls and empty lightTag;
            // only the IPC branch also clears the double-light self-check time.
            if (boardType.ToUpper().Contains("IPC"))
            {
                cb_lang.SelectedValue = "";

                lightTag = "";
                tb_DoubleLightSelfCheckTime.Text = "";

                tb_PTZ0201.Text = "";
                tb_PTZ0202.Text = "";
                cb_PTZ003.SelectedValue = "";
                cb_PTZ004.SelectedValue = "";
            }
            else
            {
                cb_lang.SelectedValue = "";

                lightTag = "";

                tb_PTZ0201.Text = "";
                tb_PTZ0202.Text = "";
                cb_PTZ003.SelectedValue = "";
                cb_PTZ004.SelectedValue = "";
            }


            #region 判断补光类型


            if (boardType.ToUpper().Contains("IPC"))
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;
                        break;

                    case "1":
                        rb_light002.IsChecked = true;
                        break;

                    case "7":
                        rb_light004.IsChecked = true;
                        break;
                    case "12":
                        rb_light005.IsChecked = true;
                        break;
                    case "11":
                        rb_light007.IsChecked = true;
                        break;
                    case "4":
                        rb_light008.IsChecked = true;
                        break;
                    case "3":
                        rb_light009.IsChecked = true;
                        break;
                    case "13":
                        rb_light010.IsChecked = true;
                        break;

                    default:
                        break;
                }
            }
            else
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;
                        break;

                    case "1":
                        rb_light002.IsChecked = true;
                        break;

                    case "4":
                        rb_light003.IsChecked = true;
                        break;

                    case "7":
                        rb_light004.IsChecked = true;
                        break;

                    case "12":
                        rb_light005.IsChecked = true;
                        break;
                    case "3":
                        rb_light006.IsChecked = true;
                        break;
                    case "13":
                        rb_light010.IsChecked = true;
                        break;

                    default:
                        break;
                }
            }

            #endregion 判断补光类型


            cb_light001.SelectedValue = "";
            cb_light002.SelectedValue = "";
            cb_Power001.SelectedValue = "";
            cb_Broad001.SelectedValue = "";

            cb_IF001.SelectedValue = "";
            cb_IF002.SelectedValue = "";
            cb_UI001.SelectedValue = -1;
            cb_UI001.SelectedValue = "";
            cb_IF003.SelectedValue = "";
            cb_IF004.SelectedValue = "";
            cb_IF005.SelectedValue = "";
            cb_IF006.SelectedValue = "";
            cb_UI002.SelectedValue = "";
            cb_alarm001.SelectedValue = "";
            tb_alarm002.Text = "";
            cb_PTZ001.SelectedValue = "";

            cb_PTZ002.SelectedValue = "";
            tb_PTZ0101.Text = "";
            tb_PTZ0102.Text = "";
            tb_PTZ0301.Text = "";
            tb_PTZ0302.Text = "";
            tb_PTZ0203.Text = "";
            tb_UserVMinStep.Text = "";
            tb_ShieldPosition.Text = "";
            cb_ShieldSupport.SelectedValue = "";
            cb_PTZ005.SelectedValue = "";
            cb_share.SelectedValue = "";
            cb_PTZ006.SelectedValue = "";
            cb_CameraZoom.SelectedValue = "";
            cb_CameraSupportZoom.SelectedValue = "";

            cb_SupportCloudStorage.SelectedValue = "";
            cb_SupportCloudUpgrade.SelectedValue = "";
            cb_Frame.SelectedValue = "";

            tb_APPData.Text = "";
            tb_CustomVersionInfo.Text = "";

            cb_IsSupportAlternateResetButton.SelectedValue = "";
            cb_aterMarkingImageEnable.SelectedValue = "";
            cb_Round.SelectedValue = "";
            cb_RoundTime.SelectedValue = "";
            tb_Pssw.Text = "";

            tb_Light001.Text = "";
            tb_Light002.Text = "";

            // The extra PTZ boxes are cleared by index -1, or by a SelectedValue of -1, rather
            // than by an empty string.
            cb_more_PTZ002.SelectedIndex = -1;
            cb_more_PTZ001.SelectedIndex = -1;
            cb_more_PTZ_track.SelectedValue = -1;

            cb_CloudStorageMode.SelectedValue = "";

            cb_AF001.SelectedValue = "";
            cb_AF002.SelectedValue = "";
            // This is the only reset for the OTA box, since ReadFile can check it but never
            // unchecks it.
            cb_OTASvr.IsChecked = false;

            cb_BatVol.SelectedValue = "";

            cb_workMode.SelectedValue = "";
            tb_EnergyConserThre.Text = "";

            cb_OpenWiredInBindCard.SelectedValue = "";

            tb_nVarwhiteBrightness.Text = "";

            if (cb_hEnable.IsChecked == true) cb_hEnable.IsChecked = false;
            cb_hagreement.SelectedValue = "";
            tb_hserver.Text = "";
            tb_Url.Text = "";
            tb_hport.Text = "";
            tb_Url.Text = "";
            tb_hhsecretkey.Text = "";
            tb_hToken.Text = "";
            tb_hovertime.Text = "";
            cb_hregistration.SelectedValue = "";
            cb_CloseReduce001.SelectedValue = "";

            cb_more_PTZ_Zoom.SelectedValue = "";

            cb_Camera_1.SelectedIndex = -1;

            cb_light_black_0.SelectedIndex = -1;
            cb_light_black.SelectedIndex = -1;

            // Both black-light boxes are emptied and re-enabled, so their enabled state does not
            // carry over into the next load.
            cb_light_black_0.IsEnabled = true;
            cb_light_black.IsEnabled = true;


            // ClearAFData runs last, after the other controls have been reset.
            ClearAFData();

        }

        /// <summary>
        /// Shows an error prompt with one localized OK button and returns what ShowDialog returned.
        /// Dispatcher.Invoke runs the dialog synchronously on the application's UI thread, so a
        /// worker thread can call this and still get the result only after the prompt closes.
        /// _result starts as false and is overwritten by the dialog's result.
        /// </summary>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? _result = false;
            Application.Current.Dispatcher.Invoke(() =>
                _result = new ToolControls.WinPrompt(messageBoxText, "", ToolControls.PromptType.Error, ToolCore.LangHelper.GetResource("Tool_OK")).ShowDialog()
                );
            return _result;
        }

        #endregion
        #region 限制只能输入数字
        /// <summary>
        /// On focus loss, a non-empty alarm delay outside 5 to 300 is replaced with "5".
        /// Non-numeric text makes TryParse store 0, which is below 5, so it is reset too. Examples:
        /// "400" becomes "5", "abc" becomes "5", and "60" stays. An empty box is left empty.
        /// </summary>
        private void tb_alarm002_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (!String.IsNullOrEmpty(tb.Text))
            {
                int value = 5;

                int.TryParse(tb.Text, out value);

                if (value > 300 || value < 5)
                {
                    tb.Text = "5";
                }
            }
        }

        /// <summary>
        /// On focus loss, a non-empty value above 9 or below 0 is replaced with "5". For example,
        /// "12" and "-1" both become "5", while "7" stays. An empty box is left untouched.
        /// </summary>
        private void tb_PTZ0101_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (!String.IsNullOrEmpty(tb.Text))
            {
                int value = 1;
                bool _isNum = int.TryParse(tb.Text, out value);

                if (value > 9 || value < 0)
                {
                    tb.Text = "5";
                }
            }
        }
        #endregion
    }
}
