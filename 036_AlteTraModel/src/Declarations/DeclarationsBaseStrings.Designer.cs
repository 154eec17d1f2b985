namespace AlteTra.Model.Declarations {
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
    public partial class DeclarationsBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance de System.Resources.ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Declarations.DeclarationsBaseStrings", typeof(DeclarationsBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à Calcul donnée.
        /// </summary>
        public static string CalculDonnee {
            get {
                return ResourceManager.GetString("CalculDonnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalculDonneeCode {
            get {
                return ResourceManager.GetString("CalculDonneeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnée externe.
        /// </summary>
        public static string CalculDonneeDonneeExterne {
            get {
                return ResourceManager.GetString("CalculDonneeDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string CalculDonneeFormule {
            get {
                return ResourceManager.GetString("CalculDonneeFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalculDonneeLibelle {
            get {
                return ResourceManager.GetString("CalculDonneeLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regularisation.
        /// </summary>
        public static string CalculDonneeRegularisation {
            get {
                return ResourceManager.GetString("CalculDonneeRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul Donnée.
        /// </summary>
        public static string CalculDonneeRegularisationIdCalculDonnee {
            get {
                return ResourceManager.GetString("CalculDonneeRegularisationIdCalculDonnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période.
        /// </summary>
        public static string CalculDonneeRegularisationPeriodeRegularisation {
            get {
                return ResourceManager.GetString("CalculDonneeRegularisationPeriodeRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique DSN.
        /// </summary>
        public static string CalculDonneeRegularisationRubriqueDSN {
            get {
                return ResourceManager.GetString("CalculDonneeRegularisationRubriqueDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string CalculDonneeTypeCalcul {
            get {
                return ResourceManager.GetString("CalculDonneeTypeCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone calculée.
        /// </summary>
        public static string CalculDonneeZoneCalculee {
            get {
                return ResourceManager.GetString("CalculDonneeZoneCalculee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact de déclaration.
        /// </summary>
        public static string ContactDeclaration {
            get {
                return ResourceManager.GetString("ContactDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Active.
        /// </summary>
        public static string ContactDeclarationActive {
            get {
                return ResourceManager.GetString("ContactDeclarationActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactive.
        /// </summary>
        public static string ContactDeclarationDesactive {
            get {
                return ResourceManager.GetString("ContactDeclarationDesactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine d&apos;intervention.
        /// </summary>
        public static string ContactDeclarationDomaineIntervention {
            get {
                return ResourceManager.GetString("ContactDeclarationDomaineIntervention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine d&apos;intervention.
        /// </summary>
        public static string ContactDeclarationDomaineInterventionDsn {
            get {
                return ResourceManager.GetString("ContactDeclarationDomaineInterventionDsn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string ContactDeclarationQualiteDadsu {
            get {
                return ResourceManager.GetString("ContactDeclarationQualiteDadsu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tout établissement.
        /// </summary>
        public static string ContactDeclarationToutEtablissement {
            get {
                return ResourceManager.GetString("ContactDeclarationToutEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes déclarations.
        /// </summary>
        public static string ContactDeclarationToutTypeContactDeclare {
            get {
                return ResourceManager.GetString("ContactDeclarationToutTypeContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Types déclarations.
        /// </summary>
        public static string ContactDeclarationTypesContactDeclare {
            get {
                return ResourceManager.GetString("ContactDeclarationTypesContactDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Archive déclaration.
        /// </summary>
        public static string DeclarationArchive {
            get {
                return ResourceManager.GetString("DeclarationArchive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date archivage.
        /// </summary>
        public static string DeclarationArchiveDateArchivage {
            get {
                return ResourceManager.GetString("DeclarationArchiveDateArchivage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration.
        /// </summary>
        public static string DeclarationArchiveDateDeclaration {
            get {
                return ResourceManager.GetString("DeclarationArchiveDateDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;envoi.
        /// </summary>
        public static string DeclarationArchiveDateEnvoi {
            get {
                return ResourceManager.GetString("DeclarationArchiveDateEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        public static string DeclarationArchiveDescription {
            get {
                return ResourceManager.GetString("DeclarationArchiveDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désignation.
        /// </summary>
        public static string DeclarationArchiveDesignationObjetPaie {
            get {
                return ResourceManager.GetString("DeclarationArchiveDesignationObjetPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flux.
        /// </summary>
        public static string DeclarationArchiveFluxDeclaration {
            get {
                return ResourceManager.GetString("DeclarationArchiveFluxDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations déclaration.
        /// </summary>
        public static string DeclarationArchiveInfosDeclaration {
            get {
                return ResourceManager.GetString("DeclarationArchiveInfosDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données encodées.
        /// </summary>
        public static string DeclarationArchiveRawData {
            get {
                return ResourceManager.GetString("DeclarationArchiveRawData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de déclaration.
        /// </summary>
        public static string DeclarationArchiveTypeDeclaration {
            get {
                return ResourceManager.GetString("DeclarationArchiveTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclarations.
        /// </summary>
        public static string EtablissementDeclarations {
            get {
                return ResourceManager.GetString("EtablissementDeclarations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code activité prof.
        /// </summary>
        public static string EtablissementDeclarationsCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact DADS-U individuel.
        /// </summary>
        public static string EtablissementDeclarationsContactDADSU {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsContactDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact DSIJ.
        /// </summary>
        public static string EtablissementDeclarationsContactDSIJ {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsContactDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact DUCS.
        /// </summary>
        public static string EtablissementDeclarationsContactDUCS {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsContactDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDADSU.
        /// </summary>
        public static string EtablissementDeclarationsIdContactDADSUs {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdContactDADSUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDeclaration.
        /// </summary>
        public static string EtablissementDeclarationsIdContactDeclarations {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdContactDeclarations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDeclarationPrincipal.
        /// </summary>
        public static string EtablissementDeclarationsIdContactDeclarationsPrincipal {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdContactDeclarationsPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDSIJ.
        /// </summary>
        public static string EtablissementDeclarationsIdContactDSIJs {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdContactDSIJs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDUCS.
        /// </summary>
        public static string EtablissementDeclarationsIdContactDUCSs {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdContactDUCSs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement.
        /// </summary>
        public static string EtablissementDeclarationsIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avec PE32.
        /// </summary>
        public static string EtablissementDeclarationsMSAAvecPE32 {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsMSAAvecPE32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code activité prof.
        /// </summary>
        public static string EtablissementDeclarationsMSACodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsMSACodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité de gestion.
        /// </summary>
        public static string EtablissementDeclarationsMSAUniteGestion {
            get {
                return ResourceManager.GetString("EtablissementDeclarationsMSAUniteGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défaut.
        /// </summary>
        public static string OrigineGroupeDefaut {
            get {
                return ResourceManager.GetString("OrigineGroupeDefaut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paie.
        /// </summary>
        public static string OrigineGroupePaie {
            get {
                return ResourceManager.GetString("OrigineGroupePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie.
        /// </summary>
        public static string OrigineGroupeSaisie {
            get {
                return ResourceManager.GetString("OrigineGroupeSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet paie.
        /// </summary>
        public static string OrigineNatureParentDefaut {
            get {
                return ResourceManager.GetString("OrigineNatureParentDefaut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avec contrat.
        /// </summary>
        public static string OrigineNatureParentPaie {
            get {
                return ResourceManager.GetString("OrigineNatureParentPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sans contrat.
        /// </summary>
        public static string OrigineNatureParentSaisie {
            get {
                return ResourceManager.GetString("OrigineNatureParentSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objet de paie externe.
        /// </summary>
        public static string OrigineObjetPaieExterne {
            get {
                return ResourceManager.GetString("OrigineObjetPaieExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Externe.
        /// </summary>
        public static string OrigineObjetSaisie {
            get {
                return ResourceManager.GetString("OrigineObjetSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage déclaration.
        /// </summary>
        public static string ParametrageDeclarationEtablissement {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de Etablissement.
        /// </summary>
        public static string ParametrageDeclarationEtablissementIdEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementIdEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de TiersDeclarant.
        /// </summary>
        public static string ParametrageDeclarationEtablissementIdTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementIdTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement principal.
        /// </summary>
        public static string ParametrageDeclarationEtablissementPrendreEtablissementPrincipal {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementPrendreEtablissementPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement contrat.
        /// </summary>
        public static string ParametrageDeclarationEtablissementPrendreEtablissementSalarie {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementPrendreEtablissementSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement fixé.
        /// </summary>
        public static string ParametrageDeclarationEtablissementUI_PrendreEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementUI_PrendreEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers déclarant.
        /// </summary>
        public static string ParametrageDeclarationEtablissementUI_PrendreTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDeclarationEtablissementUI_PrendreTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage déclaration pour la DSIJ.
        /// </summary>
        public static string ParametrageDSIJEtablissement {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de Etablissement.
        /// </summary>
        public static string ParametrageDSIJEtablissementIdEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementIdEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de TiersDeclarant.
        /// </summary>
        public static string ParametrageDSIJEtablissementIdTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementIdTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement principal.
        /// </summary>
        public static string ParametrageDSIJEtablissementPrendreEtablissementPrincipal {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementPrendreEtablissementPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement contrat.
        /// </summary>
        public static string ParametrageDSIJEtablissementPrendreEtablissementSalarie {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementPrendreEtablissementSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement fixé.
        /// </summary>
        public static string ParametrageDSIJEtablissementUI_PrendreEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementUI_PrendreEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers déclarant.
        /// </summary>
        public static string ParametrageDSIJEtablissementUI_PrendreTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementUI_PrendreTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers déclarant.
        /// </summary>
        public static string TiersDeclarant {
            get {
                return ResourceManager.GetString("TiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact DSIJ.
        /// </summary>
        public static string TiersDeclarantContactDSIJ {
            get {
                return ResourceManager.GetString("TiersDeclarantContactDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDeclarations.
        /// </summary>
        public static string TiersDeclarantIdContactDeclarations {
            get {
                return ResourceManager.GetString("TiersDeclarantIdContactDeclarations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de ContactDeclarationsPrincipal.
        /// </summary>
        public static string TiersDeclarantIdContactDeclarationsPrincipal {
            get {
                return ResourceManager.GetString("TiersDeclarantIdContactDeclarationsPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string TiersDeclarantNom {
            get {
                return ResourceManager.GetString("TiersDeclarantNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string TiersDeclarantPrenom {
            get {
                return ResourceManager.GetString("TiersDeclarantPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnée externe.
        /// </summary>
        public static string TypeCalculDonneeDonneeExterne {
            get {
                return ResourceManager.GetString("TypeCalculDonneeDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string TypeCalculDonneeFormule {
            get {
                return ResourceManager.GetString("TypeCalculDonneeFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Somme.
        /// </summary>
        public static string TypeCalculDonneeSomme {
            get {
                return ResourceManager.GetString("TypeCalculDonneeSomme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de l&apos;employeur.
        /// </summary>
        public static string TypeDeclarationEnumAttestationEmployeur {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumAttestationEmployeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Crédit d&apos;impôt pour la compétitivité et l&apos;emploi.
        /// </summary>
        public static string TypeDeclarationEnumCICE {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DADSU.
        /// </summary>
        public static string TypeDeclarationEnumDADSU {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSIJ.
        /// </summary>
        public static string TypeDeclarationEnumDSIJ {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSN.
        /// </summary>
        public static string TypeDeclarationEnumDSN {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DTS MSA.
        /// </summary>
        public static string TypeDeclarationEnumDTSMSA {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDTSMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DUCS.
        /// </summary>
        public static string TypeDeclarationEnumDUCS {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assiette.
        /// </summary>
        public static string TypeElementCalculDonneeEnumAssiette {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumAssiette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base.
        /// </summary>
        public static string TypeElementCalculDonneeEnumBase {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant patronal.
        /// </summary>
        public static string TypeElementCalculDonneeEnumMontantPatronal {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumMontantPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant salarial.
        /// </summary>
        public static string TypeElementCalculDonneeEnumMontantSalarial {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumMontantSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montants salarial/patronal.
        /// </summary>
        public static string TypeElementCalculDonneeEnumMontantsSalarialPatronal {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumMontantsSalarialPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre.
        /// </summary>
        public static string TypeElementCalculDonneeEnumNombre {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumNombre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux patronal.
        /// </summary>
        public static string TypeElementCalculDonneeEnumTauxPatronal {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumTauxPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial.
        /// </summary>
        public static string TypeElementCalculDonneeEnumTauxSalarial {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumTauxSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial/patronal.
        /// </summary>
        public static string TypeElementCalculDonneeEnumTauxSalarialPatronal {
            get {
                return ResourceManager.GetString("TypeElementCalculDonneeEnumTauxSalarialPatronal", resourceCulture);
            }
        }
    }
}
