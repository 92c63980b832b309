/*
 * Collects the values held by this control's combo boxes, text boxes and check boxes and writes
 * them into an INI file as section/key/value pairs through ToolCore.INI.WriteIni. Most writes have
 * two guards: the control must hold a non-empty value, and the element wrapping it must have
 * Visibility set to Visible. That means the visibility set elsewhere in the control decides which
 * keys a save produces. The primary type's displayed text chooses between two section layouts for
 * the language, light board and PTZ step keys. Besides its direct writes, the method calls
 * SetPTZMore and, under a flag, SaveAFData with the same file name, and it can render the OSD text
 * to a BMP through ToolCore.BMPFile.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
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
        /// Writes each shown and filled-in setting to the INI file named by strFileName. A setting
        /// whose control is empty, or whose element is not Visible, is skipped rather than written
        /// as blank; the few text fields written unconditionally are noted below. It reads WPF
        /// controls directly, so it has to run on the thread that owns them, or WPF throws
        /// InvalidOperationException.
        /// </summary>
        private void SaveFile(string strFileName)
        {
            // A null or empty name falls back to ToolCore.INI.SetingConfig, so SaveFile(null) and
            // SaveFile("") both save to that default file. Every later write uses this resolved
            // name.
            if (string.IsNullOrEmpty(strFileName))
            {
                strFileName = ToolCore.INI.SetingConfig;
            }

            #region 功能模块
            //主类型
            if (cb_CustomType1.SelectedValue != null && !string.IsNullOrEmpty(cb_CustomType1.SelectedValue.ToString()))
                ToolCore.INI.WriteIni("TypeS", "PrimaryType", cb_CustomType1.SelectedValue.ToString(), strFileName);
            //子类型
            if (cb_CustomType2.SelectedValue != null && !string.IsNullOrEmpty(cb_CustomType2.SelectedValue.ToString()))
                ToolCore.INI.WriteIni("TypeS", "secondaryType", cb_CustomType2.SelectedValue.ToString(), strFileName);
            //名称
            if (!string.IsNullOrEmpty(tb_Name.Text) && wp_TypeName.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("SystemFunction", "FunctionType", tb_Name.Text, strFileName);
            //时区--两路IPC 没有这个参数
            if (cb_Datatime.SelectedValue != null && !string.IsNullOrEmpty(cb_Datatime.SelectedValue.ToString()))
                ToolCore.INI.WriteIni("PUB", "TimeZone", cb_Datatime.SelectedValue.ToString(), strFileName);

            //获取是否IPC类型
            string devtype = cb_CustomType1.SelectedItem?.ToString() ?? string.Empty;
            // The device family is decided by whether the primary type's display text contains
            // "IPC", ignoring case. This choice decides which INI sections the language, light
            // board and PTZ step keys go to. With no primary type selected, the non-IPC sections are used.
            if (!devtype.ToUpper().Contains("IPC"))
            {
                //语言--两路IPC 没有这个参数
                if (cb_lang.SelectedValue != null && !string.IsNullOrEmpty(cb_lang.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("PUB", "SpeechLanguage", cb_lang.SelectedValue.ToString(), strFileName);

                //灯板
                if (!string.IsNullOrEmpty(lightTag))
                    ToolCore.INI.WriteIni("SystemFunction", "LightBoardType", lightTag, strFileName);
            }
            else
            {
                //语言--
                if (cb_lang.SelectedValue != null && !string.IsNullOrEmpty(cb_lang.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("Speech", "SpeechLanguage", cb_lang.SelectedValue.ToString(), strFileName);

                //单双灯板配置
                if (wp_light.Visibility == Visibility.Visible)
                {
                    // On IPC types the light-board tag goes to ImageCfg/LightBoardTypeID, and only
                    // while wp_light is Visible. Non-IPC types write SystemFunction/LightBoardType
                    // whenever lightTag has text. The self-check time below is written even when
                    // its text box is empty.
                    if (!string.IsNullOrEmpty(lightTag))
                        ToolCore.INI.WriteIni("ImageCfg", "LightBoardTypeID", lightTag, strFileName);
                }
                
                //双灯板情况下启动自检时间
                if (wp_DoubleLightSelfCheckTime.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("ImageCfg", "DoubleLightSelfCheckTime", tb_DoubleLightSelfCheckTime.Text, strFileName);
                
            }


            //夜视模式设定
            if (wp_lightSet.Visibility == Visibility.Visible)
            {
                //模式选择
                if (cb_light001.SelectedValue != null && !string.IsNullOrEmpty(cb_light001.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("ISP_S1", "VideoColor", cb_light001.SelectedValue.ToString(), strFileName);
                // DLopenStatus needs both wp_lightSet and wp_lightSet_2 Visible. The code checks
                // each element's own Visibility property, so the outer check is what stops the
                // write when only the outer element is hidden.
                if (wp_lightSet_2.Visibility == Visibility.Visible)
                {
                    //DL灯强制开关
                    if (cb_light002.SelectedValue != null && !string.IsNullOrEmpty(cb_light002.SelectedValue.ToString()))
                        ToolCore.INI.WriteIni("Device", "DLopenStatus", cb_light002.SelectedValue.ToString(), strFileName);

                }
            }

            //电压信息
            if (wp_Power.Visibility == Visibility.Visible)
            {
                //电压预警
                if (cb_Power001.SelectedValue != null && !string.IsNullOrEmpty(cb_Power001.SelectedValue.ToString()) && wp_Power1.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("Device", "PowerShowEnable", cb_Power001.SelectedValue.ToString(), strFileName);
                
                //播报
                if (cb_Broad001.SelectedValue != null && !string.IsNullOrEmpty(cb_Broad001.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("Device", "BroadCastEnable", cb_Broad001.SelectedValue.ToString(), strFileName);
            }

            //电机运动降低声音
            if (wp_CloseReduce.Visibility == Visibility.Visible)
            {
                // Like every combo box here, the stored text is SelectedValue.ToString(), the
                // bound value of the item, not its display text. devtype above is the exception:
                // it reads SelectedItem instead.
                if (cb_CloseReduce001.SelectedValue != null && !string.IsNullOrEmpty(cb_CloseReduce001.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("Device", "CloseReduceVolumeWhenMotoMoving", cb_CloseReduce001.SelectedValue.ToString(), strFileName);
            }

            //存储情况
            if (wp_TF.Visibility == Visibility.Visible)
            {
                //存储空间
                if (cb_IF001.SelectedValue != null && !string.IsNullOrEmpty(cb_IF001.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("UI", "IsSupportStorageCapacity", cb_IF001.SelectedValue.ToString(), strFileName);
                //存储占比
                if (cb_IF002.SelectedValue != null && !string.IsNullOrEmpty(cb_IF002.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("UI", "IsSupportStoragePercent", cb_IF002.SelectedValue.ToString(), strFileName);

                //定时录像配置
                if (wp_TF_1.Visibility == Visibility.Visible)
                {
                    //码流数
                    if (cb_IF003.SelectedValue != null && !string.IsNullOrEmpty(cb_IF003.SelectedValue.ToString()))
                        ToolCore.INI.WriteIni("RecordCfg", "RecStream_00", cb_IF003.SelectedValue.ToString(), strFileName);

                    // ScheduleRecordType00 is written only when wp_TF, wp_TF_1 and wp_TF_1_2 are
                    // all Visible. The motion-detection keys below nest the same way under
                    // wp_TF_2, so a non-Visible wp_TF blocks every RecordCfg key.
                    if (wp_TF_1_2.Visibility == Visibility.Visible)
                    {
                        //录像类型
                        if (cb_IF004.SelectedValue != null && !string.IsNullOrEmpty(cb_IF004.SelectedValue.ToString()))
                            ToolCore.INI.WriteIni("RecordCfg", "ScheduleRecordType00", cb_IF004.SelectedValue.ToString(), strFileName);
                    }
                }

                //动检录像配置
                if (wp_TF_2.Visibility == Visibility.Visible)
                {
                    //录像类型
                    if (cb_IF005.SelectedValue != null && !string.IsNullOrEmpty(cb_IF005.SelectedValue.ToString()))
                        ToolCore.INI.WriteIni("RecordCfg", "ScheduleRecordType01", cb_IF005.SelectedValue.ToString(), strFileName);
                    //码流切换阈值
                    if (wp_TF_2_1.Visibility == Visibility.Visible)
                        if (cb_IF006.SelectedValue != null && !string.IsNullOrEmpty(cb_IF006.SelectedValue.ToString()))
                            ToolCore.INI.WriteIni("RecordCfg", "SwitchingThreshold", cb_IF006.SelectedValue.ToString(), strFileName);

                    //休眠
                    if (wp_TF_2_2.Visibility == Visibility.Visible)
                        if (cb_IF007.SelectedValue != null && !string.IsNullOrEmpty(cb_IF007.SelectedValue.ToString()))
                            ToolCore.INI.WriteIni("RecordCfg", "SleepThreshold", cb_IF007.SelectedValue.ToString(), strFileName);
                }
            }

            //报警输出
            if (wp_alarm.Visibility == Visibility.Visible)
            {
                //默认状态
                if (cb_alarm001.SelectedValue != null && !string.IsNullOrEmpty(cb_alarm001.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("Device", "AlarmOutDefaultStatus", cb_alarm001.SelectedValue.ToString(), strFileName);
                //报警延迟
                if (!string.IsNullOrEmpty(tb_alarm002.Text))
                    ToolCore.INI.WriteIni("AlarmOutCfg", "AlarmOutDelayTime_1", tb_alarm002.Text, strFileName);
                //是否支持报警输出
                if (cb_alarm000.SelectedValue != null && !string.IsNullOrEmpty(cb_alarm000.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("FunctionSupport", "IsSupportAlarmOut", cb_alarm000.SelectedValue.ToString(), strFileName);
            }
            //马达转动方向
            if (cb_PTZ001.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ001.SelectedValue.ToString()) && WP_PTZH1.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("FunctionSupport", "IsSupportMotor", cb_PTZ001.SelectedValue.ToString(), strFileName);
            //转动控制模块配置
            if (cb_PTZ002.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ002.SelectedValue.ToString()))
                ToolCore.INI.WriteIni("BoardID-20ae", "VideoOrientation", cb_PTZ002.SelectedValue.ToString(), strFileName);
            //水平速度
            if (!string.IsNullOrEmpty(tb_PTZ0101.Text) && WP_PTZH2.Visibility == Visibility.Visible)
            {
                // The speed keys always go to PTZ_Set_0, whatever the device family. The step and
                // reverse keys further down instead switch between PTZ_Set_0 and PTZ_Set_1. All
                // three speeds share the WP_PTZH2 check and are stored exactly as typed, with no
                // numeric parsing.
                ToolCore.INI.WriteIni("PTZ_Set_0", "MotorSpeedH", tb_PTZ0101.Text, strFileName);
            }
            //水平速度MAX
            if (!string.IsNullOrEmpty(tb_PTZ0101Max.Text) && WP_PTZH2.Visibility == Visibility.Visible)
            {
                // MaxMotorSpeedH is written independently of MotorSpeedH. A filled maximum box
                // next to an empty speed box still produces the maximum key.
                ToolCore.INI.WriteIni("PTZ_Set_0", "MaxMotorSpeedH", tb_PTZ0101Max.Text, strFileName);
            }
            //垂直速度
            if (!string.IsNullOrEmpty(tb_PTZ0102.Text) && WP_PTZH2.Visibility == Visibility.Visible)
            {
                ToolCore.INI.WriteIni("PTZ_Set_0", "MotorSpeedV", tb_PTZ0102.Text, strFileName);
            }
            //判断是否IPC类型  步数
            if (!devtype.ToUpper().Contains("IPC"))
            {
                //水平步数
                if (!string.IsNullOrEmpty(tb_PTZ0201.Text) && WP_PTZH3.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_0", "HorizontalStep", tb_PTZ0201.Text, strFileName);
                //垂直步数
                if (!string.IsNullOrEmpty(tb_PTZ0202.Text) && WP_PTZH3.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_0", "VerticalStep", tb_PTZ0202.Text, strFileName);
                //水平方向-反向
                if (cb_PTZ003.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003.SelectedValue.ToString()) && WP_PTZH5.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_0", "HorizontalReverse", cb_PTZ003.SelectedValue.ToString(), strFileName);
                //垂直方向-反向
                if (cb_PTZ004.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004.SelectedValue.ToString()) && WP_PTZH5.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_0", "VerticalReverse", cb_PTZ004.SelectedValue.ToString(), strFileName);
            }
            else
            {
                //水平步数
                if (!string.IsNullOrEmpty(tb_PTZ0201.Text) && WP_PTZH3.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_1", "HorizontalStep", tb_PTZ0201.Text, strFileName);
                //垂直步数
                if (!string.IsNullOrEmpty(tb_PTZ0202.Text) && WP_PTZH3.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_1", "VerticalStep", tb_PTZ0202.Text, strFileName);
                //水平方向-反向
                if (cb_PTZ003.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ003.SelectedValue.ToString()) && WP_PTZH5.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_1", "HorizontalReverse", cb_PTZ003.SelectedValue.ToString(), strFileName);
                //垂直方向-反向
                if (cb_PTZ004.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ004.SelectedValue.ToString()) && WP_PTZH5.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_1", "VerticalReverse", cb_PTZ004.SelectedValue.ToString(), strFileName);
            }

            //水平角度
            if (!string.IsNullOrEmpty(tb_PTZ0301.Text) && WP_PTZH4.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("PTZ_Set_0", "HorizontalAngle", tb_PTZ0301.Text, strFileName);
            //垂直角度
            if (!string.IsNullOrEmpty(tb_PTZ0302.Text) && WP_PTZH4.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("PTZ_Set_0", "VerticalAngle", tb_PTZ0302.Text, strFileName);
            //最后一圈步数 
            if (!string.IsNullOrEmpty(tb_PTZ0203.Text) && wp_UserVMaxStep.Visibility == Visibility.Visible && WP_PTZH3.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("PTZ_Set_0", "UserVMaxStep", tb_PTZ0203.Text, strFileName);
            //最小俯仰步数 
            if (wp_SupportClould.Visibility == Visibility.Visible)
            {
                // UserVMinStep, ShieldPosition and ShieldSupport all go to PTZ_Set_0, and only
                // while wp_SupportClould is Visible.
                if (!string.IsNullOrEmpty(tb_UserVMinStep.Text) && wp_SupportClould.Visibility == Visibility.Visible)
                {
                    // UserVMinStep also depends on tb_PTZ0203, the box saved as UserVMaxStep. For
                    // example, a minimum of 100 with an empty maximum box writes nothing for
                    // either key.
                    if (!string.IsNullOrEmpty(tb_PTZ0203.Text))
                    {
                        ToolCore.INI.WriteIni("PTZ_Set_0", "UserVMinStep", tb_UserVMinStep.Text, strFileName);
                    }

                }
                //遮挡位置 
                if (!string.IsNullOrEmpty(tb_ShieldPosition.Text) && wp_SupportClould.Visibility == Visibility.Visible)
                {
                    // ShieldPosition is skipped in the same way when tb_PTZ0202, the box saved as
                    // VerticalStep, is empty, even if the position box has text.
                    if (!string.IsNullOrEmpty(tb_PTZ0202.Text))
                    {
                        ToolCore.INI.WriteIni("PTZ_Set_0", "ShieldPosition", tb_ShieldPosition.Text, strFileName);
                    }

                }

                //遮挡检测开关
                if (cb_ShieldSupport.SelectedValue != null && !string.IsNullOrEmpty(cb_ShieldSupport.SelectedValue.ToString()) && wp_SupportClould.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("PTZ_Set_0", "ShieldSupport", cb_ShieldSupport.SelectedValue.ToString(), strFileName);

            }


            // Vertical flip needs wp_IsSupportVertical. Digital zoom also needs
            // wp_IsSupportVertical2, so making the outer element non-Visible drops both
            // FunctionSupport keys.
            if (wp_IsSupportVertical.Visibility == Visibility.Visible)
            {
                //垂翻
                if (cb_PTZ005.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ005.SelectedValue.ToString()) && wp_IsSupportVertical.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("FunctionSupport", "IsSupportVertical", cb_PTZ005.SelectedValue.ToString(), strFileName);
                //数字变倍
                if (cb_PTZ006.SelectedValue != null && !string.IsNullOrEmpty(cb_PTZ006.SelectedValue.ToString()) && wp_IsSupportVertical.Visibility == Visibility.Visible && wp_IsSupportVertical2.Visibility == Visibility.Visible)
                    ToolCore.INI.WriteIni("FunctionSupport", "IsSupportDigitZoom", cb_PTZ006.SelectedValue.ToString(), strFileName);
            }
            //支持的镜头的类型组合
            if (wp_CameraZoom.Visibility == Visibility.Visible)
            {
                // The lens combination goes to ZoomLensCfg only while wp_CameraZoom is Visible and
                // a non-empty value is selected.
                if (cb_CameraZoom.SelectedValue != null && !string.IsNullOrEmpty(cb_CameraZoom.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("ZoomLensCfg", "ZoomLensCombination", cb_CameraZoom.SelectedValue.ToString(), strFileName);
            }
            //支持可视范围放大
            if (wp_CameraSupportZoom.Visibility == Visibility.Visible)
            {
                if (cb_CameraSupportZoom.SelectedValue != null && !string.IsNullOrEmpty(cb_CameraSupportZoom.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("UI", "IsSupportZoomScaleMagnified", cb_CameraSupportZoom.SelectedValue.ToString(), strFileName);
            }
            //分享/APP             
            if (wp_share.Visibility == Visibility.Visible)
            {
                // The three FunctionSupport flags below each need wp_share, wp_share1 and their
                // own wp_share1_x element Visible. The APP download name needs only wp_share and
                // wp_share2.
                if (wp_share1.Visibility == Visibility.Visible)
                {
                    //是否支持分享
                    if (cb_share.SelectedValue != null && !string.IsNullOrEmpty(cb_share.SelectedValue.ToString()) && wp_share1_1.Visibility == Visibility.Visible)
                        ToolCore.INI.WriteIni("FunctionSupport", "IsSupportDevShared", cb_share.SelectedValue.ToString(), strFileName);
                    //是否支持云储存
                    if (cb_SupportCloudStorage.SelectedValue != null && !string.IsNullOrEmpty(cb_SupportCloudStorage.SelectedValue.ToString()) && wp_share1_2.Visibility == Visibility.Visible)
                        ToolCore.INI.WriteIni("FunctionSupport", "IsSupportCloudStorage", cb_SupportCloudStorage.SelectedValue.ToString(), strFileName);
                    //是否支持云升级
                    if (cb_SupportCloudUpgrade.SelectedValue != null && !string.IsNullOrEmpty(cb_SupportCloudUpgrade.SelectedValue.ToString()) && wp_share1_3.Visibility == Visibility.Visible)
                        ToolCore.INI.WriteIni("FunctionSupport", "IsSupportCloudUpgrade", cb_SupportCloudUpgrade.SelectedValue.ToString(), strFileName);
                }

                //应用内容-文件名   
                if (!string.IsNullOrEmpty(tb_APPData.Text) && wp_share2.Visibility == Visibility.Visible)
                {
                    ToolCore.INI.WriteIni("P2P", "APPDOWNLOAD", tb_APPData.Text, strFileName);
                }
            }
            //厂商名称  判断显示没有
            if (wp_CustomVersionInfo.Visibility == Visibility.Visible)
            {
                // Text in the vendor box always wins. Only an empty box falls back to a code
                // derived from lightTag.
                if (!string.IsNullOrEmpty(tb_CustomVersionInfo.Text))
                {
                    ToolCore.INI.WriteIni("SystemFunction", "CustomVersionInfo", tb_CustomVersionInfo.Text, strFileName);
                }
                else
                {
                    // Maps lightTag to a fixed two-letter code; for example, lightTag "4" yields
                    // "WH" and "11" yields "SG". Any tag not listed, including null or empty, goes
                    // to the default branch and leaves the string empty.
                    string customVersionInfo = "";
                    switch (lightTag)
                    {
                        case "1":
                            customVersionInfo = "PT";
                            break;
                        case "4":
                            customVersionInfo = "WH";
                            break;
                        case "3":
                            customVersionInfo = "WB";
                            break;
                        case "11":
                            customVersionInfo = "SG";
                            break;
                        case "6":
                            customVersionInfo = "SX";
                            break;
                        case "10":
                            customVersionInfo = "PB";
                            break;
                        default:
                            break;
                    }

                    // The default branch leaves customVersionInfo empty, so no key is written for unknown tags.
                    if (!string.IsNullOrEmpty(customVersionInfo))
                        ToolCore.INI.WriteIni("SystemFunction", "CustomVersionInfo", customVersionInfo, strFileName);
                }
            }

            //是否支持备用复位按钮   
            if (cb_IsSupportAlternateResetButton.SelectedValue != null && !string.IsNullOrEmpty(cb_IsSupportAlternateResetButton.SelectedValue.ToString()) && wp_IsSupportAlternateResetButton.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("FunctionSupport", "IsSupportAlternateResetButton", cb_IsSupportAlternateResetButton.SelectedValue.ToString(), strFileName);

            //帧间隔设置
            if (cb_Frame.SelectedValue != null && !string.IsNullOrEmpty(cb_Frame.SelectedValue.ToString()) && wp_Frame.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("FunctionSupport", "IsSupportFrameIntervalSetting", cb_Frame.SelectedValue.ToString(), strFileName);

            //密码格式 
            if (cb_CharacterPWD.SelectedValue != null && !string.IsNullOrEmpty(cb_CharacterPWD.SelectedValue.ToString()) && wp_CharacterPWD.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("FunctionSupport", "IsSupportSpecialCharacterPWD", cb_CharacterPWD.SelectedValue.ToString(), strFileName);

            //图片水印设置
            if (cb_aterMarkingImageEnable.SelectedValue != null && !string.IsNullOrEmpty(cb_aterMarkingImageEnable.SelectedValue.ToString()) && wp_WaterMarkingImageEnable.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("OsdCfg", "WaterMarkingImageEnable", cb_aterMarkingImageEnable.SelectedValue.ToString(), strFileName);

            //支持预置点巡航回守
            if (wp_Round.Visibility == Visibility.Visible)
            {
                //支持预置点巡航回守
                if (cb_Round.SelectedValue != null)
                    ToolCore.INI.WriteIni("FunctionSupport", "IsSupportCruise", cb_Round.SelectedValue.ToString(), strFileName);
                //PTZ_MotorCruiseTime
                if (cb_RoundTime.SelectedValue != null)
                    ToolCore.INI.WriteIni("PTZ_Advance", "PTZ_MotorCruiseTime", cb_RoundTime.SelectedValue.ToString(), strFileName);
            }

            // The cruise settings just above write any non-null selection, even one whose text is
            // empty. ForceCloudStorageMode, by contrast, also requires non-empty text and a
            // Visible wp_CloudStorage.
            if (cb_CloudStorageMode.SelectedValue != null && !string.IsNullOrEmpty(cb_CloudStorageMode.SelectedValue.ToString()) && wp_CloudStorage.Visibility == Visibility.Visible)
                ToolCore.INI.WriteIni("CloudStorageCfg", "ForceCloudStorageMode", cb_CloudStorageMode.SelectedValue.ToString(), strFileName);

            //默认密码  
            if (wp_Pssw.Visibility == Visibility.Visible)
            {
                // DevicePassword is written whenever wp_Pssw is Visible, even when tb_Pssw is
                // empty, so an empty box stores an empty value.
                ToolCore.INI.WriteIni("SystemFunction", "DevicePassword", tb_Pssw.Text, strFileName);
            }

            //电源管理寄存器
            SetPTZMore(strFileName);

            //配置灯板时候才会有
            if (wp_light.Visibility == this.Visibility)
            {
                // The LED brightness keys also need wp_LedCfg Visible. IsNullOrWhiteSpace means a
                // box holding only spaces is skipped too.
                if (wp_LedCfg.Visibility == Visibility.Visible)
                {
                    if (!string.IsNullOrWhiteSpace(tb_Light001.Text))
                        ToolCore.INI.WriteIni("LedCfg", "WhiteLightBrightness", tb_Light001.Text, strFileName);
                    if (!string.IsNullOrWhiteSpace(tb_Light002.Text))
                        ToolCore.INI.WriteIni("LedCfg", "RedLightBrightness", tb_Light002.Text, strFileName);
                }

            }

            //AF变焦配置
            if (wp_AF.Visibility == Visibility.Visible)
            {
                // Here the combo boxes themselves are null-checked, as well as their selections,
                // before AFProtocolType and the PTZ_Set_0 baud rate are written.
                if (cb_AF001 != null && cb_AF001.SelectedValue != null && !string.IsNullOrEmpty(cb_AF001.SelectedValue.ToString()))
                {
                    ToolCore.INI.WriteIni("AFProtocol", "AFProtocolType", cb_AF001.SelectedValue.ToString(), strFileName);
                }

                if (cb_AF002 != null && cb_AF002.SelectedValue != null && !string.IsNullOrEmpty(cb_AF002.SelectedValue.ToString()))
                {
                    ToolCore.INI.WriteIni("PTZ_Set_0", "Baudrate", cb_AF002.SelectedValue.ToString(), strFileName);
                }

                // When cb_OTASvr is checked, a fixed server address and three fixed URL paths are
                // written to the RENRILORMessage section; none of these come from the UI. This
                // sits inside the wp_AF block, so a non-Visible wp_AF suppresses it even when the
                // box is checked, and an unchecked box writes nothing.
                if (cb_OTASvr.IsChecked == true)
                {
                    ToolCore.INI.WriteIni("RENRILORMessage", "SrvMaintenance", "http://message-server.example:8088", strFileName);

                    ToolCore.INI.WriteIni("RENRILORMessage", "UrlPathSetXmlStatus", "/message-server/api/v1/msg/set-xml", strFileName);

                    ToolCore.INI.WriteIni("RENRILORMessage", "UrlPathTimeCheck", "/message-server/api/v1/msg/now", strFileName);

                    ToolCore.INI.WriteIni("RENRILORMessage", "UrlPathEventPolicy", "/message-server/api/v1/msg/tactics", strFileName);

                }

            }


            //太阳能充电 Set I
            if (wp_SolarEnergy.Visibility == Visibility.Visible)
            {
                // BatVolInfo goes to SystemFunction only while wp_SolarEnergy is Visible and a
                // non-empty value is selected.
                if (cb_BatVol != null && cb_BatVol.SelectedValue != null && !string.IsNullOrEmpty(cb_BatVol.SelectedValue.ToString()))
                {
                    ToolCore.INI.WriteIni("SystemFunction", "BatVolInfo", cb_BatVol.SelectedValue.ToString(), strFileName);
                }
            }

            //Aov配置
            if (wp_AOV.Visibility == Visibility.Visible)
            {
                // workMode and EnergyConserThre are written independently to PowerManage, so
                // either can be saved without the other.
                if (cb_workMode != null && cb_workMode.SelectedValue != null && !string.IsNullOrEmpty(cb_workMode.SelectedValue.ToString()))
                {
                    ToolCore.INI.WriteIni("PowerManage", "workMode", cb_workMode.SelectedValue.ToString(), strFileName);
                }
                // The threshold text is stored as typed; IsNullOrWhiteSpace skips a box that holds
                // only spaces.
                if (!string.IsNullOrWhiteSpace(tb_EnergyConserThre.Text))
                {
                    ToolCore.INI.WriteIni("PowerManage", "EnergyConserThre", tb_EnergyConserThre.Text, strFileName);

                }

            }

            //OpenWiredInBindCard  插网线切换为有线模式 
            if (wp_OpenWiredInBindCard.Visibility == Visibility.Visible)
            {
                if (cb_OpenWiredInBindCard.SelectedValue != null && !string.IsNullOrEmpty(cb_OpenWiredInBindCard.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("Device", "OpenWiredInBindCard", cb_OpenWiredInBindCard.SelectedValue.ToString(), strFileName);
            }

            //nVarWhiteBrightness 单灯情况夜视亮度
            if (wp_nVarwhiteBrightness.Visibility == Visibility.Visible)
            {
                // nVarWhiteBrightness is written whenever its element is Visible, even when the
                // text box is empty.
                ToolCore.INI.WriteIni("IR_CUT_cfg", "nVarWhiteBrightness", tb_nVarwhiteBrightness.Text, strFileName);
            }
            //nVarAovWhiteBrightness 双灯情况夜视亮度
            if (wp_nVarwhiteBrightness_AOV.Visibility == Visibility.Visible)
            {
                // A selected value of "-1" is treated like no selection, and the key is not
                // written.
                if (cb_nVarwhiteBrightness_AOV.SelectedValue != null && !string.IsNullOrEmpty(cb_nVarwhiteBrightness_AOV.SelectedValue.ToString()) && cb_nVarwhiteBrightness_AOV.SelectedValue.ToString() != "-1")
                    ToolCore.INI.WriteIni("IR_CUT_cfg", "nVarAovWhiteBrightness", cb_nVarwhiteBrightness_AOV.SelectedValue.ToString(), strFileName);

            }
            //配置全彩模式夜视的黑光亮度
            if (wp_light_black.Visibility == Visibility.Visible)
            {
                // IsSupportBlackLight follows the same "-1" rule as the brightness key above.
                if (cb_light_black.SelectedValue != null && !string.IsNullOrEmpty(cb_light_black.SelectedValue.ToString()) && cb_light_black.SelectedValue.ToString() != "-1")
                    ToolCore.INI.WriteIni("FunctionSupport", "IsSupportBlackLight", cb_light_black.SelectedValue.ToString(), strFileName);

            }

            //Http
            if (G_httpSet.Visibility == Visibility.Visible)
            {
                // The check box becomes "1" when checked and "0" when unchecked or indeterminate
                // (IsChecked null). Enable is written on every save while G_httpSet is Visible.
                string enable = (cb_hEnable.IsChecked == true) ? "1" : "0";
                // All HTTP event keys go to the one HttpEvent_TELRIRA section.
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Enable", enable, strFileName);
                // Protocol is written only with a non-empty selection. Host, Path and Port below
                // are written unconditionally, so empty boxes store empty values.
                if (cb_hagreement.SelectedValue != null && !string.IsNullOrEmpty(cb_hagreement.SelectedValue.ToString())) ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Protocol", cb_hagreement.SelectedValue.ToString(), strFileName);
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Host", tb_hserver.Text, strFileName);
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Path", tb_Url.Text, strFileName);
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Port", tb_hport.Text, strFileName);
                if (cb_hAuthentication.SelectedValue != null && !string.IsNullOrEmpty(cb_hAuthentication.SelectedValue.ToString())) ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "", cb_hAuthentication.SelectedValue.ToString(), strFileName);
                // Secret, DeviceToken and the timeout are likewise written exactly as typed,
                // including empty text.
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "Secret", tb_hhsecretkey.Text, strFileName);
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "DeviceToken", tb_hToken.Text, strFileName);
                ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "DataTransfer2ServerTimeout", tb_hovertime.Text, strFileName);
                if (cb_hregistration.SelectedValue != null && !string.IsNullOrEmpty(cb_hregistration.SelectedValue.ToString())) ToolCore.INI.WriteIni("HttpEvent_TELRIRA", "", cb_hregistration.SelectedValue.ToString(), strFileName);
            }

            //OSD配置--只支持设一组文字
            if (wp_OsdV2Text00.Visibility == Visibility.Visible)
            {
                // OsdShowType00 is set to "3" only when the OSD box has text. With an empty box
                // this method writes nothing for that key.
                if (!string.IsNullOrEmpty(tb_OsdV2Text00.Text))
                {
                    ToolCore.INI.WriteIni("OsdCfg", "OsdShowType00", "3", strFileName);
                }
                // size is the count that ToolStatics.ConvertStrtobytesCont returns for the OSD
                // text, with 32 as its second argument. It is compared with the per-font limit
                // below and decides whether any OSD content is written.
                int size = ToolStatics.ConvertStrtobytesCont(tb_OsdV2Text00.Text, 32);
                // osdFontSize starts at 1 and stays 1 while wp_OsdV2Text00_Size is not Visible.
                // When that element is Visible, the selection is parsed and anything outside 1..5
                // becomes 2; for example, "0" or "7" is saved as 2. A non-numeric selection makes
                // Convert.ToInt32 throw a FormatException.
                int osdFontSize = 1;
                if (wp_OsdV2Text00_Size.Visibility == Visibility.Visible)
                {
                    // With nothing selected the default is kept.
                    if (tb_FontSize.SelectedValue != null)
                        osdFontSize = Convert.ToInt32(tb_FontSize.SelectedValue.ToString());
                    if (osdFontSize <= 0 || osdFontSize > 5)
                    {
                        osdFontSize = 2;//默认写死为小字体
                    }
                }

                // The limit depends on font size: 5 allows 18, 4 allows 22, and every other size,
                // including the default 1 and the fallback 2, allows 30. For example, font size 4
                // with a size of 25 fails the check and takes the message-box branch.
                int oSDLength = 30;
                if (osdFontSize == 5)
                {
                    oSDLength = 18;
                }
                else if (osdFontSize == 4)
                {
                    oSDLength = 22;
                }
                // When size is over the limit, no OSD content is written apart from OsdShowType00
                // above. The method shows the message and then carries on with the remaining
                // settings.
                if (size <= oSDLength)
                {
                    // strOSDContent is ToolStatics.ConvertStrtobytes applied to the text with the
                    // same 32 argument. This converted form, not the raw text, is what both the
                    // BMP and text branches store.
                    string strOSDContent = ToolStatics.ConvertStrtobytes(tb_OsdV2Text00.Text, 32);
                    // BMP mode requires cb_BMPOsdV2Text00 to be both Visible and checked.
                    // Otherwise the text is saved as a plain OSD line.
                    if (cb_BMPOsdV2Text00.Visibility == Visibility.Visible && cb_BMPOsdV2Text00.IsChecked == true)
                    {
                        if (size > 0)
                        {
                            // In BMP mode the converted text, the BMP support flag, OsdKind 1 and
                            // the font size are written before CreateBMP is called with the raw
                            // text. These four keys therefore stay stored even if no file name
                            // comes back.
                            ToolCore.INI.WriteIni("OsdCfg", "BmpOsd00Line00_Chn00", strOSDContent, strFileName);
                            ToolCore.INI.WriteIni("FunctionSupport", "IsSupportOSDBMPSetting", 1, strFileName);
                            ToolCore.INI.WriteIni("OsdCfg", "OsdKind", 1, strFileName);//保存bmpos便于重新配置灯板重新生成bmp图片
                            ToolCore.INI.WriteIni("OsdCfg", "FontSize", osdFontSize, strFileName);//字体大小
                            string bmpFileName = ToolCore.BMPFile.CreateBMP(tb_OsdV2Text00.Text, osdFontSize);
                            // IsSupportOSDBMPName is written only when CreateBMP returns a
                            // non-blank name.
                            if (!string.IsNullOrWhiteSpace(bmpFileName))
                            {
                                ToolCore.INI.WriteIni("FunctionSupport", "IsSupportOSDBMPName", bmpFileName, strFileName);//生成bmpos图片并保存路径
                            }
                        }
                        else
                        {
                            // With BMP mode on but size 0, only the BMP support flag is written;
                            // no content, kind, font size or image is produced.
                            ToolCore.INI.WriteIni("FunctionSupport", "IsSupportOSDBMPSetting", 1, strFileName);
                        }

                    }
                    else
                    {
                        // Text mode with size 0 writes nothing, so an empty box does not by itself
                        // store an empty OSD line.
                        if (size > 0)
                        {
                            // Text mode stores OsdKind 0 and the converted text under
                            // OsdV2Text00Unicode00_00.
                            ToolCore.INI.WriteIni("OsdCfg", "OsdKind", 0, strFileName);
                            ToolCore.INI.WriteIni("OsdCfg", "OsdV2Text00Unicode00_00", strOSDContent, strFileName);
                        }

                    }

                }
                else
                {
                    MessageBoxShowOKButton("OSD字符长度大于30，请重新设置");
                }
            }

            //是否支持显示侦测区域
            if (wp_IsSupportShowDetectArea.Visibility == Visibility.Visible)
            {
                // The detect-area display flag is written only while wp_IsSupportShowDetectArea is
                // Visible and a non-empty value is selected.
                if (cb_UI003.SelectedValue != null && !string.IsNullOrEmpty(cb_UI003.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("UI", "IsSupportShowDetectArea", cb_UI003.SelectedValue.ToString(), strFileName);
            }

            //IsSupportHideTripleLandscape 是否隐藏三灯板
            if (wp_Power.Visibility == Visibility.Visible && wp_Power3.Visibility == Visibility.Visible)
            {
                // IsSupportHideTripleLandscape needs both wp_Power and wp_Power3 Visible, so the
                // power element also gates this UI key.
                if (cb_UI004.SelectedValue != null && !string.IsNullOrEmpty(cb_UI004.SelectedValue.ToString()))
                    ToolCore.INI.WriteIni("UI", "IsSupportHideTripleLandscape", cb_UI004.SelectedValue.ToString(), strFileName);
            }

            //AF变焦
            if (isAFSet && cb_AFSet.IsChecked == true)
            {
                // SaveAFData receives the same resolved file name, and only when the isAFSet field
                // is true and cb_AFSet is checked (IsChecked null counts as unchecked). It runs
                // after every write above.
                SaveAFData(strFileName);
            }

            #endregion
        }
    }
}
