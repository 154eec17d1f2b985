using System;

namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    /// <summary>
    /// Comparison applied by a column filter.
    /// </summary>
    [Flags]
    public enum DataGridViewFilterOperator
    {
        None = 0,
        Equal = 1,
        NotEqual = 2,
        StartsWith = 4,
        EndsWith = 8,
        Contains = 16,
        GreaterThan = 32,
        LessThan = 64,
        IsNull = 128,
        NotNull = 256
    }
}
