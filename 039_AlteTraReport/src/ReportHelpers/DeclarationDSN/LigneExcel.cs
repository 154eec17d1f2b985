/*
 * Flat row of one pay item's identity fields, with a date and two amounts.
 */
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class LigneExcel
    {
        public string NomRubriqueAvecEnumere { get; set; }
        public string CodeEtablissement { get; set; }
        public string RaisonSociale { get; set; }
        public string CodeSalarie { get; set; }
        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        public string NumeroRubrique { get; set; }
        public string NomRubrique { get; set; }
        public string Enumere { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Date is kept both as a DateTime and as a separately set string; nothing here links the
        /// two.
        /// </summary>
        public string DateString { get; set; }
        public decimal TotalmontantLigne { get; set; }
        public decimal MontantLigne { get; set; }
    }
}
