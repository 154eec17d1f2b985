#pragma warning disable CS1591

namespace AlteTra.Model.PlanPaie.Editions
{
    /// <summary>Localized strings of the reports.</summary>
    public sealed class EditionsStrings : EditionsBaseStrings
    {
        /// <summary>
        /// This is the public, sealed entry point for the report texts. It is instantiable even
        /// though the base constructor is internal.
        /// </summary>
        public EditionsStrings()
        {
        }
    } // EditionsStrings
} // AlteTra.Model.PlanPaie.Editions
