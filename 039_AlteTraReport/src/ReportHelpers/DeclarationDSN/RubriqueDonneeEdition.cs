/*
 * Copies the short label, number, value-with-label text and nature of a DSN paie data item into a
 * read-only object for the report, taken once at construction.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class RubriqueDonneeEdition
    {
        public string LibelleCourt { get; }
        public string Numero { get; }
        public string ValeurEtLibelle { get; }
        public TypeNature Nature{ get; }

        public RubriqueDonneeEdition(DSNRubriqueDonneePaie donnee)
        {
            LibelleCourt = donnee.LibelleCourt;
            Numero = donnee.Numero;
            ValeurEtLibelle = donnee.ValeurEtLibelle;
            Nature = donnee.Nature;
        }
    }
}
