using System;
using System.Collections.Generic;
using System.Xml.Schema;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Script;
using Valdera.Security.Model;

using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using TypeVersionDADSU = AlteTra.Model.DeclarationDADSU.VersionDADSU;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    [Serializable()]
    public class RubriqueDonneeSalarie : RubriqueDonneePaie
    {
        private readonly string _nomDonneePaie;
        private readonly string _nomDonneeDADSUFixe;

        private static readonly UbiLock _valueLock = new UbiLock();

        #region Champs sur le salarié de niveau I
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NoSS = "Salarie_NoSS";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NomFamille = "Salarie_NomFamille";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_Prenom = "Salarie_Prenom";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NomUsage = "Salarie_NomUsage";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PrenomUsage = "Salarie_PrenomUsage";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_Surnom = "Salarie_Surnom";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_Civilite = "Salarie_Civilite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateNaissance = "Salarie_DateNaissance";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateNaissanceInconnue = "Salarie_DateNaissanceInconnue";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CommuneNaissance = "Salarie_CommuneNaissance";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DepartementNaissance = "Salarie_DepartementNaissance";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PaysNaissance = "Salarie_PaysNaissance";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PaysNationalite = "Salarie_PaysNationalite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_Code = "Salarie_Code";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_Email = "Salarie_Email";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateDebutPenibilite = "Salarie_DateDebutPenibilite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateFinPenibilite = "Salarie_DateFinPenibilite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_FacteurPenibilite = "Salarie_FacteurPenibilite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateAncienneteEntreprise = "Salarie_DateAncienneteEntreprise";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateEntree = "Salarie_DateEntree";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DatePremiereEntree = "Salarie_DatePremiereEntree";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateFinContratTravail = "Salarie_DateFinContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RemunerationMultiEtablissement = "Salarie_RemunerationMultiEtablissement";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_VersementIndemniteTransactionnelle = "Salarie_VersementIndemniteTransactionnelle";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DureeAnnuelTravail1200_400 = "Salarie_DureeAnnuelTravail1200_400";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PremierePeriodeTrimestrielTravail120 = "Salarie_PremierePeriodeTrimestrielTravail120";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DernierePeriodeTrimestrielTravail120 = "Salarie_DernierePeriodeTrimestrielTravail120";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PremierMoisTravail60 = "Salarie_PremierMoisTravail60";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DernierMoisTravail60 = "Salarie_DernierMoisTravail60";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TypePreavis = "Salarie_TypePreavis";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DebutTypePreavis = "Salarie_DebutTypePreavis";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_FinTypePreavis = "Salarie_FinTypePreavis";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du salarié donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_FacteurRisquePenibilite = "Salarie_FacteurRisquePenibilite";
        public const string Prefixe_FacteurRisquePenibilite = "CODE_PENIBILITE_";
        #endregion

        #region Champs sur le contrat de niveau II
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeExonerationAssuranceChomage = "Salarie_CodeExonerationAssuranceChomage";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeUniteTempsTravail = "Salarie_CodeUniteTempsTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_QualifiantTempsTravail = "Salarie_QualifiantTempsTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_AncienneteProfessionBTP = "Salarie_AncienneteProfessionBTP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DureeTravailContractuelSalarieBTP = "Salarie_DureeTravailContractuelSalarieBTP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_UniteTempsTravailContractuel = "Salarie_UniteTempsTravailContractuel";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TypeHoraire = "Salarie_TypeHoraire";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_StatutCotisant = "Salarie_StatutCotisant";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DernierJourTravaille = "Salarie_DernierJourTravaille";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TauxAbattementFraisProfessionnels = "Salarie_TauxAbattementFraisProfessionnels";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CategorieSocioProfessionnelle = "Salarie_CategorieSocioProfessionnelle";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ComplementSocioProfessionnelle = "Salarie_ComplementSocioProfessionnelle";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_SectionPrudhomale = "Salarie_SectionPrudhomale";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_MetierBTP = "Salarie_MetierBTP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ClassificationQualification = "Salarie_ClassificationQualification";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodePopulation = "Salarie_CodePopulation";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_EmployeursMultiples = "Salarie_EmployeursMultiples";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_EmploisMultiples = "Salarie_EmploisMultiples";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PeriodicitePaiement = "Salarie_PeriodicitePaiement";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TravailFrontalier = "Salarie_TravailFrontalier";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ZoneGeographique = "Salarie_ZoneGeographique";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_LienParente = "Salarie_LienParente";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DroitContratTravail = "Salarie_DroitContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_IntituleContratTravail = "Salarie_IntituleContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ReferenceContratTravail = "Salarie_ReferenceContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ModaliteRemuneration = "Salarie_ModaliteRemuneration";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ModaliteActivite = "Salarie_ModaliteActivite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NatureCaisseCP = "Salarie_NatureCaisseCP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NumeroCaisseCP = "Salarie_NumeroCaisseCP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_UniteTempsTravail = "Salarie_UniteTempsTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TauxTravailTempsPartiel = "Salarie_TauxTravailTempsPartiel";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ModaliteTravail = "Salarie_ModaliteTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DureeTravailContractuelSalarie = "Salarie_DureeTravailContractuelSalarie";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RegimeObligatoireMaladie = "Salarie_RegimeObligatoireMaladie";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RegimeObligatoireAccidentTravail = "Salarie_RegimeObligatoireAccidentTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RegimeObligatoireVieillesse = "Salarie_RegimeObligatoireVieillesse";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RegimeObligatoireExtension = "Salarie_RegimeObligatoireExtension";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RemunerationPourboire = "Salarie_RemunerationPourboire";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeCPAM = "Salarie_CodeCPAM";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_RangNaissance = "Salarie_RangNaissance";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeAssujettissementAssuranceChomage = "Salarie_CodeAssujettissementAssuranceChomage";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeExonerationRetraite = "Salarie_CodeExonerationRetraite";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CodeAssujettissementGarantieSalaires = "Salarie_CodeAssujettissementGarantieSalaires";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateSignatureEmploiAide = "Salarie_DateSignatureEmploiAide";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ReferenceEmploiAide = "Salarie_ReferenceEmploiAide";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateDebutContratTravail = "Salarie_DateDebutContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_MotifRuptureContratTravail = "Salarie_MotifRuptureContratTravail";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateNotificationRupture = "Salarie_DateNotificationRupture";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateLicenciement = "Salarie_DateLicenciement";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ClauseNonConcurrence = "Salarie_ClauseNonConcurrence";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ClasseExtensionCNBF = "Salarie_ClasseExtensionCNBF";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NumeroAdhesionCIBTP = "Salarie_NumeroAdhesionCIBTP";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_BeneficiaireAssuranceChomage = "Salarie_BeneficiaireAssuranceChomage";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_TypeSalaireMoyen = "Salarie_TypeSalaireMoyen";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CollegePrudhomale = "Salarie_CollegePrudhomale";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_AffiliationFNC = "Salarie_AffiliationFNC";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_CategorieAbattement = "Salarie_CategorieAbattement";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_AssujettiPublic = "Salarie_AssujettiPublic";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_ConventionPublic = "Salarie_ConventionPublic";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_EmployeurPublic = "Salarie_EmployeurPublic";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_AffectationPublic = "Salarie_AffectationPublic";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_DateSignatureRuptureConventionnelle = "Salarie_DateSignatureRuptureConventionnelle";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NombreMoisPreavisPap = "Salarie_NombreMoisPreavisPap";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_NumeroTechniqueTemporaire = "Salarie_NumeroTechniqueTemporaire";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PASTypeTaux = "Salarie_PAS_TypeTaux";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PASIDTaux = "Salarie_PAS_IDTaux";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_PASTaux = "Salarie_PAS_Taux";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_MaintienDecalageSocial = "Salarie_MaintienDecalageSocial";
        /// <summary>
        /// Nom à utiliser pour récupérer la donnée correspondant à la rubrique du contrat donnée dans DADSU à partir du salarié
        /// </summary>
        public const string Champ_MotifCDD = "Salarie_MotifCDD";
        #endregion

        #region Constructeur de RubriqueDonneeSalarie
        /// <summary>
        /// Constructeur de RubriqueDonneeSalarie
        /// </summary>
        /// <param name="parent">Parent dans l'arborescence des données</param>
        /// <param name="rubriqueCahierTechnique">Rubrique technique associée</param>
        /// <param name="rubriqueCached">Rubrique cahier REEL associée</param>
        public RubriqueDonneeSalarie(RubriqueGroupe parent, AlteTra.CalculsDADSU.Cahier.SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached) :
            base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            ((DADSUPaie)Dadsu).CorrespondancesSalarieDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);

            // A field number with no payroll correspondence leaves both names null. GetFromPaie
            // then defers to the base class, and SetToPaie returns false.
            if (_nomDonneePaie != null)
            {
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
            }
            if (_nomDonneeDADSUFixe != null)
            {
                // Cas du facteur de pénibilité
                if (_nomDonneeDADSUFixe.EndsWith("%%"))
                {
                    _nomDonneeDADSUFixe = _nomDonneeDADSUFixe.Replace("%%", "");
                }
            }
        }
        #endregion

        #region GetFromPaie
        #region Salaries fournissant directement la valeur
        #region Informations profil

        private string GetNoSS()
        {
            return DadsuPaie.GetSalarie().NoSSNumero;
        }

        private bool SetNoSS(string value)
        {
            DadsuPaie.GetSalarie().NoSSNumero = value;
            return true;
        }

        private string GetNomFamille()
        {
            ISalarie salarie = DadsuPaie.GetSalarie();
            // For "Mme" the family name is the birth name and Nom holds the married name. For
            // everyone else Nom is the family name. The setter mirrors this so a read after a
            // write returns the same value.
            if (salarie.Civilite == CiviliteEnum.Mme)
            {
                return salarie.NomNaissance;
            }
            return salarie.Nom;
        }

        private bool SetNomFamille(string value)
        {
            ISalarie salarie = DadsuPaie.GetSalarie();
            if (salarie.Civilite == CiviliteEnum.Mme)
            {
                salarie.NomNaissance = value;
            }
            else
            {
                salarie.Nom = value;
            }
            return true;
        }

        private string GetPrenom()
        {
            return DadsuPaie.GetSalarie().Prenom;
        }

        private bool SetPrenom(string value)
        {
            DadsuPaie.GetSalarie().Prenom = value;
            return true;
        }

        private string GetNomUsage()
        {
            ISalarie salarie = DadsuPaie.GetSalarie();
            // For "Mme" the usage name is Nom, the married name, matching the split in
            // GetNomFamille.
            if (salarie.Civilite == CiviliteEnum.Mme)
            {
                return salarie.Nom;
            }
            return salarie.NomUsage;
        }

        private bool SetNomUsage(string value)
        {
            ISalarie salarie = DadsuPaie.GetSalarie();
            if (salarie.Civilite == CiviliteEnum.Mme)
            {
                salarie.Nom = value;
            }
            else
            {
                salarie.NomUsage = value;
            }
            return true;
        }

        private string GetPrenomUsage()
        {
            return DadsuPaie.GetSalarie().PrenomUsage;
        }

        private bool SetPrenomUsage(string value)
        {
            DadsuPaie.GetSalarie().PrenomUsage = value;
            return true;
        }

        private string GetSurnom()
        {
            return DadsuPaie.GetSalarie().Surnom;
        }

        private bool SetSurnom(string value)
        {
            DadsuPaie.GetSalarie().Surnom = value;
            return true;
        }

        private string GetCivilite()
        {
            CiviliteEnum civilite = DadsuPaie.GetSalarie().Civilite;
            // From _2010 "Mlle" is reported as "Mme". Reading back through SetCivilite therefore
            // stores "Mme".
            if (DadsuPaie.DADSUStockee.Version >= TypeVersionDADSU._2010 && civilite == CiviliteEnum.Mlle)
            {
                civilite = CiviliteEnum.Mme;
            }

            return PaieUbiquisHelper.EnumToString(civilite);
        }

        private bool SetCivilite(string value)
        {
            DadsuPaie.GetSalarie().Civilite = (CiviliteEnum)PaieUbiquisHelper.StringToEnum(typeof(CiviliteEnum), value);
            return true;
        }

        private string GetDateNaissance()
        {
            ISalarie salarie = DadsuPaie.GetSalarie();

            string dateNaissance = DADSUPaieDateHelper.UbiDateToString(salarie.DateNaissance);
            // An empty birth date falls back to the value stored under the unknown-birth-date
            // variable, if that variable is associated.
            if (string.IsNullOrEmpty(dateNaissance))
            {
                string nomDonneeDADSUDateNaissanceInconnue;
                AssociationsRubriqueVariable.TryGetValue(Champ_DateNaissanceInconnue, out nomDonneeDADSUDateNaissanceInconnue);

                if (!string.IsNullOrEmpty(nomDonneeDADSUDateNaissanceInconnue))
                {
                    dateNaissance = GetFromDonneeDADSUFixe(salarie, nomDonneeDADSUDateNaissanceInconnue);
                }
            }
            return dateNaissance;
        }

        private bool SetDateNaissance(string value)
        {
            // An empty or unparsable date leaves the stored birth date unchanged and returns
            // false.
            if (!string.IsNullOrEmpty(value))
            {
                UbiDate dateNaissance = DADSUPaieDateHelper.StringToUbiDate(value);
                if (dateNaissance != null)
                {
                    DadsuPaie.GetSalarie().DateNaissance = dateNaissance;
                    return true;
                }
            }
            return false;
        }

        private string GetCommuneNaissance()
        {
            return DadsuPaie.GetSalarie().CommuneNaissance;
        }

        private bool SetCommuneNaissance(string value)
        {
            DadsuPaie.GetSalarie().CommuneNaissance = value;
            return true;
        }

        private string GetDepartementNaissance()
        {
            return DadsuPaie.GetSalarie().DepartementNaissance;
        }

        private bool SetDepartementNaissance(string value)
        {
            DadsuPaie.GetSalarie().DepartementNaissance = value;
            return true;
        }

        private string GetPaysNaissance()
        {
            IPays pays = PaieQueriesHelper.GetSalariePaysNaissance(DadsuPaie.GetSalarie(), DadsuPaie.MainManager);
            return RubriqueDonneePaieHelper.GetPaysCodeISO2(pays);
        }

        private bool SetPaysNaissance(string value)
        {
            DadsuPaie.GetSalarie().IdPaysNaissance = RubriqueDonneePaieHelper.SetPaysCodeISO2(value, DadsuPaie.MainManager);
            return true;
        }

        private string GetPaysNationalite()
        {
            IPays pays = PaieQueriesHelper.GetSalariePaysNationalite(DadsuPaie.GetSalarie(), DadsuPaie.MainManager);
            return RubriqueDonneePaieHelper.GetPaysCodeISO2(pays);
        }

        private bool SetPaysNationalite(string value)
        {
            DadsuPaie.GetSalarie().IdPaysNationalite = RubriqueDonneePaieHelper.SetPaysCodeISO2(value, DadsuPaie.MainManager);
            return true;
        }

        private string GetCode()
        {
            return DadsuPaie.GetSalarie().Code;
        }

        private bool SetCode(string value)
        {
            DadsuPaie.GetSalarie().Code = value;
            return true;
        }

        private string GetEmail()
        {
            IAdresse adresse = DadsuPaie.GetSalarieAdresse();
            if (adresse != null)
            {
                return adresse.Email;
            }
            return null;
        }

        private bool SetEmail(string value)
        {
            // Without an address the e-mail is silently dropped, but the call still reports
            // success.
            IAdresse adresse = DadsuPaie.GetSalarieAdresse();
            if (adresse != null)
            {
                adresse.Email = value;
            }
            return true;
        }

        private string GetDateDebutPenibilite()
        {
            List<UbiDate> datesPenibilite = DadsuPaie.GetSalariePeriodePenibilite();
            // Index 0 is the start and index 1 is the end of the hardship period. Each getter
            // returns null when its entry is missing.
            if (datesPenibilite != null && datesPenibilite.Count > 0)
            {
                return DADSUPaieDateHelper.UbiDateToString(datesPenibilite[0]);
            }
            return null;
        }

        private string GetDateFinPenibilite()
        {
            List<UbiDate> datesPenibilite = DadsuPaie.GetSalariePeriodePenibilite();
            if (datesPenibilite != null && datesPenibilite.Count > 1)
            {
                return DADSUPaieDateHelper.UbiDateToString(datesPenibilite[1]);
            }
            return null;
        }

        private string GetFacteurPenibilite()
        {
            return DadsuPaie.GetSalarieFacteurPenibilite();
        }

        /// <summary>
        /// Indique si le motif rupture PAP du contrat de travail sur 1 période est un PAP
        /// </summary>
        /// <returns>Vrai si c'est un PAP, faux sinon</returns>
        public bool EstMotifRupturePap()
        {
            FSalarie salarie = Dadsu.FindSalarie(this);
            // Code "100" of the contract's termination reason marks a PAP. A missing employee
            // counts as not PAP.
            if (salarie?.AEDMotifRuptureContratTravail == "100")
            {
                return true;
            }
            return false;
        }

        private string GetNombreMoisPreavisPap()
        {
            // Vrai motif de fin = PAP
            if (EstMotifRupturePap())
            {
                // The number of notice months is reported only for a PAP termination; otherwise it
                // is null.
                return GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            }
            return null;
        }

        private string GetDateAncienneteEntreprise()
        {
            IDADSUSalariePeriodeActivite periodeActivite = DadsuPaie.GetPeriodeActivite();

            if (periodeActivite == null)
            {
                return null;
            }

            // If the field has no association, null is returned without reading any value.
            string nomDonneeDADSUAncienneteEntreprise = string.Empty;
            if (!AssociationsRubriqueVariable.TryGetValue(Champ_DateAncienneteEntreprise, out nomDonneeDADSUAncienneteEntreprise))
            {
                return null;
            }

            string valeur = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomDonneeDADSUAncienneteEntreprise);

            // The stored value must parse as a date. It is normalised through ddMMyyyy before
            // being compared with the end of the activity period.
            if (DateTime.TryParse(valeur, out DateTime dateAnciennetePourCalcul))
            {
                var dateUbiAnciennete = new UbiDate(DADSUDateHelper.StringToDateTime($"{dateAnciennetePourCalcul:ddMMyyyy}"));
                // Seniority is produced only when the period end is on or after the seniority
                // date. A later seniority date gives null rather than a negative duration.
                if (dateUbiAnciennete != null && periodeActivite.DateFin != null && periodeActivite.DateFin >= dateUbiAnciennete)
                {
                    // NbMois returns a month count. It is split as years = months / 12 and rest =
                    // months % 12, then written as YYMM. The variable names are swapped relative
                    // to that content. Example: 27 months gives "0203".
                    int anneeReponse = PaieCalendrierHelper.NbMois(dateUbiAnciennete, periodeActivite.DateFin);
                    int moisReponse = anneeReponse / 12;
                    anneeReponse %= 12;
                    return moisReponse.ToString().PadLeft(2, '0') + anneeReponse.ToString().PadLeft(2, '0');
                }
            }

            return null;
        }

        #endregion
        #region Poste

        private string GetDateEntree()
        {
            return DADSUPaieDateHelper.UbiDateToString(DadsuPaie.GetSalariePoste().DateEntree);
        }

        private bool SetDateEntree(string value)
        {
            DadsuPaie.GetSalariePoste().DateEntree = DADSUPaieDateHelper.StringToUbiDate(value);
            return true;
        }
        #endregion
        #region HistoriquesSalariePoste
        private string GetDatePremiereEntree()
        {
            // The first entry date is derived from the position and its history. The setter
            // refuses to write it and returns false.
            return DADSUPaieDateHelper.UbiDateToString(DADSUPaieHelper.GetDatePremiereEntree(DadsuPaie.GetSalariePoste(), DadsuPaie.HistoriquesSalariePosteEnCours));
        }

        private bool SetDatePremiereEntree(string value)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Retourne la date de fin du contrat de travail à partir du DADSU stockée ou de la période d'activité utilisée
        /// La date est retournée NULL si la date du AED et de sortie du poste est nulle
        /// </summary>
        public static UbiDate GetDateFinContratTravail(DADSUPaie dadsuPaie)
        {
            // A termination date stored on the declaration takes priority over the position's
            // leaving date. It is null when both are null.
            if (dadsuPaie.DADSUStockee.AEDDateFinContrat != null)
            {
                return dadsuPaie.DADSUStockee.AEDDateFinContrat;
            }
            else
            {
                ISalariePoste salariePoste = dadsuPaie.GetSalariePoste();
                return salariePoste.DateSortie;
            }
        }

        private string GetDateFinContratTravail()
        {
            return DADSUPaieDateHelper.UbiDateToString(GetDateFinContratTravail(DadsuPaie));
        }

        private string GetRemunerationMultiEtablissement()
        {
            string siren = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            // With no stored value, an unknown establishment, or no activity period, the result is
            // null.
            if (!string.IsNullOrEmpty(siren))
            {
                IEtablissement etablissement = DadsuPaie.MainManager.DossierManager.GetEtablissementBySK(siren);

                if (etablissement != null)
                {
                    FSalariePeriodeActivite periodeActivite = Dadsu.FindSalariePeriodeActivite(this);

                    if (periodeActivite != null)
                    {
                        // Pay from the employee's own establishment is "A00000". Pay from another
                        // establishment of the SIREN-found entity is "P" followed by that
                        // establishment's NIC.
                        if (periodeActivite.NicEtablissement == etablissement.Nic)
                        {
                            // A00000 = Sans objet
                            return "A00000";
                        }

                        return string.Format("P{0}", etablissement.Nic);
                    }
                }
            }

            return null;
        }

        private string GetVersementIndemniteTransactionnelle()
        {
            string indeminiteTransactionnelle = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            if (!string.IsNullOrEmpty(indeminiteTransactionnelle))
            {
                return indeminiteTransactionnelle;
            }
            // Without a stored value, "02" is reported.
            return "02";
        }
        #endregion

        #region Salaries souvent fournis avec valeur par défaut ou pas vraiment associé
        private string GetCodeOuvertureDroitAssuranceMaladie(_getCodeDelegate getCode)
        {
            ISalarie salarie = DadsuPaie.GetSalarie();
            ISalariePoste poste = DadsuPaie.GetSalariePoste();

            ISalarieDADSU salarieDadsu = DadsuPaie.GetSalarieDADSU();

            if (poste != null)
            {
                // Pour les cas de l'activité partie, on ne veut pas aller au délà de la date de fin.
                UbiDate dateMax = FinPeriode;
                if (poste.DateSortie != null && dateMax > poste.DateSortie)
                {
                    dateMax = poste.DateSortie;
                }

                // Paid hours and gross SS base are accumulated over the same dates and filters, so
                // quarter and month windows line up between them.
                var tempsTravailPaye = new cumulRubriquePeriode(DadsuPaie, "S40.G15.00.003", salarie, poste, DebutPeriode, dateMax, GetCodesNatureUniteGroupe(), null);
                var cumulBaseBruteSS = new cumulRubriquePeriode(DadsuPaie, "S40.G28.05.029.001", salarie, poste, DebutPeriode, dateMax, GetCodesNatureUniteGroupe(), null);

                // Each call builds new cumuls. A chained criterion, such as the monthly one
                // calling the quarterly one, reuses the same pair and moves its cursor, which is
                // why each search resets its start first.
                return getCode(tempsTravailPaye, cumulBaseBruteSS);
            }

            // Without a position there is nothing to accumulate, so the code is "99", the same as
            // not eligible.
            return "99";
        }

        private string GetDureeAnnuelTravail1200400()
        {
            return GetCodeOuvertureDroitAssuranceMaladie(GetDureeAnnuelTravail1200Et400);
        }

        // Code en 040200
        private string GetDureeAnnuelTravail1200Et400(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS)
        {
            // From version _400 both minimums become 400. Before that they are 1200 hours, or a
            // gross SS base of 2030 × SMIC. Example: SMIC 10.00 gives a minimum base of 20300
            // before _400 and 4000 from _400.
            decimal tempsTravailMin = (int)Dadsu.Version >= (int)TypeVersionDADSU._400 ? 400 : 1200;
            decimal baseBruteSSMin = (int)Dadsu.Version >= (int)TypeVersionDADSU._400 ? 400 : 2030;

            // The SMIC used is the one in force at the end of the whole capped period, not month
            // by month.
            decimal smic = RubriqueDonneePaieHelper.GetSmicHoraireBrutAtDate(cumulTempsTravailPaye.DateFinPeriode);

            // Either condition alone gives "01". Hours are checked first, but the result is the
            // same whichever meets the minimum.
            if (cumulTempsTravailPaye.GetCumulAnnuel() >= tempsTravailMin)
            {
                return "01";
            }
            if (cumulBaseBruteSS.GetCumulAnnuel() >= baseBruteSSMin * smic)
            {
                return "01";
            }
            return "99";
        }

        private string GetPremierePeriodeTrimestrielTravail120()
        {
            return GetCodeOuvertureDroitAssuranceMaladie(GetPremierePeriodeTrimestrielTravail120);
        }

        // Code en 040210
        private string GetPremierePeriodeTrimestrielTravail120(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS)
        {
            // Before _2010 a period already qualified by the annual test is reported "98" instead
            // of searching quarters. From _2010 the first-quarter search always runs.
            if (DadsuStockee.Version < TypeVersionDADSU._2010)
            {
                string resultat1200Heures = GetDureeAnnuelTravail1200Et400(cumulTempsTravailPaye, cumulBaseBruteSS);

                // Le motif est: 1200 heures dans l'année dédoublé sur 120 heures dans le premier trimestre.
                if (resultat1200Heures != "99")
                {
                    return "98";
                }
            }

            string result = null;
            // Both cumuls are moved to the same window and then advanced together. The loop stops
            // as soon as either has no more months. Both are built over the same dates, so they
            // have the same month count.
            cumulTempsTravailPaye.PremierTrimestre();
            cumulBaseBruteSS.PremierTrimestre();

            do
            {
                // The SMIC for each quarter is taken at that quarter's end, so a mid-year rate
                // change applies from the quarter containing it.
                decimal smic = RubriqueDonneePaieHelper.GetSmicHoraireBrutAtDate(cumulTempsTravailPaye.DateFinTrimestre);

                // Returns the two-digit month of the last month in the first quarter that reaches
                // 120 hours, or 120 × SMIC of base. The out value from the second call overwrites
                // the first, so the month returned matches the test that passed.
                if (cumulTempsTravailPaye.GetCumulTrimestriel(out result) >= new decimal(120))
                {
                    return result;
                }
                if (cumulBaseBruteSS.GetCumulTrimestriel(out result) >= new decimal(120) * smic)
                {
                    return result;
                }
            }
            while (cumulTempsTravailPaye.TrimestreSuivant() && cumulBaseBruteSS.TrimestreSuivant());

            // "99" means no quarter qualified.
            return "99";
        }

        private string GetDernierePeriodeTrimestrielTravail120()
        {
            return GetCodeOuvertureDroitAssuranceMaladie(GetDernierePeriodeTrimestrielTravail120);
        }

        // Code en 040210
        private string GetDernierePeriodeTrimestrielTravail120(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS)
        {
            // Unlike the first-quarter variant, this one reports "98" whenever the annual test
            // passes, whatever the declaration version.
            string resultat1200Heures = GetDureeAnnuelTravail1200Et400(cumulTempsTravailPaye, cumulBaseBruteSS);

            // Le motif est: 1200 heures dans l'année dédoublé sur 120 heures dans le premier trimestre.
            if (resultat1200Heures != "99")
            {
                return "98";
            }

            string result = null;
            // Searches backwards from the final three months, so the result is the latest
            // qualifying quarter.
            cumulTempsTravailPaye.DernierTrimestre();
            cumulBaseBruteSS.DernierTrimestre();

            do
            {
                decimal smic = RubriqueDonneePaieHelper.GetSmicHoraireBrutAtDate(cumulTempsTravailPaye.DateFinTrimestre);

                if (cumulTempsTravailPaye.GetCumulTrimestriel(out result) >= new decimal(120))
                {
                    return result;
                }
                if (cumulBaseBruteSS.GetCumulTrimestriel(out result) >= new decimal(120) * smic)
                {
                    return result;
                }
            }
            while (cumulTempsTravailPaye.TrimestrePrecedent() && cumulBaseBruteSS.TrimestrePrecedent());

            return "99";
        }

        private string GetPremierMoisTravail60()
        {
            return GetCodeOuvertureDroitAssuranceMaladie(GetPremierMoisTravail60);
        }

        // Code en 040220
        private string GetPremierMoisTravail60(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS)
        {
            // A result other than "99" from the quarterly test, whether a month or "98", makes the
            // monthly criterion "98". The monthly search runs only when no quarter qualified.
            string resultat120Heures = GetPremierePeriodeTrimestrielTravail120(cumulTempsTravailPaye, cumulBaseBruteSS);

            // Le motif est: 120 heures dans le premier trimestre dédoublé sur 60 heures dans le premier mois.
            if (resultat120Heures != "99")
            {
                return "98";
            }

            string result = null;
            cumulTempsTravailPaye.PremierMois();
            cumulBaseBruteSS.PremierMois();

            do
            {
                // The SMIC is taken at the end of each month tested. The threshold is 60 hours or
                // 60 × SMIC of base. Example: SMIC 10.00 needs a base of 600.
                decimal smic = RubriqueDonneePaieHelper.GetSmicHoraireBrutAtDate(cumulTempsTravailPaye.DateFinMois);

                if (cumulTempsTravailPaye.GetCumulMensuel(out result) >= new decimal(60))
                {
                    return result;
                }
                if (cumulBaseBruteSS.GetCumulMensuel(out result) >= new decimal(60) * smic)
                {
                    return result;
                }
            }
            while (cumulTempsTravailPaye.MoisSuivant() && cumulBaseBruteSS.MoisSuivant());

            return "99";
        }

        private string GetDernierMoisTravail60()
        {
            return GetCodeOuvertureDroitAssuranceMaladie(GetDernierMoisTravail60);
        }

        // Code en 040220
        private string GetDernierMoisTravail60(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS)
        {
            // Relies on the last-quarter result, which itself returns "98" when the annual test
            // passes. So any annual or quarterly success gives "98" here.
            string resultat120Heures = GetDernierePeriodeTrimestrielTravail120(cumulTempsTravailPaye, cumulBaseBruteSS);

            // Le motif est: 120 heures dans le premier trimestre dédoublé sur 60 heures dans le premier mois.
            if (resultat120Heures != "99")
            {
                return "98";
            }

            string result = null;
            // Searches from the last month backwards; MoisPrecedent ends the loop after month 0.
            cumulTempsTravailPaye.DernierMois();
            cumulBaseBruteSS.DernierMois();

            do
            {
                decimal smic = RubriqueDonneePaieHelper.GetSmicHoraireBrutAtDate(cumulTempsTravailPaye.DateFinMois);

                if (cumulTempsTravailPaye.GetCumulMensuel(out result) >= new decimal(60))
                {
                    return result;
                }
                if (cumulBaseBruteSS.GetCumulMensuel(out result) >= new decimal(60) * smic)
                {
                    return result;
                }
            }
            while (cumulTempsTravailPaye.MoisPrecedent() && cumulBaseBruteSS.MoisPrecedent());

            return "99";
        }

        private string GetTypePreavis()
        {
            int numeroPreavis = DadsuPaie.GetSalarieNumeroPreavis();
            string preavis = null;

            if(numeroPreavis == 1)
            {
                // The first notice uses the newer field number with "1" appended, falling back to
                // the plain one. Later notices append their own number instead.
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), ValeursInitialesAED.GetNumeroSalarieDADSURubriqueBis(_nomDonneePaie, _nomDonneeDADSUFixe));

                if(string.IsNullOrEmpty(preavis))
                {
                    preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
                }
            }
            else
            {
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe + numeroPreavis.ToString());
            }
            return preavis;
        }

        private string GetDebutTypePreavis()
        {
            int numeroPreavis = DadsuPaie.GetSalarieNumeroPreavis();
            string preavis = null;

            if (numeroPreavis == 1)
            {
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), ValeursInitialesAED.GetNumeroSalarieDADSURubriqueBis(_nomDonneePaie, _nomDonneeDADSUFixe));

                if (string.IsNullOrEmpty(preavis))
                {
                    preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
                }
            }
            else
            {
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe + numeroPreavis.ToString());
            }

            // Notice dates are normalised through DateTime. Text that does not parse becomes null
            // rather than being passed through.
            if (!string.IsNullOrEmpty(preavis))
            {
                if (DateTime.TryParse(preavis, out DateTime dtPreavis))
                {
                    preavis = DADSUDateHelper.NullableDateTimeToString(dtPreavis);
                }
                else
                {
                    preavis = null;
                }
            }
            return preavis;
        }

        private string GetFinTypePreavis()
        {
            int numeroPreavis = DadsuPaie.GetSalarieNumeroPreavis();
            string preavis = null;

            if (numeroPreavis == 1)
            {
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), ValeursInitialesAED.GetNumeroSalarieDADSURubriqueBis(_nomDonneePaie, _nomDonneeDADSUFixe));

                if (string.IsNullOrEmpty(preavis))
                {
                    preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
                }
            }
            else
            {
                preavis = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe + numeroPreavis.ToString());
            }

            if (!string.IsNullOrEmpty(preavis))
            {
                if (DateTime.TryParse(preavis, out DateTime dtPreavis))
                {
                    preavis = DADSUDateHelper.NullableDateTimeToString(dtPreavis);
                }
                else
                {
                    preavis = null;
                }
            }
            return preavis;
        }

        private static Dictionary<string, string> _associationsRubriqueVariable = null;
        /// <summary>
        /// Dictionnaire qui fait correspondre les rubriques du salarié de la DADS-U avec les variables déjà renseignées
        /// </summary>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // The dictionary is built once under a shared static lock. Readers always take the
                // lock, so no one sees a half-filled map. Add throws on a duplicate key, so each
                // Champ_ constant must appear at most once. The variable name may repeat, as
                // UNITE_TEMPS_TRAVAIL does.
                lock(_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        _associationsRubriqueVariable.Add(Champ_CodePopulation, "CODE_POPULATION");
                        _associationsRubriqueVariable.Add(Champ_EmployeursMultiples, "EMPLOYEUR_MULTIPLE");
                        _associationsRubriqueVariable.Add(Champ_EmploisMultiples, "EMPLOI_MULTIPLE");
                        _associationsRubriqueVariable.Add(Champ_PeriodicitePaiement, "PAIEMENT_SALAIRE");
                        _associationsRubriqueVariable.Add(Champ_TravailFrontalier, "TRAVAIL_FRONTALIER");
                        _associationsRubriqueVariable.Add(Champ_ZoneGeographique, "ZONE_GEOGRAPHIQUE");
                        _associationsRubriqueVariable.Add(Champ_LienParente, "LIEN_PARENTE");
                        _associationsRubriqueVariable.Add(Champ_CategorieSocioProfessionnelle, "CATEGORIE_SOCIOPRO");
                        _associationsRubriqueVariable.Add(Champ_ComplementSocioProfessionnelle, "COMPLEMENT_SOCIOPRO");
                        _associationsRubriqueVariable.Add(Champ_IntituleContratTravail, "INTITULE_CONTRAT");
                        _associationsRubriqueVariable.Add(Champ_ReferenceContratTravail, "REFERENCE_CONTRAT");
                        _associationsRubriqueVariable.Add(Champ_ModaliteRemuneration, "MODALITE_REMUNERATION");
                        _associationsRubriqueVariable.Add(Champ_ModaliteActivite, "MODALITE_ACTIVITE");
                        _associationsRubriqueVariable.Add(Champ_NatureCaisseCP, "NATURE_CAISSE_CP");
                        _associationsRubriqueVariable.Add(Champ_NumeroCaisseCP, "NUMERO_CAISSE_CP");
                        _associationsRubriqueVariable.Add(Champ_UniteTempsTravail, "UNITE_TEMPS_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_TauxTravailTempsPartiel, "TX_TEMPS_PARTIEL");
                        _associationsRubriqueVariable.Add(Champ_ModaliteTravail, "MODALITE_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_UniteTempsTravailContractuel, "UNITE_TRAVAIL_CONTRACTUEL");
                        _associationsRubriqueVariable.Add(Champ_DureeTravailContractuelSalarie, "SAL_HORAIRE_CONTRACTUEL");
                        _associationsRubriqueVariable.Add(Champ_DureeTravailContractuelSalarieBTP, "SAL_HORAIRE_CONTRAT_BTP");
                        _associationsRubriqueVariable.Add(Champ_RegimeObligatoireMaladie, "ROB_MALADIE");
                        _associationsRubriqueVariable.Add(Champ_RegimeObligatoireAccidentTravail, "ROB_AT");
                        _associationsRubriqueVariable.Add(Champ_RegimeObligatoireVieillesse, "ROB_VIEILLESSE");
                        _associationsRubriqueVariable.Add(Champ_RegimeObligatoireExtension, "ROB_EXTENSION");
                        _associationsRubriqueVariable.Add(Champ_TauxAbattementFraisProfessionnels, "TAUX_ABATTEMENT");
                        _associationsRubriqueVariable.Add(Champ_RemunerationPourboire, "REMUNERATION_POURBOIRE");
                        _associationsRubriqueVariable.Add(Champ_RemunerationMultiEtablissement, "REMUNERE_MULTIETAB");
                        _associationsRubriqueVariable.Add(Champ_CodeCPAM, "ORGANISME_MALADIE");
                        _associationsRubriqueVariable.Add(Champ_RangNaissance, "RANG_NAISSANCE");
                        _associationsRubriqueVariable.Add(Champ_CodeAssujettissementAssuranceChomage, "ASSUJETTI_CHOMAGE");
                        _associationsRubriqueVariable.Add(Champ_CodeExonerationRetraite, "EXONERATION_RETRAITE");
                        _associationsRubriqueVariable.Add(Champ_CodeAssujettissementGarantieSalaires, "ASSUJETTI_AGS");
                        _associationsRubriqueVariable.Add(Champ_DateSignatureEmploiAide, "SIGNATURE_CONTRAT_AIDE");
                        _associationsRubriqueVariable.Add(Champ_ReferenceEmploiAide, "REF_CONTRAT_AIDE");
                        _associationsRubriqueVariable.Add(Champ_DateDebutContratTravail, "DEBUT_CONTRAT_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_MotifRuptureContratTravail, "MOTIF_RUPTURE_CONTRAT");
                        _associationsRubriqueVariable.Add(Champ_DateNotificationRupture, "DATE_NOTIFICATION_RUPTURE");
                        _associationsRubriqueVariable.Add(Champ_DateSignatureRuptureConventionnelle, "SIGNATURE_CONVENTION_RUPTURE");
                        _associationsRubriqueVariable.Add(Champ_DateLicenciement, "DATE_LICENCIEMENT");
                        _associationsRubriqueVariable.Add(Champ_ClauseNonConcurrence, "NON_CONCURRENCE");
                        _associationsRubriqueVariable.Add(Champ_VersementIndemniteTransactionnelle, "RUPTURE_TRANSACTION_EN_COURS");
                        _associationsRubriqueVariable.Add(Champ_TypePreavis, "TYPE_PREAVIS");
                        _associationsRubriqueVariable.Add(Champ_DebutTypePreavis, "DEBUT_PREAVIS");
                        _associationsRubriqueVariable.Add(Champ_FinTypePreavis, "FIN_PREAVIS");
                        _associationsRubriqueVariable.Add(Champ_ClasseExtensionCNBF, "EXTENSION_CNBF");
                        _associationsRubriqueVariable.Add(Champ_NumeroAdhesionCIBTP, "ADHESION_CIBTP");
                        // Two fields share the variable UNITE_TEMPS_TRAVAIL. That is allowed
                        // because only keys must be unique.
                        _associationsRubriqueVariable.Add(Champ_CodeUniteTempsTravail, "UNITE_TEMPS_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_QualifiantTempsTravail, "QUALIFIANT_TEMPS_TRAVAIL");
                        _associationsRubriqueVariable.Add(Champ_AncienneteProfessionBTP, "ANCIENNETE_PROF_BTP");
                        _associationsRubriqueVariable.Add(Champ_BeneficiaireAssuranceChomage, "BENEFICIAIRE_ASSEDIC");
                        _associationsRubriqueVariable.Add(Champ_TypeSalaireMoyen, "TYPE_SAL_MOYEN");
                        _associationsRubriqueVariable.Add(Champ_TypeHoraire, "TYPE_HORAIRE");
                        _associationsRubriqueVariable.Add(Champ_StatutCotisant, "STATUT_COTISANT");
                        _associationsRubriqueVariable.Add(Champ_MetierBTP, "METIER_BTP");
                        _associationsRubriqueVariable.Add(Champ_ClassificationQualification, "QUALIFICATION_BTP");
                        _associationsRubriqueVariable.Add(Champ_CollegePrudhomale, "COLLEGE_PRUDHOMALE");
                        _associationsRubriqueVariable.Add(Champ_SectionPrudhomale, "SECTION_PRUDHOMALE");
                        _associationsRubriqueVariable.Add(Champ_AffiliationFNC, "AFFILIATION_FNC");
                        _associationsRubriqueVariable.Add(Champ_DateNaissanceInconnue, "DATE_NAISSANCE_INCONNUE");
                        _associationsRubriqueVariable.Add(Champ_CategorieAbattement, "CATEGORIE_ABATTEMENT");
                        _associationsRubriqueVariable.Add(Champ_AssujettiPublic, "ASSUJETTI_PUBLIC");
                        _associationsRubriqueVariable.Add(Champ_ConventionPublic, "CONVENTION_PUBLIC");
                        _associationsRubriqueVariable.Add(Champ_EmployeurPublic, "EMPLOYEUR_PUBLIC");
                        _associationsRubriqueVariable.Add(Champ_AffectationPublic, "AFFECTATION_PUBLIC");
                        _associationsRubriqueVariable.Add(Champ_NumeroTechniqueTemporaire, "NUMERO_TECHNIQUE_TEMPORAIRE");
                        _associationsRubriqueVariable.Add(Champ_PASTypeTaux, "PAS_TYPETAUX");
                        _associationsRubriqueVariable.Add(Champ_PASIDTaux, "PAS_IDTAUX");
                        _associationsRubriqueVariable.Add(Champ_PASTaux, "PAS_TAUX");
                        _associationsRubriqueVariable.Add(Champ_MotifCDD, "MOTIFCDD");
                        // The trailing "%%" is a pattern marker that the constructor strips for
                        // this field.
                        _associationsRubriqueVariable.Add(Champ_FacteurRisquePenibilite, "CODE_PENIBILITE_%%");
                        _associationsRubriqueVariable.Add(Champ_DateAncienneteEntreprise, "DATEANCIENNETE");
                        _associationsRubriqueVariable.Add(Champ_NombreMoisPreavisPap, "NBMOISPREAVIS_PAP");
                        _associationsRubriqueVariable.Add(Champ_MaintienDecalageSocial, "MAINTIEN_DECALAGE_SOCIAL");
                    }

                    return _associationsRubriqueVariable;
                }
            }
        }

        private string GetCodeExonerationAssuranceChomage()
        {
            string nomDonneeDADSUExonerationRetraite;
            // This reads the retirement exemption variable, not its own field, and recodes it.
            // "01" and "02" are swapped, "04" becomes "90", and any other value is passed through.
            if (!AssociationsRubriqueVariable.TryGetValue(Champ_CodeExonerationRetraite, out nomDonneeDADSUExonerationRetraite))
            {
                return null;
            }
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomDonneeDADSUExonerationRetraite);

            if (!string.IsNullOrEmpty(code))
            {
                if (code == "01")
                {
                    code = "02";
                }
                else if (code == "02")
                {
                    code = "01";
                }
                else if (code == "04")
                {
                    code = "90";
                }
            }

            return code;
        }

        private string GetCodeUniteTempsTravail()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            if (string.IsNullOrEmpty(code))
            {
                // Jours
                code = "01";
            }

            return code;
        }

        private string GetQualifiantTempsTravail()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            if (string.IsNullOrEmpty(code))
            {
                // Non pris en compte en PAIE
                code = "02";
            }

            return code;
        }

        private string GetAncienneteProfessionBTP()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            if (string.IsNullOrEmpty(code))
            {
                // Non déterminée
                code = "99";
            }

            return code;
        }

        private string GetDureeTravailContractuelSalarieBTP()
        {
            string val = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            // Without a BTP-specific duration, the general contractual duration variable is used.
            // If that one is not associated, a null name is passed on.
            if (string.IsNullOrEmpty(val))
            {
                string nomRubriqueDureeTravailContractuelSalarie;
                AssociationsRubriqueVariable.TryGetValue(Champ_DureeTravailContractuelSalarie, out nomRubriqueDureeTravailContractuelSalarie);
                val = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), nomRubriqueDureeTravailContractuelSalarie);
            }
            return val;
        }

        private string GetUniteTempsTravailContractuel()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            // Payroll codes "99" and "33" both map to "90".
            if (code == dadsuCodePaieSansUniteMesure ||
                code == dadsuCodePaieUniteTempsTravail)
            {
                code = dadsuUniteTempsTravailSalNonConcerne;
            }

            return code;
        }

        private string GetTypeHoraire()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            if (string.IsNullOrEmpty(code))
            {
                // Déterminé à l'heure
                code = "02";
            }

            return code;
        }

        private string GetStatutCotisant()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            // Without a stored value, the status is derived from two cumulated amounts, S (.024)
            // and A (.025). Both non-zero gives "03", S only gives "02", A only gives "01", and
            // neither or only zeros gives "90".
            if (string.IsNullOrEmpty(code))
            {
                // Valeur par défaut en standard!

                decimal? moyenNonSalarieS = null;
                decimal? moyenNonSalarieA = null;

                // Recherche de la donnée dans les lignes cumulées
                RubriqueDonneePaie donneePaie = DadsuPaie.FindDonneeDescendant_ImportV08R10(Parent, "S56.G01.00.024.001", DadsuPaie.MessageInitial) as RubriqueDonneePaie;
                if (donneePaie != null)
                {
                    // The values are loaded read-only when the declaration has already been sent.
                    donneePaie.Load(DadsuStockee.Statut == StatutDADSU.Envoyee);
                    moyenNonSalarieS = DADSUDecimalHelper.StringToNullableDecimal(donneePaie.Valeur);
                }

                // Recherche de la donnée dans les lignes cumulées
                donneePaie = DadsuPaie.FindDonneeDescendant_ImportV08R10(Parent, "S56.G01.00.025.001", DadsuPaie.MessageInitial) as RubriqueDonneePaie;
                if (donneePaie != null)
                {
                    donneePaie.Load(DadsuStockee.Statut == StatutDADSU.Envoyee);
                    moyenNonSalarieA = DADSUDecimalHelper.StringToNullableDecimal(donneePaie.Valeur);
                }

                if (moyenNonSalarieS.HasValue && moyenNonSalarieS.Value != decimal.Zero)
                {
                    if (moyenNonSalarieA.HasValue && moyenNonSalarieA.Value != decimal.Zero)
                    {
                        return "03";
                    }
                    return "02";
                }
                else if (moyenNonSalarieA.HasValue && moyenNonSalarieA.Value != decimal.Zero)
                {
                    return "01";
                }
                else
                {
                    return "90";
                }
            }

            return code;
        }

        private string GetDernierJourTravaille()
        {
            return DADSUPaieDateHelper.UbiDateToString(DadsuStockee.DateFin);
        }

        private string GetTauxAbattementFraisProfessionnels()
        {
            string val = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            if (string.IsNullOrEmpty(val))
            {
                // Without a stored rate, zero is written in the class's decimal format rather than
                // left empty.
                val = DecimalToString(decimal.Zero);
            }
            return val;
        }

        private string GetCategorieSocioProfessionnelle()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

            if (!string.IsNullOrEmpty(code))
            {
                string codeTableMin = code.ToLower();
                // The lower-case code is used only when it differs and exists in the associated
                // table, so any unknown variant keeps its original case.
                if (code != codeTableMin && TableAssociee != null && TableAssociee.FindCode(codeTableMin) != null)
                {
                    code = codeTableMin;
                }
            }

            return code;
        }

        private string GetComplementSocioProfessionnelle()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            if (!string.IsNullOrEmpty(code))
            {
                // Compléments à nettoyer
                if (code == "T389M" || code == "T389N")
                {
                    code = "T389";
                }
                if (code == "C389M" || code == "C389N")
                {
                    code = "C389";
                }
                // Listed complements are reported as null.
                if (ComplementSocioProfessionnelleAAnnuler.Contains(code))
                {
                    code = null;
                }
            }
            return code;
        }

        private string GetSectionPrudhomale()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            return code;
        }

        private string GetMetierBTP()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            return code;
        }

        private string GetClassificationQualification()
        {
            string code = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
            return code;
        }

        private static readonly string dadsuCodePaieSansUniteMesure = "99";
        private static readonly string dadsuCodePaieUniteTempsTravail = "33";
        private static readonly string dadsuUniteTempsTravailSalNonConcerne = "90";

        /// <summary>
        /// Complément socio professionnelle à annuler
        /// </summary>
        private static readonly List<string> ComplementSocioProfessionnelleAAnnuler = new List<string> { "39", "40", "49", "50", "51", "52", "53", "546dM", "546dN" };
        #endregion

        /// <summary>
        /// Récupère dans la paie la valeur correspondant à la donnée DADSU, en fonction de la correspondance renseignée
        /// </summary>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            valeurFinale = false;

            // Donnée pas nécessaire
            if (_nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }
            #region Salaries fournissant directement la valeur
            #region Informations profil

            if (_nomDonneePaie == Champ_NoSS)
            {
                return GetNoSS();
            }
            else if (_nomDonneePaie == Champ_NomFamille)
            {
                return GetNomFamille();
            }
            else if (_nomDonneePaie == Champ_Prenom)
            {
                return GetPrenom();
            }
            else if (_nomDonneePaie == Champ_NomUsage)
            {
                return GetNomUsage();
            }
            else if (_nomDonneePaie == Champ_PrenomUsage)
            {
                return GetPrenomUsage();
            }
            else if (_nomDonneePaie == Champ_Surnom)
            {
                return GetSurnom();
            }
            else if (_nomDonneePaie == Champ_Civilite)
            {
                return GetCivilite();
            }
            else if (_nomDonneePaie == Champ_DateNaissance)
            {
                return GetDateNaissance();
            }
            else if (_nomDonneePaie == Champ_CommuneNaissance)
            {
                return GetCommuneNaissance();
            }
            else if (_nomDonneePaie == Champ_DepartementNaissance)
            {
                return GetDepartementNaissance();
            }
            else if (_nomDonneePaie == Champ_PaysNaissance)
            {
                return GetPaysNaissance();
            }
            else if (_nomDonneePaie == Champ_PaysNationalite)
            {
                return GetPaysNationalite();
            }
            else if (_nomDonneePaie == Champ_Code)
            {
                return GetCode();
            }
            else if (_nomDonneePaie == Champ_Email)
            {
                return GetEmail();
            }
            #endregion
            #region Poste
            else if (_nomDonneePaie == Champ_DateEntree)
            {
                return GetDateEntree();
            }
            #endregion
            #region Historique du poste
            else if (_nomDonneePaie == Champ_DatePremiereEntree)
            {
                return GetDatePremiereEntree();
            }
            #endregion

            else if (_nomDonneePaie == Champ_DateFinContratTravail)
            {
                return GetDateFinContratTravail();
            }
            else if (_nomDonneePaie == Champ_TauxAbattementFraisProfessionnels)
            {
                return GetTauxAbattementFraisProfessionnels();
            }
            else if (_nomDonneePaie == Champ_CategorieSocioProfessionnelle)
            {
                return GetCategorieSocioProfessionnelle();
            }
            else if (_nomDonneePaie == Champ_ComplementSocioProfessionnelle)
            {
                return GetComplementSocioProfessionnelle();
            }
            else if (_nomDonneePaie == Champ_SectionPrudhomale)
            {
                return GetSectionPrudhomale();
            }
            else if (_nomDonneePaie == Champ_MetierBTP)
            {
                return GetMetierBTP();
            }
            else if (_nomDonneePaie == Champ_ClassificationQualification)
            {
                return GetClassificationQualification();
            }
            else if (_nomDonneePaie == Champ_CodeExonerationAssuranceChomage)
            {
                return GetCodeExonerationAssuranceChomage();
            }
            else if (_nomDonneePaie == Champ_DureeAnnuelTravail1200_400)
            {
                return GetDureeAnnuelTravail1200400();
            }
            else if (_nomDonneePaie == Champ_DernierePeriodeTrimestrielTravail120)
            {
                return GetDernierePeriodeTrimestrielTravail120();
            }
            else if (_nomDonneePaie == Champ_PremierePeriodeTrimestrielTravail120)
            {
                return GetPremierePeriodeTrimestrielTravail120();
            }
            else if (_nomDonneePaie == Champ_DernierMoisTravail60)
            {
                return GetDernierMoisTravail60();
            }
            else if (_nomDonneePaie == Champ_PremierMoisTravail60)
            {
                return GetPremierMoisTravail60();
            }
            else if (_nomDonneePaie == Champ_RemunerationMultiEtablissement)
            {
                return GetRemunerationMultiEtablissement();
            }
            else if (_nomDonneePaie == Champ_VersementIndemniteTransactionnelle)
            {
                return GetVersementIndemniteTransactionnelle();
            }
            else if (_nomDonneePaie == Champ_CodeUniteTempsTravail)
            {
                return GetCodeUniteTempsTravail();
            }
            else if (_nomDonneePaie == Champ_QualifiantTempsTravail)
            {
                return GetQualifiantTempsTravail();
            }
            else if (_nomDonneePaie == Champ_AncienneteProfessionBTP)
            {
                return GetAncienneteProfessionBTP();
            }
            else if (_nomDonneePaie == Champ_DureeTravailContractuelSalarieBTP)
            {
                return GetDureeTravailContractuelSalarieBTP();
            }
            else if (_nomDonneePaie == Champ_UniteTempsTravailContractuel)
            {
                return GetUniteTempsTravailContractuel();
            }
            else if (_nomDonneePaie == Champ_TypeHoraire)
            {
                return GetTypeHoraire();
            }
            else if (_nomDonneePaie == Champ_StatutCotisant)
            {
                return GetStatutCotisant();
            }
            else if (_nomDonneePaie == Champ_DernierJourTravaille)
            {
                return GetDernierJourTravaille();
            }
            else if (_nomDonneePaie == Champ_FacteurPenibilite)
            {
                return GetFacteurPenibilite();
            }
            else if (_nomDonneePaie == Champ_DateDebutPenibilite)
            {
                return GetDateDebutPenibilite();
            }
            else if (_nomDonneePaie == Champ_DateFinPenibilite)
            {
                return GetDateFinPenibilite();
            }
            // These two tests start new if chains instead of continuing the else-if. This is
            // harmless here because each earlier branch returns.
            if (_nomDonneePaie == Champ_NombreMoisPreavisPap)
            {
                return GetNombreMoisPreavisPap();
            }
            if (_nomDonneePaie == Champ_DateAncienneteEntreprise)
            {
                return GetDateAncienneteEntreprise();
            }
            else if (_nomDonneePaie == Champ_TypePreavis)
            {
                return GetTypePreavis();
            }
            else if (_nomDonneePaie == Champ_DebutTypePreavis)
            {
                return GetDebutTypePreavis();
            }
            else if (_nomDonneePaie == Champ_FinTypePreavis)
            {
                return GetFinTypePreavis();
            }
            #endregion
            #region Recopie des variables déjà renseignées
            else if (AssociationsRubriqueVariable.ContainsKey(_nomDonneePaie))
            {
                string value = GetFromDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);

                // Date-typed values are normalised. An unparsable date turns into DateTime's
                // default, which is then formatted.
                if (!string.IsNullOrEmpty(value) &&
                    Nature == TypeNature.Date)
                {
                    DateTime dtValue = new DateTime();
                    DateTime.TryParse(value, out dtValue);
                    value = DADSUDateHelper.NullableDateTimeToString(dtValue);
                }

                // A new employee with no population code gets "10".
                if (_nomDonneePaie == Champ_CodePopulation &&
                    DadsuPaie.GetSalarie().Origine == OrigineObjet.Application &&
                    string.IsNullOrEmpty(value))
                {
                    value = "10";
                }

                // A health scheme value of "909" is reported as empty.
                if (_nomDonneePaie == Champ_RegimeObligatoireMaladie &&
                    value == "909")
                {
                    value = null;
                }

                return value;
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Défini la valeur passée en en paramètre pour la donnée associée à RubriqueDonneePaie dans la paie
        /// </summary>
        protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
        {
            //Donnée pas nécessaire
            if (_nomDonneePaie == null)
            {
                return false;
            }
            #region Salaries fournissant directement la valeur
            #region Informations profil

            if (_nomDonneePaie == Champ_NoSS)
            {
                return SetNoSS(value);
            }
            else if (_nomDonneePaie == Champ_NomFamille)
            {
                return SetNomFamille(value);
            }
            else if (_nomDonneePaie == Champ_Prenom)
            {
                return SetPrenom(value);
            }
            else if (_nomDonneePaie == Champ_NomUsage)
            {
                return SetNomUsage(value);
            }
            else if (_nomDonneePaie == Champ_PrenomUsage)
            {
                return SetPrenomUsage(value);
            }
            else if (_nomDonneePaie == Champ_Surnom)
            {
                return SetSurnom(value);
            }
            else if (_nomDonneePaie == Champ_Civilite)
            {
                return SetCivilite(value);
            }
            else if (_nomDonneePaie == Champ_DateNaissance)
            {
                return SetDateNaissance(value);
            }
            else if (_nomDonneePaie == Champ_CommuneNaissance)
            {
                return SetCommuneNaissance(value);
            }
            else if (_nomDonneePaie == Champ_DepartementNaissance)
            {
                return SetDepartementNaissance(value);
            }
            else if (_nomDonneePaie == Champ_PaysNaissance)
            {
                return SetPaysNaissance(value);
            }
            else if (_nomDonneePaie == Champ_PaysNationalite)
            {
                return SetPaysNationalite(value);
            }
            else if (_nomDonneePaie == Champ_Code)
            {
                return SetCode(value);
            }
            else if (_nomDonneePaie == Champ_Email)
            {
                return SetEmail(value);
            }
            #endregion
            #region Poste
            else if (_nomDonneePaie == Champ_DateEntree)
            {
                return SetDateEntree(value);
            }
            #endregion
            #region Historique du poste
            else if (_nomDonneePaie == Champ_DatePremiereEntree)
            {
                return SetDatePremiereEntree(value);
            }
            #endregion
            #endregion
            #region Recopie des variables déjà renseignées
            else if (AssociationsRubriqueVariable.ContainsKey(_nomDonneePaie))
            {
                // The value parameter is not passed. Only the salary and the variable name reach
                // SetToDonneeDADSUFixe.
                SetToDonneeDADSUFixe(DadsuPaie.GetSalarie(), _nomDonneeDADSUFixe);
                return true;
            }
            #endregion
            return false;
        }
        #endregion

        private static string CompareValeursAED(string valeurAEDReference, string valeurAED, string valeurModifiee, string valeurInitiale)
        {
            // Without a reference termination reason from the AED, the user's value is always
            // kept.
            if (string.IsNullOrEmpty(valeurAEDReference))
            {
                // Le motif de rupture n'a été chargé depuis la AED de référence. Cas impossible en standard!
                return valeurModifiee;
            }

            // If the AED value equals the initial value, the user's edit wins. Otherwise the AED
            // value replaces it.
            if (PaieOutils.CompareNullableProperty(valeurAED, valeurInitiale) == 0)
            {
                // La valeur n'a pas changé
                return valeurModifiee;
            }

            return valeurAED;
        }

        private static string CompareValeursAEDAsUbiDate(string valeurAEDReference, UbiDate valeurAED, string valeurModifiee, string valeurInitiale)
        {
            return CompareValeursAED(
                valeurAEDReference,
                DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(valeurAED)),
                valeurModifiee,
                valeurInitiale);
        }

        private static string CompareValeursAEDAsBool(string valeurAEDReference, bool? valeurAED, string valeurModifiee, string valeurInitiale)
        {
            return CompareValeursAED(
                valeurAEDReference,
                valeurAED != null && valeurAED.Value ? "01" : "02",
                valeurModifiee,
                valeurInitiale);
        }

        /// <summary>
        /// Permet pendant la création de la DADS-U de modifier la valeur saisie d'un AED pour permettre l'initialisation de AED à la première importation
        /// </summary>
        public static string GetValeurAEDModifieeEnCreation(DADSUPaie dadsuPaie, IDADSU aed, string numero, string valeurModifiee, string valeurInitiale)
        {
            if (numero == "S48.G55.00.001")
            {
                // Motif de rupture du contrat
                // Dans le cas des PAP, il ne faut pas utiliser le motif de rupture du motif de fin mais le motif de rupture du contrat de travail.
                return CompareValeursAED(aed.AEDMotifRupture, aed.AEDMotifRupture, valeurModifiee, valeurInitiale);
            }
            if (numero == "S48.G55.00.003")
            {
                return CompareValeursAEDAsUbiDate(aed.AEDMotifRupture, aed.AEDDateNotificationRupture, valeurModifiee, valeurInitiale);
            }
            if (numero == "S48.G55.00.004")
            {
                return CompareValeursAEDAsUbiDate(aed.AEDMotifRupture, aed.AEDDateEngagementLicenciement, valeurModifiee, valeurInitiale);
            }
            if (numero == "S48.G55.00.010")
            {
                // Attention les rubriques des AED sont probablement sur des contrats dont le motif de rupture n'est pas celui de la dernière période!
                // Si la valeur a été initialisée, il faut faire confiance à l'utilisateur
                return CompareValeursAEDAsBool(aed.AEDMotifRupture, aed.AEDVersementIndemniteTransactionnelle, valeurModifiee, valeurInitiale);
            }

            // Notice fields are reconciled only for the first notice. Later notices keep the
            // user's value.
            if (dadsuPaie.GetSalarieNumeroPreavis() == 1)
            {
                if (numero == "S48.G55.05.001")
                {
                    return CompareValeursAED(aed.AEDMotifRupture, aed.AEDPreavis1_Type, valeurModifiee, valeurInitiale);
                }
                if (numero == "S48.G55.05.002.001")
                {
                    return CompareValeursAEDAsUbiDate(aed.AEDMotifRupture, aed.AEDPreavis1_Debut, valeurModifiee, valeurInitiale);
                }
                if (numero == "S48.G55.05.002.002")
                {
                    return CompareValeursAEDAsUbiDate(aed.AEDMotifRupture, aed.AEDPreavis1_Fin, valeurModifiee, valeurInitiale);
                }
            }

            // Pas besoin de modifier
            return valeurModifiee;
        }

        /// <summary>
        /// Retourne les valeurs des AED à utiliser pour leur initialisation à la première importation
        /// </summary>
        public static ValeursInitialesAED GetValeursPourInitialisationAED(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate dateFinContrat, SxxTable tableTypePreavis)
        {
            return new ValeursInitialesAED(salarieDADSU, mainManager, dateFinContrat, tableTypePreavis);
        }

        /// <summary>
        /// Value object représentant les valeurs au premier import de la DADS-U (En création)
        /// </summary>
        public class ValeursInitialesAED
        {
            /// <summary>
            /// Motif de rupture du contrat
            /// </summary>
            public string MotifRupture { get; }
            /// <summary>
            /// Date de notification de la rupture
            /// </summary>
            public UbiDate DateNotificationRupture { get; }
            /// <summary>
            /// Date de licenciement
            /// </summary>
            public UbiDate DateEngagementLicenciement { get; }
            /// <summary>
            /// Versement indemnité transactionnelle
            /// </summary>
            public bool VersementIndemniteTransactionnelle { get; }
            /// <summary>
            /// Type préavis
            /// </summary>
            public string TypePreavis { get; }
            /// <summary>
            /// Début du préavis
            /// </summary>
            public UbiDate DebutPreavis { get; }
            /// <summary>
            /// Fin du préavis
            /// </summary>
            public UbiDate FinPreavis { get; }

            /// <summary>
            /// Obtenir la suffixe à ajouter aux rubriques de la DADS-U d'un salarié, pour tenir compte du fait que certaines rubriques on un prédécesseur.
            /// Par exemple le numéro des rubriques "Type de préavis" = 1S65.G51.00.004.032
            /// et le numéro du prédécesseur "Type de préavis" = 1S65.G51.00.004.031
            /// Il s'agit de la même information mais de 2 révisions de la norme
            /// </summary>
            /// <param name="nomChamp">Nom de la rubrique des AED de la version la plus récente</param>
            /// <param name="numeroSalarieDADSURubrique">Numéro de la rubrique des AED de la version la plus récente</param>
            public static string GetNumeroSalarieDADSURubriqueBis(string nomChamp, string numeroSalarieDADSURubrique)
            {
                if (nomChamp == RubriqueDonneeSalarie.Champ_TypePreavis ||
                    nomChamp == RubriqueDonneeSalarie.Champ_DebutTypePreavis ||
                    nomChamp == RubriqueDonneeSalarie.Champ_FinTypePreavis)
                {
                    // "1" is appended for the three notice fields to reach the successor field
                    // number.
                    return numeroSalarieDADSURubrique + "1"; // L'action "modification" ou "annulation" n'est pas ajouté
                }

                return numeroSalarieDADSURubrique;
            }

            private static string GetValeurSalarieDADSURubrique(string nomChamp, Dictionary<string, string> associations, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, ref List<DADSUPaieHelper.ValeurDADSU> valeursDADSU, UbiDate dateDemandee)
            {
                string numero;
                if (associations.TryGetValue(nomChamp, out numero))
                {
                    // The DADS-U values are loaded once on first use and shared by reference
                    // across all the AED reads in the constructor.
                    if (valeursDADSU == null)
                    {
                        valeursDADSU = DADSUPaieHelper.InitValeursDADSUSalarie(salarieDADSU, mainManager);
                    }

                    string numeroBis = GetNumeroSalarieDADSURubriqueBis(nomChamp, numero);

                    var valeurDADSU = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, numeroBis, dateDemandee, valeursDADSU);
                    string valeur = valeurDADSU != null ? valeurDADSU.Valeur : null;
                    // If the successor field gives nothing, the older field number is read.
                    if (string.IsNullOrEmpty(valeur) && numero != numeroBis)
                    {
                        valeurDADSU = mainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, numero, dateDemandee, valeursDADSU);
                        valeur = valeurDADSU != null ? valeurDADSU.Valeur : null;
                    }

                    return valeur;
                }
                return null;
            }

            private static UbiDate GetValeurSalarieDADSURubriqueAsUbiDate(string nomChamp, Dictionary<string, string> associations, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, ref List<DADSUPaieHelper.ValeurDADSU> valeursDADSU, UbiDate dateDemandee)
            {
                string valeur = GetValeurSalarieDADSURubrique(nomChamp, associations, salarieDADSU, mainManager, ref valeursDADSU, dateDemandee);
                if (!string.IsNullOrEmpty(valeur))
                {
                    DateTime dtValeur;
                    if (DateTime.TryParse(valeur, out dtValeur))
                    {
                        return UbiDate.FromNullableDateTime(dtValeur);
                    }
                }
                return null;
            }

            private static bool GetValeurSalarieDADSURubriqueAsBool(string nomChamp, Dictionary<string, string> associations, ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, ref List<DADSUPaieHelper.ValeurDADSU> valeursDADSU, UbiDate dateDemandee)
            {
                string valeur = GetValeurSalarieDADSURubrique(nomChamp, associations, salarieDADSU, mainManager, ref valeursDADSU, dateDemandee);
                // Only "01" counts as true; empty or any other value is false.
                return !string.IsNullOrEmpty(valeur) && valeur == "01";
            }

            /// <summary>
            /// Initialiser les valeurs des AED
            /// </summary>
            public ValeursInitialesAED(ISalarieDADSU salarieDADSU, IPaieMainManager mainManager, UbiDate dateFinContrat, SxxTable tableTypePreavis)
            {
                List<DADSUPaieHelper.ValeurDADSU> valeursDADSU = null;

                MotifRupture = GetValeurSalarieDADSURubrique(Champ_MotifRuptureContratTravail, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);
                DateNotificationRupture = GetValeurSalarieDADSURubriqueAsUbiDate(Champ_DateNotificationRupture, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);
                DateEngagementLicenciement = GetValeurSalarieDADSURubriqueAsUbiDate(Champ_DateLicenciement, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);
                VersementIndemniteTransactionnelle = GetValeurSalarieDADSURubriqueAsBool(Champ_VersementIndemniteTransactionnelle, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);

                TypePreavis = GetValeurSalarieDADSURubrique(Champ_TypePreavis, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);
                if (tableTypePreavis != null)
                {
                    // Parfois pour faire des tests, on dit à la paie que c'est un type qui n'a rien à voir avec sa propre table, mais il faut tout de même que le résultat soit conforme
                    // C'est nécessaire pour un type 51 vers 120!
                    TypePreavis = tableTypePreavis.CodePaieToCode(TypePreavis);
                }
                DebutPreavis = GetValeurSalarieDADSURubriqueAsUbiDate(Champ_DebutTypePreavis, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);
                FinPreavis = GetValeurSalarieDADSURubriqueAsUbiDate(Champ_FinTypePreavis, AssociationsRubriqueVariable, salarieDADSU, mainManager, ref valeursDADSU, dateFinContrat);

            }
        }

        private delegate string _getCodeDelegate(cumulRubriquePeriode cumulTempsTravailPaye, cumulRubriquePeriode cumulBaseBruteSS);

        /// <summary>
        /// Permet d'accumuler les cumuls mensuels d'un calcul de rubrique paie variable DADS-U, dans le but d'accéder aux sommes mensuelles, ou trimestrielles.
        /// </summary>
        private class cumulRubriquePeriode
        {
            private readonly DADSUPaie _dadsuPaie;
            private readonly string _codeCalcul;
            private readonly ISalariePoste _salariePoste;
            private readonly ISalarie _salarie;
            private readonly UbiDate _dateMin;
            private readonly string _codesNatureUnite;
            private readonly string _idContrat;

            private int _moisCourant = 0;
            private int _tailleTrimestreCourant = 0;
            private List<decimal> _cumulsMensuel = null;
            internal UbiDate DateFinPeriode { get; }
            internal UbiDate DateFinTrimestre
            {
                get
                {
                    // Quarter end is the last day of the month at offset _moisCourant + size - 1
                    // from _dateMin. Example: _dateMin 01/01, _moisCourant 3, size 3 gives 30/06.
                    // With a short last quarter of size 1 it is 30/04.
                    return _dateMin.AddMonths(_moisCourant + _tailleTrimestreCourant - 1).EndOfMonth;
                }
            }
            internal UbiDate DateFinMois
            {
                get
                {
                    return _dateMin.AddMonths(_moisCourant).EndOfMonth;
                }
            }

            private List<decimal> cumulsMensuel
            {
                get
                {
                    // The monthly sums are computed once, lazily, then reused by every navigation
                    // call. Both cumuls are rebuilt by each GetCodeOuvertureDroitAssuranceMaladie
                    // call because new instances are created there.
                    if (_cumulsMensuel == null)
                    {
                        _cumulsMensuel = new List<decimal>();
                        ICalculDADSU calcul = _dadsuPaie.GetCalculDADSUByCodeInvariable(_codeCalcul);
                        UbiDate dateDebut = _dateMin;
                        // do/while, so at least one month is produced even if DateFinPeriode is
                        // before _dateMin. Each month runs from dateDebut to its end of month. The
                        // first month may therefore start mid-month when _dateMin is not the 1st.
                        do
                        {
                            UbiDate dateFin = dateDebut.EndOfMonth;

                            var cumulMensuel = 0m;
                            // When no calculation exists for the code, every month counts as 0, so
                            // every threshold fails except one at or below zero.
                            if (calcul != null)
                            {
                                cumulMensuel = calcul.CalculeValeur(_salarie, _salariePoste, dateDebut, dateFin, _codesNatureUnite, _idContrat, _dadsuPaie.BulletinsRubriquesEnCours, _dadsuPaie.BulletinsVariablesEnCours, null);
                            }
                            _cumulsMensuel.Add(cumulMensuel);
                            // The next month starts the day after this month's end. The loop stops
                            // once that start passes DateFinPeriode, so the last month is included
                            // even if DateFinPeriode falls inside it.
                            dateDebut = dateFin.AddDays(1);
                        }
                        while (dateDebut <= DateFinPeriode);
                    }
                    return _cumulsMensuel;
                }
            }

            internal cumulRubriquePeriode(DADSUPaie dadsuPaie, string codeCalcul, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateMin, UbiDate dateMax, string nature, string idContrat)
            {
                _dadsuPaie = dadsuPaie;
                _codeCalcul = codeCalcul;
                _salarie = salarie;
                _salariePoste = salariePoste;
                _dateMin = dateMin;
                DateFinPeriode = dateMax;
                _codesNatureUnite = nature;
                _idContrat = idContrat;
            }

            private string MoisToString(int numeroMois)
            {
                UbiDate dateMois = _dateMin.AddMonths(numeroMois);
                // Gives the calendar month number, not the index. Example: _dateMin in November,
                // index 2 gives "01".
                return dateMois.Month.ToString("00");
            }

            internal decimal GetCumulAnnuel()
            {
                var resultat = 0m;

                foreach (decimal cumul in cumulsMensuel)
                {
                    resultat += cumul;
                }

                return resultat;
            }

            internal bool PremierTrimestre()
            {
                _moisCourant = 0;
                int reste = cumulsMensuel.Count - _moisCourant;
                _tailleTrimestreCourant = Math.Min(reste, 3);
                return _tailleTrimestreCourant > 0;
            }

            internal bool DernierTrimestre()
            {
                // The last quarter is anchored on the final three months, not on calendar
                // quarters. Example: with 7 monthly cumuls it starts at index 4 and covers indices
                // 4 to 6. With fewer than 3 months it is clamped to 0 and shortened.
                _moisCourant = cumulsMensuel.Count - 3;

                if (_moisCourant < 0)
                {
                    _moisCourant = 0;
                }

                int reste = cumulsMensuel.Count - _moisCourant;
                _tailleTrimestreCourant = Math.Min(reste, 3);
                return _tailleTrimestreCourant > 0;
            }

            internal bool TrimestreSuivant()
            {
                _moisCourant += 3;
                int reste = cumulsMensuel.Count - _moisCourant;
                _tailleTrimestreCourant = Math.Min(reste, 3);
                return _tailleTrimestreCourant > 0;
            }

            internal bool TrimestrePrecedent()
            {
                // Returns false once month 0 is the start, which ends the backward do/while loops
                // in the "Dernier" methods.
                if (_moisCourant == 0)
                {
                    return false;
                }

                // Stepping back always tries a full three-month window. If that goes below month
                // 0, the size is reduced by the overshoot. Example: from _moisCourant 1, going
                // back gives -2, so the size is 3 + (-2) = 1 and the start is month 0.
                _tailleTrimestreCourant = 3;
                _moisCourant -= 3;
                if (_moisCourant < 0)
                {
                    // On est passé sous le premier mois, mais est-ce un trimestre complet?
                    _tailleTrimestreCourant += _moisCourant;
                    _moisCourant = 0;
                }

                return true;
            }

            internal decimal GetCumulTrimestriel(out string numeroDernierMoisDuTrimestre)
            {
                var resultat = 0m;
                // The output month is seeded with the first month of the window. It is then
                // replaced by each month that actually exists, so it ends as the last real month
                // of the quarter as a two-digit calendar month ("01" to "12"). That month string
                // is the code returned to the declaration.
                numeroDernierMoisDuTrimestre = MoisToString(_moisCourant);

                for (int index = 0; index < 3; index++)
                {
                    int numeroMois = _moisCourant + index;
                    // The loop always runs three slots. Slots past the last cumul are skipped, so
                    // a short final quarter sums only the months that exist.
                    if (numeroMois < cumulsMensuel.Count)
                    {
                        resultat = resultat + cumulsMensuel[numeroMois];
                        numeroDernierMoisDuTrimestre = MoisToString(numeroMois);
                    }
                }

                return resultat;
            }

            internal bool PremierMois()
            {
                _moisCourant = 0;
                // Returns false when there are no monthly cumuls. Callers ignore this and read
                // month 0 anyway; GetCumulMensuel then returns 0.
                return _moisCourant < cumulsMensuel.Count;
            }

            internal bool DernierMois()
            {
                _moisCourant = cumulsMensuel.Count - 1;
                return _moisCourant >= 0;
            }

            internal bool MoisSuivant()
            {
                _moisCourant = _moisCourant + 1;
                return _moisCourant < cumulsMensuel.Count;
            }

            internal bool MoisPrecedent()
            {
                _moisCourant = _moisCourant - 1;
                return _moisCourant >= 0;
            }

            internal decimal GetCumulMensuel(out string numeroFinDuMois)
            {
                numeroFinDuMois = MoisToString(_moisCourant);
                // Guards the index past the end, reached when the month list is empty. In that
                // case the month string still names month _moisCourant.
                if (_moisCourant >= cumulsMensuel.Count)
                {
                    return 0m;
                }
                return cumulsMensuel[_moisCourant];
            }
        }
    }
}
