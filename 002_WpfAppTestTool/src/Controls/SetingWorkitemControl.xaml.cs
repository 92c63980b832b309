/*
 * Code-behind for a user control that edits a work-item configuration. It clamps the numeric
 * parameter text boxes, picks equipment, reorders test items, attaches files to items, and loads
 * or saves the configuration as XML. Every change to shared state goes through the SetWorkitem
 * view model from the application's "Locator" resource, so the control and the view model share
 * CurEquipmentModel, EquipmentTypeCollection and TestToolConfigPath. Loading decodes the file,
 * fills the equipment list if it is missing, reselects the current equipment and then rebuilds the
 * test items. Saving first syncs CurEquipmentModel from the combo box and then writes the file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolViewModels.ViewModel;
using ToolModels;
using ToolCore;
using ToolControls;
namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// SetingWorkitemControl.xaml 的交互逻辑
    /// </summary>
    public partial class SetingWorkitemControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Resolved on every access by looking up the application-level resource keyed "Locator";
        /// the as cast yields null when that resource is not a ViewModelLocator.
        /// </summary>
        private ViewModelLocator Locator => System.Windows.Application.Current.FindResource("Locator") as ViewModelLocator;
        public SetingWorkitemControl()
        {
            InitializeComponent();
        }

        private void grid_StylusButtonUp(object sender, StylusButtonEventArgs e)
        {
        }
        /// <summary>
        /// The Volt input box hands its paste, key and text-input filtering to the shared
        /// Dat_input_box helpers, so changes to which input is allowed belong there rather than
        /// here.
        /// </summary>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_Pasting(sender, e);
        }
        private void Volt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }
        private void Volt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }

        private void TextBox_TextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox txb = sender as TextBox;
            var testitemModel = txb.DataContext as TestitemModel;
            // Clamps the typed text into [Parameter1Min, Parameter1Max] but only rewrites the box;
            // unlike TextBox_LostFocus it never stores the value into Parameter1. Items with NO
            // "00000033" are left untouched by this handler.
            if (testitemModel != null && testitemModel.NO != "00000033")
            {
                float result;
                float.TryParse(txb.Text, out result);
                //判断
                if (result < testitemModel.Parameter1Min)
                {
                    result = testitemModel.Parameter1Min;
                }
                else if (result > testitemModel.Parameter1Max)
                {
                    result = testitemModel.Parameter1Max;
                }
                // Writing Text back replaces what was typed with the clamped number; for example,
                // "abc" with Parameter1Min 2 parses to 0 and becomes "2".
                txb.Text = result.ToString();
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txb = sender as TextBox;
            var testitemModel = txb.DataContext as TestitemModel;
            if (testitemModel != null)
            {
                // On focus loss the clamped value is both shown and committed to Parameter1, so
                // this handler is the one that updates the model.
                if (testitemModel.NO != "00000033")
                {
                    float result;
                    // float.TryParse writes 0 on failure. Text that cannot be parsed becomes 0
                    // and is then clamped, which gives Parameter1Min whenever that is above 0.
                    float.TryParse(txb.Text, out result);
                    //判断
                    if (result < testitemModel.Parameter1Min)
                    {
                        result = testitemModel.Parameter1Min;
                    }
                    else if (result > testitemModel.Parameter1Max)
                    {
                        result = testitemModel.Parameter1Max;
                    }
                    txb.Text = result.ToString();
                    testitemModel.Parameter1 = result;
                }
                else {
                    float result;
                    float.TryParse(txb.Text, out result);
                    //判断
                    if (result < testitemModel.Parameter1Min / 10f)
                    {
                        result = testitemModel.Parameter1Min / 10f;
                    }
                    else if (result > testitemModel.Parameter1Max / 10f)
                    {
                        result = testitemModel.Parameter1Max / 10f;
                    }
                    txb.Text = result.ToString();
                    testitemModel.Parameter1 = result;
                }
               
            }
        }

        private void test_PreviewTextInput_2(object sender, TextCompositionEventArgs e)
        {
            ToolControls.Controls.Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }

        private void test_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txb = sender as TextBox;
            var testitemModel = txb?.DataContext as TestitemModel;
            if (testitemModel != null)
            {
                // Parameter2 is an integer, so text such as "1.5" fails int.TryParse and becomes 0
                // before it is clamped to [Parameter2Min, Parameter2Max]. The result is only
                // written back to the box, not to the model.
                int result;
                int.TryParse(txb.Text, out result);
                //判断
                if (result < testitemModel.Parameter2Min)
                {
                    result = testitemModel.Parameter2Min;
                }
                else if (result > testitemModel.Parameter2Max)
                {
                    result = testitemModel.Parameter2Max;
                }
                // After clamping, item "00000030" is snapped to one of two values: anything above
                // 8 becomes 12 and everything else becomes 5, so 9 gives 12 and 8 gives 5.
                if (testitemModel.NO=="00000030")
                {
                    result = result > 8 ? 12 : 5;
                }
                txb.Text = result.ToString();
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // The selection is passed on as an EquipmentModel, so a cleared selection, such as the
            // null assignment in btex_SetWorkFile_Click, reaches the view model as null.
            Locator.SetWorkitem.OnEquipmentChangedCommand(comboBox.SelectedItem as EquipmentModel);
        }

        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {
            var testitemModel = this.lv_TestitemModelS.SelectedItem as TestitemModel;
            // Nothing happens when no test item is selected in lv_TestitemModelS.
            if (testitemModel != null)
            {
                ButtonEx btex = sender as ButtonEx;
                if (btex != null)
                {
                    // The button's Tag chooses the call: 1 calls MoveTestitemModelCollection with
                    // true, 2 calls it with false, and any other or non-numeric Tag does nothing.
                    int iTag = 0;
                    int.TryParse(btex.Tag.ToString(), out iTag);
                    if (iTag == 1)
                    {
                        Locator.SetWorkitem.MoveTestitemModelCollection(testitemModel, true);
                    }
                    else if (iTag == 2)
                    {
                        Locator.SetWorkitem.MoveTestitemModelCollection(testitemModel, false);
                    }
                }

            }
        }

        private void btex_SetWorkFile_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = " .xml|*.xml";
            openFileDialog.InitialDirectory = INI.UserWorkItemPath;
            var infoResult = openFileDialog.ShowDialog();
            //如果选择的是确定
            if (infoResult == System.Windows.Forms.DialogResult.Yes || infoResult == System.Windows.Forms.DialogResult.OK)
            {
                Locator.SetWorkitem.TestToolConfigPath = "";//清除掉路径，方便下次更换其它工单文件导入
                Locator.SetWorkitem.TestToolConfigPath = openFileDialog.FileName;
                // Decoding runs before the equipment lookup and SetTestitemModels, so both work on
                // whatever state the decode leaves in the view model.
                Locator.SetWorkitem.DecodeXML(Locator.SetWorkitem.TestToolConfigPath);

                if (Locator.SetWorkitem.EquipmentTypeCollection == null) {
                    Locator.SetWorkitem.SetEquipmentTypeCollection();
                }
                if (Locator.SetWorkitem.EquipmentTypeCollection != null)
                {
                    // The selection is cleared first so that, if no equipment ID matches
                    // CurEquipmentModel.ID, the combo box ends up empty instead of keeping the
                    // previous file's equipment.
                    this.cb_EquipmentType.SelectedItem = null;
                    foreach (var equipment in Locator.SetWorkitem.EquipmentTypeCollection)
                    {
                        if (Locator.SetWorkitem.CurEquipmentModel.ID == equipment.ID)
                        {
                            this.cb_EquipmentType.SelectedItem = equipment;
                            break;
                        }
                    }
                }
                else {
                    Logger.Info("Locator.SetWorkitem.EquipmentTypeCollection == null");
                }
                Locator.SetWorkitem.SetTestitemModels();
            }
        }
       
        /// <summary>
        /// 保存本地xml文件
        /// </summary>
        private void btx_Save_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = " .xml|*.xml";
            saveFileDialog.FileName = LangHelper.GetResource("WpfAppTestTool_SetingWorkitem_xml_7");
            saveFileDialog.InitialDirectory = INI.UserWorkItemPath;
            var infoResult = saveFileDialog.ShowDialog();
            //如果选择的是确定
            if (infoResult == System.Windows.Forms.DialogResult.Yes || infoResult == System.Windows.Forms.DialogResult.OK)
            {
                // Before saving, CurEquipmentModel is synced to the combo box. A selection with a
                // different ID replaces it, no selection falls back to the first listed equipment,
                // and an empty list leaves it as it is.
                if (cb_EquipmentType.Items != null && cb_EquipmentType.Items.Count > 0)
                {
                    if (cb_EquipmentType.SelectedItem != null)
                    {
                        if (((EquipmentModel)cb_EquipmentType.SelectedItem).ID != Locator.SetWorkitem.CurEquipmentModel.ID)
                        {
                            Locator.SetWorkitem.CurEquipmentModel = (EquipmentModel)cb_EquipmentType.SelectedItem;
                        }
                    }
                    else {
                        Locator.SetWorkitem.CurEquipmentModel = (EquipmentModel)cb_EquipmentType.Items[0];
                    }
                   
                }
                // The path is stored before SaveXml so that TestToolConfigPath names the file just
                // written.
                Locator.SetWorkitem.TestToolConfigPath = saveFileDialog.FileName;
                Locator.SetWorkitem.SaveXml(Locator.SetWorkitem.TestToolConfigPath);
            }
        }
        private void ButtonEx_Click_File(object sender, RoutedEventArgs e)
        {
            ButtonEx button = sender as ButtonEx;
            if (button != null)
            {
                var testitemModel = button.DataContext as TestitemModel;
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                // The filter depends on the item's NO. Exact codes are tested before the "0002"
                // prefix check, so "00010002" and any NO starting with "0002" get XML, and
                // unmatched codes fall back to all files.
                if (testitemModel.NO == "00010001")
                {
                    openFileDialog.Filter = ".ini|*.ini";
                }
                else if (testitemModel.NO == "00010004"|| testitemModel.NO == "00010003")
                {
                    openFileDialog.Filter = "*.*|*.*";
                }
                else if (testitemModel.NO =="00000036")
                {
                    openFileDialog.Filter = "*.*|*.*";
                }
                else if (testitemModel.NO == "00010005")
                {
                    openFileDialog.Filter = ".png|*.png";
                }
                else if (testitemModel.NO == "00010006")
                {
                    openFileDialog.Filter = ".jpg|*.jpg";
                }
                else if (testitemModel.NO.Substring(0, 4) == "0002" || testitemModel.NO == "00010002")
                {
                    openFileDialog.Filter = ".xml|*.xml";
                }
                else
                {
                    openFileDialog.Filter = " *.*|*.*";
                }
                // Every item file pick starts in INI.newDetectDirTemp, while the work-file load
                // and save dialogs start in INI.UserWorkItemPath.
                openFileDialog.InitialDirectory = INI.newDetectDirTemp;
                var infoResult = openFileDialog.ShowDialog();
                //如果选择的是确定
                if (infoResult == System.Windows.Forms.DialogResult.Yes || infoResult == System.Windows.Forms.DialogResult.OK)
                {
                    if (testitemModel != null)
                    {
                        var imageWidth = 0;
                        var imageHeight = 0;
                        var maxsize = 0d;
                        //测试图片
                        if (testitemModel.NO == "00010005")
                        {
                            // Item "00010005" is accepted only when ToolStatics.isImage passes for
                            // 320 by 60 with maxsize 1024 * 10 = 10240; the prompt shows maxsize /
                            // 1024, that is 10.
                            imageWidth = 320;
                            imageHeight = 60;
                            maxsize = 1024 * 10;
                            if (ToolStatics.isImage(openFileDialog.FileName, imageWidth, imageHeight, maxsize))
                            {
                                testitemModel.FileName = openFileDialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testitemModel);
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片应小于{2}K", imageWidth, imageHeight, maxsize / 1024),
                                    "", PromptType.Info, LangHelper.GetResource("Tool_OK"), string.Empty, false, false, false, false);
                                winPrompt.ShowDialog();
                                // Returning on a rejected image leaves FileName unchanged and
                                // skips OnFileChangedCommand.
                                return;
                            }
                        }
                        else if (testitemModel.NO == "00010006")
                        {
                            // Item "00010006" uses the same check with 1920 by 560 and maxsize
                            // 1024 * 400 = 409600, which the prompt shows as 400.
                            imageWidth = 1920;
                            imageHeight = 560;
                            maxsize = 1024 * 400;
                            if (ToolStatics.isImage(openFileDialog.FileName, imageWidth, imageHeight, maxsize))
                            {
                                testitemModel.FileName = openFileDialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testitemModel);
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片应小于{2}K",
                                    imageWidth, imageHeight, maxsize / 1024), "", PromptType.Info, LangHelper.GetResource("Tool_OK"), string.Empty, false, false, false, false);
                                winPrompt.ShowDialog();
                                return;
                            }
                        }
                        else {
                            // All other items take the chosen file without any check and notify
                            // the view model through OnFileChangedCommand.
                            testitemModel.FileName = openFileDialog.FileName;
                            Locator.SetWorkitem.OnFileChangedCommand(testitemModel);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置设备类型
        /// </summary>
        public void setcb_equipmentType()
        {
            // Dispatcher.Invoke runs the update synchronously on the control's UI thread, so
            // callers on other threads can use this method. It clears tb_WorkFile and selects the
            // equipment whose StrType matches CurEquipmentModel, whereas loading a work file
            // matches by ID instead.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.tb_WorkFile.Text = "";
                if (Locator.SetWorkitem.CurEquipmentModel != null && Locator.SetWorkitem.EquipmentTypeCollection != null)
                {
                    foreach (var equipment in Locator.SetWorkitem.EquipmentTypeCollection)
                    {
                        if (Locator.SetWorkitem.CurEquipmentModel.StrType == equipment.StrType)
                        {
                            this.cb_EquipmentType.SelectedItem = equipment;
                            break;
                        }
                    }
                }
            }));
        }
    }
}
