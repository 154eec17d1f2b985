namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The states an expandable control cycles through; a name joining ExpandState names with '_'
    /// lists them in order. DontExpand, Expandable and ExpandAll are the group widgets' modes.
    /// </summary>
    public enum ExpandStates
    {
        Expanded,
        Collapsed_Expanded,
        Intermediate_Expanded,
        Collapsed_Intermediate_Expanded,
        DontExpand,
        Expandable,
        ExpandAll
    }
}
