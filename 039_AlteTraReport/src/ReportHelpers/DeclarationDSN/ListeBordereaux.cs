/*
 * Keeps the report's bordereaux in a list. Create always appends a new one. Find returns the first
 * whose own Equals accepts the given SIRET and dates. FindAllBySiretAffectation collects every
 * entry that shares a SIRET.
 */
using AlteTra.CalculsDADSU.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeBordereaux : System.Collections.Generic.List<Bordereau>
    {
        /// <summary>
        /// Adds unconditionally, so a caller that must avoid duplicates has to call Find first and
        /// create only on null.
        /// </summary>
        internal Bordereau Create(string siretAffectation, UbiDate dateDebut, UbiDate dateFin, string libelleOPS)
        {
            var b = new Bordereau(siretAffectation, dateDebut, dateFin, libelleOPS);
            this.Add(b);
            return b;
        }

        internal Bordereau Find(string siretAffectation, UbiDate dateDebut, UbiDate dateFin)
        {
            return this.Find(item => item.Equals(siretAffectation, dateDebut, dateFin));
        }
        internal System.Collections.Generic.List<Bordereau> FindAllBySiretAffectation(string siretAffectation)
        {
            return this.FindAll(item => item.SiretAffectation.Equals(siretAffectation));
        }
    }
}
