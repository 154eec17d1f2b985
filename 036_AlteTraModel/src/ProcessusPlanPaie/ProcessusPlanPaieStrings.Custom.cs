namespace AlteTra.Model.ProcessusPlanPaie
{
    /// <summary>
    /// Chaînes gérées.
    /// </summary>
    public sealed class ProcessusPlanPaieStrings : ProcessusPlanPaieBaseStrings
    {
    }
}
