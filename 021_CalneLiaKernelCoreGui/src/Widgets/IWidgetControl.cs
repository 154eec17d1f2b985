namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A widget control: named properties plus a relative location rule used by ResizeIn.
    /// </summary>
    public interface IWidgetControl : IWidgetComponent, IWidget
    {
        WLocation Location2 { get; set; }
    }
}
