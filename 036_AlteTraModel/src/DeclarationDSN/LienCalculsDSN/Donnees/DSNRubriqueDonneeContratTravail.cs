/*
 * Computes the value of one DSN employment-contract field from payroll data for a declared
 * employee. The constructor turns the field number into a payroll datum name through DsnPaie's
 * correspondence table. It then turns that name into a fixed DADSU data name through the shared
 * AssociationsRubriqueVariable dictionary. GetFromPaie compares the payroll datum name with the
 * Champ constants and runs the matching private getter; a name with no dedicated getter is read
 * through the fixed data name for the employee at FinPeriode. Many getters have internal static
 * AtDate counterparts that take a DSNPaie and a reference date, and the instance getters call them
 * with FinPeriode and this field so that period sums and OrigineValeur can take part.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// A DSN field whose value comes from contract, post, end-of-contract, absence, unemployment or
	/// hardship data. It adds a name-based dispatch on top of DSNRubriqueDonneePaie and hands
	/// control back to the base class only when the field number has no payroll datum name.
	/// </summary>
	[Serializable]
    public class DSNRubriqueDonneeContratTravail : DSNRubriqueDonneePaie
    {
        /// <summary>
        /// Payroll datum name for this field, looked up by Numero in
        /// DsnPaie.CorrespondancesContratTravailDSNPaie. It selects the getter in GetFromPaie, and
        /// when it stays null GetFromPaie hands the whole computation to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// Fixed DADSU data name derived from _nomDonneePaie through AssociationsRubriqueVariable,
        /// with any "%%" marker removed. The fallback read at the end of GetFromPaie and a few
        /// end-of-contract getters use it. It stays null when either lookup misses.
        /// </summary>
        private readonly string _nomDonneeDADSUFixe;

        public DSNRubriqueDonneeContratTravail(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached,
            UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue sets the out field to null when the field number has no correspondence,
            // so the later steps must test for null before using it.
            DsnPaie.CorrespondancesContratTravailDSNPaie.TryGetValue(Numero, out _nomDonneePaie);

            // Only a resolved payroll name is looked up, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
            // The three notice entries of the dictionary end with "%%"; for example
            // "TYPE_PREAVIS%%" becomes "TYPE_PREAVIS". The notice getters do not use this field:
            // they rebuild the name in _valeurPreavis, with the employee's notice number appended.
            if (_nomDonneeDADSUFixe != null && _nomDonneeDADSUFixe.EndsWith("%%"))
            {
                _nomDonneeDADSUFixe = _nomDonneeDADSUFixe.Replace("%%", "");
            }
        }

        /// <summary>
        /// This static field is shared by every instance and thread. The salary-reference
        /// calculation keeps its period sum in a local variable, so calculations do not share it.
        /// </summary>
        private static string salaireReferenceValeurSommeString = null;

        /// <summary>
        /// Shared map from a payroll datum name (a Champ constant) to the fixed DADSU data name it
        /// is read from. It is built once, on the first read, and every later read returns the same
        /// dictionary instance, which callers then use outside the lock.
        /// </summary>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // The lock makes the null test and the build a single step, so two threads reading
                // for the first time cannot both build the map, and neither sees it while the
                // other is still adding entries.
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        // The field is assigned before the entries are added, so no Add may throw.
                        // A repeated key raises ArgumentException, and the partly filled
                        // dictionary would then stay in place for every later call.
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        // Several values are literal names rather than DadsuFixe constants, such
                        // as "DEBUT_CONTRAT_TRAVAIL" here; that literal text becomes
                        // _nomDonneeDADSUFixe for the datum.
                        _associationsRubriqueVariable.Add(Champ_DateDebutContratTravail, "DEBUT_CONTRAT_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_StatutCategorielAA, DadsuFixe_CATEGORIEL_AA);
                        _associationsRubriqueVariable.Add(Champ_CategorieSocioPro, DadsuFixe_CATEGORIE_SOCIOPRO);
                        _associationsRubriqueVariable.Add(Champ_ComplementPCS_ESE, DadsuFixe_COMPLEMENT_SOCIOPRO);
                        _associationsRubriqueVariable.Add(Champ_IntituleContrat, DadsuFixe_INTITULE_CONTRAT);
                        // Suffixed keys are built by concatenation. Champ_IntituleContrat + "_DSN"
                        // is "ContratTravail_IntituleContrat_DSN", which maps to
                        // "INTITULE_CONTRAT_DSN". Such keys only resolve when the correspondence
                        // table yields the suffixed payroll name.
                        _associationsRubriqueVariable.Add(Champ_IntituleContrat + "_DSN", DadsuFixe_INTITULE_CONTRAT_DSN);
                        _associationsRubriqueVariable.Add(Champ_IntituleContrat + "_DSNP3", DadsuFixe_INTITULE_CONTRAT_DSNP3);
                        _associationsRubriqueVariable.Add(Champ_CodeContrat, DadsuFixe_NATURE_CONTRAT);
                        _associationsRubriqueVariable.Add(Champ_CodeContrat + "_DSN", DadsuFixe_NATURE_CONTRAT_DSN);
                        _associationsRubriqueVariable.Add(Champ_CodeContrat + "_DSNP3", DadsuFixe_NATURE_CONTRAT_DSNP3);
                        _associationsRubriqueVariable.Add(Champ_ReferenceContrat, DadsuFixe_REFERENCE_CONTRAT);
                        // ChampUniteQuotiteTravail has no underscore after Champ but follows the
                        // same key pattern; its getter recodes the unit value according to the DSN
                        // version.
                        _associationsRubriqueVariable.Add(ChampUniteQuotiteTravail, DadsuFixe_UNITE_TRAVAIL_CONTRACTUEL);
                        _associationsRubriqueVariable.Add(Champ_QuotiteTravailSalarie, DadsuFixe_SAL_HORAIRE_CONTRACTUEL);
                        _associationsRubriqueVariable.Add(Champ_ModaliteTravail, DadsuFixe_MODALITE_TRAVAIL);
                        _associationsRubriqueVariable.Add(Champ_SalaireReference, DadsuFixe_SAL_REF_CONTRACTUEL);
                        _associationsRubriqueVariable.Add(Champ_RegimeLocal, DadsuFixe_ROB_EXTENSION);
                        _associationsRubriqueVariable.Add(Champ_Regime, DadsuFixe_ROB_MALADIE);
                        // The entries from here to the notice ones hold end-of-contract data.
                        // Those with no branch in GetFromPaie, such as the notification date, are
                        // read through the fallback under the literal name given here.
                        _associationsRubriqueVariable.Add(Champ_FinContratDateNotification, "DATE_NOTIFICATION_RUPTURE");
                        _associationsRubriqueVariable.Add(Champ_CodeStatutEmploi_SecteurPublic, DadsuFixe_STATUT_PUBLIC_DSN);
                        _associationsRubriqueVariable.Add(Champ_FinContratDateSignature, "SIGNATURE_CONVENTION_RUPTURE");
                        _associationsRubriqueVariable.Add(Champ_FinContratDateProcedure, "DATE_LICENCIEMENT");
                        _associationsRubriqueVariable.Add(Champ_FinContratTransaction, "RUPTURE_TRANSACTION_EN_COURS");
                        _associationsRubriqueVariable.Add(Champ_FinContratPortabilitePrevoyance, "RUPTURE_PORTABILITE");
                        _associationsRubriqueVariable.Add(Champ_FinContratStatutParticulier, "STATUT_PARTICULIER_SALARIE");
                        // The three notice entries that start here carry the "%%" marker that the
                        // constructor strips from _nomDonneeDADSUFixe.
                        _associationsRubriqueVariable.Add(Champ_FinContratNombreMoisPreavisPap, DadsuFixe_NBMOISPREAVIS_PAP);
                        _associationsRubriqueVariable.Add(Champ_FinContratPreavisType, DadsuFixe_TYPE_PREAVIS);
                        _associationsRubriqueVariable.Add(Champ_FinContratPreavisDateDebut, DadsuFixe_DEBUT_PREAVIS);
                        _associationsRubriqueVariable.Add(Champ_FinContratPreavisDateFin, DadsuFixe_FIN_PREAVIS);
                        // From here on, an entry is read through the fallback unless GetFromPaie
                        // has a branch for its key. The complementary pension fund codes have no
                        // branch. The old-age regime, exclusion reason, multiple-job, AT, APECITA
                        // and part-time entries each have one.
                        _associationsRubriqueVariable.Add(Champ_CodeCaisseRetraiteComp, DadsuFixe_CODE_CAISSE_RETRAITE_COMP);
                        _associationsRubriqueVariable.Add(Champ_CodeCaisseRetraiteCompPrioritaire, DadsuFixe_CODE_CAISSE_RETRAITE_COMP_PRIORITAIRE);
                        _associationsRubriqueVariable.Add(Champ_DureeRefCategorieMois, DadsuFixe_DUREE_REF_CATEGORIE_MOIS);
						_associationsRubriqueVariable.Add(Champ_DureeSalarieContratMois, DadsuFixe_DUREE_SALARIE_CONTRAT_MOIS);
                        _associationsRubriqueVariable.Add(Champ_RegimeVieillesse, DadsuFixe_ROB_VIEILLESSE);
                        _associationsRubriqueVariable.Add(Champ_MotifRecours, DadsuFixe_MOTIFCDD_DSN);
                        _associationsRubriqueVariable.Add(Champ_TauxAbattementFraisProfessionnels, DadsuFixe_TAUX_ABATTEMENT);
                        _associationsRubriqueVariable.Add(Champ_DetacheExpatrie, DadsuFixe_TRAVAIL_FRONTALIER_DSN);
                        _associationsRubriqueVariable.Add(Champ_MotifExclusionDSN, DadsuFixe_MOTIF_EXCLUSION_DSN);
                        _associationsRubriqueVariable.Add(Champ_AssujettiPublic, DadsuFixe_ASSUJETTI_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_DateAdhesionAssuranceChomage_SecteurPublic, DadsuFixe_DATE_ADHESION_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_DateDenonciationAssuranceChomage_SecteurPublic, DadsuFixe_DATE_DENONCIATION_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_AffectationPublic, DadsuFixe_AFFECTATION_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_EmployeurPublic, DadsuFixe_EMPLOYEUR_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_DateEffetConvention_SecteurPublic, DadsuFixe_DATE_CONVENTION_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_ConventionPublic, DadsuFixe_CONVENTION_PUBLIC);
                        _associationsRubriqueVariable.Add(Champ_EmployeursMultiples, DadsuFixe_EMPLOYEUR_MULTIPLE);
                        _associationsRubriqueVariable.Add(Champ_CodeDelegataireRisqueMaladie, DadsuFixe_CODE_DELEGATAIRE_RISQUE_MALADIE);
                        _associationsRubriqueVariable.Add(Champ_EmploisMultiples, DadsuFixe_EMPLOI_MULTIPLE);
                        _associationsRubriqueVariable.Add(Champ_RegimeObligatoireAccidentTravail, DadsuFixe_ROB_AT);
                        _associationsRubriqueVariable.Add(Champ_CodeStatutCategorielAPECITA, DadsuFixe_MSAAPECITA);
                        _associationsRubriqueVariable.Add(Champ_SalarieTempsPartielCotisantTempsPlein, DadsuFixe_MSATPSPART);
                        _associationsRubriqueVariable.Add(Champ_TauxAT, DadsuFixe_TAUX_AT);
                        _associationsRubriqueVariable.Add(Champ_RisqueAT, DadsuFixe_RISQUE_AT);
                        _associationsRubriqueVariable.Add(Champ_POSITIONNEMENT_CCN, DadsuFixe_POSITIONNEMENT_CCN);
                        _associationsRubriqueVariable.Add(Champ_BureauAT, DadsuFixe_Bureau_AT);
                        _associationsRubriqueVariable.Add(Champ_RemunerationPourboire, DadsuFixe_REMUNERATION_POURBOIRE);
                        _associationsRubriqueVariable.Add(Champ_CodeEmploiStatutairePublic, DadsuFixe_CodeEmploiStatutairePublic);
                        _associationsRubriqueVariable.Add(Champ_CodeModaliteExercicePublic, DadsuFixe_CodeModaliteExercicePublic);
                        // Champ_TauxTravailTempsPartielPublic maps to "TX_TEMPS_PARTIEL", the same
                        // text as DadsuFixe_SAL_TX_TEMPS_TRAVAIL. The public part-time rate and
                        // the rate used in the day-based quota fallback therefore read the same
                        // datum.
                        _associationsRubriqueVariable.Add(Champ_TauxTravailTempsPartielPublic, DadsuFixe_TauxTravailTempsPartielPublic);
                        _associationsRubriqueVariable.Add(Champ_QuotiteTravailPublic, DadsuFixe_QuotitePublic);
                        _associationsRubriqueVariable.Add(Champ_CodeCategorieServicePublic, DadsuFixe_CodeCategorieService_Public);
                        _associationsRubriqueVariable.Add(Champ_IndiceBrutPublic, DadsuFixe_IndiceBrutPublic);
                        _associationsRubriqueVariable.Add(Champ_IndiceMajorePublic, DadsuFixe_IndiceMajorePublic);
                        _associationsRubriqueVariable.Add(Champ_NBIPublic, DadsuFixe_NbiPublic);
                        _associationsRubriqueVariable.Add(Champ_IndiceBrutOriginePublic, DadsuFixe_IndiceBrutOriginePublic);
                        _associationsRubriqueVariable.Add(Champ_IndiceBrutCotisationPublic, DadsuFixe_IndiceBrutCotisation);
                        _associationsRubriqueVariable.Add(Champ_AncienSalariePublic, DadsuFixe_AncienSalariePublic);
                        _associationsRubriqueVariable.Add(Champ_IndiceBrutAncienPublic, DadsuFixe_IndiceBrutAncienPublic);
                        _associationsRubriqueVariable.Add(Champ_IndiceBrutOrigineSP, DadsuFixe_IndiceBrutOrigineSPPublic);
                        _associationsRubriqueVariable.Add(Champ_MaintienContractuelPublic, DadsuFixe_MaintienContractuelPublic);
                        _associationsRubriqueVariable.Add(Champ_TypeDetachementPublic, DadsuFixe_TypeDetachementPublic);
                        _associationsRubriqueVariable.Add(Champ_PositionDetachementPublic, DadsuFixe_PositionDetachementPublic);
                        _associationsRubriqueVariable.Add(Champ_StatutBoeth, DadsuFixe_StatutBoeth);
                        _associationsRubriqueVariable.Add(Champ_MisADispoExterne_Boeth, DadsuFixe_MisADispoExterne_Boeth);
                        _associationsRubriqueVariable.Add(Champ_DispositifPublic_Boeth, DadsuFixe_DispositifPublic_Boeth);
                        _associationsRubriqueVariable.Add(Champ_TauxServiceActif_IEG, DadsuFixe_TauxServiceActif_IEG);
                        _associationsRubriqueVariable.Add(Champ_NiveauRemuneration_IEG, DadsuFixe_NiveauRemuneration_IEG);
                        _associationsRubriqueVariable.Add(Champ_Echelon_IEG, DadsuFixe_Echelon_IEG);
                        _associationsRubriqueVariable.Add(Champ_CoefHierarchique_IEG, DadsuFixe_CoefHierarchique_IEG);
                        _associationsRubriqueVariable.Add(Champ_College_IEG, DadsuFixe_College_IEG);
                        _associationsRubriqueVariable.Add(Champ_Amenagement_TT, DadsuFixe_Amenagement_TT);

                        // The last four entries are the show object, grade, FINESS and CTI data.
                        // Grade and CTI have their own getters; the other two go through the
                        // fallback.
                        _associationsRubriqueVariable.Add(Champ_NumObjetSpectacle, DadsuFixe_NumObjetSpectacle);
                        _associationsRubriqueVariable.Add(Champ_Grade, DadsuFixe_GRADE);
                        _associationsRubriqueVariable.Add(Champ_Finess_Geographique, DadsuFixe_Finess_Geographique);
                        _associationsRubriqueVariable.Add(Champ_CTI, DadsuFixe_CTI);
                    }

                    // The dictionary is returned without being copied, so every caller shares it
                    // and none may modify it.
                    return _associationsRubriqueVariable;
                }
            }
        }

        #region Constantes

        /// <summary>
        /// Public-sector conventional status codes. They are tested with string.Contains, so the
        /// check is a substring test on this text: "09" matches, and so does any other fragment of
        /// it.
        /// </summary>
        private const string CodesStatutConventionnelPublic = "08,09,10";
        /// <summary>
        /// Absence reason codes for which GetNbJoursOuvresSuspensionFractionnee reports the absence
        /// duration; the second code only counts from P03V01.
        /// </summary>
        private const string CongesProcheAidant = "650";
        private const string CongesPresenceParentale = "607";

        /// <summary>
        /// Champ constants are payroll datum names. GetFromPaie compares _nomDonneePaie with them,
        /// and many are also keys of AssociationsRubriqueVariable.
        /// </summary>
        public const string Champ_DateDebutContratTravail = "ContratTravail_DateDebutContratTravail";
        public const string Champ_DateFinContratTravail = "ContratTravail_DateFinContratTravail";

        /// <summary>
        /// Contract nature codes for which a forecast end date is still sent in monthly or single
        /// end-of-contract declarations. _getDateFinContratTravail tests them with string.Contains;
        /// each code is followed by a semicolon.
        /// </summary>
        private const string codesSansDateFinPrevisionnelle = "02;03;10;29;70;92;";

        public const string Champ_StatutConventionnel = "ContratTravail_StatutConventionnel";
        public const string Champ_StatutCategorielAA = "ContratTravail_StatutCategorielAA";
        public const string Champ_Emploi = "ContratTravail_Emploi";
        public const string Champ_CodeContrat = "ContratTravail_CodeContrat";
        public const string Champ_RegimeLocal = "ContratTravail_RegimeLocal";
        public const string Champ_CodeStatutEmploi_SecteurPublic = "ContratTravail_CodeStatutEmploi_SecteurPublic";
        public const string Champ_SalaireReference = "ContratTravail_SalaireReference";
        public const string Champ_ConventionCollective = "ContratTravail_ConventionCollective";

        public const string Champ_Regime = "ContratTravail_Regime";
        public const string Champ_DateDebutSuspension = "ContratTravail_DateDebutSuspension";
        public const string Champ_DateFinSuspension = "ContratTravail_DateFinSuspension";
        public const string Champ_MotifSuspension = "ContratTravail_MotifSuspension";
        public const string Champ_NbJoursOuvresSuspensionFractionnee = "ContratTravail_NbJoursOuvresSuspensionFractionnee";

        /// <summary>
        /// These work-place names start with Salarie_ rather than ContratTravail_, but GetFromPaie
        /// dispatches them like the others.
        /// </summary>
        public const string Champ_LieuTravailSIRET = "Salarie_LieuTravailSIRET";
        public const string Champ_LieuTravailAutreEtablissementSIRET = "Salarie_LieuTravailAutreEtablissementSIRET";
        public const string Champ_LieuTravailAPE = "Salarie_LieuTravailAPE";
        public const string Champ_LieuTravailNumeroNatureVoie = "Salarie_LieuTravailNumeroNatureVoie";

        public const string Champ_ChangementDateEmbaucheContrat = "ContratTravail_ChangementDateEmbaucheContrat";

        public const string Champ_LieuTravailCodePostal = "Salarie_LieuTravailCodePostal";
        public const string Champ_LieuTravailLocalite = "Salarie_LieuTravailLocalite";
        public const string Champ_LieuTravailCodeDistributionEtranger = "Salarie_LieuTravailCodeDistributionEtranger";
        public const string Champ_LieuTravailPays = "Salarie_LieuTravailPays";
        public const string Champ_LieuTravailComplementLocalisation = "Salarie_LieuTravailComplementLocalisation";
        public const string Champ_LieuTravailServiceDistribution = "Salarie_LieuTravailServiceDistribution";
        public const string Champ_LieuTravailNatureJuridique = "Salarie_LieuTravailNatureJuridique";
        public const string Champ_LieuTravailCodeINSEECommune = "Salarie_LieuTravailCodeINSEECommune";

        public const string Champ_IntituleContrat = "ContratTravail_IntituleContrat";
        public const string Champ_ModaliteTravail = "ContratTravail_ModaliteTravail";
        public const string Champ_ReferenceContrat = "ContratTravail_ReferenceContrat";
        public const string Champ_RegimeVieillesse = "ContratTravail_RegimeVieillesse";
        /// <summary>
        /// GetRegimeVieillesse turns the first code into the second for P02V01 only. GetCTI
        /// requires the third code, compared after that recoding.
        /// </summary>
        private const string RegimeVieillesseAModifierPhase2 = "904";
        private const string RegimeVieillesseResultatPhase2 = "900";
        private const string RegimeVieillesseAgentsCollectivitesLocalesCNRACL = "120";
		public const string Champ_MotifExclusionDSN = "ContratTravail_MotifExclusionDSN";
        public const string Champ_MotifRecours = "ContratTravail_MotifRecours";
        public const string Champ_TauxAbattementFraisProfessionnels = "ContratTravail_TauxAbattementFraisProfessionnels";
        public const string Champ_DetacheExpatrie = "ContratTravail_DetacheExpatrie";
        public const string Champ_CategorieSocioPro = "ContratTravail_CategorieSocioPro";
        public const string Champ_ComplementPCS_ESE = "ContratTravail_ComplementPCS_ESE";
		public const string Champ_FinContratCaisseCongesPayes = "ContratTravail_FinContratCaisseCongesPayes";
		public const string Champ_DateDebutContratTravailPourPrime = "ContratTravail_DateDebutContratTravailPourPrime";
        public const string Champ_EmploisMultiples = "ContratTravail_EmploisMultiples";
        public const string Champ_EmployeursMultiples = "ContratTravail_EmployeursMultiples";
        public const string Champ_RegimeObligatoireAccidentTravail = "ContratTravail_RegimeObligatoireAccidentTravail";
        public const string Champ_CodeStatutCategorielAPECITA = "ContratTravail_CodeStatutCategorielAPECITA";
        /// <summary>
        /// APECITA category codes in payroll form and in DSN form. ApecitaNonCadres and
        /// ApecitaCadres group each pair, so either form maps to the DSN code.
        /// </summary>
        private const string ApecitaNonCadre = "1";
        private const string ApecitaCadre = "2";
        private const string ApecitaDSNNonCadre = "02";
        private const string ApecitaDSNCadre = "01";
        public const string Champ_SalarieTempsPartielCotisantTempsPlein = "ContratTravail_SalarieTempsPartielCotisantTempsPlein";
        /// <summary>
        /// The same pairing for the part-time contribution code, used through MsaTpsPartBases and
        /// DsnMsaTpsPartComplementaires.
        /// </summary>
        private const string MsaTpsPartBase = "2";
        private const string MsaTpsPartComplementaire = "3";
		private const string DsnMsaTpsPartBase = "01";
        private const string DsnMsaTpsPartComplementaire = "02";

        public const string Champ_RemunerationPourboire = "ContratTravail_RemunerationPourboire";
        /// <summary>
        /// _getRemunerationPourboire replaces the payroll code with the DSN code and passes any
        /// other value through unchanged.
        /// </summary>
        private const string _codeDADSURemunerationPourboire = "P";
        private const string _codeDSNRemunerationPourboire = "01";

        public const string Champ_CodeEtablissementUtilisateur = "ContratTravail_CodeEtablissementUtilisateur";
        public const string Champ_DateChangement = "ContratTravail_DateChangement";

        public const string Champ_RisqueAT = "ContratTravail_RisqueAT";
        public const string Champ_BureauAT = "ContratTravail_BureauAT";
        public const string Champ_TauxAT = "ContratTravail_TauxAT";

        /// <summary>
        /// Change-data names; each change getter passes its name as is to
        /// DsnPaie.GetChangementContratTravail.
        /// </summary>
        public const string Champ_ChangementStatutConventionnel = "ContratTravail_ChangementStatutConventionnel";
        public const string Champ_ChangementStatutCategorielAA = "ContratTravail_ChangementStatutCategorielAA";
        public const string Champ_ChangementCodeContrat = "ContratTravail_ChangementCodeContrat";
        public const string Champ_ChangementDateDebutContrat = "ContratTravail_ChangementDateDebut";
        public const string Champ_ChangementIntituleContrat = "ContratTravail_ChangementIntituleContrat";
        public const string Champ_ChangementUniteQuotiteTravail = "ContratTravail_ChangementUniteQuotiteTravail";
        private const string UniteQuotiteTravailATesterPhase2 = "33";
        public const string Champ_ChangementQuotiteTravail = "ContratTravail_ChangementQuotiteTravail";
        public const string Champ_ChangementQuotiteTravailReference = "ContratTravail_ChangementQuotiteTravailReference";
        public const string Champ_ChangementCodeRisqueAccidentTravail = "ContratTravail_ChangementCodeRisqueAccidentTravail";
        public const string Champ_ChangementModaliteTravail = "ContratTravail_ChangementModaliteTravail";
        public const string Champ_ChangementSalaireReference = "ContratTravail_ChangementSalaireReference";
        public const string Champ_ChangementRegimeLocal = "ContratTravail_ChangementRegimeLocal";
        public const string Champ_ChangementConventionCollective = "ContratTravail_ChangementConventionCollective";
        public const string Champ_ChangementSIRETAffectation = "ContratTravail_ChangementSIRETAffectation";
        public const string Champ_ChangementLieuTravailSIRET = "ContratTravail_ChangementLieuTravailSIRET";
        public const string Champ_ChangementReferenceContrat = "ContratTravail_ChangementReferenceContrat";
        public const string Champ_ChangementMotifRecours = "ContratTravail_ChangementMotifRecours";
        public const string Champ_ChangementTauxAbattementFraisProfessionnels = "ContratTravail_ChangementTauxAbattementFraisProfessionnels";
         public const string Champ_ChangementDetacheExpatrie = "ContratTravail_ChangementDetacheExpatrie";
        public const string Champ_ChangementCategorieSocioPro = "ContratTravail_ChangementCategorieSocioPro";
        public const string Champ_ChangementComplementPCS_ESE = "ContratTravail_ChangementComplementPCS_ESE";
        public const string Champ_ChangementFinContratCaisseCongesPayes = "ContratTravail_ChangementFinContratCaisseCongesPayes";
       
        public const string Champ_ChangementCodeStatutCategorielAPECITA = "ContratTravail_ChangementCodeStatutCategorielAPECITA";
        public const string Champ_ChangementSalarieTempsPartielCotisantTempsPlein = "ContratTravail_ChangementSalarieTempsPartielCotisantTempsPlein";
        public const string Champ_ProfondeurRecalculPaie = "ContratTravail_ChangementProfondeurRecalculPaie";

        /// <summary>
        /// End-of-contract names; most of their getters read DsnPaie.GetFinContratTravail() and
        /// return null when there is no record.
        /// </summary>
        public const string Champ_FinContratDate = "ContratTravail_FinContratDate";
        public const string Champ_FinContratMotif = "ContratTravail_FinContratMotif";
        public const string Champ_FinContratDateDernierJourTravaille = "ContratTravail_FinContratDateDernierJourTravaille";
        public const string Champ_NbJoursOuvrablesCongesPayesRestants = "ContratTravail_NbJoursOuvrablesCongesPayesRestants";
        public const string Champ_FinContratPortabilitePrevoyance = "ContratTravail_FinContratPortabilitePrevoyance";
        public const string Champ_FinContratStatutParticulier = "ContratTravail_FinContratStatutParticulier";
        public const string Champ_FinContratModaliteFinCDDU = "ContratTravail_ModaliteFinCDDU";
        public const string Champ_FinContratNombreMoisPreavisPap = "ContratTravail_NombreMoisPreavisPap";
		public const string Champ_FinContratRefusCDI = "ContratTravail_RefusCDI";

        /// <summary>
        /// Unemployment-without-break names; each getter reads
        /// DsnPaie.SignalementChomageSansRupture and returns null when there is no signal.
        /// </summary>
        public const string Champ_ChomageDateReprisePrevue = "ContratTravail_ChomageDateReprisePrevue";
        public const string Champ_ChomageDernierJourTravaille = "ContratTravail_ChomageDernierJourTravaille";
        public const string Champ_ChomageDateDebut = "ContratTravail_ChomageDateDebut";
        public const string Champ_ChomageDateFin = "ContratTravail_ChomageDateFin";

        public const string ChampUniteQuotiteTravail = "ContratTravail_UniteQuotiteTravail";
        /// <summary>
        /// Unit codes used by GetUniteQuotiteTravailAtDate and EstContratAutreNatureAtDate. Two of
        /// the names share the value "99", so using one in place of the other changes nothing at
        /// run time.
        /// </summary>
        private const string DsnCodePaieSansUniteMesure = "99";
        private const string DsnCodePaieUniteMesureNonConcerne = "99";
        private const string DsnCodePaieP2UniteMesureALaTache = "33";
        private const string DsnCodePaieP3SansUniteMesure = "90";
        public const string Champ_QuotiteTravailSalarie = "ContratTravail_QuotiteTravailSalarie";
        public const string Champ_QuotiteTravailReference = "ContratTravail_QuotiteTravailReference";
        /// <summary>
        /// This name starts with Bulletin_ and is handled by _getDureeAbsenceNonRemuneree, which
        /// reuses the employee quota computation.
        /// </summary>
        public const string Champ_DureeAbsenceNonRemuneree = "Bulletin_DureeAbsenceNonRemuneree";
        /// <summary>
        /// These static fields are shared like salaireReferenceValeurSommeString. The quotient
        /// fallbacks keep their period sums in local variables.
        /// </summary>
        private static System.Nullable<decimal> _quotiteTravailSalarieValeurSommeDecimal = null;
        private static string _quotiteTravailSalarieValeurSommeString = null;
        private static System.Nullable<decimal> _quotiteTravailReferenceValeurSommeDecimal = null;
        private static string _quotiteTravailReferenceValeurSommeString = null;
        public const string Champ_ActiviteMesure = "ContratTravail_ActiviteMesure";

        /// <summary>
        /// DadsuFixe constants are the fixed DADSU data names passed to the value lookups; many of
        /// them are values in AssociationsRubriqueVariable.
        /// </summary>
        public const string DadsuFixe_CATEGORIE_SOCIOPRO = "CATEGORIE_SOCIOPRO";
        public const string DadsuFixe_COMPLEMENT_SOCIOPRO = "COMPLEMENT_SOCIOPRO";
        public const string DadsuFixe_METIER_BTP = "METIER_BTP";
        public const string DadsuFixe_CATEGORIEL_AA = "CATEGORIEL_AA";
        public const string DadsuFixe_INTITULE_CONTRAT = "INTITULE_CONTRAT";
        /// <summary>
        /// The suffixed names are concatenated at compile time into "INTITULE_CONTRAT_DSN" and
        /// "INTITULE_CONTRAT_DSNP3"; GetIntituleContratAtDate picks one of the three names by
        /// version.
        /// </summary>
        public const string DadsuFixe_INTITULE_CONTRAT_DSN = DadsuFixe_INTITULE_CONTRAT + "_DSN";
        public const string DadsuFixe_INTITULE_CONTRAT_DSNP3 = DadsuFixe_INTITULE_CONTRAT + "_DSNP3";
        public const string DadsuFixe_NATURE_CONTRAT = "NATURE_CONTRAT";
        public const string DadsuFixe_NATURE_CONTRAT_DSN = DadsuFixe_NATURE_CONTRAT + "_DSN";
        public const string DadsuFixe_NATURE_CONTRAT_DSNP3 = DadsuFixe_NATURE_CONTRAT + "_DSNP3";
        public const string DadsuFixe_UNITE_TRAVAIL_CONTRACTUEL = "UNITE_TRAVAIL_CONTRACTUEL";
        public const string DadsuFixe_DUREE_REF_CATEGORIE_MOIS = "DUREE_REF_CATEGORIE_MOIS";
        public const string DadsuFixe_DUREE_SALARIE_CONTRAT_MOIS = "DUREE_SALARIE_CONTRAT_MOIS";
        public const string DadsuFixe_SAL_HORAIRE_CONTRACTUEL = "SAL_HORAIRE_CONTRACTUEL";
        /// <summary>
        /// Part-time rate datum read by the day-based fallback of _getQuotiteTravailSalarieAtDate;
        /// DadsuFixe_TauxTravailTempsPartielPublic has the same text.
        /// </summary>
        public const string DadsuFixe_SAL_TX_TEMPS_TRAVAIL = "TX_TEMPS_PARTIEL";
        public const string DadsuFixe_MODALITE_TRAVAIL = "MODALITE_TRAVAIL";
        public const string DadsuFixe_SAL_REF_CONTRACTUEL = "SAL_REF_CONTRACTUEL";
        public const string DadsuFixe_ROB_EXTENSION = "ROB_EXTENSION";
        public const string DadsuFixe_ROB_MALADIE = "ROB_MALADIE";
        public const string DadsuFixe_ROB_VIEILLESSE = "ROB_VIEILLESSE";
        public const string DadsuFixe_REFERENCE_CONTRAT = "REFERENCE_CONTRAT";
        public const string DadsuFixe_CODE_CAISSE_RETRAITE_COMP = "CODE_CAISSE_RETRAITE_COMP";
        public const string DadsuFixe_CODE_CAISSE_RETRAITE_COMP_PRIORITAIRE = "CODE_CAISSE_RETRAITE_COMP_PRIO";
        public const string DadsuFixe_MOTIFCDD_DSN = "MOTIFCDD_DSN";
        public const string DadsuFixe_TAUX_ABATTEMENT = "TAUX_ABATTEMENT";
        public const string DadsuFixe_TRAVAIL_FRONTALIER_DSN = "TRAVAIL_FRONTALIER_DSN";
        public const string DadsuFixe_MOTIF_EXCLUSION_DSN = "MOTIF_EXCLUSION_DSN";
        public const string DadsuFixe_ASSUJETTI_PUBLIC = "ASSUJETTI_PUBLIC";
        public const string DadsuFixe_STATUT_PUBLIC_DSN = "STATUT_PUBLIC_DSN";
        public const string DadsuFixe_DATE_ADHESION_PUBLIC = "DATE_ADHESION_PUBLIC";
        public const string DadsuFixe_DATE_DENONCIATION_PUBLIC = "DATE_DENONCIATION_PUBLIC";
        public const string DadsuFixe_AFFECTATION_PUBLIC = "AFFECTATION_PUBLIC";
        public const string DadsuFixe_EMPLOYEUR_PUBLIC = "EMPLOYEUR_PUBLIC";
        public const string DadsuFixe_DATE_CONVENTION_PUBLIC = "DATE_CONVENTION_PUBLIC";
        public const string DadsuFixe_CONVENTION_PUBLIC = "CONVENTION_PUBLIC";
        public const string DadsuFixe_CODE_DELEGATAIRE_RISQUE_MALADIE = "CODE_DELEG_RISQUE_MALADIE";
        public const string DadsuFixe_EMPLOI_MULTIPLE = "EMPLOI_MULTIPLE";
        public const string DadsuFixe_EMPLOYEUR_MULTIPLE = "EMPLOYEUR_MULTIPLE";
        public const string DadsuFixe_ROB_AT = "ROB_AT";
        public const string DadsuFixe_MSAAPECITA = "MSAAPECITA";
        public const string DadsuFixe_MSATPSPART = "MSATPSPART";
        public const string DadsuFixe_TAUX_AT = "TAUX_AT";
        public const string DadsuFixe_RISQUE_AT = "RISQUE_AT";
        public const string DadsuFixe_POSITIONNEMENT_CCN = "POSITIONNEMENT_CCN";
        public const string DadsuFixe_REMUNERATION_POURBOIRE = "REMUNERATION_POURBOIRE";
        public const string DadsuFixe_DECALAGE_PAIE = "DECALAGE_PAIE";
        /// <summary>
        /// The "%%" marker ends the three notice names. The constructor strips it, and
        /// _valeurPreavis builds the real names by appending the notice number to the bare prefix.
        /// </summary>
        public const string DadsuFixe_TYPE_PREAVIS = "TYPE_PREAVIS%%";
        public const string DadsuFixe_DEBUT_PREAVIS = "DEBUT_PREAVIS%%";
        public const string DadsuFixe_FIN_PREAVIS = "FIN_PREAVIS%%";
        public const string DadsuFixe_Bureau_AT = "BUREAU_AT";

        public const string DadsuFixe_REMUNERE_MULTIETAB = "REMUNERE_MULTIETAB";

        public const string DadsuFixe_NBMOISPREAVIS_PAP = "NBMOISPREAVIS_PAP";

        public const string DadsuFixe_GRADE = "GRADE";
        public const string DadsuFixe_Finess_Geographique = "FINESSGEOGRAPHIQUE";
        public const string DadsuFixe_CTI = "INDICECTI_PUBLIC";
        public const string DadsuFixe_CodeEmploiStatutairePublic = "CODEEMPLOISTATUTAIRE_PUBLIC";
        public const string DadsuFixe_CodeModaliteExercicePublic = "CODEMODALITEEXERCICE_PUBLIC";
        public const string DadsuFixe_CodeCategorieService_Public = "CODECATEGORIESERVICE_PUBLIC";
        public const string DadsuFixe_TauxTravailTempsPartielPublic = "TX_TEMPS_PARTIEL";
        public const string DadsuFixe_QuotitePublic = "QUOTITE_PUBLIC";
        public const string DadsuFixe_IndiceBrutPublic = "INDICEBRUT_PUBLIC";
        public const string DadsuFixe_IndiceMajorePublic = "INDICEMAJORE_PUBLIC";
        public const string DadsuFixe_NbiPublic = "NBI_PUBLIC";
        public const string DadsuFixe_IndiceBrutOriginePublic = "INDICEBRUTORIGINE_PUBLIC";
        public const string DadsuFixe_IndiceBrutCotisation = "INDICEBRUTCOT_PUBLIC";
        public const string DadsuFixe_AncienSalariePublic = "ANCIENSALARIE_PUBLIC";
        public const string DadsuFixe_IndiceBrutAncienPublic = "INDICEBRUTANCIEN_PUBLIC";
        public const string DadsuFixe_IndiceBrutOrigineSPPublic = "INDICEBRUTORIGINESP_PUBLIC";
        public const string DadsuFixe_MaintienContractuelPublic = "MAINTIENCONTRACTUEL_PUBLIC";
        public const string DadsuFixe_TypeDetachementPublic = "TYPEDETACHEMENT_PUBLIC";
        public const string DadsuFixe_PositionDetachementPublic = "POSITIONDETACHEMENT_PUBLIC";
        public const string DadsuFixe_StatutBoeth = "STATUT_BOETH";
        public const string DadsuFixe_MisADispoExterne_Boeth = "MISADISPOEXTERNE_BOETH";
        public const string DadsuFixe_DispositifPublic_Boeth = "DISPOSITIFPUBLIC_BOETH";
        public const string DadsuFixe_TauxServiceActif_IEG = "TAUXSERVICEACTIF_IEG";
        public const string DadsuFixe_NiveauRemuneration_IEG = "NIVEAUREMUNERATION_IEG";
        public const string DadsuFixe_Echelon_IEG = "ECHELON_IEG";
        public const string DadsuFixe_CoefHierarchique_IEG = "COEFHIERARCHIQUE_IEG";
        public const string DadsuFixe_College_IEG = "COLLEGE_IEG";
        public const string DadsuFixe_Amenagement_TT = "AMENAGEMENT_TT";

        public const string DadsuFixe_NumObjetSpectacle = "NUMOBJET_SPECTACLE";

		public const string Champ_FinContratDateNotification = "ContratTravail_FinContratDateNotification";
		public const string Champ_FinContratDateSignature = "ContratTravail_FinContratDateSignature";
		public const string Champ_FinContratDateProcedure = "ContratTravail_FinContratDateProcedure";
		public const string Champ_FinContratTransaction = "ContratTravail_FinContratTransaction";
		public const string Champ_CodeCaisseRetraiteComp = "ContratTravail_CodeCaisseRetraiteComp";
		public const string Champ_CodeCaisseRetraiteCompPrioritaire = "ContratTravail_CodeCaisseRetraiteCompPrioritaire";
		public const string Champ_DureeRefCategorieMois = "ContratTravail_DureeRefCategorieMois";
		public const string Champ_DureeSalarieContratMois = "ContratTravail_DureeSalarieContratMois";
		public const string Champ_AssujettiPublic = "ContratTravail_AssujettiPublic";
		public const string Champ_DateAdhesionAssuranceChomage_SecteurPublic = "ContratTravail_DateAdhesionAssuranceChomage_SecteurPublic";
		public const string Champ_DateDenonciationAssuranceChomage_SecteurPublic = "ContratTravail_DateDenonciationAssuranceChomage_SecteurPublic";
		public const string Champ_AffectationPublic = "ContratTravail_AffectationPublic";
		public const string Champ_EmployeurPublic = "ContratTravail_EmployeurPublic";
		public const string Champ_DateEffetConvention_SecteurPublic = "ContratTravail_DateEffetConvention_SecteurPublic";
		public const string Champ_ConventionPublic = "ContratTravail_ConventionPublic";
        public const string Champ_POSITIONNEMENT_CCN = "ContratTravail_POSITIONNEMENT_CCN";
		public const string Champ_DateDSNMensuelleDonneesFCTU = "ContratTravail_DateDSNMensuelleDonneesFCTU";

		public const string Champ_FinContratPreavisType = "ContratTravail_FinContratPreavisType";
		public const string Champ_FinContratPreavisDateDebut = "ContratTravail_FinContratPreavisDateDebut";
		public const string Champ_FinContratPreavisDateFin = "ContratTravail_FinContratPreavisDateFin";

		public const string Champ_CodeDelegataireRisqueMaladie = "ContratTravail_CodeDelegataireRisqueMaladie";

		/// <summary>
		/// This name has no underscore after Champ; GetFromPaie compares with it like the others.
		/// </summary>
		public const string ChampFinContratMaintienAffiliation = "ContratTravail_FinContratMaintienAffiliation";

		public const string Champ_CodeEmploiStatutairePublic = "ContratTravail_CodeEmploiStatutairePublic";
		public const string Champ_CodeModaliteExercicePublic = "ContratTravail_CodeModaliteExercicePublic";
		public const string Champ_QuotiteTravailPublic = "ContratTravail_QuotiteTravailPublic";
		public const string Champ_TauxTravailTempsPartielPublic = "ContratTravail_TauxTravailTempsPartielPublic";
		public const string Champ_CodeCategorieServicePublic = "ContratTravail_CodeCategorieServicePublic";
		public const string Champ_IndiceBrutPublic = "ContratTravail_IndiceBrutPublic";
		public const string Champ_IndiceMajorePublic = "ContratTravail_IndiceMajorePublic";
		public const string Champ_NBIPublic = "ContratTravail_NBIPublic";
		public const string Champ_IndiceBrutOriginePublic = "ContratTravail_IndiceBrutOriginePublic";
		public const string Champ_IndiceBrutCotisationPublic = "ContratTravail_IndiceBrutCotisationPublic";
		public const string Champ_AncienSalariePublic = "ContratTravail_AncienSalariePublic";
		public const string Champ_IndiceBrutAncienPublic = "ContratTravail_IndiceBrutAncienPublic";
		public const string Champ_IndiceBrutOrigineSP = "ContratTravail_IndiceBrutOrigineSP";
		public const string Champ_MaintienContractuelPublic = "ContratTravail_MaintienContractuelPublic";
		public const string Champ_TypeDetachementPublic= "ContratTravail_TypeDetachementPublic";
		public const string Champ_PositionDetachementPublic = "ContratTravail_PositionDetachementPublic";
		public const string Champ_StatutBoeth = "ContratTravail_StatutBoeth";
		public const string Champ_MisADispoExterne_Boeth = "ContratTravail_MisADispoExterne_Boeth";
		public const string Champ_DispositifPublic_Boeth = "ContratTravail_DispositifPublic_Boeth";

        public const string Champ_NumLabelSpectacle = "ContratTravail_NumLabelSpectacle";
        public const string Champ_NumLicenceSpectacle = "ContratTravail_NumLicenceSpectacle";
        public const string Champ_NumObjetSpectacle = "ContratTravail_NumObjetSpectacle";
        public const string Champ_StatutOrganisateurSpectacle = "ContratTravail_StatutOrganisateurSpectacle";
    
		public const string Champ_TauxServiceActif_IEG = "ContratTravail_TauxServiceActif_IEG";
		public const string Champ_NiveauRemuneration_IEG = "ContratTravail_NiveauRemuneration_IEG";
		public const string Champ_Echelon_IEG = "ContratTravail_Echelon_IEG";
		public const string Champ_CoefHierarchique_IEG = "ContratTravail_CoefHierarchique_IEG"; 
		public const string Champ_College_IEG = "ContratTravail_College_IEG"; 
		
		public const string Champ_Amenagement_TT = "ContratTravail_Amenagement_TT";

		public const string Champ_ChangementCodeEmploiStatutairePublic = "ContratTravail_ChangementCodeEmploiStatutairePublic";
		public const string Champ_ChangementCodeModaliteExercicePublic = "ContratTravail_ChangementCodeModaliteExercicePublic";
		public const string Champ_ChangementQuotiteTravailPublic = "ContratTravail_ChangementQuotiteTravailPublic";
		public const string Champ_ChangementTauxTravailTempsPartielPublic = "ContratTravail_ChangementTauxTravailTempsPartielPublic";
		public const string Champ_ChangementCodeCategorieServicePublic = "ContratTravail_ChangementCodeCategorieServicePublic";
		public const string Champ_ChangementIndiceBrutPublic = "ContratTravail_ChangementIndiceBrutPublic";
		public const string Champ_ChangementIndiceMajorePublic = "ContratTravail_ChangementIndiceMajorePublic";
		public const string Champ_ChangementNBIPublic = "ContratTravail_ChangementNBIPublic";
		public const string Champ_ChangementIndiceBrutOriginePublic = "ContratTravail_ChangementIndiceBrutOriginePublic";
		public const string Champ_ChangementIndiceBrutCotisationPublic = "ContratTravail_ChangementIndiceBrutCotisationPublic";
		public const string Champ_ChangementAncienSalariePublic = "ContratTravail_ChangementAncienSalariePublic";
		public const string Champ_ChangementIndiceBrutAncienPublic = "ContratTravail_ChangementIndiceBrutAncienPublic";
		public const string Champ_ChangementIndiceBrutOrigineSP = "ContratTravail_ChangementIndiceBrutOrigineSP";
		public const string Champ_ChangementMaintienContractuelPublic = "ContratTravail_ChangementMaintienContractuelPublic";
		public const string Champ_ChangementTypeDetachementPublic = "ContratTravail_ChangementTypeDetachementPublic";
		public const string Champ_ChangementStatutBoeth = "ContratTravail_ChangementStatutBoeth";
		public const string Champ_ChangementMisADispoExterne_Boeth = "ContratTravail_ChangementMisADispoExterne_Boeth";
		public const string Champ_ChangementDispositifPublic_Boeth = "ContratTravail_ChangementDispositifPublic_Boeth";
		public const string Champ_ChangementTauxServiceActif_IEG = "ContratTravail_ChangementTauxServiceActif_IEG";
		public const string Champ_ChangementNiveauRemuneration_IEG = "ContratTravail_ChangementNiveauRemuneration_IEG";
		public const string Champ_ChangementEchelon_IEG = "ContratTravail_ChangementEchelon_IEG";
		public const string Champ_ChangementCoefHierarchique_IEG = "ContratTravail_ChangementCoefHierarchique_IEG"; 
		public const string Champ_ChangementCollege_IEG = "ContratTravail_ChangementCollege_IEG"; 
		public const string Champ_ChangementAmenagement_TT = "ContratTravail_ChangementAmenagement_TT";
		
		public const string Champ_ChangementRegime = "ContratTravail_ChangementRegime";
		public const string Champ_ChangementRegimeVieillesse = "ContratTravail_ChangementRegimeVieillesse";
        public const string Champ_ChangementPOSITIONNEMENT_CCN = "ContratTravail_ChangementPOSITIONNEMENT_CCN";
		public const string Champ_ChangementRegimeObligatoireAccidentTravail = "ContratTravail_ChangementRegimeObligatoireAccidentTravail";
		public const string Champ_ChangementCodeStatutEmploi_SecteurPublic = "ContratTravail_ChangementCodeStatutEmploi_SecteurPublic";
		public const string Champ_ChangementEmploisMultiples = "ContratTravail_ChangementEmploisMultiples";
		public const string Champ_ChangementEmployeursMultiples = "ContratTravail_ChangementEmployeursMultiples";
		public const string Champ_Grade = "ContratTravail_Grade";
		public const string Champ_Finess_Geographique = "ContratTravail_Finess_Geographique";
		public const string Champ_CTI = "ContratTravail_CTI";
		public const string Champ_ChangementGrade = "ContratTravail_ChangementGrade";
		public const string Champ_ChangementFiness_Geographique = "ContratTravail_ChangementFiness_Geographique";
		public const string Champ_ChangementCTI = "ContratTravail_ChangementCTI";

     	/// <summary>
     	/// These texts do not carry the ContratTravail_ prefix. The correspondence table must yield
     	/// exactly these strings for the dispatch to reach their getters.
     	/// </summary>
     	public const string Champ_DonneesPrecedentes_Siret = "Champ_DonneesPrecedentes_Siret";
        public const string Champ_DonneesPrecedentes_NumeroContrat = "Champ_DonneesPrecedentes_NumeroContrat";

		/// <summary>
		/// Hardship names; their getters only answer when DsnPaie.PenibiliteEnCours is set.
		/// </summary>
		public const string Champ_FacteurPenibilite = "FacteurPenibilite";
		public const string Champ_NumeroContrat = "NumeroContrat";
		public const string Champ_AnneeRattachement = "AnneePenibilite";

        #endregion


        #region Récupération des valeurs

        /// <summary>
        /// Start date of the contract in progress, converted to DADSU date text; unlike
        /// GetDateDebutContratAtDate, it does not consult the contract history.
        /// </summary>
        private string _getDateDebutContratTravail()
        {
			UbiDate dateDebutContratTravail = DsnPaie.GetDateDebutContratTravailEnCours();
			return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dateDebutContratTravail));
        }

		private static string _getDateDebutContratTravailAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dsnPaie.GetDateDebutContratTravailEnCours()));
		}

		/// <summary>
		/// Resolves the start date at dateReference through DSNPaieHelper, which receives the
		/// contract and its DSN history entries; returns null when the DSNPaie has no contract.
		/// </summary>
		internal static string GetDateDebutContratAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			ISalarieContratTravailDSN contratTravail = dsnPaie.GetContratTravail();
			if (contratTravail != null)
				return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(DSNPaieHelper.GetDateDebutContratTravail(contratTravail, dateReference, contratTravail.SalarieContratTravailDSNHistoriques)));
			return null;
		}

		/// <summary>
		/// Forecast end date of the contract group in progress, or null without a group. In monthly
		/// and single end-of-contract declarations, and only when this field is S21.G00.40.010, the
		/// date is dropped for any known nature code outside codesSansDateFinPrevisionnelle.
		/// </summary>
		private string _getDateFinContratTravail()
        {
            IDSNGroupeSalarieContratTravail dsnGroupeSalarieContratTravailEnCours = DsnPaie.DsnGroupeSalarieContratTravailEnCours;
            if (dsnGroupeSalarieContratTravailEnCours != null)
            {
                // D'après le Cahier Technique : Date prévisionnelle de fin de contrat (S21.G00.40.010), “Renseigner cette donnée dans tous les cas sauf s’il s’agit d’un contrat CDI et que le CDI est encore en cours à la date des déclarations.”
                if ((DsnPaie.DSNNature == NatureDSN.DSNMensuelle) || (DsnPaie.DSNNature == NatureDSN.FinContratUnique))
                {
                    // En DSN mensuelle, il est obligatoire de renseigner cette donnée pour les motifs de fin de contrat suivants : fin de mission (02), fin de contrat d'usage (10), fin de contrat saisonnier (03), retraite (29), invalidité (70), retraite anticipée (92)
                    if (Numero == "S21.G00.40.010")
                    {
                        // The nature is read without this field (sansRubrique), as the static
                        // callers read it. Example: nature "01" is not in the list, so the method
                        // returns null; nature "03" keeps the date, and a null nature also keeps
                        // it.
                        string codeNatureContratDSN = _getCodeContrat(true);
                        if ((codeNatureContratDSN != null) && !codesSansDateFinPrevisionnelle.Contains(codeNatureContratDSN))
                            return null;
                      }
                }
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(dsnGroupeSalarieContratTravailEnCours.DateFinPrevisionnelle));
            }
            else
                return null;
        }

		/// <summary>
		/// Reads the conventional status id from the employee post, letting the post history
		/// override the current value at dateReference, then looks up the code in the global infos.
		/// Returns null when there is no post, no id or no matching status.
		/// </summary>
		internal static string GetStatutConventionnelAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
			if (salariePoste != null)
			{
				Guid? idStatutConventionnel = (Guid?)GetFromPaieAtDate_SalariePoste(salariePoste, dsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdStatutConventionnel, dateReference, salariePoste.IdStatutConventionnel);
				if (idStatutConventionnel.HasValue)
				{
					IStatutConventionnel statutConventionnel = dsnPaie.MainManager.InfosGlobalesManager.GetStatutConventionnelByPK(idStatutConventionnel.Value);
					if (statutConventionnel == null)
						return null;
					return statutConventionnel.Code;
				}
			}
			return null;
		}

	    private string _getStatutConventionnel()
	    {
			return GetStatutConventionnelAtDate(DsnPaie, FinPeriode);
	    }

		/// <summary>
		/// dadsuBase must be a DSNPaie. The cast uses as, so any other DADSUBase arrives as null
		/// and the first member access in the called method throws NullReferenceException.
		/// </summary>
		internal static string GetStatutCategorielAAAtDate(DADSUBase dadsuBase, UbiDate dateReference)
		{
			return _getStatutCategorielAAAtDate(dadsuBase as DSNPaie, dateReference, null);
		}

		/// <summary>
		/// Two version scales are used here. VersionDSN is the cahier version, compared with
		/// VersionDSN_Cahier values; DSNVersion is the declaration phase, compared with DSNP3.
		/// Nature "29" in monthly or history declarations fixes the code by version; otherwise
		/// CATEGORIEL_AA is read, and before DSNP3 "98" and "99" are cleared.
		/// </summary>
		private static string _getStatutCategorielAAAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			// Si CDD est un type de contrat dispensé de S21.G00.40.007 alors la valeur de la donnée méthode est '98' en DSN P1 et '99' à partir de la DSN P2, quel que soit le statut
			string retour = null;
			if ((dsnPaie.DSNNature == NatureDSN.DSNMensuelle) || (dsnPaie.DSNNature == NatureDSN.RepriseHistorique))
			{
				// Example: nature "29" with P02V01 returns "98", with a later cahier version "99",
				// and with an earlier one null, since neither branch sets retour. No employee
				// datum is read in that case.
				if (GetCodeContratAtDate(dsnPaie, dateReference) == "29")
				{
					if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
						retour = "98";
					else if (dsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01)
						retour = "99";
					return retour;
				}
			}
			// Example: before DSNP3 a stored "99" becomes null; from DSNP3 on it is sent
			// unchanged.
			retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CATEGORIEL_AA, rubrique);
			if (dsnPaie.DSNVersion < AlteTra.Model.DeclarationDSN.VersionDSN.DSNP3)
			{
				if ((retour == "99") || (retour == "98"))
					retour = null;
			}
			return retour;
		}

	    private string _getStatutCategorielAA()
		{
			return _getStatutCategorielAAAtDate(DsnPaie, FinPeriode, this);
		}

        /// <summary>
        /// Job label from the employee post, with the post history consulted at FinPeriode; null
        /// without a post.
        /// </summary>
        private string _getEmploi()
        {
			ISalariePoste salariePoste = DsnPaie.GetSalariePoste();
			if (salariePoste != null)
				return (string)GetFromPaieAtDate_SalariePoste(salariePoste, DsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.Emploi, FinPeriode, salariePoste.Emploi);
			return null;
        }

		internal static string GetCodeContratAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return _getCodeContratAtDate(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// With the default cahier version, the nature code comes from the contract linked to the
		/// post. If the post or its contract id is missing, control falls through to the DSN data
		/// reads below. P02V01 reads NATURE_CONTRAT_DSN and every other version
		/// NATURE_CONTRAT_DSNP3, so the default version without a contract id also reads the P3
		/// name.
		/// </summary>
		private static string _getCodeContratAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			if (dsnPaie.VersionDSN == default(VersionDSN_Cahier))
			{
				ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
				if (salariePoste != null)
				{
					Guid? idContrat = (Guid?) GetFromPaieAtDate_SalariePoste(salariePoste, dsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdContrat, dateReference, salariePoste.IdContrat);
					if (idContrat.HasValue)
					{
						IContrat contrat = dsnPaie.MainManager.InfosGlobalesManager.GetContratByPK(idContrat.Value);
						// A contract id with no matching contract gives null rather than falling
						// through to the data reads.
						if (contrat == null)
							return null;
						return contrat.Code;
					}
				}
			}
			if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
				return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_NATURE_CONTRAT_DSN, rubrique);
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_NATURE_CONTRAT_DSNP3, rubrique);
		}

	    /// <summary>
	    /// sansRubrique=true passes null instead of this field, so the read does not involve this
	    /// field object; _getDateFinContratTravail uses that while it is computing its own value.
	    /// </summary>
	    private string _getCodeContrat(bool sansRubrique = false)
	    {
			return _getCodeContratAtDate(DsnPaie, FinPeriode, sansRubrique ? null : this);
	    }

		internal static string GetRegimeLocalAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return _getRegimeLocalAtDate(dsnPaie, dateReference, DadsuFixe_ROB_EXTENSION, null);
		}

		/// <summary>
		/// Reads the regime datum. In P02V01, "02" and "03" are cleared to null; in any version, an
		/// empty value becomes "99". Example: P02V01 with "02" returns null, not "99", because the
		/// empty test is the else branch of the P02V01 test that has already run.
		/// </summary>
		private static string _getRegimeLocalAtDate(DSNPaie dsnPaie, UbiDate dateReference, string nomDonneeDADSUFixe, DSNRubriqueDonneeContratTravail rubrique)
		{
			string retour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), nomDonneeDADSUFixe, true, dateReference, rubrique);
            if (!string.IsNullOrEmpty(retour) && dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
			{
				if ((retour == "02") || (retour == "03"))
					retour = null;
			}
			else if (string.IsNullOrEmpty(retour))
			{
				retour = "99";
			}
			return retour;
		}

		/// <summary>
		/// The instance form reads _nomDonneeDADSUFixe, which for Champ_RegimeLocal resolves
		/// through the dictionary to ROB_EXTENSION, the name the static form passes directly.
		/// </summary>
		private string _getRegimeLocal()
        {
			return _getRegimeLocalAtDate(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
        }

		/// <summary>
		/// In P02V01 the statuses "06" and "07" merge into "05"; in later cahier versions "05"
		/// becomes "99". Example: "07" gives "05" in P02V01 and stays "07" after it. Empty values
		/// are returned unchanged.
		/// </summary>
		private static string GetCodeStatutEmploiAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			string retour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_STATUT_PUBLIC_DSN, true, dateReference, rubrique);
			if (!string.IsNullOrEmpty(retour))
			{
				if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
				{
					if ((retour == "06") || (retour == "07")) // Les statuts (Contractuel CDI(06) et CDD (07)
						retour = "05";                        // sont remplacés par un statut unique (Contractuel 05)
				}
				else if ((dsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01) && (retour == "05"))
					retour = "99"; // Contractuel interdit sur DSN P2 et P3
			}
			return retour;
		}

	    private string GetCodeStatutEmploi()
	    {
			return GetCodeStatutEmploiAtDate(DsnPaie, FinPeriode, this);
	    }

		/// <summary>
		/// The shared method needs valeurFinale, but this caller discards it.
		/// </summary>
		internal static string GetSalaireReferenceAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			bool valeurFinale = false;
			return _getSalaireReferenceAtDate(dsnPaie, dateReference, null, ref valeurFinale);
		}

		/// <summary>
		/// The period sum is read first, whatever the version, and OrigineValeur is saved and
		/// restored around GetValeurSomme so that reading the sum leaves this field's origin
		/// unchanged. From P02V01, a non-apprentice gets null with valeurFinale set. Otherwise the
		/// payroll datum wins unless it is missing or zero; in that case a non-empty sum replaces
		/// it and the origin becomes Somme.
		/// </summary>
		private static string _getSalaireReferenceAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique, ref bool valeurFinale)
		{
			System.Nullable<decimal> salaireReferenceValeurSommeDecimal;
			string salaireReferenceValeurSomme = null;
			if (rubrique != null)
			{
				var origineValeur = rubrique.OrigineValeur;
				salaireReferenceValeurSomme = rubrique.GetValeurSomme(null, out salaireReferenceValeurSommeDecimal);
				rubrique.OrigineValeur = origineValeur;
			}
			// EstContratApprentiAtDate decides apprenticeship from the nature code up to P02V01
			// and from the contract title after it.
			if ((dsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01) && (EstContratApprentiAtDate(dsnPaie, dateReference) == false))
			{
				valeurFinale = true;
				return null;
			}
			else
			{
				string retour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_SAL_REF_CONTRACTUEL, true, dateReference, rubrique);
				System.Nullable<decimal> salaireReferenceValeurDecimal = DADSUDecimalHelper.StringToNullableDecimal(retour);
				// Example: payroll value "0" and sum "1500.00" give "1500.00" with origin Somme. A
				// payroll value of "1800" is kept whatever the sum. When both the payroll value
				// and the sum are empty, the payroll text is returned as read.
				if ((salaireReferenceValeurDecimal == null) || (salaireReferenceValeurDecimal == decimal.Zero))
				{
					if (!string.IsNullOrEmpty(salaireReferenceValeurSomme))
					{
						retour = salaireReferenceValeurSomme;
						if (rubrique != null)
							rubrique.OrigineValeur = OrigineValeurDADSU.Somme;
					}
				}
				return retour;
			}
		}

		/// <summary>
		/// The origin is set to DonneePaie before the read, so it only shows Somme when the sum was
		/// actually used.
		/// </summary>
		private string _getSalaireReference(ref bool valeurFinale)
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return _getSalaireReferenceAtDate(DsnPaie, FinPeriode, this, ref valeurFinale);
		}

		/// <summary>
		/// Looks up the collective agreement id in three places in turn: the post parameters with
		/// their history, then the establishment parameters, then the post's principal agreement.
		/// The first id found is turned into its code. The post parameters and the establishment
		/// are used without null checks, so both must exist.
		/// </summary>
		internal static string GetConventionCollectiveAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			ISalariePosteParametres salariePosteParametres = dsnPaie.GetSalariePosteParametres();
			System.Nullable<Guid> idConventionCollective = (System.Nullable<Guid>)GetFromPaieAtDate_SalariePosteParametres(salariePosteParametres, dsnPaie.HistoriquesSalariePosteParametresEnCours, CstSalariePosteParametres.IdConventionCollectiveStockee, dateReference, salariePosteParametres.IdConventionCollectivePrincipaleStockee);
            if (!idConventionCollective.HasValue)
            {
                IEtablissement etab = dsnPaie.GetEtablissement();
                IEtablissementParametres etabParam = etab.EtablissementParametres;
                idConventionCollective = (System.Nullable<Guid>)GetFromPaieAtDate(etabParam, CstSalariePosteParametres.IdConventionCollectiveStockee, dateReference, etabParam.IdConventionCollectivePrincipaleStockee);
            }

            if (!idConventionCollective.HasValue)
                idConventionCollective = salariePosteParametres.IdConventionCollectivePrincipale;

            // An id with no matching agreement yields null.
            if (idConventionCollective.HasValue)
            {
                IConventionCollective conventionCollective = dsnPaie.MainManager.InfosGlobalesManager.GetConventionCollectiveByPK(idConventionCollective.Value);
                if (conventionCollective != null)
                    return conventionCollective.Code;
            }
			return null;
		}

	    private string _getConventionCollective()
	    {
			return GetConventionCollectiveAtDate(DsnPaie, FinPeriode);
		}

		/// <summary>
		/// The three absence getters read the absence group in progress on DsnPaie and return null
		/// when there is none; dates are converted to DADSU date text.
		/// </summary>
		private string _getDateDebutSuspension()
        {
            IDSNGroupeSalarieAbsence DsnGroupeSalarieAbsenceEnCours = DsnPaie.DsnGroupeSalarieAbsenceEnCours;
            if (DsnGroupeSalarieAbsenceEnCours != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(DsnGroupeSalarieAbsenceEnCours.DateDebut));
            return null;
        }

        private string _getDateFinSuspension()
        {
            IDSNGroupeSalarieAbsence DsnGroupeSalarieAbsenceEnCours = DsnPaie.DsnGroupeSalarieAbsenceEnCours;
            if (DsnGroupeSalarieAbsenceEnCours != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(DsnGroupeSalarieAbsenceEnCours.DateFin));
            return null;
        }

        private string _getMotifSuspension()
        {
            IDSNGroupeSalarieAbsence DsnGroupeSalarieAbsenceEnCours = DsnPaie.DsnGroupeSalarieAbsenceEnCours;
            if (DsnGroupeSalarieAbsenceEnCours != null)
                return DsnGroupeSalarieAbsenceEnCours.Motif;
            return null;
        }

		/// <summary>
		/// valeurFinale is set on every path. From P03V01 the duration is reported for both absence
		/// reasons 650 and 607, before that only for 650, formatted with two decimals. Example:
		/// reason 607 in P02V01 gives null.
		/// </summary>
		private string GetNbJoursOuvresSuspensionFractionnee(ref bool valeurFinale)
		{
            valeurFinale = true;
            if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01)
            {
                if (DsnPaie.DsnGroupeSalarieAbsenceEnCours != null && (DsnPaie.DsnGroupeSalarieAbsenceEnCours.Motif == CongesProcheAidant ||
                DsnPaie.DsnGroupeSalarieAbsenceEnCours.Motif == CongesPresenceParentale))
                {
                    return DADSUDecimalHelper.NullableDecimalToString(DsnPaie.DsnGroupeSalarieAbsenceEnCours.Duree, 2);
                }
            }
            else if (DsnPaie.DsnGroupeSalarieAbsenceEnCours != null && DsnPaie.DsnGroupeSalarieAbsenceEnCours.Motif == CongesProcheAidant)
            {
			    return DADSUDecimalHelper.NullableDecimalToString(DsnPaie.DsnGroupeSalarieAbsenceEnCours.Duree, 2);
            }
		    return null;
		}

	    /// <summary>
	    /// From DSNP3 the SIRET is searched, skipping empty values, in this order: the contract's
	    /// work place, the employee's work place and, when allowed, the current establishment.
	    /// Before DSNP3 the employee's work-place SIRET is returned as is, even when empty.
	    /// GetFromPaie passes true for the work-place SIRET field and false for the
	    /// other-establishment field.
	    /// </summary>
	    private string _getLieuTravailSIRET(bool avecEtablissementCourant)
        {
			ILieuTravail lieuTravailSalarie;
			ISalarieContratTravailDSNLieuTravail lieuTravailSalarieContratTravail;
			// Note : le SIRET du lieu de travail séléctionné dans le salarié ou dans la fin de contrat est prioritaire (valeur à null sur le DSNRubriqueDonnee)
			if (DsnPaie.DSNVersion >= AlteTra.Model.DeclarationDSN.VersionDSN.DSNP3)
			{
				lieuTravailSalarieContratTravail = DsnPaie.GetContratTravailLieuTravailSalarie(DsnPaie.ContratTravailEnCours);
				if ((lieuTravailSalarieContratTravail != null) && (string.IsNullOrEmpty(lieuTravailSalarieContratTravail.Siret) == false))
					return lieuTravailSalarieContratTravail.Siret;
				// Selon le défaut 35862 Valeur de repli si non renseigné par l'utilisateur
				lieuTravailSalarie = DsnPaie.GetSalarieLieuTravail();
				if ((lieuTravailSalarie != null) && (string.IsNullOrEmpty(lieuTravailSalarie.Siret) == false))
					return lieuTravailSalarie.Siret;
				// Selon le défaut 35830 si le champ Affectation ou Lieu de travail est vide, la valeur de repli est le SIRET de l'établissement de la fiche de paie du modèle de DSN.
				if (avecEtablissementCourant == true)
				{
					IEtablissement etablissement = DsnPaie.GetEtablissement();
					if (etablissement != null)
						return etablissement.Siret;
				}
			}
			else
			{
				lieuTravailSalarie = DsnPaie.GetSalarieLieuTravail();
				if (lieuTravailSalarie != null)
					return lieuTravailSalarie.Siret;
			}
			return null;
        }

		/// <summary>
		/// The contract work-place entry wins whenever it exists, even with an empty APE code; the
		/// employee work place is read only when there is no such entry.
		/// </summary>
		private string _getLieuTravailAPE()
        {
            ISalarieContratTravailDSNLieuTravail salarieContratTravailDSNLieuTravail = DsnPaie.GetSalarieContratTravailLieuTravail();
            if (salarieContratTravailDSNLieuTravail != null)
                return salarieContratTravailDSNLieuTravail.CodeAPE;
                
			ILieuTravail lieuTravail = DsnPaie.GetSalarieLieuTravail();
			if (lieuTravail != null)
				return lieuTravail.CodeAPE;
			return null;
        }

		/// <summary>
		/// The address getters share one pattern: they take the employee's work-place address from
		/// DsnPaie and format it with a DSNRubriqueDonneeAdresse helper, or return null when there
		/// is no address.
		/// </summary>
		private string _getLieuTravailNumeroNatureVoie()
        {
			ITiersAdresse salarieAdresse = DsnPaie.GetSalarieAdresseLieuTravail();
			if (salarieAdresse != null)
				return DSNRubriqueDonneeAdresse.NumeroNatureVoie(salarieAdresse);
			return null;
		}

		/// <summary>
		/// Delegates to the DSNPaie, which resolves the hiring date from the contract at
		/// dateReference.
		/// </summary>
		internal static string GetDateEmbaucheContratAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return dsnPaie.GetDateEmbaucheContratFromContratTravail(dateReference);
		}

		/// <summary>
		/// The AtDate readers below return the raw employee datum at dateReference, without the
		/// version recoding that some instance getters apply. For example,
		/// GetCodeStatutEmploi_SecteurPublic skips the status recoding done by
		/// GetCodeStatutEmploiAtDate.
		/// </summary>
		internal static string GetPositionnementCCNAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_POSITIONNEMENT_CCN, null);
		}

		internal static string GetRegimeObligatoireAccidentTravailAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_ROB_AT, null);
		}

		internal static string GetCodeStatutEmploi_SecteurPublic(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_STATUT_PUBLIC_DSN, null);
		}

		internal static string GetEmploisMultiplesAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_EMPLOI_MULTIPLE, null);
		}

		internal static string GetEmployeursMultiplesAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_EMPLOYEUR_MULTIPLE, null);
		}

		private string _getLieuTravailCodePostal()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
			if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.CodePostal(salarieAdresseLieuTravail);
			return null;
        }

		private string _getLieuTravailLocalite()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
            if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.Localite(salarieAdresseLieuTravail);
			return null;
        }

		private string _getLieuTravailCodeDistributionEtranger()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
            if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.CodeDistributionEtranger(salarieAdresseLieuTravail);
			return null;
        }

		private string _getLieuTravailPays()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
			if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.CodeIso2Pays(salarieAdresseLieuTravail);
			return null;
		}

		private string _getLieuTravailComplementLocalisation()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
			if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.ComplementLocalisation(salarieAdresseLieuTravail);
			return null;
		}

		private string _getLieuTravailServiceDistribution()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
			if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.ServiceDistribution(salarieAdresseLieuTravail);
			return null;
        }

		/// <summary>
		/// Uses the SIRET without the establishment fallback. A SIRET accepted by
		/// UbiString.VerifyFrenchSIRET gives "01", a rejected one gives "02", and no SIRET gives
		/// null.
		/// </summary>
		private string _getLieuTravailNatureJuridique()
        {
            string siretLieuTravail = _getLieuTravailSIRET(false);
            if (!string.IsNullOrEmpty(siretLieuTravail))
            {
                // Ne valider ici que le format du siret. S'il n'est pas valide ca sera traité dans les controles de l'acceptance tests
                if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIRET(siretLieuTravail))
                    return "02";
                else
                    return "01";
            }
			return null;
        }

        private string GetLieuTravailCodeINSEECommune()
        {
			ITiersAdresse salarieAdresseLieuTravail = DsnPaie.GetSalarieAdresseLieuTravail();
            if (salarieAdresseLieuTravail != null)
				return DSNRubriqueDonneeAdresse.CodeINSEESommune(salarieAdresseLieuTravail);
			return null;
        }

		/// <summary>
		/// Up to P02V01, an apprentice is a contract with nature code "04"; after P02V01, it is one
		/// with a contract title of "64", "65" or "81".
		/// </summary>
		internal static bool EstContratApprentiAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			if (dsnPaie.VersionDSN <= VersionDSN_Cahier.P02V01)
			{
				// En P1, on détermine si c'est un apprenti en fonction de la nature du contrat
				string codeNatureContrat = GetCodeContratAtDate(dsnPaie, dateReference);
				return codeNatureContrat == "04";
			}
			else
			{
				// Ensuite, on détermine si c'est un apprenti en fonction de l'intitulé du contrat (Contrat d'apprentissage. Indique en clair la nature du contrat (nature donnée à la main (valeur 99) ou contrat d'apprentissage (valeur 64, 65 ou 81)) (DSN_S21_G00_40_007)
				string intituleContrat = GetIntituleContratAtDate(dsnPaie, dateReference);
				return (intituleContrat == "64" || intituleContrat == "65" || intituleContrat == "81");
			}
		}

		internal static bool EstContratStagiaireAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string codeNatureContrat = GetCodeContratAtDate(dsnPaie, dateReference);
			return (codeNatureContrat == "29");
		}

		/// <summary>
		/// Compares the nature code with "99" up to P02V01 and with "90" after it; these constants
		/// are shared with the unit-of-measure code.
		/// </summary>
		internal static bool EstContratAutreNatureAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string codeNatureContrat = GetCodeContratAtDate(dsnPaie, dateReference);
			return (codeNatureContrat == (dsnPaie.VersionDSN <= VersionDSN_Cahier.P02V01 ? DsnCodePaieSansUniteMesure : DsnCodePaieP3SansUniteMesure));
		}

		/// <summary>
		/// The title datum name depends on the cahier version: the default version reads
		/// INTITULE_CONTRAT, P02V01 reads INTITULE_CONTRAT_DSN, and any other version reads
		/// INTITULE_CONTRAT_DSNP3.
		/// </summary>
		internal static string GetIntituleContratAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string nomRubrique;
			switch (dsnPaie.VersionDSN)
			{
				case default(VersionDSN_Cahier):
					nomRubrique = DadsuFixe_INTITULE_CONTRAT;
					break;
				case VersionDSN_Cahier.P02V01:
					nomRubrique = DadsuFixe_INTITULE_CONTRAT_DSN;
					break;
				default:
					// Intitulé de la nature du contrat saisie à partir de la coche "Autre" (DSN_S21_G00_40_007). La donnée est dispensée de contrôle
					nomRubrique = DadsuFixe_INTITULE_CONTRAT_DSNP3;
					break;
			}
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, nomRubrique, null);
			// Only for the default version, a title that is absent from the code table of
			// S21.G00.40.008 is replaced by "99"; if that table is not found, the value is kept.
			if (dsnPaie.VersionDSN == default(VersionDSN_Cahier))
			{
				SxxTable table007 = dsnPaie.GetTableByNumero("S21.G00.40.008");
                if ((table007 != null) && (!table007.ExistsCodePaie(retour)))
					retour = "99";
			}
			return retour;
		}

		private string _getIntituleContrat()
		{
			return GetIntituleContratAtDate(DsnPaie, FinPeriode);
		}

		private string GetModaliteTravail()
		{
			return GetModaliteTravailAtDate(DsnPaie, FinPeriode);
		}

		/// <summary>
		/// From P02V01 the modality "21" is sent as "20"; earlier versions and empty values pass
		/// through unchanged.
		/// </summary>
		internal static string GetModaliteTravailAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MODALITE_TRAVAIL, null);
            if (!string.IsNullOrEmpty(retour) && (dsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01))
		    {
		        if (retour ==  "21") // code deprecated en DSNP2, on recupere l'autre code
		            retour = "20";
		    }
			return retour;
		}

        /// <summary>
        /// The reference stored on the contract wins; the employee datum is read only when it is
        /// null. From P02V01, an empty result becomes "00000" unless the nature is "03" or the
        /// employee has simultaneous contracts. Example: nature "01" with no reference and one
        /// contract gives "00000"; the same case with two simultaneous contracts keeps the empty
        /// value.
        /// </summary>
        internal static string GetReferenceContratAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            string retour = dsnPaie.GetReferenceContratFromContratTravail(dateReference);
            if (retour == null)
                retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_REFERENCE_CONTRAT, null);
            if ((dsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01) && (string.IsNullOrEmpty(retour)) && (GetCodeContratAtDate(dsnPaie, dateReference) != "03")
				&& !dsnPaie.ExistContratsSimultanes())
            {
                //Si la valeur reste vide, le logiciel doit renseigner '00000' (zéro cinq fois), sauf dans le cas du code nature de contrat '03' (saisonnier), où on ne renseigne rien
                retour = "00000";
            }
            return retour;
        }

        private string _getReferenceContrat()
        {
            return GetReferenceContratAtDate(DsnPaie, FinPeriode);
        }

		/// <summary>
		/// Builds the assignment SIRET from the SIREN and NIC of the post's establishment, each
		/// read at dateReference. The establishment is used without a null check, and string
		/// concatenation treats a null part as empty.
		/// </summary>
		internal static string GetSiretAffectationAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
			if (salariePoste != null)
			{
				Guid? idEtablissement = (Guid?)GetFromPaieAtDate_SalariePoste(salariePoste, dsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdEtablissement, dateReference, salariePoste.IdEtablissement);
				if (idEtablissement.HasValue)
				{
					IEtablissement etab = dsnPaie.MainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);
					string siren = (string)GetFromPaieAtDate(etab, CstEtablissement.Siren, dateReference, etab.Siren);
					string nic = (string)GetFromPaieAtDate(etab, CstEtablissement.Nic, dateReference, etab.Nic);
					return siren + nic;
				}
			}
			return null;
		}
			
		/// <summary>
		/// Takes the work-place id from the post history at dateReference, then returns that work
		/// place's SIRET; null when the post, the id or the work place is missing.
		/// </summary>
		internal static string GetSiretLieuTravailAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
			if (salariePoste != null)
			{
				Guid? idLieu = (Guid?)GetFromPaieAtDate_SalariePoste(salariePoste, dsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdLieuTravail, dateReference, salariePoste.IdLieuTravail);
				if (idLieu.HasValue)
				{
					ILieuTravail lieuTravail = dsnPaie.MainManager.DossierManager.GetLieuTravailByPK(idLieu.Value);
					if (lieuTravail == null)
						return null;
					return lieuTravail.Siret;
				}
			}
			return null;
		}

		/// <summary>
		/// Instance form used for the old-age regime field: in P02V01 it turns 904 into 900. The
		/// static GetRegimeVieillesse returns the datum without this recoding.
		/// </summary>
		private string GetRegimeVieillesse()
        {
			string regimeVieillesse = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_ROB_VIEILLESSE, this);
            if (!string.IsNullOrEmpty(regimeVieillesse) && DsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
            {
                // '904' n'est pas autorisé en P1 --> '900'
                if (regimeVieillesse == RegimeVieillesseAModifierPhase2)
                    regimeVieillesse = RegimeVieillesseResultatPhase2;
            }
            return regimeVieillesse;
        }

		/// <summary>
		/// Raw old-age regime at dateReference, without the P02V01 recoding of the instance getter;
		/// GetRegime does the same for the health regime.
		/// </summary>
		internal static string GetRegimeVieillesse(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_ROB_VIEILLESSE, null);
		}
		 
		internal static string GetRegime(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_ROB_MALADIE, null);
		}

		/// <summary>
		/// From P02V01 included to P03V01 excluded, the exclusion reasons "04", "07" and "08" are
		/// cleared; other versions send them.
		/// </summary>
		private string GetMotifExclusionDSN()
		{
			string motifExclusionDSN = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_MOTIF_EXCLUSION_DSN, this);
            if (!string.IsNullOrEmpty(motifExclusionDSN) && (DsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01) && (DsnPaie.VersionDSN < VersionDSN_Cahier.P03V01))
            {
                if ((motifExclusionDSN == "04") || (motifExclusionDSN == "07") || (motifExclusionDSN == "08"))
                    motifExclusionDSN = null;
            }
			return motifExclusionDSN;
		}


		/// <summary>
		/// Recourse reason at dateReference. getFinContratModaliteFinCDDU also reads it and tests
		/// it against "05".
		/// </summary>
		internal static string GetMotifRecoursAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MOTIFCDD_DSN, null);
		}

		internal static string GetTauxAbattementFraisProfessionnelsAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
		    return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_TAUX_ABATTEMENT, null);
		}

		internal static string GetDetacheExpatrieAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
		    return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_TRAVAIL_FRONTALIER_DSN, null);
		}

		internal static string GetCategorieSocioProAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CATEGORIE_SOCIOPRO, null);
		}

		/// <summary>
		/// Both data are always read. From P03V01 a non-empty BTP job code replaces the complement
		/// outright. Otherwise P02V01 clears six listed values, P03V01 onward clears "10" and
		/// "MP692", and other versions keep the value. Example: "49" gives null in P02V01 and stays
		/// "49" in P03V01.
		/// </summary>
		internal static string GetComplementPCS_ESEAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string complementSocioPro = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_COMPLEMENT_SOCIOPRO, null);
			string metiersCodiquesBTP = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_METIER_BTP, null);
			if ((string.IsNullOrEmpty(metiersCodiquesBTP) == false) && (dsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01))
				return metiersCodiquesBTP;
			if (string.IsNullOrEmpty(complementSocioPro) == false)
			{
				if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
				{
					if (complementSocioPro == "10" || complementSocioPro == "49" || complementSocioPro == "546dM" || complementSocioPro == "546dN" || complementSocioPro == "999SPT" || complementSocioPro == "MP692")
						complementSocioPro = null;
				}
				else if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
				{
					if (complementSocioPro == "08" || complementSocioPro == "10" || complementSocioPro == "MP692")
						complementSocioPro = null;
				}
				else if (dsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01) // DSNP3
				{
					if (complementSocioPro == "10" || complementSocioPro == "MP692")
						complementSocioPro = null;
				}
			}
			return complementSocioPro;
		}

		private string GetComplementPCS_ESE()
		{
			return GetComplementPCS_ESEAtDate(DsnPaie, FinPeriode);
		}

		/// <summary>
		/// Up to P02V01 the simpler rule is used; after it, the P3 rule with its code prefixes.
		/// </summary>
		internal static string GetFinContratCaisseCongesPayesAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			if (dsnPaie.VersionDSN <= VersionDSN_Cahier.P02V01)
				return GetFinContratCaisseCongesPayesAtDateP1P2(dsnPaie, dateReference);
			else
				return GetFinContratCaisseCongesPayesAtDateP3V1(dsnPaie, dateReference);
		}

		/// <summary>
		/// Nature "01" gives the fund number, "03" gives the code "98", and anything else, null
		/// included, gives null.
		/// </summary>
		private static string GetFinContratCaisseCongesPayesAtDateP1P2(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string natureCaisseCP = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NATURE_CAISSE_CP", null);
			if (natureCaisseCP == "01")
				return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NUMERO_CAISSE_CP", null);
			else if (natureCaisseCP == "03")
				return "98";
			else
				return null;
		}

		/// <summary>
		/// Chooses by the fund nature datum. In case "01", only a version above P02V01 and below
		/// P03V01 appends the CIBTP membership to the number. Cases "03" and "04" return the stored
		/// number, or null when it is empty. Other natures give null.
		/// </summary>
		private static string GetFinContratCaisseCongesPayesAtDateP3V1(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string natureCaisseCP = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NATURE_CAISSE_CP", null);
			switch (natureCaisseCP)
			{
				case "01":
					{
						// 01XXXXXXXXX où XXXXXXXXX est le code fourni par l’institution
						string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NUMERO_CAISSE_CP", null);
						if (dsnPaie.VersionDSN < VersionDSN_Cahier.P03V01)
							retour += GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "ADHESION_CIBTP", null);
						return retour;
					}
				case "02":
					// Example: from P03V01 a membership "X1" gives "97X1", and an empty membership
					// gives "97".
					if (dsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01)
						return "97"+GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "ADHESION_CIBTP", null);
					return "97";
				case "03":
					{
						// 03 + IDCC de la caisse à 4 chiffres
						string idccCaisseCP = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NUMERO_CAISSE_CP", null);
						if (string.IsNullOrEmpty(idccCaisseCP))
							return null;
						return idccCaisseCP;
					}
				case "04":
					// 9XXXXXXXX où XXXXXXXX est le code SIREN précédé par un 9
					string sirenCaisseCP = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, "NUMERO_CAISSE_CP", null);
					if (string.IsNullOrEmpty(sirenCaisseCP))
						return null;
					return sirenCaisseCP;
				default:
					return null;
			}
		}

		private string _getFinContratCaisseCongesPayes()
	    {
		    return GetFinContratCaisseCongesPayesAtDate(DsnPaie, FinPeriode);
	    }

		/// <summary>
		/// Returns the contract start date only when a sibling datum S21.G00.52.002 in the parent
		/// group holds a value; the first such sibling is enough.
		/// </summary>
		private string _getDateDebutContratTravailPourPrime()
		{
			foreach (RubriqueDonnee d in Parent.DonneesEnfantsDuplicationOuSauvegarde)
			{
				if ((d.Numero == "S21.G00.52.002") && (string.IsNullOrEmpty(d.Valeur) == false))
				{
					return _getDateDebutContratTravail();
				}
			}
			return null;
		}

		private string _getEmploisMultiples()
		{
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_EMPLOI_MULTIPLE, null);
		}

		private string _getEmployeursMultiples()
		{
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_EMPLOYEUR_MULTIPLE, null);
		}

		private string _getRegimeObligatoireAccidentTravail()
		{
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_ROB_AT, null);
		}

		/// <summary>
		/// The public-sector, BOETH and IEG readers that follow each return the employee datum at
		/// dateReference unchanged, under its own fixed name.
		/// </summary>
		internal static string GetCodeEmploiStatutairePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CodeEmploiStatutairePublic, null);
		}

		internal static string GetCodeModaliteExercicePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CodeModaliteExercicePublic, null);
		}

		internal static string GetQuotiteTravailPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_QuotitePublic, null);
		}

		internal static string GetTauxTravailTempsPartielPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetTauxTravailTempsPartielPublicAtDateFormat(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// The rate is read only for an employee whose conventional status at dateReference is
		/// found in CodesStatutConventionnelPublic; other statuses, and a missing status, give
		/// null.
		/// </summary>
		private static string GetTauxTravailTempsPartielPublicAtDateFormat(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneePaie rubrique)
		{
			string statutConventionnel = GetStatutConventionnelAtDate(dsnPaie, dateReference);
			if (!string.IsNullOrEmpty(statutConventionnel) && CodesStatutConventionnelPublic.Contains(statutConventionnel))
			{
				return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_TauxTravailTempsPartielPublic, rubrique);
			}
			return null;
		}

		/// <summary>
		/// The reference date is the contract's forecast end date when one is returned, parsed back
		/// from its text, otherwise the period end. The nature filter inside
		/// _getDateFinContratTravail only applies when this field is S21.G00.40.010.
		/// </summary>
		private string GetTauxTravailTempsPartielPublic()
		{
			UbiDate periodeMin = FinPeriode;
			string dateFinContratTravail = _getDateFinContratTravail();
            if (dateFinContratTravail != null)
            {
                periodeMin = new UbiDate(DADSUDateHelper.StringToDateTime(dateFinContratTravail));
            }
			return GetTauxTravailTempsPartielPublicAtDateFormat(DsnPaie, periodeMin, this);
		}

		internal static string GetCodeCategorieServicePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CodeCategorieService_Public, null);
		}

		internal static string GetIndiceBrutPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceBrutPublic, null);
		}

		internal static string GetIndiceMajorePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceMajorePublic, null);
		}

		internal static string GetNBIPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_NbiPublic, null);
		}

		internal static string GetIndiceBrutOriginePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceBrutOriginePublic, null);
		}

		internal static string GetIndiceBrutCotisationPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceBrutCotisation, null);
		}

		internal static string GetAncienSalariePublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_AncienSalariePublic, null);
		}

		internal static string GetIndiceBrutAncienPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceBrutAncienPublic, null);
		}

		internal static string GetIndiceBrutOrigineSPAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_IndiceBrutOrigineSPPublic, null);
		}

		internal static string GetMaintienContractuelPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MaintienContractuelPublic, null);
		}

		internal static string GetTypeDetachementPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_TypeDetachementPublic, null);
		}

		internal static string GetPositionDetachementPublicAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_PositionDetachementPublic, null);
		}

		internal static string GetStatutBoeth(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_StatutBoeth, null);
		}

		internal static string GetMisADispoExterne_Boeth(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MisADispoExterne_Boeth, null);
		}

		internal static string GetDispositifPublic_Boeth(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_DispositifPublic_Boeth, null);
		}

        /// <summary>
        /// The three show data are read at establishment level, not employee level, under literal
        /// data names that have no DadsuFixe constant.
        /// </summary>
        internal static string GetNumLabelSpectacle(DSNPaie dsnPaie, UbiDate dateReference)
        {
            return GetValeurAssociationRubriqueVariableEtablissement(dsnPaie, dateReference, "NUMLABEL_SPECTACLE", null);
        }

        private string GetNumLabelSpectacle()
        {
            return GetNumLabelSpectacle(DsnPaie, FinPeriode);
        }

        internal static string GetNumLicenceSpectacle(DSNPaie dsnPaie, UbiDate dateReference)
        {
            return GetValeurAssociationRubriqueVariableEtablissement(dsnPaie, dateReference, "NUMLICENCE_SPECTACLE", null);
        }

        private string GetNumLicenceSpectacle()
        {
            return GetNumLicenceSpectacle(DsnPaie, FinPeriode);
        }

        internal static string GetStatutOrganisateurSpectacle(DSNPaie dsnPaie, UbiDate dateReference)
        {
            return GetValeurAssociationRubriqueVariableEtablissement(dsnPaie, dateReference, "STATUTORGANISATEUR_SPECTACLE", null);
        }

        private string GetStatutOrganisateurSpectacle()
        {
            return GetStatutOrganisateurSpectacle(DsnPaie, FinPeriode);
        }

		internal static string GetTauxServiceActif_IEG(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_TauxServiceActif_IEG, null);
		}

		internal static string GetNiveauRemuneration_IEG(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_NiveauRemuneration_IEG, null);
		}

		internal static string GetEchelon_IEG(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_Echelon_IEG, null);
		}

		internal static string GetCoefHierarchique_IEG(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CoefHierarchique_IEG, null);
		}

		internal static string GetCollege_IEG(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_College_IEG, null);
		}

		internal static string GetAmenagement_TT(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_Amenagement_TT, null);
		}

        /// <summary>
        /// The instance APECITA and part-time getters pass this field to the lookup; the static
        /// forms pass null.
        /// </summary>
        private string _getCodeStatutCategorielAPECITA()
        {
			return GetCodeStatutCategorielAPECITAAtDate(DsnPaie, FinPeriode, this);
	    }

		internal static string GetCodeStatutCategorielAPECITAAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetCodeStatutCategorielAPECITAAtDate(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// Accepts both payroll and DSN forms: "1" or "02" gives "02", "2" or "01" gives "01", and
		/// anything else, null included, gives null.
		/// </summary>
		internal static string GetCodeStatutCategorielAPECITAAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MSAAPECITA, rubrique);
			if (ApecitaNonCadres.Contains(retour))
				retour = "02"; // Non cadre
			else if (ApecitaCadres.Contains(retour))
				retour = "01"; // Cadre
			else
				retour = null; // Absent
			return retour;
		}

		private string GetGrade()
		{
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_GRADE, null);
		}

		internal static string GetGradeAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_GRADE, null);
		}

        private string GetSalarieTempsPartielCotisantTempsPlein()
        {
			return GetSalarieTempsPartielCotisantTempsPleinAtDate(DsnPaie, FinPeriode, this);
	    }

		internal static string GetSalarieTempsPartielCotisantTempsPleinAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetSalarieTempsPartielCotisantTempsPleinAtDate(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// The same mapping for the part-time contribution: "2" or "01" gives "01", "3" or "02"
		/// gives "02", and anything else gives null.
		/// </summary>
		internal static string GetSalarieTempsPartielCotisantTempsPleinAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_MSATPSPART, rubrique);
			if (MsaTpsPartBases.Contains(retour))
				retour = "01"; // Temps Partiel (Base)
			else if (DsnMsaTpsPartComplementaires.Contains(retour))
				retour = "02"; // Temps Partiel (Complémentaire)
			else
				retour = null;
			return retour;
		}

		internal static string GetFinessAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_Finess_Geographique, null);
		}

		/// <summary>
		/// The CTI index is sent only when the old-age regime, after the P02V01 recoding, is "120";
		/// the static GetCTIAtDate reads it without that condition.
		/// </summary>
		private string GetCTI()
		{
			string regime = GetRegimeVieillesse();
			if (!string.IsNullOrEmpty(regime) && (regime.Equals(RegimeVieillesseAgentsCollectivitesLocalesCNRACL)))
			{
                return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_CTI, null);
			}
			return null;
		}

		internal static string GetCTIAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_CTI, null);
		}

		/// <summary>
		/// Only the payroll code "P" is recoded; other non-empty values and empty values pass
		/// through unchanged.
		/// </summary>
		public string _getRemunerationPourboire()
		{
			string retour = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_REMUNERATION_POURBOIRE, null);
			if (!string.IsNullOrEmpty(retour))
			{
				if (retour == _codeDADSURemunerationPourboire)
					retour = _codeDSNRemunerationPourboire;
			}
			return retour;
		}

		/// <summary>
		/// True only for monthly declarations in a phase strictly above DSNP3 with nature "03" or
		/// "08".
		/// </summary>
		private bool ConditionsEditionSiretVerifiees(string natureContrat)
		{
			return (DsnPaie.DSNNature == NatureDSN.DSNMensuelle) && (DsnPaie.DSNVersion > AlteTra.Model.DeclarationDSN.VersionDSN.DSNP3)
				&& ((natureContrat == "03") || (natureContrat == "08"));
		}

		/// <summary>
		/// Returns a SIRET only when ConditionsEditionSiretVerifiees holds. It tries the contract
		/// work place, then the employee work place, then, if allowed, the current establishment;
		/// every other case gives null. The employee work place is read before the test whether or
		/// not it is needed. GetFromPaie calls this method with false, so the establishment step is
		/// not reached from there.
		/// </summary>
		public string GetCodeEtablissementUtilisateur(bool avecEtablissementCourant)
		{
			// Le SIRET est le même que la rubrique "Salarie_LieuTravailSIRET" à l'exception d'un cas pour les vendeurs à distance.
			string natureContrat = _getCodeContrat();
			ILieuTravail lieu = DsnPaie.GetSalarieLieuTravail();
			if (ConditionsEditionSiretVerifiees(natureContrat))
			{
				// Cas 1 : SIRET Lieu de travail du contrat de travail saisi en paramétrage (nouveau dans le Modèle de Déclaration)
				ISalarieContratTravailDSNLieuTravail salarieContratTravailDSNLieuTravail = DsnPaie.GetContratTravailLieuTravailSalarie(DsnPaie.ContratTravailEnCours);
                if ((salarieContratTravailDSNLieuTravail != null) && !string.IsNullOrEmpty(salarieContratTravailDSNLieuTravail.Siret))
					return salarieContratTravailDSNLieuTravail.Siret;
				// Cas 2 : SIRET Lieu de travail du contrat de travail saisi dans la fiche salarié
                else if ((lieu != null) && !string.IsNullOrEmpty(lieu.Siret))
					return lieu.Siret;
					// Selon le défaut 35863
					// Cas 3 : SIRET commun Affectation Salarié / Quotient Salarié
                else if (avecEtablissementCourant)
				{
					IEtablissement etab = DsnPaie.GetEtablissement();
					if (etab != null)
						return etab.Siret;
				}
			}
			return null;
		}

        private string _getDateChangement()
        {
            return DADSUDateHelper.NullableDateTimeToString(DsnPaie.DateChangementContratTravailEnCours);
        }

		/// <summary>
		/// The risk code comes from the employee datum, or else from the AT rate record linked to
		/// the post at dateReference, ignoring the default "code1". The office datum is then
		/// appended.
		/// </summary>
		internal static string GetRisqueATDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			// 1. Rechercher le champ RisqueAT pour le salarié à la date de référence
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_RISQUE_AT, null);
			if (string.IsNullOrEmpty(retour))
			{
				// 2. Rechercher le champ idEtablissementTauxAT pour le salarié à la date de référence
				IEtablissement etablissement = dsnPaie.GetEtablissement();
				// The establishment is only tested for presence; the rate id is taken from the
				// post and its history.
				if (etablissement != null)
				{
					ISalariePoste salariePoste = dsnPaie.GetSalariePoste();
					if (salariePoste != null)
					{
						System.Nullable<Guid> idEtablissementTauxAT = (System.Nullable<Guid>)GetFromPaieAtDate_AvecHistoriques(salariePoste, dsnPaie.HistoriquesSalariePosteEnCours, CstSalariePoste.IdEtablissementTauxAT
							, dateReference, salariePoste.IdEtablissementTauxAT);
						// 3. Récupère le CodeRisque à partir de EtablissementTauxAT
						if (idEtablissementTauxAT.HasValue)
						{
							IEtablissementTauxAT etablissementTauxAT = PaieQueriesHelper.GetEtablissementTauxAT(idEtablissementTauxAT.Value, dsnPaie.MainManager);
							if (etablissementTauxAT != null)
							{
								retour = (string)GetFromPaieAtDate(etablissementTauxAT, CstEtablissementTauxAT.CodeRisque, dateReference, etablissementTauxAT.CodeRisque);
								if (retour == "code1")  // le code par défaut code1 ne doit pas être pris
									retour = null;
							}
						}
					}
				}
			}
			// The office is appended on every path. Example: risk "R" and office "B" give "RB"; no
			// risk and office "B" give "B", since concatenating null yields the other part.
			var bureau = GetBureauATDate(dsnPaie, dateReference);
			if (string.IsNullOrEmpty(bureau) == false)
			{
				retour += bureau;
			}
			return retour;
		}

		internal string GetRisqueAT()
		{
			return GetRisqueATDate(DsnPaie, FinPeriode);
		}


		internal static string GetBureauATDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_Bureau_AT, null);
		}


		/// <summary>
		/// The datum goes through FormatValue first; from P02V01 the formatted value "999.99" is
		/// cleared.
		/// </summary>
		private string _getTauxAT()
		{
			string retour = FormatValue(GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, DadsuFixe_TAUX_AT, null));
            if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P02V01 && retour == "999.99")
            {
                retour = null;
            }
            return retour;
		}

		/// <summary>
		/// The change getters below read the change record of the contract under their own change
		/// name and format the result with FormatValue.
		/// </summary>
		private string _getChangementStatutConventionnel()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementStatutConventionnel));
		}

		private string _getChangementStatutCategorielAA()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementStatutCategorielAA));
		}

		private string _getChangementCodeContrat()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeContrat));
		}

		/// <summary>
		/// This getter returns its value unformatted. It reads Champ_ChangementDateEmbaucheContrat,
		/// while GetFromPaie reaches it through Champ_ChangementDateDebutContrat.
		/// </summary>
		private string _getChangementDateDebut()
		{
			return DsnPaie.GetChangementContratTravail(Champ_ChangementDateEmbaucheContrat);
		}

		private string _getChangementIntituleContrat()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIntituleContrat));
		}

		private string _getChangementUniteQuotiteTravail()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementUniteQuotiteTravail));
		}

		/// <summary>
		/// The quota, reference-quota and salary-reference change getters reset OrigineValeur to
		/// DonneePaie before reading, as their main getters do.
		/// </summary>
		private string _getChangementQuotiteTravail()
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementQuotiteTravail));
		}

		private string _getChangementQuotiteTravailReference()
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementQuotiteTravailReference));
		}

		private string GetChangementCodeRisqueAccidentTravail()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeRisqueAccidentTravail));
		}

		private string _getChangementModaliteTravail()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementModaliteTravail));
		}

		private string _getChangementSalaireReference()
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementSalaireReference));
		}

		private string _getChangementRegimeLocal()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementRegimeLocal));
		}

		private string _getChangementConventionCollective()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementConventionCollective));
		}

		private string _getChangementSIRETAffectation()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementSIRETAffectation));
		}

		private string _getChangementLieuTravailSIRET()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementLieuTravailSIRET));
		}

		private string _getChangementReferenceContrat()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementReferenceContrat));
		}

		private string _getChangementMotifRecours()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementMotifRecours));
		}

		private string _getChangementTauxAbattementFraisProfessionnels()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementTauxAbattementFraisProfessionnels));
		}

		private string _getChangementDetacheExpatrie()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementDetacheExpatrie));
		}

		private string _getChangementCategorieSocioPro()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCategorieSocioPro));
		}

		private string _getChangementComplementPCS_ESE()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementComplementPCS_ESE));
		}

		private string _getChangementFinContratCaisseCongesPayes()
	    {
		    return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementFinContratCaisseCongesPayes));
	    }

		private string GetChangementCodeEmploiStatutairePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeEmploiStatutairePublic));
		}

		private string GetChangementCodeModaliteExercicePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeModaliteExercicePublic));
		}

		private string GetChangementQuotiteTravailPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementQuotiteTravailPublic));
		}

		private string GetChangementTauxTravailTempsPartielPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementTauxTravailTempsPartielPublic));
		}

		private string GetChangementCodeCategorieServicePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeCategorieServicePublic));
		}

		private string GetChangementIndiceBrutPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceBrutPublic));
		}

		private string GetChangementIndiceMajorePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceMajorePublic));
		}

		private string GetChangementNBIPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementNBIPublic));
		}

		private string GetChangementIndiceBruteOriginePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceBrutOriginePublic));
		}

		private string GetChangementIndiceBrutCotisationPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceBrutCotisationPublic));
		}

		private string GetChangementAncienSalariePublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementAncienSalariePublic));
		}

		private string GetChangementIndiceBrutAncienPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceBrutAncienPublic));
		}

		private string GetChangementIndiceBrutOrigineSP()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementIndiceBrutOrigineSP));
		}

		private string GetChangementMaintienContractuelPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementMaintienContractuelPublic));
		}

		private string GetChangementTypeDetachementPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementTypeDetachementPublic));
		}

		private string GetChangementStatutBoeth()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementStatutBoeth));
		}

		private string GetChangementMisADispoExterne_Boeth()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementMisADispoExterne_Boeth));
		}

		private string GetChangementDispositifPublic_Boeth()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementDispositifPublic_Boeth));
		}

		private string GetChangementTauxServiceActif_IEG()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementTauxServiceActif_IEG));
		}

		private string GetChangementNiveauRemuneration_IEG()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementNiveauRemuneration_IEG));
		}

		private string GetChangementEchelon_IEG()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementEchelon_IEG));
		}

		private string GetChangementCoefHierarchique_IEG()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCoefHierarchique_IEG));
		}

		private string GetChangementCollege_IEG()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCollege_IEG));
		}

		private string GetChangementRegime()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementRegime));
		}

		private string GetChangementRegimeVieillesse()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementRegimeVieillesse));
		}

		private string GetChangementCodeStatutCategorielAPECITA()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeStatutCategorielAPECITA));
		}

		private string GetChangementSalarieTempsPartielCotisantTempsPlein()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementSalarieTempsPartielCotisantTempsPlein));
		}

		/// <summary>
		/// The recalculation depth exists only on a DSNPaieP3V2; any other DSNPaie gives null.
		/// </summary>
		private string GetChangementProfondeurRecalculPaie()
		{
			DSNPaieP3V2 dsnPaieP3 = DsnPaie as DSNPaieP3V2;
			if (dsnPaieP3 != null)
				return dsnPaieP3.GetChangementProfondeurRecalculPaie();
			return null;
		}

		private string GetChangementAmenagement_TT()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementAmenagement_TT));
		}

		private string GetChangementPositionnementCCN()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementPOSITIONNEMENT_CCN));
		}

		private string GetChangementRegimeObligatoireAccidentTravail()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementRegimeObligatoireAccidentTravail));
		}

		private string GetChangementCodeStatutEmploi_SecteurPublic()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCodeStatutEmploi_SecteurPublic));
		}

		private string GetChangementEmploisMultiples()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementEmploisMultiples));
		}

		private string GetChangementEmployeursMultiples()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementEmployeursMultiples));
		}

		private string GetChangementGrade()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementGrade));
		}

		private string GetChangementFiness()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementFiness_Geographique));
		}

		private string GetChangementCTI()
		{
			return FormatValue(DsnPaie.GetChangementContratTravail(Champ_ChangementCTI));
		}

        private string _getFinContratDate()
        {
            ISalarieContratTravailDSN ScontratTravailEnCours = DsnPaie.GetFinContratTravail();
            if (ScontratTravailEnCours != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(ScontratTravailEnCours.DateRupture));
            return null;
        }

	    /// <summary>
	    /// In monthly, end-of-contract, single end-of-contract and history declarations, the
	    /// natures listed below force "999" when the declaration is an end-of-contract one or a
	    /// break date exists. Otherwise the end-of-contract record supplies the reason, or null
	    /// when there is no record.
	    /// </summary>
	    private string _getFinContratMotif()
		{
			if ((DsnPaie.DSNNature == NatureDSN.FinContrat) || (DsnPaie.DSNNature == NatureDSN.FinContratUnique) || (DsnPaie.DSNNature == NatureDSN.DSNMensuelle) || (DsnPaie.DSNNature == NatureDSN.RepriseHistorique))
			{
				string codeNatureContratDSN = _getCodeContrat();
				// Example: nature "30" in a monthly declaration with a break date gives "999";
				// without a date it falls through to the record's reason.
				bool forcerMotifFinContrat999 = ((codeNatureContratDSN == "29") || (codeNatureContratDSN == "30") || (codeNatureContratDSN == "31") || (codeNatureContratDSN == "32") || (codeNatureContratDSN == "88") || (codeNatureContratDSN == "89"));
				if (forcerMotifFinContrat999)
				{
					if ((DsnPaie.DSNNature == NatureDSN.FinContrat) || (string.IsNullOrEmpty(_getFinContratDate()) == false))
						return "999";
				}
			}
			ISalarieContratTravailDSN contratTravail = DsnPaie.GetFinContratTravail();
			if (contratTravail != null)
			{
				// From P03V01 the break reason resolved at FinPeriode is checked first; when
				// DSNPaieHelper finds none, the record's own reason is returned.
				if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01)
				{
					// From P4, a DSN break motive resolved at the period end takes precedence and
					// is sent as it is, because ProcessCodePaie is turned off. The value returned
					// is the resolved one.
					string motifRuptureDSN = DSNPaieHelper.GetMotifRuptureDSNContratTravail(contratTravail, FinPeriode);
					if (motifRuptureDSN != null)
					{
						ProcessCodePaie = false;
						return motifRuptureDSN;
					}
				}
				return contratTravail.MotifRupture;
			}
			return null;
		}

        private string _getFinContratDateDernierJourTravaille()
        {
			ISalarieContratTravailDSN sContratTravail = DsnPaie.GetFinContratTravail();
			if (sContratTravail != null)
				return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(sContratTravail.DernierJourTravaille));
			return null;
        }

        /// <summary>
        /// Returns "99.99" when this field has a paid-leave fund value. Failing that, it also
        /// returns "99.99" when any S21.G00.52 group under an S21.G00.50 group of the grandparent
        /// has datum 001 equal to "020"; otherwise it returns null. The first match stops both
        /// loops.
        /// </summary>
        private string _getNbJoursOuvrablesCongesPayesRestants()
        {
            bool hasCodePaie020 = !string.IsNullOrEmpty(_getFinContratCaisseCongesPayes());

            if (!hasCodePaie020)
            {
				// The search starts two levels up, so the field must sit in a group whose parent
				// holds the S21.G00.50 groups; a null grandparent skips the search.
				RubriqueGroupe parent = Parent.Parent;
                if (parent != null)        
                {
                    var rubriques50 = parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == "S21.G00.50");
                    if (rubriques50.Count > 0)
                    {
                        foreach (RubriqueGroupe r50 in rubriques50)
                        {
                            var rubriques52 = r50.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == "S21.G00.52");
                            if (rubriques52.Count > 0)
                            {
                                foreach(RubriqueGroupe r52 in rubriques52)
                                {
                                    RubriqueDonnee rd001 = r52.DonneesEnfantsDuplicationOuSauvegarde.Find(item => item.Numero == "S21.G00.52.001");
                                    if ((rd001 != null) && (rd001.Valeur == "020"))
                                    {
                                        hasCodePaie020 = true;
                                        break;
                                    }
                                }
                            }
                            if (hasCodePaie020)
                                break;
                        }
                    }
                }

            }

            return hasCodePaie020 ? "99.99" : null;
        }

        /// <summary>
        /// Requires an end-of-contract record, then reads _nomDonneeDADSUFixe, which for this field
        /// is RUPTURE_PORTABILITE.
        /// </summary>
        private string _getFinContratPortabilitePrevoyance()
        {
			ISalarieContratTravailDSN ScontratTravailEnCours = DsnPaie.GetFinContratTravail();
			if (ScontratTravailEnCours != null)
				return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
		  return null;
        }

		/// <summary>
		/// In P02V01 the statuses "11", "12" and "13" are cleared; other versions send them.
		/// </summary>
		private string GetFinContratStatutParticulier()
		{
			string finContratStatutParticulier = GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
			if (!string.IsNullOrEmpty(finContratStatutParticulier))
			{
				if ((DsnPaie.VersionDSN == VersionDSN_Cahier.P02V01) || (DsnPaie.VersionDSN == VersionDSN_Cahier.P02V01))
				{
					if ((finContratStatutParticulier == "11") || (finContratStatutParticulier == "12") || (finContratStatutParticulier == "13"))
						finContratStatutParticulier = null;
				}
			}
			return finContratStatutParticulier;
		}
		
		/// <summary>
		/// DSN P3V1 uniquement
		/// </summary>
		private string getFinContratModaliteFinCDDU()
		{
			// Answers only from P03V01, in monthly declarations, for nature "02" or "10" with
			// recourse reason "05" and an end-of-contract record. It returns the record's
			// derogation code if set, otherwise "02".
			if ((DsnPaie.VersionDSN < VersionDSN_Cahier.P03V01) || (DsnPaie.DSNNature != NatureDSN.DSNMensuelle))
				return null;
			string codeNatureContratDSN = _getCodeContrat();
			string motifRecours = GetMotifRecoursAtDate(DsnPaie, FinPeriode);
			if (((codeNatureContratDSN == "02") || (codeNatureContratDSN == "10")) && (motifRecours == "05"))
			{
				ISalarieContratTravailDSN contratTravail = DsnPaie.GetFinContratTravail();
				if (contratTravail != null)
				{
					if (string.IsNullOrEmpty(contratTravail.CddDerog) == false)
						return contratTravail.CddDerog;
					else
						return "02"; // Rupture d'un contrat d'usage de période d'essais sur tout type de CDD
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the notice-months datum only when this group's end-of-contract record has reason
		/// "114"; the null-conditional turns a missing record into null, which fails the
		/// comparison.
		/// </summary>
		private string getFinContratNombreMoisPreavisPap()
		{
			FDSNFinContrat finContrat = DsnPaie.GetFinContratOfGroupe(Parent);
            if (finContrat?.Motif == "114")
			{
				return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
			}
			return null;
		}

		/// <summary>
		/// Gives "01" when the end-of-contract record exists with RefusCDI set, otherwise null.
		/// </summary>
		private string getFinContratRefusCDI()
		{
			if ((DsnPaie.GetFinContratTravail() != null)
				&& (DsnPaie.GetFinContratTravail().RefusCDI))
				return "01";
			else
				return null;
		}

		/// <summary>
		/// From P03V01 with an end-of-contract record, the result is the stored code or an empty
		/// string, which is not the same as null. Without a record, or before P03V01, the result is
		/// null.
		/// </summary>
		private string GetFinContratMaintienAffiliation()
		{
			if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01)
			{
				var sContratTravail = DsnPaie.GetFinContratTravail();
				if (sContratTravail != null)
				{
					// n'envoyer le code que si c'est indiqué dans la fiche fin de contrat
					if (!string.IsNullOrEmpty(sContratTravail.MaintienAffiliation))
						return sContratTravail.MaintienAffiliation;
					else
						return ""; // En P3 il faut remplir avec du blanc lorsqu'il n'y a rien a renseigner sur la rubrique
				}
			}
			return null;
		}

		/// <summary>
		/// Both previous-data getters answer only from P03V01 when DsnPaie has an end-of-contract
		/// signal; they return the former SIRET or the former contract number it holds.
		/// </summary>
		internal string GetDonneesPrecedentesSiret()
		{
			if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01 && DsnPaie.SignalementFinContratDSN != null)
			{
				// fin de contrat ayant fait l'objet d'un signalement (ex fin de contrat de travail vendeur à domicile)
				return DsnPaie.SignalementFinContratDSN.AncienSiretEtabFCTU;
			}
			return null;
		}

		internal string GetDonneesPrecedentesNumeroContrat()
		{
			if (DsnPaie.VersionDSN >= VersionDSN_Cahier.P03V01 && DsnPaie.SignalementFinContratDSN != null)
			{
				// fin de contrat ayant fait l'objet d'un signalement (ex fin de contrat de travail vendeur à domicile)
				return DsnPaie.SignalementFinContratDSN.AncienNumeroContratFCTU;
			}
			return null;
		}

		/// <summary>
		/// Builds the data name from the prefix and the employee's notice number. Example: the
		/// prefix "DEBUT_PREAVIS" and a notice number of 2 give "DEBUT_PREAVIS2", read for the
		/// employee at FinPeriode.
		/// </summary>
		private string _valeurPreavis(string prefixNomDonneeDADSUFixe)
		{
			string nomDonneeDADSUFixe = string.Format("{0}{1}", prefixNomDonneeDADSUFixe, DsnPaie.SalarieEnCours_NumeroPreavis);
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, nomDonneeDADSUFixe, this);
		}
		 
		private string _getFinContratPreavisType()
		{
			return _valeurPreavis("TYPE_PREAVIS");
		}
		 
		private string _getFinContratPreavisDateDebut()
		{
			return _valeurPreavis("DEBUT_PREAVIS");
		}
		 
		private string _getFinContratPreavisDateFin()
		{
			return _valeurPreavis("FIN_PREAVIS");
		}

        /// <summary>
        /// The four unemployment getters read the signal on DsnPaie and convert the chosen date to
        /// DADSU date text; no signal gives null.
        /// </summary>
        private string _getChomageDateReprisePrevue()
        {
            ISalarieChomageSansRuptureDSN signalementChomageSansRupture = DsnPaie.SignalementChomageSansRupture;
            if (signalementChomageSansRupture != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(signalementChomageSansRupture.DateReprisePrevue));
            return null;
        }

        private string _getChomageDernierJourTravaille()
        {
            ISalarieChomageSansRuptureDSN signalementChomageSansRupture = DsnPaie.SignalementChomageSansRupture;
            if (signalementChomageSansRupture != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(signalementChomageSansRupture.DernierJourTravaille));
            return null;
        }

        private string _getChomageDateDebut()
        {
            ISalarieChomageSansRuptureDSN signalementChomageSansRupture = DsnPaie.SignalementChomageSansRupture;
            if (signalementChomageSansRupture != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(signalementChomageSansRupture.DateDebut));
            return null;
        }

        private string _getChomageDateFin()
        {
            ISalarieChomageSansRuptureDSN signalementChomageSansRupture = DsnPaie.SignalementChomageSansRupture;
            if (signalementChomageSansRupture != null)
                return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(signalementChomageSansRupture.DateFin));
            return null;
        }
        
		/// <summary>
		/// Puts the unit, already recoded by version, into the out parameter and returns true only
		/// when it parses as an integer above 21. Example: "33" gives true; "20", an empty unit or
		/// a non-numeric unit gives false. Callers send a zero quota when it returns true.
		/// </summary>
		private static bool _quotitesVides(DSNPaie dsnPaie, UbiDate dateReference, out string uniteQuotite)
		{
			uniteQuotite = GetUniteQuotiteTravailAtDate(dsnPaie, dateReference);
			if (string.IsNullOrEmpty(uniteQuotite))
				return false;
			int v;
			if (!int.TryParse(uniteQuotite, out v))
				return false;

			return v > 21;
		}

		/// <summary>
		/// Only the units "20" and "12" lead the quota fallbacks to the establishment's monthly day
		/// count.
		/// </summary>
		private static bool _estJour(string uniteQuotite)
		{
			return uniteQuotite == "20" || uniteQuotite == "12";
		}

		/// <summary>
		/// Monthly day count derived by DSNPaieHelper.CalculeNbJoursMensuel from the
		/// establishment's annual day count.
		/// </summary>
		private static decimal _etablissementNbJoursMensuel(DSNPaie dsnPaie)
		{
			return DSNPaieHelper.CalculeNbJoursMensuel(dsnPaie.GetEtablissementNbJoursAnnuel());
		}

		/// <summary>
		/// Only P02V01 recodes the unit: "33" becomes "99", and "90" or "99" becomes "99". Example:
		/// "90" gives "99" in P02V01 and stays "90" in later versions.
		/// </summary>
		internal static string GetUniteQuotiteTravailAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			string retour = GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, DadsuFixe_UNITE_TRAVAIL_CONTRACTUEL, null);
			if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
			{
				if (retour == DsnCodePaieP2UniteMesureALaTache)
					retour = DsnCodePaieSansUniteMesure;
				else if ((retour == DsnCodePaieP3SansUniteMesure) || (retour == DsnCodePaieSansUniteMesure))
					retour = DsnCodePaieUniteMesureNonConcerne;
			}
			else if (dsnPaie.VersionDSN == VersionDSN_Cahier.P02V01)
			{
				if (retour == DsnCodePaieP3SansUniteMesure)
					retour = DsnCodePaieSansUniteMesure;
				else if (retour == DsnCodePaieSansUniteMesure)
					retour = DsnCodePaieP3SansUniteMesure;
			}
			return retour;
		}

		private string _getUniteQuotiteTravail()
		{
			return GetUniteQuotiteTravailAtDate(DsnPaie, FinPeriode);
		}

		/// <summary>
		/// Static entry used without a field, so no period sum is available; the payroll datum, the
		/// computed value and the contractual hours are the only sources.
		/// </summary>
		internal static string GetQuotiteTravailSalarieAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return _getQuotiteTravailSalarieAtDate(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// Employee quota, by priority: a non-zero payroll datum; then a non-zero period sum, with
		/// origin set to Somme; then, if DsnPaie allows it, a computed value; and finally the
		/// contractual hours datum. The computed step gives 0 for units above 21 and, for day
		/// units, the establishment's monthly days scaled by the part-time rate. Any other unit
		/// goes to the final datum.
		/// </summary>
		private static string _getQuotiteTravailSalarieAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			System.Nullable<decimal> quotiteTravailSalarieValeurSommeDecimal = null;
			string quotiteTravailSalarieValeurSommeString = null;
			if (rubrique != null)
			{
				var origineValeur = rubrique.OrigineValeur;
				// OrigineValeur is saved and restored around GetValeurSomme, so only the branch
				// that returns the sum changes it.
				quotiteTravailSalarieValeurSommeString = rubrique.GetValeurSomme(null, out quotiteTravailSalarieValeurSommeDecimal);
				rubrique.OrigineValeur = origineValeur;
			}
			// 1 - Priorité 1 : Donnée Paie
			string donneePaieRetour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_DUREE_SALARIE_CONTRAT_MOIS, true, dateReference, rubrique);
			System.Nullable<decimal> res = DADSUDecimalHelper.StringToNullableDecimal(donneePaieRetour);
			if ((res == null) || (res == decimal.Zero))
			{
				// 2 - Priorité 2 : Somme des bulletins de la période de regul ou de la période mensuelle
				if (quotiteTravailSalarieValeurSommeDecimal != null && quotiteTravailSalarieValeurSommeDecimal != decimal.Zero)
				{
					if (rubrique != null)
						rubrique.OrigineValeur = OrigineValeurDADSU.Somme;
					return quotiteTravailSalarieValeurSommeString;
				}
				else if (dsnPaie.CalculQuotiteAutorise())
				{
					// 3 - Priorité 3 : Dans le cas d'une somme nulle pour la période testée, on tente de déterminer si le salarié travaille ou non en temps partiel.
					// Dans le cas d'un salarié en Temps Partiel, on va chercher le ratio par rapport au # d'heures de l'établissement puis calcul du # d'heures du salarié.
					// Dans le cas d'un salarié en non Temps Partiel, on utilise le # d'heures de l'établissement.
					string uniteQuotite;
					if (_quotitesVides(dsnPaie, dateReference, out uniteQuotite))
						return rubrique == null ? "0" : rubrique.DecimalToString(0m);
					if (_estJour(uniteQuotite))
					{
						string tauxTempsPartielRetour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_SAL_TX_TEMPS_TRAVAIL, false, dateReference, rubrique);
						if (string.IsNullOrEmpty(tauxTempsPartielRetour))
							return rubrique == null ? _etablissementNbJoursMensuel(dsnPaie).ToString() : rubrique.DecimalToString(_etablissementNbJoursMensuel(dsnPaie));
						decimal valeur = _etablissementNbJoursMensuel(dsnPaie);
						decimal? tauxTempsPartiel = DADSUDecimalHelper.StringToNullableDecimal(tauxTempsPartielRetour);
						// Example: 20 monthly days and a rate of "80" give 20 * 80 / 100 = 16. A
						// rate of 0 or an unparseable rate keeps the full 20, and an empty rate
						// has already returned the full count above.
						if (tauxTempsPartiel.HasValue && tauxTempsPartiel.Value != 0)
							valeur = valeur * tauxTempsPartiel.Value / 100;
						return rubrique == null ? valeur.ToString() : rubrique.DecimalToString(valeur);
					}
				}
			}
			else
				return donneePaieRetour;
			// Reached when the computation is not allowed, or when the unit is neither above 21
			// nor a day unit, for example unit "10".
			return GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_SAL_HORAIRE_CONTRACTUEL, true, dateReference, rubrique);
		}

		private string _getQuotiteTravailSalarie()
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return _getQuotiteTravailSalarieAtDate(DsnPaie, FinPeriode, this);
		}

		/// <summary>
		/// Static entry without a field; as for the employee quota, the sum step cannot apply.
		/// </summary>
		internal static string GetQuotiteTravailReferenceAtDate(DSNPaie dsnPaie, UbiDate dateReference)
		{
			return _getQuotiteTravailReferenceAtDate(dsnPaie, dateReference, null);
		}

		/// <summary>
		/// Same priorities as the employee quota, using the reference data:
		/// DUREE_REF_CATEGORIE_MOIS, then the sum, then the computed value without a part-time
		/// rate, and finally ETAB_HORAIRE_CONTRACTUEL, read on the establishment rather than the
		/// employee.
		/// </summary>
		private static string _getQuotiteTravailReferenceAtDate(DSNPaie dsnPaie, UbiDate dateReference, DSNRubriqueDonneeContratTravail rubrique)
		{
			System.Nullable<decimal> quotiteTravailReferenceValeurSommeDecimal = null;
			string quotiteTravailReferenceValeurSommeString = null;
			if (rubrique != null)
			{
				var origineValeur = rubrique.OrigineValeur;
				quotiteTravailReferenceValeurSommeString = rubrique.GetValeurSomme(null, out quotiteTravailReferenceValeurSommeDecimal);
				rubrique.OrigineValeur = origineValeur;
			}
			// 1 - Priorité 1 : Donnée Paie
			string donneePaieRetour = GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetSalarie(), DadsuFixe_DUREE_REF_CATEGORIE_MOIS, true, dateReference, rubrique);
			System.Nullable<decimal> res = DADSUDecimalHelper.StringToNullableDecimal(donneePaieRetour);
			if ((res == null) || (res == decimal.Zero))
			{
				// 2 - Priorité 2 : Somme des bulletins de la période de regul ou de la période mensuelle
				if (quotiteTravailReferenceValeurSommeDecimal != null && quotiteTravailReferenceValeurSommeDecimal != decimal.Zero)
				{
					if (rubrique != null)
						rubrique.OrigineValeur = OrigineValeurDADSU.Somme;
					return quotiteTravailReferenceValeurSommeString;
				}
				else if (dsnPaie.CalculQuotiteAutorise())
				{
					// 3 - Priorité 3 : Dans le cas d'une somme nulle pour la période testée, on tente de déterminer si le salarié travaille ou non en temps partiel.
					// Dans le cas d'un salarié en Temps Partiel, on va chercher le ratio par rapport au # d'heures de l'établissement puis calcul du # d'heures du salarié.
					// Dans le cas d'un salarié en non Temps Partiel, on utilise le # d'heures de l'établissement.
					string uniteQuotite;
					if (_quotitesVides(dsnPaie, dateReference, out uniteQuotite))
						return rubrique == null ? "0" : rubrique.DecimalToString(0m);
					if (_estJour(uniteQuotite))
					{
						// Example: an establishment with 20 monthly days gives 20 for a day unit,
						// whatever the employee's rate.
						decimal valeur = _etablissementNbJoursMensuel(dsnPaie);
						return rubrique == null ? valeur.ToString() : rubrique.DecimalToString(valeur);
					}
				}
			}
			else
				return donneePaieRetour;
			return GetValeurDonneeDADSU(dsnPaie, dsnPaie.GetEtablissement(), "ETAB_HORAIRE_CONTRACTUEL", true, dateReference, rubrique);
		}

		private string _getQuotiteTravailReference()
		{
			OrigineValeur = OrigineValeurDADSU.DonneePaie;
			return _getQuotiteTravailReferenceAtDate(DsnPaie, FinPeriode, this);
		}

		/// <summary>
		/// When DsnPaie has no current payslip key, the unpaid absence duration is the employee
		/// quota computed by _getQuotiteTravailSalarieAtDate with this field's sum and origin; with
		/// a key it is null.
		/// </summary>
		private string _getDureeAbsenceNonRemuneree()
		{
			var cleBulletinSourceDeIndemniteDeCongsPayesAcquis = DsnPaie.GetPayslipCurrentKey();
			if (cleBulletinSourceDeIndemniteDeCongsPayesAcquis == null)
				return _getQuotiteTravailSalarieAtDate(DsnPaie, FinPeriode, this);
			return null;
		}
		
		/// <summary>
		/// Returns the absence duration only when all of these hold: there is no current payslip
		/// key, DsnPaie allows activity measures for the grandparent group's nature code and the
		/// parent's unit, and the group nature from the base class is "02". Otherwise it returns
		/// null.
		/// </summary>
		private string _getActiviteMesure()
		{

			var cleBulletinSourceDeIndemniteDeCongsPayesAcquis = DsnPaie.GetPayslipCurrentKey();
			if (cleBulletinSourceDeIndemniteDeCongsPayesAcquis == null)
			{

				string codeNatureGroupeDSN = ((RubriqueBase)Parent)?.Parent?.CodeNature;
				string codeUnite = Parent?.CodeUnite;
				if (DsnPaie.MesureActiviteAutorise(codeNatureGroupeDSN, codeUnite)) 
				{
					string codeNature = base.GetCodeNatureGroupe();
					if (codeNature == "02")
					{
						return _getDureeAbsenceNonRemuneree();
					}
				}
			}
			return null;
		}

        #endregion


		/// <summary>
		/// Dispatches on _nomDonneePaie; without a payroll name, the base class computes the value.
		/// valeurFinale starts false, and among the getters below only the salary-reference and
		/// split-suspension getters can set it. The first equal constant wins, and a name with no
		/// branch is read through _nomDonneeDADSUFixe at FinPeriode.
		/// </summary>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
            {
			if (_nomDonneePaie == null)
				return base.GetFromPaie(objetPaie, out valeurFinale);
			
			valeurFinale = false;

			// Core contract data: dates, statuses, job, nature, regimes, salary reference and
			// collective agreement.
			if (_nomDonneePaie == Champ_DateDebutContratTravail)
						return _getDateDebutContratTravail();

					if (_nomDonneePaie == Champ_DateFinContratTravail)
						return _getDateFinContratTravail();

					if (_nomDonneePaie == Champ_StatutConventionnel)
						return _getStatutConventionnel();

					if (_nomDonneePaie == Champ_StatutCategorielAA)
						return _getStatutCategorielAA();

					if (_nomDonneePaie == Champ_Emploi)
						return _getEmploi();

					if (_nomDonneePaie == Champ_CodeContrat)
						return _getCodeContrat();

					if (_nomDonneePaie == Champ_RegimeLocal)
						return _getRegimeLocal();

					if (_nomDonneePaie == Champ_CodeStatutEmploi_SecteurPublic)
						return GetCodeStatutEmploi();

					if (_nomDonneePaie == Champ_SalaireReference)
						return _getSalaireReference(ref valeurFinale);

					if (_nomDonneePaie == Champ_ConventionCollective)
						return _getConventionCollective();

            // Absence data, followed by the unpaid absence duration and the activity measure,
            // which both depend on the payslip key.
            if (_nomDonneePaie == Champ_DateDebutSuspension)
                return _getDateDebutSuspension();

            if (_nomDonneePaie == Champ_DateFinSuspension)
                return _getDateFinSuspension();

            if (_nomDonneePaie == Champ_MotifSuspension)
                return _getMotifSuspension();

            if (_nomDonneePaie == Champ_DureeAbsenceNonRemuneree)
                return _getDureeAbsenceNonRemuneree();

            if (_nomDonneePaie == Champ_NbJoursOuvresSuspensionFractionnee)
                return GetNbJoursOuvresSuspensionFractionnee(ref valeurFinale);

			if (_nomDonneePaie == Champ_ActiviteMesure)
                return _getActiviteMesure();

			if (_nomDonneePaie == Champ_IntituleContrat)
						return _getIntituleContrat();

		    if (_nomDonneePaie == Champ_ReferenceContrat)
		        return _getReferenceContrat();

            if (_nomDonneePaie == Champ_DateDebutContratTravailPourPrime)
                return _getDateDebutContratTravailPourPrime();

            if (_nomDonneePaie == Champ_EmploisMultiples)
                return _getEmploisMultiples();

            if (_nomDonneePaie == Champ_EmployeursMultiples)
                return _getEmployeursMultiples();

			if (_nomDonneePaie == Champ_RegimeObligatoireAccidentTravail)
                return _getRegimeObligatoireAccidentTravail();

			// AT risk and rate, APECITA and part-time codes; each getter recodes payroll forms
			// into DSN codes.
			if (_nomDonneePaie == Champ_RisqueAT)
				return GetRisqueAT();

			if (_nomDonneePaie == Champ_TauxAT)
				return _getTauxAT();

            if (_nomDonneePaie == Champ_CodeStatutCategorielAPECITA)
                return _getCodeStatutCategorielAPECITA();

            if (_nomDonneePaie == Champ_SalarieTempsPartielCotisantTempsPlein)
                return GetSalarieTempsPartielCotisantTempsPlein();

			if (_nomDonneePaie == Champ_RemunerationPourboire)
				return _getRemunerationPourboire();

			// The user-establishment SIRET is computed without the current-establishment fallback.
			if (_nomDonneePaie == Champ_CodeEtablissementUtilisateur)
		        return GetCodeEtablissementUtilisateur(false);

			if (_nomDonneePaie == Champ_RegimeVieillesse)
                return GetRegimeVieillesse();

			if (_nomDonneePaie == Champ_ModaliteTravail)
		        return GetModaliteTravail();

            if (_nomDonneePaie == Champ_MotifExclusionDSN)
                return GetMotifExclusionDSN();

             if (_nomDonneePaie == Champ_ComplementPCS_ESE)
                return GetComplementPCS_ESE();

			if (_nomDonneePaie == Champ_Grade)
				return GetGrade();

			// Change data; each branch reads the change record under its own change name.
			if (_nomDonneePaie == Champ_ChangementCodeStatutCategorielAPECITA)
                return GetChangementCodeStatutCategorielAPECITA();

            if (_nomDonneePaie == Champ_ChangementSalarieTempsPartielCotisantTempsPlein)
                return GetChangementSalarieTempsPartielCotisantTempsPlein();

			if (_nomDonneePaie == Champ_ProfondeurRecalculPaie)
				return GetChangementProfondeurRecalculPaie();

			if (_nomDonneePaie == Champ_DateChangement)
				return _getDateChangement();

			if (_nomDonneePaie == Champ_ChangementDateDebutContrat)
				return _getChangementDateDebut();

			if (_nomDonneePaie == Champ_ChangementStatutConventionnel)
				return _getChangementStatutConventionnel();

			if (_nomDonneePaie == Champ_ChangementStatutCategorielAA)
				return _getChangementStatutCategorielAA();

			if (_nomDonneePaie == Champ_ChangementCodeContrat)
				return _getChangementCodeContrat();

			if (_nomDonneePaie == Champ_ChangementIntituleContrat)
				return _getChangementIntituleContrat();

			if (_nomDonneePaie == Champ_ChangementUniteQuotiteTravail)
				return _getChangementUniteQuotiteTravail();

			if (_nomDonneePaie == Champ_ChangementQuotiteTravail)
				return _getChangementQuotiteTravail();

			if (_nomDonneePaie == Champ_ChangementQuotiteTravailReference)
				return _getChangementQuotiteTravailReference();

			if (_nomDonneePaie == Champ_ChangementCodeRisqueAccidentTravail)
				return GetChangementCodeRisqueAccidentTravail();

			if (_nomDonneePaie == Champ_ChangementModaliteTravail)
				return _getChangementModaliteTravail();

			if (_nomDonneePaie == Champ_ChangementSalaireReference)
				return _getChangementSalaireReference();

			if (_nomDonneePaie == Champ_ChangementRegimeLocal)
				return _getChangementRegimeLocal();

			if (_nomDonneePaie == Champ_ChangementConventionCollective)
				return _getChangementConventionCollective();

			if (_nomDonneePaie == Champ_ChangementSIRETAffectation)
				return _getChangementSIRETAffectation();

			if (_nomDonneePaie == Champ_ChangementLieuTravailSIRET)
				return _getChangementLieuTravailSIRET();

			if (_nomDonneePaie == Champ_ChangementReferenceContrat)
				return _getChangementReferenceContrat();

			if (_nomDonneePaie == Champ_ChangementMotifRecours)
				return _getChangementMotifRecours();

			if (_nomDonneePaie == Champ_ChangementTauxAbattementFraisProfessionnels)
				return _getChangementTauxAbattementFraisProfessionnels();

			if (_nomDonneePaie == Champ_ChangementDetacheExpatrie)
				return _getChangementDetacheExpatrie();

			if (_nomDonneePaie == Champ_ChangementCategorieSocioPro)
				return _getChangementCategorieSocioPro();

			if (_nomDonneePaie == Champ_ChangementComplementPCS_ESE)
				return _getChangementComplementPCS_ESE();

			if (_nomDonneePaie == Champ_ChangementFinContratCaisseCongesPayes)
				return _getChangementFinContratCaisseCongesPayes();

			if (_nomDonneePaie == Champ_ChangementCodeEmploiStatutairePublic)
				return GetChangementCodeEmploiStatutairePublic();

			if (_nomDonneePaie == Champ_ChangementCodeModaliteExercicePublic)
				return GetChangementCodeModaliteExercicePublic();

			if (_nomDonneePaie == Champ_ChangementQuotiteTravailPublic)
				return GetChangementQuotiteTravailPublic();

			if (_nomDonneePaie == Champ_ChangementTauxTravailTempsPartielPublic)
				return GetChangementTauxTravailTempsPartielPublic();

			if (_nomDonneePaie == Champ_ChangementCodeCategorieServicePublic)
				return GetChangementCodeCategorieServicePublic();

			if (_nomDonneePaie == Champ_ChangementIndiceBrutPublic)
				return GetChangementIndiceBrutPublic();

			if (_nomDonneePaie == Champ_ChangementIndiceMajorePublic)
				return GetChangementIndiceMajorePublic();

			if (_nomDonneePaie == Champ_ChangementNBIPublic)
				return GetChangementNBIPublic();

			if (_nomDonneePaie == Champ_ChangementIndiceBrutOriginePublic)
				return GetChangementIndiceBruteOriginePublic();

			if (_nomDonneePaie == Champ_ChangementIndiceBrutCotisationPublic)
				return GetChangementIndiceBrutCotisationPublic();

			if (_nomDonneePaie == Champ_ChangementAncienSalariePublic)
				return GetChangementAncienSalariePublic();

			if (_nomDonneePaie == Champ_ChangementIndiceBrutAncienPublic)
				return GetChangementIndiceBrutAncienPublic();

			if (_nomDonneePaie == Champ_ChangementIndiceBrutOrigineSP)
				return GetChangementIndiceBrutOrigineSP();

			if (_nomDonneePaie == Champ_ChangementMaintienContractuelPublic)
				return GetChangementMaintienContractuelPublic();

			if (_nomDonneePaie == Champ_ChangementTypeDetachementPublic)
				return GetChangementTypeDetachementPublic();

			if (_nomDonneePaie == Champ_ChangementStatutBoeth)
				return GetChangementStatutBoeth();

			if (_nomDonneePaie == Champ_ChangementMisADispoExterne_Boeth)
				return GetChangementMisADispoExterne_Boeth();

			if (_nomDonneePaie == Champ_ChangementDispositifPublic_Boeth)
				return GetChangementDispositifPublic_Boeth();

			if (_nomDonneePaie == Champ_ChangementTauxServiceActif_IEG)
				return GetChangementTauxServiceActif_IEG();

			if (_nomDonneePaie == Champ_ChangementNiveauRemuneration_IEG)
				return GetChangementNiveauRemuneration_IEG();

			if (_nomDonneePaie == Champ_ChangementEchelon_IEG)
				return GetChangementEchelon_IEG();

			if (_nomDonneePaie == Champ_ChangementCoefHierarchique_IEG)
				return GetChangementCoefHierarchique_IEG();

			if (_nomDonneePaie == Champ_ChangementCollege_IEG)
				return GetChangementCollege_IEG();

			if (_nomDonneePaie == Champ_ChangementRegime)
				return GetChangementRegime();

			if (_nomDonneePaie == Champ_ChangementRegimeVieillesse)
				return GetChangementRegimeVieillesse();

			if (_nomDonneePaie == Champ_ChangementAmenagement_TT)
				return GetChangementAmenagement_TT();

			if (_nomDonneePaie == Champ_ChangementPOSITIONNEMENT_CCN)
				return GetChangementPositionnementCCN();

			if (_nomDonneePaie == Champ_ChangementRegimeObligatoireAccidentTravail)
				return GetChangementRegimeObligatoireAccidentTravail();

			if (_nomDonneePaie == Champ_ChangementCodeStatutEmploi_SecteurPublic)
				return GetChangementCodeStatutEmploi_SecteurPublic();

			if (_nomDonneePaie == Champ_ChangementEmploisMultiples)
				return GetChangementEmploisMultiples();

			if (_nomDonneePaie == Champ_ChangementEmployeursMultiples)
				return GetChangementEmployeursMultiples();

			if (_nomDonneePaie == Champ_ChangementGrade)
				return GetChangementGrade();

			if (_nomDonneePaie == Champ_ChangementFiness_Geographique)
				return GetChangementFiness();

			if (_nomDonneePaie == Champ_ChangementCTI)
				return GetChangementCTI();

			// Work-place data: the SIRET field uses the establishment fallback, and the
			// other-establishment field does not.
			if (_nomDonneePaie == Champ_LieuTravailSIRET)
		        return _getLieuTravailSIRET(true);

            if (_nomDonneePaie == Champ_LieuTravailAutreEtablissementSIRET)
				return _getLieuTravailSIRET(false);

			if (_nomDonneePaie == Champ_LieuTravailAPE)
                return _getLieuTravailAPE();

			if (_nomDonneePaie == Champ_LieuTravailNumeroNatureVoie)
                return _getLieuTravailNumeroNatureVoie();

            if (_nomDonneePaie == Champ_LieuTravailCodePostal)
                return _getLieuTravailCodePostal();

		    if (_nomDonneePaie == Champ_LieuTravailLocalite)
		        return _getLieuTravailLocalite();

		    if (_nomDonneePaie == Champ_LieuTravailCodeDistributionEtranger)
		        return _getLieuTravailCodeDistributionEtranger();

			if (_nomDonneePaie == Champ_LieuTravailPays)
		        return _getLieuTravailPays();

			if (_nomDonneePaie == Champ_LieuTravailComplementLocalisation)
                return _getLieuTravailComplementLocalisation();

			if (_nomDonneePaie == Champ_LieuTravailServiceDistribution)
				return _getLieuTravailServiceDistribution();

			if (_nomDonneePaie == Champ_LieuTravailNatureJuridique)
                return _getLieuTravailNatureJuridique();

			if (_nomDonneePaie == Champ_LieuTravailCodeINSEECommune)
				return GetLieuTravailCodeINSEECommune();

			// End-of-contract data, including the paid-leave and notice fields.
			if (_nomDonneePaie == Champ_FinContratDate)
				return _getFinContratDate();

			if (_nomDonneePaie == Champ_FinContratMotif)
				return _getFinContratMotif();

			if (_nomDonneePaie == Champ_FinContratDateDernierJourTravaille)
				return _getFinContratDateDernierJourTravaille();
            
            if (_nomDonneePaie == Champ_FinContratCaisseCongesPayes)
				return _getFinContratCaisseCongesPayes();

			if (_nomDonneePaie == Champ_NbJoursOuvrablesCongesPayesRestants)
				return _getNbJoursOuvrablesCongesPayesRestants();

			if (_nomDonneePaie == Champ_FinContratPortabilitePrevoyance)
				return _getFinContratPortabilitePrevoyance();

			if (_nomDonneePaie == Champ_FinContratStatutParticulier)
				return GetFinContratStatutParticulier();

			if (_nomDonneePaie == Champ_FinContratModaliteFinCDDU)
				return getFinContratModaliteFinCDDU();

			if (_nomDonneePaie == Champ_FinContratNombreMoisPreavisPap)
                return getFinContratNombreMoisPreavisPap();

            if (_nomDonneePaie == ChampFinContratMaintienAffiliation)
                return GetFinContratMaintienAffiliation();

            if (_nomDonneePaie == Champ_FinContratPreavisType)
				return _getFinContratPreavisType();

			if (_nomDonneePaie == Champ_FinContratPreavisDateDebut)
				return _getFinContratPreavisDateDebut();

			if (_nomDonneePaie == Champ_FinContratPreavisDateFin)
				return _getFinContratPreavisDateFin();

			// Unemployment signal dates, then the quota fields, which may use period sums.
			if (_nomDonneePaie == Champ_ChomageDateReprisePrevue)
                return _getChomageDateReprisePrevue();

            if (_nomDonneePaie == Champ_ChomageDernierJourTravaille)
                return _getChomageDernierJourTravaille();

            if (_nomDonneePaie == Champ_ChomageDateDebut)
                return _getChomageDateDebut();

            if (_nomDonneePaie == Champ_ChomageDateFin)
                return _getChomageDateFin();

		    if (_nomDonneePaie == Champ_QuotiteTravailSalarie)
		        return _getQuotiteTravailSalarie();

		    if (_nomDonneePaie == Champ_QuotiteTravailReference)
		        return _getQuotiteTravailReference();

			if (_nomDonneePaie == ChampUniteQuotiteTravail)
				return _getUniteQuotiteTravail();

			// Hardship data, FCTU date, public part-time rate, show data, CTI and
			// previous-contract data.
			if (_nomDonneePaie == Champ_FacteurPenibilite)
				return GetFacteurPenibilite();

			if (_nomDonneePaie == Champ_NumeroContrat)
				return GetNumeroContrat();

            if (_nomDonneePaie == Champ_AnneeRattachement)
                return GetAnneeRattachement();

			if (_nomDonneePaie == Champ_DateDSNMensuelleDonneesFCTU)
                return GetDateDSNMensuelleDonneesFCTU();

			if (_nomDonneePaie == Champ_TauxTravailTempsPartielPublic)
				return GetTauxTravailTempsPartielPublic();

            if (_nomDonneePaie == Champ_NumLabelSpectacle)
                return GetNumLabelSpectacle();

            if (_nomDonneePaie == Champ_NumLicenceSpectacle)
                return GetNumLicenceSpectacle();

            if (_nomDonneePaie == Champ_StatutOrganisateurSpectacle)
                return GetStatutOrganisateurSpectacle();

			if (_nomDonneePaie == Champ_CTI)
				return GetCTI();

			if (_nomDonneePaie == Champ_DonneesPrecedentes_Siret)
				return GetDonneesPrecedentesSiret();

			if (_nomDonneePaie == Champ_DonneesPrecedentes_NumeroContrat)
				return GetDonneesPrecedentesNumeroContrat();

			if (_nomDonneePaie == Champ_FinContratRefusCDI)
			  return getFinContratRefusCDI();

			// Fallback: any other mapped name, such as Champ_CategorieSocioPro, is read under its
			// fixed data name (CATEGORIE_SOCIOPRO) for the employee at the period end, with this
			// field passed along.
			return GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
            }
		
		/// <summary>
		/// Pairs used for membership tests; each list holds the payroll code and the DSN code that
		/// map to the same output.
		/// </summary>
		private static readonly List<string> ApecitaNonCadres = new List<string> { ApecitaNonCadre, ApecitaDSNNonCadre };
		private static readonly List<string> ApecitaCadres = new List<string> { ApecitaCadre, ApecitaDSNCadre };
		private static readonly List<string> MsaTpsPartBases = new List<string> { MsaTpsPartBase, DsnMsaTpsPartBase };
		private static readonly List<string> DsnMsaTpsPartComplementaires = new List<string> { MsaTpsPartComplementaire, DsnMsaTpsPartComplementaire };
		/// <summary>
		/// Lock object guarding the first build of AssociationsRubriqueVariable. Static readonly
		/// fields are initialised before any static member is first used, so it exists by the time
		/// the property runs.
		/// </summary>
		private static readonly UbiLock _valueLock = new UbiLock();

		/// <summary>
		/// Backing field of AssociationsRubriqueVariable; null until the first read builds it.
		/// </summary>
		private static Dictionary<string, string> _associationsRubriqueVariable = null;
		/// <summary>
		/// The hardship getters answer only when DsnPaie.PenibiliteEnCours is set. The factor is
		/// taken from that record, the contract number is the contract reference at FinPeriode, and
		/// the year is the year of its Annee date.
		/// </summary>
		private string GetFacteurPenibilite()
		{
			ISalarieContratTravailDSNPenibilite ScontratTravailEnCours = DsnPaie.PenibiliteEnCours;
			if (ScontratTravailEnCours != null)
				return ScontratTravailEnCours.FacteurPenibilite;
			return null;
		}			
		
		private string GetNumeroContrat()
		{
			ISalarieContratTravailDSNPenibilite ScontratTravailEnCours = DsnPaie.PenibiliteEnCours;
			if (ScontratTravailEnCours != null)
				return GetReferenceContratAtDate(DsnPaie, FinPeriode);
			return null;
		}

        private string GetAnneeRattachement()
		{
            ISalarieContratTravailDSNPenibilite ScontratTravailEnCours = DsnPaie.PenibiliteEnCours;
            if (ScontratTravailEnCours != null)
                return ScontratTravailEnCours.Annee.Year.ToString();
            return null;
        }

        /// <summary>
        /// Sends the first day of the FCTU main month as DADSU date text; null when DsnPaie has no
        /// such month.
        /// </summary>
        private string GetDateDSNMensuelleDonneesFCTU()
        {
            if (DsnPaie.DateMoisPrincipalFCTU != null)
            {
                return DADSUPaieDateHelper.UbiDateToString(DsnPaie.DateMoisPrincipalFCTU.BegOfMonth);
            }
            return null;
        }
    }
}
