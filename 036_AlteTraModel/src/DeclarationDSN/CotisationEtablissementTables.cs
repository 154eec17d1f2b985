/*
 * Holds the names of the establishment contribution table and its columns as constants. Queries
 * and screens can then share one spelling for month, year, establishment, organism, social
 * contract, code and regime, plus an organism column access rule.
 */
namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Table et colonnes des cotisations d'établissement, telles que CotisationEtablissementModel
    /// les déclare.
    /// </summary>
    public static class CotisationEtablissementTables
    {
        public const string COTISATION_ETABLISSEMENT_TABLE_NAME = "CotisationEtablissement";
        public const string MOIS_DECLARATION_COLUMN_NAME = "MoisDeclaration";
        public const string ANNEE_DECLARATION_COLUMN_NAME = "AnneeDeclaration";
        public const string ETABLISSEMENT_ID_COLUMN_NAME = "IdEtablissement";
        public const string ORGANISME_ID_COLUMN_NAME = "IdOrganisme";
        public const string CONTRAT_SOCIAL_ID_COLUMN_NAME = "IdContratSocial";
        public const string CODE_COLUMN_NAME = "Code";
        public const string REGIME_COLUMN_NAME = "Regime";
        /// <summary>
        /// Has the same text as CODE_COLUMN_NAME, under a name used for an option.
        /// </summary>
        public const string OPTION_CODE_COTISATION = "Code";
        public const string ORGANISME_ACCESS_RULE = "UP_PAIE_REGLE_ACCES_COLONNE_ORGANISME";
    }
}
