/*
 * Builds the option lists for the combo boxes on a device-type parameter panel, and handles its
 * light radio buttons, PTZ switch and save/read buttons. Each list builder clears a collection
 * owned by the control, detaches the ComboBox, and refills it with CategoryInfo items whose first
 * entry carries Value "-1". It then rebinds the box so that Name is shown and Value is returned as
 * SelectedValue. The light radio buttons store their Tag in lightTag and rebuild the light list
 * from that number together with the device type held in
 * Locator.SetWorkitem.parameterFromDevTypeMGModel; SetInitializelight undoes this. Saving picks a
 * directory from isRemote, recreates the file empty, fills it through SaveFile and raises
 * EventHandlerSaveData only when SaveFile returns 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using ToolCore;
using ToolViewModels.ViewModel;
using ToolControls.Controls;
namespace ToolWPFControl
{
    /// <summary>
    /// CustomParameterConfigControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class CustomParameterConfigControlFromDevType : UserControl
    {
        //默认值设置如果为-1绑定默认值
        #region 
        /// <summary>
        /// 设置/更新IT003（sorage control)  列表（增减.size依赖存储容量件个数、type依赖availableType）
        /// </summary>
        private void ReSetIT003List(int n)
        {
            // Every call rebuilds all lists from scratch, so repeated calls never duplicate
            // entries. The selection is cleared, so any previously chosen value must be reapplied
            // by the caller after this runs.
            IT003List.Clear();
            // Detaching ItemsSource before refilling, then reattaching further down, makes the
            // ComboBox pick up the new items even if the collection does not raise change
            // notifications.
            cb_IF003.ItemsSource = null;
            cb_IF003.SelectedIndex = -1;
            // The "-1" entry is placed first in every list here, so index 0 always means "keep
            // default" whatever else is offered.
            IT003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            IT003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_18"), Value = "0" });
            //最大roomsSize的值根据nSize的值来决定，若nSize为0，则最大为rooms_size0，若nSize为1，最大为rooms_size1，其它值都为rooms_size2
            if (n > 1)
                IT003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_19"), Value = "1" });
            // The options grow with n. n of 0 or 1 gives two entries (-1, 0), n of 2 adds Value
            // "1", and n of 3 or more adds Value "2". For example, n = 3 yields -1, 0, 1, 2. A
            // negative n behaves like 0.
            if (n > 2)
                IT003List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_20"), Value = "2" });

            cb_IF003.ItemsSource = IT003List;
            cb_IF003.DisplayMemberPath = "Name";
            cb_IF003.SelectedValuePath = "Value";

            //IT004
            IT004List.Clear();
            cb_IF004.ItemsSource = null;
            cb_IF004.SelectedIndex = -1;
            IT004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            // These two option names come from LangHelper resources, while the IT005 entries below
            // use fixed literal names that do not follow the language setting.
            IT004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_21"), Value = "0" });
            IT004List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_22"), Value = "1" });
            cb_IF004.ItemsSource = IT004List;
            cb_IF004.DisplayMemberPath = "Name";
            cb_IF004.SelectedValuePath = "Value";
            //IT005
            IT005List.Clear();
            cb_IF005.ItemsSource = null;
            cb_IF005.SelectedIndex = -1;
            IT005List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            IT005List.Add(new CategoryInfo() { Name = "触发录像", Value = "0" });
            IT005List.Add(new CategoryInfo() { Name = "混合录像", Value = "1" });
            cb_IF005.ItemsSource = IT005List;
            cb_IF005.DisplayMemberPath = "Name";
            cb_IF005.SelectedValuePath = "Value";
            //IT006
            IT006List.Clear();
            cb_IF006.ItemsSource = null;
            cb_IF006.SelectedIndex = -1;
            IT006List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            // The Value of each percentage entry is the bare number, so SelectedValue returns
            // "50", not "50%".
            IT006List.Add(new CategoryInfo() { Name = "50%", Value = "50" });
            IT006List.Add(new CategoryInfo() { Name = "40%", Value = "40" });
            IT006List.Add(new CategoryInfo() { Name = "30%", Value = "30" });
            IT006List.Add(new CategoryInfo() { Name = "20%", Value = "20" });
            cb_IF006.ItemsSource = IT006List;
            cb_IF006.DisplayMemberPath = "Name";
            cb_IF006.SelectedValuePath = "Value";
            //IT007
            IT007List.Clear();
            cb_IF007.ItemsSource = null;
            cb_IF007.SelectedIndex = -1;
            IT007List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            IT007List.Add(new CategoryInfo() { Name = "10%", Value = "10" });
            IT007List.Add(new CategoryInfo() { Name = "15%", Value = "15" });
            IT007List.Add(new CategoryInfo() { Name = "20%", Value = "20" });
            cb_IF007.ItemsSource = IT007List;
            cb_IF007.DisplayMemberPath = "Name";
            cb_IF007.SelectedValuePath = "Value";
            //云存储模式
            CloudStorageModeList.Clear();
            CloudStorageModeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
            // The first real option's name joins two resource strings with "/" into a single
            // entry, Value "0".
            CloudStorageModeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_2")+"/"+ LangHelper.GetResource("ToolCore_ToolStatics_ServerList_4"), Value = "0" });
            CloudStorageModeList.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_3"), Value = "1" });
            cb_CloudStorageMode.ItemsSource = CloudStorageModeList;
            cb_CloudStorageMode.DisplayMemberPath = "Name";
            cb_CloudStorageMode.SelectedValuePath = "Value";

        }
        /// <summary>
        /// 设置/更新灯闪烁列表（增减.size依赖存储容量件个数、type依赖availableType）
        /// </summary>
        private void SetLight001List(int nIndex)
        {
            // The null checks let this run before the named XAML elements exist.
            if (cb_light001 != null)
            {
                // The combo is detached first, so on the early return below it is left with no
                // items rather than a stale list.
                cb_light001.ItemsSource = null;
            }
            Light001List.Clear();
            string sz_type="";
            // Without a model or a non-blank StrType, nothing is added, not even the "-1" entry.
            if (Locator.SetWorkitem.parameterFromDevTypeMGModel == null || string.IsNullOrWhiteSpace(Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType))
            {
                return;
            }
            else
            {
                // The type is uppercased once, so the "IPC" and "LOW" checks below match any
                // letter case, for example "ipc-x" becomes "IPC-X".
                sz_type = Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType.ToUpper();

               // Both optional panels are hidden on every rebuild, and only the IPC branch for
               // nIndex 7 or 11 shows one of them again.
               if(wp_DoubleLightSelfCheckTime!=null) wp_DoubleLightSelfCheckTime.Visibility =Visibility.Collapsed;
               if(wp_nVarwhiteBrightness!=null) wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;
               // The "-1" default entry is added before the type branch, so it is always the first
               // item once a type is known.
               Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("Add_ToolWPFControl_CustomParameter_xml_71"), Value = "-1" });
                #region//设备类型包括IPC
                // The IPC branch offers a different value set for each nIndex. With nIndex 3, for
                // example, the list becomes -1, 10, 11, 12. Any nIndex other than 1, 3, 4, 6, 7 or
                // 11 leaves only the "-1" entry.
                if (sz_type.ToUpper().Contains("IPC"))
                {
                    //FULL COLR
                    if (nIndex == 1)
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_23"), Value = "0" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_24"), Value = "1" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_25"), Value = "2" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_26"), Value = "3" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_27"), Value = "4" });
                    }
                    else if (nIndex == 6)
                    {
                        // Item order in the list is not numeric order: here the values run 6, 19,
                        // 20, 0.
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_29"), Value = "19" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_30"), Value = "20" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_31"), Value = "0" });
                    }
                    else if (nIndex == 3)
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_32"), Value = "10" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_33"), Value = "11" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_36"), Value = "12" });
                    }
                    else if (nIndex == 4)
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_34"), Value = "15" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_35"), Value = "16" });
                    }
                    else if (nIndex == 7 || nIndex == 11 )
                    {
                        // Index 7 and index 11 share one list that combines the entries used for
                        // 6, 3 and 4.
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_37"), Value = "10" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_38"), Value = "11" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_34"), Value = "15" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_35"), Value = "16" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_36"), Value = "12" });

                        wp_DoubleLightSelfCheckTime.Visibility = Visibility.Visible;
                    }
                }
                #endregion
                #region//其它非IPC设备
                else
                {
                    // For non-IPC types, nIndex 1 or 4 gives values 0, 2, 1, and every other
                    // nIndex, including 0 and 13, gives 6, 5, 0.
                    if (nIndex == 1 || nIndex == 4)
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_41"), Value = "0" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_42"), Value = "2" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_43"), Value = "1" });         
                    }
                    else
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_28"), Value = "6" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_45"), Value = "5" });
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_46"), Value = "0" });
                    }
                    // A type containing the Chinese low-power marker or "LOW" gets an extra Value
                    // "10" appended after either set. ToUpper leaves the Chinese text unchanged,
                    // so that check matches only exactly.
                    if (sz_type.ToUpper().Contains("低功耗") || sz_type.ToUpper().Contains("LOW"))
                    {
                        Light001List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_47"), Value = "10" });
                    }
                }
                #endregion
                // The list is bound only when the combo exists, so the collection is filled even
                // if the control has not been created yet.
                if (cb_light001 != null)
                {
                    cb_light001.ItemsSource = Light001List;
                    cb_light001.DisplayMemberPath = "Name";//如果在xaml中Itemssource是ObservableCollection<CategoryInfo>，类型可省略，如果是dataTable,可以指定
                    cb_light001.SelectedValuePath = "Value";
                }

            }
        }
        /// <summary>
        /// 设置/更新PTZ002列表（增减.size依赖存储容量件个数、type依赖availableType）
        /// </summary>
        private void Showlight001Control(string section = "")
        {


            // Despite its name, this method fills only the PTZ002 list. It depends on the section
            // text, not on the device model.
            PTZ002List.Clear();
            cb_PTZ002.ItemsSource = null;
            cb_PTZ002.SelectedIndex = -1;
            // An empty or null section takes the second branch. Only a section containing "IPC" in
            // any case gets the four values 0 to 3. Otherwise only 0 and 3 are offered, and Value
            // "3" there has a different display name.
            if (!string.IsNullOrEmpty(section) && section.ToUpper().Contains("IPC"))
            {
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_48"), Value = "1" });
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_49"), Value = "2" });
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_50"), Value = "3" });
               
            }
            else
            {
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_16"), Value = "0" });
                PTZ002List.Add(new CategoryInfo() { Name = LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_17"), Value = "3" });

            }
            cb_PTZ002.ItemsSource = PTZ002List;
            cb_PTZ002.DisplayMemberPath = "Name";
            cb_PTZ002.SelectedValuePath = "Value";
        }
        #endregion
        /// <summary>
        /// 初始化设置、初始化必须设置默认值
        /// </summary>
        private void SetInitialize()
        {   
            // Initialization currently consists only of resetting the light selection.
            SetInitializelight();
        }
        /// <summary>
        /// 灯光标志复位
        /// </summary>
        private void SetInitializelight()
        {
            // Clearing all ten radio buttons and lightTag together keeps the stored tag consistent
            // with the visible selection, so no light mode counts as chosen afterwards.
            rb_light001.IsChecked = false;
            rb_light002.IsChecked = false;
            rb_light003.IsChecked = false;
            rb_light004.IsChecked = false;
            rb_light005.IsChecked = false;
            rb_light006.IsChecked = false;
            rb_light007.IsChecked = false;
            rb_light008.IsChecked = false;
            rb_light009.IsChecked = false;
            rb_light010.IsChecked = false;
            lightTag = "";

            // These two panels are also hidden on each SetLight001List rebuild, so a reset returns
            // them to the same state a fresh list would.
            if(wp_DoubleLightSelfCheckTime!=null) wp_DoubleLightSelfCheckTime.Visibility =Visibility.Collapsed;
            if(wp_nVarwhiteBrightness!=null) wp_nVarwhiteBrightness.Visibility = Visibility.Collapsed;

        }
        #region//textbox 输入限制
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Paste, key and text-input filtering for the voltage fields are all handed to
            // Dat_input_box, so the input rules live there and not in this control.
            Dat_input_box.TextBox_Pasting(sender, e);
        }
        private void Volt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }
        private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }
        #endregion
        #region combobox 响应函数
        /// <summary>
        /// 灯光拓展响应函数
        /// </summary>
        private void rb_light002_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                // Tag holds the numeric light mode configured for this radio button. It is stored
                // in lightTag and also used to pick the option list.
                string lightOption = rb.Tag.ToString();
                if (!string.IsNullOrEmpty(lightOption))
                {
                    lightTag = lightOption;
                    int n = 1;//默认彩色LED
                    // int.TryParse sets n to 0 when the tag is not a number, overwriting the
                    // default of 1. SetLight001List(0) then yields only "-1" for IPC types, or 6,
                    // 5, 0 for other types.
                    int.TryParse(lightTag, out n);
                    // The rebuilt list replaces any earlier light choice, because SetLight001List
                    // detaches and refills cb_light001.
                    SetLight001List(n);//设置下拉框
                    //陌路需要关闭wp_LedCfg重新打开下拉框
                    if (wp_LedCfg.Visibility == Visibility.Visible)
                        wp_LedCfg.Visibility = Visibility.Collapsed;
                }                
            }
        }
        private void rb_light002_Unloaded(object sender, RoutedEventArgs e)
        {
            // When this radio button leaves the visual tree, cb_light002 is re-enabled, so it is
            // not left disabled for the next time the panel is shown.
            cb_light002.IsEnabled = true;
        }
        private void rb_light001_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                // Same flow as rb_light002_Checked, except that the parsed value also decides
                // whether the LED switching panel is shown.
                string lightOption = rb.Tag.ToString();
                if (!string.IsNullOrEmpty(lightOption))
                {
                    lightTag = lightOption;
                    int nLight = 6;
                    // As above, a non-numeric tag gives nLight = 0, not 6.
                    int.TryParse(lightTag, out nLight);
                    SetLight001List(nLight);
                    //双光补光,开启切换时间
                    if (wp_LedCfg != null)
                    {
                        //默认nLight=6,单光补光
                        if (nLight == 13)
                        {
                            wp_LedCfg.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            if (wp_LedCfg.Visibility == Visibility.Visible)
                                wp_LedCfg.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
        }
        #endregion
        #region //PTZ  
        private void cb_PTZ001_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // PTZ001 value "0" disables all six PTZ text boxes and both dependent combos. A
            // missing selection or any other value enables them all.
            if (cb_PTZ001 != null && cb_PTZ001.SelectedValue != null && cb_PTZ001.SelectedValue.ToString() == "0")
            {
                tb_PTZ0101.IsEnabled = false;
                tb_PTZ0102.IsEnabled = false;
                tb_PTZ0201.IsEnabled = false;
                tb_PTZ0202.IsEnabled = false;
                tb_PTZ0301.IsEnabled = false;
                tb_PTZ0302.IsEnabled = false;
                cb_PTZ003.IsEnabled = false;
                cb_PTZ004.IsEnabled = false;

            }
            else
            {
                tb_PTZ0101.IsEnabled = true;
                tb_PTZ0102.IsEnabled = true;
                tb_PTZ0201.IsEnabled = true;
                tb_PTZ0202.IsEnabled = true;
                tb_PTZ0301.IsEnabled = true;
                tb_PTZ0302.IsEnabled = true;
                cb_PTZ003.IsEnabled = true;
                cb_PTZ004.IsEnabled = true;
            }
        }
        #endregion
        #region//按钮事件
        /// <summary>
        /// 保存配置文件按钮
        /// </summary>
        private void btx_Save_Click(object sender, RoutedEventArgs e)
        {
            // The local and remote paths follow the same steps and differ only in their base
            // directory: INI.newDetectDirTemp or INI.newDetectDirRemote, each joined with
            // INI.GeneralParameters.
            if (!isRemote)
            {
                string path = INI.newDetectDirTemp + "\\" + INI.GeneralParameters;
                if (!Directory.Exists(INI.newDetectDirTemp))
                {
                    // The directory must exist before File.Create in CreateFile, which does not
                    // create missing folders.
                    Directory.CreateDirectory(INI.newDetectDirTemp);
                }
                // CreateFile empties any existing file at this path before SaveFile writes the
                // current settings into it.
                if (CreateFile(path))
                {

                    // Only a SaveFile result of 0 counts as success. It shows the path with a
                    // confirmation and raises EventHandlerSaveData with the path as sender. Any
                    // other result shows nothing from this method.
                    if (SaveFile(path) == 0)
                    {
                        MessageBoxShowOKButton(path + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                        if (EventHandlerSaveData != null)
                        {
                            EventHandlerSaveData(path, null);
                        }
                    }
                }
                else
                {
                    MessageBoxShowOKButton(path + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            }
            else
            {
                // The remote branch repeats the steps above against INI.newDetectDirRemote.
                string path = INI.newDetectDirRemote + "\\" + INI.GeneralParameters;
                if (!Directory.Exists(INI.newDetectDirRemote))
                {
                    Directory.CreateDirectory(INI.newDetectDirRemote);
                }
                if (CreateFile(path))
                {

                    if (SaveFile(path) == 0)
                    {
                        MessageBoxShowOKButton(path + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_53"));
                        if (EventHandlerSaveData != null)
                        {
                            EventHandlerSaveData(path, null);
                        }
                    }
                }
                else
                {
                    MessageBoxShowOKButton(path + LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_54"));
                }
            }
        }


        /// <summary>
        /// 工序内读取配置
        /// </summary>
        private void btx_Read_Click(object sender, RoutedEventArgs e)
        {
            // The file dialog is a WinForms dialog; its result is checked against WinForms
            // DialogResult values.
            System.Windows.Forms.OpenFileDialog dia = new System.Windows.Forms.OpenFileDialog();
            dia.Filter = " (.ini)|*.ini";
            dia.FileName = "customizedfile";
            // The dialog always opens in the temp directory, even when isRemote is set and saves
            // go to the remote directory.
            dia.InitialDirectory = INI.newDetectDirTemp;

            System.Windows.Forms.DialogResult result = dia.ShowDialog();

            // Both OK and Yes count as confirmation. Any other result returns without reading,
            // leaving the current settings unchanged.
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {

                // ReadFile receives the full path of the chosen file.
                ReadFile(dia.FileName);
            }
            else
            {
                return;
            }
        }
        #endregion
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private bool CreateFile(string strFileName)
        {

            // File.Create creates the file or truncates an existing one to zero length. It throws
            // on an invalid path or an access failure, and this method does not catch that.
            FileStream stream = File.Create(strFileName);
            // Closing right away releases the handle so SaveFile can open the same path.
            stream.Close();
            return true;
        }
    }
}
