/*
 * Loads a device configuration INI file into the custom-parameter form, blanks the form again, and
 * rebuilds the option lists when the primary type changes. ReadFile checks the two TypeS keys
 * first and stops with a prompt if either is empty. It then picks IPC or non-IPC sections from the
 * primary selection and copies each key into a text box, combo box or radio button. Optional
 * panels are filled only while they are visible. cb_CustomType1_SelectionChanged sets those panels
 * and list choices, so it must run before the file's values are applied. ClearData resets most of
 * the same controls, and MessageBoxShowOKButton shows the prompts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ToolControls;
using ToolCore;
using ToolModels;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControl.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControl : UserControl
    {
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="strFileName"></param>
       
        private void ReadFile(string strFileName)
        {
            // A null or empty name falls back to INI.SetingConfig, so callers can pass "" to
            // reload the default settings file.
            if (string.IsNullOrEmpty(strFileName))
            {
                strFileName = INI.SetingConfig;
            }
            // Both type keys must be non-empty before anything else is read. A file missing either
            // one is rejected as a whole.
            string primaryType = INI.ReadIni("TypeS", "PrimaryType", strFileName);
            string secondaryType = INI.ReadIni("TypeS", "secondaryType", strFileName);
            // If PrimaryType is empty, the prompt is shown and the method returns before any
            // control changes, so the form keeps its previous contents.
            if (!string.IsNullOrEmpty(primaryType))
            {
                // The primary type is set before the secondary one. If
                // cb_CustomType1_SelectionChanged handles this box, it rebuilds cb_CustomType2's
                // items and resets it to index 0, so the secondary value has to be assigned after
                // that rebuild.
                cb_CustomType1.SelectedValue = primaryType;
            }
            else
            {
                MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_40") ?? "");
                return;
            }
            if (!string.IsNullOrEmpty(secondaryType))
            {
                cb_CustomType2.SelectedValue = secondaryType;
            }
            else
            {
                // The primary combo box has already been changed by this point. A missing
                // secondaryType leaves the new primary selection in place and skips every
                // remaining field.
                MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_40") ?? "");
                return;
            }

            tb_Name.Text = INI.ReadIni("SystemFunction", "FunctionType", strFileName);
            cb_Datatime.SelectedValue = INI.ReadIni("PUB", "TimeZone", strFileName);
            // devtype is the ToString text of the item actually selected. If the stored
            // PrimaryType matched no item, the index stays below zero, devtype stays "" and the
            // non-IPC branch is taken.
            string devtype = "";
            if (cb_CustomType1.SelectedIndex >= 0)
            {
                devtype = cb_CustomType1.SelectedItem.ToString();
            }
            // IPC and non-IPC devices keep the same settings under different sections. Speech
            // language comes from Speech or PUB, the light tag from ImageCfg/LightBoardTypeID or
            // SystemFunction/LightBoardType, and the step and reverse values from PTZ_Set_1 or
            // PTZ_Set_0. The self-check time is read only for IPC.
            if (devtype.ToUpper().Contains("IPC"))
            {
                cb_lang.SelectedValue = INI.ReadIni("Speech", "SpeechLanguage", strFileName);
                lightTag = INI.ReadIni("ImageCfg", "LightBoardTypeID", strFileName);
                tb_DoubleLightSelfCheckTime.Text = INI.ReadIni("ImageCfg", "DoubleLightSelfCheckTime", strFileName);
                tb_PTZ0201.Text = INI.ReadIni("PTZ_Set_1", "HorizontalStep", strFileName);
                tb_PTZ0202.Text = INI.ReadIni("PTZ_Set_1", "VerticalStep", strFileName);
                cb_PTZ003.SelectedValue = INI.ReadIni("PTZ_Set_1", "HorizontalReverse", strFileName);
                cb_PTZ004.SelectedValue = INI.ReadIni("PTZ_Set_1", "VerticalReverse", strFileName);
            }
            else
            {
                cb_lang.SelectedValue = INI.ReadIni("PUB", "SpeechLanguage", strFileName);
                lightTag = INI.ReadIni("SystemFunction", "LightBoardType", strFileName);
                tb_PTZ0201.Text = INI.ReadIni("PTZ_Set_0", "HorizontalStep", strFileName);
                tb_PTZ0202.Text = INI.ReadIni("PTZ_Set_0", "VerticalStep", strFileName);
                cb_PTZ003.SelectedValue = INI.ReadIni("PTZ_Set_0", "HorizontalReverse", strFileName);
                cb_PTZ004.SelectedValue = INI.ReadIni("PTZ_Set_0", "VerticalReverse", strFileName);
            }
            // The same lightTag value selects different radio buttons depending on device type.
            // For example "4" checks rb_light008 for an IPC but rb_light003 otherwise, and "11" is
            // matched only for IPC. A tag with no case leaves every radio button as it was.
            if (devtype.ToUpper().Contains("IPC"))
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;//RG
                        break;
                    case "1":
                        rb_light002.IsChecked = true;//R
                        break;
                    case "7":
                        rb_light004.IsChecked = true;//G
                        break;
                    case "12":
                        rb_light005.IsChecked = true;//AOV
                        break;
                    case "11":
                        rb_light007.IsChecked = true;//RGB 588
                        break;
                    case "4":
                        rb_light008.IsChecked = true;//WW
                        break;
                    case "3":
                        rb_light009.IsChecked = true;//W
                        break;
                    case "13":
                        rb_light010.IsChecked = true;//W and RG
                        break;
                }
            }
            else
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;//RG
                        break;
                    case "1":
                        rb_light002.IsChecked = true;//R
                        break;
                    case "4":
                        rb_light003.IsChecked = true;//RB
                        break;
                    case "7":
                        rb_light004.IsChecked = true;//G
                        break;
                    case "12":
                        rb_light005.IsChecked = true;//AOV
                        break;
                    case "3":
                        rb_light006.IsChecked = true;//W
                        break;
                    case "13":
                        rb_light010.IsChecked = true;//W and RG
                        break;
                }
            }
            // From here on, keys are read regardless of device type. A value that matches no item
            // in its combo box leaves that box with no valid selection.
            cb_light001.SelectedValue = INI.ReadIni("ISP_S1", "VideoColor", strFileName);
            cb_light002.SelectedValue = INI.ReadIni("Device", "DLopenStatus", strFileName);
            cb_Power001.SelectedValue = INI.ReadIni("Device", "PowerShowEnable", strFileName);
            cb_Broad001.SelectedValue = INI.ReadIni("Device", "BroadCastEnable", strFileName);
            cb_CloseReduce001.SelectedValue = INI.ReadIni("Device", "CloseReduceVolumeWhenMotoMoving", strFileName);
            cb_IF001.SelectedValue = INI.ReadIni("UI", "IsSupportStorageCapacity", strFileName);
            cb_IF002.SelectedValue = INI.ReadIni("UI", "IsSupportStoragePercent", strFileName);
            // Both split combo boxes are cleared before the lookup, so a value left over from an
            // earlier file cannot survive.
            cb_UI001.SelectedValue = -1;
            cb_UI001_1.SelectedValue = -1;
            string splitValue = "";
            string splitKey = "";
            // Three alternative split keys are tried in order, and the first non-blank one wins.
            // Example: IsSupportSplitCh1To2 is blank and IsSupportSplitCh12To2 is "1", so
            // cb_UI001_1 selects the key name "IsSupportSplitCh12To2" and cb_UI001 selects "1".
            splitValue = INI.ReadIni("UI", "IsSupportSplitCh1To2", strFileName);
            splitKey = "IsSupportSplitCh1To2";
            if (string.IsNullOrWhiteSpace(splitValue))
            {
                splitValue = INI.ReadIni("UI", "IsSupportSplitCh12To2", strFileName);
                splitKey = "IsSupportSplitCh12To2";
                if (string.IsNullOrWhiteSpace(splitValue))
                {
                    splitValue = INI.ReadIni("UI", "IsSupportSplitCh0123To2", strFileName);
                    splitKey = "IsSupportSplitCh0123To2";
                }
            }
            if (!string.IsNullOrWhiteSpace(splitValue) && !string.IsNullOrWhiteSpace(splitKey))
            {
                cb_UI001_1.SelectedValue = splitKey;
                cb_UI001.SelectedValue = splitValue;
            }
            else
            {
                // With none of the three keys present, the key chooser falls back to its first
                // entry and the value box is left empty.
                cb_UI001_1.SelectedIndex = 0;
                cb_UI001.SelectedIndex = -1;
            }
            cb_UI002.SelectedValue = INI.ReadIni("UI", "IsSupportAutoHighBright", strFileName);
            cb_UI003.SelectedValue = INI.ReadIni("UI", "IsSupportShowDetectArea", strFileName);
            cb_UI004.SelectedValue = INI.ReadIni("UI", "IsSupportHideTripleLandscape", strFileName);

            // The record settings are read from the fixed suffixes 00 and 01 and the
            // SwitchingThreshold/SleepThreshold keys of RecordCfg.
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
            tb_PTZ0101Max.Text = INI.ReadIni("PTZ_Set_0", "MaxMotorSpeedH", strFileName);//最大速度暂时使用这个字段
            // Unlike the step and reverse values above, these motor, angle, step-limit and shield
            // values always come from PTZ_Set_0, even for IPC devices.
            tb_PTZ0101.Text = INI.ReadIni("PTZ_Set_0", "MotorSpeedH", strFileName);
            tb_PTZ0102.Text = INI.ReadIni("PTZ_Set_0", "MotorSpeedV", strFileName);
            tb_PTZ0301.Text = INI.ReadIni("PTZ_Set_0", "HorizontalAngle", strFileName);
            tb_PTZ0302.Text = INI.ReadIni("PTZ_Set_0", "VerticalAngle", strFileName);
            tb_PTZ0203.Text = INI.ReadIni("PTZ_Set_0", "UserVMaxStep", strFileName);
            tb_UserVMinStep.Text = INI.ReadIni("PTZ_Set_0", "UserVMinStep", strFileName);
            tb_ShieldPosition.Text = INI.ReadIni("PTZ_Set_0", "ShieldPosition", strFileName);
            cb_ShieldSupport.SelectedValue = INI.ReadIni("PTZ_Set_0", "ShieldSupport", strFileName);
            cb_PTZ005.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportVertical", strFileName);
            //是否支持设备分享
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

            //是否支持巡航
            cb_Round.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportCruise", strFileName);
            cb_RoundTime.SelectedValue = INI.ReadIni("PTZ_Advance", "PTZ_MotorCruiseTime", strFileName);
            tb_Pssw.Text = INI.ReadIni("SystemFunction", "DevicePassword", strFileName);

            // Each visibility-gated block below runs only while its panel is visible. Values for a
            // hidden panel are not read, and its controls keep whatever they held before.
            if (wp_LedCfg.Visibility == Visibility.Visible)
            {
                tb_Light001.Text = INI.ReadIni("LedCfg", "WhiteLightBrightness", strFileName);
                tb_Light002.Text = INI.ReadIni("LedCfg", "RedLightBrightness", strFileName);
            }
            // GetPTZMore gets the same resolved file name. It runs after the base PTZ fields are
            // set and before the cloud-storage mode is read.
            GetPTZMore(strFileName);
            cb_CloudStorageMode.SelectedValue = INI.ReadIni("CloudStorageCfg", "ForceCloudStorageMode", strFileName);
            if (wp_AF.Visibility == Visibility.Visible)
            {
                cb_AF001.SelectedValue = INI.ReadIni("AFProtocol", "AFProtocolType", strFileName);
                // The AF baud rate comes from PTZ_Set_0, the same section as the motor values
                // above.
                cb_AF002.SelectedValue = INI.ReadIni("PTZ_Set_0", "Baudrate", strFileName);//AF
                // Any non-empty SrvMaintenance value ticks the OTA box. An empty value does not
                // untick it, so ClearData is what resets it.
                string OTAValue = INI.ReadIni("RENRILORMessage", "SrvMaintenance", strFileName);
                if (!string.IsNullOrEmpty(OTAValue))
                {
                    cb_OTASvr.IsChecked = true;

                }
            }
            if (wp_SolarEnergy.Visibility == Visibility.Visible)
            {
                cb_BatVol.SelectedValue = INI.ReadIni("SystemFunction", "BatVolInfo", strFileName);//电池电压
            }
            if (wp_AOV.Visibility == Visibility.Visible)
            { 
                cb_workMode.SelectedValue = INI.ReadIni("PowerManage", "workMode", strFileName);//功耗
                tb_EnergyConserThre.Text = INI.ReadIni("PowerManage", "EnergyConserThre", strFileName);
            }
            if (wp_OpenWiredInBindCard.Visibility == Visibility.Visible)
            {
                cb_OpenWiredInBindCard.SelectedValue = INI.ReadIni("Device", "OpenWiredInBindCard", strFileName);

            }
            if (wp_nVarwhiteBrightness.Visibility == Visibility.Visible)
            {
                tb_nVarwhiteBrightness.Text = INI.ReadIni("IR_CUT_cfg", "nVarWhiteBrightness", strFileName);//变量白光阈值
            }
            if (wp_nVarwhiteBrightness_AOV.Visibility == Visibility.Visible)
            {
                cb_nVarwhiteBrightness_AOV.SelectedValue = INI.ReadIni("IR_CUT_cfg", "nVarAovWhiteBrightness", strFileName);//AOV AEPIR变白光阈值
            }
            if (wp_light_black.Visibility == Visibility.Visible)
            {
                cb_light_black.SelectedValue = INI.ReadIni("FunctionSupport", "IsSupportBlackLight", strFileName);
            }
            //HTTP事件
            if (G_httpSet.Visibility == Visibility.Visible)
            {
                // Only the exact string "1" ticks the HTTP enable box. Any other value leaves it
                // as it was, and ClearData unticks it.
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
                cb_hregistration.SelectedValue = INI.ReadIni("HttpEvent_TELRIRA", "", strFileName);//事件类型

            }
            //自定义OSD
            if (wp_OsdV2Text00.Visibility == Visibility.Visible)
            {
                string OsdV2Text00Unicode00_00 = INI.ReadIni("OsdCfg", "OsdV2Text00Unicode00_00", strFileName);
                string BmpOsd00Line00_Chn00 = INI.ReadIni("OsdCfg", "BmpOsd00Line00_Chn00", strFileName);
                string SupportOSDBMP = INI.ReadIni("FunctionSupport", "IsSupportOSDBMPSetting", strFileName);
                // When IsSupportOSDBMPSetting is "1", the BMP box is ticked and the BMP line value
                // replaces the Unicode text. The text box then shows the converted BMP value
                // instead.
                if (SupportOSDBMP == "1")
                {
                    cb_BMPOsdV2Text00.IsChecked = true;
                    OsdV2Text00Unicode00_00 = BmpOsd00Line00_Chn00;
                }
                // The raw INI string is passed through ToolStatics.bytesStrtoConvert before
                // display, not shown as stored.
                tb_OsdV2Text00.Text = ToolStatics.bytesStrtoConvert(OsdV2Text00Unicode00_00);//自定义OSD内容
                string font = INI.ReadIni("OsdCfg", "FontSize", strFileName);
                // A blank FontSize leaves the current font selection in place instead of clearing
                // it.
                if (!string.IsNullOrWhiteSpace(font))
                {
                    tb_FontSize.SelectedValue = font;
                }
            }
            // AF data is read last, after every other section, from the same resolved file.
            ReadAFData(strFileName);
        }
        /// <summary>
        /// Blanks the form's parameter fields by setting text to "" and selected values to "" or
        /// -1. The primary and secondary type boxes are not touched, so the device type chosen in
        /// the form stays as it is.
        /// </summary>
        private void ClearData()
        {
            tb_Name.Text = "";
            cb_Datatime.SelectedValue = "";
            string devtype = "";
            // devtype is worked out the same way as in ReadFile. It still decides which fields are
            // blanked, although both branches below clear almost the same controls.
            if (cb_CustomType1.SelectedIndex >= 0) { devtype = cb_CustomType1.SelectedItem.ToString(); }

            if (devtype.ToUpper().Contains("IPC"))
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
            if (devtype.ToUpper().Contains("IPC"))
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;//RG
                        break;
                    case "1":
                        rb_light002.IsChecked = true;//R
                        break;
                    case "7":
                        rb_light004.IsChecked = true;//G
                        break;
                    case "12":
                        rb_light005.IsChecked = true;//AOV
                        break;
                    case "11":
                        rb_light007.IsChecked = true;// RGB 588
                        break;
                    case "4":
                        rb_light008.IsChecked = true;//WW
                        break;
                    case "3":
                        rb_light009.IsChecked = true;//W
                        break;
                    case "13":
                        rb_light010.IsChecked = true;//W_RG
                        break;
                }
            }
            else
            {
                switch (lightTag)
                {
                    case "6":
                        rb_light001.IsChecked = true;//RG
                        break;
                    case "1":
                        rb_light002.IsChecked = true;//R
                        break;
                    case "4":
                        rb_light003.IsChecked = true;//RB
                        break;
                    case "7":
                        rb_light004.IsChecked = true;//G
                        break;
                    case "12":
                        rb_light005.IsChecked = true;//AOV
                        break;
                    case "3":
                        rb_light006.IsChecked = true;//W
                        break;
                    case "13":
                        rb_light010.IsChecked = true;//W_RG
                        break;
                }
            }
            cb_light001.SelectedValue = "";
            cb_light002.SelectedValue = "";
            cb_Power001.SelectedValue = "";
            cb_Broad001.SelectedValue = "";
            cb_IF001.SelectedValue = "";
            cb_IF002.SelectedValue = "";
            // The split value box is given -1 and then "", and both leave it with no matching
            // item.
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
            //是否支持设备分享
            cb_share.SelectedValue = "";
            cb_PTZ006.SelectedValue = "";
            cb_CameraZoom.SelectedValue = "";
            cb_CameraSupportZoom.SelectedValue = "";
            cb_SupportCloudStorage.SelectedValue = "";
            cb_SupportCloudUpgrade.SelectedValue = "";
            cb_Frame.SelectedValue = "";

            cb_Frame.SelectedValue = "";
            tb_APPData.Text = "";
            tb_CustomVersionInfo.Text = "";
            cb_IsSupportAlternateResetButton.SelectedValue = "";
            cb_aterMarkingImageEnable.SelectedValue = "";

            //是否支持巡航
            cb_Round.SelectedValue = "";
            cb_RoundTime.SelectedValue = "";
            tb_Pssw.Text = "";
            // The LED, AF, power and brightness fields are cleared whatever the visibility of
            // their panels, unlike ReadFile, which fills them only when visible.
            tb_Light001.Text = "";
            tb_Light002.Text = "";

            // The "more PTZ" box is unticked and its three lists are cleared by index or value.
            if (cb_more_ck.IsChecked == true) cb_more_ck.IsChecked = false;
            cb_more_PTZ002.SelectedIndex = -1;
            cb_more_PTZ001.SelectedIndex = -1;
            cb_more_PTZ_track.SelectedValue = -1;
            cb_CloudStorageMode.SelectedValue = "";
            cb_AF001.SelectedValue = "";
            cb_AF002.SelectedValue = "";
            // Unticking OTA here is the only reset of that box, because ReadFile only ever ticks
            // it.
            cb_OTASvr.IsChecked = false;
            cb_BatVol.SelectedValue = "";
            cb_workMode.SelectedValue = "";
            tb_EnergyConserThre.Text = "";
            cb_OpenWiredInBindCard.SelectedValue = "";
            tb_nVarwhiteBrightness.Text = "";
            //HTTP事件
            if (cb_hEnable.IsChecked == true) cb_hEnable.IsChecked = false;
            cb_hagreement.SelectedValue = "";
            tb_hserver.Text = "";
            tb_Url.Text = "";
            tb_hport.Text = "";
            tb_Url.Text = "";
            tb_hhsecretkey.Text = "";
            tb_hToken.Text = "";
            tb_hovertime.Text = "";
            cb_hregistration.SelectedValue = "";//事件类型
            cb_CloseReduce001.SelectedValue = "";
            // ClearAFData is the counterpart of the ReadAFData call at the end of ReadFile.
            ClearAFData();

        }

        /// <summary>
        /// Shows a modal OK prompt with the given text and returns the dialog's result. The result
        /// is false if nothing is assigned and may be null, since it comes from ShowDialog.
        /// </summary>
        private bool? MessageBoxShowOKButton(string messageBoxText)
        {
            bool? msgResult = false;
            // Dispatcher.Invoke runs the dialog on the application's UI thread and blocks the
            // caller until the dialog closes. Callers on other threads therefore get the real
            // result, written into msgResult by the closure.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                // The button caption comes from the "Tool_OK" language resource, so it follows the
                // current UI language.
                WinPrompt mb = new WinPrompt(messageBoxText, "", PromptType.OK, LangHelper.GetResource("Tool_OK"));
                msgResult = mb.ShowDialog();
            }));
            return msgResult;
        }

        /// <summary>
        /// Runs when the primary type changes, including when ReadFile sets it. It first hides the
        /// optional groups, then re-enables panels and rebuilds lists for the new type, and finally
        /// reloads the secondary type list.
        /// </summary>
        private void cb_CustomType1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SetInitialize runs first, so everything after it overrides whatever defaults it
            // sets.
            SetInitialize();
            //HTTP事件
            G_MAhttpSet.Visibility = Visibility.Collapsed;
            cb_MAhttpSet.Visibility = Visibility.Collapsed;
            // The HTTP and AF checkboxes are both unticked as well as hidden, so a tick from the
            // previous type does not carry over while invisible.
            cb_MAhttpSet.IsChecked = false;

            //AF
            cb_AFSet.Visibility = Visibility.Collapsed;
            cb_AFSet.IsChecked = false;
            Grid_AF_PTZ.Visibility = Visibility.Collapsed;

            wp_Frame.Visibility = Visibility.Collapsed;
            // The zoom list is rebuilt with the default 10X and 20X entries. The IPC branch below
            // replaces them.
            CameraSupportZoomList.Clear();
            CameraSupportZoomList.Add(new CategoryInfo() { Name = "10X", Value = "1" });
            CameraSupportZoomList.Add(new CategoryInfo() { Name = "20X", Value = "2" });
            // ItemsSource is set to null before the same list is reassigned. Setting a dependency
            // property to the instance it already holds raises no change, so the combo box would
            // not re-read the items.
            cb_CameraSupportZoom.ItemsSource = null;
            cb_CameraSupportZoom.ItemsSource = CameraSupportZoomList;
            cb_CameraSupportZoom.DisplayMemberPath = "Name";
            cb_CameraSupportZoom.SelectedValuePath = "Value";
            cb_CameraSupportZoom.SelectedIndex = -1;

            string devtype = "";
            if (cb_CustomType1.SelectedItem != null)
                devtype = cb_CustomType1.SelectedItem.ToString();
            // The IPC test ignores case, the same as in ReadFile and ClearData.
            if (devtype.ToUpper().Contains("IPC"))
            {
                // IPC devices reuse the values "1" and "2" with different labels. For example, a
                // stored IsSupportZoomScaleMagnified of "1" shows as 4X here but as 10X for other
                // types.
                CameraSupportZoomList.Clear();
                CameraSupportZoomList.Add(new CategoryInfo() { Name = "4X", Value = "1" });
                CameraSupportZoomList.Add(new CategoryInfo() { Name = "8X", Value = "2" });
                cb_CameraSupportZoom.ItemsSource = null;
                cb_CameraSupportZoom.ItemsSource = CameraSupportZoomList;
                cb_CameraSupportZoom.DisplayMemberPath = "Name";
                cb_CameraSupportZoom.SelectedValuePath = "Value";
                cb_CameraSupportZoom.SelectedIndex = -1;
                // The frame-interval panel becomes visible only for IPC types. It was collapsed
                // above for every other type.
                wp_Frame.Visibility = Visibility.Visible;//实时帧率设置
                Setlang(0);
                Showlight001Control("IPC");
                // The argument passed to ReSetIT003List depends on type: 3 for IPC and 2 for the
                // others.
                ReSetIT003List(3);
            }
            else
            {
                Setlang(0);
                Showlight001Control("");
                ReSetIT003List(2);
                if (cb_light001 != null || devtype.ToUpper().Contains("低功耗") || devtype.ToUpper().Contains("LOW"))
                {
                    // For non-IPC types the light-mode list is rebuilt with four entries whose
                    // values are "6", "5", "4" and "10". The names are taken from language
                    // resources.
                    Light001List.Clear();
                    // 灯光模式
                    Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                    Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_45"), Value = "5" });
                    Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_27"), Value = "4" });
                    Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_47"), Value = "10" });//黄光（娃娃机）
                    cb_light001.ItemsSource = Light001List;
                    cb_light001.DisplayMemberPath = "Name";
                    cb_light001.SelectedValuePath = "Value";
                }
            }

            // The AIOT test is case-insensitive like the IPC one. Only AIOT types show the HTTP
            // event group, and the tick box beside it appears only when the UI language is exactly
            // "zh-CN".
            if (devtype.ToUpper().Contains("AIOT"))
            {
                //HTTP事件
                G_MAhttpSet.Visibility = Visibility.Visible;
                if (LangHelper.m_langName == "zh-CN") cb_MAhttpSet.Visibility = Visibility.Visible;
            }
            else { wp_LedCfg.Visibility = Visibility.Collapsed; }

            // ItemsSource is cleared before the new key list is assigned, for the same re-read
            // reason as the zoom list.
            cb_CustomType2.ItemsSource = null;
            // The secondary choices are the keys of the INI.SetingConfigType section named after
            // devtype. An empty devtype looks up a section named "".
            SetingConfigKeyS = INI.ReadKeys(devtype, INI.SetingConfigType);
            cb_CustomType2.ItemsSource = SetingConfigKeyS;
            // The first secondary entry is selected by default. ReadFile then replaces it with the
            // stored secondaryType after this handler has run.
            cb_CustomType2.SelectedIndex = 0;
        }
    }
}
