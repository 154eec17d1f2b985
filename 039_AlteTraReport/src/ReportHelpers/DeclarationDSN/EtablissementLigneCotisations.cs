/*
 * Pairs a list of establishments with their aggregated contribution lines. The constructor creates
 * both lists empty, so they are never null unless a setter assigns null.
 */
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EtablissementLigneCotisations
    {
        public List<Etablissement> ListEtablissement { get; set; }
        public List<LigneCotisationAgregee> ListLigneCotisations { get; set; }

        public EtablissementLigneCotisations()
        {
            ListLigneCotisations = new List<LigneCotisationAgregee>();
            ListEtablissement = new List<Etablissement>();
        }
    }
}
