namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// Values are character codes of the one-letter journal types, e.g. Purchase 65 is 'A' and
    /// NewPeriod 78 is 'N'.
    /// </summary>
    public enum AccountingJournalType
    {
        NewPeriod = 78,
        /// <summary>
        /// Values are not in declaration order; map by value, never by position.
        /// </summary>
        Recovery = 66,      // B
        Pay = 83,           // S
        Purchase = 65,      // A
        Sale = 86,          // V
        Cash = 84,          // T
        Miscellaneous = 79, // O
        Situation = 80,     // P
        Overlap = 67,       // C
        Analytics = 89,     // Y
        IFRS = 73           // I
    }
}
