/*
 * Read-only copy of four display fields of a RubriqueDonnee for a report to bind to. The values
 * are read once in the constructor and never refreshed.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class RubriqueDonneeEdition
    {
        public string LibelleCourt { get; }

        public string Numero { get; }

        public string ValeurEtLibelle { get; }

        public TypeNature Nature { get; }

        public RubriqueDonneeEdition(RubriqueDonnee donnee)
        {
            LibelleCourt = donnee.LibelleCourt;
            Numero = donnee.Numero;
            ValeurEtLibelle = donnee.ValeurEtLibelle;
            Nature = donnee.Nature;
        }
    }
}
