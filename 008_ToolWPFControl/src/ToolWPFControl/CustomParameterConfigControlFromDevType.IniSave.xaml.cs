/*
 * Reads the current values of this control's WPF inputs and writes them, key by key, into an INI
 * file through INI.WriteIni. It returns 0, or -1 when the OSD text is over its byte limit. The
 * method runs top to bottom: first the device type keys from the shared Locator model, then each
 * settings group, most of them gated by the Visibility of their panel so that hidden groups write
 * nothing. Whether the TB_type3 text contains "IPC" decides which INI section several values go
 * to, and the lightTag field supplies light board values. SetPTZMore is called with the same path
 * after the PTZ and other groups, and SaveAFData runs only when its flag and checkbox allow. A
 * failed OSD check does not stop the method, so the groups after it are still written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using ToolCore;
using ToolModels;

namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        /// <summary>
        /// 写入内容到配置文件
        /// </summary>
        /// <param name="strFileName"></param>
        int SaveFile(string strFileName)
        {
            // ret stays 0 unless the OSD length check further down fails and sets it to -1. No
            // other step changes it.
            int ret = 0;
            // A null or empty path falls back to INI.SetingConfig, so every write below, including
            // those in SetPTZMore and SaveAFData, targets that one file.
            if (string.IsNullOrEmpty(strFileName))
            {
                strFileName = INI.SetingConfig;
            }
            // The device type keys come from the shared model on Locator, not from this control's
            // inputs. They are written on every call, whichever panels are visible.
            string type = Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypename;
            //保存设备类型
            INI.WriteIni("TypeS", "TypeName", type, strFileName);
            //保存设备类型ID
            INI.WriteIni("TypeS", "TypeID", Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID, strFileName);
            // StrType is the third key from the same model, so all three type keys are written
            // before any key that depends on the inputs.
            INI.WriteIni("TypeS", "StrType", Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType, strFileName);

            // 系统功能块  系统功能主要是针对客户的定制信息
            if (!string.IsNullOrEmpty(tb_Name.Text) && wp_TypeName.Visibility == Visibility.Visible)
                INI.WriteIni("SystemFunction", "FunctionType", tb_Name.Text, strFileName);

            // FunctionFullType follows the same rule as FunctionType just above: it needs
            // non-empty text and a visible panel, and otherwise no write is made.
            if (!string.IsNullOrEmpty(tb_FunctionFullType.Text) && wp_FunctionFullType.Visibility == Visibility.Visible)
                INI.WriteIni("SystemFunction", "FunctionFullType", tb_FunctionFullType.Text, strFileName);

            // Combo box rule used throughout this method: a value is written only when
            // SelectedValue is non-null, its string is non-empty and it is not "-1", so a "-1"
            // selection writes nothing. TimeZone has no panel check and goes to PUB for every
            // device type.
            if (cb_Datatime.SelectedValue != null && !string.IsNullOrEmpty(cb_Datatime.SelectedValue.ToString()) && cb_Datatime.SelectedValue.ToString() != "-1")
                INI.WriteIni("PUB", "TimeZone", cb_Datatime.SelectedValue.ToString(), strFileName);

            // GloblePlateModel needs a usable selection and a visible wp_GloblePlateModel panel.
            if (cb_GloblePlateModel.SelectedValue != null && wp_GloblePlateModel.Visibility == Visibility.Visible && !string.IsNullOrEmpty(cb_GloblePlateModel.SelectedValue.ToString()) && cb_GloblePlateModel.SelectedValue.ToString() != "-1")
                INI.WriteIni("SystemFunction", "GloblePlateModel", cb_GloblePlateModel.SelectedValue.ToString(), strFileName);

            //PUB块 主要是通用的字段
            string devtype = TB_type3.Text;
            // The TB_type3 text is upper-cased before the test, so an IPC match ignores letter
            // case. For example, "ipc-x" becomes "IPC-X" and takes the else branch, which writes
            // language and light values to other sections.
            if (!devtype.ToUpper().Contains(("IPC")))//ipc部分跳过了pub块
            {
                // Non-IPC devices store the speech language in PUB.
                if (cb_lang.SelectedValue != null && !string.IsNullOrEmpty(cb_lang.SelectedValue.ToString()) && cb_lang.SelectedValue.ToString() != "-1")
                    INI.WriteIni("PUB", "SpeechLanguage", cb_lang.SelectedValue.ToString(), strFileName);

                // lightTag is a field of this class set outside this method. For non-IPC devices
                // it is written whenever it is non-empty, with no check on the wp_light panel.
                if (!string.IsNullOrEmpty(lightTag))
                    INI.WriteIni("SystemFunction", "LightBoardType", lightTag, strFileName);
            }
            else {
                // IPC devices store the same combo value in the Speech section instead of PUB.
                if (cb_lang.SelectedValue != null && !string.IsNullOrEmpty(cb_lang.SelectedValue.ToString()) && cb_lang.SelectedValue.ToString() != "-1")
                    INI.WriteIni("Speech", "SpeechLanguage", cb_lang.SelectedValue.ToString(), strFileName);
                // For IPC devices the light board type goes to ImageCfg under the key
                // LightBoardTypeID, and only while wp_light is shown.
                if (wp_light.Visibility == Visibility.Visible) {
                    if (!string.IsNullOrEmpty(lightTag))
                        INI.WriteIni("ImageCfg", "LightBoardTypeID", lightTag, strFileName);

                }
                // The self-check time text is written whenever its panel is visible, with no empty
                // check.
                if (wp_DoubleLightSelfCheckTime.Visibility == Visibility.Visible)
                    INI.WriteIni("ImageCfg", "DoubleLightSelfCheckTime", tb_DoubleLightSelfCheckTime.Text, strFileName);
            }
                
            

            //灯光
            if (wp_lightSet.Visibility == Visibility.Visible)
            {
                // Each light sub-panel is checked on its own, so one light key can be written
                // while the other stays hidden.
                if (wp_lightSet_1.Visibility == Visibility.Visible)
                {
                    if (cb_light001.SelectedValue != null && !string.IsNullOrEmpty(cb_light001.SelectedValue.ToString()) && cb_light001.SelectedValue.ToString() != "-1")
                        INI.WriteIni("ISP_S1", "VideoColor", cb_light001.SelectedValue.ToString(), strFileName);
                }

                // DLopenStatus sits in the light group but goes to the Device section. It needs
                // both wp_lightSet and wp_lightSet_2 visible.
                if (wp_lightSet_2.Visibility == Visibility.Visible)
                {
                    if (cb_light002.SelectedValue != null && !string.IsNullOrEmpty(cb_light002.SelectedValue.ToString()) && cb_light002.SelectedValue.ToString() != "-1")
                        INI.WriteIni("Device", "DLopenStatus", cb_light002.SelectedValue.ToString(), strFileName);
                }
            }

            if (wp_Power.Visibility == Visibility.Visible)
            {
                // PowerShowEnable also needs wp_Power1 visible, while BroadCastEnable below needs
                // only the outer wp_Power panel.
                if (cb_Power001.SelectedValue != null && !string.IsNullOrEmpty(cb_Power001.SelectedValue.ToString()) && cb_Power001.SelectedValue.ToString() != "-1" && wp_Power1.Visibility == Visibility.Visible)
                    INI.WriteIni("Device", "PowerShowEnable", cb_Power001.SelectedValue.ToString(), strFileName);
                if (cb_Broad001.SelectedValue != null && !string.IsNullOrEmpty(cb_Broad001.SelectedValue.ToString()) && cb_Broad001.SelectedValue.ToString() != "-1")
                    INI.WriteIni("Device", "BroadCastEnable", cb_Broad001.SelectedValue.ToString(), strFileName);
            }
            if (wp_CloseReduce.Visibility == Visibility.Visible)
            {
                // CloseReduceVolumeWhenMotoMoving also goes to Device, guarded only by
                // wp_CloseReduce.
                if (cb_CloseReduce001.SelectedValue != null && !string.IsNullOrEmpty(cb_CloseReduce001.SelectedValue.ToString()) && cb_CloseReduce001.SelectedValue.ToString() != "-1")
                    INI.WriteIni("Device", "CloseReduceVolumeWhenMotoMoving", cb_CloseReduce001.SelectedValue.ToString(), strFileName);
            }

            //多媒体参数
            if (wp_TF.Visibility == Visibility.Visible)
            {
                //TF存储
                if (wp_TF_0.Visibility == Visibility.Visible)
                {
                    // The TF group nests its panels: wp_TF must be visible before any inner panel
                    // is checked. Each key then also needs its own inner panel and a usable
                    // selection. These two storage display flags go to the UI section.
                    if (cb_IF001.SelectedValue != null && !string.IsNullOrEmpty(cb_IF001.SelectedValue.ToString()) && cb_IF001.SelectedValue.ToString() != "-1")
                        INI.WriteIni("UI", "IsSupportStorageCapacity", cb_IF001.SelectedValue.ToString(), strFileName);

                    if (cb_IF002.SelectedValue != null && !string.IsNullOrEmpty(cb_IF002.SelectedValue.ToString()) && cb_IF002.SelectedValue.ToString() != "-1")
                        INI.WriteIni("UI", "IsSupportStoragePercent", cb_IF002.SelectedValue.ToString(), strFileName);


                }
                // The recording keys in this and the next sub-panel go to RecordCfg, not UI.
                if (wp_TF_1.Visibility == Visibility.Visible)
                {
                    if (cb_IF003.SelectedValue != null && !string.IsNullOrEmpty(cb_IF003.SelectedValue.ToString()) && cb_IF003.SelectedValue.ToString() != "-1")
                        INI.WriteIni("RecordCfg", "RecStream_00", cb_IF003.SelectedValue.ToString(), strFileName);

                    // ScheduleRecordType00 needs wp_TF_1 and its child wp_TF_1_2, while
                    // RecStream_00 above needs only wp_TF_1.
                    if (wp_TF_1_2.Visibility == Visibility.Visible)
                    {
                        if (cb_IF004.SelectedValue != null && !string.IsNullOrEmpty(cb_IF004.SelectedValue.ToString()) && cb_IF004.SelectedValue.ToString() != "-1")
                            INI.WriteIni("RecordCfg", "ScheduleRecordType00", cb_IF004.SelectedValue.ToString(), strFileName);
                    }
                }
                if (wp_TF_2.Visibility == Visibility.Visible)
                {
                    if (cb_IF005.SelectedValue != null && !string.IsNullOrEmpty(cb_IF005.SelectedValue.ToString()) && cb_IF005.SelectedValue.ToString() != "-1")
                        INI.WriteIni("RecordCfg", "ScheduleRecordType01", cb_IF005.SelectedValue.ToString(), strFileName);

                    // The two threshold keys each have their own child panel under wp_TF_2, while
                    // ScheduleRecordType01 needs only wp_TF_2.
                    if (wp_TF_2_1.Visibility == Visibility.Visible)
                    {
                        if (cb_IF006.SelectedValue != null && !string.IsNullOrEmpty(cb_IF006.SelectedValue.ToString()) && cb_IF006.SelectedValue.ToString() != "-1")
                            INI.WriteIni("RecordCfg", "SwitchingThreshold", cb_IF006.SelectedValue.ToString(), strFileName);
                    }
                    if (wp_TF_2_2.Visibility == Visibility.Visible)
                    {
                        if (cb_IF007.SelectedValue != null && !string.IsNullOrEmpty(cb_IF007.SelectedValue.ToString()) && cb_IF007.SelectedValue.ToString() != "-1")
                            INI.WriteIni("RecordCfg", "SleepThreshold", cb_IF007.SelectedValue.ToString(), strFileName);
                    }
                }
                
            }
            //alarm
            if (wp_alarm.Visibility == Visibility.Visible)
            {
                // The three alarm keys go to three sections (Device, AlarmOutCfg,
                // FunctionSupport), but all share the one wp_alarm visibility check.
                if (cb_alarm001.SelectedValue != null && !string.IsNullOrEmpty(cb_alarm001.SelectedValue.ToString()) && cb_alarm001.SelectedValue.ToString() != "-1")
                    INI.WriteIni("Device", "AlarmOutDefaultStatus", cb_alarm001.SelectedValue.ToString(), strFileName);

                // The delay time is written as typed. Only an empty box is skipped; no number
                // check is made here.
                if (!string.IsNullOrEmpty(tb_alarm002.Text))
                    INI.WriteIni("AlarmOutCfg", "AlarmOutDelayTime_1", tb_alarm002.Text, strFileName);

                if (cb_alarm000.SelectedValue != null && !string.IsNullOrEmpty(cb_alarm000.SelectedValue.ToString()) && cb_alarm000.SelectedValue.ToString() != "-1")
                    INI.WriteIni("FunctionSupport", "IsSupportAlarmOut", cb_alarm000.SelectedValue.ToString(), strFileName);
                
            }

            //PTZ设置块
            if (cb_PTZ001.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ001.SelectedValue.ToString()) && cb_PTZ001.SelectedValue.ToString() != "-1" && WP_PTZH1.Visibility == Visibility.Visible)
                INI.WriteIni("FunctionSupport", "IsSupportMotor", cb_PTZ001.SelectedValue.ToString(), strFileName);

            // VideoOrientation has no panel check, so any usable selection in cb_PTZ002 is
            // written, whatever is shown.
            if (cb_PTZ002.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ002.SelectedValue.ToString()) && cb_PTZ002.SelectedValue.ToString() != "-1")
                INI.WriteIni("BoardID-20ae", "VideoOrientation", cb_PTZ002.SelectedValue.ToString(), strFileName);

            // The three speed keys share WP_PTZH2 and always go to PTZ_Set_0, for IPC and non-IPC
            // devices alike.
            if (!string.IsNullOrEmpty(tb_PTZ0101.Text) && WP_PTZH2.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "MotorSpeedH", tb_PTZ0101.Text, strFileName);
            if (!string.IsNullOrEmpty(tb_PTZ0101Max.Text) && WP_PTZH2.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "MaxMotorSpeedH", tb_PTZ0101Max.Text, strFileName);
            if (!string.IsNullOrEmpty(tb_PTZ0102.Text) && WP_PTZH2.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "MotorSpeedV", tb_PTZ0102.Text, strFileName);


            // The step, reverse and speed type controls go to PTZ_Set_0 for non-IPC devices and to
            // PTZ_Set_1 for IPC devices. Both branches use the same keys and conditions and differ
            // only in the section name.
            if (!devtype.ToUpper().Contains(("IPC")))
            {
                // Both step keys are gated by WP_PTZH3.
                if (!string.IsNullOrEmpty(tb_PTZ0201.Text) && WP_PTZH3.Visibility == Visibility.Visible) 
                    INI.WriteIni("PTZ_Set_0", "HorizontalStep", tb_PTZ0201.Text, strFileName);
                if (!string.IsNullOrEmpty(tb_PTZ0202.Text) && WP_PTZH3.Visibility == Visibility.Visible) 
                    INI.WriteIni("PTZ_Set_0", "VerticalStep", tb_PTZ0202.Text, strFileName);
                // Both reverse keys depend on the one WP_PTZH5 panel, not on separate panels.
                if (cb_PTZ003.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003.SelectedValue.ToString()) && cb_PTZ003.SelectedValue.ToString() != "-1" && WP_PTZH5.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_0", "HorizontalReverse", cb_PTZ003.SelectedValue.ToString(), strFileName);
                if (cb_PTZ004.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004.SelectedValue.ToString()) && cb_PTZ004.SelectedValue.ToString() != "-1" && WP_PTZH5.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_0", "VerticalReverse", cb_PTZ004.SelectedValue.ToString(), strFileName);
                // Each motor speed type key has its own panel, wp_PTZ_MotorHType or
                // wp_PTZ_MotorVType.
                if (cb_PTZ_MotorHType.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_MotorHType.SelectedValue.ToString()) && cb_PTZ_MotorHType.SelectedValue.ToString() != "-1"  && wp_PTZ_MotorHType.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_0", "MotorSpeedHType", cb_PTZ_MotorHType.SelectedValue.ToString(), strFileName);
                if (cb_PTZ_MotorVType.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_MotorVType.SelectedValue.ToString()) && cb_PTZ_MotorVType.SelectedValue.ToString() != "-1" && wp_PTZ_MotorVType.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_0", "MotorSpeedVType", cb_PTZ_MotorVType.SelectedValue.ToString(), strFileName);
            }
            else
            {
                // IPC branch: same controls and checks as above, written into PTZ_Set_1.
                if (!string.IsNullOrEmpty(tb_PTZ0201.Text) && WP_PTZH3.Visibility == Visibility.Visible) 
                    INI.WriteIni("PTZ_Set_1", "HorizontalStep", tb_PTZ0201.Text, strFileName);
                if (!string.IsNullOrEmpty(tb_PTZ0202.Text) && WP_PTZH3.Visibility == Visibility.Visible) 
                    INI.WriteIni("PTZ_Set_1", "VerticalStep", tb_PTZ0202.Text, strFileName);
                if (cb_PTZ003.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003.SelectedValue.ToString()) && cb_PTZ003.SelectedValue.ToString() != "-1" && WP_PTZH5.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_1", "HorizontalReverse", cb_PTZ003.SelectedValue.ToString(), strFileName);
                if (cb_PTZ004.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004.SelectedValue.ToString()) && cb_PTZ004.SelectedValue.ToString() != "-1" && WP_PTZH5.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_1", "VerticalReverse", cb_PTZ004.SelectedValue.ToString(), strFileName);
                if (cb_PTZ_MotorHType.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_MotorHType.SelectedValue.ToString()) && cb_PTZ_MotorHType.SelectedValue.ToString() != "-1" && wp_PTZ_MotorHType.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_1", "MotorSpeedHType", cb_PTZ_MotorHType.SelectedValue.ToString(), strFileName);
                if (cb_PTZ_MotorVType.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_MotorVType.SelectedValue.ToString()) && cb_PTZ_MotorVType.SelectedValue.ToString() != "-1" && wp_PTZ_MotorVType.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_1", "MotorSpeedVType", cb_PTZ_MotorVType.SelectedValue.ToString(), strFileName);
            }

            // Like the speeds, the angles always go to PTZ_Set_0, whatever the device type.
            if (!string.IsNullOrEmpty(tb_PTZ0301.Text) && WP_PTZH4.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "HorizontalAngle", tb_PTZ0301.Text, strFileName);
            if (!string.IsNullOrEmpty(tb_PTZ0302.Text) && WP_PTZH4.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "VerticalAngle", tb_PTZ0302.Text, strFileName);
            // UserVMaxStep needs two panels visible, wp_UserVMaxStep and the step panel WP_PTZH3,
            // plus text in tb_PTZ0203.
            if (!string.IsNullOrEmpty(tb_PTZ0203.Text) && wp_UserVMaxStep.Visibility == Visibility.Visible && WP_PTZH3.Visibility == Visibility.Visible)
                INI.WriteIni("PTZ_Set_0", "UserVMaxStep", tb_PTZ0203.Text, strFileName);

            if (wp_SupportClould.Visibility == Visibility.Visible)
            {
                // UserVMinStep is written only when tb_UserVMinStep has text and tb_PTZ0203, the
                // UserVMaxStep box, also has text.
                if (!string.IsNullOrEmpty(tb_UserVMinStep.Text) && wp_SupportClould.Visibility == Visibility.Visible)
                {
                    if (!string.IsNullOrEmpty(tb_PTZ0203.Text))
                    {
                        INI.WriteIni("PTZ_Set_0", "UserVMinStep", tb_UserVMinStep.Text, strFileName);
                    }
                }
                // ShieldPosition is written only when tb_ShieldPosition has text and tb_PTZ0202,
                // the VerticalStep box, also has text.
                if (!string.IsNullOrEmpty(tb_ShieldPosition.Text) && wp_SupportClould.Visibility == Visibility.Visible)
                {
                    if (!string.IsNullOrEmpty(tb_PTZ0202.Text))
                    {
                        INI.WriteIni("PTZ_Set_0", "ShieldPosition", tb_ShieldPosition.Text, strFileName);
                    }
                }
                // ShieldSupport uses the usual combo rule and does not depend on the text boxes
                // above.
                if (cb_ShieldSupport.SelectedValue != null && !string.IsNullOrEmpty(cb_ShieldSupport.SelectedValue.ToString()) && cb_ShieldSupport.SelectedValue.ToString() != "-1" && wp_SupportClould.Visibility == Visibility.Visible)
                    INI.WriteIni("PTZ_Set_0", "ShieldSupport", cb_ShieldSupport.SelectedValue.ToString(), strFileName);
            }
            
            //是否显示垂直和数字变焦
            if (wp_IsSupportVertical.Visibility == Visibility.Visible)
            {
                // IsSupportVertical needs only the outer panel, while IsSupportDigitZoom below
                // also needs wp_IsSupportVertical2.
                if (cb_PTZ005.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ005.SelectedValue.ToString()) && cb_PTZ005.SelectedValue.ToString() != "-1" && wp_IsSupportVertical.Visibility == Visibility.Visible)
                    INI.WriteIni("FunctionSupport", "IsSupportVertical", cb_PTZ005.SelectedValue.ToString(), strFileName);
                if (cb_PTZ006.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ006.SelectedValue.ToString()) && cb_PTZ006.SelectedValue.ToString() != "-1" && wp_IsSupportVertical.Visibility == Visibility.Visible && wp_IsSupportVertical2.Visibility == Visibility.Visible)
                    INI.WriteIni("FunctionSupport", "IsSupportDigitZoom", cb_PTZ006.SelectedValue.ToString(), strFileName);
            }
            
            //camera块
            if (wp_CameraZoom.Visibility == Visibility.Visible)
            {
                // The two camera keys each depend on their own panel and go to different sections,
                // ZoomLensCfg and UI.
                if (cb_CameraZoom.SelectedValue != null && !string.IsNullOrEmpty(cb_CameraZoom.SelectedValue.ToString()) && cb_CameraZoom.SelectedValue.ToString() != "-1")
                    INI.WriteIni("ZoomLensCfg", "ZoomLensCombination", cb_CameraZoom.SelectedValue.ToString(), strFileName);
            }

            if (wp_CameraSupportZoom.Visibility == Visibility.Visible)
            {
                if (cb_CameraSupportZoom.SelectedValue != null && !string.IsNullOrEmpty(cb_CameraSupportZoom.SelectedValue.ToString()) && cb_CameraSupportZoom.SelectedValue.ToString() != "-1")
                    INI.WriteIni("UI", "IsSupportZoomScaleMagnified", cb_CameraSupportZoom.SelectedValue.ToString(), strFileName);
            }

            //网络参数块
            if (wp_share.Visibility == Visibility.Visible)
            {
                // The device sharing and cloud keys need wp_share1 plus their own child panel
                // (wp_share1_1, wp_share1_2, wp_share1_3). APPDOWNLOAD below needs only wp_share2
                // inside the outer wp_share.
                if (wp_share1.Visibility == Visibility.Visible)
                {
                    if (cb_share.SelectedValue != null && !string.IsNullOrEmpty(cb_share.SelectedValue.ToString()) && cb_share.SelectedValue.ToString() != "-1" && wp_share1_1.Visibility == Visibility.Visible)
                        INI.WriteIni("FunctionSupport", "IsSupportDevShared", cb_share.SelectedValue.ToString(), strFileName);

                    if (cb_SupportCloudStorage.SelectedValue != null && !string.IsNullOrEmpty(cb_SupportCloudStorage.SelectedValue.ToString()) && cb_SupportCloudStorage.SelectedValue.ToString() != "-1" && wp_share1_2.Visibility == Visibility.Visible)
                        INI.WriteIni("FunctionSupport", "IsSupportCloudStorage", cb_SupportCloudStorage.SelectedValue.ToString(), strFileName);

                    if (cb_SupportCloudUpgrade.SelectedValue != null && !string.IsNullOrEmpty(cb_SupportCloudUpgrade.SelectedValue.ToString()) && cb_SupportCloudUpgrade.SelectedValue.ToString() != "-1" && wp_share1_3.Visibility == Visibility.Visible)
                        INI.WriteIni("FunctionSupport", "IsSupportCloudUpgrade", cb_SupportCloudUpgrade.SelectedValue.ToString(), strFileName);

                }

                // The download text is written as typed, guarded only by a non-empty check.
                if (!string.IsNullOrEmpty(tb_APPData.Text) && wp_share2.Visibility == Visibility.Visible)
                {
                    INI.WriteIni("P2P", "APPDOWNLOAD", tb_APPData.Text, strFileName);
                }

            }

            //其他参数块
            if (wp_CustomVersionInfo.Visibility == Visibility.Visible)//硬件关联版本信息
            {
                // Typed version text always wins. The default code below is used only when the box
                // is empty.
                if (!string.IsNullOrEmpty(tb_CustomVersionInfo.Text))
                {
                    INI.WriteIni("SystemFunction", "CustomVersionInfo", tb_CustomVersionInfo.Text, strFileName);
                }
                else
                {
                    // With an empty box, only IPC devices get a default code chosen from lightTag.
                    // Non-IPC devices with an empty box write nothing.
                    string CustomVersionInfo = "";
                    // Same case-insensitive "IPC" test as earlier, applied to the same devtype
                    // text.
                    if (devtype.ToUpper().Contains("IPC"))
                    {//ipc类型
                        //未填写版本信息时，按灯板类型取默认代号
                        switch (lightTag)
                        {
                            // Example: lightTag "4" gives "WH" and "10" gives "PB". A tag outside
                            // these six cases, or an empty tag, leaves CustomVersionInfo empty.
                            case "1":
                                CustomVersionInfo = "PT";//单可见
                                break;
                            case "4":
                                CustomVersionInfo = "WH";
                                break;
                            case "3":
                                CustomVersionInfo = "WB";
                                break;
                            case "11":
                                CustomVersionInfo = "SG";
                                break;
                            case "6":
                                CustomVersionInfo = "SX";
                                break;
                            case "10":
                                CustomVersionInfo = "PB";//双白光
                                break;
                        }
                        // An unmatched tag leaves the string empty, and this check then skips the
                        // write.
                        if (!string.IsNullOrEmpty(CustomVersionInfo))
                                INI.WriteIni("SystemFunction", "CustomVersionInfo", CustomVersionInfo, strFileName);
                    }
                }
            }
            // This key and the three after it each pair one combo box with its own panel and
            // follow the usual combo rule.
            if (cb_IsSupportAlternateResetButton.SelectedValue != null && !string.IsNullOrEmpty(cb_IsSupportAlternateResetButton.SelectedValue.ToString()) && cb_IsSupportAlternateResetButton.SelectedValue.ToString() != "-1" && wp_IsSupportAlternateResetButton.Visibility == Visibility.Visible)
                INI.WriteIni("FunctionSupport", "IsSupportAlternateResetButton", cb_IsSupportAlternateResetButton.SelectedValue.ToString(), strFileName);

            if (cb_Frame.SelectedValue != null && !string.IsNullOrEmpty(cb_Frame.SelectedValue.ToString()) && cb_Frame.SelectedValue.ToString() != "-1" && wp_Frame.Visibility == Visibility.Visible)
                INI.WriteIni("FunctionSupport", "IsSupportFrameIntervalSetting", cb_Frame.SelectedValue.ToString(), strFileName);

            if (cb_CharacterPWD.SelectedValue != null && !string.IsNullOrEmpty(cb_CharacterPWD.SelectedValue.ToString()) && cb_CharacterPWD.SelectedValue.ToString() != "-1" && wp_CharacterPWD.Visibility == Visibility.Visible)
                INI.WriteIni("FunctionSupport", "IsSupportSpecialCharacterPWD", cb_CharacterPWD.SelectedValue.ToString(), strFileName);

            if (cb_aterMarkingImageEnable.SelectedValue != null && !string.IsNullOrEmpty(cb_aterMarkingImageEnable.SelectedValue.ToString()) && cb_aterMarkingImageEnable.SelectedValue.ToString() != "-1" && wp_WaterMarkingImageEnable.Visibility == Visibility.Visible)
                INI.WriteIni("OsdCfg", "WaterMarkingImageEnable", cb_aterMarkingImageEnable.SelectedValue.ToString(), strFileName);

            //轮询
            if (wp_Round.Visibility == Visibility.Visible)
            {
                // Cruise support and cruise time share wp_Round but go to different sections,
                // FunctionSupport and PTZ_Advance.
                if (cb_Round.SelectedValue != null && !string.IsNullOrEmpty(cb_Round.SelectedValue.ToString()) && cb_Round.SelectedValue.ToString() != "-1")
                    INI.WriteIni("FunctionSupport", "IsSupportCruise", cb_Round.SelectedValue.ToString(), strFileName);
                if (cb_RoundTime.SelectedValue != null && !string.IsNullOrEmpty(cb_RoundTime.SelectedValue.ToString()) && cb_RoundTime.SelectedValue.ToString() != "-1")
                    INI.WriteIni("PTZ_Advance", "PTZ_MotorCruiseTime", cb_RoundTime.SelectedValue.ToString(), strFileName);
            }

            // ForceCloudStorageMode is gated by wp_CloudStorage and stored in CloudStorageCfg.
            if (cb_CloudStorageMode.SelectedValue != null && !string.IsNullOrEmpty(cb_CloudStorageMode.SelectedValue.ToString()) && cb_CloudStorageMode.SelectedValue.ToString() != "-1" && wp_CloudStorage.Visibility == Visibility.Visible)
                INI.WriteIni("CloudStorageCfg", "ForceCloudStorageMode", cb_CloudStorageMode.SelectedValue.ToString(), strFileName);

            if (wp_Pssw.Visibility == Visibility.Visible)
            {
                // Unlike most keys here, the password text has no empty or whitespace check, so it
                // is written as is whenever the panel is visible.
                INI.WriteIni("SystemFunction", "DevicePassword", tb_Pssw.Text, strFileName);
            }

            //PTZ默认值
            SetPTZMore(strFileName);
            //W757定制功能  父控件为Light的开光 
            if (wp_light.Visibility == this.Visibility && wp_LedCfg.Visibility == Visibility.Visible)
            {
                // Each brightness value is written only when the enclosing panel test holds and
                // its text is not blank. Whitespace-only entries are skipped.
                if (!string.IsNullOrWhiteSpace(tb_Light001.Text))
                    INI.WriteIni("LedCfg", "WhiteLightBrightness", tb_Light001.Text, strFileName);
                if (!string.IsNullOrWhiteSpace(tb_Light002.Text))
                    INI.WriteIni("LedCfg", "RedLightBrightness", tb_Light002.Text, strFileName);
            }
            //AF定制功能
            if (wp_AF.Visibility == Visibility.Visible)
            {
                // cb_AF001 and cb_AF002 are null-checked themselves, unlike most controls here.
                // The baud rate from this AF group is stored under PTZ_Set_0.
                if (cb_AF001 != null && cb_AF001.SelectedValue != null && !string.IsNullOrEmpty(cb_AF001.SelectedValue.ToString()) && cb_AF001.SelectedValue.ToString() != "-1")
                {
                    INI.WriteIni("AFProtocol", "AFProtocolType", cb_AF001.SelectedValue.ToString(), strFileName);
                }
                if (cb_AF002 != null && cb_AF002.SelectedValue != null && !string.IsNullOrEmpty(cb_AF002.SelectedValue.ToString()) && cb_AF002.SelectedValue.ToString() != "-1")
                {
                    INI.WriteIni("PTZ_Set_0", "Baudrate", cb_AF002.SelectedValue.ToString(), strFileName);
                }
                // When cb_OTASvr is checked, four fixed values are written: a server address and
                // three URL paths. None of them comes from an input on this control, and an
                // unchecked box writes none.
                if (cb_OTASvr.IsChecked == true)
                {
                    INI.WriteIni("RENRILORMessage", "SrvMaintenance", "http://message.example:8088", strFileName);
                    INI.WriteIni("RENRILORMessage", "UrlPathSetXmlStatus", "/message-server/api/v1/msg/set-xml", strFileName);
                    INI.WriteIni("RENRILORMessage", "UrlPathTimeCheck", "/message-server/api/v1/msg/now", strFileName);
                    INI.WriteIni("RENRILORMessage", "UrlPathEventPolicy", "/message-server/api/v1/msg/tactics", strFileName);
                }
            }
            //SolarEnergy定制功能
            if (wp_SolarEnergy.Visibility == Visibility.Visible)
            {
                // BatVolInfo is written only while wp_SolarEnergy is shown and the selection
                // passes the usual combo rule.
                if (cb_BatVol != null && cb_BatVol.SelectedValue != null && !string.IsNullOrEmpty(cb_BatVol.SelectedValue.ToString()) && cb_BatVol.SelectedValue.ToString() != "-1")
                {
                    INI.WriteIni("SystemFunction", "BatVolInfo", cb_BatVol.SelectedValue.ToString(), strFileName);
                }
            }
            if (wp_AOV.Visibility == Visibility.Visible)
            {
                // workMode uses the combo rule and EnergyConserThre a non-blank check. Both are
                // written only while wp_AOV is shown.
                if (cb_workMode != null && cb_workMode.SelectedValue != null && !string.IsNullOrEmpty(cb_workMode.SelectedValue.ToString()) && cb_workMode.SelectedValue.ToString() != "-1")
                {
                    INI.WriteIni("PowerManage", "workMode", cb_workMode.SelectedValue.ToString(), strFileName);
                }

                if (!string.IsNullOrWhiteSpace(tb_EnergyConserThre.Text))
                {
                    INI.WriteIni("PowerManage", "EnergyConserThre", tb_EnergyConserThre.Text, strFileName);
                }
            }

            //String Type IPC
            if (wp_OpenWiredInBindCard.Visibility == Visibility.Visible)
            {
                // OpenWiredInBindCard goes to the Device section under the usual combo rule.
                if (cb_OpenWiredInBindCard.SelectedValue != null && !string.IsNullOrEmpty(cb_OpenWiredInBindCard.SelectedValue.ToString()) && cb_OpenWiredInBindCard.SelectedValue.ToString() != "-1")
                    INI.WriteIni("Device", "OpenWiredInBindCard", cb_OpenWiredInBindCard.SelectedValue.ToString(), strFileName);
            }
            //开启感光值
            if (wp_nVarwhiteBrightness.Visibility == Visibility.Visible)
            {
                {
                    // The brightness text is written as is whenever the panel is visible, with no
                    // empty check.
                    INI.WriteIni("IR_CUT_cfg", "nVarWhiteBrightness", tb_nVarwhiteBrightness.Text, strFileName);
                }

            }

            //开启感光值
            if (wp_nVarwhiteBrightness_AOV.Visibility == Visibility.Visible)
            {
                {
                    // The AOV variant writes to the same IR_CUT_cfg section under a different key
                    // and takes its value from a combo box, not a text box.
                    if (cb_nVarwhiteBrightness_AOV.SelectedValue != null && !string.IsNullOrEmpty(cb_nVarwhiteBrightness_AOV.SelectedValue.ToString()) && cb_nVarwhiteBrightness_AOV.SelectedValue.ToString() != "-1")
                        INI.WriteIni("IR_CUT_cfg", "nVarAovWhiteBrightness", cb_nVarwhiteBrightness_AOV.SelectedValue.ToString(), strFileName);
                }

            }

            //黑光设置
            if (wp_light_black.Visibility == Visibility.Visible)
            {
                // Black light support has its own panel.
                if (cb_light_black.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black.SelectedValue.ToString()) && cb_light_black.SelectedValue.ToString() != "-1")
                    INI.WriteIni("FunctionSupport", "IsSupportBlackLight", cb_light_black.SelectedValue.ToString(), strFileName);
            }

            //黑色是否全彩色设置
            if (wp_light_black_0.Visibility == Visibility.Visible)
            {
                // Full-colour night vision has its own panel, separate from black light support,
                // so either key can be written without the other.
                if (cb_light_black_0.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black_0.SelectedValue.ToString()) && cb_light_black_0.SelectedValue.ToString() != "-1")
                    INI.WriteIni("FunctionSupport", "IsFullColorNightVision", cb_light_black_0.SelectedValue.ToString(), strFileName);
            }
            //指示灯
            if (wp_SupportIndicatoLight.Visibility == Visibility.Visible)
            {
                {
                    // The indicator light key is gated by wp_SupportIndicatoLight and the usual
                    // combo rule.
                    if (cb_SupportIndicatorLight.SelectedValue != null && !string.IsNullOrEmpty(cb_SupportIndicatorLight.SelectedValue.ToString()) && cb_SupportIndicatorLight.SelectedValue.ToString() != "-1")
                        INI.WriteIni("FunctionSupport", "IsSupportIndicatorLight", cb_SupportIndicatorLight.SelectedValue.ToString(), strFileName);
                }
            }

            //HTTP事件推送配置信息

            if (G_httpSet.Visibility == Visibility.Visible)
            {
                // The checkbox maps to "1" when checked and to "0" otherwise, including the null
                // state. So Enable is always written while G_httpSet is visible.
                string Enable = cb_hEnable.IsChecked == true ? "1" : "0";
                INI.WriteIni("HttpEvent_TELRIRA", "Enable", Enable, strFileName);

                if (cb_hagreement.SelectedValue != null && !string.IsNullOrEmpty(cb_hagreement.SelectedValue.ToString()) && cb_hagreement.SelectedValue.ToString() != "-1")
                    INI.WriteIni("HttpEvent_TELRIRA", "Protocol", cb_hagreement.SelectedValue.ToString(), strFileName);

                // Host, Path and Port are written on every save while the group is visible, even
                // when their boxes are empty.
                INI.WriteIni("HttpEvent_TELRIRA", "Host", tb_hserver.Text, strFileName);
                INI.WriteIni("HttpEvent_TELRIRA", "Path", tb_Url.Text, strFileName);
                INI.WriteIni("HttpEvent_TELRIRA", "Port", tb_hport.Text, strFileName);

                if (cb_hAuthentication.SelectedValue != null && !string.IsNullOrEmpty(cb_hAuthentication.SelectedValue.ToString()) && cb_hAuthentication.SelectedValue.ToString() != "-1")
                    INI.WriteIni("HttpEvent_TELRIRA", "", cb_hAuthentication.SelectedValue.ToString(), strFileName);
                // Secret, DeviceToken and DataTransfer2ServerTimeout also have no empty check and
                // are written as typed.
                INI.WriteIni("HttpEvent_TELRIRA", "Secret", tb_hhsecretkey.Text, strFileName);
                INI.WriteIni("HttpEvent_TELRIRA", "DeviceToken", tb_hToken.Text, strFileName);
                INI.WriteIni("HttpEvent_TELRIRA", "DataTransfer2ServerTimeout", tb_hovertime.Text, strFileName);


                if (cb_hregistration.SelectedValue != null && !string.IsNullOrEmpty(cb_hregistration.SelectedValue.ToString()) && cb_hregistration.SelectedValue.ToString() != "-1")
                    INI.WriteIni("HttpEvent_TELRIRA", "", cb_hregistration.SelectedValue.ToString(), strFileName);
            }

            //OSD记录
            if (wp_OsdV2Text00.Visibility == Visibility.Visible)
            {
                // OsdShowType00 is written as soon as the text is non-empty, before the length
                // check. It therefore stays in the file even when the check below fails and ret
                // becomes -1.
                if (!string.IsNullOrEmpty(tb_OsdV2Text00.Text))
                {
                    INI.WriteIni("OsdCfg", "OsdShowType00", "3", strFileName);
                }
                // lenth is the count that ToolStatics.ConvertStrtobytesCont returns for the text
                // with 32 passed. It is compared against maxcont below.
                int lenth = ToolStatics.ConvertStrtobytesCont(tb_OsdV2Text00.Text, 32);
                // The value 1 is kept when the size panel is hidden or no size is selected. A
                // non-numeric selection makes Convert.ToInt32 throw.
                int osdFontSize = 1;
                if (wp_OsdV2Text00_Size.Visibility == Visibility.Visible)
                {
                    // With nothing selected the default is kept.
                    // Values at or below 0, or above 5, become 2.
                    if (tb_FontSize.SelectedValue != null)
                        osdFontSize = Convert.ToInt32(tb_FontSize.SelectedValue.ToString());
                    if (osdFontSize <= 0 || (osdFontSize > 5))
                    {
                        osdFontSize = 2;
                    }
                }
                // The limit depends on the final font size: 5 gives 18, 4 gives 22, and 1, 2 or 3
                // keep 30.
                int maxcont = 30;//模拟最大30字符
                if (osdFontSize == 5)
                {
                    maxcont = 18;//数字趴的小
                }
                else if (osdFontSize == 4)
                {
                    maxcont = 22;//数字趴的小
                }
                // Example: font size 4 with a count of 25 fails because 25 > 22, so a message is
                // shown and ret becomes -1. With font size 3 the same text passes because 25 <=
                // 30.
                if (lenth <= maxcont)//加入字节数限制，包括30个字节（超过后相应灰色），方便在DVR中顺利生效（最多仅可20个字）
                {
                    // strOSDContent is the ToolStatics.ConvertStrtobytes form of the text with 32
                    // passed. Both the BMP key and the plain-text key use it.
                    string strOSDContent = ToolStatics.ConvertStrtobytes(tb_OsdV2Text00.Text, 32);
                    //当选中BMP图随机要求时
                    if (cb_BMPOsdV2Text00.Visibility == Visibility.Visible && cb_BMPOsdV2Text00.IsChecked == true)
                    {
                        // In BMP mode with text, the method writes the encoded text, the BMP
                        // support flag, OsdKind 1 and the font size, then builds a BMP from the
                        // raw text and font size.
                        if (lenth > 0)//选中BMP图片随机要求且不为空时
                        {
                            INI.WriteIni("OsdCfg", "BmpOsd00Line00_Chn00", strOSDContent, strFileName);
                            // The int overload of INI.WriteIni is used for these numeric values.
                            INI.WriteIni("FunctionSupport", "IsSupportOSDBMPSetting", 1, strFileName);
                            INI.WriteIni("OsdCfg", "OsdKind", 1, strFileName);
                            INI.WriteIni("OsdCfg", "FontSize", osdFontSize, strFileName);
                            //20200504  C3000B BMP
                            string bmpFileName = BMPFile.CreateBMP(tb_OsdV2Text00.Text, osdFontSize);
                            // The BMP file name is stored only when BMPFile.CreateBMP returns a
                            // non-blank name.
                            if (!string.IsNullOrWhiteSpace(bmpFileName))
                            {
                                INI.WriteIni("FunctionSupport", "IsSupportOSDBMPName", bmpFileName, strFileName);
                            }
                        }
                        else
                        {
                            // In BMP mode with empty text, only the support flag is set. No text,
                            // kind or font size is written.
                            INI.WriteIni("FunctionSupport", "IsSupportOSDBMPSetting", 1, strFileName);
                        }
                    }
                    else//不选中BMP选项
                    {
                        // Plain-text mode writes OsdKind 0 and the encoded text only when there is
                        // text. With empty text this branch writes nothing.
                        if (lenth > 0)
                        {
                            INI.WriteIni("OsdCfg", "OsdKind", 0, strFileName);
                            INI.WriteIni("OsdCfg", "OsdV2Text00Unicode00_00", strOSDContent, strFileName);
                        }//其余情况下不用不写入
                    }
                }
                else
                {
                    // The method does not return here. The remaining groups are still saved, and
                    // the caller sees -1 at the end.
                    ret = -1;
                    // The message text comes from the language resource through LangHelper.
                    MessageBoxShowOKButton(LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_72"));
                }


            }
            //是否支持区域侦测自动轮廓
            if (wp_IsSupportShowDetectArea.Visibility == Visibility.Visible)
            {
                if (cb_UI003.SelectedValue != null && !string.IsNullOrEmpty(cb_UI003.SelectedValue.ToString()) && cb_UI003.SelectedValue.ToString() != "-1")
                    INI.WriteIni("UI", "IsSupportShowDetectArea", cb_UI003.SelectedValue.ToString(), strFileName);
            }
            //是否显示多云台左右
            if (wp_Power.Visibility == Visibility.Visible && wp_Power3.Visibility == Visibility.Visible)
            {
                // This key needs wp_Power and its child wp_Power3, apart from the wp_Power block
                // earlier.
                if (cb_UI004.SelectedValue != null && !string.IsNullOrEmpty(cb_UI004.SelectedValue.ToString()) && cb_UI004.SelectedValue.ToString() != "-1")
                    INI.WriteIni("UI", "IsSupportHideTripleLandscape", cb_UI004.SelectedValue.ToString(), strFileName);
            }
            //多云台左右
            if (WP_Set_LR.Visibility == Visibility.Visible)
            {
                // IsSupportMultiPtzDev depends only on WP_Set_LR. The per-side settings below are
                // gated by WP_Set_LR_1 and then by their own child panel.
                if (cb_Set_LR.SelectedValue != null && !string.IsNullOrEmpty(cb_Set_LR.SelectedValue.ToString()) && cb_Set_LR.SelectedValue.ToString() != "-1")
                    INI.WriteIni("FunctionSupport", "IsSupportMultiPtzDev", cb_Set_LR.SelectedValue.ToString(), strFileName);
            }
            if (WP_Set_LR_1.Visibility == Visibility.Visible)
            {
                // The left and right support flags each have their own child panel, so one side
                // can be written without the other.
                if (wp_PTZ_LR_1.Visibility == Visibility.Visible)
                {
                    if (cb_PTZ_L.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_L.SelectedValue.ToString()) && cb_PTZ_L.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "bSptPtzLeft", cb_PTZ_L.SelectedValue.ToString(), strFileName);
                }
                if (wp_PTZ_LR_2.Visibility == Visibility.Visible)
                {
                    if (cb_PTZ_R.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ_R.SelectedValue.ToString()) && cb_PTZ_R.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "bSptPtzRight", cb_PTZ_R.SelectedValue.ToString(), strFileName);
                }
                if (WP_PTZH2_LR.Visibility == Visibility.Visible)
                {
                    // The left/right speed boxes, like the step boxes below, are written as typed
                    // text when non-empty.
                    if (!string.IsNullOrEmpty(tb_PTZ0101_LR.Text))
                        INI.WriteIni("MultiPtzDevCfg", "PtzLRHorzMaxSpeed", tb_PTZ0101_LR.Text, strFileName);
                    if (!string.IsNullOrEmpty(tb_PTZ0102_LR.Text))
                        INI.WriteIni("MultiPtzDevCfg", "PtzLRVertMaxSpeed", tb_PTZ0102_LR.Text, strFileName);
                }
                if (WP_PTZH3_LR.Visibility == Visibility.Visible)
                {
                    if (!string.IsNullOrEmpty(tb_PTZ0201_LR.Text))
                        INI.WriteIni("MultiPtzDevCfg", "PtzLRHorzMaxStep", tb_PTZ0201_LR.Text, strFileName);
                    if (!string.IsNullOrEmpty(tb_PTZ0202_LR.Text))
                        INI.WriteIni("MultiPtzDevCfg", "PtzLRVertMaxStep", tb_PTZ0202_LR.Text, strFileName);
                }
                if (WP_PTZH5_L.Visibility == Visibility.Visible)
                {
                    // Reverse settings are kept per side: the _L controls feed the Left keys and
                    // the _R controls feed the Right keys.
                    if (cb_PTZ003_L.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003_L.SelectedValue.ToString()) && cb_PTZ003_L.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "PtzLeftHorzReverse", cb_PTZ003_L.SelectedValue.ToString(), strFileName);
                    if (cb_PTZ004_L.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004_L.SelectedValue.ToString()) && cb_PTZ004_L.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "PtzLeftVertReverse", cb_PTZ004_L.SelectedValue.ToString(), strFileName);
                }
                if (WP_PTZH5_R.Visibility == Visibility.Visible)
                {
                    if (cb_PTZ003_R.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003_R.SelectedValue.ToString()) && cb_PTZ003_R.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "PtzRightHorzReverse", cb_PTZ003_R.SelectedValue.ToString(), strFileName);
                    if (cb_PTZ004_R.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004_R.SelectedValue.ToString()) && cb_PTZ004_R.SelectedValue.ToString() != "-1")
                        INI.WriteIni("MultiPtzDevCfg", "PtzRightVertReverse", cb_PTZ004_R.SelectedValue.ToString(), strFileName);
                }
            }
            // isAFSet is a field of this class set outside this method. SaveAFData runs only when
            // it is true and cb_AFSet is checked, and it gets the same file path.
            if (isAFSet && cb_AFSet.IsChecked == true)
            {
                SaveAFData(strFileName); // 简单定制
            }

            // ONVIF
            if (wp_ONVIF_ODM.Visibility == Visibility.Visible)
            {
                // Each ONVIF device info field is written only when it has non-whitespace text. A
                // blank field leaves its key unwritten.
                if (!string.IsNullOrWhiteSpace(tb_ODMCountry.Text))
                    INI.WriteIni("DeviceInfo", "Country", tb_ODMCountry.Text, strFileName);
                if (!string.IsNullOrWhiteSpace(tb_ODMCity.Text))
                    INI.WriteIni("DeviceInfo", "City", tb_ODMCity.Text, strFileName);
                if (!string.IsNullOrWhiteSpace(tb_ODMManufacturer.Text))
                    INI.WriteIni("DeviceInfo", "Manufacturer", tb_ODMManufacturer.Text, strFileName);
                if (!string.IsNullOrWhiteSpace(tb_ODMModel.Text))
                    INI.WriteIni("DeviceInfo", "Model", tb_ODMModel.Text, strFileName);
                if (!string.IsNullOrWhiteSpace(tb_ODMName.Text))
                    INI.WriteIni("DeviceInfo", "Name", tb_ODMName.Text, strFileName);
            }
            // 0 means the OSD check passed or was not reached. -1 means the OSD text exceeded its
            // limit, though every other group was still processed.
            return ret;
        }
    }
}
