namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui
{
    /// <summary>
    /// Renderer of WListView controls.
    /// </summary>
    public interface IListViewRenderer
    {
        void OnInit(WListView theListView);
    }
}
