namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>
    /// A check box column whose header box selects or clears every row.
    /// </summary>
    public interface ISelectionDataGridViewColumn
    {
        void SetSelectAllValue(bool value);
    }
}
