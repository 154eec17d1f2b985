/*
 * Represents one payment, with its dates, bank details and amount kept both as text and as a
 * decimal. SetMontant replaces both forms from text. AddMontant adds to the decimal and rewrites
 * the text with two decimals, so several amounts can build up into one payment.
 */
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_Versement
    {
        private readonly Edition_Declaration _declaration;

        public string DateDebut { get; set; }

        public string DateFin { get; set; }

        public string Siret { get; set; }

        public string Bic { get; set; }

        public string Iban { get; set; }

        public decimal MontantAsDecimal { get; private set; }

        public string Montant { get; private set; }

        /// <summary>
        /// Affecte la valeur du montant, ainsi que son équivalent décimal.
        /// </summary>
        /// <param name="value"></param>
        public void SetMontant(string value)
        {
            Montant = value;
            MontantAsDecimal = value.StringToDecimal();
        }

        /// <summary>
        /// Example: if SetMontant parsed 100, AddMontant(25.5) leaves MontantAsDecimal at 125.5 and
        /// replaces Montant with that sum formatted to two decimals.
        /// </summary>
        public void AddMontant(decimal value)
        {
            MontantAsDecimal += value;
            Montant = MontantAsDecimal.DecimalToString(2);
        }

        #region Internal interface.

        public Edition_Versement(Edition_Declaration declaration)
        {
            _declaration = declaration;
        }
        #endregion
    }
}
