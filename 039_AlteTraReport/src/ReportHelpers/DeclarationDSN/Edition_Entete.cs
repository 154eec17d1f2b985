/*
 * Header values of the declaration: URSSAF SIRET, establishment SIREN and NIC, company name and
 * establishment code.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_Entete
    {
        public string SiretURSSAF { get; set; }

        public string SirenEtablissement { get; set; }

        public string NicEtablissement { get; set; }

        public string RaisonSocialeEtablissement { get; set; }

        public string CodeEtablissement { get; set; }
    }
}
