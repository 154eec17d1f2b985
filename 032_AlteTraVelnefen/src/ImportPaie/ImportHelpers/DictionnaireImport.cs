namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Dictionnaire contenant les noms des colonnes, des stables et des valeurs fixes du module d'import.
    /// </summary>
    internal static class DictionnaireImport
    {
        #region colonnes
        /// <summary>
        /// Name of the column whose value picks the action for a record; its accepted values are
        /// the Action constants below.
        /// </summary>
        internal const string ColumnAction = "Action";
        #endregion colonnes

        #region ValeurColonneAction
        /// <summary>
        /// AJOUT constante de la colonne action.
        /// Dans un import l'action "Ajout" permet de force la creation (ou modification) en utilisant 
        /// la primary key de l'enregistrement. Toutes les propriétés importées du fichier seront alors positionnées
        /// (effet inverse de la fonction d'import paramétrer used Create) => migration / création / update
        /// </summary>
        internal const string ActionAjout = "Ajout";

        /// <summary>
        /// SUPPRESSION constante de la colonne action.
        /// Dans un import l'action "Suppression" permet de supprimer (si déletable) l'enregistrement en utilisant 
        /// la primary key de l'enregistrement donnée => delete
        /// </summary>
        internal const string ActionSuppression = "Suppression";

        /// <summary>
        /// MODIFICATION constante de la colonne action.
        /// Dans un import l'action "Modification" permet juste de modifier (pas de création) un enregistrement existent en utilisant 
        /// la primary key de l'enregistrement donnée => update
        /// </summary>
        internal const string ActionModification = "Modification";

        /// <summary>
        /// AJOUTMODIFICATION constante de la colonne action.
        /// Dans un import l'action "AjoutOuModification" effectue l'action création si le salarie a créer n'existe pas
        /// l'action modification si le salarie existe.
        /// </summary>
        internal const string ActionAjoutOuModification = "AjoutOuModification";

        /// <summary>
        /// SUITE constante de la colonne action.
        /// Action par defaut. 
        /// </summary>
        internal const string ActionSuite = "Suite";
        #endregion ValeurColonneAction

        #region VariablesGlobales
        /// <summary>
        /// Names of global variables that an import file can set for the whole import, such as the
        /// business date and the period bounds.
        /// </summary>
        internal const string DateMetier = "DateMetier";
        internal const string DateDebutPeriode = "DateDebutPeriode";
        internal const string DateFinPeriode = "DateFinPeriode";
        internal const string DateDebutPeriodeBulletin = "DateDebutPeriodeBulletin";
        internal const string DateFinPeriodeBulletin = "DateFinPeriodeBulletin";

        /// <summary>
        /// The constant name differs from its value: files carry "ParametrageVariableAction", so
        /// search for that text when tracing it.
        /// </summary>
        internal const string PurgeParametrage = "ParametrageVariableAction";
        internal const string DesactiveBTP = "DesactiveBTP";
        #endregion VariablesGlobales

        #region tables
        /// <summary>
        /// Table des caisses.
        /// </summary>
        internal const string TableCaisse = "Caisse";
        /// <summary>
        /// Several nested tables share the same text, such as "Adresse", "Variables" or
        /// "Historique"; the enclosing table tells them apart, so keep the constants separate even
        /// when their values match.
        /// </summary>
        internal const string TableCaisseAdresse = "Adresse";

        /// <summary>
        /// Plural and singular pairs name a collection element and each item inside it; one letter
        /// is the only difference, so a typo quietly picks the other level.
        /// </summary>
        internal const string TableCaisseParametragesVersement = "ParametrageVersements";
        internal const string TableCaisseParametrageVersement = "ParametrageVersement";

        /// <summary>
        /// Table des variables etablissement.
        /// </summary>
        internal const string TableEtablissement = "Etablissement";
        /// <summary>
        /// The constants below name sub-tables found under the Etablissement table.
        /// </summary>
        internal const string TableEtablissementComplementOETH = "ComplementOETH";
        internal const string TableEtablissementAdresse = "Adresse";
        internal const string TableEtablissementVariables = "Variables";
        internal const string TableEtablissementVariable = "Variable";
        internal const string TableEtablissementContrats = "Contrats";
        internal const string TableEtablissementContrat = "Contrat";
        internal const string TableEtablissementHistorique = "Historique";
        internal const string TableEtablissementValeurs = "Valeurs";
        /// <summary>
        /// Table des lieux de travail.
        /// </summary>
        internal const string TableLieuTravail = "LieuTravail";
        internal const string TableLieuTravailAdresse = "Adresse";

        /// <summary>
        /// Table des salaries
        /// </summary>
        internal const string TableSalarie = "Salarie";
        /// <summary>
        /// The constants below name sub-tables found under the Salarie table.
        /// </summary>
        internal const string TableSalarieAdresse = "Adresse";
        internal const string TableSalarieVariables = "Variables";
        internal const string TableSalarieVariable = "Variable";
        internal const string TableSalarieHistoriques = "Historiques";
        internal const string TableSalarieHistorique = "Historique";
        internal const string TableSalarieAbsences = "Absences";
        internal const string TableSalarieAbsence = "Absence";
        internal const string TableSalarieContrats = "Contrats";
        internal const string TableSalarieContrat = "Contrat";
        internal const string TableSalarieContratsTravail = "ContratsTravail";
        internal const string TableSalarieContratTravail = "ContratTravail";
        internal const string TableSalarieArretsTravail = "ArretsTravail";
        internal const string TableSalarieArretTravail = "ArretTravail";
        internal const string TableSalarieChomages = "Chomages";
        internal const string TableSalarieChomage = "Chomage";
        internal const string TableSalarieChangementSituation = "ChangementSituation";
        internal const string TableSalarieLieuTravail = "LieuTravail";

        /// <summary>
        /// Table des valeurs sur lieu de travail
        /// </summary>
        internal const string TableContratValeurs = "Valeurs";

        /// <summary>
        /// Table des valeurs pour historiser un contrat en entrée ou sortie, changement de conge, contrat, cadre
        /// </summary>
        internal const string TableContratHistorique = "Historique";

        /// <summary>
        /// Table des banques sur lieu de travail
        /// </summary>
        internal const string TableContratBanque = "Banque";

        /// <summary>
        /// Sub-table for the DSN tranches of a contract; its records are read by
        /// ContratExterneValeurTranchesDSNImportHelperBis.
        /// </summary>
        internal const string TableContratTrancheDSN = "TrancheDSN";
        internal const string TableContratTravailDSNHistorique = "Historique";
        internal const string TableContratTravailDSNPenibilites = "Penibilites";
        internal const string TableContratTravailDSNPenibilite = "Penibilite";

        /// <summary>
        /// Table des dossiers LieuTravail des contrats de travail
        /// </summary>
        internal const string TableContratTravailLieuTravail = "LieuTravail";

        /// <summary>
        /// Table des parametrages Versements
        /// </summary>
        internal const string TableContratParametragesVersement = "ParametrageVersements";
        internal const string TableContratParametrageVersement = "ParametrageVersement";

        /// <summary>
        /// Table des dadsu
        /// </summary>
        internal const string TableDADSU = "DADSU";
        internal const string TableAED = "AttestationEmployeur";

        /// <summary>
        /// Table des arrets travail DSN integration aoup
        /// </summary>
        internal const string TableDSNArretTravail = "DSNArretTravail";

        /// <summary>
        /// Table des CICE
        /// </summary>
        internal const string TableCICE = "CICE";

        /// <summary>
        /// Table for DSN start-up records of employee data; its records are read by
        /// DSNAmorcagelImportHelperBis.
        /// </summary>
        internal const string TableDSNAmorcageDonnees = "DSNAmorcageDonnees";

        /// <summary>
        /// Table des rubriques.
        /// </summary>
        internal const string TableRubrique = "Rubrique";
        internal const string TableRubriqueInfosUrssaf = "InfosUrssaf";
        internal const string TableVariable = "Variable";

        /// <summary>
        /// Table des bulletins.
        /// </summary>
        internal const string TableBulletin = "Bulletin";

        /// <summary>
        /// Table des rubriques des bulletins.
        /// </summary>
        internal const string TableBulletinRubriques = "Rubriques";
        internal const string TableBulletinRubrique = "Rubrique";
        internal const string TableBulletinRubriqueInfosUrssaf = "InfosUrssaf";

        /// <summary>
        /// Table des variables des bulletins.
        /// </summary>
        internal const string TableBulletinVariables = "Variables";
        internal const string TableBulletinVariable = "Variable";
        internal const string TableBulletinCumulsDADSU = "CumulsDADSU";
        internal const string TableBulletinCumulDADSU = "CumulDADSU";

        /// <summary>
        /// Table des parametrages de calcul.
        /// </summary>
        internal const string TableParametrageCalcul = "ParametrageVariable";
        /// <summary>
        /// Table des rubriques.
        /// </summary>
        internal const string TableParametrageCalculRubriques = "Rubriques";
        internal const string TableParametrageCalculRubrique = "Rubrique";
        /// <summary>
        /// Table des variables.
        /// </summary>
        internal const string TableParametrageCalculVariables = "Variables";
        internal const string TableParametrageCalculVariable = "Variable";

        /// <summary>
        /// Table des emetteur de dadsu.
        /// </summary>
        internal const string TableEmetteurDADSU = "EmetteurDADSU";
        internal const string TableEmetteurDeclarationAdresse = "Adresse";
        internal const string TableEmetteurDeclarationContact = "Contact";

        /// <summary>
        /// The three constants after this one name the fields of this table, so they only apply
        /// inside it.
        /// </summary>
        internal const string TableTripleNETEntrepriseDSN = "CoordonneesNETEntrepriseDSN";
        internal const string TableTripleNETEntrepriseDSNNom = "Nom";
        internal const string TableTripleNETEntrepriseDSNPrenom = "Prenom";
        internal const string TableTripleNETEntrepriseDSNSiret = "SIRET";

        #endregion tables
    }
}
