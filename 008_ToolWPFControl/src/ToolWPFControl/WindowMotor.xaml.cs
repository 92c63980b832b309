using System.Windows;
using System.Windows.Input;
using ToolControls.Controls;

namespace ToolWPFControl
{
    /// <summary>
    /// 步进电机最大行程输入（CustomParameterConfigControl / FromDevType 的 MaxSt 按钮）
    /// </summary>
    public partial class WindowMotor : Window
    {
        /// <summary>
        /// The step count entered; read by the caller after ShowDialog returns true.
        /// </summary>
        public double MaxStep { get; private set; }

        public WindowMotor()
        {
            InitializeComponent();
        }

        private void tb_MaxStep_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Dat_input_box.TextBox_PreviewTextInput(sender, e);
        }

        private void tb_MaxStep_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            Dat_input_box.TextBox_Pasting(sender, e);
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            double step;
            if (double.TryParse(tb_MaxStep.Text, out step) && step > 0)
            {
                MaxStep = step;
                DialogResult = true;
            }
        }
    }
}
