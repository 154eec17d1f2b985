/*
 * Builds the text for one employee's letter: the company address and employee code are stored as
 * given, and the employee address block is assembled once, in the constructor.
 */
using System.Text;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class FicheInfoSalarieCNIL
    {
        #region Properties
        public string CodeSalarie { get; }
        public string AdresseSociete { get; }
        public string AdresseSalarie { get; }
        #endregion

        #region Constructors
        public FicheInfoSalarieCNIL(string adresseSociete, string villeLe, string code, string civilite, string nom, string prenom, string complement,
            string numeroVoie, string bureauDistributeur, string codePostal, string ville, int annee)
        {
            AdresseSociete = adresseSociete;
            CodeSalarie = code;

            StringBuilder sb = new StringBuilder();
            // The place-and-date text comes first, then a blank line before the address.
            sb.AppendLine(villeLe);
            sb.AppendLine();
            // Civility, surname and first name are joined with single spaces into one name line,
            // so an empty part still leaves its separator space.
            sb.AppendLine(CourrierNetImposable.FormatteAdresse(civilite + " " + nom + " " + prenom, numeroVoie, complement, bureauDistributeur, codePostal, ville));
            AdresseSalarie = sb.ToString();
        }
        #endregion
    }
}
