/*
 * Lists the keys of localized strings as constants whose text equals their name. A schema
 * attribute can then name a string through a constant while the lookup still uses the literal
 * text. Changing the text of a constant changes the key that is looked up, while its name stays
 * the same.
 */
namespace AlteTra.Model.DeclarationDSN {
    
    
    /// <summary>
    ///   Clés des chaînes localisées nommées par les attributs de schéma des interfaces DSN.
    /// </summary>
    public partial class DeclarationDSNBaseStrings {
        
        public const string ASSOCIATION_AUTRE_CONTACT_DECLARE_CRM_ETABLISSEMENT_LABEL = "ASSOCIATION_AUTRE_CONTACT_DECLARE_CRM_ETABLISSEMENT_LABEL";
        
        public const string ASSOCIATION_DSN_ANCETRE_DSN_TABLE_LABEL = "ASSOCIATION_DSN_ANCETRE_DSN_TABLE_LABEL";
        
        public const string ASSOCIATION_DSN_GROUPE_DECLARATION_DSN_GROUPE_SALARIE_TABLE_LABEL = "ASSOCIATION_DSN_GROUPE_DECLARATION_DSN_GROUPE_SALARIE_TABLE_LABEL";
        
        public const string AUTRE_CONTACT_DECLARE_CRM_LABEL = "AUTRE_CONTACT_DECLARE_CRM_LABEL";
        
        public const string AUTRE_CONTACT_DECLARE_LABEL = "AUTRE_CONTACT_DECLARE_LABEL";
        
        /// <summary>
        /// The CHAMP_ keys name texts for filter fields; like all the others, each value repeats
        /// its constant's name.
        /// </summary>
        public const string CHAMP_ACTIF_CONTACT_DECLARE = "CHAMP_ACTIF_CONTACT_DECLARE";
        
        public const string CHAMP_TOUT_ETABLISSEMENT = "CHAMP_TOUT_ETABLISSEMENT";
        
        public const string CHAMP_TOUT_TYPE_CONTACT_DECLARE = "CHAMP_TOUT_TYPE_CONTACT_DECLARE";
        
        public const string CHAMP_TYPE_CONTACT = "CHAMP_TYPE_CONTACT";
        
        /// <summary>
        /// Although CotisationEtablissementTables also has a "Code" name, this key is a separate
        /// string in uppercase.
        /// </summary>
        public const string CODE = "CODE";
        
        public const string COTISATION_ETABLISSEMENT_ANNEE = "COTISATION_ETABLISSEMENT_ANNEE";
        
        public const string COTISATION_ETABLISSEMENT_LABEL = "COTISATION_ETABLISSEMENT_LABEL";
        
        public const string COTISATION_ETABLISSEMENT_MOIS = "COTISATION_ETABLISSEMENT_MOIS";
        
        public const string DEBUT_RATTACHEMENT = "DEBUT_RATTACHEMENT";
        
        public const string FIN_RATTACHEMENT = "FIN_RATTACHEMENT";
        
        public const string GROS_PICKLIST_CODE_LIBELLE = "GROS_PICKLIST_CODE_LIBELLE";
        
        public const string LABEL_CONTRAT_SOCIAL = "LABEL_CONTRAT_SOCIAL";
        
        public const string LABEL_PREF_PAYE_ETABLISSEMENT = "LABEL_PREF_PAYE_ETABLISSEMENT";
        
        public const string LABEL_REGIME = "LABEL_REGIME";
        
        public const string LABEL_REGIME_PICKLIST = "LABEL_REGIME_PICKLIST";
        
        public const string ORGANISME_LABEL = "ORGANISME_LABEL";
        
        public const string PARAMETRAGE_VERSEMENT_LABEL = "PARAMETRAGE_VERSEMENT_LABEL";
        
        public const string PERIODICITE = "PERIODICITE";
        
        /// <summary>
        /// A separate key from PERIODICITE, so the enum's text and the field label can differ.
        /// </summary>
        public const string PERIODICITE_ENUM = "PERIODICITE_ENUM";
        
        public const string PICKLIST_LIB_TYPE_CONTACT_DECLARE = "PICKLIST_LIB_TYPE_CONTACT_DECLARE";
        
        public const string SAISIE_TAUX_COTISATION_LABEL = "SAISIE_TAUX_COTISATION_LABEL";
    }
}
