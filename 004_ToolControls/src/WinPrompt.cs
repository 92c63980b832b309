using System.Windows;
using System.Windows.Controls;

namespace ToolControls
{
    /// <summary>
    /// The prompt dialog. It is WinPromptPTZ's window and logic (message texts, OK / Cancel, Enter
    /// key, positioning, the Show / ShowCenter / ShowCenterOKCancel statics) with the PTZ parts
    /// hidden. Every button set but ConfirmCancel shows one button, labelled with the left text.
    /// isShowVS and isAF are passed on to WinPromptPTZ, which does not use them; the last flag is
    /// accepted for the 9-argument calls only. Callers always pass false for all three.
    /// </summary>
    public class WinPrompt : WinPromptPTZ
    {
        public WinPrompt(string msg, string desc, PromptType promptType, string leftButtonContent = "", string rightButtonContent = "", bool isCenter = false, bool isShowVS = false, bool isAF = false, bool isPTZ = false)
            : base(msg, desc, promptType, leftButtonContent, rightButtonContent, isCenter, isShowVS, isAF)
        {
            this.sp_PTZ.Visibility = Visibility.Collapsed;
            this.Width = 420;
            this.Height = 200;
            if (promptType != PromptType.ConfirmCancel)
            {
                this.gridOkCancel.Visibility = Visibility.Visible;
                this.btnConfirm.Content = string.IsNullOrEmpty(leftButtonContent) ? Application.Current.TryFindResource("common_Dialog_OK") : leftButtonContent;
                this.btnCancel.Visibility = Visibility.Collapsed;
                Grid.SetColumnSpan(this.btnConfirm, 2);
            }
        }
    }
}
