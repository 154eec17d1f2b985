using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui
{
    /// <summary>
    /// Renderer of GridExt grids: styles set at creation and per-cell painting.
    /// </summary>
    public interface IGridRenderer
    {
        void OnInit(GridExt theGrid);
        void OnInitHeaderCellRow(DataGridViewRow row);
        void OnInitHeaderCellStyle(DataGridViewCellStyle cellStyle);
        void OnInitFilterCellStyle(GridExt theGrid);
        void OnCellPainting(DataGridViewCellPaintingEventArgs e, GridExt theGrid);
    }
}
