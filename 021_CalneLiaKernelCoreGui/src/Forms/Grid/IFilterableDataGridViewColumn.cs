namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>
    /// A grid column the filter manager builds a condition from.
    /// </summary>
    public interface IFilterableDataGridViewColumn
    {
        bool Filterable { get; }
        DataGridViewFilterOperator FilterOperator { get; }
        object GetFilterValue();
        void ResetFilterValue();
    }
}
