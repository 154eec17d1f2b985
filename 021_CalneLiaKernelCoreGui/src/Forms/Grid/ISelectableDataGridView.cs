namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>
    /// A grid whose selection column header shows a select-all box in the filter row.
    /// </summary>
    public interface ISelectableDataGridView
    {
        bool AllowSelection { get; }
        int FilterRowHeight { get; }
        DataGridViewSelectionManager SelectionManager { get; }
    }
}
