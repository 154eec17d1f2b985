/*
 * Holds an IContratExterne and an ICaisseExterne together as one read-only pair, set once at
 * construction.
 */
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    internal class DSNContratCaisse
    {
        internal IContratExterne ContratExterne { get; }
        internal ICaisseExterne CaisseExterne { get; }

        /// <summary>
        /// Both arguments are stored exactly as given, with no null check.
        /// </summary>
        internal DSNContratCaisse(IContratExterne contratExterne, ICaisseExterne caisseExterne)
        {
            ContratExterne = contratExterne;
            CaisseExterne = caisseExterne;
        }
    }
}
