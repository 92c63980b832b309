namespace ToolControls
{
    /// <summary>
    /// The button set of a WinPrompt / WinPromptPTZ. Callers use many names; the ones that show the
    /// same buttons share a value: every name but Ask shows one button, Ask shows two.
    /// </summary>
    public enum PromptType
    {
        OK = 0,
        Cancel = 1,
        ConfirmCancel = 2,

        Question = OK,
        Info = OK,
        info = OK,
        Information = OK,
        Warning = OK,
        warn = OK,
        Error = OK,
        Pay = OK,
        OKButton = OK,
        Normal = OK,
        簡単メッセージ = OK,
        Ask = ConfirmCancel,
    }
}
