/*
 * Provides company-level derived values: the daily worked hours taken from the company's
 * parameters, and a migration report built from a collected error container. The report is written
 * onto the company entity itself.
 */
using System.Text;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using AlteTra.Model.Script;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class SocieteHelperObject : PaieHelperObject
    {
        #region Constructeurs
        public SocieteHelperObject(ISociete societe): 
            base(societe)
        {
        }
        #endregion

        #region Propriétés
        public decimal NbHeuresTravailleesJour
        {
            get
            {
                ISocieteParametres societeParametre = this.Societe.SocieteParametres;
                // A company without parameters reports 0 hours rather than failing.
                if (societeParametre != null)
                {
                    return societeParametre.NbHeuresTravailleesJour;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

        #region Méthodes
        public void InitialiseRapportMigrationInterne(ref UbiErrorContainer errors)
        {
            StringBuilder builder = new StringBuilder();
            // Each error message becomes one line, so three errors give three lines. An empty
            // container sets the report to an empty string, and in every case any earlier report
            // is replaced.
            foreach (UbiError errorMessage in errors.Errors)
            {
                builder.AppendLine(errorMessage.Message);
            }
            Societe.RapportMigrationInterne = builder.ToString();
        }
        #endregion

        #region Propriétés
        public ISociete Societe
        {
            get
            {
                return (ISociete)Transactable;
            }
        }
        #endregion
    }
}
