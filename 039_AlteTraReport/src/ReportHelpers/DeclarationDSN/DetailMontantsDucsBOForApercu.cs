using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Print preview header for one establishment group, with the aggregated contribution lines in
    /// LignesCotisationAgregees. The report binds flat properties, so each TitreColonneN reads one
    /// fixed slot of TitreColonnes. TitreColonnes is get-only, so fill it by index rather than
    /// replacing it. It has 13 slots, but only slots 0 to 11 have a property, so a title written to
    /// slot 12 never reaches the report. Showing another column needs both a slot and a matching
    /// property. Unset slots stay null, unlike the other strings here, which start empty. The
    /// collection of lines starts empty rather than null, but its setter accepts null.
    /// </summary>
    internal class DetailMontantsDucsBOForApercu
    {
        /// <summary>
        /// Est affiché fraction.
        /// </summary>
        public bool EstAfficheFraction { get; set; } = false;

        /// <summary>
        /// Code établissement.
        /// </summary>
        public string CodeEtablissement { get; set; } = string.Empty;
       
        /// <summary>
        /// Code nom établissement.
        /// </summary>
        public string CodeNomEtablissement { get; set; } = string.Empty;

        /// <summary>
        /// Numéro de fraction.
        /// </summary>
        public string NumeroFraction { get; set; } = string.Empty;

        /// <summary>
        /// Liste des mois du Monatamenant de déclaration.
        /// </summary>
        public string[] TitreColonnes { get; } = new string[13];
        /// <summary>
        /// Titre colonne 1.
        /// </summary>
        public string TitreColonne0 => TitreColonnes[0];

        /// <summary>
        /// Titre colonne 1.
        /// </summary>
        public string TitreColonne1 => TitreColonnes[1];

        /// <summary>
        /// Titre colonne 2.
        /// </summary>
        public string TitreColonne2 => TitreColonnes[2];

        /// <summary>
        /// Titre colonne 3.
        /// </summary>
        public string TitreColonne3 => TitreColonnes[3];

        /// <summary>
        /// Titre colonne 4.
        /// </summary>
        public string TitreColonne4 => TitreColonnes[4];

        /// <summary>
        /// Titre colonne 5.
        /// </summary>
        public string TitreColonne5 => TitreColonnes[5];

        /// <summary>
        /// Titre colonne 6.
        /// </summary>
        public string TitreColonne6 => TitreColonnes[6];

        /// <summary>
        /// Titre colonne 7.
        /// </summary>
        public string TitreColonne7 => TitreColonnes[7];

        /// <summary>
        /// Titre colonne 8.
        /// </summary>
        public string TitreColonne8 => TitreColonnes[8];

        /// <summary>
        /// Titre colonne 9.
        /// </summary>
        public string TitreColonne9 => TitreColonnes[9];

        /// <summary>
        /// Titre colonne 10.
        /// </summary>
        public string TitreColonne10 => TitreColonnes[10];

        /// <summary>
        /// Titre colonne 11.
        /// </summary>
        public string TitreColonne11 => TitreColonnes[11];

        /// <summary>
        /// Liste des Lignes de cotisation agrégées.
        /// </summary>
        public List<DetailMontantsDucsBO> LignesCotisationAgregees { get; set; } = new List<DetailMontantsDucsBO>(); 
        /// <summary>
        /// Date de début.
        /// </summary>
        public string DateDebutGroupe { get; set; } 
        /// <summary>
        /// Date de fin.
        /// </summary>
        public string DateFinGroupe { get; set; } 
    }
}
