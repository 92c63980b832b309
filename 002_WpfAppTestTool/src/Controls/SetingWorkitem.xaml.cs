/*
 * Code-behind for a WPF user control that edits a work item configuration: a list of test items
 * with numeric parameters and attached files, plus an equipment type picked in a ComboBox. Text
 * box handlers clamp typed values into each TestitemModel's Parameter1 or Parameter2 range. File
 * buttons pick and check files according to the item's NO, and edit buttons open the parameter,
 * print or PTZ dialogs. Shared state lives in view models reached through the Locator resource,
 * mainly SetWorkitem and Main. GetInfo loads the last applied configuration from the operate
 * directory into the temp directory, and saving writes XML into the temp directory, packs it into
 * a RAR, copies it back to the operate directory, reloads it and raises EventHandlerClose.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using ToolControls;
using ToolControls.Controls;
using ToolCore;
using ToolModels;
using ToolViewModels.ViewModel;

namespace WpfAppTestTool.Controls
{
    /// <summary>
    /// SetingWorkitemControlFromDevType.xaml 的交互逻辑
    /// </summary>
    public partial class SetingWorkitemControlFromDevType : UserControl
    {
        /// <summary>
        /// Raised by btx_Save_Click as the last step of a completed save, with true as the sender
        /// and null event args; nothing is raised when the save dialog is cancelled or the save is
        /// refused.
        /// </summary>
        public System.EventHandler EventHandlerClose;

        #region 属性

        /// <summary>
        /// Looked up in the application resources on every access, so each handler reads the
        /// current SetWorkitem, Main and MoreView view models rather than a cached copy; if the
        /// resource is missing or of another type the cast gives null.
        /// </summary>
        private ViewModelLocator Locator => Application.Current.FindResource("Locator") as ViewModelLocator;

        #endregion

        public SetingWorkitemControlFromDevType()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Empty handler; a stylus button release on the grid has no effect.
        /// </summary>
        private void grid_StylusButtonUp(object sender, System.Windows.Input.StylusButtonEventArgs e)
        {

        }

        /// <summary>
        /// Paste handling is delegated to the shared Dat_input_box helper so pasted text passes the
        /// same filtering as typed text.
        /// </summary>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            Dat_input_box.TextBox_Pasting(sender, e);
        }

        private void Volt_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // 键盘特殊字符限制：只允许数字、退格键、Home等键盘输入
            Dat_input_box.TextBox_OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Typed characters go through the same Dat_input_box filter as paste and key handling.
        /// </summary>
        private void Volt_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Dat_input_box.TextBox_PreviewTextInput(sender, e);

        }


        /// <summary>
        /// Clamps the text into [Parameter1Min, Parameter1Max] for every item except NO "00000033",
        /// which uses a tenth-scaled range in TextBox_LostFocus; only the text is rewritten here,
        /// and the model's Parameter1 is not touched.
        /// </summary>
        private void TextBox_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            TestitemModel testitemModel = textBox.DataContext as TestitemModel;
            if (testitemModel != null && testitemModel.NO != "00000033")
            {
                float volt;

                // A failed parse leaves volt at 0, so empty or non-numeric text becomes
                // Parameter1Min whenever Min is above 0. For example, with Min 1 and Max 60, "abc"
                // becomes "1" and "75" becomes "60".
                float.TryParse(textBox.Text, out volt);
                if (volt < testitemModel.Parameter1Min)
                {
                    volt = testitemModel.Parameter1Min;

                }
                else if (volt > testitemModel.Parameter1Max)
                {
                    volt = testitemModel.Parameter1Max;
                }
                textBox.Text = volt.ToString();

            }
        }
        /// <summary>
        /// Final validation when editing ends. It picks one of three rules by the item's NO, then
        /// writes the result both back to the text box and into Parameter1.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {

            TextBox textBox = sender as TextBox;


            TestitemModel testitemModel = textBox.DataContext as TestitemModel;
            if (testitemModel != null)
            {
                if (testitemModel.NO == "00010008")//压感
                {

                    // The 128 start value is always overwritten by TryParse, which gives 0 on
                    // failure. Out-of-range values are reset to 128 rather than clamped to the
                    // nearest limit. With Min 1 and Max 255, "300" becomes 128 and "abc" becomes 0
                    // and then 128; with Min 0, "abc" stays 0.
                    float volt = 128; //开机启动时,压感固定128
                    float.TryParse(textBox.Text, out volt);
                    if (volt < testitemModel.Parameter1Min)
                    {
                        volt = 128;
                    }
                    else if (volt > testitemModel.Parameter1Max)
                    {
                        volt = 128;
                    }
                    textBox.Text = volt.ToString();
                    testitemModel.Parameter1 = volt;
                }
                else if (testitemModel.NO != "00000033")
                {
                    // On a failed parse TryParse sets volt to 0.
                    // That 0 is then clamped to Parameter1Min if Min is greater than 0.
                    float volt;

                    float.TryParse(textBox.Text, out volt);
                    if (volt < testitemModel.Parameter1Min)
                    {
                        volt = testitemModel.Parameter1Min;

                    }
                    else if (volt > testitemModel.Parameter1Max)
                    {
                        volt = testitemModel.Parameter1Max;
                    }
                    textBox.Text = volt.ToString();
                    testitemModel.Parameter1 = volt;

                }
                else
                {
                    // For NO "00000033" the stored limits are divided by 10 before clamping. For
                    // example, Min 10 and Max 50 accept 1.0 through 5.0, so "7" becomes 5 and
                    // "0.5" becomes 1, and that scaled value is what lands in Parameter1.
                    float volt;

                    float.TryParse(textBox.Text, out volt);
                    if (volt < testitemModel.Parameter1Min / 10f)
                    {
                        volt = testitemModel.Parameter1Min / 10f;

                    }
                    else if (volt > testitemModel.Parameter1Max / 10f)
                    {
                        volt = testitemModel.Parameter1Max / 10f;
                    }
                    // float.ToString follows the current culture, so the decimal separator written
                    // back matches what float.TryParse expects on the same machine.
                    textBox.Text = volt.ToString();
                    testitemModel.Parameter1 = volt;
                }

            }
        }

        /// <summary>
        /// Shares the Dat_input_box text filter with the Volt text boxes.
        /// </summary>
        private void test_PreviewTextInput_2(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            Dat_input_box.TextBox_PreviewTextInput(sender, e);

        }

        /// <summary>
        /// Clamps an integer into [Parameter2Min, Parameter2Max] and updates only the text, leaving
        /// the model unchanged. Unlike the Volt handlers, it returns early when the sender is not a
        /// TextBox.
        /// </summary>
        private void test_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            TestitemModel testitemModel = textBox.DataContext as TestitemModel;
            if (testitemModel != null)
            {
                int day;
                int.TryParse(textBox.Text, out day);
                if (day < testitemModel.Parameter2Min)
                {
                    day = testitemModel.Parameter2Min;


                }
                else if (day > testitemModel.Parameter2Max)
                {
                    day = testitemModel.Parameter2Max;
                }

                // After clamping, NO "00000030" accepts only two values: anything above 8 becomes
                // 12 and anything else becomes 5. With Min 1 and Max 30, "10" gives 12, "3" gives
                // 5 and "abc" gives 1 and then 5.
                if (testitemModel.NO == "00000030")
                {
                    day = day > 8 ? 12 : 5;
                }
                textBox.Text = day.ToString();
            }
        }
        /// <summary>
        /// Also fires when the selection is cleared to null in btex_SetWorkFile_Click and GetInfo,
        /// so OnEquipmentChangedCommand can receive null before the matching item is selected.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            Locator.SetWorkitem.OnEquipmentChangedCommand(comboBox.SelectedItem as EquipmentModel);
        }

        /// <summary>
        /// Moves the selected list row. The button Tag chooses the direction, where "1" passes true
        /// and "2" passes false. A missing list selection, a non-ButtonEx sender or any other Tag
        /// value does nothing.
        /// </summary>
        private void ButtonEx_Click(object sender, RoutedEventArgs e)
        {

            TestitemModel testitemModel = this.lv_TestitemModelS.SelectedItem as TestitemModel;
            if (testitemModel != null)
            {
                ButtonEx button = sender as ButtonEx;
                if (button != null)
                {
                    int moveIndex = 0;
                    int.TryParse(button.Tag.ToString(), out moveIndex);
                    if (moveIndex == 1)
                    {

                        Locator.SetWorkitem.MoveTestitemModelCollection(testitemModel, true);
                    }
                    else if (moveIndex == 2)
                    {

                        Locator.SetWorkitem.MoveTestitemModelCollection(testitemModel, false);

                    }
                }
            }
        }
        /// <summary>
        /// Loads an existing XML work item file. It decodes the file into SetWorkitem, reselects
        /// the matching equipment type in the ComboBox and then rebuilds the test item list.
        /// </summary>
        private void btex_SetWorkFile_Click(object sender, RoutedEventArgs e)
        {

            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = " .xml|*.xml";

            dialog.InitialDirectory = INI.UserWorkItemPath; ;

            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {

                Locator.SetWorkitem.TestToolConfigPath = "";
                Locator.SetWorkitem.TestToolConfigPath = dialog.FileName;
                //解析测试配置文件
                Locator.SetWorkitem.DecodeXML(Locator.SetWorkitem.TestToolConfigPath);
                // The equipment type collection is built on first need, so a file can be decoded
                // even if GetInfo has not created it yet.
                if (Locator.SetWorkitem.EquipmentTypeCollection == null)
                {
                    Locator.SetWorkitem.SetEquipmentTypeCollection();
                }
                if (Locator.SetWorkitem.EquipmentTypeCollection != null)
                {
                    // The selection is cleared first so that a file whose equipment ID matches no
                    // entry leaves the ComboBox empty instead of keeping the previous type. The
                    // loop reads CurEquipmentModel.ID, which expects DecodeXML to have set
                    // CurEquipmentModel.
                    cb_EquipmentType.SelectedItem = null;
                    foreach (var item in Locator.SetWorkitem.EquipmentTypeCollection)
                    {
                        if (Locator.SetWorkitem.CurEquipmentModel.ID == item.ID)
                        {

                            cb_EquipmentType.SelectedItem = item;
                            break;
                        }
                    }

                }
                else
                {
                    Logger.Info("Locator.SetWorkitem.EquipmentTypeCollection == null");
                }
                // Runs after the equipment selection, so the test item list is rebuilt with the
                // newly decoded equipment already applied.
                Locator.SetWorkitem.SetTestitemModels();
            }
        }
        /// <summary>
        /// Saves the edited configuration as a RAR chosen by the user. Saving is refused with a
        /// prompt only when no item in AllFileTestitemModelCollection has a FileName and
        /// TestitemModelCollection is null or empty. If either has content, the save dialog opens.
        /// </summary>
        private void btx_Save_Click(object sender, RoutedEventArgs e)
        {
            bool isSave = false;
            foreach (var item in Locator.SetWorkitem.AllFileTestitemModelCollection)
            {
                if (!string.IsNullOrEmpty(item.FileName))
                {
                    isSave = true;
                    break;
                }
            }
            if (!isSave)
            {
                if (Locator.SetWorkitem.TestitemModelCollection == null || Locator.SetWorkitem.TestitemModelCollection.Count <= 0)
                {
                    MessageBoxShowOKButton(LangHelper.GetResource("Add_BelnoLix_FaceLock_19"));
                    return;
                }

            }
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = " (.rar)|*.rar";
            // The default file name is DevTypeName with every "/" removed, because a slash is not
            // allowed in a Windows file name.
            dialog.FileName = Locator.Main.DevTypeName.Replace("/", ""); // 机型关联需要去符名称号;
            dialog.InitialDirectory = INI.UserWorkItemPath; ;

            System.Windows.Forms.DialogResult result = dialog.ShowDialog();


            if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
            {
                // Picks the equipment model to save: the ComboBox selection if it differs by ID
                // from the current one, otherwise the first list entry when nothing is selected. A
                // fresh EquipmentModel is created below if none is available, so the field
                // assignments that follow never hit a null model.
                if (cb_EquipmentType.Items != null && cb_EquipmentType.Items.Count > 0)
                {
                    if (cb_EquipmentType.SelectedItem != null)
                    {
                        if ((cb_EquipmentType.SelectedItem as EquipmentModel).ID != Locator.SetWorkitem.CurEquipmentModel.ID)
                        {
                            Locator.SetWorkitem.CurEquipmentModel = cb_EquipmentType.SelectedItem as EquipmentModel;
                        }
                    }
                    else
                    {
                        Locator.SetWorkitem.CurEquipmentModel = cb_EquipmentType.Items[0] as EquipmentModel;
                    }

                }

                if (Locator.SetWorkitem.CurEquipmentModel == null)
                {
                    Locator.SetWorkitem.CurEquipmentModel = new EquipmentModel();
                }

                // Stamps the equipment model with the installation channel and the device type ID
                // from the loaded device type parameters before the XML is written.
                Locator.SetWorkitem.CurEquipmentModel.nDevChan = Locator.Main.nDevChan; //工单安装通道
                Locator.SetWorkitem.CurEquipmentModel.TypeID = Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID; //机型ID
                #region 机型名称传输
                // 先由机型中取机型名称 并替换devTypeNameTmp: 机型切换
                if (!string.IsNullOrWhiteSpace(Locator.Main.devTypeNameTmp) && Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID == Locator.Main.DevTypeID
                    && Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypename != Locator.Main.devTypeNameTmp)
                {
                    // The type name comes from devTypeNameTmp only when it is non-blank, the
                    // loaded device type ID equals Main.DevTypeID, and the stored name differs
                    // from devTypeNameTmp.
                    Locator.SetWorkitem.CurEquipmentModel.TypeName = Locator.Main.devTypeNameTmp;
                }
                else if (Locator.Main.CurDeviceConfigV2!=null && !string.IsNullOrWhiteSpace(Locator.Main.CurDeviceConfigV2.TypeName) && Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypeID == Locator.Main.DevTypeID)
                {
                    // Otherwise, for the same device type ID, a non-blank
                    // CurDeviceConfigV2.TypeName is used.
                    Locator.SetWorkitem.CurEquipmentModel.TypeName = Locator.Main.CurDeviceConfigV2.TypeName;
                }
                else
                {
                    // Fallback for every other case: the type name stored with the device type
                    // parameters.
                    Locator.SetWorkitem.CurEquipmentModel.TypeName = Locator.SetWorkitem.parameterFromDevTypeMGModel.DevTypename; //机型名称
                }
                #endregion
                Locator.SetWorkitem.CurEquipmentModel.TypeClassification = Locator.SetWorkitem.parameterFromDevTypeMGModel.StrType; //机型枚举
                //保存xml
                Locator.SetWorkitem.TestToolConfigPath = INI.newDetectDirTemp + @"\" + INI.newDetectFile;
                // The XML is written into the temp directory. The lines that follow pack that
                // whole directory into the chosen RAR, copy it over the operate directory, and
                // reload Main and MoreView from the operate copy, so the order of these steps
                // matters.
                Locator.SetWorkitem.SaveXmlEx(Locator.SetWorkitem.TestToolConfigPath);

                //选中文件 保存为压缩包

                RARFile.CompressFolderToRar(INI.newDetectDirTemp, dialog.FileName);
                // Temp is copied to operate here, which is the reverse of GetInfo; this is how
                // edits made in temp become the applied configuration.
                INI.CopyDirectory(INI.newDetectDirTemp, INI.newDetectDirOperate, false);
                //解析测试配置文件
                Locator.Main.DecodeXML(INI.newDetectDirOperate + @"\" + INI.newDetectFile);
                Locator.MoreView.GetTestitemModelCollection();
                //记录最后一次操作Config

                Locator.Main.ClassAppConfig.TSFilePath = dialog.FileName;

                // The close notification is raised only after compressing, copying, reloading and
                // recording TSFilePath have all finished.
                if (EventHandlerClose != null)
                {
                    EventHandlerClose(true, null);
                }

            }
        }
        /// <summary>
        /// Image文件,EXE文件,RAR文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_File(object sender, RoutedEventArgs e) //RoutedEventArgs
        {
            // Picks a file for the test item bound to the clicked button. The NO sets the dialog
            // filter, and the NO also decides which size, dimension and format checks the file
            // must pass before it is stored in FileName and reported through OnFileChangedCommand.
            ButtonEx buttonEx = sender as ButtonEx;
            if (buttonEx != null)
            {
                TestitemModel testModel = buttonEx.DataContext as TestitemModel;
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                if (testModel.NO == "00010001")
                {
                    dialog.Filter = ".ini|*.ini";
                }
                else if (testModel.NO == "00010004" || testModel.NO == "00010003")
                {
                    dialog.Filter = "*.*|*.*";
                }
                else if (testModel.NO == "00000036")//人员进入自动录入
                {
                    dialog.Filter = "*.*|*.*";
                }
                else if (testModel.NO == "00010005")
                {
                    dialog.Filter = ".png|*.png";
                }
                else if (testModel.NO == "00010006")
                {
                    dialog.Filter = ".jpg|*.jpg";
                }
                else if (testModel.NO == "00010007")
                {
                    dialog.Filter = ".tar|*.tar";
                }
                else if (testModel.NO == "00010008")
                {
                    dialog.Filter = ".bmp|*.bmp";
                }
                else if (testModel.NO == "00010009")
                {
                    dialog.Filter = ".bmp|*.bmp";
                }
                else if (testModel.NO.Substring(0, 4) == "0002" || testModel.NO == "00010002")
                {
                    // The exact NO matches above are tested before this prefix test. Any NO
                    // starting with "0002" and the single item "00010002" use the XML filter.
                    dialog.Filter = ".xml|*.xml";
                }
                else
                {
                    dialog.Filter = "*.*|*.*";
                }
                // The dialog starts on the desktop, not in the work item folder that
                // btex_SetWorkFile_Click uses.
                dialog.InitialDirectory = INI.desktopPath;
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.Yes || result == System.Windows.Forms.DialogResult.OK)
                {

                    if (testModel != null)
                    {
                        // width, height and maxSize are shared by the branches below and also feed
                        // the error prompts, so each branch sets them before checking.
                        int width = 0;
                        int height = 0;
                        double maxSize = 0;
                        bool res = false;
                        if (testModel.NO == "00010005")
                        {

                            // NO "00010005" needs a 320x60 image within 1024 * 10 = 10240 bytes.
                            // The prompt shows maxSize / 1024, which is 10, as the KB limit.
                            width = 320;
                            height = 60;
                            maxSize = 1024 * 10;
                            res = ToolStatics.isImage(dialog.FileName, width, height, maxSize);

                            if (res)
                            {
                                testModel.FileName = dialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testModel);
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片应小于{2}K", width, height, maxSize / 1024), "", PromptType.Question, LangHelper.GetResource("Tool_OK"));
                                winPrompt.ShowDialog();
                            }
                        }
                        else if (testModel.NO == "00010006")
                        {

                            // NO "00010006" needs a 1920x560 image within 1024 * 100 = 102400
                            // bytes, shown as 100K in the prompt.
                            width = 1920;
                            height = 560;
                            maxSize = 1024 * 100;
                            res = ToolStatics.isImage(dialog.FileName, width, height, maxSize);

                            if (res)
                            {
                                testModel.FileName = dialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testModel);
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片应小于{2}K", width, height, maxSize / 1024), "", PromptType.Question, LangHelper.GetResource("Tool_OK"));
                                winPrompt.ShowDialog();
                            }
                        }
                        else if (testModel.NO == "00010007")
                        {

                            // NO "00010007" checks only the file length against 1024 * 300 =
                            // 307200 bytes. A file of exactly 307200 bytes passes because the test
                            // is <=.
                            maxSize = 1024 * 300;
                            FileInfo info = new FileInfo(dialog.FileName);
                            if (info.Length <= maxSize)
                            {
                                // On acceptance, existing tar files are deleted from the temp
                                // directory before the new file is registered.
                                INI.DeleteDirFiles(INI.newDetectDirTemp, "tar");
                                testModel.FileName = dialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testModel);

                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("语音包应小于{0}K", maxSize / 1024), "", PromptType.Question, LangHelper.GetResource("Tool_OK"));
                                winPrompt.ShowDialog();
                            }

                        }
                        else if (testModel.NO == "00010008")
                        {
                            //图片位深应该16，24，32
                            width = 500;
                            // NO "00010008" needs a 500x150 image within 1024 * 1024 * 500 bytes.
                            // It must then pass two more checks in sequence: the raw format must
                            // be BMP or MemoryBmp, and the bit depth must be 16, 24 or 32.
                            height = 150;
                            maxSize = 1024 * 1024 * 500;
                            res = ToolStatics.isImage(dialog.FileName, width, height, maxSize);
                            int formatBitsPerPixel = 0;
                            if (res)
                            {

                                // The System.Drawing image is disposed before the WPF BitmapImage
                                // opens the same file, because Image.FromFile keeps the file open
                                // until it is disposed.
                                using (System.Drawing.Image img = System.Drawing.Image.FromFile(dialog.FileName))
                                {
                                    //判断是否是Bitmap 
                                    if (img.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid
                        || img.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid)
                                    {
                                        res = true;
                                    }
                                    else
                                    {
                                        res = false;
                                    }
                                }

                                if (res)
                                {
                                    var bitmapImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(dialog.FileName, UriKind.RelativeOrAbsolute));

                                    formatBitsPerPixel = bitmapImage.Format.BitsPerPixel;
                                    switch (formatBitsPerPixel)
                                    {
                                        case 16:
                                        case 24:
                                        case 32:
                                            res = true;
                                            break;
                                        default:
                                            res = false;
                                            break;
                                    }

                                }
                            }

                            if (res)
                            {
                                testModel.FileName = dialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testModel);
                                // After a bitmap is accepted, Parameter1 is fixed at 255. This
                                // happens after OnFileChangedCommand, so the command sees the
                                // earlier value.
                                testModel.Parameter1 = 255;
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片位深应该16，24，32；当前宽高或位深不对", width, height), "", PromptType.Question, LangHelper.GetResource("Tool_OK"));
                                winPrompt.ShowDialog();
                            }
                        }
                        else if (testModel.NO == "00010009")
                        {
                            //图片位深应该16，24，32
                            width = 150;
                            // NO "00010009" needs a 150x60 image within 1024 * 1024 * 50 bytes.
                            // Unlike "00010008", it checks only the bit depth (16, 24 or 32) after
                            // isImage, with no raw BMP format check.
                            height = 60;
                            maxSize = 1024 * 1024 * 50;
                            res = ToolStatics.isImage(dialog.FileName, width, height, maxSize);
                            int formatBitsPerPixel = 0;
                            if (res)
                            {
                                var bitmapImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(dialog.FileName, UriKind.RelativeOrAbsolute));

                                formatBitsPerPixel = bitmapImage.Format.BitsPerPixel;
                                switch (formatBitsPerPixel)
                                {
                                    case 16:
                                    case 24:
                                    case 32:
                                        res = true;
                                        break;
                                    default:
                                        res = false;
                                        break;
                                }


                            }
                            if (res)
                            {
                                testModel.FileName = dialog.FileName;
                                Locator.SetWorkitem.OnFileChangedCommand(testModel);
                                testModel.Parameter1 = 255;  // 图片播放时间固定
                            }
                            else
                            {
                                WinPrompt winPrompt = new WinPrompt(string.Format("图片格式或大小不对，图片宽为{0},图片高为{1}，图片位深应该16，24，32；当前宽高或位深不对", width, height), "", PromptType.Question, LangHelper.GetResource("Tool_OK"));
                                winPrompt.ShowDialog();
                            }
                        }
                        else
                        {

                            // Any other NO is accepted without size or format checks.
                            testModel.FileName = dialog.FileName;
                            Locator.SetWorkitem.OnFileChangedCommand(testModel);

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Public entry that may be called from another thread. Dispatcher.Invoke runs the body
        /// synchronously on the UI thread, which clears the work file text and selects the ComboBox
        /// entry whose StrType matches the current equipment. It matches by StrType here, not by ID
        /// as the file-loading paths do, and if nothing matches the old selection stays.
        /// </summary>
        public void setcb_equipmentType()
        {
            this.Dispatcher.Invoke(
                     new Action(

                     () =>
                     {
                         this.tb_WorkFile.Text = "";
                         if (Locator.SetWorkitem.CurEquipmentModel != null && Locator.SetWorkitem.EquipmentTypeCollection != null)
                         {
                             foreach (EquipmentModel item in Locator.SetWorkitem.EquipmentTypeCollection)
                             {
                                 if (Locator.SetWorkitem.CurEquipmentModel.StrType == item.StrType) //W 和 E
                                 {
                                     cb_EquipmentType.SelectedItem = item;
                                     break;
                                 }
                             }
                         }

                     }
                 ));
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEx_Click_File_Edit(object sender, RoutedEventArgs e)
        {
            // Opens the editor for the clicked item by NO: "00010001" opens general parameters,
            // any NO starting "0002" opens print, and any NO starting "0004" opens PTZ. Any other
            // NO does nothing.
            ButtonEx buttonEx = sender as ButtonEx;
            if (buttonEx != null)
            {
                TestitemModel testModel = buttonEx.DataContext as TestitemModel;
                if (testModel.NO == "00010001")//通用设置
                {

                    EditGeneralParameter(testModel);
                }
                else if (testModel.NO.Substring(0, 4) == "0002")//打印机(约定的)
                {
                    EditPrint(testModel);
                }
                else if (testModel.NO.Substring(0, 4) == "0004")//云台测试
                {
                    // An empty result from EditPTZ, as on cancel, clears FileName and unchecks the
                    // item. Cancelling the dialog therefore also discards PTZ settings that were
                    // stored earlier.
                    string fileName = EditPTZ(testModel);
                    if (string.IsNullOrEmpty(fileName))
                    {
                        testModel.FileName = "";
                        testModel.IsCheck = false;
                    }
                    else
                    {
                        testModel.FileName = fileName;
                        testModel.IsCheck = true;
                    }

                }

            }
        }
        /// <summary>
        /// Opens the parameter window in mode 1 as a modal dialog. Afterwards, the item is checked
        /// and points at the GeneralParameters file only if that file exists in the temp directory.
        /// If the file is missing, FileName stays empty and IsCheck is reset to false.
        /// </summary>
        private void EditGeneralParameter(TestitemModel testitemModel)
        {
            testitemModel.IsCheck = true;
            testitemModel.FileName = "";
            WindowParameterSet windowParameterSet = new WindowParameterSet();
            windowParameterSet.SetWindowInfo(1);
            windowParameterSet.ShowDialog();
            string GPfilePath = INI.newDetectDirTemp + @"\" + INI.GeneralParameters;
            if (File.Exists(GPfilePath))
            {
                testitemModel.FileName = GPfilePath;
            }
            else
            {
                testitemModel.IsCheck = false;
            }
        }

        /// <summary>
        /// Same pattern as EditGeneralParameter, using the PrintTemplate file. The window mode is
        /// 2, or 3 when Main.DevTypeName equals "1".
        /// </summary>
        private void EditPrint(TestitemModel testitemModel)
        {
            testitemModel.FileName = "";
            int typeSet = 2;
            if (Locator.Main.DevTypeName == "1")
            {
                typeSet = 3;
            }
            WindowParameterSet windowParameterSet = new WindowParameterSet();
            windowParameterSet.SetWindowInfo(typeSet);
            windowParameterSet.ShowDialog();
            string printTemplatePath = INI.newDetectDirTemp + @"\" + INI.PrintTemplate;
            if (File.Exists(printTemplatePath))
            {
                testitemModel.FileName = printTemplatePath;
                testitemModel.IsCheck = true;
            }
            else
            {
                testitemModel.IsCheck = false;
            }
        }
        /// <summary>
        /// Returns PTZ settings as Base64-encoded JSON, which the caller stores in FileName instead
        /// of a path. Existing settings are loaded through Main.GetClassPTZSet only when FileName
        /// is non-blank. All values are written as strings, and the position3 pair is added only
        /// when position3 &gt; 0; with position3 = 0 the JSON holds five keys. Cancelling returns
        /// an empty string.
        /// </summary>
        private string EditPTZ(TestitemModel testitemModel)
        {
            ClassPTZSet classPTZSet = new ClassPTZSet();
            if (!string.IsNullOrWhiteSpace(testitemModel.FileName))
            {
                classPTZSet = Locator.Main.GetClassPTZSet(testitemModel);
            }
            WinPromptPTZSet winPromptPTZSet = new WinPromptPTZSet(classPTZSet, LangHelper.GetResource("Tool_OK"), true);
            if (winPromptPTZSet.ShowDialog() == true)
            {
                classPTZSet = winPromptPTZSet.classPTZSet;
                Newtonsoft.Json.Linq.JObject jObject = new Newtonsoft.Json.Linq.JObject();
                jObject["position1"] = classPTZSet.position1.ToString();
                jObject["position1_U"] = classPTZSet.position1_U.ToString();
                jObject["position2"] = classPTZSet.position2.ToString();
                jObject["position2_U"] = classPTZSet.position2_U.ToString();
                jObject["times"] = classPTZSet.times.ToString();
                if (classPTZSet.position3 > 0)
                {
                    jObject["position3"] = classPTZSet.position3.ToString();
                    jObject["position3_U"] = classPTZSet.position3_U.ToString();
                }
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(jObject);
                return Base64Helper.ConvertToBase64(jsonString);
            }
            return "";
        }

        /// <summary>
        /// Keeps the check state and FileName consistent. Unchecking clears the file. Checking an
        /// item that has no file shows a prompt but leaves the box checked.
        /// </summary>
        private void CheckBox_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                TestitemModel testitemModel = checkBox.DataContext as TestitemModel;
                if (checkBox.IsChecked != true)
                {
                    testitemModel.FileName = "";

                }
                else
                {
                    if (checkBox.IsChecked == true && string.IsNullOrWhiteSpace(testitemModel.FileName))
                    {
                        MessageBoxShowOKButton(LangHelper.GetResource("Add_BelnoLix_FaceLock_19"));
                    }
                }
            }
        }


        /// <summary>
        /// Empty handler; loading happens in GetInfo, which the owner calls.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }



        /// <summary>
        /// Prepares the editor. It returns the non-zero code from GetParameterFromDevTypeMGModel at
        /// once, without touching the lists. Otherwise it fills the test items for the device type
        /// and builds the equipment types. If an applied work item exists in the operate directory,
        /// it decodes that file, selects its equipment and seeds the temp directory from it. The
        /// value returned at the end is always 0.
        /// </summary>
        public int GetInfo()
        {
            Locator.SetWorkitem.SetAddTestitemModelS();
            int res = Locator.SetWorkitem.GetParameterFromDevTypeMGModel();
            if (res != 0)
            {
                return res;
            }
            string TSFilePath = INI.newDetectDirOperate + @"\" + INI.newDetectFile;

            if (Locator.SetWorkitem.parameterFromDevTypeMGModel != null) //添加新工单
            {
                Locator.SetWorkitem.GetTestitemModels(Locator.SetWorkitem.parameterFromDevTypeMGModel.StrTestitem);
                Locator.SetWorkitem.SetAllOptionalTestitemModelCollectionCheck();
            }


            if (Locator.SetWorkitem.EquipmentTypeCollection == null)
            {
                Locator.SetWorkitem.SetEquipmentTypeCollection();
            }

            if (File.Exists(TSFilePath))
            {
                //解析测试配置文件
                Locator.SetWorkitem.DecodeXML(TSFilePath);
                // Same selection logic as btex_SetWorkFile_Click: clear, then select the entry
                // whose ID matches the decoded equipment, leaving it empty when none match.
                if (Locator.SetWorkitem.EquipmentTypeCollection != null)
                {
                    cb_EquipmentType.SelectedItem = null;
                    foreach (var item in Locator.SetWorkitem.EquipmentTypeCollection)
                    {
                        if (Locator.SetWorkitem.CurEquipmentModel.ID == item.ID)
                        {

                            cb_EquipmentType.SelectedItem = item;
                            break;
                        }
                    }

                }
                else
                {
                    Logger.Info("Locator.SetWorkitem.EquipmentTypeCollection == null");
                }
                Locator.SetWorkitem.SetTestitemModels();
                Thread.Sleep(30);
                // The copy runs operate to temp, the reverse of the save path, so editing starts
                // from the last applied files and the temp folder holds the working copy that
                // SaveXmlEx and the file pickers write into.
                INI.CopyDirectory(INI.newDetectDirOperate, INI.newDetectDirTemp, false);

            }

            return res;
        }

        /// <summary>
        /// Shows a single-button prompt on the application dispatcher and returns its ShowDialog
        /// result. Dispatcher.Invoke blocks until the prompt closes, so res is set by the lambda
        /// before it is returned, and the initial false is replaced by the dialog's result.
        /// </summary>
        private System.Nullable<bool> MessageBoxShowOKButton(string messageBoxText)
        {
            System.Nullable<bool> res = false;

            System.Windows.Application.Current.Dispatcher.Invoke(
                         new System.Action(

                         () =>
                         {
                             WinPrompt winPrompt = new WinPrompt(messageBoxText, "", PromptType.Question, LangHelper.GetResource("Tool_OK"), "", true, false);
                             res = winPrompt.ShowDialog();
                         }


                         ));

            return res;

        }

        /// <summary>
        /// Empty handler; clicking this checkbox has no effect beyond its binding.
        /// </summary>
        private void CheckBox_Click_01(object sender, RoutedEventArgs e)
        {

        }
    }

}
