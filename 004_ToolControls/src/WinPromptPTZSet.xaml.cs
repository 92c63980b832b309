using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToolControls.Controls;
using ToolCore;
using ToolModels;

namespace ToolControls
{
    /// <summary>
    /// Edits a PTZ preset run: presets 1 to 3, whether each is called (position_U = 1) or set, and
    /// the wait between moves. OK replaces classPTZSet with the edited copy and returns true;
    /// Cancel returns false and leaves the given settings untouched.
    /// </summary>
    public partial class WinPromptPTZSet : Window
    {
        public ClassPTZSet classPTZSet;

        public WinPromptPTZSet(ClassPTZSet classPTZSet, string okText, bool isCenter)
        {
            InitializeComponent();
            this.classPTZSet = classPTZSet;
            this.btnConfirm.Content = okText;
            this.btnCancel.Content = LangHelper.GetResource("Tool_Cancel");
            this.WindowStartupLocation = isCenter ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
            if (classPTZSet != null)
            {
                tb_position1.Text = classPTZSet.position1.ToString();
                tb_position2.Text = classPTZSet.position2.ToString();
                tb_position3.Text = classPTZSet.position3.ToString();
                tb_times.Text = classPTZSet.times.ToString();
                cb_position1_U.IsChecked = classPTZSet.position1_U == 1;
                cb_position2_U.IsChecked = classPTZSet.position2_U == 1;
                cb_position3_U.IsChecked = classPTZSet.position3_U == 1;
            }
        }

        private static int ToInt(TextBox textBox)
        {
            int n = 0;
            int.TryParse(textBox.Text, out n);
            return n;
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            ClassPTZSet edited = new ClassPTZSet();
            if (classPTZSet != null)
            {
                edited.PTZName = classPTZSet.PTZName;
                edited.nTk = classPTZSet.nTk;
            }
            edited.position1 = ToInt(tb_position1);
            edited.position2 = ToInt(tb_position2);
            edited.position3 = ToInt(tb_position3);
            edited.times = ToInt(tb_times);
            edited.position1_U = cb_position1_U.IsChecked == true ? 1 : 0;
            edited.position2_U = cb_position2_U.IsChecked == true ? 1 : 0;
            edited.position3_U = cb_position3_U.IsChecked == true ? 1 : 0;
            classPTZSet = edited;
            this.DialogResult = true;
        }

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
    }
}
