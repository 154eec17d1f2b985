namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The role of a ButtonEx, which picks its colours.
    /// </summary>
    public enum ButtonType
    {
        Normal,
        Default,
        DefaultButton,
        Primary,
        Secondary,
        Accent,
        Preferred,
        OK,
        Ok,
        Accept,
        Cancel,
        Positive,
        Negative,
        Warning
    }
}
