namespace AlteTra.Model.Dossier {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DossierBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DossierBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Dossier.DossierBaseStrings", typeof(DossierBaseStrings).Assembly);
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

        public static string AssociationEtablissementOrganismeHistorique {
            get {
                return ResourceManager.GetString("AssociationEtablissementOrganismeHistorique", resourceCulture);
            }
        }
        
        public static string AssociationEtablissementOrganismeHistoriqueDateDebut {
            get {
                return ResourceManager.GetString("AssociationEtablissementOrganismeHistoriqueDateDebut", resourceCulture);
            }
        }
        
        public static string AssociationEtablissementOrganismeHistoriqueDateFinValidite {
            get {
                return ResourceManager.GetString("AssociationEtablissementOrganismeHistoriqueDateFinValidite", resourceCulture);
            }
        }
        
        public static string AssociationEtablissementOrganismeHistoriqueIdEtablissement {
            get {
                return ResourceManager.GetString("AssociationEtablissementOrganismeHistoriqueIdEtablissement", resourceCulture);
            }
        }
        
        public static string AssociationEtablissementOrganismeHistoriqueOrganismes {
            get {
                return ResourceManager.GetString("AssociationEtablissementOrganismeHistoriqueOrganismes", resourceCulture);
            }
        }
        
        public static string BanqueEtablissementInterface {
            get {
                return ResourceManager.GetString("BanqueEtablissementInterface", resourceCulture);
            }
        }
        
