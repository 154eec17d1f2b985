namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>
    /// A grid with a filter row under its column headers.
    /// </summary>
    public interface IFilterableDataGridView
    {
        bool AllowFiltering { get; }
        int FilterRowHeight { get; }
        DataGridViewFilterManager FilterManager { get; }
        void SetFilter(string filter);
    }
}
