/*
 * Internal kinds of complement format; unset values default to Aucun, which is zero.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    internal enum FormatComplementEnum
    {
        Aucun,
        Commune,
        Risque,
        Nombre,
    }
}
