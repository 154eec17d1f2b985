/*
 * Filter flags 1 and 2 combine by OR, so 3 selects both.
 */
using System;

namespace AlteTra.CalculsDADSU.Main
{
    [Flags]
    public enum TypeFiltre
    {
        FonctionPublique = 1,
        Messages = 2
    }
}
