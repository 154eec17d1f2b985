/*
 * Builds the text blocks of a letter telling an employee what taxable net amount to declare for a
 * year. The company address is passed through as given. The employee address block and the letter
 * body are built once in the constructor, with line breaks from AppendLine. All three are exposed
 * as read-only properties.
 */
using System.Text;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    internal class CourrierNetImposable
    {
        public string CodeSalarie { get; }

        public string AdresseSociete { get; }

        public string AdresseSalarie { get; }

        public string CorpsLettre { get; }

        /// <summary>
        /// Stacks an address one part per line. libelle comes first. Street, complement and
        /// distribution office follow only when non-empty. The last line is always postcode, a
        /// space and town, so it is a lone space when both are empty.
        /// </summary>
        public static string FormatteAdresse(string libelle, string numeroVoie, string complement, string bureauDistributeur, string codePostal, string ville)
        {
            var output = new StringBuilder();
            output.AppendLine(libelle);
            if (!string.IsNullOrEmpty(numeroVoie))
            {
                output.AppendLine(numeroVoie);
            }
            if (!string.IsNullOrEmpty(complement))
            {
                output.AppendLine(complement);
            }
            if (!string.IsNullOrEmpty(bureauDistributeur))
            {
                output.AppendLine(bureauDistributeur);
            }
            output.AppendLine(codePostal + " " + ville);
            return output.ToString();
        }

        /// <summary>
        /// AdresseSalarie is villeLe, then a blank line, then the address whose first line joins
        /// civilite, nom and prenom with spaces.
        /// </summary>
        public CourrierNetImposable(string adresseSociete, string villeLe, string code, string civilite, string nom, string prenom, string complement, string numeroVoie, string bureauDistributeur, string codePostal, string ville, string netImposable, int annee)
        {
            AdresseSociete = adresseSociete;
            CodeSalarie = code;
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(villeLe);
            stringBuilder.AppendLine("");
            // FormatteAdresse already ends with a line break, so AppendLine here leaves an extra
            // empty line at the end of AdresseSalarie.
            stringBuilder.AppendLine(FormatteAdresse(civilite + " " + nom + " " + prenom, numeroVoie, complement, bureauDistributeur, codePostal, ville));
            AdresseSalarie = stringBuilder.ToString();

            var output = new StringBuilder();
            output.AppendLine(civilite);
            output.AppendLine("");
            // For 2013 an extra paragraph comes first and the sentence starts with "De ce fait,
            // n". Other years start with "N". In both cases Append adds no line break, so the
            // AppendLine below completes the word "nous" or "Nous".
            if (annee == 2013)
            {
                output.AppendLine("La nouvelle loi de finances pour 2014 impose de réintégrer dans le montant des revenus à déclarer, le montant de la participation patronale des garanties relatives aux frais de santé. Cette loi étant parue tardivement, le net imposable imprimé sur votre dernier bulletin de paie ne prend pas en compte cette modification.");
                output.AppendLine("");
                output.Append("De ce fait, n");
            }
            else
            {
                output.Append("N");
            }
            output.AppendLine("ous vous invitons à déclarer la somme de " + netImposable + " euros au titre de vos revenus " + annee + ".");
            output.AppendLine("");
            output.AppendLine("Ce montant concerne le travail effectué pour notre entreprise.");
            output.AppendLine("");
            output.AppendLine("Nous vous prions d’agréer, " + civilite + ", l'expression de nos sincères salutations.");
            CorpsLettre = output.ToString();
        }
    }
}
