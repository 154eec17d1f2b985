/*
 * Plain row of settable strings for an employee and an establishment, covering addresses, city and
 * a collaborator; no logic fills or checks them.
 */
using System;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public class LigneCourrierAnnuelDIF
    {
        public String CourrierDIF_Valeur1 { get; set; }
        public String CiviliteEtNomSalarie { get; set; }
        public String AdresseSalarie { get; set; }
        public String ComplementAdresseSalarie { get; set; }
        /// <summary>
        /// The employee's postal code and city share one string, while the establishment keeps them
        /// in separate properties.
        /// </summary>
        public String CodeEtVilleSalarie { get; set; }
        public String RaisonSocialeEtablissement { get; set; }
        public String AdresseEtablissement { get; set; }
        public String ComplementAdresseEtablissement { get; set; }
        public String VilleEtablissement { get; set; }
        public String CodePostalEtablissement { get; set; }
        public String DateFinBulletionEncours { get; set; }
        public String Collaborateur { get; set; }
    }
}
