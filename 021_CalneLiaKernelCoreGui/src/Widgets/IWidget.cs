namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A control that takes part in relative layout.
    /// </summary>
    public interface IWidget : IControl
    {
    }
}
