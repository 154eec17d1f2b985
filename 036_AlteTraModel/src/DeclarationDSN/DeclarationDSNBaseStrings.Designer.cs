namespace AlteTra.Model.DeclarationDSN {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class DeclarationDSNBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationDSNBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager, mise en cache, utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings", typeof(DeclarationDSNBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;action sera déterminé en fonction du contexte de création de l&apos;action (Exemple: article du CEAT, BDC, ...).
        /// </summary>
        public static string ActionCodeContexteAucun {
            get {
                return ResourceManager.GetString("ActionCodeContexteAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;action sera déterminé en fonction du groupe d&apos;acquisition.
        /// </summary>
        public static string ActionCodeContexteGroupeAcquisition {
            get {
                return ResourceManager.GetString("ActionCodeContexteGroupeAcquisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;actio sera déterminé en fonction du groupe d&apos;attribution.
        /// </summary>
        public static string ActionCodeContexteGroupeAttribution {
            get {
                return ResourceManager.GetString("ActionCodeContexteGroupeAttribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration arrêt de travail.
        /// </summary>
        public static string ArretDeTravailDSN {
            get {
                return ResourceManager.GetString("ArretDeTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle d&apos;arrêt de travail.
        /// </summary>
        public static string ArretDeTravailDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("ArretDeTravailDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif arrêt.
        /// </summary>
        public static string ArretDeTravailDSNMotifArret {
            get {
                return ResourceManager.GetString("ArretDeTravailDSNMotifArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de la reprise.
        /// </summary>
        public static string ArretDeTravailDSNMotifReprise {
            get {
                return ResourceManager.GetString("ArretDeTravailDSNMotifReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le salarié peut prétendre à une subrogation.
        /// </summary>
        public static string ArretDeTravailDSNSubrogation {
            get {
                return ResourceManager.GetString("ArretDeTravailDSNSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre banque.
        /// </summary>
        public static string AutreBanqueDSN {
            get {
                return ResourceManager.GetString("AutreBanqueDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre banque indemnité maladie.
        /// </summary>
        public static string AutreBanqueIndemniteMaladie {
            get {
                return ResourceManager.GetString("AutreBanqueIndemniteMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre contact déclaré.
        /// </summary>
        public static string AutreContactDeclare {
            get {
                return ResourceManager.GetString("AutreContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre contact déclaré CRM.
        /// </summary>
        public static string AutreContactDeclareCRM {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre contact déclaré CRM actif.
        /// </summary>
        public static string AutreContactDeclareCRMActive {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRMActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Paramétrage DSN Contact déclaré.
        /// </summary>
        public static string AutreContactDeclareCRMIdParametrageDSNContactDeclare {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRMIdParametrageDSNContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour tous les établissements.
        /// </summary>
        public static string AutreContactDeclareCRMToutEtablissement {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRMToutEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tout les types contact déclaré.
        /// </summary>
        public static string AutreContactDeclareCRMToutTypeContactDeclare {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRMToutTypeContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type contact déclaré.
        /// </summary>
        public static string AutreContactDeclareCRMTypesContactDeclare {
            get {
                return ResourceManager.GetString("AutreContactDeclareCRMTypesContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id autre contact déclaré.
        /// </summary>
        public static string AutreContactDeclareIdContactDeclaration {
            get {
                return ResourceManager.GetString("AutreContactDeclareIdContactDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage versement.
        /// </summary>
        public static string CaisseExterneParametrageVersement {
            get {
                return ResourceManager.GetString("CaisseExterneParametrageVersement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caisse externe.
        /// </summary>
        public static string CaisseExterneParametrageVersementIdCaisseExterne {
            get {
                return ResourceManager.GetString("CaisseExterneParametrageVersementIdCaisseExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul de la DSN.
        /// </summary>
        public static string CalculDSN {
            get {
                return ResourceManager.GetString("CalculDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ de la déclaration DSN Agricole.
        /// </summary>
        public static string ChampDeclarationDSNAgricole {
            get {
                return ResourceManager.GetString("ChampDeclarationDSNAgricole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ de la déclaration DSN Général.
        /// </summary>
        public static string ChampDeclarationDSNGeneral {
            get {
                return ResourceManager.GetString("ChampDeclarationDSNGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ de la déclaration DSN TOTALE.
        /// </summary>
        public static string ChampDeclarationDSNTotale {
            get {
                return ResourceManager.GetString("ChampDeclarationDSNTotale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément OETH.
        /// </summary>
        public static string ComplementOETH {
            get {
                return ResourceManager.GetString("ComplementOETH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année de rattachement (complement OETH).
        /// </summary>
        public static string ComplementOETHAnneeRattachement {
            get {
                return ResourceManager.GetString("ComplementOETHAnneeRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de l&apos;accord (complement OETH).
        /// </summary>
        public static string ComplementOETHCodeAccord {
            get {
                return ResourceManager.GetString("ComplementOETHCodeAccord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de l&apos;établissement (complement OETH).
        /// </summary>
        public static string ComplementOETHIdEtablissement {
            get {
                return ResourceManager.GetString("ComplementOETHIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de BOETH (complement OETH).
        /// </summary>
        public static string ComplementOETHNombreBOETH {
            get {
                return ResourceManager.GetString("ComplementOETHNombreBOETH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type Accord (complement OETH).
        /// </summary>
        public static string ComplementOETHTypeAccord {
            get {
                return ResourceManager.GetString("ComplementOETHTypeAccord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage versement.
        /// </summary>
        public static string ContratExterneParametrageVersement {
            get {
                return ResourceManager.GetString("ContratExterneParametrageVersement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat externe.
        /// </summary>
        public static string ContratExterneParametrageVersementIdContratExterne {
            get {
                return ResourceManager.GetString("ContratExterneParametrageVersementIdContratExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations établissement.
        /// </summary>
        public static string CotisationEtablissement {
            get {
                return ResourceManager.GetString("CotisationEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année de la déclaration.
        /// </summary>
        public static string CotisationEtablissementAnneeDeclaration {
            get {
                return ResourceManager.GetString("CotisationEtablissementAnneeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assiette.
        /// </summary>
        public static string CotisationEtablissementAssiette {
            get {
                return ResourceManager.GetString("CotisationEtablissementAssiette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CotisationEtablissementCode {
            get {
                return ResourceManager.GetString("CotisationEtablissementCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code CTP.
        /// </summary>
        public static string CotisationEtablissementCodeCTP {
            get {
                return ResourceManager.GetString("CotisationEtablissementCodeCTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisation.
        /// </summary>
        public static string CotisationEtablissementCotisation {
            get {
                return ResourceManager.GetString("CotisationEtablissementCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début rattachement.
        /// </summary>
        public static string CotisationEtablissementDateDebutRattachement {
            get {
                return ResourceManager.GetString("CotisationEtablissementDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin rattachement.
        /// </summary>
        public static string CotisationEtablissementDateFinRattachement {
            get {
                return ResourceManager.GetString("CotisationEtablissementDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations Etablissement DSN.
        /// </summary>
        public static string CotisationEtablissementDSN {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cotisation.
        /// </summary>
        public static string CotisationEtablissementDSNCodeCotisation {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNCodeCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code CTP.
        /// </summary>
        public static string CotisationEtablissementDSNCodeCTP {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNCodeCTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date debut période.
        /// </summary>
        public static string CotisationEtablissementDSNDateDebutPeriode {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration.
        /// </summary>
        public static string CotisationEtablissementDSNDateDeDeclaration {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNDateDeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin période.
        /// </summary>
        public static string CotisationEtablissementDSNDateFinPeriode {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la caisse.
        /// </summary>
        public static string CotisationEtablissementDSNIdCaisse {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNIdCaisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de Contrat externe.
        /// </summary>
        public static string CotisationEtablissementDSNIdContratExterne {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNIdContratExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement.
        /// </summary>
        public static string CotisationEtablissementDSNIdEtablissement {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant assiette.
        /// </summary>
        public static string CotisationEtablissementDSNMontantAssiette {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNMontantAssiette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant assiette CTP.
        /// </summary>
        public static string CotisationEtablissementDSNMontantAssietteCtp {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNMontantAssietteCtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cotisation.
        /// </summary>
        public static string CotisationEtablissementDSNMontantCotisation {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNMontantCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cotisation CTP.
        /// </summary>
        public static string CotisationEtablissementDSNMontantCotisationCtp {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNMontantCotisationCtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant CTP.
        /// </summary>
        public static string CotisationEtablissementDSNMontantCTP {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNMontantCTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de la fraction.
        /// </summary>
        public static string CotisationEtablissementDSNNumeroFraction {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNNumeroFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualifiant.
        /// </summary>
        public static string CotisationEtablissementDSNQualifiant {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNQualifiant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régime.
        /// </summary>
        public static string CotisationEtablissementDSNRegime {
            get {
                return ResourceManager.GetString("CotisationEtablissementDSNRegime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat social.
        /// </summary>
        public static string CotisationEtablissementIdContratSocial {
            get {
                return ResourceManager.GetString("CotisationEtablissementIdContratSocial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN envoyée.
        /// </summary>
        public static string CotisationEtablissementIdDsnEnvoyee {
            get {
                return ResourceManager.GetString("CotisationEtablissementIdDsnEnvoyee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string CotisationEtablissementIdEtablissement {
            get {
                return ResourceManager.GetString("CotisationEtablissementIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme.
        /// </summary>
        public static string CotisationEtablissementIdOrganisme {
            get {
                return ResourceManager.GetString("CotisationEtablissementIdOrganisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisée dans une DSN.
        /// </summary>
        public static string CotisationEtablissementIsInDsnEnvoyee {
            get {
                return ResourceManager.GetString("CotisationEtablissementIsInDsnEnvoyee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois déclaration.
        /// </summary>
        public static string CotisationEtablissementMoisDeclaration {
            get {
                return ResourceManager.GetString("CotisationEtablissementMoisDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string CotisationEtablissementMontant {
            get {
                return ResourceManager.GetString("CotisationEtablissementMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Périodicité.
        /// </summary>
        public static string CotisationEtablissementPeriodicite {
            get {
                return ResourceManager.GetString("CotisationEtablissementPeriodicite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualifiant.
        /// </summary>
        public static string CotisationEtablissementQualifiant {
            get {
                return ResourceManager.GetString("CotisationEtablissementQualifiant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régime.
        /// </summary>
        public static string CotisationEtablissementRegime {
            get {
                return ResourceManager.GetString("CotisationEtablissementRegime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration Sociale Nominative.
        /// </summary>
        public static string DSN {
            get {
                return ResourceManager.GetString("DSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amorçage des données variables.
        /// </summary>
        public static string DSNAmorcageDonneesVariables {
            get {
                return ResourceManager.GetString("DSNAmorcageDonneesVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN ancêtre.
        /// </summary>
        public static string DSNAncetre {
            get {
                return ResourceManager.GetString("DSNAncetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annule autorisée.
        /// </summary>
        public static string DSNAncetreAnnuleAutorisee {
            get {
                return ResourceManager.GetString("DSNAncetreAnnuleAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annule remplace autorisée.
        /// </summary>
        public static string DSNAncetreAnnuleRemplaceAutorisee {
            get {
                return ResourceManager.GetString("DSNAncetreAnnuleRemplaceAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string DSNAncetreCodeEtablissement {
            get {
                return ResourceManager.GetString("DSNAncetreCodeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ControlDsn valide.
        /// </summary>
        public static string DSNAncetreControlDsnVal {
            get {
                return ResourceManager.GetString("DSNAncetreControlDsnVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DSNAncetreDate {
            get {
                return ResourceManager.GetString("DSNAncetreDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date dernier contrôle.
        /// </summary>
        public static string DSNAncetreDateDernierControl {
            get {
                return ResourceManager.GetString("DSNAncetreDateDernierControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date dernier contrôle avertissement DoubleSaisie.
        /// </summary>
        public static string DSNAncetreDateDernierControlAvertissementDS {
            get {
                return ResourceManager.GetString("DSNAncetreDateDernierControlAvertissementDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date dernier contrôle DoubleSaisie.
        /// </summary>
        public static string DSNAncetreDateDernierControlDS {
            get {
                return ResourceManager.GetString("DSNAncetreDateDernierControlDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date dernière génération.
        /// </summary>
        public static string DSNAncetreDateDerniereGeneration {
            get {
                return ResourceManager.GetString("DSNAncetreDateDerniereGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string DSNAncetreDateDernierJourTravaille {
            get {
                return ResourceManager.GetString("DSNAncetreDateDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date envoi.
        /// </summary>
        public static string DSNAncetreDateEnvoi {
            get {
                return ResourceManager.GetString("DSNAncetreDateEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date déclaration (Fin de contrat).
        /// </summary>
        public static string DSNAncetreDateFinContrat {
            get {
                return ResourceManager.GetString("DSNAncetreDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        public static string DSNAncetreDescription {
            get {
                return ResourceManager.GetString("DSNAncetreDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi non stocké.
        /// </summary>
        public static string DSNAncetreEnvoiNonStocke {
            get {
                return ResourceManager.GetString("DSNAncetreEnvoiNonStocke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fractionnement autorisé.
        /// </summary>
        public static string DSNAncetreFractionnementAutorise {
            get {
                return ResourceManager.GetString("DSNAncetreFractionnementAutorise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure création.
        /// </summary>
        public static string DSNAncetreHeureCreation {
            get {
                return ResourceManager.GetString("DSNAncetreHeureCreation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure envoi.
        /// </summary>
        public static string DSNAncetreHeureEnvoi {
            get {
                return ResourceManager.GetString("DSNAncetreHeureEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure modification.
        /// </summary>
        public static string DSNAncetreHeureModification {
            get {
                return ResourceManager.GetString("DSNAncetreHeureModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN Précedente.
        /// </summary>
        public static string DSNAncetreIdDSNPrecedente {
            get {
                return ResourceManager.GetString("DSNAncetreIdDSNPrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Première Fraction.
        /// </summary>
        public static string DSNAncetreIdDSNPremiereFraction {
            get {
                return ResourceManager.GetString("DSNAncetreIdDSNPremiereFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN Annulée Remplacée.
        /// </summary>
        public static string DSNAncetreIdentifiantAnnuleeRemplacee {
            get {
                return ResourceManager.GetString("DSNAncetreIdentifiantAnnuleeRemplacee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string DSNAncetreIdEtablissement {
            get {
                return ResourceManager.GetString("DSNAncetreIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RapportControleDsn.
        /// </summary>
        public static string DSNAncetreIdRapportControleDsn {
            get {
                return ResourceManager.GetString("DSNAncetreIdRapportControleDsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie.
        /// </summary>
        public static string DSNAncetreIdSalarie {
            get {
                return ResourceManager.GetString("DSNAncetreIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initilisée.
        /// </summary>
        public static string DSNAncetreInitialisee {
            get {
                return ResourceManager.GetString("DSNAncetreInitialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSNAncetreLibelle {
            get {
                return ResourceManager.GetString("DSNAncetreLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSNAncetreLibelleForEsp {
            get {
                return ResourceManager.GetString("DSNAncetreLibelleForEsp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule Salarié.
        /// </summary>
        public static string DSNAncetreMatriculeSalarie {
            get {
                return ResourceManager.GetString("DSNAncetreMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature.
        /// </summary>
        public static string DSNAncetreNature {
            get {
                return ResourceManager.GetString("DSNAncetreNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DADSU : Nature Arret.
        /// </summary>
        public static string DSNAncetreNatureArret {
            get {
                return ResourceManager.GetString("DSNAncetreNatureArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Anomalie.
        /// </summary>
        public static string DSNAncetreNbAnomalie {
            get {
                return ResourceManager.GetString("DSNAncetreNbAnomalie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Anomalie DSN.
        /// </summary>
        public static string DSNAncetreNbAnomalieDS {
            get {
                return ResourceManager.GetString("DSNAncetreNbAnomalieDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Anomalies Non bloquantes.
        /// </summary>
        public static string DSNAncetreNbAnomalieNonBloquante {
            get {
                return ResourceManager.GetString("DSNAncetreNbAnomalieNonBloquante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Arrêt de travail mois.
        /// </summary>
        public static string DSNAncetreNbArretTravailMois {
            get {
                return ResourceManager.GetString("DSNAncetreNbArretTravailMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Avertissement DSN.
        /// </summary>
        public static string DSNAncetreNbAvertissementDS {
            get {
                return ResourceManager.GetString("DSNAncetreNbAvertissementDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de bordereaux URSSAF.
        /// </summary>
        public static string DSNAncetreNbBordereauxUrssaf {
            get {
                return ResourceManager.GetString("DSNAncetreNbBordereauxUrssaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat Apprentis.
        /// </summary>
        public static string DSNAncetreNbContratApprentis {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratApprentis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Contrat CDD.
        /// </summary>
        public static string DSNAncetreNbContratCDD {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Contrat CDI.
        /// </summary>
        public static string DSNAncetreNbContratCDI {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratCDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de contrats Fin de mois.
        /// </summary>
        public static string DSNAncetreNbContratFinMois {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratFinMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat stagiaires.
        /// </summary>
        public static string DSNAncetreNbContratStagiaires {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratStagiaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de contrat de travail.
        /// </summary>
        public static string DSNAncetreNbContratTravail {
            get {
                return ResourceManager.GetString("DSNAncetreNbContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb d&apos;entrée du mois.
        /// </summary>
        public static string DSNAncetreNbEntreeMois {
            get {
                return ResourceManager.GetString("DSNAncetreNbEntreeMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB Salariés.
        /// </summary>
        public static string DSNAncetreNbSalaries {
            get {
                return ResourceManager.GetString("DSNAncetreNbSalaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de Suspensions de contrat du mois.
        /// </summary>
        public static string DSNAncetreNbSuspensionContratMois {
            get {
                return ResourceManager.GetString("DSNAncetreNbSuspensionContratMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de versements URSSAF.
        /// </summary>
        public static string DSNAncetreNbVersementUrssaf {
            get {
                return ResourceManager.GetString("DSNAncetreNbVersementUrssaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de Fractions.
        /// </summary>
        public static string DSNAncetreNombreFractions {
            get {
                return ResourceManager.GetString("DSNAncetreNombreFractions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom, prénom du salarié.
        /// </summary>
        public static string DSNAncetreNomPrenomSalarie {
            get {
                return ResourceManager.GetString("DSNAncetreNomPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du salarié.
        /// </summary>
        public static string DSNAncetreNomSalarie {
            get {
                return ResourceManager.GetString("DSNAncetreNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numero fraction.
        /// </summary>
        public static string DSNAncetreNumeroFraction {
            get {
                return ResourceManager.GetString("DSNAncetreNumeroFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;ordre.
        /// </summary>
        public static string DSNAncetreNumeroOrdre {
            get {
                return ResourceManager.GetString("DSNAncetreNumeroOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;ordre (affichage).
        /// </summary>
        public static string DSNAncetreNumeroOrdreAffichage {
            get {
                return ResourceManager.GetString("DSNAncetreNumeroOrdreAffichage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom du salarié.
        /// </summary>
        public static string DSNAncetrePrenomSalarie {
            get {
                return ResourceManager.GetString("DSNAncetrePrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du régime de prévoyance.
        /// </summary>
        public static string DSNAncetrePrevoyanceCode {
            get {
                return ResourceManager.GetString("DSNAncetrePrevoyanceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string DSNAncetreRaisonSocialeEtablissement {
            get {
                return ResourceManager.GetString("DSNAncetreRaisonSocialeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régime de cotisations de sécurité sociale.
        /// </summary>
        public static string DSNAncetreRegime {
            get {
                return ResourceManager.GetString("DSNAncetreRegime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code retraite complémentaire.
        /// </summary>
        public static string DSNAncetreRetraiteComplementaireCode {
            get {
                return ResourceManager.GetString("DSNAncetreRetraiteComplementaireCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string DSNAncetreStatut {
            get {
                return ResourceManager.GetString("DSNAncetreStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string DSNAncetreTypeDeclaration {
            get {
                return ResourceManager.GetString("DSNAncetreTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle.
        /// </summary>
        public static string DSNAncetreUI_Nouvelle {
            get {
                return ResourceManager.GetString("DSNAncetreUI_Nouvelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminee.
        /// </summary>
        public static string DSNAncetreUI_Terminee {
            get {
                return ResourceManager.GetString("DSNAncetreUI_Terminee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs générées.
        /// </summary>
        public static string DSNAncetreValeurGeneration {
            get {
                return ResourceManager.GetString("DSNAncetreValeurGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Norme.
        /// </summary>
        public static string DSNAncetreVersion {
            get {
                return ResourceManager.GetString("DSNAncetreVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version de la norme.
        /// </summary>
        public static string DSNAncetreVersionGeneration {
            get {
                return ResourceManager.GetString("DSNAncetreVersionGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version interne.
        /// </summary>
        public static string DSNAncetreVersionInterne {
            get {
                return ResourceManager.GetString("DSNAncetreVersionInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annule autorisée.
        /// </summary>
        public static string DSNAnnuleAutorisee {
            get {
                return ResourceManager.GetString("DSNAnnuleAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annule remplace autorisée.
        /// </summary>
        public static string DSNAnnuleRemplaceAutorisee {
            get {
                return ResourceManager.GetString("DSNAnnuleRemplaceAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt de travail.
        /// </summary>
        public static string DSNArretTravail {
            get {
                return ResourceManager.GetString("DSNArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chômage sans rupture de la relation de travail.
        /// </summary>
        public static string DSNChomageSansRupture {
            get {
                return ResourceManager.GetString("DSNChomageSansRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string DSNCodeEtablissement {
            get {
                return ResourceManager.GetString("DSNCodeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DSNDate {
            get {
                return ResourceManager.GetString("DSNDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date envoi.
        /// </summary>
        public static string DSNDateEnvoi {
            get {
                return ResourceManager.GetString("DSNDateEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        public static string DSNDescription {
            get {
                return ResourceManager.GetString("DSNDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entête.
        /// </summary>
        public static string DsnEnteteVisuel {
            get {
                return ResourceManager.GetString("DsnEnteteVisuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi non Stocké.
        /// </summary>
        public static string DSNEnvoiNonStocke {
            get {
                return ResourceManager.GetString("DSNEnvoiNonStocke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat (FCTU).
        /// </summary>
        public static string DSNFinContrat {
            get {
                return ResourceManager.GetString("DSNFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string DSNFinContratDateMoisPrincipalFctu {
            get {
                return ResourceManager.GetString("DSNFinContratDateMoisPrincipalFctu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fractionnement autorisé.
        /// </summary>
        public static string DSNFractionnementAutorise {
            get {
                return ResourceManager.GetString("DSNFractionnementAutorise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe DSN.
        /// </summary>
        public static string DSNGroupe {
            get {
                return ResourceManager.GetString("DSNGroupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amorçage des données variables.
        /// </summary>
        public static string DSNGroupeAmorcageDonnees {
            get {
                return ResourceManager.GetString("DSNGroupeAmorcageDonnees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN Ancêtre.
        /// </summary>
        public static string DSNGroupeAncetre {
            get {
                return ResourceManager.GetString("DSNGroupeAncetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé.
        /// </summary>
        public static string DSNGroupeAncetreCle {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreCle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date debut de période.
        /// </summary>
        public static string DSNGroupeAncetreDebutPeriode {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin de période.
        /// </summary>
        public static string DSNGroupeAncetreFinPeriode {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de l&apos;objet de paie (OPS).
        /// </summary>
        public static string DSNGroupeAncetreIdObjetPaie {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreIdObjetPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string DSNGroupeAncetreNumero {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;ordre.
        /// </summary>
        public static string DSNGroupeAncetreOrdre {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut du groupe DSN.
        /// </summary>
        public static string DSNGroupeAncetreStatutGroupe {
            get {
                return ResourceManager.GetString("DSNGroupeAncetreStatutGroupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration arrêt de travail.
        /// </summary>
        public static string DSNGroupeArretTravail {
            get {
                return ResourceManager.GetString("DSNGroupeArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bénéficiaire.
        /// </summary>
        public static string DSNGroupeBeneficiaire {
            get {
                return ResourceManager.GetString("DSNGroupeBeneficiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bénéficiaire.
        /// </summary>
        public static string DSNGroupeBeneficiaireDeclare {
            get {
                return ResourceManager.GetString("DSNGroupeBeneficiaireDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id bénéficiaire DADSU.
        /// </summary>
        public static string DSNGroupeBeneficiaireIdBeneficiaireDADSU {
            get {
                return ResourceManager.GetString("DSNGroupeBeneficiaireIdBeneficiaireDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeBeneficiaireIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeBeneficiaireIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Millésime.
        /// </summary>
        public static string DSNGroupeBeneficiaireMillesime {
            get {
                return ResourceManager.GetString("DSNGroupeBeneficiaireMillesime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chômage sans rupture de la relation de travail.
        /// </summary>
        public static string DSNGroupeChomageSansRupture {
            get {
                return ResourceManager.GetString("DSNGroupeChomageSansRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé.
        /// </summary>
        public static string DSNGroupeCle {
            get {
                return ResourceManager.GetString("DSNGroupeCle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Rubrique Paie.
        /// </summary>
        public static string DSNGroupeCodeRubriquePaie {
            get {
                return ResourceManager.GetString("DSNGroupeCodeRubriquePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe Déclaration.
        /// </summary>
        public static string DSNGroupeDeclaration {
            get {
                return ResourceManager.GetString("DSNGroupeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration.
        /// </summary>
        public static string DSNGroupeDeclarationDeclare {
            get {
                return ResourceManager.GetString("DSNGroupeDeclarationDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeDeclarationIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeDeclarationIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Groupe DSN Établissement.
        /// </summary>
        public static string DSNGroupeDeclarationIdDSNGroupeEtablissement {
            get {
                return ResourceManager.GetString("DSNGroupeDeclarationIdDSNGroupeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi.
        /// </summary>
        public static string DSNGroupeEnvoi {
            get {
                return ResourceManager.GetString("DSNGroupeEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeEnvoiIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeEnvoiIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string DSNGroupeEtablissement {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de l&apos;établissement.
        /// </summary>
        public static string DSNGroupeEtablissementCodeEtablissement {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissementCodeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Établissement déclaré.
        /// </summary>
        public static string DSNGroupeEtablissementDeclare {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissementDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeEtablissementIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissementIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Établissement DADSU.
        /// </summary>
        public static string DSNGroupeEtablissementIdEtablissementDADSU {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissementIdEtablissementDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison Sociale.
        /// </summary>
        public static string DSNGroupeEtablissementRaisonSocialeEtablissement {
            get {
                return ResourceManager.GetString("DSNGroupeEtablissementRaisonSocialeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat (FCTU).
        /// </summary>
        public static string DSNGroupeFinContrat {
            get {
                return ResourceManager.GetString("DSNGroupeFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Honoraire.
        /// </summary>
        public static string DSNGroupeHonoraire {
            get {
                return ResourceManager.GetString("DSNGroupeHonoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id bénéficiaire DADSU.
        /// </summary>
        public static string DSNGroupeHonoraireIdDSNGroupeBeneficiaire {
            get {
                return ResourceManager.GetString("DSNGroupeHonoraireIdDSNGroupeBeneficiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id honoraire DADSU.
        /// </summary>
        public static string DSNGroupeHonoraireIdHonoraireDADSU {
            get {
                return ResourceManager.GetString("DSNGroupeHonoraireIdHonoraireDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe parent.
        /// </summary>
        public static string DSNGroupeIdGroupeParent {
            get {
                return ResourceManager.GetString("DSNGroupeIdGroupeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de l&apos;objet de paie (OPS).
        /// </summary>
        public static string DSNGroupeIdObjetPaie {
            get {
                return ResourceManager.GetString("DSNGroupeIdObjetPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration mensuelle.
        /// </summary>
        public static string DSNGroupeMensuelle {
            get {
                return ResourceManager.GetString("DSNGroupeMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre.
        /// </summary>
        public static string DSNGroupeOrdre {
            get {
                return ResourceManager.GetString("DSNGroupeOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise arrêt de travail.
        /// </summary>
        public static string DSNGroupeRepriseArretTravail {
            get {
                return ResourceManager.GetString("DSNGroupeRepriseArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string DSNGroupeSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Absences de la DSN.
        /// </summary>
        public static string DSNGroupeSalarieAbsence {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de l&apos;absence.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceDateDebut {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de l&apos;absence.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceDateFin {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité de l&apos;absence.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceDateValidite {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceDuree {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceDuree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceExclu {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceIdDSNGroupeSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceIdDSNGroupeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceIdDSNGroupeSalarieContratTravail {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceIdDSNGroupeSalarieContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;absence.
        /// </summary>
        public static string DSNGroupeSalarieAbsenceMotif {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieAbsenceMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du salarié.
        /// </summary>
        public static string DSNGroupeSalarieCodeSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat de travail.
        /// </summary>
        public static string DSNGroupeSalarieContratTravail {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSNGroupeSalarieContratTravailDateDebut {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieContratTravailDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle.
        /// </summary>
        public static string DSNGroupeSalarieContratTravailDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieContratTravailDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string DSNGroupeSalarieContratTravailExclu {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieContratTravailExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie.
        /// </summary>
        public static string DSNGroupeSalarieContratTravailIdDSNGroupeSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieContratTravailIdDSNGroupeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié déclaré.
        /// </summary>
        public static string DSNGroupeSalarieDeclare {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNGroupeSalarieIdDSN {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de l&apos;objet de paie (OPS).
        /// </summary>
        public static string DSNGroupeSalarieIdObjetPaie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieIdObjetPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié DADSU.
        /// </summary>
        public static string DSNGroupeSalarieIdSalarieDADSU {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieIdSalarieDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas envoyer.
        /// </summary>
        public static string DSNGroupeSalarieNePasEnvoyer {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieNePasEnvoyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du salarié.
        /// </summary>
        public static string DSNGroupeSalarieNomSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalarieNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom du salarié.
        /// </summary>
        public static string DSNGroupeSalariePrenomSalarie {
            get {
                return ResourceManager.GetString("DSNGroupeSalariePrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure création.
        /// </summary>
        public static string DSNHeureCreation {
            get {
                return ResourceManager.GetString("DSNHeureCreation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure envoi.
        /// </summary>
        public static string DSNHeureEnvoi {
            get {
                return ResourceManager.GetString("DSNHeureEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure modification.
        /// </summary>
        public static string DSNHeureModification {
            get {
                return ResourceManager.GetString("DSNHeureModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN précédente.
        /// </summary>
        public static string DSNIdDSNPrecedente {
            get {
                return ResourceManager.GetString("DSNIdDSNPrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN de la première fraction.
        /// </summary>
        public static string DSNIdDSNPremiereFraction {
            get {
                return ResourceManager.GetString("DSNIdDSNPremiereFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id établissement générateur.
        /// </summary>
        public static string DSNIdEtablissement {
            get {
                return ResourceManager.GetString("DSNIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id salarié générateur.
        /// </summary>
        public static string DSNIdSalarie {
            get {
                return ResourceManager.GetString("DSNIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initilisée.
        /// </summary>
        public static string DSNInitialisee {
            get {
                return ResourceManager.GetString("DSNInitialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSNLibelle {
            get {
                return ResourceManager.GetString("DSNLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule Salarié.
        /// </summary>
        public static string DSNMatriculeSalarie {
            get {
                return ResourceManager.GetString("DSNMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN mensuelle.
        /// </summary>
        public static string DSNMensuelle {
            get {
                return ResourceManager.GetString("DSNMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bordereaux URSSAF.
        /// </summary>
        public static string DSNMensuelleBordereaux {
            get {
                return ResourceManager.GetString("DSNMensuelleBordereaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caisses.
        /// </summary>
        public static string DSNMensuelleCaisses {
            get {
                return ResourceManager.GetString("DSNMensuelleCaisses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bordereaux URSSAF.
        /// </summary>
        public static string DSNMensuelleCaissesBordereaux {
            get {
                return ResourceManager.GetString("DSNMensuelleCaissesBordereaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sources Composants versement caisse.
        /// </summary>
        public static string DSNMensuelleCaissesVersementComposants {
            get {
                return ResourceManager.GetString("DSNMensuelleCaissesVersementComposants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Versement URSSAF.
        /// </summary>
        public static string DSNMensuelleCaissesVersements {
            get {
                return ResourceManager.GetString("DSNMensuelleCaissesVersements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeurs de remplacement.
        /// </summary>
        public static string DSNMensuelleCaisseValeurs {
            get {
                return ResourceManager.GetString("DSNMensuelleCaisseValeurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ de la déclaration (AU=Agricole, AE=Etendu).
        /// </summary>
        public static string DSNMensuelleChampDeclaration {
            get {
                return ResourceManager.GetString("DSNMensuelleChampDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date echéance.
        /// </summary>
        public static string DSNMensuelleDateEcheance {
            get {
                return ResourceManager.GetString("DSNMensuelleDateEcheance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN PAS Transitoire.
        /// </summary>
        public static string DSNMensuelleEstPASRAU {
            get {
                return ResourceManager.GetString("DSNMensuelleEstPASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fractionnement autorisé.
        /// </summary>
        public static string DSNMensuelleFractionnementAutorise {
            get {
                return ResourceManager.GetString("DSNMensuelleFractionnementAutorise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN première fraction.
        /// </summary>
        public static string DSNMensuelleIdDSNPremiereFraction {
            get {
                return ResourceManager.GetString("DSNMensuelleIdDSNPremiereFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id PAS RAU transitoire référence.
        /// </summary>
        public static string DSNMensuelleIdDSNReferenceReprise {
            get {
                return ResourceManager.GetString("DSNMensuelleIdDSNReferenceReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id établissement générateur.
        /// </summary>
        public static string DSNMensuelleIdEtablissement {
            get {
                return ResourceManager.GetString("DSNMensuelleIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PAS RAU Transitoire.
        /// </summary>
        public static string DSNMensuelleNaturePASRAU {
            get {
                return ResourceManager.GetString("DSNMensuelleNaturePASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb arrêt de travail mois.
        /// </summary>
        public static string DSNMensuelleNbArretTravailMois {
            get {
                return ResourceManager.GetString("DSNMensuelleNbArretTravailMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de bordereaux URSSAF.
        /// </summary>
        public static string DSNMensuelleNbBordereauxUrssaf {
            get {
                return ResourceManager.GetString("DSNMensuelleNbBordereauxUrssaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb contrat apprenti.
        /// </summary>
        public static string DSNMensuelleNbContratApprenti {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratApprenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB contrat CDD.
        /// </summary>
        public static string DSNMensuelleNbContratCDD {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NB contrat CDI.
        /// </summary>
        public static string DSNMensuelleNbContratCDI {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratCDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de contrats fin de mois.
        /// </summary>
        public static string DSNMensuelleNbContratFinMois {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratFinMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb contrat stagiaire.
        /// </summary>
        public static string DSNMensuelleNbContratStagiaire {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratStagiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de contrat de travail.
        /// </summary>
        public static string DSNMensuelleNbContratTravail {
            get {
                return ResourceManager.GetString("DSNMensuelleNbContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb entrées mois.
        /// </summary>
        public static string DSNMensuelleNbEntreeMois {
            get {
                return ResourceManager.GetString("DSNMensuelleNbEntreeMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb de salariés.
        /// </summary>
        public static string DSNMensuelleNbSalaries {
            get {
                return ResourceManager.GetString("DSNMensuelleNbSalaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb suspension contrat mois.
        /// </summary>
        public static string DSNMensuelleNbSuspensionContratMois {
            get {
                return ResourceManager.GetString("DSNMensuelleNbSuspensionContratMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb versements URSSAF.
        /// </summary>
        public static string DSNMensuelleNbVersementUrssaf {
            get {
                return ResourceManager.GetString("DSNMensuelleNbVersementUrssaf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de fractions.
        /// </summary>
        public static string DSNMensuelleNombreFractions {
            get {
                return ResourceManager.GetString("DSNMensuelleNombreFractions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro fraction.
        /// </summary>
        public static string DSNMensuelleNumeroFraction {
            get {
                return ResourceManager.GetString("DSNMensuelleNumeroFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repris Historique.
        /// </summary>
        public static string DSNMensuelleRepriseHistorique {
            get {
                return ResourceManager.GetString("DSNMensuelleRepriseHistorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut PAS Transitoire.
        /// </summary>
        public static string DSNMensuelleStatutPAS {
            get {
                return ResourceManager.GetString("DSNMensuelleStatutPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Versements.
        /// </summary>
        public static string DSNMensuelleVersements {
            get {
                return ResourceManager.GetString("DSNMensuelleVersements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sources Composants versement.
        /// </summary>
        public static string DSNMensuelleVersementsComposants {
            get {
                return ResourceManager.GetString("DSNMensuelleVersementsComposants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version PAS RAU Transitoire.
        /// </summary>
        public static string DSNMensuelleVersionPASRAU {
            get {
                return ResourceManager.GetString("DSNMensuelleVersionPASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN Mensuelle.
        /// </summary>
        public static string DsnMensuelVisuel {
            get {
                return ResourceManager.GetString("DsnMensuelVisuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN mensuelle.
        /// </summary>
        public static string DsnMensuelVisuelV3 {
            get {
                return ResourceManager.GetString("DsnMensuelVisuelV3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN PASRAU.
        /// </summary>
        public static string DsnMensuelVisuelV3PASRAU {
            get {
                return ResourceManager.GetString("DsnMensuelVisuelV3PASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature.
        /// </summary>
        public static string DSNNature {
            get {
                return ResourceManager.GetString("DSNNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de Fractions.
        /// </summary>
        public static string DSNNombreFractions {
            get {
                return ResourceManager.GetString("DSNNombreFractions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du salarié.
        /// </summary>
        public static string DSNNomSalarie {
            get {
                return ResourceManager.GetString("DSNNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numero fraction.
        /// </summary>
        public static string DSNNumeroFraction {
            get {
                return ResourceManager.GetString("DSNNumeroFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;ordre.
        /// </summary>
        public static string DSNNumeroOrdre {
            get {
                return ResourceManager.GetString("DSNNumeroOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom du salarié.
        /// </summary>
        public static string DSNPrenomSalarie {
            get {
                return ResourceManager.GetString("DSNPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string DSNRaisonSocialeEtablissement {
            get {
                return ResourceManager.GetString("DSNRaisonSocialeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise arrêt de travail.
        /// </summary>
        public static string DSNRepriseArretTravail {
            get {
                return ResourceManager.GetString("DSNRepriseArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique DSN.
        /// </summary>
        public static string DSNRubrique {
            get {
                return ResourceManager.GetString("DSNRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code rubrique de paie.
        /// </summary>
        public static string DSNRubriqueCodeRubriquePaie {
            get {
                return ResourceManager.GetString("DSNRubriqueCodeRubriquePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début de période.
        /// </summary>
        public static string DSNRubriqueDebutPeriode {
            get {
                return ResourceManager.GetString("DSNRubriqueDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de période.
        /// </summary>
        public static string DSNRubriqueFinPeriode {
            get {
                return ResourceManager.GetString("DSNRubriqueFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Force valeur pour le mois à zéro.
        /// </summary>
        public static string DSNRubriqueForceMontantZeroNonVide {
            get {
                return ResourceManager.GetString("DSNRubriqueForceMontantZeroNonVide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNRubriqueIdDSN {
            get {
                return ResourceManager.GetString("DSNRubriqueIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id groupe parent.
        /// </summary>
        public static string DSNRubriqueIdGroupeParent {
            get {
                return ResourceManager.GetString("DSNRubriqueIdGroupeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Objet de paie.
        /// </summary>
        public static string DSNRubriqueIdObjetPaie {
            get {
                return ResourceManager.GetString("DSNRubriqueIdObjetPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initilisée.
        /// </summary>
        public static string DSNRubriqueInitialisee {
            get {
                return ResourceManager.GetString("DSNRubriqueInitialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche la chaîne localisée DSNRubriqueNumero.
        /// </summary>
        public static string DSNRubriqueNumero {
            get {
                return ResourceManager.GetString("DSNRubriqueNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine de la valeur : 1=FAC, 2=Neutralisation par l&apos;utilisateur (1), 3=Modification par l&apos;utilisateur (1+2).
        /// </summary>
        public static string DSNRubriqueOrigineValeur {
            get {
                return ResourceManager.GetString("DSNRubriqueOrigineValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du champ.
        /// </summary>
        public static string DSNRubriqueValeur {
            get {
                return ResourceManager.GetString("DSNRubriqueValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur envoyée.
        /// </summary>
        public static string DSNRubriqueValeurEnvoyee {
            get {
                return ResourceManager.GetString("DSNRubriqueValeurEnvoyee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur initiale.
        /// </summary>
        public static string DSNRubriqueValeurInitiale {
            get {
                return ResourceManager.GetString("DSNRubriqueValeurInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre la valeur à zéro au lieu d&apos;effacer le contenu.
        /// </summary>
        public static string DSNRubriqueValeurZeroNonVide {
            get {
                return ResourceManager.GetString("DSNRubriqueValeurZeroNonVide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié bulletin de paie.
        /// </summary>
        public static string DSNSalarieBulletin {
            get {
                return ResourceManager.GetString("DSNSalarieBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string DSNSalarieBulletinDateDebut {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date debut rattachment d&apos;activité.
        /// </summary>
        public static string DSNSalarieBulletinDateDebutRattachement {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string DSNSalarieBulletinDateFin {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin rattachment d&apos;activité.
        /// </summary>
        public static string DSNSalarieBulletinDateFinRattachement {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement.
        /// </summary>
        public static string DSNSalarieBulletinDatePaiement {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string DSNSalarieBulletinDateValidite {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNSalarieBulletinIdDSN {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin de paie.
        /// </summary>
        public static string DSNSalarieBulletinIdSalarieDADSU {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinIdSalarieDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numero.
        /// </summary>
        public static string DSNSalarieBulletinNumero {
            get {
                return ResourceManager.GetString("DSNSalarieBulletinNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection Honoraire.
        /// </summary>
        public static string DSNSelectionHonoraire {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration.
        /// </summary>
        public static string DSNSelectionHonoraireDeclare {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraireDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN.
        /// </summary>
        public static string DSNSelectionHonoraireIdDSN {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraireIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id bénéficiaire DADSU.
        /// </summary>
        public static string DSNSelectionHonoraireIdDSNGroupeBeneficiaire {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraireIdDSNGroupeBeneficiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id honoraire DADSU.
        /// </summary>
        public static string DSNSelectionHonoraireIdHonoraireDADSU {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraireIdHonoraireDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Millésime.
        /// </summary>
        public static string DSNSelectionHonoraireMillesime {
            get {
                return ResourceManager.GetString("DSNSelectionHonoraireMillesime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement DSN généré suite à l&apos;annulation d&apos;une DSN.
        /// </summary>
        public static string DSNSignalementAncetre {
            get {
                return ResourceManager.GetString("DSNSignalementAncetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarie.
        /// </summary>
        public static string DSNSignalementAncetreIdSalarie {
            get {
                return ResourceManager.GetString("DSNSignalementAncetreIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarieEvenementDSN.
        /// </summary>
        public static string DSNSignalementAncetreIdSalarieEvenementDSN {
            get {
                return ResourceManager.GetString("DSNSignalementAncetreIdSalarieEvenementDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NePasSignaler.
        /// </summary>
        public static string DSNSignalementAncetreNePasSignaler {
            get {
                return ResourceManager.GetString("DSNSignalementAncetreNePasSignaler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string DSNStatut {
            get {
                return ResourceManager.GetString("DSNStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string DSNTypeDeclaration {
            get {
                return ResourceManager.GetString("DSNTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle.
        /// </summary>
        public static string DSNUI_Nouvelle {
            get {
                return ResourceManager.GetString("DSNUI_Nouvelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminee.
        /// </summary>
        public static string DSNUI_Terminee {
            get {
                return ResourceManager.GetString("DSNUI_Terminee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        public static string DSNVersion {
            get {
                return ResourceManager.GetString("DSNVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version interne.
        /// </summary>
        public static string DSNVersionInterne {
            get {
                return ResourceManager.GetString("DSNVersionInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant des envois.
        /// </summary>
        public static string IdentifiantEnvoi {
            get {
                return ResourceManager.GetString("IdentifiantEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création stamp.
        /// </summary>
        public static string IdentifiantEnvoiCreationStamp {
            get {
                return ResourceManager.GetString("IdentifiantEnvoiCreationStamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string IdentifiantEnvoiIdentifiant {
            get {
                return ResourceManager.GetString("IdentifiantEnvoiIdentifiant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id DSN d&apos;origine.
        /// </summary>
        public static string IdentifiantEnvoiInstanceIdDSN {
            get {
                return ResourceManager.GetString("IdentifiantEnvoiInstanceIdDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accident survenu au cours du trajet habituel.
        /// </summary>
        public static string MotifArretTravailDSNAccidentTrajet {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNAccidentTrajet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accident du travail.
        /// </summary>
        public static string MotifArretTravailDSNAccidentTravail {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNAccidentTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé d&apos;adoption (CPAM).
        /// </summary>
        public static string MotifArretTravailDSNAdoption {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNAdoption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annulation.
        /// </summary>
        public static string MotifArretTravailDSNAnnulation {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNAnnulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé d&apos;invalidité temporaire de l&apos;intéressé.
        /// </summary>
        public static string MotifArretTravailDSNCongeInvaliditeTemporaire {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNCongeInvaliditeTemporaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé de longue durée pour tuberculose, maladie mentale ou cancer.
        /// </summary>
        public static string MotifArretTravailDSNCongeLongueDuree {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNCongeLongueDuree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé de longue maladie.
        /// </summary>
        public static string MotifArretTravailDSNCongeLongueMaladie {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNCongeLongueMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé maladie en temps de guerre.
        /// </summary>
        public static string MotifArretTravailDSNCongeMaladieGuerre {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNCongeMaladieGuerre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé maladie suite à accident du travail ou maladie professionnelle.
        /// </summary>
        public static string MotifArretTravailDSNCongeSuiteMaladieService {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNCongeSuiteMaladieService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé de deuil d&apos;enfant.
        /// </summary>
        public static string MotifArretTravailDSNDeuilEnfant {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNDeuilEnfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt de travail pour état pathologique lié à la grossesse.
        /// </summary>
        public static string MotifArretTravailDSNEnceinte {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNEnceinte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maladie.
        /// </summary>
        public static string MotifArretTravailDSNMaladie {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maladie professionnelle.
        /// </summary>
        public static string MotifArretTravailDSNMaladieProfessionnelle {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNMaladieProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé de maternité (y compris maladie ou accident pré ou post natale).
        /// </summary>
        public static string MotifArretTravailDSNMaternite {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNMaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congé de paternité ou de naissance.
        /// </summary>
        public static string MotifArretTravailDSNPaternite {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNPaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps partiel thérapeutique pour accident survenu au cours du trajet habituel.
        /// </summary>
        public static string MotifArretTravailDSNTempsPartielThAccidentTrajet {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNTempsPartielThAccidentTrajet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps partiel thérapeutique pour accident du travail.
        /// </summary>
        public static string MotifArretTravailDSNTempsPartielThAccidentTravail {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNTempsPartielThAccidentTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indemnité journalière &quot;reprise à temps partiel thérapeutique&quot;.
        /// </summary>
        public static string MotifArretTravailDSNTempsPartielTherapeutique {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNTempsPartielTherapeutique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps partiel thérapeutique pour maladie.
        /// </summary>
        public static string MotifArretTravailDSNTempsPartielThMaladie {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNTempsPartielThMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps partiel thérapeutique pour maladie professionnelle.
        /// </summary>
        public static string MotifArretTravailDSNTempsPartielThMaladieProfessionnelle {
            get {
                return ResourceManager.GetString("MotifArretTravailDSNTempsPartielThMaladieProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changement de taux de PAS.
        /// </summary>
        public static string NatureAmorcageDonneesDSNAppelTauxPAS {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNAppelTauxPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changement de paramétrage contrat.
        /// </summary>
        public static string NatureAmorcageDonneesDSNChangementParametreContrat {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNChangementParametreContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changement de tiers, du logiciel ou de mode d&apos;integration dans la paie.
        /// </summary>
        public static string NatureAmorcageDonneesDSNChangementTiersLogiciel {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNChangementTiersLogiciel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Embauche effective des salariés.
        /// </summary>
        public static string NatureAmorcageDonneesDSNEmbaucheEffective {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNEmbaucheEffective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Embauche suite a mutation.
        /// </summary>
        public static string NatureAmorcageDonneesDSNEmbaucheSuiteMutation {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNEmbaucheSuiteMutation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de dispense d&apos;affiliation du salarié.
        /// </summary>
        public static string NatureAmorcageDonneesDSNFinDispenseAffiliation {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNFinDispenseAffiliation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transmission nouveau contrat DADS U par EVO.
        /// </summary>
        public static string NatureAmorcageDonneesDSNTransmissionNouveauContrat {
            get {
                return ResourceManager.GetString("NatureAmorcageDonneesDSNTransmissionNouveauContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt de travail.
        /// </summary>
        public static string NatureDSNArretTravail {
            get {
                return ResourceManager.GetString("NatureDSNArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string NatureDSNAucun {
            get {
                return ResourceManager.GetString("NatureDSNAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chômage sans rupture.
        /// </summary>
        public static string NatureDSNChomage {
            get {
                return ResourceManager.GetString("NatureDSNChomage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN mensuelle.
        /// </summary>
        public static string NatureDSNDSNMensuelle {
            get {
                return ResourceManager.GetString("NatureDSNDSNMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat (FCTU).
        /// </summary>
        public static string NatureDSNFinContrat {
            get {
                return ResourceManager.GetString("NatureDSNFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat unique (FCTU).
        /// </summary>
        public static string NatureDSNFinContratUnique {
            get {
                return ResourceManager.GetString("NatureDSNFinContratUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PASRAU Mensuelle.
        /// </summary>
        public static string NatureDSNPasrauMensuelle {
            get {
                return ResourceManager.GetString("NatureDSNPasrauMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PASRAU Transitoire.
        /// </summary>
        public static string NatureDSNPasrauTransitoire {
            get {
                return ResourceManager.GetString("NatureDSNPasrauTransitoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise Arrêt de travail.
        /// </summary>
        public static string NatureDSNRepriseArretTravail {
            get {
                return ResourceManager.GetString("NatureDSNRepriseArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise DSN mensuelle.
        /// </summary>
        public static string NatureDSNRepriseHistorique {
            get {
                return ResourceManager.GetString("NatureDSNRepriseHistorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement amorçage données variables.
        /// </summary>
        public static string NatureDSNSignalAmorcage {
            get {
                return ResourceManager.GetString("NatureDSNSignalAmorcage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remplace la PASRAU Mensuelle du mois principal.
        /// </summary>
        public static string NaturePASRAUPASRAUTransitoire {
            get {
                return ResourceManager.GetString("NaturePASRAUPASRAUTransitoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;option OPS sera déterminé en fonction du contexte de création de cette option (Exemple : article du CEAT).
        /// </summary>
        public static string OptionCodeContexteAucun {
            get {
                return ResourceManager.GetString("OptionCodeContexteAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;objet de paie sera celui du groupe d&apos;attribution d&apos;option.
        /// </summary>
        public static string OptionCodeContexteGroupeAttribution {
            get {
                return ResourceManager.GetString("OptionCodeContexteGroupeAttribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;option OPS sera déterminé en fonction du groupe de levée d&apos;option.
        /// </summary>
        public static string OptionCodeContexteGroupeLeveeOption {
            get {
                return ResourceManager.GetString("OptionCodeContexteGroupeLeveeOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;objet de paie sera déterminé en fonction du contexte de création de cette option (Exemple : article du CEAT).
        /// </summary>
        public static string OptionsCodeContexteAucun {
            get {
                return ResourceManager.GetString("OptionsCodeContexteAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;objet de paie sera celui du groupe d&apos;attribution d&apos;options.
        /// </summary>
        public static string OptionsCodeContexteGroupeAttribution {
            get {
                return ResourceManager.GetString("OptionsCodeContexteGroupeAttribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;objet de paie sera déterminé en fonction du groupe de levée d&apos;option.
        /// </summary>
        public static string OptionsCodeContexteGroupeLeveeOption {
            get {
                return ResourceManager.GetString("OptionsCodeContexteGroupeLeveeOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage DSN Contact déclaré.
        /// </summary>
        public static string ParametrageDSNContactDeclare {
            get {
                return ResourceManager.GetString("ParametrageDSNContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre contact déclaré (CRM).
        /// </summary>
        public static string ParametrageDSNContactDeclareIdAutreContactDeclare {
            get {
                return ResourceManager.GetString("ParametrageDSNContactDeclareIdAutreContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;émetteur par défaut.
        /// </summary>
        public static string ParametrageDSNContactDeclarePrendreEmetteur {
            get {
                return ResourceManager.GetString("ParametrageDSNContactDeclarePrendreEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre un contact déclaré.
        /// </summary>
        public static string ParametrageDSNContactDeclareUI_PrendreAutreContactDeclare {
            get {
                return ResourceManager.GetString("ParametrageDSNContactDeclareUI_PrendreAutreContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CVAE.
        /// </summary>
        public static string ParametrageDSNCVAE {
            get {
                return ResourceManager.GetString("ParametrageDSNCVAE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string ParametrageDSNCVAEDateDebut {
            get {
                return ResourceManager.GetString("ParametrageDSNCVAEDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string ParametrageDSNCVAEDateFin {
            get {
                return ResourceManager.GetString("ParametrageDSNCVAEDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emetteur.
        /// </summary>
        public static string ParametrageDSNEmetteur {
            get {
                return ResourceManager.GetString("ParametrageDSNEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage DSN Identité bancaire du service.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaire {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre banque (indemnité maladie).
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireIdAutreBanqueIndemniteMaladie {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireIdAutreBanqueIndemniteMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage DSN Identité bancaire spécifique.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireSpecifique {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireSpecifique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre banque.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireSpecifiqueIdAutreBanque {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireSpecifiqueIdAutreBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre banque indemnité maladie.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireSpecifiqueIdAutreBanqueIndemniteMaladie {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireSpecifiqueIdAutreBanqueIndemniteMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement déclarant.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireSpecifiquePrendreEtablissementDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireSpecifiquePrendreEtablissementDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type paiment.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireSpecifiqueTypePaiement {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireSpecifiqueTypePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre une autre banque.
        /// </summary>
        public static string ParametrageDSNIdentiteBancaireUI_PrendreAutreBanque {
            get {
                return ResourceManager.GetString("ParametrageDSNIdentiteBancaireUI_PrendreAutreBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage versement.
        /// </summary>
        public static string ParametrageVersement {
            get {
                return ResourceManager.GetString("ParametrageVersement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la population.
        /// </summary>
        public static string ParametrageVersementCodePopulation {
            get {
                return ResourceManager.GetString("ParametrageVersementCodePopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail établissements.
        /// </summary>
        public static string ParametrageVersementDetailEtablissements {
            get {
                return ResourceManager.GetString("ParametrageVersementDetailEtablissements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail mensuel.
        /// </summary>
        public static string ParametrageVersementDetailMensuel {
            get {
                return ResourceManager.GetString("ParametrageVersementDetailMensuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement payeur.
        /// </summary>
        public static string ParametrageVersementIdEtablissementPayeur {
            get {
                return ResourceManager.GetString("ParametrageVersementIdEtablissementPayeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour paiement.
        /// </summary>
        public static string ParametrageVersementJourPaiement {
            get {
                return ResourceManager.GetString("ParametrageVersementJourPaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois paiement.
        /// </summary>
        public static string ParametrageVersementMoisPaiement {
            get {
                return ResourceManager.GetString("ParametrageVersementMoisPaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Périodicité.
        /// </summary>
        public static string ParametrageVersementPeriodicite {
            get {
                return ResourceManager.GetString("ParametrageVersementPeriodicite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de la population.
        /// </summary>
        public static string ParametrageVersementTypePopulation {
            get {
                return ResourceManager.GetString("ParametrageVersementTypePopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string ProvenanceContactDeclareDSNAucun {
            get {
                return ResourceManager.GetString("ProvenanceContactDeclareDSNAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre contact déclaré CRM.
        /// </summary>
        public static string ProvenanceContactDeclareDSNAutreContactDeclareCRM {
            get {
                return ResourceManager.GetString("ProvenanceContactDeclareDSNAutreContactDeclareCRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact/déclaration.
        /// </summary>
        public static string ProvenanceContactDeclareDSNContactDeclaration {
            get {
                return ResourceManager.GetString("ProvenanceContactDeclareDSNContactDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string ProvenanceContactDeclareDSNEtablissement {
            get {
                return ResourceManager.GetString("ProvenanceContactDeclareDSNEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers payant.
        /// </summary>
        public static string ProvenanceContactDeclareDSNTiersPayant {
            get {
                return ResourceManager.GetString("ProvenanceContactDeclareDSNTiersPayant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport de contrôle DSN.
        /// </summary>
        public static string RapportControleDsn {
            get {
                return ResourceManager.GetString("RapportControleDsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date contrôle.
        /// </summary>
        public static string RapportControleDsnDateControle {
            get {
                return ResourceManager.GetString("RapportControleDsnDateControle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnée brute.
        /// </summary>
        public static string RapportControleDsnDonneesBrute {
            get {
                return ResourceManager.GetString("RapportControleDsnDonneesBrute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données brute.
        /// </summary>
        public static string RapportControleDsnDonneesBrutes {
            get {
                return ResourceManager.GetString("RapportControleDsnDonneesBrutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée contrôle.
        /// </summary>
        public static string RapportControleDsnDureeControle {
            get {
                return ResourceManager.GetString("RapportControleDsnDureeControle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant DSN.
        /// </summary>
        public static string RapportControleDsnIdDsn {
            get {
                return ResourceManager.GetString("RapportControleDsnIdDsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est OK.
        /// </summary>
        public static string RapportControleDsnIsOk {
            get {
                return ResourceManager.GetString("RapportControleDsnIsOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;anomalies bloquantes.
        /// </summary>
        public static string RapportControleDsnNombreAnomaliesBloquantes {
            get {
                return ResourceManager.GetString("RapportControleDsnNombreAnomaliesBloquantes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;anomalies non bloquantes.
        /// </summary>
        public static string RapportControleDsnNombreAnomaliesNonBloquantes {
            get {
                return ResourceManager.GetString("RapportControleDsnNombreAnomaliesNonBloquantes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agricole.
        /// </summary>
        public static string RegimeDeclarationDSNAgricole {
            get {
                return ResourceManager.GetString("RegimeDeclarationDSNAgricole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string RegimeDeclarationDSNGeneral {
            get {
                return ResourceManager.GetString("RegimeDeclarationDSNGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions (DSN).
        /// </summary>
        public static string SalarieActionsDSN {
            get {
                return ResourceManager.GetString("SalarieActionsDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code contexte DSN action.
        /// </summary>
        public static string SalarieActionsDSNCodeContexte {
            get {
                return ResourceManager.GetString("SalarieActionsDSNCodeContexte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;acquisition définitive.
        /// </summary>
        public static string SalarieActionsDSNDateAcquisitionDefinitive {
            get {
                return ResourceManager.GetString("SalarieActionsDSNDateAcquisitionDefinitive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;attribution.
        /// </summary>
        public static string SalarieActionsDSNDateAttribution {
            get {
                return ResourceManager.GetString("SalarieActionsDSNDateAttribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date action DSN.
        /// </summary>
        public static string SalarieActionsDSNDateDSN {
            get {
                return ResourceManager.GetString("SalarieActionsDSNDateDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fraction gain acquisition fr.
        /// </summary>
        public static string SalarieActionsDSNFractionGainAcquisitionFr {
            get {
                return ResourceManager.GetString("SalarieActionsDSNFractionGainAcquisitionFr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NIR.
        /// </summary>
        public static string SalarieActionsDSNIdentifiantNIR {
            get {
                return ResourceManager.GetString("SalarieActionsDSNIdentifiantNIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NTT.
        /// </summary>
        public static string SalarieActionsDSNIdentifiantNTT {
            get {
                return ResourceManager.GetString("SalarieActionsDSNIdentifiantNTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule salarié.
        /// </summary>
        public static string SalarieActionsDSNMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieActionsDSNMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;actions.
        /// </summary>
        public static string SalarieActionsDSNNombreActions {
            get {
                return ResourceManager.GetString("SalarieActionsDSNNombreActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur unitaire action souscrite.
        /// </summary>
        public static string SalarieActionsDSNValeurUnitaireAction {
            get {
                return ResourceManager.GetString("SalarieActionsDSNValeurUnitaireAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amorçage des données variables DSN.
        /// </summary>
        public static string SalarieAmorcageDonneesVariablesDSN {
            get {
                return ResourceManager.GetString("SalarieAmorcageDonneesVariablesDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;évènement.
        /// </summary>
        public static string SalarieAmorcageDonneesVariablesDSNDateEvenement {
            get {
                return ResourceManager.GetString("SalarieAmorcageDonneesVariablesDSNDateEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature de l&apos;amorçage DSN.
        /// </summary>
        public static string SalarieAmorcageDonneesVariablesDSNNatureAmorcage {
            get {
                return ResourceManager.GetString("SalarieAmorcageDonneesVariablesDSNNatureAmorcage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt de travail DSN.
        /// </summary>
        public static string SalarieArretDeTravailDSN {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la prolongation.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateDebutProlongation {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateDebutProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début subrogation.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateDebutSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateDebutSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle d&apos;arrêt.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin subrogation.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateFinSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateFinSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la reprise.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateReprise {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string SalarieArretDeTravailDSNDateValidite {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;arrêt de travail.
        /// </summary>
        public static string SalarieArretDeTravailDSNIDArretTravail {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNIDArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement.
        /// </summary>
        public static string SalarieArretDeTravailDSNIdSignalementArretTravailDSNPrecedent {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNIdSignalementArretTravailDSNPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;arrêt.
        /// </summary>
        public static string SalarieArretDeTravailDSNMotifArret {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNMotifArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de la reprise.
        /// </summary>
        public static string SalarieArretDeTravailDSNMotifReprise {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNMotifReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolongation de l&apos;arrêt en cours.
        /// </summary>
        public static string SalarieArretDeTravailDSNProlongation {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise anticipée.
        /// </summary>
        public static string SalarieArretDeTravailDSNRepriseAnticipee {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNRepriseAnticipee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subrogation.
        /// </summary>
        public static string SalarieArretDeTravailDSNSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretDeTravailDSNSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt de travail.
        /// </summary>
        public static string SalarieArretTravailDSN {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;accident ou de la première constatation de la maladie.
        /// </summary>
        public static string SalarieArretTravailDSNDateAccident {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateAccident", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de l&apos;absence pour arrêt.
        /// </summary>
        public static string SalarieArretTravailDSNDateDebut {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la prolongation.
        /// </summary>
        public static string SalarieArretTravailDSNDateDebutProlongation {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateDebutProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début subrogation.
        /// </summary>
        public static string SalarieArretTravailDSNDateDebutSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateDebutSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle de l&apos;absence pour arrêt.
        /// </summary>
        public static string SalarieArretTravailDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin subrogation.
        /// </summary>
        public static string SalarieArretTravailDSNDateFinSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateFinSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la reprise.
        /// </summary>
        public static string SalarieArretTravailDSNDateReprise {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string SalarieArretTravailDSNDateValidite {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A déclarer sur la période d&apos;arrêt.
        /// </summary>
        public static string SalarieArretTravailDSNDeclarerSurPeriodeArret {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDeclarerSurPeriodeArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string SalarieArretTravailDSNDernierJourTravaille {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;arrêt de travail (Table OPS).
        /// </summary>
        public static string SalarieArretTravailDSNIDArretTravail {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNIDArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié arrêt de travail DSN précédent.
        /// </summary>
        public static string SalarieArretTravailDSNIdSalarieArretTravailDSNPrecedent {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNIdSalarieArretTravailDSNPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement arrêt de travail DSN précédent.
        /// </summary>
        public static string SalarieArretTravailDSNIdSignalementArretTravailDSNPrecedent {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNIdSignalementArretTravailDSNPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant unique de l&apos;arrêt de travail (Copie de l&apos;id DSN entre signalement, déclaration et reprise).
        /// </summary>
        public static string SalarieArretTravailDSNIdUniqueArretTravail {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNIdUniqueArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;arrêt.
        /// </summary>
        public static string SalarieArretTravailDSNMotifArret {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNMotifArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de la reprise.
        /// </summary>
        public static string SalarieArretTravailDSNMotifReprise {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNMotifReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas déclarer de reprise.
        /// </summary>
        public static string SalarieArretTravailDSNNePasDeclarerReprise {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNNePasDeclarerReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas signaler la reprise.
        /// </summary>
        public static string SalarieArretTravailDSNNePasSignalerReprise {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNNePasSignalerReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolongation de l&apos;arrêt en cours.
        /// </summary>
        public static string SalarieArretTravailDSNProlongation {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise anticipée.
        /// </summary>
        public static string SalarieArretTravailDSNRepriseAnticipee {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNRepriseAnticipee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subrogation.
        /// </summary>
        public static string SalarieArretTravailDSNSubrogation {
            get {
                return ResourceManager.GetString("SalarieArretTravailDSNSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bons de souscription.
        /// </summary>
        public static string SalarieBonsSouscription {
            get {
                return ResourceManager.GetString("SalarieBonsSouscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;acquisition des titres.
        /// </summary>
        public static string SalarieBonsSouscriptionDateAcquisitionTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDateAcquisitionTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;attribution DSN (Déclaration sociale nominative).
        /// </summary>
        public static string SalarieBonsSouscriptionDateDSN {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDateDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bons de souscription.
        /// </summary>
        public static string SalarieBonsSouscriptionDSN {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;acquisition des titres.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNDateAcquisitionTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNDateAcquisitionTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la déclaration des BSP.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNDateDSN {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNDateDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée exercice de l&apos;activité.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNDureeExerciceActivite {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNDureeExerciceActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fraction du gain acquisition en FR.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNFractionGain {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNFractionGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NIR du salarié ou Date de naissance du salarié suivi du Code sexe suivi du Prénom Secondaire suivi du Lieu de naissance.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNIdentifiantNIR {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNIdentifiantNIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NTT du salarié.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNIdentifiantNTT {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNIdentifiantNTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule salarié.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de titres au global des BSP.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNNombreTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNNombreTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix global d&apos;acquisition des titres des BSP.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNPrixAcquisitionTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNPrixAcquisitionTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur unitaire titre souscrit.
        /// </summary>
        public static string SalarieBonsSouscriptionDSNValeurUnitaireTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDSNValeurUnitaireTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée exercice de l&apos;activité.
        /// </summary>
        public static string SalarieBonsSouscriptionDureeExerciceActivite {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionDureeExerciceActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fraction du gain acquisition en FR.
        /// </summary>
        public static string SalarieBonsSouscriptionFractionGain {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionFractionGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NIR du salarié ou Date de naissance du salarié suivi du Code sexe suivi du Prénom Secondaire suivi du Lieu de naissance.
        /// </summary>
        public static string SalarieBonsSouscriptionIdentifiantNIR {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionIdentifiantNIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NTT du salarié.
        /// </summary>
        public static string SalarieBonsSouscriptionIdentifiantNTT {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionIdentifiantNTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule salarié.
        /// </summary>
        public static string SalarieBonsSouscriptionMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de titres au global des BSP.
        /// </summary>
        public static string SalarieBonsSouscriptionNombreTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionNombreTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix global d&apos;acquisition des titres des BSP.
        /// </summary>
        public static string SalarieBonsSouscriptionPrixAcquisitionTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionPrixAcquisitionTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur unitaire titre souscrit.
        /// </summary>
        public static string SalarieBonsSouscriptionValeurUnitaireTitres {
            get {
                return ResourceManager.GetString("SalarieBonsSouscriptionValeurUnitaireTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chômage sans rupture DSN.
        /// </summary>
        public static string SalarieChomageSansRuptureDSN {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code allocation.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNCodeAllocation {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNCodeAllocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début d&apos;absence.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateDebut {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de l&apos;indemnisation.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateDebutIndemnisation {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateDebutIndemnisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin d&apos;absence.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateFin {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de l&apos;indemnisation.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateFinIndemnisation {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateFinIndemnisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de reprise prévue.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateReprisePrevue {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateReprisePrevue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDateValidite {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string SalarieChomageSansRuptureDSNDernierJourTravaille {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;absence (Table OPS).
        /// </summary>
        public static string SalarieChomageSansRuptureDSNIDChomage {
            get {
                return ResourceManager.GetString("SalarieChomageSansRuptureDSNIDChomage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat DSN.
        /// </summary>
        public static string SalarieContratDSN {
            get {
                return ResourceManager.GetString("SalarieContratDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string SalarieContratDSNDateDebut {
            get {
                return ResourceManager.GetString("SalarieContratDSNDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle.
        /// </summary>
        public static string SalarieContratDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("SalarieContratDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de rupture.
        /// </summary>
        public static string SalarieContratDSNDateRupture {
            get {
                return ResourceManager.GetString("SalarieContratDSNDateRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du contrat de travail (Table OPS).
        /// </summary>
        public static string SalarieContratDSNIDContratTravail {
            get {
                return ResourceManager.GetString("SalarieContratDSNIDContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string SalarieContratDSNIdSalarieDADSU {
            get {
                return ResourceManager.GetString("SalarieContratDSNIdSalarieDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de rupture.
        /// </summary>
        public static string SalarieContratDSNMotifRupture {
            get {
                return ResourceManager.GetString("SalarieContratDSNMotifRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat de travail DSN.
        /// </summary>
        public static string SalarieContratTravailDSN {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CDD dérogatoire à la règle du remplacement.
        /// </summary>
        public static string SalarieContratTravailDSNCddDerog {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNCddDerog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code APE du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNCodeAPELieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNCodeAPELieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début du contrat.
        /// </summary>
        public static string SalarieContratTravailDSNDateDebut {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;embauche.
        /// </summary>
        public static string SalarieContratTravailDSNDateEmbauche {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNDateEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle.
        /// </summary>
        public static string SalarieContratTravailDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de rupture.
        /// </summary>
        public static string SalarieContratTravailDSNDateRupture {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNDateRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string SalarieContratTravailDSNDernierJourTravaille {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique.
        /// </summary>
        public static string SalarieContratTravailDSNHistorique {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNHistorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du contrat de travail (Table OPS).
        /// </summary>
        public static string SalarieContratTravailDSNIDContratTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNIDContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNIdLieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNIdLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string SalarieContratTravailDSNIdSalarieDADSU {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNIdSalarieDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lieu de travail DSN.
        /// </summary>
        public static string SalarieContratTravailDSNLieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code APE du lieu de travail Secteur.
        /// </summary>
        public static string SalarieContratTravailDSNLieuTravailCodeAPE {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNLieuTravailCodeAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNLieuTravailIdAPE {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNLieuTravailIdAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rupture d&apos;affiliation. Le code &apos;00&apos; signifie pas de maintien d&apos;affiliation.
        /// </summary>
        public static string SalarieContratTravailDSNMaintienAffiliation {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNMaintienAffiliation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de rupture.
        /// </summary>
        public static string SalarieContratTravailDSNMotifRupture {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNMotifRupture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de rupture DSN.
        /// </summary>
        public static string SalarieContratTravailDSNMotifRuptureDSN {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNMotifRuptureDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas signaler la reprise.
        /// </summary>
        public static string SalarieContratTravailDSNNePasSignalerReprise {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNNePasSignalerReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NIC.
        /// </summary>
        public static string SalarieContratTravailDSNNic {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNNic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NIC du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNNicLieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNNicLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NIC.
        /// </summary>
        public static string SalarieContratTravailDSNNicStocke {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNNicStocke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de contrat.
        /// </summary>
        public static string SalarieContratTravailDSNNumeroContrat {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNNumeroContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pénibilité.
        /// </summary>
        public static string SalarieContratTravailDSNPenibilite {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNPenibilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année de déclaration de la pénibilité.
        /// </summary>
        public static string SalarieContratTravailDSNPenibiliteAnnee {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNPenibiliteAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facteur de pénibilité.
        /// </summary>
        public static string SalarieContratTravailDSNPenibiliteFacteurPenibilite {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNPenibiliteFacteurPenibilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du contrat dsn de l&apos;exposition à la pénibilité.
        /// </summary>
        public static string SalarieContratTravailDSNPenibiliteIDContratDSN {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNPenibiliteIDContratDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refus CDI.
        /// </summary>
        public static string SalarieContratTravailDSNRefusCDI {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNRefusCDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire de référence.
        /// </summary>
        public static string SalarieContratTravailDSNSalaireReference {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSalaireReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siren.
        /// </summary>
        public static string SalarieContratTravailDSNSiren {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSiren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siren du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNSirenLieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSirenLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siren.
        /// </summary>
        public static string SalarieContratTravailDSNSirenStocke {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSirenStocke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIRET.
        /// </summary>
        public static string SalarieContratTravailDSNSiret {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIRET du lieu de travail.
        /// </summary>
        public static string SalarieContratTravailDSNSiretLieuTravail {
            get {
                return ResourceManager.GetString("SalarieContratTravailDSNSiretLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evènement DSN.
        /// </summary>
        public static string SalarieEvenementDSN {
            get {
                return ResourceManager.GetString("SalarieEvenementDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string SalarieEvenementDSNDernierJourTravaille {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string SalarieEvenementDSNExclu {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarieDadsu.
        /// </summary>
        public static string SalarieEvenementDSNIdSalarieDadsu {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNIdSalarieDadsu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MatriculeSalarie.
        /// </summary>
        public static string SalarieEvenementDSNLabelMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNLabelMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NomPrenomSalarie.
        /// </summary>
        public static string SalarieEvenementDSNLabelNomPrenomSalarie {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNLabelNomPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas signaler.
        /// </summary>
        public static string SalarieEvenementDSNNePasSignaler {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNNePasSignaler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du salarié.
        /// </summary>
        public static string SalarieEvenementDSNNomSalarie {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom du salarié.
        /// </summary>
        public static string SalarieEvenementDSNPrenomSalarie {
            get {
                return ResourceManager.GetString("SalarieEvenementDSNPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat DSN.
        /// </summary>
        public static string SalarieFinContratDSN {
            get {
                return ResourceManager.GetString("SalarieFinContratDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ancien numéro de contrat pour utilisation au cas où la FCTU précèderait la déclaration d&apos;embauche.
        /// </summary>
        public static string SalarieFinContratDSNAncienNumeroContratFCTU {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNAncienNumeroContratFCTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si le salarié n&apos;a pas encore été déclaré, l&apos;ancien établissement de déclaration peut y être noté.
        /// </summary>
        public static string SalarieFinContratDSNAncienSiretEtabFCTU {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNAncienSiretEtabFCTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche la chaîne localisée SalarieFinContratDSNDateFinContrat.
        /// </summary>
        public static string SalarieFinContratDSNDateFinContrat {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du mois principal (fctu).
        /// </summary>
        public static string SalarieFinContratDSNDateMoisPrincipalDSN {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNDateMoisPrincipalDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de contrat unique (FCTU).
        /// </summary>
        public static string SalarieFinContratDSNFinContratUnique {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNFinContratUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du contrat de travail (Table OPS).
        /// </summary>
        public static string SalarieFinContratDSNIDContratTravail {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNIDContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration contrat de travail DSN.
        /// </summary>
        public static string SalarieFinContratDSNIdSalarieContratTravailDSN {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNIdSalarieContratTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de rupture du contrat.
        /// </summary>
        public static string SalarieFinContratDSNMotifRuptureContrat {
            get {
                return ResourceManager.GetString("SalarieFinContratDSNMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options (DSN).
        /// </summary>
        public static string SalarieOptionsDSN {
            get {
                return ResourceManager.GetString("SalarieOptionsDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code contexte DSN option.
        /// </summary>
        public static string SalarieOptionsDSNCodeContexte {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNCodeContexte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;attribution.
        /// </summary>
        public static string SalarieOptionsDSNDateAttribution {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNDateAttribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date option DSN.
        /// </summary>
        public static string SalarieOptionsDSNDateDSN {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNDateDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de levée de l&apos;option.
        /// </summary>
        public static string SalarieOptionsDSNDateLeveeOption {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNDateLeveeOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fraction gain levée fr.
        /// </summary>
        public static string SalarieOptionsDSNFractionGainLeveeOption {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNFractionGainLeveeOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NIR.
        /// </summary>
        public static string SalarieOptionsDSNIdentifiantNIR {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNIdentifiantNIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant NTT.
        /// </summary>
        public static string SalarieOptionsDSNIdentifiantNTT {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNIdentifiantNTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule salarié.
        /// </summary>
        public static string SalarieOptionsDSNMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;actions/options.
        /// </summary>
        public static string SalarieOptionsDSNNombreOptions {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNNombreOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix de souscription des titres.
        /// </summary>
        public static string SalarieOptionsDSNPrixSouscriptionTitres {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNPrixSouscriptionTitres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur unitaire du titre.
        /// </summary>
        public static string SalarieOptionsDSNValeurUnitaireAction {
            get {
                return ResourceManager.GetString("SalarieOptionsDSNValeurUnitaireAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement DSN.
        /// </summary>
        public static string SalarieSignalementDSN {
            get {
                return ResourceManager.GetString("SalarieSignalementDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de signalement.
        /// </summary>
        public static string SalarieSignalementDSNDateSignalement {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNDateSignalement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier jour travaillé.
        /// </summary>
        public static string SalarieSignalementDSNDernierJourTravaille {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string SalarieSignalementDSNExclu {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant paie.
        /// </summary>
        public static string SalarieSignalementDSNIdentifiantPaie {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNIdentifiantPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarieDadsu.
        /// </summary>
        public static string SalarieSignalementDSNIdSalarieDadsu {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNIdSalarieDadsu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label.
        /// </summary>
        public static string SalarieSignalementDSNLabel {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MatriculeSalarie.
        /// </summary>
        public static string SalarieSignalementDSNLabelMatriculeSalarie {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNLabelMatriculeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NomPrenomSalarie.
        /// </summary>
        public static string SalarieSignalementDSNLabelNomPrenomSalarie {
            get {
                return ResourceManager.GetString("SalarieSignalementDSNLabelNomPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement arrêt de travail DSN.
        /// </summary>
        public static string SignalementArretDeTravailDSN {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la prolongation.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateDebutProlongation {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateDebutProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début subrogation.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateDebutSubrogation {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateDebutSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin prévisionnelle d&apos;arrêt.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateFinPrevisionnelle {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateFinPrevisionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin subrogation.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateFinSubrogation {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateFinSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la reprise.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateReprise {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string SignalementArretDeTravailDSNDateValidite {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;arrêt de travail.
        /// </summary>
        public static string SignalementArretDeTravailDSNIDArretTravail {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNIDArretTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id signalement arrêt de travail DSN précédent.
        /// </summary>
        public static string SignalementArretDeTravailDSNIdSignalementArretTravailDSNPrecedent {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNIdSignalementArretTravailDSNPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement arrêt de travail.
        /// </summary>
        public static string SignalementArretDeTravailDSNLabel {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MotifArret.
        /// </summary>
        public static string SignalementArretDeTravailDSNLabelMotifArret {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNLabelMotifArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MotifReprise.
        /// </summary>
        public static string SignalementArretDeTravailDSNLabelMotifReprise {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNLabelMotifReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;arrêt.
        /// </summary>
        public static string SignalementArretDeTravailDSNMotifArret {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNMotifArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de la reprise.
        /// </summary>
        public static string SignalementArretDeTravailDSNMotifReprise {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNMotifReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolongation de l&apos;arrêt en cours.
        /// </summary>
        public static string SignalementArretDeTravailDSNProlongation {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise anticipée.
        /// </summary>
        public static string SignalementArretDeTravailDSNRepriseAnticipee {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNRepriseAnticipee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subrogation.
        /// </summary>
        public static string SignalementArretDeTravailDSNSubrogation {
            get {
                return ResourceManager.GetString("SignalementArretDeTravailDSNSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement de fin de contrat.
        /// </summary>
        public static string SignalementFinContrat {
            get {
                return ResourceManager.GetString("SignalementFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche la chaîne localisée SignalementFinContratDateFinContrat.
        /// </summary>
        public static string SignalementFinContratDateFinContrat {
            get {
                return ResourceManager.GetString("SignalementFinContratDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signalement de fin de contrat DSN.
        /// </summary>
        public static string SignalementFinContratDSN {
            get {
                return ResourceManager.GetString("SignalementFinContratDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin du contrat.
        /// </summary>
        public static string SignalementFinContratDSNDateFinContrat {
            get {
                return ResourceManager.GetString("SignalementFinContratDSNDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de rupture du contrat.
        /// </summary>
        public static string SignalementFinContratDSNMotifRuptureContrat {
            get {
                return ResourceManager.GetString("SignalementFinContratDSNMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche la chaîne localisée SignalementFinContratMotifRuptureContrat.
        /// </summary>
        public static string SignalementFinContratMotifRuptureContrat {
            get {
                return ResourceManager.GetString("SignalementFinContratMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string StatutDSNEnCours {
            get {
                return ResourceManager.GetString("StatutDSNEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyée.
        /// </summary>
        public static string StatutDSNEnvoyee {
            get {
                return ResourceManager.GetString("StatutDSNEnvoyee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparé en paie.
        /// </summary>
        public static string StatutGroupeDSNGenerePaie {
            get {
                return ResourceManager.GetString("StatutGroupeDSNGenerePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string StatutGroupeDSNGenerePaieExclu {
            get {
                return ResourceManager.GetString("StatutGroupeDSNGenerePaieExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inconnu.
        /// </summary>
        public static string StatutGroupeDSNInconnu {
            get {
                return ResourceManager.GetString("StatutGroupeDSNInconnu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisi utilisateur.
        /// </summary>
        public static string StatutGroupeDSNSaisiUtilisateur {
            get {
                return ResourceManager.GetString("StatutGroupeDSNSaisiUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vide pour saisie.
        /// </summary>
        public static string StatutGroupeDSNVidePourSaisie {
            get {
                return ResourceManager.GetString("StatutGroupeDSNVidePourSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flux Paie.
        /// </summary>
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annulation.
        /// </summary>
        public static string TypeDeclarationDSNAnnule {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNAnnule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annulation et remplacement.
        /// </summary>
        public static string TypeDeclarationDSNAnnuleRemplace {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNAnnuleRemplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annulation et remplacement de la déclaration néant.
        /// </summary>
        public static string TypeDeclarationDSNAnnuleRemplaceNeant {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNAnnuleRemplaceNeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration État Néant.
        /// </summary>
        public static string TypeDeclarationDSNEtablissementNeant {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNEtablissementNeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement néant PAS RAU.
        /// </summary>
        public static string TypeDeclarationDSNEtablissementNeantPASRAU {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNEtablissementNeantPASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas déclarer.
        /// </summary>
        public static string TypeDeclarationDSNEtablissementNePasDeclarer {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNEtablissementNePasDeclarer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Établissement normal.
        /// </summary>
        public static string TypeDeclarationDSNEtablissementNormal {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNEtablissementNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement normal PAS RAU.
        /// </summary>
        public static string TypeDeclarationDSNEtablissementNormalPASRAU {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNEtablissementNormalPASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Néant.
        /// </summary>
        public static string TypeDeclarationDSNNeant {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNNeant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normale.
        /// </summary>
        public static string TypeDeclarationDSNNormale {
            get {
                return ResourceManager.GetString("TypeDeclarationDSNNormale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indemnité journalière de maladie.
        /// </summary>
        public static string TypePaiementDSNIndemniteMaladie {
            get {
                return ResourceManager.GetString("TypePaiementDSNIndemniteMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiemet agent comptable.
        /// </summary>
        public static string TypePaiementDSNPaiementASP {
            get {
                return ResourceManager.GetString("TypePaiementDSNPaiementASP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Versements (OPS).
        /// </summary>
        public static string VersementOpsDSN {
            get {
                return ResourceManager.GetString("VersementOpsDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cotisation.
        /// </summary>
        public static string VersementOpsDSNCodeCotisation {
            get {
                return ResourceManager.GetString("VersementOpsDSNCodeCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code délégataire de la gestion.
        /// </summary>
        public static string VersementOpsDSNCodeDelegataireGestion {
            get {
                return ResourceManager.GetString("VersementOpsDSNCodeDelegataireGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code population.
        /// </summary>
        public static string VersementOpsDSNCodePopulation {
            get {
                return ResourceManager.GetString("VersementOpsDSNCodePopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration cotisation.
        /// </summary>
        public static string VersementOpsDSNDateDeclarationCotisation {
            get {
                return ResourceManager.GetString("VersementOpsDSNDateDeclarationCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration DSN origine.
        /// </summary>
        public static string VersementOpsDSNDateDsnOrigine {
            get {
                return ResourceManager.GetString("VersementOpsDSNDateDsnOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;échéance du paiement.
        /// </summary>
        public static string VersementOpsDSNDateEcheancePaiement {
            get {
                return ResourceManager.GetString("VersementOpsDSNDateEcheancePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début période rattachement.
        /// </summary>
        public static string VersementOpsDSNDebutPeriodeRattachement {
            get {
                return ResourceManager.GetString("VersementOpsDSNDebutPeriodeRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entité d&apos;affectation.
        /// </summary>
        public static string VersementOpsDSNEntiteAffectation {
            get {
                return ResourceManager.GetString("VersementOpsDSNEntiteAffectation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est un versement PAS RAU Transitoire.
        /// </summary>
        public static string VersementOpsDSNEstPASRAU {
            get {
                return ResourceManager.GetString("VersementOpsDSNEstPASRAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclu.
        /// </summary>
        public static string VersementOpsDSNExclu {
            get {
                return ResourceManager.GetString("VersementOpsDSNExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin période rattachement.
        /// </summary>
        public static string VersementOpsDSNFinPeriodeRattachement {
            get {
                return ResourceManager.GetString("VersementOpsDSNFinPeriodeRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id cotisation établissement DSN.
        /// </summary>
        public static string VersementOpsDSNIdCotisationEtablissementDSN {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdCotisationEtablissementDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id groupe DSN ancêtre origine.
        /// </summary>
        public static string VersementOpsDSNIdDSNGroupeAncetreOrigine {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdDSNGroupeAncetreOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la déclaration d&apos;origine (Table OPS).
        /// </summary>
        public static string VersementOpsDSNIdDsnOrigine {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdDsnOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement déclarant (Table OPS).
        /// </summary>
        public static string VersementOpsDSNIdEtablissementDeclarant {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdEtablissementDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement d&apos;origine (Table OPS).
        /// </summary>
        public static string VersementOpsDSNIdEtablissementOrigine {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdEtablissementOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement débouclage.
        /// </summary>
        public static string VersementOpsDSNIdEtablissementPayeur {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdEtablissementPayeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Versement.
        /// </summary>
        public static string VersementOpsDSNIdOps {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdOps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string VersementOpsDSNIdSalarie {
            get {
                return ResourceManager.GetString("VersementOpsDSNIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intitulé contrat.
        /// </summary>
        public static string VersementOpsDSNIntituleContrat {
            get {
                return ResourceManager.GetString("VersementOpsDSNIntituleContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string VersementOpsDSNMontant {
            get {
                return ResourceManager.GetString("VersementOpsDSNMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Périodicité.
        /// </summary>
        public static string VersementOpsDSNPeriodicite {
            get {
                return ResourceManager.GetString("VersementOpsDSNPeriodicite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence contrat.
        /// </summary>
        public static string VersementOpsDSNReferenceContrat {
            get {
                return ResourceManager.GetString("VersementOpsDSNReferenceContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type organisme.
        /// </summary>
        public static string VersementOpsDSNTypeOragnisme {
            get {
                return ResourceManager.GetString("VersementOpsDSNTypeOragnisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type organisme.
        /// </summary>
        public static string VersementOpsDSNTypeOrganisme {
            get {
                return ResourceManager.GetString("VersementOpsDSNTypeOrganisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type population.
        /// </summary>
        public static string VersementOpsDSNTypePopulation {
            get {
                return ResourceManager.GetString("VersementOpsDSNTypePopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P02V01S01.
        /// </summary>
        public static string VersionDSNP02V01 {
            get {
                return ResourceManager.GetString("VersionDSNP02V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P03V01S01.
        /// </summary>
        public static string VersionDSNP03V01 {
            get {
                return ResourceManager.GetString("VersionDSNP03V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P18V01.
        /// </summary>
        public static string VersionDSNP18V01 {
            get {
                return ResourceManager.GetString("VersionDSNP18V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P19V01.
        /// </summary>
        public static string VersionDSNP19V01 {
            get {
                return ResourceManager.GetString("VersionDSNP19V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P20V01.
        /// </summary>
        public static string VersionDSNP20V01 {
            get {
                return ResourceManager.GetString("VersionDSNP20V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P21V01.
        /// </summary>
        public static string VersionDSNP21V01 {
            get {
                return ResourceManager.GetString("VersionDSNP21V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P22V01.
        /// </summary>
        public static string VersionDSNP22V01 {
            get {
                return ResourceManager.GetString("VersionDSNP22V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P23V01.
        /// </summary>
        public static string VersionDSNP23V01 {
            get {
                return ResourceManager.GetString("VersionDSNP23V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P24V01.
        /// </summary>
        public static string VersionDSNP24V01 {
            get {
                return ResourceManager.GetString("VersionDSNP24V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P25V01.
        /// </summary>
        public static string VersionDSNP25V01 {
            get {
                return ResourceManager.GetString("VersionDSNP25V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P26V01.
        /// </summary>
        public static string VersionDSNP26V01 {
            get {
                return ResourceManager.GetString("VersionDSNP26V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version PHASE1V1.
        /// </summary>
        public static string VersionDSNPHASE1V1 {
            get {
                return ResourceManager.GetString("VersionDSNPHASE1V1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P171.
        /// </summary>
        public static string VersionPASRAUP1710 {
            get {
                return ResourceManager.GetString("VersionPASRAUP1710", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P18V01.
        /// </summary>
        public static string VersionPASRAUP18V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP18V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P20V01.
        /// </summary>
        public static string VersionPASRAUP20V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP20V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P20V02.
        /// </summary>
        public static string VersionPASRAUP20V02 {
            get {
                return ResourceManager.GetString("VersionPASRAUP20V02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P21V01.
        /// </summary>
        public static string VersionPASRAUP21V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP21V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P23V01.
        /// </summary>
        public static string VersionPASRAUP23V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP23V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P24V01.
        /// </summary>
        public static string VersionPASRAUP24V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP24V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P25V01.
        /// </summary>
        public static string VersionPASRAUP25V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP25V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version P26V01.
        /// </summary>
        public static string VersionPASRAUP26V01 {
            get {
                return ResourceManager.GetString("VersionPASRAUP26V01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation_Exonération-Modifiée.
        /// </summary>
        public static string XslDsnMensuel {
            get {
                return ResourceManager.GetString("XslDsnMensuel", resourceCulture);
            }
        }
    }
}
