/*
 * A check-box grid column whose header holds a select-all control. The constructor installs a
 * selection header cell, and the select-all value is read and written through that cell.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WGridSelectionColumn : WGridCheckBoxColumn, ISelectionDataGridViewColumn
    {
		///<summary>
		/// Creates new WGridSelectionColumn
		///</summary>
		public WGridSelectionColumn()
		{
			HeaderCell = new DataGridViewSelectionColumnHeaderCell ();
		}

		DataGridViewSelectionColumnHeaderCell SelectionColumnHeaderCell
		{
			get
			{
				// Throws InvalidCastException if HeaderCell is later replaced by a cell of another
				// type.
				return (DataGridViewSelectionColumnHeaderCell)HeaderCell;
			}
		}

		public bool GetSelectAllValue ()
		{
			return SelectionColumnHeaderCell.SelectionControlValue;
		}

		public void SetSelectAllValue(bool value)
		{
			SelectionColumnHeaderCell.SelectionControlValue = value;
		}
	}
}
