/*
 * Internal kinds of format; unset values default to Aucun, which is zero.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    internal enum FormatEnum
    {
        Aucun,
        Exoneration,
        Deduction,
        BFI
    }
}
