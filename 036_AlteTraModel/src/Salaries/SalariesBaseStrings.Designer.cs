namespace AlteTra.Model.Salaries {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SalariesBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SalariesBaseStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Salaries.SalariesBaseStrings", typeof(SalariesBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string DsnCodePcsEse {
            get {
                return ResourceManager.GetString("DsnCodePcsEse", resourceCulture);
            }
        }
        
        public static string DsnCodePopulation {
            get {
                return ResourceManager.GetString("DsnCodePopulation", resourceCulture);
            }
        }
        
        public static string DsnCodeProfession {
            get {
                return ResourceManager.GetString("DsnCodeProfession", resourceCulture);
            }
        }
        
        public static string DsnEcheance {
            get {
                return ResourceManager.GetString("DsnEcheance", resourceCulture);
            }
        }
        
        public static string DsnSectionPrudhomale {
            get {
                return ResourceManager.GetString("DsnSectionPrudhomale", resourceCulture);
            }
        }
        
        public static string FiltreSalaries {
            get {
                return ResourceManager.GetString("FiltreSalaries", resourceCulture);
            }
        }
        
        public static string FiltreSalariesActif {
            get {
                return ResourceManager.GetString("FiltreSalariesActif", resourceCulture);
            }
        }
        
        public static string FiltreSalariesCode {
            get {
                return ResourceManager.GetString("FiltreSalariesCode", resourceCulture);
            }
        }
        
        public static string FiltreSalariesDescriptif {
            get {
                return ResourceManager.GetString("FiltreSalariesDescriptif", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelection {
            get {
                return ResourceManager.GetString("FiltreSalariesSelection", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionEnumDepartement {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionEnumDepartement", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionEnumEtablissement {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionEnumEtablissement", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionEnumSalarie {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionEnumSalarie", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionEnumService {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionEnumService", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionEnumStatutConventionnel {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionEnumStatutConventionnel", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionIdCritere {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionIdCritere", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionIdFiltreSalaries {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionIdFiltreSalaries", resourceCulture);
            }
        }
        
        public static string FiltreSalariesSelectionTypeCritere {
            get {
                return ResourceManager.GetString("FiltreSalariesSelectionTypeCritere", resourceCulture);
            }
        }
        
        public static string FiltreSalariesTousDepartements {
            get {
                return ResourceManager.GetString("FiltreSalariesTousDepartements", resourceCulture);
            }
        }
        
        public static string FiltreSalariesTousEtablissements {
            get {
                return ResourceManager.GetString("FiltreSalariesTousEtablissements", resourceCulture);
            }
        }
        
        public static string FiltreSalariesTousSalaries {
            get {
                return ResourceManager.GetString("FiltreSalariesTousSalaries", resourceCulture);
            }
        }
        
        public static string FiltreSalariesTousServices {
            get {
                return ResourceManager.GetString("FiltreSalariesTousServices", resourceCulture);
            }
        }
        
        public static string FiltreSalariesTousStatuts {
            get {
                return ResourceManager.GetString("FiltreSalariesTousStatuts", resourceCulture);
            }
        }
        
        public static string PenibiliteAgentsChimiques {
            get {
                return ResourceManager.GetString("PenibiliteAgentsChimiques", resourceCulture);
            }
        }
        
        public static string PenibiliteBruit {
            get {
                return ResourceManager.GetString("PenibiliteBruit", resourceCulture);
            }
        }
        
        public static string PenibiliteHyperbare {
            get {
                return ResourceManager.GetString("PenibiliteHyperbare", resourceCulture);
            }
        }
        
        public static string PenibiliteManutentionCharge {
            get {
                return ResourceManager.GetString("PenibiliteManutentionCharge", resourceCulture);
            }
        }
        
        public static string PenibilitePosture {
            get {
                return ResourceManager.GetString("PenibilitePosture", resourceCulture);
            }
        }
        
        public static string PenibiliteTemperatures {
            get {
                return ResourceManager.GetString("PenibiliteTemperatures", resourceCulture);
            }
        }
        
        public static string PenibiliteTravailAlterne {
            get {
                return ResourceManager.GetString("PenibiliteTravailAlterne", resourceCulture);
            }
        }
        
        public static string PenibiliteTravailNuit {
            get {
                return ResourceManager.GetString("PenibiliteTravailNuit", resourceCulture);
            }
        }
        
        public static string PenibiliteTravailRepetitif {
            get {
                return ResourceManager.GetString("PenibiliteTravailRepetitif", resourceCulture);
            }
        }
        
        public static string PenibiliteVibrations {
            get {
                return ResourceManager.GetString("PenibiliteVibrations", resourceCulture);
            }
        }
        
        public static string Salarie {
            get {
                return ResourceManager.GetString("Salarie", resourceCulture);
            }
        }
        
        public static string SalarieAdresseHistorique {
            get {
                return ResourceManager.GetString("SalarieAdresseHistorique", resourceCulture);
            }
        }
        
        public static string SalarieArchive {
            get {
                return ResourceManager.GetString("SalarieArchive", resourceCulture);
            }
        }
        
        public static string SalarieBanque {
            get {
                return ResourceManager.GetString("SalarieBanque", resourceCulture);
            }
        }
        
        public static string SalarieBanqueIdSalarie {
            get {
                return ResourceManager.GetString("SalarieBanqueIdSalarie", resourceCulture);
            }
        }
        
        public static string SalarieCarteSejourDelivreePar {
            get {
                return ResourceManager.GetString("SalarieCarteSejourDelivreePar", resourceCulture);
            }
        }
        
        public static string SalarieCarteSejourExpireLe {
            get {
                return ResourceManager.GetString("SalarieCarteSejourExpireLe", resourceCulture);
            }
        }
        
        public static string SalarieCarteSejourNumero {
            get {
                return ResourceManager.GetString("SalarieCarteSejourNumero", resourceCulture);
            }
        }
        
        public static string SalarieCategorieCDAPH {
            get {
                return ResourceManager.GetString("SalarieCategorieCDAPH", resourceCulture);
            }
        }
        
        public static string SalarieCDAPHCategorie {
            get {
                return ResourceManager.GetString("SalarieCDAPHCategorie", resourceCulture);
            }
        }
        
        public static string SalarieCDAPHDateDebut {
            get {
                return ResourceManager.GetString("SalarieCDAPHDateDebut", resourceCulture);
            }
        }
        
        public static string SalarieCDAPHDateFin {
            get {
                return ResourceManager.GetString("SalarieCDAPHDateFin", resourceCulture);
            }
        }
        
        public static string SalarieCDAPHTauxInvalidite {
            get {
                return ResourceManager.GetString("SalarieCDAPHTauxInvalidite", resourceCulture);
            }
        }
        
        public static string SalarieCodePaysNaissance {
            get {
                return ResourceManager.GetString("SalarieCodePaysNaissance", resourceCulture);
            }
        }
        
        public static string SalarieCodePaysNationalite {
            get {
                return ResourceManager.GetString("SalarieCodePaysNationalite", resourceCulture);
            }
        }
        
        public static string SalarieCodeSituationFamiliale {
            get {
                return ResourceManager.GetString("SalarieCodeSituationFamiliale", resourceCulture);
            }
        }
        
        public static string SalarieCommuneNaissance {
            get {
                return ResourceManager.GetString("SalarieCommuneNaissance", resourceCulture);
            }
        }
        
        public static string SalarieDateDebutCDAPH {
            get {
                return ResourceManager.GetString("SalarieDateDebutCDAPH", resourceCulture);
            }
        }
        
        public static string SalarieDateDemandeAnonymisation {
            get {
                return ResourceManager.GetString("SalarieDateDemandeAnonymisation", resourceCulture);
            }
        }
        
        public static string SalarieDateFinCDAPH {
            get {
                return ResourceManager.GetString("SalarieDateFinCDAPH", resourceCulture);
            }
        }
        
        public static string SalarieDateNaissance {
            get {
                return ResourceManager.GetString("SalarieDateNaissance", resourceCulture);
            }
        }
        
        public static string SalarieDelivreePar {
            get {
                return ResourceManager.GetString("SalarieDelivreePar", resourceCulture);
            }
        }
        
        public static string SalarieDepartementNaissance {
            get {
                return ResourceManager.GetString("SalarieDepartementNaissance", resourceCulture);
            }
        }
        
        public static string SalarieEnfant {
            get {
                return ResourceManager.GetString("SalarieEnfant", resourceCulture);
            }
        }
        
        public static string SalarieEnfantACharge {
            get {
                return ResourceManager.GetString("SalarieEnfantACharge", resourceCulture);
            }
        }
        
        public static string SalarieEnfantDateNaissance {
            get {
                return ResourceManager.GetString("SalarieEnfantDateNaissance", resourceCulture);
            }
        }
        
        public static string SalarieEnfantIdSalarie {
            get {
                return ResourceManager.GetString("SalarieEnfantIdSalarie", resourceCulture);
            }
        }
        
        public static string SalarieEnfantNom {
            get {
                return ResourceManager.GetString("SalarieEnfantNom", resourceCulture);
            }
        }
        
        public static string SalarieEnfantNumero {
            get {
                return ResourceManager.GetString("SalarieEnfantNumero", resourceCulture);
            }
        }
        
        public static string SalarieEnfantPrenom {
            get {
                return ResourceManager.GetString("SalarieEnfantPrenom", resourceCulture);
            }
        }
        
        public static string SalarieEnfantSexe {
            get {
                return ResourceManager.GetString("SalarieEnfantSexe", resourceCulture);
            }
        }
        
        public static string SalarieEstAnonymise {
            get {
                return ResourceManager.GetString("SalarieEstAnonymise", resourceCulture);
            }
        }
        
        public static string SalarieExpireLe {
            get {
                return ResourceManager.GetString("SalarieExpireLe", resourceCulture);
            }
        }
        
        public static string SalarieFicheSalariePrincipale {
            get {
                return ResourceManager.GetString("SalarieFicheSalariePrincipale", resourceCulture);
            }
        }
        
        public static string SalarieHistorique {
            get {
                return ResourceManager.GetString("SalarieHistorique", resourceCulture);
            }
        }
        
        public static string SalarieIdBanquePrincipale {
            get {
                return ResourceManager.GetString("SalarieIdBanquePrincipale", resourceCulture);
            }
        }
        
        public static string SalarieIdentifiantDeReprise {
            get {
                return ResourceManager.GetString("SalarieIdentifiantDeReprise", resourceCulture);
            }
        }
        
        public static string SalarieIdPaysNaissance {
            get {
                return ResourceManager.GetString("SalarieIdPaysNaissance", resourceCulture);
            }
        }
        
        public static string SalarieIdPaysNationalite {
            get {
                return ResourceManager.GetString("SalarieIdPaysNationalite", resourceCulture);
            }
        }
        
        public static string SalarieIdSituationFamiliale {
            get {
                return ResourceManager.GetString("SalarieIdSituationFamiliale", resourceCulture);
            }
        }
        
        public static string SalarieIncomplet {
            get {
                return ResourceManager.GetString("SalarieIncomplet", resourceCulture);
            }
        }
        
        public static string SalarieIncompletAvertissements {
            get {
                return ResourceManager.GetString("SalarieIncompletAvertissements", resourceCulture);
            }
        }
        
        public static string SalarieIncompletAvertissementsOLD {
            get {
                return ResourceManager.GetString("SalarieIncompletAvertissementsOLD", resourceCulture);
            }
        }
        
        public static string SalarieIncompletOLD {
            get {
                return ResourceManager.GetString("SalarieIncompletOLD", resourceCulture);
            }
        }
        
        public static string SalarieIsNia {
            get {
                return ResourceManager.GetString("SalarieIsNia", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncomplet {
            get {
                return ResourceManager.GetString("SalarieMessageIncomplet", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncompletHtml {
            get {
                return ResourceManager.GetString("SalarieMessageIncompletHtml", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncompletHtmlOLD {
            get {
                return ResourceManager.GetString("SalarieMessageIncompletHtmlOLD", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncompletOLD {
            get {
                return ResourceManager.GetString("SalarieMessageIncompletOLD", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncompletSansAvertissement {
            get {
                return ResourceManager.GetString("SalarieMessageIncompletSansAvertissement", resourceCulture);
            }
        }
        
        public static string SalarieMessageIncompletSansAvertissementOLD {
            get {
                return ResourceManager.GetString("SalarieMessageIncompletSansAvertissementOLD", resourceCulture);
            }
        }
        
        public static string SalarieNbEnfants {
            get {
                return ResourceManager.GetString("SalarieNbEnfants", resourceCulture);
            }
        }
        
        public static string SalarieNbEnfantsACharge {
            get {
                return ResourceManager.GetString("SalarieNbEnfantsACharge", resourceCulture);
            }
        }
        
        public static string SalarieNomNaissance {
            get {
                return ResourceManager.GetString("SalarieNomNaissance", resourceCulture);
            }
        }
        
        public static string SalarieNomUsage {
            get {
                return ResourceManager.GetString("SalarieNomUsage", resourceCulture);
            }
        }
        
        public static string SalarieNoSS {
            get {
                return ResourceManager.GetString("SalarieNoSS", resourceCulture);
            }
        }
        
        public static string SalarieNoSSCle {
            get {
                return ResourceManager.GetString("SalarieNoSSCle", resourceCulture);
            }
        }
        
        public static string SalarieNoSSNumero {
            get {
                return ResourceManager.GetString("SalarieNoSSNumero", resourceCulture);
            }
        }
        
        public static string SalarieNumeroCarteDeSejour {
            get {
                return ResourceManager.GetString("SalarieNumeroCarteDeSejour", resourceCulture);
            }
        }
        
        public static string SalariePermisCategorie1 {
            get {
                return ResourceManager.GetString("SalariePermisCategorie1", resourceCulture);
            }
        }
        
        public static string SalariePermisCategorie2 {
            get {
                return ResourceManager.GetString("SalariePermisCategorie2", resourceCulture);
            }
        }
        
        public static string SalariePermisDateExpiration1 {
            get {
                return ResourceManager.GetString("SalariePermisDateExpiration1", resourceCulture);
            }
        }
        
        public static string SalariePermisDateExpiration2 {
            get {
                return ResourceManager.GetString("SalariePermisDateExpiration2", resourceCulture);
            }
        }
        
        public static string SalariePermisDateObtention1 {
            get {
                return ResourceManager.GetString("SalariePermisDateObtention1", resourceCulture);
            }
        }
        
        public static string SalariePermisDateObtention2 {
            get {
                return ResourceManager.GetString("SalariePermisDateObtention2", resourceCulture);
            }
        }
        
        public static string SalariePermisNumero1 {
            get {
                return ResourceManager.GetString("SalariePermisNumero1", resourceCulture);
            }
        }
        
        public static string SalariePermisNumero2 {
            get {
                return ResourceManager.GetString("SalariePermisNumero2", resourceCulture);
            }
        }
        
        public static string SalariePhoto {
            get {
                return ResourceManager.GetString("SalariePhoto", resourceCulture);
            }
        }
        
        public static string SalariePhotoBase64 {
            get {
                return ResourceManager.GetString("SalariePhotoBase64", resourceCulture);
            }
        }
        
        public static string SalariePieceJointe {
            get {
                return ResourceManager.GetString("SalariePieceJointe", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeFichier {
            get {
                return ResourceManager.GetString("SalariePieceJointeFichier", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeId {
            get {
                return ResourceManager.GetString("SalariePieceJointeId", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeIdSalarie {
            get {
                return ResourceManager.GetString("SalariePieceJointeIdSalarie", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeLibelle {
            get {
                return ResourceManager.GetString("SalariePieceJointeLibelle", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeNomFichier {
            get {
                return ResourceManager.GetString("SalariePieceJointeNomFichier", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeTypeMime {
            get {
                return ResourceManager.GetString("SalariePieceJointeTypeMime", resourceCulture);
            }
        }
        
        public static string SalariePieceJointeTypePiece {
            get {
                return ResourceManager.GetString("SalariePieceJointeTypePiece", resourceCulture);
            }
        }
        
        public static string SalariePositionnementConventionCollective {
            get {
                return ResourceManager.GetString("SalariePositionnementConventionCollective", resourceCulture);
            }
        }
        
        public static string SalariePoste {
            get {
                return ResourceManager.GetString("SalariePoste", resourceCulture);
            }
        }
        
        public static string SalariePosteApplicationCircuitDerogatoire {
            get {
                return ResourceManager.GetString("SalariePosteApplicationCircuitDerogatoire", resourceCulture);
            }
        }
        
        public static string SalariePosteAptitude {
            get {
                return ResourceManager.GetString("SalariePosteAptitude", resourceCulture);
            }
        }
        
        public static string SalariePosteBulletinParMail {
            get {
                return ResourceManager.GetString("SalariePosteBulletinParMail", resourceCulture);
            }
        }
        
        public static string SalariePosteCertificatDeTravailPdf {
            get {
                return ResourceManager.GetString("SalariePosteCertificatDeTravailPdf", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeCategorie {
            get {
                return ResourceManager.GetString("SalariePosteCodeCategorie", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeCompteAnalytique {
            get {
                return ResourceManager.GetString("SalariePosteCodeCompteAnalytique", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeCompteAuxiliaire {
            get {
                return ResourceManager.GetString("SalariePosteCodeCompteAuxiliaire", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeContrat {
            get {
                return ResourceManager.GetString("SalariePosteCodeContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeContratParticulier {
            get {
                return ResourceManager.GetString("SalariePosteCodeContratParticulier", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeConventionCollective {
            get {
                return ResourceManager.GetString("SalariePosteCodeConventionCollective", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeDepartement {
            get {
                return ResourceManager.GetString("SalariePosteCodeDepartement", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeEmploi {
            get {
                return ResourceManager.GetString("SalariePosteCodeEmploi", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeEtablissement {
            get {
                return ResourceManager.GetString("SalariePosteCodeEtablissement", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeMotifRupture {
            get {
                return ResourceManager.GetString("SalariePosteCodeMotifRupture", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeMotifRuptureContrat {
            get {
                return ResourceManager.GetString("SalariePosteCodeMotifRuptureContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteCodePopulationInstitutionDUCS {
            get {
                return ResourceManager.GetString("SalariePosteCodePopulationInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string SalariePosteCodePopulationNormeDUCS {
            get {
                return ResourceManager.GetString("SalariePosteCodePopulationNormeDUCS", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeSalarie {
            get {
                return ResourceManager.GetString("SalariePosteCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeService {
            get {
                return ResourceManager.GetString("SalariePosteCodeService", resourceCulture);
            }
        }
        
        public static string SalariePosteCodeStatutConventionnel {
            get {
                return ResourceManager.GetString("SalariePosteCodeStatutConventionnel", resourceCulture);
            }
        }
        
        public static string SalariePosteCommentaireEntretien {
            get {
                return ResourceManager.GetString("SalariePosteCommentaireEntretien", resourceCulture);
            }
        }
        
        public static string SalariePosteCompteurPeriodes {
            get {
                return ResourceManager.GetString("SalariePosteCompteurPeriodes", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocial {
            get {
                return ResourceManager.GetString("SalariePosteContratSocial", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialHistorique {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialHistorique", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialIdDossierContratSocial {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialIdDossierContratSocial", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialIdSalariePoste {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialIdSalariePoste", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialNombreAdultes {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialNombreAdultes", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialNombreAutres {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialNombreAutres", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialNombreAyantsDroitCalculCotisation {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialNombreAyantsDroitCalculCotisation", resourceCulture);
            }
        }
        
        public static string SalariePosteContratSocialNombreEnfants {
            get {
                return ResourceManager.GetString("SalariePosteContratSocialNombreEnfants", resourceCulture);
            }
        }
        
        public static string SalariePosteDateAnciennete {
            get {
                return ResourceManager.GetString("SalariePosteDateAnciennete", resourceCulture);
            }
        }
        
        public static string SalariePosteDateDebutPeriodeProfessionnalisation {
            get {
                return ResourceManager.GetString("SalariePosteDateDebutPeriodeProfessionnalisation", resourceCulture);
            }
        }
        
        public static string SalariePosteDateDebutReprise {
            get {
                return ResourceManager.GetString("SalariePosteDateDebutReprise", resourceCulture);
            }
        }
        
        public static string SalariePosteDateDernierEntretien {
            get {
                return ResourceManager.GetString("SalariePosteDateDernierEntretien", resourceCulture);
            }
        }
        
        public static string SalariePosteDateDerniereVisiteMedicale {
            get {
                return ResourceManager.GetString("SalariePosteDateDerniereVisiteMedicale", resourceCulture);
            }
        }
        
        public static string SalariePosteDateEntree {
            get {
                return ResourceManager.GetString("SalariePosteDateEntree", resourceCulture);
            }
        }
        
        public static string SalariePosteDateEntreeForImport {
            get {
                return ResourceManager.GetString("SalariePosteDateEntreeForImport", resourceCulture);
            }
        }
        
        public static string SalariePosteDateFinContrat {
            get {
                return ResourceManager.GetString("SalariePosteDateFinContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteDateFinPeriodeEssai {
            get {
                return ResourceManager.GetString("SalariePosteDateFinPeriodeEssai", resourceCulture);
            }
        }
        
        public static string SalariePosteDateFinPeriodeProfessionnalisation {
            get {
                return ResourceManager.GetString("SalariePosteDateFinPeriodeProfessionnalisation", resourceCulture);
            }
        }
        
        public static string SalariePosteDateFinReprise {
            get {
                return ResourceManager.GetString("SalariePosteDateFinReprise", resourceCulture);
            }
        }
        
        public static string SalariePosteDateLectureCRM {
            get {
                return ResourceManager.GetString("SalariePosteDateLectureCRM", resourceCulture);
            }
        }
        
        public static string SalariePosteDatePremiereEntree {
            get {
                return ResourceManager.GetString("SalariePosteDatePremiereEntree", resourceCulture);
            }
        }
        
        public static string SalariePosteDateProchaineVisiteMedicale {
            get {
                return ResourceManager.GetString("SalariePosteDateProchaineVisiteMedicale", resourceCulture);
            }
        }
        
        public static string SalariePosteDateSortie {
            get {
                return ResourceManager.GetString("SalariePosteDateSortie", resourceCulture);
            }
        }
        
        public static string SalariePosteDateValidite {
            get {
                return ResourceManager.GetString("SalariePosteDateValidite", resourceCulture);
            }
        }
        
        public static string SalariePosteDernierEntretienCommentaire {
            get {
                return ResourceManager.GetString("SalariePosteDernierEntretienCommentaire", resourceCulture);
            }
        }
        
        public static string SalariePosteDernierEntretienDate {
            get {
                return ResourceManager.GetString("SalariePosteDernierEntretienDate", resourceCulture);
            }
        }
        
        public static string SalariePosteDSNDateDebutSommeil {
            get {
                return ResourceManager.GetString("SalariePosteDSNDateDebutSommeil", resourceCulture);
            }
        }
        
        public static string SalariePosteDSNDateFinSommeil {
            get {
                return ResourceManager.GetString("SalariePosteDSNDateFinSommeil", resourceCulture);
            }
        }
        
        public static string SalariePosteDureePeriodeEssai {
            get {
                return ResourceManager.GetString("SalariePosteDureePeriodeEssai", resourceCulture);
            }
        }
        
        public static string SalariePosteDureeTravailMensuelle {
            get {
                return ResourceManager.GetString("SalariePosteDureeTravailMensuelle", resourceCulture);
            }
        }
        
        public static string SalariePosteEditionBulletinEnCours {
            get {
                return ResourceManager.GetString("SalariePosteEditionBulletinEnCours", resourceCulture);
            }
        }
        
        public static string SalariePosteEmploi {
            get {
                return ResourceManager.GetString("SalariePosteEmploi", resourceCulture);
            }
        }
        
        public static string SalariePosteEnSommeil {
            get {
                return ResourceManager.GetString("SalariePosteEnSommeil", resourceCulture);
            }
        }
        
        public static string SalariePosteEnSommeilMotif {
            get {
                return ResourceManager.GetString("SalariePosteEnSommeilMotif", resourceCulture);
            }
        }
        
        public static string SalariePosteEntretienProfessionnelCommentaire {
            get {
                return ResourceManager.GetString("SalariePosteEntretienProfessionnelCommentaire", resourceCulture);
            }
        }
        
        public static string SalariePosteEntretienProfessionnelDate {
            get {
                return ResourceManager.GetString("SalariePosteEntretienProfessionnelDate", resourceCulture);
            }
        }
        
        public static string SalariePosteEstExcluDADSU {
            get {
                return ResourceManager.GetString("SalariePosteEstExcluDADSU", resourceCulture);
            }
        }
        
        public static string SalariePosteEstExcluPAS {
            get {
                return ResourceManager.GetString("SalariePosteEstExcluPAS", resourceCulture);
            }
        }
        
        public static string SalariePosteHistorique {
            get {
                return ResourceManager.GetString("SalariePosteHistorique", resourceCulture);
            }
        }
        
        public static string SalariePosteIdBulletinEnCours {
            get {
                return ResourceManager.GetString("SalariePosteIdBulletinEnCours", resourceCulture);
            }
        }
        
        public static string SalariePosteIdCategorie {
            get {
                return ResourceManager.GetString("SalariePosteIdCategorie", resourceCulture);
            }
        }
        
        public static string SalariePosteIdContrat {
            get {
                return ResourceManager.GetString("SalariePosteIdContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteIdContratParticulier {
            get {
                return ResourceManager.GetString("SalariePosteIdContratParticulier", resourceCulture);
            }
        }
        
        public static string SalariePosteIdDepartement {
            get {
                return ResourceManager.GetString("SalariePosteIdDepartement", resourceCulture);
            }
        }
        
        public static string SalariePosteIdEmploi {
            get {
                return ResourceManager.GetString("SalariePosteIdEmploi", resourceCulture);
            }
        }
        
        public static string SalariePosteIdentifiantTaux {
            get {
                return ResourceManager.GetString("SalariePosteIdentifiantTaux", resourceCulture);
            }
        }
        
        public static string SalariePosteIdEtablissement {
            get {
                return ResourceManager.GetString("SalariePosteIdEtablissement", resourceCulture);
            }
        }
        
        public static string SalariePosteIdEtablissementTauxAT {
            get {
                return ResourceManager.GetString("SalariePosteIdEtablissementTauxAT", resourceCulture);
            }
        }
        
        public static string SalariePosteIdLieuTravail {
            get {
                return ResourceManager.GetString("SalariePosteIdLieuTravail", resourceCulture);
            }
        }
        
        public static string SalariePosteIdMotifRuptureContrat {
            get {
                return ResourceManager.GetString("SalariePosteIdMotifRuptureContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteIdPremierBulletin {
            get {
                return ResourceManager.GetString("SalariePosteIdPremierBulletin", resourceCulture);
            }
        }
        
        public static string SalariePosteIdSalarie {
            get {
                return ResourceManager.GetString("SalariePosteIdSalarie", resourceCulture);
            }
        }
        
        public static string SalariePosteIdService {
            get {
                return ResourceManager.GetString("SalariePosteIdService", resourceCulture);
            }
        }
        
        public static string SalariePosteIdStatutConventionnel {
            get {
                return ResourceManager.GetString("SalariePosteIdStatutConventionnel", resourceCulture);
            }
        }
        
        public static string SalariePosteIndemniteCPMensuelle {
            get {
                return ResourceManager.GetString("SalariePosteIndemniteCPMensuelle", resourceCulture);
            }
        }
        
        public static string SalariePosteNumeroContrat {
            get {
                return ResourceManager.GetString("SalariePosteNumeroContrat", resourceCulture);
            }
        }
        
        public static string SalariePosteParametres {
            get {
                return ResourceManager.GetString("SalariePosteParametres", resourceCulture);
            }
        }
        
        public static string SalariePosteParametresHistorique {
            get {
                return ResourceManager.GetString("SalariePosteParametresHistorique", resourceCulture);
            }
        }
        
        public static string SalariePosteParametresIdSalariePoste {
            get {
                return ResourceManager.GetString("SalariePosteParametresIdSalariePoste", resourceCulture);
            }
        }
        
        public static string SalariePosteProfil {
            get {
                return ResourceManager.GetString("SalariePosteProfil", resourceCulture);
            }
        }
        
        public static string SalariePosteProfilIdSalariePoste {
            get {
                return ResourceManager.GetString("SalariePosteProfilIdSalariePoste", resourceCulture);
            }
        }
        
        public static string SalariePosteQualification {
            get {
                return ResourceManager.GetString("SalariePosteQualification", resourceCulture);
            }
        }
        
        public static string SalariePosteRemunereAuSMIC {
            get {
                return ResourceManager.GetString("SalariePosteRemunereAuSMIC", resourceCulture);
            }
        }
        
        public static string SalariePosteRenumereEnGrille {
            get {
                return ResourceManager.GetString("SalariePosteRenumereEnGrille", resourceCulture);
            }
        }
        
        public static string SalariePosteReportRepartitionAnalytique {
            get {
                return ResourceManager.GetString("SalariePosteReportRepartitionAnalytique", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPAcquisN {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPAcquisN", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPAcquisNMoinsUn {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPAcquisNMoinsUn", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPBrutN {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPBrutN", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPBrutNMoinsUn {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPBrutNMoinsUn", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPPrisN {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPPrisN", resourceCulture);
            }
        }
        
        public static string SalariePosteRepriseCPPrisNMoinsUn {
            get {
                return ResourceManager.GetString("SalariePosteRepriseCPPrisNMoinsUn", resourceCulture);
            }
        }
        
        public static string SalariePosteSalaireMensuel {
            get {
                return ResourceManager.GetString("SalariePosteSalaireMensuel", resourceCulture);
            }
        }
        
        public static string SalariePosteSoldeDeToutComptePdf {
            get {
                return ResourceManager.GetString("SalariePosteSoldeDeToutComptePdf", resourceCulture);
            }
        }
        
        public static string SalariePosteTauxHoraire {
            get {
                return ResourceManager.GetString("SalariePosteTauxHoraire", resourceCulture);
            }
        }
        
        public static string SalariePosteTauxPrelevement {
            get {
                return ResourceManager.GetString("SalariePosteTauxPrelevement", resourceCulture);
            }
        }
        
        public static string SalariePosteTypeForfaitAnnuel {
            get {
                return ResourceManager.GetString("SalariePosteTypeForfaitAnnuel", resourceCulture);
            }
        }
        
        public static string SalariePosteTypeSalaire {
            get {
                return ResourceManager.GetString("SalariePosteTypeSalaire", resourceCulture);
            }
        }
        
        public static string SalariePosteValeurForfaitAnnuel {
            get {
                return ResourceManager.GetString("SalariePosteValeurForfaitAnnuel", resourceCulture);
            }
        }
        
        public static string SalariePosteVisiteMedicaleDateDerniere {
            get {
                return ResourceManager.GetString("SalariePosteVisiteMedicaleDateDerniere", resourceCulture);
            }
        }
        
        public static string SalariePosteVisiteMedicaleDateProchaine {
            get {
                return ResourceManager.GetString("SalariePosteVisiteMedicaleDateProchaine", resourceCulture);
            }
        }
        
        public static string SalariePosteVisiteMedicaleDerniereDate {
            get {
                return ResourceManager.GetString("SalariePosteVisiteMedicaleDerniereDate", resourceCulture);
            }
        }
        
        public static string SalariePosteVisiteMedicaleProchaineDate {
            get {
                return ResourceManager.GetString("SalariePosteVisiteMedicaleProchaineDate", resourceCulture);
            }
        }
        
        public static string SalariePrenomUsage {
            get {
                return ResourceManager.GetString("SalariePrenomUsage", resourceCulture);
            }
        }
        
        public static string SalarieSalarieEtranger {
            get {
                return ResourceManager.GetString("SalarieSalarieEtranger", resourceCulture);
            }
        }
        
        public static string SalarieSalarieHandicape {
            get {
                return ResourceManager.GetString("SalarieSalarieHandicape", resourceCulture);
            }
        }
        
        public static string SalarieSortiEnDsn {
            get {
                return ResourceManager.GetString("SalarieSortiEnDsn", resourceCulture);
            }
        }
        
        public static string SalarieSurnom {
            get {
                return ResourceManager.GetString("SalarieSurnom", resourceCulture);
            }
        }
        
        public static string SalarieTauxInvalidite {
            get {
                return ResourceManager.GetString("SalarieTauxInvalidite", resourceCulture);
            }
        }
        
        public static string TypeAptitudeEnumApte {
            get {
                return ResourceManager.GetString("TypeAptitudeEnumApte", resourceCulture);
            }
        }
        
        public static string TypeAptitudeEnumInapte {
            get {
                return ResourceManager.GetString("TypeAptitudeEnumInapte", resourceCulture);
            }
        }
        
        public static string TypeForfaitAnnuelEnumAucun {
            get {
                return ResourceManager.GetString("TypeForfaitAnnuelEnumAucun", resourceCulture);
            }
        }
        
        public static string TypeForfaitAnnuelEnumHeures {
            get {
                return ResourceManager.GetString("TypeForfaitAnnuelEnumHeures", resourceCulture);
            }
        }
        
        public static string TypeForfaitAnnuelEnumJours {
            get {
                return ResourceManager.GetString("TypeForfaitAnnuelEnumJours", resourceCulture);
            }
        }
        
        public static string TypeMoyenneEnumAucune {
            get {
                return ResourceManager.GetString("TypeMoyenneEnumAucune", resourceCulture);
            }
        }
        
        public static string TypeMoyenneEnumJoursCalendaires {
            get {
                return ResourceManager.GetString("TypeMoyenneEnumJoursCalendaires", resourceCulture);
            }
        }
        
        public static string TypeMoyenneEnumMois {
            get {
                return ResourceManager.GetString("TypeMoyenneEnumMois", resourceCulture);
            }
        }
        
        public static string TypePieceJointeEnumAutre {
            get {
                return ResourceManager.GetString("TypePieceJointeEnumAutre", resourceCulture);
            }
        }
        
        public static string TypePieceJointeEnumContratDeTravail {
            get {
                return ResourceManager.GetString("TypePieceJointeEnumContratDeTravail", resourceCulture);
            }
        }
        
        public static string TypeRemunerationEnumAutre {
            get {
                return ResourceManager.GetString("TypeRemunerationEnumAutre", resourceCulture);
            }
        }
        
        public static string TypeRemunerationEnumForfaitHeures {
            get {
                return ResourceManager.GetString("TypeRemunerationEnumForfaitHeures", resourceCulture);
            }
        }
        
        public static string TypeRemunerationEnumForfaitJour {
            get {
                return ResourceManager.GetString("TypeRemunerationEnumForfaitJour", resourceCulture);
            }
        }
        
        public static string TypeRemunerationEnumHoraire {
            get {
                return ResourceManager.GetString("TypeRemunerationEnumHoraire", resourceCulture);
            }
        }
        
        public static string TypeRemunerationEnumMensuel {
            get {
                return ResourceManager.GetString("TypeRemunerationEnumMensuel", resourceCulture);
            }
        }
        
        public static string TypeSalaireEnumAutre {
            get {
                return ResourceManager.GetString("TypeSalaireEnumAutre", resourceCulture);
            }
        }
        
        public static string TypeSalaireEnumHoraire {
            get {
                return ResourceManager.GetString("TypeSalaireEnumHoraire", resourceCulture);
            }
        }
        
        public static string TypeSalaireEnumHoraireMensualise {
            get {
                return ResourceManager.GetString("TypeSalaireEnumHoraireMensualise", resourceCulture);
            }
        }
        
        public static string TypeSalaireEnumHoraireNonMensualise {
            get {
                return ResourceManager.GetString("TypeSalaireEnumHoraireNonMensualise", resourceCulture);
            }
        }
        
        public static string TypeSalaireEnumMensuel {
            get {
                return ResourceManager.GetString("TypeSalaireEnumMensuel", resourceCulture);
            }
        }
        
        public static string TypeStatutOrganismeSalarieAjoutOrganisme {
            get {
                return ResourceManager.GetString("TypeStatutOrganismeSalarieAjoutOrganisme", resourceCulture);
            }
        }
        
        public static string TypeStatutOrganismeSalarieExclusionOrganisme {
            get {
                return ResourceManager.GetString("TypeStatutOrganismeSalarieExclusionOrganisme", resourceCulture);
            }
        }
        
        public static string TypeValeurEvenementEnumHeures {
            get {
                return ResourceManager.GetString("TypeValeurEvenementEnumHeures", resourceCulture);
            }
        }
        
        public static string TypeValeurEvenementEnumJours {
            get {
                return ResourceManager.GetString("TypeValeurEvenementEnumJours", resourceCulture);
            }
        }
        
        public static string TypeValeurEvenementEnumValeur {
            get {
                return ResourceManager.GetString("TypeValeurEvenementEnumValeur", resourceCulture);
            }
        }
    }
}