        public static string BanqueEtablissementInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("BanqueEtablissementInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string BanqueEtablissementInterfaceNoEmetteur {
            get {
                return ResourceManager.GetString("BanqueEtablissementInterfaceNoEmetteur", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliseeEnumCiel {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliseeEnumCiel", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliseeEnumSagePE {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliseeEnumSagePE", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliseeEnumSagePME {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliseeEnumSagePME", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliserEnumCiel {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliserEnumCiel", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliserEnumSagePE {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliserEnumSagePE", resourceCulture);
            }
        }
        
        public static string ComptabiliteUtiliserEnumSagePME {
            get {
                return ResourceManager.GetString("ComptabiliteUtiliserEnumSagePME", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPas {
            get {
                return ResourceManager.GetString("CompteRenduMetierPas", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasDateHeureRecepetion {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasDateHeureRecepetion", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasDateImport {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasDateImport", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasEstImportManuel {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasEstImportManuel", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasFichier {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasFichier", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasIdentifiantCrm {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasIdentifiantCrm", resourceCulture);
            }
        }
        
        public static string CompteRenduMetierPasSiret {
            get {
                return ResourceManager.GetString("CompteRenduMetierPasSiret", resourceCulture);
            }
        }
        
        public static string ContratSocial {
            get {
                return ResourceManager.GetString("ContratSocial", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeDelegataireDeGestion {
            get {
                return ResourceManager.GetString("ContratSocialCodeDelegataireDeGestion", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeDelegataireDeGestionDSN {
            get {
                return ResourceManager.GetString("ContratSocialCodeDelegataireDeGestionDSN", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeDelegataireDeGestionDSNStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodeDelegataireDeGestionDSNStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeDelegataireDeGestionStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodeDelegataireDeGestionStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeOptionRetenue {
            get {
                return ResourceManager.GetString("ContratSocialCodeOptionRetenue", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeOptionRetenueDSN {
            get {
                return ResourceManager.GetString("ContratSocialCodeOptionRetenueDSN", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeOptionRetenueDSNStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodeOptionRetenueDSNStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialCodeOptionRetenueStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodeOptionRetenueStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialCodePopulationRattachement {
            get {
                return ResourceManager.GetString("ContratSocialCodePopulationRattachement", resourceCulture);
            }
        }
        
        public static string ContratSocialCodePopulationRattachementDSN {
            get {
                return ResourceManager.GetString("ContratSocialCodePopulationRattachementDSN", resourceCulture);
            }
        }
        
        public static string ContratSocialCodePopulationRattachementDSNStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodePopulationRattachementDSNStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialCodePopulationRattachementStocke {
            get {
                return ResourceManager.GetString("ContratSocialCodePopulationRattachementStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialDateAffiliation {
            get {
                return ResourceManager.GetString("ContratSocialDateAffiliation", resourceCulture);
            }
        }
        
        public static string ContratSocialDateAffiliationStockee {
            get {
                return ResourceManager.GetString("ContratSocialDateAffiliationStockee", resourceCulture);
            }
        }
        
        public static string ContratSocialDateResiliation {
            get {
                return ResourceManager.GetString("ContratSocialDateResiliation", resourceCulture);
            }
        }
        
        public static string ContratSocialDateResiliationStockee {
            get {
                return ResourceManager.GetString("ContratSocialDateResiliationStockee", resourceCulture);
            }
        }
        
        public static string ContratSocialIdOrganisme {
            get {
                return ResourceManager.GetString("ContratSocialIdOrganisme", resourceCulture);
            }
        }
        
        public static string ContratSocialIdOrganismeDSN {
            get {
                return ResourceManager.GetString("ContratSocialIdOrganismeDSN", resourceCulture);
            }
        }
        
        public static string ContratSocialIdOrganismeDSNStocke {
            get {
                return ResourceManager.GetString("ContratSocialIdOrganismeDSNStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialIdOrganismeStocke {
            get {
                return ResourceManager.GetString("ContratSocialIdOrganismeStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialIntitule {
            get {
                return ResourceManager.GetString("ContratSocialIntitule", resourceCulture);
            }
        }
        
        public static string ContratSocialIntituleStocke {
            get {
                return ResourceManager.GetString("ContratSocialIntituleStocke", resourceCulture);
            }
        }
        
        public static string ContratSocialNePasDeclarer {
            get {
                return ResourceManager.GetString("ContratSocialNePasDeclarer", resourceCulture);
            }
        }
        
        public static string ContratSocialNePasDeclarerDADSU {
            get {
                return ResourceManager.GetString("ContratSocialNePasDeclarerDADSU", resourceCulture);
            }
        }
        
        public static string ContratSocialReference {
            get {
                return ResourceManager.GetString("ContratSocialReference", resourceCulture);
            }
        }
        
        public static string ContratSocialReferenceDSN {
            get {
                return ResourceManager.GetString("ContratSocialReferenceDSN", resourceCulture);
            }
        }
        
        public static string ContratSocialReferenceDSNStockee {
            get {
                return ResourceManager.GetString("ContratSocialReferenceDSNStockee", resourceCulture);
            }
        }
        
        public static string ContratSocialReferenceStockee {
            get {
                return ResourceManager.GetString("ContratSocialReferenceStockee", resourceCulture);
            }
        }
        
        public static string ContratSocialReferenceStokee {
            get {
                return ResourceManager.GetString("ContratSocialReferenceStokee", resourceCulture);
            }
        }
        
        public static string Departement {
            get {
                return ResourceManager.GetString("Departement", resourceCulture);
            }
        }
        
        public static string DepartementCode {
            get {
                return ResourceManager.GetString("DepartementCode", resourceCulture);
            }
        }
        
        public static string DepartementInterface {
            get {
                return ResourceManager.GetString("DepartementInterface", resourceCulture);
            }
        }
        
        public static string DepartementInterfaceCode {
            get {
                return ResourceManager.GetString("DepartementInterfaceCode", resourceCulture);
            }
        }
        
        public static string DepartementInterfaceId {
            get {
                return ResourceManager.GetString("DepartementInterfaceId", resourceCulture);
            }
        }
        
        public static string DepartementInterfaceLibelle {
            get {
                return ResourceManager.GetString("DepartementInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string DepartementLibelle {
            get {
                return ResourceManager.GetString("DepartementLibelle", resourceCulture);
            }
        }
        
        public static string DossierContratSocial {
            get {
                return ResourceManager.GetString("DossierContratSocial", resourceCulture);
            }
        }
        
        public static string DossierContratSocialAdeclarerDansCotisationEtablissement {
            get {
                return ResourceManager.GetString("DossierContratSocialAdeclarerDansCotisationEtablissement", resourceCulture);
            }
        }
        
        public static string DossierContratSocialCodeDelegataireDeGestion {
            get {
                return ResourceManager.GetString("DossierContratSocialCodeDelegataireDeGestion", resourceCulture);
            }
        }
        
        public static string Etablissement {
            get {
                return ResourceManager.GetString("Etablissement", resourceCulture);
            }
        }
        
        public static string EtablissementActivite {
            get {
                return ResourceManager.GetString("EtablissementActivite", resourceCulture);
            }
        }
        
        public static string EtablissementAdresse {
            get {
                return ResourceManager.GetString("EtablissementAdresse", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseHistorique {
            get {
                return ResourceManager.GetString("EtablissementAdresseHistorique", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseInterface {
            get {
                return ResourceManager.GetString("EtablissementAdresseInterface", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseModel {
            get {
                return ResourceManager.GetString("EtablissementAdresseModel", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterface {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterface", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceCode {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceCode", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceCodeAnalytique {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceCodeAnalytique", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceConventionDeGestion", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceDateAdhesion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceDateAdhesion", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceEmployeurAutoAssurance {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceEmployeurAutoAssurance", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceNbSalaries3112 {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNbSalaries3112", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceNumeroAffiliationOrganisme {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroAffiliationOrganisme", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceNumeroAffiliationURSSAF {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroAffiliationURSSAF", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceNumeroConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroConventionDeGestion", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceOrganismeRecouvrement", resourceCulture);
            }
        }
        
        public static string EtablissementAssedicInterfaceStatutDuSalarie {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceStatutDuSalarie", resourceCulture);
            }
        }
        
        public static string EtablissementBanque {
            get {
                return ResourceManager.GetString("EtablissementBanque", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementBanqueIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueInterface {
            get {
                return ResourceManager.GetString("EtablissementBanqueInterface", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementBanqueInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementBanqueInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueInterfaceNoEmetteur {
            get {
                return ResourceManager.GetString("EtablissementBanqueInterfaceNoEmetteur", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueModel {
            get {
                return ResourceManager.GetString("EtablissementBanqueModel", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementBanqueModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueModelNoEmetteur {
            get {
                return ResourceManager.GetString("EtablissementBanqueModelNoEmetteur", resourceCulture);
            }
        }
        
        public static string EtablissementBanqueNoEmetteur {
            get {
                return ResourceManager.GetString("EtablissementBanqueNoEmetteur", resourceCulture);
            }
        }
        
        public static string EtablissementCode {
            get {
                return ResourceManager.GetString("EtablissementCode", resourceCulture);
            }
        }
        
        public static string EtablissementCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementCodeRegion {
            get {
                return ResourceManager.GetString("EtablissementCodeRegion", resourceCulture);
            }
        }
        
        public static string EtablissementContact {
            get {
                return ResourceManager.GetString("EtablissementContact", resourceCulture);
            }
        }
        
        public static string EtablissementContactEstContactDUCS {
            get {
                return ResourceManager.GetString("EtablissementContactEstContactDUCS", resourceCulture);
            }
        }
        
        public static string EtablissementContactIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementContactIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementContactInterface {
            get {
                return ResourceManager.GetString("EtablissementContactInterface", resourceCulture);
            }
        }
        
        public static string EtablissementContactInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementContactInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementContactModel {
            get {
                return ResourceManager.GetString("EtablissementContactModel", resourceCulture);
            }
        }
        
        public static string EtablissementContactModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementContactModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementCvaeActif {
            get {
                return ResourceManager.GetString("EtablissementCvaeActif", resourceCulture);
            }
        }
        
        public static string EtablissementDateFinValiditeMessageChangementTypeDsn {
            get {
                return ResourceManager.GetString("EtablissementDateFinValiditeMessageChangementTypeDsn", resourceCulture);
            }
        }
        
        public static string EtablissementEntiteAffectationCrpcen {
            get {
                return ResourceManager.GetString("EtablissementEntiteAffectationCrpcen", resourceCulture);
            }
        }
        
        public static string EtablissementEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementFormeJuridique {
            get {
                return ResourceManager.GetString("EtablissementFormeJuridique", resourceCulture);
            }
        }
        
        public static string EtablissementHistorique {
            get {
                return ResourceManager.GetString("EtablissementHistorique", resourceCulture);
            }
        }
        
        public static string EtablissementIdAffiliationSecuriteSociale {
            get {
                return ResourceManager.GetString("EtablissementIdAffiliationSecuriteSociale", resourceCulture);
            }
        }
        
        public static string EtablissementIdAffiliationUrssaf {
            get {
                return ResourceManager.GetString("EtablissementIdAffiliationUrssaf", resourceCulture);
            }
        }
        
        public static string EtablissementIdAPE {
            get {
                return ResourceManager.GetString("EtablissementIdAPE", resourceCulture);
            }
        }
        
        public static string EtablissementIdBanquePrincipale {
            get {
                return ResourceManager.GetString("EtablissementIdBanquePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementIdContratParticulier {
            get {
                return ResourceManager.GetString("EtablissementIdContratParticulier", resourceCulture);
            }
        }
        
        public static string EtablissementIdPremierTauxAT {
            get {
                return ResourceManager.GetString("EtablissementIdPremierTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementIdRegion {
            get {
                return ResourceManager.GetString("EtablissementIdRegion", resourceCulture);
            }
        }
        
        public static string EtablissementIncomplet {
            get {
                return ResourceManager.GetString("EtablissementIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementIncompletAvertissements {
            get {
                return ResourceManager.GetString("EtablissementIncompletAvertissements", resourceCulture);
            }
        }
        
        public static string EtablissementIncompletAvertissementsOLD {
            get {
                return ResourceManager.GetString("EtablissementIncompletAvertissementsOLD", resourceCulture);
            }
        }
        
        public static string EtablissementIncompletOLD {
            get {
                return ResourceManager.GetString("EtablissementIncompletOLD", resourceCulture);
            }
        }
        
        public static string EtablissementInterface {
            get {
                return ResourceManager.GetString("EtablissementInterface", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceActivite {
            get {
                return ResourceManager.GetString("EtablissementInterfaceActivite", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceAdresseServiceSante {
            get {
                return ResourceManager.GetString("EtablissementInterfaceAdresseServiceSante", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCalculDecalageDesactive", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCalendrierJoursOuvrables {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCalendrierJoursOuvrables", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCalendrierJoursOuvres {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCalendrierJoursOuvres", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCode {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCode", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeAPENAF {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeAPENAF", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeBanquePrincipale {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeBanquePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeRegion {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeRegion", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceCodeServiceSante {
            get {
                return ResourceManager.GetString("EtablissementInterfaceCodeServiceSante", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementInterfaceEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceFormeJuridique {
            get {
                return ResourceManager.GetString("EtablissementInterfaceFormeJuridique", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceId {
            get {
                return ResourceManager.GetString("EtablissementInterfaceId", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdAdresse {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdAdresse", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdAffiliationUrssaf {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdAffiliationUrssaf", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdAPE {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdAPE", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdBanquePrincipale {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdBanquePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdContratParticulier {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdContratParticulier", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdDeuxiemeTauxAT {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdDeuxiemeTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdPremierTauxAT {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdPremierTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIdRegion {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIdRegion", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceIncomplet {
            get {
                return ResourceManager.GetString("EtablissementInterfaceIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EtablissementInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourDimanche {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourDimanche", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourJeudi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourJeudi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourLundi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourLundi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourMardi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourMardi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourMercredi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourMercredi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourSamedi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourSamedi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceJourVendredi {
            get {
                return ResourceManager.GetString("EtablissementInterfaceJourVendredi", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceLibelle {
            get {
                return ResourceManager.GetString("EtablissementInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceMessageIncomplet {
            get {
                return ResourceManager.GetString("EtablissementInterfaceMessageIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceMessageIncompletHtml {
            get {
                return ResourceManager.GetString("EtablissementInterfaceMessageIncompletHtml", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceModePaiment {
            get {
                return ResourceManager.GetString("EtablissementInterfaceModePaiment", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceNic {
            get {
                return ResourceManager.GetString("EtablissementInterfaceNic", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceNomServiceSante {
            get {
                return ResourceManager.GetString("EtablissementInterfaceNomServiceSante", resourceCulture);
            }
        }
        
        public static string EtablissementInterfacePaiementDecale {
            get {
                return ResourceManager.GetString("EtablissementInterfacePaiementDecale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfacePrenomEmployeur {
            get {
                return ResourceManager.GetString("EtablissementInterfacePrenomEmployeur", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceServiceSanteEntreprise {
            get {
                return ResourceManager.GetString("EtablissementInterfaceServiceSanteEntreprise", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceSiren {
            get {
                return ResourceManager.GetString("EtablissementInterfaceSiren", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceSiret {
            get {
                return ResourceManager.GetString("EtablissementInterfaceSiret", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceSoumisTaxeSalaires {
            get {
                return ResourceManager.GetString("EtablissementInterfaceSoumisTaxeSalaires", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceTypeDePersonne {
            get {
                return ResourceManager.GetString("EtablissementInterfaceTypeDePersonne", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceTypePersonne {
            get {
                return ResourceManager.GetString("EtablissementInterfaceTypePersonne", resourceCulture);
            }
        }
        
        public static string EtablissementInterfaceZoneAidee {
            get {
                return ResourceManager.GetString("EtablissementInterfaceZoneAidee", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncomplet {
            get {
                return ResourceManager.GetString("EtablissementMessageIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncompletHtml {
            get {
                return ResourceManager.GetString("EtablissementMessageIncompletHtml", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncompletHtmlOLD {
            get {
                return ResourceManager.GetString("EtablissementMessageIncompletHtmlOLD", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncompletOLD {
            get {
                return ResourceManager.GetString("EtablissementMessageIncompletOLD", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncompletSansAvertissement {
            get {
                return ResourceManager.GetString("EtablissementMessageIncompletSansAvertissement", resourceCulture);
            }
        }
        
        public static string EtablissementMessageIncompletSansAvertissementOLD {
            get {
                return ResourceManager.GetString("EtablissementMessageIncompletSansAvertissementOLD", resourceCulture);
            }
        }
        
        public static string EtablissementModel {
            get {
                return ResourceManager.GetString("EtablissementModel", resourceCulture);
            }
        }
        
        public static string EtablissementModelActivite {
            get {
                return ResourceManager.GetString("EtablissementModelActivite", resourceCulture);
            }
        }
        
        public static string EtablissementModelCode {
            get {
                return ResourceManager.GetString("EtablissementModelCode", resourceCulture);
            }
        }
        
        public static string EtablissementModelCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementModelCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementModelCodeRegion {
            get {
                return ResourceManager.GetString("EtablissementModelCodeRegion", resourceCulture);
            }
        }
        
        public static string EtablissementModelEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementModelEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementModelFormeJuridique {
            get {
                return ResourceManager.GetString("EtablissementModelFormeJuridique", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdAffiliationUrssaf {
            get {
                return ResourceManager.GetString("EtablissementModelIdAffiliationUrssaf", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdAPE {
            get {
                return ResourceManager.GetString("EtablissementModelIdAPE", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdBanquePrincipale {
            get {
                return ResourceManager.GetString("EtablissementModelIdBanquePrincipale", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdContratParticulier {
            get {
                return ResourceManager.GetString("EtablissementModelIdContratParticulier", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdPremierTauxAT {
            get {
                return ResourceManager.GetString("EtablissementModelIdPremierTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementModelIdRegion {
            get {
                return ResourceManager.GetString("EtablissementModelIdRegion", resourceCulture);
            }
        }
        
        public static string EtablissementModelIncomplet {
            get {
                return ResourceManager.GetString("EtablissementModelIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementModelMessageIncomplet {
            get {
                return ResourceManager.GetString("EtablissementModelMessageIncomplet", resourceCulture);
            }
        }
        
        public static string EtablissementModelMessageIncompletHtml {
            get {
                return ResourceManager.GetString("EtablissementModelMessageIncompletHtml", resourceCulture);
            }
        }
        
        public static string EtablissementModelNic {
            get {
                return ResourceManager.GetString("EtablissementModelNic", resourceCulture);
            }
        }
        
        public static string EtablissementModelPrenomEmployeur {
            get {
                return ResourceManager.GetString("EtablissementModelPrenomEmployeur", resourceCulture);
            }
        }
        
        public static string EtablissementModelRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementModelRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementModelSiren {
            get {
                return ResourceManager.GetString("EtablissementModelSiren", resourceCulture);
            }
        }
        
        public static string EtablissementModelSiret {
            get {
                return ResourceManager.GetString("EtablissementModelSiret", resourceCulture);
            }
        }
        
        public static string EtablissementModelSoumisTaxeSalaires {
            get {
                return ResourceManager.GetString("EtablissementModelSoumisTaxeSalaires", resourceCulture);
            }
        }
        
        public static string EtablissementModelTypePersonne {
            get {
                return ResourceManager.GetString("EtablissementModelTypePersonne", resourceCulture);
            }
        }
        
        public static string EtablissementNic {
            get {
                return ResourceManager.GetString("EtablissementNic", resourceCulture);
            }
        }
        
        public static string EtablissementNicStocke {
            get {
                return ResourceManager.GetString("EtablissementNicStocke", resourceCulture);
            }
        }
        
        public static string EtablissementNormeSEPA {
            get {
                return ResourceManager.GetString("EtablissementNormeSEPA", resourceCulture);
            }
        }
        
        public static string EtablissementParametres {
            get {
                return ResourceManager.GetString("EtablissementParametres", resourceCulture);
            }
        }
        
        public static string EtablissementParametresHistorique {
            get {
                return ResourceManager.GetString("EtablissementParametresHistorique", resourceCulture);
            }
        }
        
        public static string EtablissementParametresIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementParametresIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementParametresInterface {
            get {
                return ResourceManager.GetString("EtablissementParametresInterface", resourceCulture);
            }
        }
        
        public static string EtablissementParametresInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementParametresInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementParametresModel {
            get {
                return ResourceManager.GetString("EtablissementParametresModel", resourceCulture);
            }
        }
        
        public static string EtablissementParametresModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementParametresModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementPrenomEmployeur {
            get {
                return ResourceManager.GetString("EtablissementPrenomEmployeur", resourceCulture);
            }
        }
        
        public static string EtablissementProfil {
            get {
                return ResourceManager.GetString("EtablissementProfil", resourceCulture);
            }
        }
        
        public static string EtablissementProfilIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementProfilIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementProfilInterface {
            get {
                return ResourceManager.GetString("EtablissementProfilInterface", resourceCulture);
            }
        }
        
        public static string EtablissementProfilInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementProfilInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementProfilModel {
            get {
                return ResourceManager.GetString("EtablissementProfilModel", resourceCulture);
            }
        }
        
        public static string EtablissementProfilModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementProfilModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementSiren {
            get {
                return ResourceManager.GetString("EtablissementSiren", resourceCulture);
            }
        }
        
        public static string EtablissementSirenStocke {
            get {
                return ResourceManager.GetString("EtablissementSirenStocke", resourceCulture);
            }
        }
        
        public static string EtablissementSiret {
            get {
                return ResourceManager.GetString("EtablissementSiret", resourceCulture);
            }
        }
        
        public static string EtablissementSoumisTaxeSalaires {
            get {
                return ResourceManager.GetString("EtablissementSoumisTaxeSalaires", resourceCulture);
            }
        }
        
        public static string EtablissementTauxAT {
            get {
                return ResourceManager.GetString("EtablissementTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATCodeBureau {
            get {
                return ResourceManager.GetString("EtablissementTauxATCodeBureau", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATCodeRisque {
            get {
                return ResourceManager.GetString("EtablissementTauxATCodeRisque", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATHistorique {
            get {
                return ResourceManager.GetString("EtablissementTauxATHistorique", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementTauxATIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterface {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterface", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceCodeBureau {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceCodeBureau", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceCodeRisque {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceCodeRisque", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceNumero {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceNumero", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceSectionAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceSectionAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATInterfaceTauxAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATInterfaceTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModel {
            get {
                return ResourceManager.GetString("EtablissementTauxATModel", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModelCodeBureau {
            get {
                return ResourceManager.GetString("EtablissementTauxATModelCodeBureau", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModelCodeRisque {
            get {
                return ResourceManager.GetString("EtablissementTauxATModelCodeRisque", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementTauxATModelIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModelSectionAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATModelSectionAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATModelTauxAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATModelTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATSectionAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATSectionAT", resourceCulture);
            }
        }
        
        public static string EtablissementTauxATTauxAT {
            get {
                return ResourceManager.GetString("EtablissementTauxATTauxAT", resourceCulture);
            }
        }
        
        public static string EtablissementTypePersonne {
            get {
                return ResourceManager.GetString("EtablissementTypePersonne", resourceCulture);
            }
        }
        
        public static string FormatSEPAFormatPain02 {
            get {
                return ResourceManager.GetString("FormatSEPAFormatPain02", resourceCulture);
            }
        }
        
        public static string FormatSEPAFormatPain03 {
            get {
                return ResourceManager.GetString("FormatSEPAFormatPain03", resourceCulture);
            }
        }
        
        public static string GacIntegration {
            get {
                return ResourceManager.GetString("GacIntegration", resourceCulture);
            }
        }
        
        public static string GacIntegrationAccessToken {
            get {
                return ResourceManager.GetString("GacIntegrationAccessToken", resourceCulture);
            }
        }
        
        public static string GacIntegrationBusinessName {
            get {
                return ResourceManager.GetString("GacIntegrationBusinessName", resourceCulture);
            }
        }
        
        public static string GacIntegrationExpiresIn {
            get {
                return ResourceManager.GetString("GacIntegrationExpiresIn", resourceCulture);
            }
        }
        
        public static string GacIntegrationHasExpired {
            get {
                return ResourceManager.GetString("GacIntegrationHasExpired", resourceCulture);
            }
        }
        
        public static string GacIntegrationIsConfigured {
            get {
                return ResourceManager.GetString("GacIntegrationIsConfigured", resourceCulture);
            }
        }
        
        public static string GacIntegrationIssueDate {
            get {
                return ResourceManager.GetString("GacIntegrationIssueDate", resourceCulture);
            }
        }
        
        public static string GacIntegrationJournalCode {
            get {
                return ResourceManager.GetString("GacIntegrationJournalCode", resourceCulture);
            }
        }
        
        public static string GacIntegrationJournalId {
            get {
                return ResourceManager.GetString("GacIntegrationJournalId", resourceCulture);
            }
        }
        
        public static string GacIntegrationJournalName {
            get {
                return ResourceManager.GetString("GacIntegrationJournalName", resourceCulture);
            }
        }
        
        public static string GacIntegrationJournalTypeId {
            get {
                return ResourceManager.GetString("GacIntegrationJournalTypeId", resourceCulture);
            }
        }
        
        public static string GacIntegrationLastError {
            get {
                return ResourceManager.GetString("GacIntegrationLastError", resourceCulture);
            }
        }
        
        public static string GacIntegrationRefreshToken {
            get {
                return ResourceManager.GetString("GacIntegrationRefreshToken", resourceCulture);
            }
        }
        
        public static string GacIntegrationSiteId {
            get {
                return ResourceManager.GetString("GacIntegrationSiteId", resourceCulture);
            }
        }
        
        public static string GacIntegrationState {
            get {
                return ResourceManager.GetString("GacIntegrationState", resourceCulture);
            }
        }
        
        public static string GacIntegrationStatus {
            get {
                return ResourceManager.GetString("GacIntegrationStatus", resourceCulture);
            }
        }
        
        public static string GacIntegrationStatusNotConfigured {
            get {
                return ResourceManager.GetString("GacIntegrationStatusNotConfigured", resourceCulture);
            }
        }
        
        public static string GacIntegrationStatusStep1Authorized {
            get {
                return ResourceManager.GetString("GacIntegrationStatusStep1Authorized", resourceCulture);
            }
        }
        
        public static string GacIntegrationStatusStep2Mapped {
            get {
                return ResourceManager.GetString("GacIntegrationStatusStep2Mapped", resourceCulture);
            }
        }
        
        public static string IndicateursDossier {
            get {
                return ResourceManager.GetString("IndicateursDossier", resourceCulture);
            }
        }
        
        public static string IndicateursDossierAbsencePeriodeEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierAbsencePeriodeEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierAbsencePeriodePrecedente {
            get {
                return ResourceManager.GetString("IndicateursDossierAbsencePeriodePrecedente", resourceCulture);
            }
        }
        
        public static string IndicateursDossierCongesPeriodeEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierCongesPeriodeEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierCongesPeriodePrecedente {
            get {
                return ResourceManager.GetString("IndicateursDossierCongesPeriodePrecedente", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDateMiseAjour {
            get {
                return ResourceManager.GetString("IndicateursDossierDateMiseAjour", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnArretTravailAcceptees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnArretTravailAcceptees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnArretTravailAnomalies {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnArretTravailAnomalies", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnArretTravailEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnArretTravailEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnArretTravailEnPreparation {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnArretTravailEnPreparation", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnArretTravailRejetees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnArretTravailRejetees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnFinContratAcceptees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnFinContratAcceptees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnFinContratAnomalies {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnFinContratAnomalies", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnFinContratEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnFinContratEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnFinContratEnPreparation {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnFinContratEnPreparation", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnFinContratRejetees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnFinContratRejetees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnMensuelleAcceptees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnMensuelleAcceptees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnMensuelleAnomalies {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnMensuelleAnomalies", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnMensuelleEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnMensuelleEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnMensuelleEnPreparation {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnMensuelleEnPreparation", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnMensuelleRejetees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnMensuelleRejetees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnRepriseAcceptees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnRepriseAcceptees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnRepriseAnomalies {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnRepriseAnomalies", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnRepriseEnCours {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnRepriseEnCours", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnRepriseEnPreparation {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnRepriseEnPreparation", resourceCulture);
            }
        }
        
        public static string IndicateursDossierDsnRepriseRejetees {
            get {
                return ResourceManager.GetString("IndicateursDossierDsnRepriseRejetees", resourceCulture);
            }
        }
        
        public static string IndicateursDossierEffectifPeriodeCourante {
            get {
                return ResourceManager.GetString("IndicateursDossierEffectifPeriodeCourante", resourceCulture);
            }
        }
        
        public static string IndicateursDossierEffectifPeriodePrecedente {
            get {
                return ResourceManager.GetString("IndicateursDossierEffectifPeriodePrecedente", resourceCulture);
            }
        }
        
        public static string IndicateursDossierLastUpdate {
            get {
                return ResourceManager.GetString("IndicateursDossierLastUpdate", resourceCulture);
            }
        }
        
        public static string IndicateursDossierMasseSalarialeCourante {
            get {
                return ResourceManager.GetString("IndicateursDossierMasseSalarialeCourante", resourceCulture);
            }
        }
        
        public static string IndicateursDossierMasseSalarialePrecedente {
            get {
                return ResourceManager.GetString("IndicateursDossierMasseSalarialePrecedente", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreBulletinACalculer {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreBulletinACalculer", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreBulletinsCalcules {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreBulletinsCalcules", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreBulletinsDisponibles {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreBulletinsDisponibles", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreBulletinsEdites {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreBulletinsEdites", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreBulletinsValides {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreBulletinsValides", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreSalariesAbsents {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreSalariesAbsents", resourceCulture);
            }
        }
        
        public static string IndicateursDossierNombreSalariesEnConges {
            get {
                return ResourceManager.GetString("IndicateursDossierNombreSalariesEnConges", resourceCulture);
            }
        }
        
        public static string IndicateursDossierSalariesEntres {
            get {
                return ResourceManager.GetString("IndicateursDossierSalariesEntres", resourceCulture);
            }
        }
        
        public static string IndicateursDossierSalariesSortis {
            get {
                return ResourceManager.GetString("IndicateursDossierSalariesSortis", resourceCulture);
            }
        }
        
        public static string LieuTravail {
            get {
                return ResourceManager.GetString("LieuTravail", resourceCulture);
            }
        }
        
        public static string LieuTravailCodeAPE {
            get {
                return ResourceManager.GetString("LieuTravailCodeAPE", resourceCulture);
            }
        }
        
        public static string LieuTravailIdAPE {
            get {
                return ResourceManager.GetString("LieuTravailIdAPE", resourceCulture);
            }
        }
        
        public static string LieuTravailInterface {
            get {
                return ResourceManager.GetString("LieuTravailInterface", resourceCulture);
            }
        }
        
        public static string LieuTravailInterfaceInstanceId {
            get {
                return ResourceManager.GetString("LieuTravailInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string LieuTravailModel {
            get {
                return ResourceManager.GetString("LieuTravailModel", resourceCulture);
            }
        }
        
        public static string MasterDataResourceFolder {
            get {
                return ResourceManager.GetString("MasterDataResourceFolder", resourceCulture);
            }
        }
        
        public static string MasterDataResourceFolderDsVersion {
            get {
                return ResourceManager.GetString("MasterDataResourceFolderDsVersion", resourceCulture);
            }
        }
        
        public static string MasterDataResourceFolderFilename {
            get {
                return ResourceManager.GetString("MasterDataResourceFolderFilename", resourceCulture);
            }
        }
        
        public static string MasterDataResourceFolderRawData {
            get {
                return ResourceManager.GetString("MasterDataResourceFolderRawData", resourceCulture);
            }
        }
        
        public static string MasterDataResourceFolderResourceTimestamp {
            get {
                return ResourceManager.GetString("MasterDataResourceFolderResourceTimestamp", resourceCulture);
            }
        }
        
        public static string MiseAJourModeleHistorique {
            get {
                return ResourceManager.GetString("MiseAJourModeleHistorique", resourceCulture);
            }
        }
        
        public static string MiseAJourModeleHistoriqueDone {
            get {
                return ResourceManager.GetString("MiseAJourModeleHistoriqueDone", resourceCulture);
            }
        }
        
        public static string MiseAJourModeleHistoriqueDuration {
            get {
                return ResourceManager.GetString("MiseAJourModeleHistoriqueDuration", resourceCulture);
            }
        }
        
        public static string MiseAJourModeleHistoriqueUpgradeInfos {
            get {
                return ResourceManager.GetString("MiseAJourModeleHistoriqueUpgradeInfos", resourceCulture);
            }
        }
        
        public static string MiseAJourModeleHistoriqueVersion {
            get {
                return ResourceManager.GetString("MiseAJourModeleHistoriqueVersion", resourceCulture);
            }
        }
        
        public static string Organisme {
            get {
                return ResourceManager.GetString("Organisme", resourceCulture);
            }
        }
        
        public static string OrganismeBanque {
            get {
                return ResourceManager.GetString("OrganismeBanque", resourceCulture);
            }
        }
        
        public static string OrganismeBanqueIdOrganisme {
            get {
                return ResourceManager.GetString("OrganismeBanqueIdOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeCodeDUE {
            get {
                return ResourceManager.GetString("OrganismeCodeDUE", resourceCulture);
            }
        }
        
        public static string OrganismeCodeInstitution {
            get {
                return ResourceManager.GetString("OrganismeCodeInstitution", resourceCulture);
            }
        }
        
        public static string OrganismeCodeInstitutionDADSU {
            get {
                return ResourceManager.GetString("OrganismeCodeInstitutionDADSU", resourceCulture);
            }
        }
        
        public static string OrganismeCodeInstitutionDSN {
            get {
                return ResourceManager.GetString("OrganismeCodeInstitutionDSN", resourceCulture);
            }
        }
        
        public static string OrganismeCodeInstitutionDUCS {
            get {
                return ResourceManager.GetString("OrganismeCodeInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string OrganismeCodeQualifiantLigneCotisationDUCS {
            get {
                return ResourceManager.GetString("OrganismeCodeQualifiantLigneCotisationDUCS", resourceCulture);
            }
        }
        
        public static string OrganismeIdCodeInstitutionDUCS {
            get {
                return ResourceManager.GetString("OrganismeIdCodeInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string OrganismeIdGroupeOrganisme {
            get {
                return ResourceManager.GetString("OrganismeIdGroupeOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeIdGrpOrganisme {
            get {
                return ResourceManager.GetString("OrganismeIdGrpOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeIdQualifiantLigneCotisationDUCS {
            get {
                return ResourceManager.GetString("OrganismeIdQualifiantLigneCotisationDUCS", resourceCulture);
            }
        }
        
        public static string OrganismeInterface {
            get {
                return ResourceManager.GetString("OrganismeInterface", resourceCulture);
            }
        }
        
        public static string OrganismeInterfaceCodeDUE {
            get {
                return ResourceManager.GetString("OrganismeInterfaceCodeDUE", resourceCulture);
            }
        }
        
        public static string OrganismeInterfaceTypeOrganisme {
            get {
                return ResourceManager.GetString("OrganismeInterfaceTypeOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeModel {
            get {
                return ResourceManager.GetString("OrganismeModel", resourceCulture);
            }
        }
        
        public static string OrganismeModelCodeDUE {
            get {
                return ResourceManager.GetString("OrganismeModelCodeDUE", resourceCulture);
            }
        }
        
        public static string OrganismeModelTypeOrganisme {
            get {
                return ResourceManager.GetString("OrganismeModelTypeOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeNepasdeclarerDADSU {
            get {
                return ResourceManager.GetString("OrganismeNepasdeclarerDADSU", resourceCulture);
            }
        }
        
        public static string OrganismeNepasdeclarerDSN {
            get {
                return ResourceManager.GetString("OrganismeNepasdeclarerDSN", resourceCulture);
            }
        }
        
        public static string OrganismeSiretAffiche {
            get {
                return ResourceManager.GetString("OrganismeSiretAffiche", resourceCulture);
            }
        }
        
        public static string OrganismeSiretGroupe {
            get {
                return ResourceManager.GetString("OrganismeSiretGroupe", resourceCulture);
            }
        }
        
        public static string OrganismeTypeOrganisme {
            get {
                return ResourceManager.GetString("OrganismeTypeOrganisme", resourceCulture);
            }
        }
        
        public static string ParametrageVersementContratSocial {
            get {
                return ResourceManager.GetString("ParametrageVersementContratSocial", resourceCulture);
            }
        }
        
        public static string ParametrageVersementContratSocialIdEtablissementPayeur {
            get {
                return ResourceManager.GetString("ParametrageVersementContratSocialIdEtablissementPayeur", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterface {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterface", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceAnneePaie {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceAnneePaie", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceCalculDecalageDesactive", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceCode {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceCode", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDatePaieJour {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDatePaieJour", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDatePaieMode {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDatePaieMode", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDecimalesBase {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDecimalesBase", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDecimalesMontant {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDecimalesMontant", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDecimalesTaux {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDecimalesTaux", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceDecimalesVariable {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceDecimalesVariable", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceIdRubriqueSubrogation {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceIdRubriqueSubrogation", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceMoisConges {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceMoisConges", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceMoisDebut {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceMoisDebut", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceMoisPaie {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceMoisPaie", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfaceOptionRattachement {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfaceOptionRattachement", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfacePaiementJour {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfacePaiementJour", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxInterfacePaiementMode {
            get {
                return ResourceManager.GetString("ParametresGenerauxInterfacePaiementMode", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleDernier {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleDernier", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleJourFixe {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleJourFixe", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleJourRelatifFin {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleJourRelatifFin", resourceCulture);
            }
        }
        
        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        public static string ServiceCode {
            get {
                return ResourceManager.GetString("ServiceCode", resourceCulture);
            }
        }
        
        public static string ServiceInterface {
            get {
                return ResourceManager.GetString("ServiceInterface", resourceCulture);
            }
        }
        
        public static string ServiceInterfaceCode {
            get {
                return ResourceManager.GetString("ServiceInterfaceCode", resourceCulture);
            }
        }
        
        public static string ServiceInterfaceId {
            get {
                return ResourceManager.GetString("ServiceInterfaceId", resourceCulture);
            }
        }
        
        public static string ServiceInterfaceLibelle {
            get {
                return ResourceManager.GetString("ServiceInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ServiceLibelle {
            get {
                return ResourceManager.GetString("ServiceLibelle", resourceCulture);
            }
        }
        
        public static string Societe {
            get {
                return ResourceManager.GetString("Societe", resourceCulture);
            }
        }
        
        public static string SocieteAccesClientDesactive {
            get {
                return ResourceManager.GetString("SocieteAccesClientDesactive", resourceCulture);
            }
        }
        
        public static string SocieteActivationBulletin48 {
            get {
                return ResourceManager.GetString("SocieteActivationBulletin48", resourceCulture);
            }
        }
        
        public static string SocieteActivationDUCSUrssaf {
            get {
                return ResourceManager.GetString("SocieteActivationDUCSUrssaf", resourceCulture);
            }
        }
        
        public static string SocieteActivationListeGrilleCiel {
            get {
                return ResourceManager.GetString("SocieteActivationListeGrilleCiel", resourceCulture);
            }
        }
        
        public static string SocieteActivationModelesSaisieCiel {
            get {
                return ResourceManager.GetString("SocieteActivationModelesSaisieCiel", resourceCulture);
            }
        }
        
        public static string SocieteAEDControleEnvoiDesactive {
            get {
                return ResourceManager.GetString("SocieteAEDControleEnvoiDesactive", resourceCulture);
            }
        }
        
        public static string SocieteAFaire {
            get {
                return ResourceManager.GetString("SocieteAFaire", resourceCulture);
            }
        }
        
        public static string SocieteAnneeHistoriques {
            get {
                return ResourceManager.GetString("SocieteAnneeHistoriques", resourceCulture);
            }
        }
        
        public static string SocieteAnneePaie {
            get {
                return ResourceManager.GetString("SocieteAnneePaie", resourceCulture);
            }
        }
        
        public static string SocieteCICEDecalageSMIC {
            get {
                return ResourceManager.GetString("SocieteCICEDecalageSMIC", resourceCulture);
            }
        }
        
        public static string SocieteCICEDesactiveBTP {
            get {
                return ResourceManager.GetString("SocieteCICEDesactiveBTP", resourceCulture);
            }
        }
        
        public static string SocieteCICETauxCredit {
            get {
                return ResourceManager.GetString("SocieteCICETauxCredit", resourceCulture);
            }
        }
        
        public static string SocieteCICETauxSupplementaireBTP {
            get {
                return ResourceManager.GetString("SocieteCICETauxSupplementaireBTP", resourceCulture);
            }
        }
        
        public static string SocieteCode {
            get {
                return ResourceManager.GetString("SocieteCode", resourceCulture);
            }
        }
        
        public static string SocieteComptabiliteUtilisee {
            get {
                return ResourceManager.GetString("SocieteComptabiliteUtilisee", resourceCulture);
            }
        }
        
        public static string SocieteComptabiliteUtiliser {
            get {
                return ResourceManager.GetString("SocieteComptabiliteUtiliser", resourceCulture);
            }
        }
        
        public static string SocieteContactInterface {
            get {
                return ResourceManager.GetString("SocieteContactInterface", resourceCulture);
            }
        }
        
        public static string SocieteContactInterfaceCodeSociete {
            get {
                return ResourceManager.GetString("SocieteContactInterfaceCodeSociete", resourceCulture);
            }
        }
        
        public static string SocieteContactInterfaceIdSociete {
            get {
                return ResourceManager.GetString("SocieteContactInterfaceIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteDADSUActiveLecturePrecedente {
            get {
                return ResourceManager.GetString("SocieteDADSUActiveLecturePrecedente", resourceCulture);
            }
        }
        
        public static string SocieteDADSUControleAEffectuer {
            get {
                return ResourceManager.GetString("SocieteDADSUControleAEffectuer", resourceCulture);
            }
        }
        
        public static string SocieteDADSUControleEnvoieActive {
            get {
                return ResourceManager.GetString("SocieteDADSUControleEnvoieActive", resourceCulture);
            }
        }
        
        public static string SocieteDADSUControleGenerationActive {
            get {
                return ResourceManager.GetString("SocieteDADSUControleGenerationActive", resourceCulture);
            }
        }
        
        public static string SocieteDADSUControleGenerationEnvoiDesactive {
            get {
                return ResourceManager.GetString("SocieteDADSUControleGenerationEnvoiDesactive", resourceCulture);
            }
        }
        
        public static string SocieteDADSUControleSiret {
            get {
                return ResourceManager.GetString("SocieteDADSUControleSiret", resourceCulture);
            }
        }
        
        public static string SocieteDADSUDecoupageActive {
            get {
                return ResourceManager.GetString("SocieteDADSUDecoupageActive", resourceCulture);
            }
        }
        
        public static string SocieteDADSUDesactiveLecturePrecedente {
            get {
                return ResourceManager.GetString("SocieteDADSUDesactiveLecturePrecedente", resourceCulture);
            }
        }
        
        public static string SocieteDADSUEnvoiAutorise {
            get {
                return ResourceManager.GetString("SocieteDADSUEnvoiAutorise", resourceCulture);
            }
        }
        
        public static string SocieteDADSUEnvoiNonStocke {
            get {
                return ResourceManager.GetString("SocieteDADSUEnvoiNonStocke", resourceCulture);
            }
        }
        
        public static string SocieteDADSUForceAEDNormePrecedente {
            get {
                return ResourceManager.GetString("SocieteDADSUForceAEDNormePrecedente", resourceCulture);
            }
        }
        
        public static string SocieteDADSUForcerEnvoiAED {
            get {
                return ResourceManager.GetString("SocieteDADSUForcerEnvoiAED", resourceCulture);
            }
        }
        
        public static string SocieteDADSUNumeroOrdreAED {
            get {
                return ResourceManager.GetString("SocieteDADSUNumeroOrdreAED", resourceCulture);
            }
        }
        
        public static string SocieteDADSUSMICHoraires {
            get {
                return ResourceManager.GetString("SocieteDADSUSMICHoraires", resourceCulture);
            }
        }
        
        public static string SocieteDateConsentementEnvoiBulletinParMail {
            get {
                return ResourceManager.GetString("SocieteDateConsentementEnvoiBulletinParMail", resourceCulture);
            }
        }
        
        public static string SocieteDateCreationDossier {
            get {
                return ResourceManager.GetString("SocieteDateCreationDossier", resourceCulture);
            }
        }
        
        public static string SocieteDateDebutReprise {
            get {
                return ResourceManager.GetString("SocieteDateDebutReprise", resourceCulture);
            }
        }
        
        public static string SocieteDateDernierAppelCrm {
            get {
                return ResourceManager.GetString("SocieteDateDernierAppelCrm", resourceCulture);
            }
        }
        
        public static string SocieteDateDerniereConnexion {
            get {
                return ResourceManager.GetString("SocieteDateDerniereConnexion", resourceCulture);
            }
        }
        
        public static string SocieteDateFinReprise {
            get {
                return ResourceManager.GetString("SocieteDateFinReprise", resourceCulture);
            }
        }
        
        public static string SocieteDatePremierePaieReelle {
            get {
                return ResourceManager.GetString("SocieteDatePremierePaieReelle", resourceCulture);
            }
        }
        
        public static string SocieteDecimalesBase {
            get {
                return ResourceManager.GetString("SocieteDecimalesBase", resourceCulture);
            }
        }
        
        public static string SocieteDecimalesMontant {
            get {
                return ResourceManager.GetString("SocieteDecimalesMontant", resourceCulture);
            }
        }
        
        public static string SocieteDecimalesTaux {
            get {
                return ResourceManager.GetString("SocieteDecimalesTaux", resourceCulture);
            }
        }
        
        public static string SocieteDecimalesVariable {
            get {
                return ResourceManager.GetString("SocieteDecimalesVariable", resourceCulture);
            }
        }
        
        public static string SocieteDefautSalarieValide {
            get {
                return ResourceManager.GetString("SocieteDefautSalarieValide", resourceCulture);
            }
        }
        
        public static string SocieteDemandeActivation {
            get {
                return ResourceManager.GetString("SocieteDemandeActivation", resourceCulture);
            }
        }
        
        public static string SocieteDSNActivationSignalement_AT_MP {
            get {
                return ResourceManager.GetString("SocieteDSNActivationSignalement_AT_MP", resourceCulture);
            }
        }
        
        public static string SocieteDSNActive {
            get {
                return ResourceManager.GetString("SocieteDSNActive", resourceCulture);
            }
        }
        
        public static string SocieteDSNActiveLecturePrecedente {
            get {
                return ResourceManager.GetString("SocieteDSNActiveLecturePrecedente", resourceCulture);
            }
        }
        
        public static string SocieteDSNDeclareMontantTPT {
            get {
                return ResourceManager.GetString("SocieteDSNDeclareMontantTPT", resourceCulture);
            }
        }
        
        public static string SocieteDSNEntrepriseMiste {
            get {
                return ResourceManager.GetString("SocieteDSNEntrepriseMiste", resourceCulture);
            }
        }
        
        public static string SocieteDSNEntrepriseMixte {
            get {
                return ResourceManager.GetString("SocieteDSNEntrepriseMixte", resourceCulture);
            }
        }
        
        public static string SocieteDsnEnvoyee {
            get {
                return ResourceManager.GetString("SocieteDsnEnvoyee", resourceCulture);
            }
        }
        
        public static string SocieteDSNEtablissementsRepriseDonnees {
            get {
                return ResourceManager.GetString("SocieteDSNEtablissementsRepriseDonnees", resourceCulture);
            }
        }
        
        public static string SocieteDSNFermerGroupes {
            get {
                return ResourceManager.GetString("SocieteDSNFermerGroupes", resourceCulture);
            }
        }
        
        public static string SocieteDSNForceCT2018 {
            get {
                return ResourceManager.GetString("SocieteDSNForceCT2018", resourceCulture);
            }
        }
        
        public static string SocieteDSNForceNormeCourante {
            get {
                return ResourceManager.GetString("SocieteDSNForceNormeCourante", resourceCulture);
            }
        }
        
        public static string SocieteDSNForcePhase3 {
            get {
                return ResourceManager.GetString("SocieteDSNForcePhase3", resourceCulture);
            }
        }
        
        public static string SocieteDSNNetEntrepriseNom {
            get {
                return ResourceManager.GetString("SocieteDSNNetEntrepriseNom", resourceCulture);
            }
        }
        
        public static string SocieteDSNNetEntrepriseOriginePaie {
            get {
                return ResourceManager.GetString("SocieteDSNNetEntrepriseOriginePaie", resourceCulture);
            }
        }
        
        public static string SocieteDSNNetEntrepriseParDossier {
            get {
                return ResourceManager.GetString("SocieteDSNNetEntrepriseParDossier", resourceCulture);
            }
        }
        
        public static string SocieteDSNNetEntreprisePrenom {
            get {
                return ResourceManager.GetString("SocieteDSNNetEntreprisePrenom", resourceCulture);
            }
        }
        
        public static string SocieteDSNNetEntrepriseSiret {
            get {
                return ResourceManager.GetString("SocieteDSNNetEntrepriseSiret", resourceCulture);
            }
        }
        
        public static string SocieteDSNNormeCT {
            get {
                return ResourceManager.GetString("SocieteDSNNormeCT", resourceCulture);
            }
        }
        
        public static string SocieteDSNNumeroOrdre {
            get {
                return ResourceManager.GetString("SocieteDSNNumeroOrdre", resourceCulture);
            }
        }
        
        public static string SocieteDSNPASRAUNormeCT {
            get {
                return ResourceManager.GetString("SocieteDSNPASRAUNormeCT", resourceCulture);
            }
        }
        
        public static string SocieteDSNStatutPAS {
            get {
                return ResourceManager.GetString("SocieteDSNStatutPAS", resourceCulture);
            }
        }
        
        public static string SocieteDSNStatutPASTest {
            get {
                return ResourceManager.GetString("SocieteDSNStatutPASTest", resourceCulture);
            }
        }
        
        public static string SocieteDSNStatutPATest {
            get {
                return ResourceManager.GetString("SocieteDSNStatutPATest", resourceCulture);
            }
        }
        
        public static string SocieteDSNVersionCourante {
            get {
                return ResourceManager.GetString("SocieteDSNVersionCourante", resourceCulture);
            }
        }
        
        public static string SocieteDUCSSalairesDeclaresEDI {
            get {
                return ResourceManager.GetString("SocieteDUCSSalairesDeclaresEDI", resourceCulture);
            }
        }
        
        public static string SocieteEnvoiAmorcageActive {
            get {
                return ResourceManager.GetString("SocieteEnvoiAmorcageActive", resourceCulture);
            }
        }
        
        public static string SocieteEnvoiDADSUAutorise {
            get {
                return ResourceManager.GetString("SocieteEnvoiDADSUAutorise", resourceCulture);
            }
        }
        
        public static string SocieteEnvoiFCTUActive {
            get {
                return ResourceManager.GetString("SocieteEnvoiFCTUActive", resourceCulture);
            }
        }
        
        public static string SocieteGestionVersionsActive {
            get {
                return ResourceManager.GetString("SocieteGestionVersionsActive", resourceCulture);
            }
        }
        
        public static string SocieteIdEtablissementPayeurVirement {
            get {
                return ResourceManager.GetString("SocieteIdEtablissementPayeurVirement", resourceCulture);
            }
        }
        
        public static string SocieteIdEtablissementPrincipal {
            get {
                return ResourceManager.GetString("SocieteIdEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string SocieteIdMontantSoustraitNetAPayer {
            get {
                return ResourceManager.GetString("SocieteIdMontantSoustraitNetAPayer", resourceCulture);
            }
        }
        
        public static string SocieteIdRubriqueSubrogation {
            get {
                return ResourceManager.GetString("SocieteIdRubriqueSubrogation", resourceCulture);
            }
        }
        
        public static string SocieteImpressionBulletinClarifie {
            get {
                return ResourceManager.GetString("SocieteImpressionBulletinClarifie", resourceCulture);
            }
        }
        
        public static string SocieteImpressionBulletinTriParEtablissement {
            get {
                return ResourceManager.GetString("SocieteImpressionBulletinTriParEtablissement", resourceCulture);
            }
        }
        
        public static string SocieteImpressionBulletinTriParMatricule {
            get {
                return ResourceManager.GetString("SocieteImpressionBulletinTriParMatricule", resourceCulture);
            }
        }
        
        public static string SocieteImpressionBulletinTriParNomNaissance {
            get {
                return ResourceManager.GetString("SocieteImpressionBulletinTriParNomNaissance", resourceCulture);
            }
        }
        
        public static string SocieteInterface {
            get {
                return ResourceManager.GetString("SocieteInterface", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceActivite {
            get {
                return ResourceManager.GetString("SocieteInterfaceActivite", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceAFaire {
            get {
                return ResourceManager.GetString("SocieteInterfaceAFaire", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceAnneeHistoriques {
            get {
                return ResourceManager.GetString("SocieteInterfaceAnneeHistoriques", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceAnneePaie {
            get {
                return ResourceManager.GetString("SocieteInterfaceAnneePaie", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCalendrierFerieOffciel {
            get {
                return ResourceManager.GetString("SocieteInterfaceCalendrierFerieOffciel", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCalendrierFerieOfficiel {
            get {
                return ResourceManager.GetString("SocieteInterfaceCalendrierFerieOfficiel", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCalendrierJoursOuvrables {
            get {
                return ResourceManager.GetString("SocieteInterfaceCalendrierJoursOuvrables", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCalendrierJoursOuvres {
            get {
                return ResourceManager.GetString("SocieteInterfaceCalendrierJoursOuvres", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCode {
            get {
                return ResourceManager.GetString("SocieteInterfaceCode", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCodeAPE {
            get {
                return ResourceManager.GetString("SocieteInterfaceCodeAPE", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCodeAPENAF {
            get {
                return ResourceManager.GetString("SocieteInterfaceCodeAPENAF", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCodeCalendrier {
            get {
                return ResourceManager.GetString("SocieteInterfaceCodeCalendrier", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCodeConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("SocieteInterfaceCodeConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceCodeEtablissementPrincipal {
            get {
                return ResourceManager.GetString("SocieteInterfaceCodeEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDatePremierePaieReelle {
            get {
                return ResourceManager.GetString("SocieteInterfaceDatePremierePaieReelle", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDecimalesBase {
            get {
                return ResourceManager.GetString("SocieteInterfaceDecimalesBase", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDecimalesMontant {
            get {
                return ResourceManager.GetString("SocieteInterfaceDecimalesMontant", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDecimalesTaux {
            get {
                return ResourceManager.GetString("SocieteInterfaceDecimalesTaux", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDecimalesVariable {
            get {
                return ResourceManager.GetString("SocieteInterfaceDecimalesVariable", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceDefautSalarieValide {
            get {
                return ResourceManager.GetString("SocieteInterfaceDefautSalarieValide", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceFormeJuridique {
            get {
                return ResourceManager.GetString("SocieteInterfaceFormeJuridique", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceGestionVersionsActive {
            get {
                return ResourceManager.GetString("SocieteInterfaceGestionVersionsActive", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdAPE {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdAPE", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdCalendrier {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdCalendrier", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdEtablissementPrincipal {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdMontantSoustraitNetAPayer {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdMontantSoustraitNetAPayer", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceIdRubriqueSubrogation {
            get {
                return ResourceManager.GetString("SocieteInterfaceIdRubriqueSubrogation", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceInstanceId {
            get {
                return ResourceManager.GetString("SocieteInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourDimanche {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourDimanche", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourJeudi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourJeudi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourLundi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourLundi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourMardi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourMardi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourMercredi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourMercredi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourSamedi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourSamedi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceJourVendredi {
            get {
                return ResourceManager.GetString("SocieteInterfaceJourVendredi", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceModePaiment {
            get {
                return ResourceManager.GetString("SocieteInterfaceModePaiment", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceMoisConges {
            get {
                return ResourceManager.GetString("SocieteInterfaceMoisConges", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceMoisDebut {
            get {
                return ResourceManager.GetString("SocieteInterfaceMoisDebut", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceMoisPaie {
            get {
                return ResourceManager.GetString("SocieteInterfaceMoisPaie", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("SocieteInterfaceNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceNic {
            get {
                return ResourceManager.GetString("SocieteInterfaceNic", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceNotes {
            get {
                return ResourceManager.GetString("SocieteInterfaceNotes", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceSiren {
            get {
                return ResourceManager.GetString("SocieteInterfaceSiren", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceSiret {
            get {
                return ResourceManager.GetString("SocieteInterfaceSiret", resourceCulture);
            }
        }
        
        public static string SocieteInterfaceVersion {
            get {
                return ResourceManager.GetString("SocieteInterfaceVersion", resourceCulture);
            }
        }
        
        public static string SocieteLogo {
            get {
                return ResourceManager.GetString("SocieteLogo", resourceCulture);
            }
        }
        
        public static string SocieteLogoBase64 {
            get {
                return ResourceManager.GetString("SocieteLogoBase64", resourceCulture);
            }
        }
        
        public static string SocieteMigreCiel {
            get {
                return ResourceManager.GetString("SocieteMigreCiel", resourceCulture);
            }
        }
        
        public static string SocieteModel {
            get {
                return ResourceManager.GetString("SocieteModel", resourceCulture);
            }
        }
        
        public static string SocieteModelAccesClientDesactive {
            get {
                return ResourceManager.GetString("SocieteModelAccesClientDesactive", resourceCulture);
            }
        }
        
        public static string SocieteModelAFaire {
            get {
                return ResourceManager.GetString("SocieteModelAFaire", resourceCulture);
            }
        }
        
        public static string SocieteModelAnneeHistoriques {
            get {
                return ResourceManager.GetString("SocieteModelAnneeHistoriques", resourceCulture);
            }
        }
        
        public static string SocieteModelAnneePaie {
            get {
                return ResourceManager.GetString("SocieteModelAnneePaie", resourceCulture);
            }
        }
        
        public static string SocieteModelCode {
            get {
                return ResourceManager.GetString("SocieteModelCode", resourceCulture);
            }
        }
        
        public static string SocieteModelDateCreation {
            get {
                return ResourceManager.GetString("SocieteModelDateCreation", resourceCulture);
            }
        }
        
        public static string SocieteModelDateCreationDossier {
            get {
                return ResourceManager.GetString("SocieteModelDateCreationDossier", resourceCulture);
            }
        }
        
        public static string SocieteModelDatePremierePaieReelle {
            get {
                return ResourceManager.GetString("SocieteModelDatePremierePaieReelle", resourceCulture);
            }
        }
        
        public static string SocieteModelDecimalesBase {
            get {
                return ResourceManager.GetString("SocieteModelDecimalesBase", resourceCulture);
            }
        }
        
        public static string SocieteModelDecimalesMontant {
            get {
                return ResourceManager.GetString("SocieteModelDecimalesMontant", resourceCulture);
            }
        }
        
        public static string SocieteModelDecimalesTaux {
            get {
                return ResourceManager.GetString("SocieteModelDecimalesTaux", resourceCulture);
            }
        }
        
        public static string SocieteModelDecimalesVariable {
            get {
                return ResourceManager.GetString("SocieteModelDecimalesVariable", resourceCulture);
            }
        }
        
        public static string SocieteModelDefautSalarieValide {
            get {
                return ResourceManager.GetString("SocieteModelDefautSalarieValide", resourceCulture);
            }
        }
        
        public static string SocieteModelGestionVersionsActive {
            get {
                return ResourceManager.GetString("SocieteModelGestionVersionsActive", resourceCulture);
            }
        }
        
        public static string SocieteModelIdEtablissementPrincipal {
            get {
                return ResourceManager.GetString("SocieteModelIdEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string SocieteModelIdMontantSoustraitNetAPayer {
            get {
                return ResourceManager.GetString("SocieteModelIdMontantSoustraitNetAPayer", resourceCulture);
            }
        }
        
        public static string SocieteModelIdRubriqueSubrogation {
            get {
                return ResourceManager.GetString("SocieteModelIdRubriqueSubrogation", resourceCulture);
            }
        }
        
        public static string SocieteModelMigreCiel {
            get {
                return ResourceManager.GetString("SocieteModelMigreCiel", resourceCulture);
            }
        }
        
        public static string SocieteModelMoisPaie {
            get {
                return ResourceManager.GetString("SocieteModelMoisPaie", resourceCulture);
            }
        }
        
        public static string SocieteModelNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("SocieteModelNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string SocieteModelNotes {
            get {
                return ResourceManager.GetString("SocieteModelNotes", resourceCulture);
            }
        }
        
        public static string SocieteModelRaisonAbandon {
            get {
                return ResourceManager.GetString("SocieteModelRaisonAbandon", resourceCulture);
            }
        }
        
        public static string SocieteModelRapportMigrationExterne {
            get {
                return ResourceManager.GetString("SocieteModelRapportMigrationExterne", resourceCulture);
            }
        }
        
        public static string SocieteModelRapportMigrationInterne {
            get {
                return ResourceManager.GetString("SocieteModelRapportMigrationInterne", resourceCulture);
            }
        }
        
        public static string SocieteModelStatutAssistance {
            get {
                return ResourceManager.GetString("SocieteModelStatutAssistance", resourceCulture);
            }
        }
        
        public static string SocieteModelVersion {
            get {
                return ResourceManager.GetString("SocieteModelVersion", resourceCulture);
            }
        }
        
        public static string SocieteMoisPaie {
            get {
                return ResourceManager.GetString("SocieteMoisPaie", resourceCulture);
            }
        }
        
        public static string SocieteMSAAvecPE32 {
            get {
                return ResourceManager.GetString("SocieteMSAAvecPE32", resourceCulture);
            }
        }
        
        public static string SocieteMSACodeMSAEmission {
            get {
                return ResourceManager.GetString("SocieteMSACodeMSAEmission", resourceCulture);
            }
        }
        
        public static string SocieteMSAModeLUCEA {
            get {
                return ResourceManager.GetString("SocieteMSAModeLUCEA", resourceCulture);
            }
        }
        
        public static string SocieteMSASiretPE41 {
            get {
                return ResourceManager.GetString("SocieteMSASiretPE41", resourceCulture);
            }
        }
        
        public static string SocieteNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("SocieteNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string SocieteNotes {
            get {
                return ResourceManager.GetString("SocieteNotes", resourceCulture);
            }
        }
        
        public static string SocieteParametres {
            get {
                return ResourceManager.GetString("SocieteParametres", resourceCulture);
            }
        }
        
        public static string SocieteParametresDateDebutReprise {
            get {
                return ResourceManager.GetString("SocieteParametresDateDebutReprise", resourceCulture);
            }
        }
        
        public static string SocieteParametresDateFinReprise {
            get {
                return ResourceManager.GetString("SocieteParametresDateFinReprise", resourceCulture);
            }
        }
        
        public static string SocieteParametresIdSociete {
            get {
                return ResourceManager.GetString("SocieteParametresIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteParametresInterface {
            get {
                return ResourceManager.GetString("SocieteParametresInterface", resourceCulture);
            }
        }
        
        public static string SocieteParametresInterfaceIdSociete {
            get {
                return ResourceManager.GetString("SocieteParametresInterfaceIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteParametresModel {
            get {
                return ResourceManager.GetString("SocieteParametresModel", resourceCulture);
            }
        }
        
        public static string SocieteParametresModelIdSociete {
            get {
                return ResourceManager.GetString("SocieteParametresModelIdSociete", resourceCulture);
            }
        }
        
        public static string SocietePayslipModelService {
            get {
                return ResourceManager.GetString("SocietePayslipModelService", resourceCulture);
            }
        }
        
        public static string SocieteProfil {
            get {
                return ResourceManager.GetString("SocieteProfil", resourceCulture);
            }
        }
        
        public static string SocieteProfilIdSociete {
            get {
                return ResourceManager.GetString("SocieteProfilIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteProfilInterface {
            get {
                return ResourceManager.GetString("SocieteProfilInterface", resourceCulture);
            }
        }
        
        public static string SocieteProfilInterfaceIdSociete {
            get {
                return ResourceManager.GetString("SocieteProfilInterfaceIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteProfilModel {
            get {
                return ResourceManager.GetString("SocieteProfilModel", resourceCulture);
            }
        }
        
        public static string SocieteProfilModelIdSociete {
            get {
                return ResourceManager.GetString("SocieteProfilModelIdSociete", resourceCulture);
            }
        }
        
        public static string SocieteRaisonAbandon {
            get {
                return ResourceManager.GetString("SocieteRaisonAbandon", resourceCulture);
            }
        }
        
        public static string SocieteRapportMigrationExterne {
            get {
                return ResourceManager.GetString("SocieteRapportMigrationExterne", resourceCulture);
            }
        }
        
        public static string SocieteRapportMigrationInterne {
            get {
                return ResourceManager.GetString("SocieteRapportMigrationInterne", resourceCulture);
            }
        }
        
        public static string SocieteSaisieEvpOuverte {
            get {
                return ResourceManager.GetString("SocieteSaisieEvpOuverte", resourceCulture);
            }
        }
        
        public static string SocieteStatusPas {
            get {
                return ResourceManager.GetString("SocieteStatusPas", resourceCulture);
            }
        }
        
        public static string SocieteStatusPasStocke {
            get {
                return ResourceManager.GetString("SocieteStatusPasStocke", resourceCulture);
            }
        }
        
        public static string SocieteStatutAssistance {
            get {
                return ResourceManager.GetString("SocieteStatutAssistance", resourceCulture);
            }
        }
        
        public static string SocieteStatutPAS {
            get {
                return ResourceManager.GetString("SocieteStatutPAS", resourceCulture);
            }
        }
        
        public static string SocieteStatutPASDSN {
            get {
                return ResourceManager.GetString("SocieteStatutPASDSN", resourceCulture);
            }
        }
        
        public static string SocieteStatutPASDSNTest {
            get {
                return ResourceManager.GetString("SocieteStatutPASDSNTest", resourceCulture);
            }
        }
        
        public static string SocieteStatutPASStocke {
            get {
                return ResourceManager.GetString("SocieteStatutPASStocke", resourceCulture);
            }
        }
        
        public static string SocieteSuiviEDIActive {
            get {
                return ResourceManager.GetString("SocieteSuiviEDIActive", resourceCulture);
            }
        }
        
        public static string SocieteTypeComptabilite {
            get {
                return ResourceManager.GetString("SocieteTypeComptabilite", resourceCulture);
            }
        }
        
        public static string SocieteUI_DSNNetEntreprise_Utilisateur {
            get {
                return ResourceManager.GetString("SocieteUI_DSNNetEntreprise_Utilisateur", resourceCulture);
            }
        }
        
        public static string SocieteUI_DSNNetEntrepriseParUtilisateur {
            get {
                return ResourceManager.GetString("SocieteUI_DSNNetEntrepriseParUtilisateur", resourceCulture);
            }
        }
        
        public static string SocieteVersion {
            get {
                return ResourceManager.GetString("SocieteVersion", resourceCulture);
            }
        }
        
        public static string SocieteVersionDSNActive {
            get {
                return ResourceManager.GetString("SocieteVersionDSNActive", resourceCulture);
            }
        }
        
        public static string SocieteVersionDSNSouhaitee {
            get {
                return ResourceManager.GetString("SocieteVersionDSNSouhaitee", resourceCulture);
            }
        }
        
        public static string StatusPASActive {
            get {
                return ResourceManager.GetString("StatusPASActive", resourceCulture);
            }
        }
        
        public static string StatusPASNonActive {
            get {
                return ResourceManager.GetString("StatusPASNonActive", resourceCulture);
            }
        }
        
        public static string StatusPASPhasePrefiguration {
            get {
                return ResourceManager.GetString("StatusPASPhasePrefiguration", resourceCulture);
            }
        }
        
        public static string StatusPASPhaseTest {
            get {
                return ResourceManager.GetString("StatusPASPhaseTest", resourceCulture);
            }
        }
        
        public static string StatutAssistanceEnumAbandon {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAbandon", resourceCulture);
            }
        }
        
        public static string StatutAssistanceEnumAttenteISS {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAttenteISS", resourceCulture);
            }
        }
        
        public static string StatutAssistanceEnumAttenteRD {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAttenteRD", resourceCulture);
            }
        }
        
        public static string StatutAssistanceEnumEnCours {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumEnCours", resourceCulture);
            }
        }
        
        public static string StatutAssistanceEnumOK {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumOK", resourceCulture);
            }
        }
        
        public static string StatutPASActive {
            get {
                return ResourceManager.GetString("StatutPASActive", resourceCulture);
            }
        }
        
        public static string StatutPASNonActive {
            get {
                return ResourceManager.GetString("StatutPASNonActive", resourceCulture);
            }
        }
        
        public static string StatutPASPhasePrefiguration {
            get {
                return ResourceManager.GetString("StatutPASPhasePrefiguration", resourceCulture);
            }
        }
        
        public static string StatutPASPhaseTest {
            get {
                return ResourceManager.GetString("StatutPASPhaseTest", resourceCulture);
            }
        }
        
        public static string TypeComptabiliteEnumCiel {
            get {
                return ResourceManager.GetString("TypeComptabiliteEnumCiel", resourceCulture);
            }
        }
        
        public static string TypeComptabiliteEnumSage {
            get {
                return ResourceManager.GetString("TypeComptabiliteEnumSage", resourceCulture);
            }
        }
        
        public static string TypeComptabiliteEnumSagePE {
            get {
                return ResourceManager.GetString("TypeComptabiliteEnumSagePE", resourceCulture);
            }
        }
        
        public static string TypeDeclarationEnumDeclaration4DS {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDeclaration4DS", resourceCulture);
            }
        }
        
        public static string TypeDeclarationEnumDeclarationDSIJ {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDeclarationDSIJ", resourceCulture);
            }
        }
        
        public static string TypeDeclarationEnumDeclarationDUCS {
            get {
                return ResourceManager.GetString("TypeDeclarationEnumDeclarationDUCS", resourceCulture);
            }
        }
        
        public static string TypeDePersonneEnumMorale {
            get {
                return ResourceManager.GetString("TypeDePersonneEnumMorale", resourceCulture);
            }
        }
        
        public static string TypeDePersonneEnumPhysique {
            get {
                return ResourceManager.GetString("TypeDePersonneEnumPhysique", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumAgirc {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumAgirc", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumArrco {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumArrco", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumAssedic {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumAssedic", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumAssurance {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumAssurance", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumAUDIENS {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumAUDIENS", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumAutre {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumAutre", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumBTP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumBTP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCAMIEG {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCAMIEG", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCAVEC {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCAVEC", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCCP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCCP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCCVRP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCCVRP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCNBF {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCNBF", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCNIEG {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCNIEG", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCnracl {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCnracl", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCRPCEN {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCRPCEN", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumCRPNPAC {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumCRPNPAC", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumDGFIP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumDGFIP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumIrcantec {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumIrcantec", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumMSA {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumMSA", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumMutuelle {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumMutuelle", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumPrevoyance {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumPrevoyance", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumPROBTP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumPROBTP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumRAFP {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumRAFP", resourceCulture);
            }
        }
        
        public static string TypeOrganismeEnumUrssaf {
            get {
                return ResourceManager.GetString("TypeOrganismeEnumUrssaf", resourceCulture);
            }
        }
        
        public static string TypePersonneEnumMorale {
            get {
                return ResourceManager.GetString("TypePersonneEnumMorale", resourceCulture);
            }
        }
        
        public static string TypePersonneEnumPhysique {
            get {
                return ResourceManager.GetString("TypePersonneEnumPhysique", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumBassinsEmploiARedynamiser {
            get {
                return ResourceManager.GetString("ZoneAideeEnumBassinsEmploiARedynamiser", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumJeunesEntreprisesInnovantes {
            get {
                return ResourceManager.GetString("ZoneAideeEnumJeunesEntreprisesInnovantes", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumNon {
            get {
                return ResourceManager.GetString("ZoneAideeEnumNon", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumZoneFrancheUrbaine {
            get {
                return ResourceManager.GetString("ZoneAideeEnumZoneFrancheUrbaine", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumZoneRevitalisationRurale {
            get {
                return ResourceManager.GetString("ZoneAideeEnumZoneRevitalisationRurale", resourceCulture);
            }
        }
        
        public static string ZoneAideeEnumZoneRevitalisationUrbaine {
            get {
                return ResourceManager.GetString("ZoneAideeEnumZoneRevitalisationUrbaine", resourceCulture);
            }
        }
    }
}
