/*
 * A WPF window that prompts the operator during a PTZ camera test. It shows a message and an
 * optional description, and sets its own position on the screen. Every operator action is passed
 * out through the public EventHandler fields, which the owner assigns. Pressing and releasing a
 * control button raises EventHandlerPTZDown and EventHandlerPTZUp with a command code read from
 * the button Tag, tracked through isPTZDown so a held button always gets a matching release. The
 * speed choice is saved to an INI file and raised, and classPTZSet is edited by a child dialog and
 * then passed to the execute handler. Confirm and Cancel either set DialogResult when the window
 * is shown modally, or report through EventHandlerPTZClose and close.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ToolModels;
using ToolControls.Controls;
using System.Reflection;
using ToolCore;
using ToolControls;
using System.Windows.Interop;
using VideoNetSDK;
namespace ToolControls
{
    /// <summary>
	/// WinPromptPTZ.xaml 的交互逻辑
	/// </summary>
    public partial class WinPromptPTZ : Window
    {
        /// <summary>
        /// Each handler is null until the owner assigns it, and every raiser checks for null first,
        /// so an unassigned handler silently drops that action; the payload travels in the sender
        /// argument (a string or int code, ClassPTZSet, bool?, speed or stream id) and the
        /// EventArgs is usually null.
        /// </summary>
        public EventHandler EventHandlerPTZUp;
        public EventHandler EventHandlerPTZDown;
        public EventHandler EventHandlerPTZSetInfo;
        public EventHandler EventHandlerPTZexecute;
        public EventHandler EventHandlerPTZexecuteSpeet;
        public EventHandler EventHandlerPTZSustain;
        public EventHandler EventHandlerPTZClose;
        public EventHandler EventHandlerPTZSetStreamID;


        /// <summary>
        /// Stays null unless a non-modal close runs with EventHandlerPTZClose assigned; it is then
        /// true for Confirm or Enter and false for Cancel.
        /// </summary>
        public bool? CloseResult = null;
        /// <summary>
        /// Filled in WinPromptPTZ_SourceInitialized, so it is IntPtr.Zero before the native window
        /// exists.
        /// </summary>
        IntPtr handle;
        public ClassPTZSet classPTZSet;
        /// <summary>
        /// Remains 0 unless the INI holds an integer from 4 to 10; the combo box change handler
        /// writes the INI but does not update this field.
        /// </summary>
        public int PTZSpeet = 0;
        public List<CategoryInfo> PTZSetSpeet;
        public bool isShowCentre = false;
        /// <summary>
        /// One flag per view checkbox, indexed by the checkbox Tag (1 to 4) minus one.
        /// </summary>
        public bool[] vsISPass = new bool[4];
        public int PTZStream = 0;
        /// <summary>
        /// Preset number parsed from tb_PTZ_01 on each press; it falls back to 0 when the text is
        /// not an integer.
        /// </summary>
        public int nPTZPRESETCALL = 0;
        /// <summary>
        /// Set when a press is sent and cleared on release or on leaving, so that MouseLeave sends
        /// a release only for a press that is still open.
        /// </summary>
        private bool isPTZDown = false;
        TestitemModel testitemModel;
        /// <summary>
        /// The test item's name becomes the title, and the item is kept so the close paths can set
        /// IsPass and pass it to EventHandlerPTZClose.
        /// </summary>
        public WinPromptPTZ(TestitemModel testitemModel, string desc, PromptType promptType, string leftButtonContent = "", string rightButtonContent = "", bool isCenter = false, bool isShowVS = false, bool isAF = false)
        {
            this.KeyDown += WinPrompt_KeyDown;
            InitializeComponent();
            this.testitemModel = testitemModel;
            this.tbMsg.Text = testitemModel.Name;
            this.tbDesc.Visibility = string.IsNullOrEmpty(desc) ? Visibility.Collapsed : Visibility.Visible;
            this.tbDesc.Text = desc;

            // TryFindResource returns null for a missing key; these defaults are used only when
            // the caller passes empty button labels.
            string okText = (string)System.Windows.Application.Current.TryFindResource("common_Dialog_OK");
            string cancelText = (string)System.Windows.Application.Current.TryFindResource("common_Dialog_Cancel");

            // OK and Cancel both hide the button grid; only ConfirmCancel shows it, with caller
            // labels or the localized defaults; any other value leaves the grid as XAML defines
            // it.
            switch (promptType)
            {
                case PromptType.OK:
                    this.gridOkCancel.Visibility = Visibility.Collapsed;
                    break;
                case PromptType.Cancel:
                    this.gridOkCancel.Visibility = Visibility.Collapsed;
                    break;
                case PromptType.ConfirmCancel:
                    this.gridOkCancel.Visibility = Visibility.Visible;
                    this.btnConfirm.Content = string.IsNullOrEmpty(leftButtonContent) ? okText : leftButtonContent;
                    this.btnCancel.Content = string.IsNullOrEmpty(rightButtonContent) ? cancelText : rightButtonContent;
                    break;
            }

            this.Owner = Application.Current.MainWindow;
            this.Closed += WinPrompt_Closed;
            // SystemEvents is static and keeps this window referenced until WinPrompt_Closed
            // removes the subscription.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
            this.SourceInitialized += WinPromptPTZ_SourceInitialized;
            isShowCentre = isCenter;
            //初始化构造器（数组） 
            PTZSetSpeet = new List<CategoryInfo>();
            //给数组赋值 
            PTZSetSpeet.Add(new CategoryInfo { Name = "10", Value = "10" });
            // The speeds are listed from 10 down to 4, with Name and Value equal, so SelectedValue
            // is the same string that is shown.
            PTZSetSpeet.Add(new CategoryInfo { Name = "9", Value = "9" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "8", Value = "8" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "7", Value = "7" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "6", Value = "6" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "5", Value = "5" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "4", Value = "4" });

            //cb_PTZspeed的数据源绑定到数组 
            cb_PTZspeed.ItemsSource = PTZSetSpeet;
            cb_PTZspeed.DisplayMemberPath = "Name";
            cb_PTZspeed.SelectedValuePath = "Value";
            // Index 0 selects "10" first; INI "7" gives PTZSpeet 7 and selects "7", while INI "12"
            // or "abc" leaves PTZSpeet at 0 and the box on "10".
            cb_PTZspeed.SelectedIndex = 0;
            string speet = INI.ReadIni("WinActivation", "PTZspeed", INI.WpfAppTestToolConfig);
            int speetInt = 0;
            bool isSpeet = int.TryParse(speet, out speetInt);
            if (isSpeet && (speetInt <= 10 && speetInt >= 4))
                PTZSpeet = speetInt;
            if (PTZSpeet <= 10 && PTZSpeet >= 4)
                cb_PTZspeed.SelectedValue = PTZSpeet.ToString();

            // Subscribed only after the initial selection, so loading the saved value neither
            // rewrites the INI nor raises EventHandlerPTZexecuteSpeet.
            cb_PTZspeed.SelectionChanged += cb_PTZspeed_SelectionChanged;
        }
        /// <summary>
        /// Same setup as the test-item constructor, but testitemModel stays null, so the close
        /// paths skip IsPass and raise EventHandlerPTZClose with a null sender.
        /// </summary>
        public WinPromptPTZ(string msg, string desc, PromptType promptType, string leftButtonContent = "", string rightButtonContent = "", bool isCenter = false, bool isShowVS = false, bool isAF = false)
        {
            this.KeyDown += WinPrompt_KeyDown;
            InitializeComponent();
            this.tbMsg.Text = msg;
            this.tbDesc.Visibility = string.IsNullOrEmpty(desc) ? Visibility.Collapsed : Visibility.Visible;
            this.tbDesc.Text = desc;

            string okText = (string)System.Windows.Application.Current.TryFindResource("common_Dialog_OK");
            string cancelText = (string)System.Windows.Application.Current.TryFindResource("common_Dialog_Cancel");

            switch (promptType)
            {
                case PromptType.OK:
                    this.gridOkCancel.Visibility = Visibility.Collapsed;
                    break;
                case PromptType.Cancel:
                    this.gridOkCancel.Visibility = Visibility.Collapsed;
                    break;
                case PromptType.ConfirmCancel:
                    this.gridOkCancel.Visibility = Visibility.Visible;
                    this.btnConfirm.Content = string.IsNullOrEmpty(leftButtonContent) ? okText : leftButtonContent;
                    this.btnCancel.Content = string.IsNullOrEmpty(rightButtonContent) ? cancelText : rightButtonContent;
                    break;
            }

            this.Owner = Application.Current.MainWindow;
            this.Closed += WinPrompt_Closed;
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
            this.SourceInitialized += WinPromptPTZ_SourceInitialized;
            isShowCentre = isCenter;
            //初始化构造器（数组） 
            PTZSetSpeet = new List<CategoryInfo>();
            //给数组赋值 
            PTZSetSpeet.Add(new CategoryInfo { Name = "10", Value = "10" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "9", Value = "9" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "8", Value = "8" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "7", Value = "7" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "6", Value = "6" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "5", Value = "5" });
            PTZSetSpeet.Add(new CategoryInfo { Name = "4", Value = "4" });

            //cb_PTZspeed的数据源绑定到数组 
            cb_PTZspeed.ItemsSource = PTZSetSpeet;
            cb_PTZspeed.DisplayMemberPath = "Name";
            cb_PTZspeed.SelectedValuePath = "Value";
            cb_PTZspeed.SelectedIndex = 0;
            string speet = INI.ReadIni("WinActivation", "PTZspeed", INI.WpfAppTestToolConfig);
            int speetInt = 0;
            bool isSpeet = int.TryParse(speet, out speetInt);
            if (isSpeet && (speetInt <= 10 && speetInt >= 4))
                PTZSpeet = speetInt;
            if (PTZSpeet <= 10 && PTZSpeet >= 4)
                cb_PTZspeed.SelectedValue = PTZSpeet.ToString();
            cb_PTZspeed.SelectionChanged += cb_PTZspeed_SelectionChanged;
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove lets the operator move the borderless area while the left button is
                // held.
                DragMove();
            }
        }
        
        private void WinPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as BtnConfirm_Click: DialogResult when modal, otherwise
            // CloseResult, IsPass, the close event, then Close.
            if (e.Key == Key.Return)
            {
                if (this.IsModal(this))
                {
                    this.DialogResult = true;
                }
                else
                {
                    if (EventHandlerPTZClose != null)
                    {
                        CloseResult = true;
                        if (testitemModel != null)
                            testitemModel.IsPass = true;
                        EventHandlerPTZClose(testitemModel, null);
                    }
                    this.Close();
                }
            }
        }

        private void WinPromptPTZ_SourceInitialized(object sender, EventArgs e)
        {
            // Positions use the full primary screen size, not the work area. On a 1920x1080 screen
            // with a 400x300 window, the corner placement gives Left 1515 and Top 745, and the
            // centred placement gives 757.5 and 387.5.
            this.handle = new WindowInteropHelper(this).Handle;
            var screenHeight = SystemParameters.PrimaryScreenHeight;
            var screenWidth = SystemParameters.PrimaryScreenWidth;
            if (isShowCentre)
            {
                this.Left = (screenWidth - this.Width - 5)/2;
                this.Top = (screenHeight - this.Height - 5)/2;
            }
            else
            {
                this.Left = screenWidth - this.Width - 5;
                this.Top = screenHeight - this.Height - 35;
            }
        }

        public IntPtr Handle
        {
            get
            {
                return this.handle;
            }
        }

        /// <summary>
        /// Sets the Owner of the given WinPrompt, not of this window, to the application's main
        /// window.
        /// </summary>
        public void SetOwner(WinPrompt winPrompt)
        {
            winPrompt.Owner = Application.Current.MainWindow;
        }

        public void SetOwner(Window window)
        {
            this.Owner = window;
        }

        public void SetStartPosition()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        private void WinPrompt_Closed(object sender, EventArgs e)
        {
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // After a display change the window moves to the work area's left edge plus 10, and 10
            // above its bottom edge; with a work area height of 1040 and a window height of 300,
            // Top becomes 730.
            var screenLeft = SystemParameters.WorkArea.Left;
            var screenHeight = SystemParameters.WorkArea.Size.Height;
            var screenWidth = SystemParameters.WorkArea.Size.Width;
            this.Left = screenLeft + 10;
            this.Top = screenHeight - this.Height - 10;
        }

        public static bool? Show(string msg, string desc = "", PromptType promptType = PromptType.OK, string leftButtonContent = "", string rightButtonContent = "", bool isCenter = false)
        {
            // Builds and shows a WinPrompt rather than this PTZ window, topmost and modal, and
            // returns ShowDialog's result.
            WinPrompt winPrompt = new WinPrompt(msg, desc, promptType, leftButtonContent, rightButtonContent, isCenter, false, false, false);
            winPrompt.Topmost = true;
            return winPrompt.ShowDialog();
        }

        public void PTZSetInfo(ClassPTZSet classPTZSetP)
        {
            this.classPTZSet = classPTZSetP;
        }
        /// <summary>
        /// Shows or collapses the stream selection panel sp_Stream.
        /// </summary>
        public void PTZShowSetStraem(bool isShow)
        {
            if (isShow)
                sp_Stream.Visibility = Visibility.Visible;
            else
                sp_Stream.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Setting IsChecked in code does not raise Click, so CheckBox_Click and
        /// EventHandlerPTZSustain do not run here.
        /// </summary>
        public void GetCB_PTZSustain(bool isChecked)
        {
            this.CB_PTZSustain.IsChecked = isChecked;
        }

        public static bool? ShowCenterOKCancel(string msg, bool isCenter = true)
        {
            // Passes the localized Tool_OK and Tool_Cancel labels with ConfirmCancel, so both
            // buttons are visible.
            return Show(msg, "", PromptType.ConfirmCancel, LangHelper.GetResource("Tool_OK"), LangHelper.GetResource("Tool_Cancel"), isCenter);
        }

        public static bool? ShowCenter(string msg, bool isCenter = true)
        {
            // Uses PromptType.Cancel, which hides the button grid, so the passed OK label goes to
            // a hidden button.
            return Show(msg, "", PromptType.Cancel, LangHelper.GetResource("Tool_OK"), "", isCenter);
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a modal window closes it and becomes ShowDialog's return
            // value; the else path covers Show.
            if (this.IsModal(this))
            {
                this.DialogResult = true;
            }
            else
            {
                // Close still runs when no close handler is assigned; CloseResult and IsPass are
                // then left unchanged.
                if (EventHandlerPTZClose != null)
                {
                    CloseResult = true;
                    if (testitemModel != null)
                        testitemModel.IsPass = true;
                    EventHandlerPTZClose(testitemModel, null);
                }
                this.Close();
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of BtnConfirm_Click with false for DialogResult, CloseResult and IsPass.
            if (this.IsModal(this))
            {
                this.DialogResult = false;
            }
            else
            {
                if (EventHandlerPTZClose != null)
                {
                    CloseResult = false;
                    if (testitemModel != null)
                        testitemModel.IsPass = false;
                    EventHandlerPTZClose(testitemModel, null);
                }
                this.Close();
            }
        }

        private void ButtonEx_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ButtonEx _button = sender as ButtonEx;
            if (_button == null) return;
            int nPTZ = 0;
            // The Tag holds the command code; a Tag that is not an integer gives code 0.
            int.TryParse(_button.Tag.ToString(), out nPTZ);
            if (EventHandlerPTZDown != null)
            {

                string nPTZStr = nPTZ.ToString();
                nPTZPRESETCALL = 0;
                int.TryParse(tb_PTZ_01.Text, out nPTZPRESETCALL);
                // Preset commands are sent as "code#index" with a zero-based index: text "3" gives
                // "code#2", and empty or non-numeric text parses as 0 and gives "code#-1". Other
                // commands send only the code as a string.
                if ((nPTZ == (int)ePTZControlCmdCode.ePTZControlCodePresetCall)
                    || (nPTZ == (int)ePTZControlCmdCode.ePTZControlCodePresetClear)
                    || (nPTZ == (int)ePTZControlCmdCode.ePTZControlCodePresetSet))
                {
                    if (nPTZPRESETCALL >= 0)
                    {
                        nPTZStr = string.Format("{0}#{1}", nPTZ, nPTZPRESETCALL - 1);
                    }
                }
                // Marked only when a down handler exists, so without one MouseLeave never sends a
                // release.
                isPTZDown = true;
                EventHandlerPTZDown(nPTZStr, null);
            }
        }
        private void ButtonEx_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ButtonEx _button = sender as ButtonEx;
            // Cleared before the null check, so a later MouseLeave sends no second release.
            isPTZDown = false;
            if (_button == null) return;
            int nPTZ = 0;
            int.TryParse(_button.Tag.ToString(), out nPTZ);
            if (EventHandlerPTZUp != null)
            {
                // The release carries the boxed int code, whereas the press sent a string, so
                // handlers must unpack them differently.
                EventHandlerPTZUp(nPTZ, null);
            }
        }
        private void ButtonEx_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving a held button ends the movement, because MouseUp outside the button would
            // not reach this handler.
            if (isPTZDown)
            {
                isPTZDown = false;
                ButtonEx _button = sender as ButtonEx;
                if (_button == null) return;
                int nPTZ = 0;
            int.TryParse(_button.Tag.ToString(), out nPTZ);
                if (EventHandlerPTZUp != null)
                {
                    EventHandlerPTZUp(nPTZ, null);
                }
            }
        }
        private void cb_V1_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox _cb = sender as CheckBox;
            if (_cb != null)
            {
                int viewid = -1;
                if (_cb.Tag != null)
                {
                    int.TryParse(_cb.Tag.ToString(), out viewid);
                    // Tags outside 1 to 4, or tags that are not numbers, are ignored so the index
                    // stays within the four-element array.
                    if (viewid >= 1 && viewid <= 4)
                    {
                        vsISPass[viewid - 1] = true;
                    }
                }
            }
        }

        private void cb_V1_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox _cb = sender as CheckBox;
            if (_cb != null)
            {
                int viewid = -1;
                if (_cb.Tag != null)
                {
                    int.TryParse(_cb.Tag.ToString(), out viewid);
                    if (viewid >= 1 && viewid <= 4)
                        vsISPass[viewid - 1] = false;
                }
            }
        }
        /// <summary>
        /// These three handlers pass paste, key and text input on to the Dat_input_box helpers,
        /// which filter what the text box accepts.
        /// </summary>
        private void Volt_Pasting(object sender, DataObjectPastingEventArgs e)
        {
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

        private void btex_SetPTZ_01_Click(object sender, RoutedEventArgs e)
        {
            // The settings dialog is modal; only a true result replaces classPTZSet, so cancelling
            // keeps the previous settings.
            WinPromptPTZSet winPromptPTZSet = new WinPromptPTZSet(this.classPTZSet, LangHelper.GetResource("Tool_OK"), true);
            bool? dialogResult = winPromptPTZSet.ShowDialog();
            if (dialogResult == true)
            {
                this.classPTZSet = winPromptPTZSet.classPTZSet;
            }
        }

        private void btex_executePTZ_01_Click(object sender, RoutedEventArgs e)
        {
            if (EventHandlerPTZexecute != null)
            {
                // Sends the current classPTZSet, which is null if neither PTZSetInfo nor the
                // settings dialog has supplied one.
                EventHandlerPTZexecute(this.classPTZSet, null);
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (EventHandlerPTZSustain != null)
            {
                // Sends the nullable IsChecked value, so handlers receive a boxed bool?.
                EventHandlerPTZSustain(this.CB_PTZSustain.IsChecked, null);
            }
        }

        private void cb_PTZspeed_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string speet = cb_PTZspeed.SelectedValue.ToString();
            int speetInt = 0;
            bool isSpeet = int.TryParse(speet, out speetInt);
            // Every listed speed passes this check; each change is saved to the INI before the int
            // speed is raised, with the SelectionChangedEventArgs passed along.
            if (isSpeet && speetInt > 0 && speetInt <= 10)
            {
                INI.WriteIni("WinActivation", "PTZspeed", speet, INI.WpfAppTestToolConfig);
                if (EventHandlerPTZexecuteSpeet != null)
                {
                    EventHandlerPTZexecuteSpeet(speetInt, e);
                }
            }
        }

        private bool IsModal(Window window)
        {
            // 使用反射，通过检查 dialog._showingAsDialog 标记判断是否是模态窗体
            FieldInfo fieldInfo = typeof(Window).GetField("_showingAsDialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (fieldInfo != null)
                return (bool)fieldInfo.GetValue(window);
            else return false;
        }

        private void btex_PTZStream1_Click(object sender, RoutedEventArgs e)
        {
            ButtonEx _buttonEx = sender as ButtonEx;
            // The Tag is parsed straight into PTZStream, so a failed parse resets it to 0, and the
            // handler is raised either way.
            bool isOKStream = int.TryParse(_buttonEx.Tag.ToString(), out PTZStream);
            if (EventHandlerPTZSetStreamID != null)
            {
                EventHandlerPTZSetStreamID(PTZStream, null);
            }
        }
    }
}
