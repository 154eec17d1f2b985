/*
 * Holds a group's NumeroEtLabel, read once at construction, as the Label a report shows.
 */
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class RubriqueGroupeEdition
    {
        public string Label { get; }

        public RubriqueGroupeEdition(RubriqueGroupe groupe)
        {
            Label = groupe.NumeroEtLabel;
        }
    }
}
