/*
 * Cancelable arguments for an action on grid rows, holding the affected rows and whether a column
 * button started it. A single row is wrapped in a one-item list, so handlers read Rows in both
 * cases.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class PaieRowActionCancelEventArgs : CancelEventArgs
    {
        public PaieRowActionCancelEventArgs(GridEXRow row, bool columnButtonPressed) 
        {
            Rows = new List<GridEXRow> { row };
            ColumnButtonPressed = columnButtonPressed;
        }

        public PaieRowActionCancelEventArgs(List<GridEXRow> rows, bool columnButtonPressed)
        {
            // The list is kept by reference, not copied.
            Rows = rows;
            ColumnButtonPressed = columnButtonPressed;
        }

        public bool ColumnButtonPressed { get; }

        public List<GridEXRow> Rows { get; }
    }
}
