using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes de la DTS MSA
    /// </summary>
    public static class MSAConstantes
    {
        /// <summary>
        /// Nombre d'élément constituant les élements de calcul du PE41
        /// </summary>
        public const int NbElementsCalculPE41 = 7;
        /// <summary>
        /// Nombre d'élément constituant les remunérations du PE42
        /// </summary>
        public const int NbElementsCalculPE31 = 5;
        /// <summary>
        /// Encodage de la DTS
        /// </summary>
        public const string EncodingName = "ISO-8859-1";

        #region Variables préfixes

        /// <summary>
        /// Préfixes pour identifier les calculs spécifiques à la DTS MSA
        /// </summary>
        public const string PrefixeCalculsMSA = "MSA_";
        /// <summary>
        /// Préfixe utilisateur pour les variables d'assiette
        /// </summary>
        public const string IdentifiantUserAssietteCalculsMSA = "_ET_";
        /// <summary>
        /// Préfixe utilisateur pour les variables de rémunération
        /// </summary>
        public const string IdentifiantUserRemunerationCalculsMSA = "_SA_";
        #endregion

        #region Constantes diverses

        /// <summary>
        /// Valeur de l'unité de gestion de la MSA pour tous les CGA
        /// </summary>
        public const string UniteGestionMSADefaut = "99";

        /// <summary>
        /// Saut de ligne Windows pour fin de chaque ligne
        /// </summary>
        public const string FinDeLigne = "\r\n";

        /// <summary>
        /// Tag de type d'article - Enregistrement Entete
        /// </summary>
        public const string TagNbEnregistrementsTotal = "NBREC";

        /// <summary>
        /// Equivalent au contenu d'un champ non renseigné
        /// </summary>
        public const string TexteChampsVideARenseigner = "A renseigner.";
        /// <summary>
        /// Titre du paramètre d'édition : édition complète
        /// </summary>
        public const string TitreEditionGlobale = "Edition globale de la DTS";

        /// <summary>
        /// Titre du paramètre d'édition : contrôles des montants
        /// </summary>
        public const string TitreEditionControleMontant = "Edition du contrôle des montants";

        /// <summary>
        /// Identifiant du flag diponibible pour les liens avec des entités statiques
        /// </summary>
        public const string FlagLUCEA = "LUCEA";
        #endregion

        #region Constantes article DTS

        /// <summary>
        /// Code article MSA - Identifiant d'entreprise
        /// </summary>
        public const string DTSMSA_CodeArticle_Entreprise = "PE11";
        /// <summary>
        /// Code article MSA - Identifiant d'établissement
        /// </summary>
        public const string DTSMSA_CodeArticle_Etablissement = "PE41";
        /// <summary>
        /// Code article MSA - Dates d'activité
        /// </summary>
        public const string DTSMSA_CodeArticle_DateActivite = "PE21";
        /// <summary>
        /// Code article MSA - Suspension de contrat de travail
        /// </summary>
        public const string DTSMSA_CodeArticle_SuspensionContrat = "PE22";
        /// <summary>
        /// Code article MSA - Elements du contrat
        /// </summary>
        public const string DTSMSA_CodeArticle_EltsContrat = "PE23";
        /// <summary>
        /// Code article MSA - Eléments complémentaires du contrat de travail
        /// </summary>
        public const string DTSMSA_CodeArticle_EltsComplementairesContrat = "PE24";
        /// <summary>
        /// Code article MSA - Remunération
        /// </summary>
        public const string DTSMSA_CodeArticle_Remuneration = "PE31";
        /// <summary>
        /// Code article MSA - RemunerationHS
        /// </summary>
        public const string DTSMSA_CodeArticle_RemunerationHS = "PE32";
        /// <summary>
        /// Code article MSA - RisquesFacteursPenibilite
        /// </summary>
        public const string DTSMSA_CodeArticle_RisquesFacteursPenibilite = "PE33";
        /// <summary>
        /// Libellé du type de flux - Réél
        /// </summary>
        public const string DTSMSA_FluxEnvoi_Reel = "R";
        /// <summary>
        /// Libellé du type de flux - Test
        /// </summary>
        public const string DTSMSA_FluxEnvoi_Test = "T";
        /// <summary>
        /// Valeur - Oui
        /// </summary>
        public const string DTSMSA_Oui = "O";
        /// <summary>
        /// Valeur - Non
        /// </summary>
        public const string DTSMSA_Non = "N";
        /// <summary>
        /// Valeur oui de trancodification
        /// </summary>
        public const string DTSMSA_FluxEnvoi_Oui = "O";
        /// <summary>
        /// Valeur non de transcodification
        /// </summary>
        public const string DTSMSA_FluxEnvoi_Non = "N";
        /// <summary>
        /// Valeur de champ CDD
        /// </summary>
        public const string DTSMSA_ValeurChamp_CDD = "D";
        /// <summary>
        /// Valeur de champ CDI
        /// </summary>
        public const string DTSMSA_ValeurChamp_CDI = "I";
        #endregion

        #region Constantes longeurs de champ DTS

        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_IdEntreprise = 13;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_IdEtablissement = 14;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeActiviteProfessionnelle = 4;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeSuspensionContrat = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeRisquesFacteursPenibilite = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_UniteGestionMSA = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_FluxEnvoi_TestReel = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_IdSalarie = 13;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NomSalarie = 25;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PrenomSalarie = 20;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_Date = 8;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_RaisonSociale = 20;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeDevise = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TypeFichier = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NbEnregistrements = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_LieuTravailDept = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_LieuTravailCommune = 3;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PourcTempsPartiel = 4;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeTempsPartielOptionTempsPlein = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeCddCdi = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NbHeureConvention = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NiveauCoefHierarchique = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PeriodiciteDureeTravail = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_DureeContratTravail = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_SalarieSaisonnier = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_SalarieHoraireEquivalence = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PersonnelTechnique = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopCadre = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodePolyEmployeur = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PersonnelTechniqueCUMA = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_DomicilieFiscalHorsFrance = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeClasseElevesEtabTechAgrPrive = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NumUGRattachement = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeQualite = 3;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeAGRICARetraiteAGIRC = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_BeneficieLoiAubry1 = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_BeneficieLoiAubry2 = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_EmploiOccupe = 25;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_RetraiteActivite = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_ConventionCollectiveTravail = 25;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeSectionPrudhomale = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeCollegePrudhomale = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PourcentageExonerationTO = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopNeutralisationPlafond = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_PourcExonerationTO = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NbJoursTravaillesPeriode = 3;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NbHeuresPeriode = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TypeElementCalcul = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_ValeurElementCalcul = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_ValeurElementCalculAssiette = 10;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_ValeurElementRemunerations = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopFillonBonifiee = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopSuspensionExoZrrZru = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantSmicRdfToreductionPeriode = 8;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TypeRemuneration = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TauxMajorationHSHC = 3;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_NbHeuresSup = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantHeuresSup = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantTotalSalaire = 10;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantAssiette = 10;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantRemuneration = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_EffectifCICE = 10;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_MontantSMIC = 6;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopFillonBonifie = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TopSuspensionExoneration = 1;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeOrganismeMSA = 2;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_TrimestreDeclaration = 5;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_CodeMotifRuptureContratTravail = 3;
        /// <summary>
        /// Longueur  maximum selon nomenclature
        /// </summary>
        public const int LgChamps_FacteurRisquePenibilite = 2;

        #endregion


        #region Libellés dans l'article entreprise : en-tête de section contrôle

        /// <summary>
        /// Libellé d'évènements sur le salarié : changement date d'activité
        /// </summary>
        public const string LibelleChgtSitu_DatesActivite = "Changement de date d'activité";

        /// <summary>
        /// Libellé d'évènements sur le salarié : suspension de contrat
        /// </summary>
        public const string LibelleChgtSitu_SuspensionContrat = "Suspension de contrat";

        /// <summary>
        /// Libellé d'évènements sur le salarié : élements contrat
        /// </summary>
        public const string LibelleChgtSitu_ElementsContrat = "Eléments de contrat";

        /// <summary>
        /// Libellé d'évènements sur le salarié : élements complémentaires contrat
        /// </summary>
        public const string LibelleChgtSitu_ElementsComplementaires = "Eléments complémentaires de contrat";
        /// <summary>
        /// Libellé facteurs de risques de pénibilité
        /// </summary>
        public const string Libelle_FacteursRisquesPenibilite = "Facteurs de risques liés à la pénibilité";
       /// <summary>
       /// Revision 7.0.97.24 Modif EditionControl PE31/PE32
       /// </summary>
        public const string Remuneration = "Rémunération";
        /// <summary>
        /// Revision 7.0.97.24 Modif EditionControl PE31/PE32
        /// </summary>
        public const string RemunerationHS = "Rémunération (Heures suppl.)";
        /// <summary>
        /// Revision 7.0.97.24 Modif EditionControl PE33
        /// </summary>
        public const string RisquesFacteursPenibilite = "Facteurs risques";
        /// <summary>
        /// Revision 7.0.97.24 - LibelleControl
        /// </summary>
        public const string RubriqueDonnee_Regime = "ROB_MALADIE";

        /// <summary>
        /// Revision 7.0.97.27 - MSA - Controle montants
        /// </summary>
        public const string TypeRemunerationHeuresSuppComp = "30";
        /// <summary>
        /// Revision 7.0.97.27 - MSA - Controle montants
        /// </summary>
        public const string TypeRemunerationAideHandicapes = "08";
        /// <summary>
        /// Revision 7.0.97.27 - MSA - Controle montants
        /// </summary>
        public const string TypeRemunerationAideHandicapesLibelle = "Aide handicapés";
        /// <summary>
        /// Revision 7.0.97.60 - MSA - Controle montants
        /// </summary>
        public const string TypeElementAssietteCICE = "57";
        /// <summary>
        /// Revision 7.0.97.60 - MSA - Controle montants
        /// </summary>
        public const string TypeElementAssietteCICELibelle = "Assiette CICE";
        #endregion

        #region Constantes pour l'entête de section des articles

        /// <summary>
        /// Titre de signalement dans la DTS : changement de dates d'activité
        /// </summary>
        public const string TitreEditionGlobale_DatesActivites = "Dates d'activité (Embauche et départ) - PE21";
        /// <summary>
        /// Titre de signalement dans la DTS : suspension de contrat
        /// </summary>
        public const string TitreEditionGlobale_SuspensionContrat = "Suspension du contrat de travail - PE22";
        /// <summary>
        /// Titre de signalement dans la DTS : élements du contrat
        /// </summary>
        public const string TitreEditionGlobale_ElementsContrat = "Eléments du contrat de travail - PE23";
        /// <summary>
        /// Titre de signalement dans la DTS : élements complémentaires du contrat du travail
        /// </summary>
        public const string TitreEditionGlobale_ElementsComplementaireContrat = "Eléments complémentaires - PE24";
        /// <summary>
        /// Titre de signalement dans la DTS : rémunération du salarié
        /// </summary>
        public const string TitreEditionGlobale_Salaires = "Salaires par période de paie - PE31";
        /// <summary>
        /// Titre de signalement dans la DTS : rémunération du salarié en heures supplémentaires
        /// </summary>
        public const string TitreEditionGlobale_SalairesHS = "Heures supplémentaires / complémentaires de la période - PE32";
        /// <summary>
        /// Titre de signalement dans la DTS : pénibilité du salarié
        /// </summary>
        public const string TitreEditionGlobale_Penibilite = "Facteurs de risques liés à la pénibilité - PE33";
        /// <summary>
        /// Indice de l'établissement dans le tableau d'entreprise pour le cas des editions
        /// </summary>
        public const int EditionGlobale_IndiceEtablissement = 99;
        #endregion


        #region Constantes article Changement de date d'activité PE21

        /// <summary>
        /// Propriété de la rubrique salarié des DADSU : date de début du contrat PE21
        /// </summary>
        public const string ProprietePE21_SalarieDADSURubrique_DateDebutContrat = "DATE_DEBUT_CONTRAT";

        /// <summary>
        /// Propriété de l'historique du poste salarié : date de fin du contrat PE21
        /// </summary>
        public static string ProprietePE21_SalariePosteHistorique_DateFinContrat
        {
            // This is a property rather than a const so the PE21 end-of-contract field name is
            // always read from CstSalariePoste.DateFinContrat. The DTS lookup and the job-history
            // definitions therefore use the same name, and renaming it there also renames it here.
            // Unlike the const strings in this class, it cannot be used in a switch case label, an
            // attribute argument or another const. It is read on every access, so there is no
            // cached copy that could drift from CstSalariePoste.
            get { return CstSalariePoste.DateFinContrat; }
        }
        #endregion

        #region Constantes article Suspension de contrat PE22

        /// <summary>
        /// Code de type de suspension pour le PE22: absence maladie
        /// </summary>
        public const string CodePE22_DADSU_CodeAbsenceMaladie = "100";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_RepriseActivite = "097";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_003 = "003";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_005 = "005";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_041 = "041";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_057 = "057";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_061 = "061";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_069 = "069";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_089 = "089";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_095 = "095";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_097 = "097";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_111 = "111";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_113 = "113";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_119 = "119";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_121 = "121";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_131 = "131";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_139 = "139";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_143 = "143";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_205 = "205";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_209 = "209";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_451 = "451";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise activité
        /// </summary>
        public const string CodePE22_DADSU_Reprise_901 = "901";
        /// <summary>
        /// Code de type de suspension pour le PE22: service national
        /// </summary>
        public const string CodePE22_MSA_ServiceNational = "01";
        /// <summary>
        /// Code de type de suspension pour le PE22: congé parental
        /// </summary>
        public const string CodePE22_MSA_CongeParental = "02";
        /// <summary>
        /// Code de type de suspension pour le PE22: congé sabbatique
        /// </summary>
        public const string CodePE22_MSA_CongeSabbatique = "03";
        /// <summary>
        /// Code de type de suspension pour le PE22: congé de formation
        /// </summary>
        public const string CodePE22_MSA_CongeFormation = "04";
        /// <summary>
        /// Code de type de suspension pour le PE22: congé convenance personnelle
        /// </summary>
        public const string CodePE22_MSA_ConvenancePersonnelle = "05";
        /// <summary>
        /// Code de type de suspension pour le PE22: maladie avec ou sans maintien salaire
        /// </summary>
        public const string CodePE22_MSA_MaladieAvecOuSansMaintienSalaire = "06";
        /// <summary>
        /// Code de type de suspension pour le PE22: invalidité avant rupture contrat travail
        /// </summary>
        public const string CodePE22_MSA_InvaliditeAvantRuptureContratTravail = "07";
        /// <summary>
        /// Code de type de suspension pour le PE22: congé reclassement
        /// </summary>
        public const string CodePE22_MSA_CongeReclassement = "08";
        /// <summary>
        /// Code de type de suspension pour le PE22: cessation anticipée activité (CATS)
        /// </summary>
        public const string CodePE22_MSA_CessationAnticipeeActiviteCATS = "09";
        /// <summary>
        /// Code de type de suspension pour le PE22: période essai emploi moins de 6 mois CIRMA
        /// </summary>
        public const string CodePE22_MSA_PeriodeEssaiEmploiMoinsDe6MoisCIRMA = "10";
        /// <summary>
        /// Code de type de suspension pour le PE22: reprise d'activité
        /// </summary>
        public const string CodePE22_MSA_RepriseActivite = "99";
        #endregion


        #region Constantes article Elements du contrat PE23

        /// <summary>
        /// Propriété de la rubrique salarié des DADSU : Taux de temps partiel
        /// </summary>
        public const string ProprietePE23_SalarieDADSURubrique_TxTempsPartiel = "TX_TEMPS_PARTIEL";
        /// <summary>
        /// Code variable paramétrage établissement heure/jour/semaine
        /// </summary>
        public const string ProprietePE23_SalarieDADSURubrique_VariableEtabHoraire= "ETAB_HORAIRE_CONTRACTUEL";
        /// <summary>
        /// Propriété de la rubrique salarié des DADSU : Nombre d'heures en équivalence
        /// </summary>
        public const string ProprietePE23_SalarieDADSURubrique_NbHeuresConvention = "SAL_HORAIRE_CONTRACTUEL";
        /// <summary>
        /// Code DADS Modalité de travail
        /// </summary>
        public const string ProprietePE23_SalarieDADSURubrique_VariableSalarie_ModaliteTravail = "MODALITE_TRAVAIL";
        /// <summary>
        /// Code DADS Horaire contractuel
        /// </summary>
        public const string ProprietePE23_SalarieDADSURubrique_VariableSalarie_HoraireContractuel = "SAL_HORAIRE_CONTRACTUEL";

        /// <summary>
        /// Propriété de l'historique du poste salarié : identifiant de l'établissement
        /// </summary>
        public static string ProprietePE23_SalariePosteHistorique_IdEtablissement
        {
            // This returns CstSalariePoste.IdEtablissement rather than a literal, so the
            // establishment identifier used for PE23 always matches the job-history definition.
            // Because it is a property, callers cannot use it in a switch case label or a const
            // initialiser. Any comparison with it must happen at run time.
            get { return CstSalariePoste.IdEtablissement; }
        }

        /// <summary>
        /// Propriété de l'historique du poste salarié : identifiant du contrat
        /// </summary>
        public static string ProprietePE23_SalariePosteHistorique_IdContrat
        {
            // This is read from CstSalariePoste.IdContrat on every access, so the PE23 contract
            // identifier always follows the job-history definition rather than a copy held in this
            // class. As with the other properties here, it is not a compile-time constant and
            // cannot appear in case labels or attribute arguments.
            get { return CstSalariePoste.IdContrat; }
        }

        /// <summary>
        /// Nom de la table d'historique de poste : Coefficient
        /// </summary>

        public const string ProprietePE23_NomHistorique_Coefficient = "COEFFICIENT";
        /// <summary>
        /// Nom de la table d'historique de poste : Niveau hiérarchique
        /// </summary>
        public const string ProprietePE23_NomHistorique_NiveauHierarchique = "NIVEAU";

        /// <summary>
        /// Code de la propriété de l'historique du poste : Code temps partiel/option temps plein
        /// </summary>
        public const string ProprietePE23_CodeTempsPartielOptionTempsPlein = "MSATPSPART";
        /// <summary>
        /// Code de la propriété de l'historique du poste : Perdiodicité de durée du travail
        /// </summary>
        public const string ProprietePE23_PeriodiciteDureeTravail = "MSADUREETV";
        /// <summary>
        /// Code de la propriété de l'historique du poste : Durée du contrat de travail
        /// </summary>
        public const string ProprietePE23_DureeContratTravail = "MSADUREECT";
        /// <summary>
        /// Code de la propriété de l'historique du poste : Salarie en horaires d'équivalence
        /// </summary>
        public const string ProprietePE23_SalarieHorairesEquivalence = "MSAEQUIVAL";
        /// <summary>
        /// Code de la propriété du poste : Numéro centre
        /// </summary>
        public const string ProprietePEXX_NumeroEtablissementMSA = "NUM_MSA";
        /// <summary>
        /// Code motif DADSU : Retraite en activité
        /// </summary>
        public const string Motif_RetraiteEnActivite = "089";

        #endregion

        #region Constantes article Elements complémentaires du contrat PE24
        /// <summary>
        /// Article PE24 - Nom de la table d'historique de poste : Emploi
        /// </summary>
        public static string ProprietePE24_NomHistorique_Emploi
        {
            // Unlike the PE24 table names around it, which are const literals, the employment
            // table name comes from CstSalariePoste.Emploi. It therefore always matches the
            // job-history definition, and a change there applies to PE24 without editing this
            // class. Because it is a property, it cannot be used where C# requires a constant
            // expression.
            get { return CstSalariePoste.Emploi; }
        }
        /// <summary>
        /// Article PE24 - Nom de la table d'historique de poste : Modalité d'activité
        /// </summary>
        public const string ProprietePE24_NomHistorique_ModaliteActivite = "MODALITE_ACTIVITE";
        /// <summary>
        /// Article PE24 - Nom de la table d'historique de poste : Catégoriel AA
        /// </summary>
        public const string ProprietePE24_NomHistorique_CategorielAA = "CATEGORIEL_AA";

        /// <summary>
        /// Article PE24 - Nom de la table d'historique de poste : CodeConventionCollectiveTravail
        /// </summary>
        public const string ProprietePE24_NomHistorique_CodeConventionCollective = "CodeConventionCollective";
        /// <summary>
        /// Article PE24 - salarié à service multiples
        /// </summary>
        public const string ProprietePE24_PersonnelTechnique = "MSAPERTECH";
        /// <summary>
        /// Article PE24 - Cadre
        /// </summary>
        public const string ProprietePE24_TopCadre = "MSAAPECITA";
        /// <summary>
        /// Article PE24 - polyEmployeur
        /// </summary>
        public const string ProprietePE24_PolyEmployeur = "MSAPOLYEMP";
        /// <summary>
        /// Article PE24 - Domicilié hors France n'exercant pas une activité en France
        /// </summary>
        public const string ProprietePE24_DomicilieHorsFrance = "MSAFISCAL";
        /// <summary>
        /// Article PE24 - OACASA ou Etablissement technique agricole
        /// </summary>
        public const string ProprietePE24_CodeClasseEleveEtabTechnique = "MSADIPLOME";
        /// <summary>
        /// Article PE24 - Collège prudhomale
        /// </summary>
        public const string ProprietePE24_CollegePrudhomale = "COLLEGE_PRUDHOMALE";
        /// <summary>
        /// Article PE24 - Section prudhomale
        /// </summary>
        public const string ProprietePE24_SectionPrudhomale = "SECTION_PRUDHOMALE";
        # endregion

        #region Constantes article Risques/facteurs PE33

        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite1 = "CODE_PENIBILITE_1";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite2 = "CODE_PENIBILITE_2";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite3 = "CODE_PENIBILITE_3";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite4 = "CODE_PENIBILITE_4";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite5 = "CODE_PENIBILITE_5";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite6 = "CODE_PENIBILITE_6";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite7 = "CODE_PENIBILITE_7";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite8 = "CODE_PENIBILITE_8";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite9 = "CODE_PENIBILITE_9";
        /// <summary>
        /// Article PE33 - Code de facteur de risque de pénibilité
        /// </summary>
        public const string ProprietePE33_CodePenibilite10 = "CODE_PENIBILITE_10";
        #endregion

        #region Constantes article Sommes isolées PE41

        /// <summary>
        /// PE41 - Article Sommes isolées - 01 Rémunération brute 
        /// </summary>
        public const string Entreprise_RemunerationBrute = "MSA_01_REMUNERATION_BRUTE";

        /// <summary>
        /// PE41 - Article Sommes isolées - 02 Indemnité préavis versé, non prise en CP 
        /// </summary>
        public const string Entreprise_PreavisVerse = "MSA_02_IDEM_PREAVIS_VERSE";
        /// <summary>
        /// PE41 - Article Sommes isolées - 09 Indemnité compensatrice de congés payés
        /// </summary>
        public const string Entreprise_IndemniteCompCP = "MSA_09_INDEM_COMP_CP";
        /// <summary>
        /// PE41 - Article Sommes isolées - 12 Déduction frais professionnels
        /// </summary>
        public const string Entreprise_DeductionFraisPro = "MSA_12_DEDUC_FRAIS_PRO";
        /// <summary>
        /// PE41 - Article Sommes isolées - 14 Sommes isolées eligibles à l'allégement de charges
        /// </summary>
        public const string Entreprise_SommesIsolees = "MSA_14_SOMMES_ISOLEES";

        /// <summary>
        /// Préfixes de rubriques destinées au calcul d'assiettes
        /// </summary>
        public const string Entreprise_PrefixesAssiette = "53,54,56,57,58,59,61,62,63,65,66,67,68,69,70,72,73,74,75,77,79,97,98";
       
        /// <summary>
        /// Préfixes de rubriques destinées aux calcul de rémunérations du salarié
        /// </summary>
        public const string Salarie_PrefixesRemunerations = "01,02,08,09,12,13,14,19,20,30,80,81,82,83,91,92,93,94,95,96";
        /// <summary>
        /// Préfixes de rubriques destinées aux calcul de rémunérations du salarié de base (sans la base mensuelle)
        /// </summary>
        public const string Salarie_PrefixesRemSalaire = "01,02,09,12,14";

        #endregion

        #region Constantes article Remmunerations PE42

        /// <summary>
        /// PE42 - Article Rémuneration - 01 Rémunération brute 
        /// </summary>
        public const string MSA_01_RemunerationBrute = "MSA_01_REMUNERATION_BRUTE";

        /// <summary>
        /// Variable pour le calcul du Rem sal brut T&amp;H du salarié lorsqu'il est à temps partiel
        /// </summary>
        public const string MSA_81_SalaireTheoriqueTpsPlein = "MSA_81_SAL_THEO_TPS_PLEIN";

        /// <summary>
        /// PE32 - 80 Prorata du plafond
        /// </summary>
        public const string MSA_80_ProrataPlafond = "MSA_80_PRORATA_PLAFOND";

        /// <summary>
        /// PE32, PMSS calculé pour les HS
        /// </summary>
        public const string MSA_PMS = "MSA_PMSS";

        /// <summary>
        /// PE42, Nb d'heures sur la période soit calendaire, soit exigible
        /// </summary>
        public const string MSA_NombreHeuresPeriode = "MSA_NB_H_PERIODE";

        /// <summary>
        /// PE42, Rem sal brut en exonération ZFU OU ZRR pour le tx AT et l'AGIRC/ARCO associés
        /// </summary>
        public const string MSA_EXO_ZFU = "MSA_EXO_ZRR_ZRU";

        /// <summary>
        /// PE42, Rem sal brut en exonération ZRR pour le tx AT et l'AGIRC/ARCO associés
        /// </summary>
        public const string MSA_EXO_ZRR = "MSA_EXO_ZRR";

        /// <summary>
        /// Revision 7.0.97.37 - MSA - Controle montants
        /// </summary>
        public const string MSA_SMIC_FILLON = "MSA_SMIC_FILLON";

        /// <summary>
        /// Revision 7.0.97.37 - MSA - Controle montants
        /// </summary>
        public const string MSA_SMIC_TO = "MSA_SMIC_TO";

        /// <summary>
        /// PE42, Remunération theorique CICE
        /// </summary>
        public const string MSA_13_REM_THEORIQUE = "MSA_13_REM_THEORIQUE";

        /// <summary>
        /// Revision 7.0.97.34 - MSA - Controle montants
        /// </summary>
        public const string MSA_01_REMUNERATION_BRUTE = "MSA_01_REMUNERATION_BRUTE";

        /// <summary>
        /// Revison 7.0.97.87 - 13 Salaire théorique à temps partiel
        /// </summary>
        public const string MSA_82_SALAIRE_THEORIQUE_TEMPS_PARTIEL = "MSA_82_SAL_THEO_TPS_PART";
        /// <summary>
        /// Revison 7.0.97.87 - Nombre de jours travaillés sur la période
        /// </summary>
        public const string MSA_NB_JRTRAV_PERIODE = "MSA_NB_JRTRAV_PERIODE";

        /// <summary>
        /// Revision 7.0.97.24 - MSA - Controle montants - Article PE32
        /// </summary>
        public const string MSA_TauxHeuresSupplementaires30 = "MSA_30_TX_HSUP_COMP";
        /// <summary>
        /// Revision 7.0.97.24 - MSA - Controle montants - Article PE32
        /// </summary>
        public const string MSA_MontantHeuresSupplementaires30 = "MSA_30_MT_HSUP_COMP";
        /// <summary>
        /// Revision 7.0.97.24 - MSA - Controle montants - Article PE32
        /// </summary>
        public const string MSA_NombreHeuresSupplementaires30 = "MSA_30_NB_HSUP_COMP";
        #endregion

        #region Constantes table de transcodage DTS

        /// <summary>
        /// Table de transcodage : codes organismes MSA
        /// </summary>
        public const string DTSMSA_Table_PE11_OrganismeMSA = "PE11_OrganismeMSA";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE21_CodeMotifRuptureContrat = "PE21_MotifRuptureContratTravail";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE22_CodeSuspension = "PE22_CodeSuspension";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE23_CodeTpsPartielOptTpsPlein = "PE23_CodeTpsPartielOptTpsPlein";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE23_CodeCDDCDI= "PE23_CodeCDDCDI";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE23_PeriodiciteDureeTravail = "PE23_PeriodiciteDureeTravail";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE24_CodePolyEmployeur = "PE24_CodePolyEmployeur";
        /// <summary>
        /// Table de transcodage : code
        /// </summary>
        public const string DTSMSA_Table_PE24_CodeClasseEETAP = "PE24_CodeClasseEETAP";
        /// <summary>
        /// Transcodification des codes
        /// </summary>
        public const string DTSMSA_Table_PE24_CodeAGRICARetraiteAGIRC = "PE24_CodeAGRICARetraiteAGIRC";
        /// <summary>
        /// Transcodification des codes
        /// </summary>
        public const string DTSMSA_Table_PE24_CodeSectionPrudhomale = "PE24_CodeSectionPrudhomale";
        /// <summary>
        /// Transcodification des codes
        /// </summary>
        public const string DTSMSA_Table_PE24_CodeCollegePrudhomal = "PE24_CodeCollegePrudhomal";
        /// <summary>
        /// Transcodification des codes
        /// </summary>
        public const string DTSMSA_Table_PE24_CodeQualite = "PE24_CodeQualite";
        /// <summary>
        /// Transcodification des codes
        /// </summary>
        public const string DTSMSA_Table_PE33_FacteurRisquePenibilite = "PE33_FacteurRisquePenibilite";


        #endregion
    }
}
