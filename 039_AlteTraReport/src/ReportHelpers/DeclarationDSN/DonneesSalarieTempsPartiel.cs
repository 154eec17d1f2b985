/*
 * Holds one employee's part-time data as plain settable properties; SansFormeAmenagement is the
 * only computed member and reads true whenever DisFormAmenagement is null, so it has no setter and
 * follows that field.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class DonneesSalarieTempsPartiel
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Nir { get; set; }
        public string Ntt { get; set; }
        public string Csp { get; set; }
        public string DisFormAmenagement { get; set; }
        public string DisDureeContract { get; set; }
        public decimal Quotite { get; set; }
        public string HeuresChomees { get; set; }
        public decimal TauxSalarial { get; set; }
        public bool SansQuotite { get; set; }
        public bool SansFormeAmenagement { get { return DisFormAmenagement == null; } }
        public string Matricule { get; set; }
    }
}
