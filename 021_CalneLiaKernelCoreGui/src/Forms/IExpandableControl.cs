namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A control that expands or collapses itself and its expandable children.
    /// </summary>
    public interface IExpandableControl
    {
        void ExpandAll();
        void CollapseAll();
    }
}
