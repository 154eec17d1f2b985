namespace AlteTra.Orchestra.Model.Administration {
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
    public class AdministrationBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdministrationBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Orchestra.Model.Administration.AdministrationBaseStrings", typeof(AdministrationBaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Base de la société.
        /// </summary>
        public static string BaseSociete {
            get {
                return ResourceManager.GetString("BaseSociete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;accès pour ce client a été désactivé.
        /// </summary>
        public static string BaseSocieteAccesClientDesactive {
            get {
                return ResourceManager.GetString("BaseSocieteAccesClientDesactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version VelneFen de la base.
        /// </summary>
        public static string BaseSocieteVelneFenVersion {
            get {
                return ResourceManager.GetString("BaseSocieteVelneFenVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emplacement du cache.
        /// </summary>
        public static string BaseSocieteCacheLocation {
            get {
                return ResourceManager.GetString("BaseSocieteCacheLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chemin du fichier SQLCE.
        /// </summary>
        public static string BaseSocieteCheminPourSQLCE {
            get {
                return ResourceManager.GetString("BaseSocieteCheminPourSQLCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CloudStorage.
        /// </summary>
        public static string BaseSocieteCloudStorage {
            get {
                return ResourceManager.GetString("BaseSocieteCloudStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string BaseSocieteCode {
            get {
                return ResourceManager.GetString("BaseSocieteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client ISIS.
        /// </summary>
        public static string BaseSocieteCodeClientIsis {
            get {
                return ResourceManager.GetString("BaseSocieteCodeClientIsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client Paie.
        /// </summary>
        public static string BaseSocieteCodeClientPaie {
            get {
                return ResourceManager.GetString("BaseSocieteCodeClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client SI.
        /// </summary>
        public static string BaseSocieteCodeClientSI {
            get {
                return ResourceManager.GetString("BaseSocieteCodeClientSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code convention collective.
        /// </summary>
        public static string BaseSocieteCodeConventionCollective {
            get {
                return ResourceManager.GetString("BaseSocieteCodeConventionCollective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact.
        /// </summary>
        public static string BaseSocieteContact {
            get {
                return ResourceManager.GetString("BaseSocieteContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de création du dossier.
        /// </summary>
        public static string BaseSocieteDateCreationDossier {
            get {
                return ResourceManager.GetString("BaseSocieteDateCreationDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier appel.
        /// </summary>
        public static string BaseSocieteDateDernierAppel {
            get {
                return ResourceManager.GetString("BaseSocieteDateDernierAppel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier appel CRM.
        /// </summary>
        public static string BaseSocieteDateDernierAppelCrm {
            get {
                return ResourceManager.GetString("BaseSocieteDateDernierAppelCrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier appel CRM.
        /// </summary>
        public static string BaseSocieteDateDerniereAppelCrm {
            get {
                return ResourceManager.GetString("BaseSocieteDateDerniereAppelCrm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de dernière connexion.
        /// </summary>
        public static string BaseSocieteDateDerniereConnexion {
            get {
                return ResourceManager.GetString("BaseSocieteDateDerniereConnexion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LastDateModified.
        /// </summary>
        public static string BaseSocieteDateIsDeleted {
            get {
                return ResourceManager.GetString("BaseSocieteDateIsDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du schéma.
        /// </summary>
        public static string BaseSocieteDbSchemaName {
            get {
                return ResourceManager.GetString("BaseSocieteDbSchemaName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du schéma.
        /// </summary>
        public static string BaseSocieteDbSchemaNameWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteDbSchemaNameWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactivé par le client.
        /// </summary>
        public static string BaseSocieteDesactiveParClient {
            get {
                return ResourceManager.GetString("BaseSocieteDesactiveParClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est un SSP.
        /// </summary>
        public static string BaseSocieteEstSsp {
            get {
                return ResourceManager.GetString("BaseSocieteEstSsp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État d&apos;activation DSN.
        /// </summary>
        public static string BaseSocieteEtatActivationDSN {
            get {
                return ResourceManager.GetString("BaseSocieteEtatActivationDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossier de la base SQLCE.
        /// </summary>
        public static string BaseSocieteFichierPourSQLCE {
            get {
                return ResourceManager.GetString("BaseSocieteFichierPourSQLCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Force l&apos;autorisation.
        /// </summary>
        public static string BaseSocieteForceAutorisation {
            get {
                return ResourceManager.GetString("BaseSocieteForceAutorisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forcer l&apos;EDI pour toutes les déclarations.
        /// </summary>
        public static string BaseSocieteForceEDI {
            get {
                return ResourceManager.GetString("BaseSocieteForceEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Client Paie.
        /// </summary>
        public static string BaseSocieteIdClientPaie {
            get {
                return ResourceManager.GetString("BaseSocieteIdClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Linkup.
        /// </summary>
        public static string BaseSocieteIdentifiantLinkup {
            get {
                return ResourceManager.GetString("BaseSocieteIdentifiantLinkup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Produit SI.
        /// </summary>
        public static string BaseSocieteIdProduitSI {
            get {
                return ResourceManager.GetString("BaseSocieteIdProduitSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Sbf.
        /// </summary>
        public static string BaseSocieteIdSbfEntity {
            get {
                return ResourceManager.GetString("BaseSocieteIdSbfEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimé.
        /// </summary>
        public static string BaseSocieteIsDeleted {
            get {
                return ResourceManager.GetString("BaseSocieteIsDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hors-ligne.
        /// </summary>
        public static string BaseSocieteIsOffLine {
            get {
                return ResourceManager.GetString("BaseSocieteIsOffLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login de connexion.
        /// </summary>
        public static string BaseSocieteLogin {
            get {
                return ResourceManager.GetString("BaseSocieteLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login de connexion.
        /// </summary>
        public static string BaseSocieteLoginWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteLoginWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string BaseSocieteMarque {
            get {
                return ResourceManager.GetString("BaseSocieteMarque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque pour la liste déroulante des sociétés.
        /// </summary>
        public static string BaseSocieteMarquePourListeSocietes {
            get {
                return ResourceManager.GetString("BaseSocieteMarquePourListeSocietes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle de la base.
        /// </summary>
        public static string BaseSocieteModeleAJour {
            get {
                return ResourceManager.GetString("BaseSocieteModeleAJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string BaseSocieteMotPasse {
            get {
                return ResourceManager.GetString("BaseSocieteMotPasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe de connexion.
        /// </summary>
        public static string BaseSocieteMotPasseWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteMotPasseWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de connexions.
        /// </summary>
        public static string BaseSocieteNbConnexions {
            get {
                return ResourceManager.GetString("BaseSocieteNbConnexions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de salariés.
        /// </summary>
        public static string BaseSocieteNbSalaries {
            get {
                return ResourceManager.GetString("BaseSocieteNbSalaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la base.
        /// </summary>
        public static string BaseSocieteNomBase {
            get {
                return ResourceManager.GetString("BaseSocieteNomBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la base.
        /// </summary>
        public static string BaseSocieteNomBaseWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteNomBaseWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du serveur.
        /// </summary>
        public static string BaseSocieteNomServeur {
            get {
                return ResourceManager.GetString("BaseSocieteNomServeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du serveur.
        /// </summary>
        public static string BaseSocieteNomServeurPourConnexion {
            get {
                return ResourceManager.GetString("BaseSocieteNomServeurPourConnexion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du serveur.
        /// </summary>
        public static string BaseSocieteNomServeurWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteNomServeurWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone du contact.
        /// </summary>
        public static string BaseSocieteNoTelephoneContact {
            get {
                return ResourceManager.GetString("BaseSocieteNoTelephoneContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service de calcul.
        /// </summary>
        public static string BaseSocietePaieMainManager {
            get {
                return ResourceManager.GetString("BaseSocietePaieMainManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service de présentation des bulletins.
        /// </summary>
        public static string BaseSocietePayslipModelService {
            get {
                return ResourceManager.GetString("BaseSocietePayslipModelService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période en cours.
        /// </summary>
        public static string BaseSocietePeriodeEnCours {
            get {
                return ResourceManager.GetString("BaseSocietePeriodeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string BaseSocieteRaisonSociale {
            get {
                return ResourceManager.GetString("BaseSocieteRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de l&apos;assistance.
        /// </summary>
        public static string BaseSocieteStatutAssistance {
            get {
                return ResourceManager.GetString("BaseSocieteStatutAssistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation LinkUp.
        /// </summary>
        public static string BaseSocieteSynchroLinkupGeActive {
            get {
                return ResourceManager.GetString("BaseSocieteSynchroLinkupGeActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Thème à utiliser pour Experts.
        /// </summary>
        public static string BaseSocieteThemeExpert {
            get {
                return ResourceManager.GetString("BaseSocieteThemeExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre du logo personnalisé.
        /// </summary>
        public static string BaseSocieteTitreLogoExpert {
            get {
                return ResourceManager.GetString("BaseSocieteTitreLogoExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les salariés sont validés.
        /// </summary>
        public static string BaseSocieteTousSalariesValides {
            get {
                return ResourceManager.GetString("BaseSocieteTousSalariesValides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de contrat.
        /// </summary>
        public static string BaseSocieteTypeContrat {
            get {
                return ResourceManager.GetString("BaseSocieteTypeContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type SGBD.
        /// </summary>
        public static string BaseSocieteTypeSGBD {
            get {
                return ResourceManager.GetString("BaseSocieteTypeSGBD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type SGBD.
        /// </summary>
        public static string BaseSocieteTypeSGBDWithoutMulticache {
            get {
                return ResourceManager.GetString("BaseSocieteTypeSGBDWithoutMulticache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL du logo personnalisé.
        /// </summary>
        public static string BaseSocieteUrlLogoExpert {
            get {
                return ResourceManager.GetString("BaseSocieteUrlLogoExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valide.
        /// </summary>
        public static string BaseSocieteValide {
            get {
                return ResourceManager.GetString("BaseSocieteValide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        public static string BaseSocieteVersion {
            get {
                return ResourceManager.GetString("BaseSocieteVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ZZZZZZZZZ.
        /// </summary>
        public static string BaseSocieteZzzzzzzzz {
            get {
                return ResourceManager.GetString("BaseSocieteZzzzzzzzz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string BisTerEnumAucun {
            get {
                return ResourceManager.GetString("BisTerEnumAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bis.
        /// </summary>
        public static string BisTerEnumBis {
            get {
                return ResourceManager.GetString("BisTerEnumBis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quater.
        /// </summary>
        public static string BisTerEnumQuater {
            get {
                return ResourceManager.GetString("BisTerEnumQuater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quinquies.
        /// </summary>
        public static string BisTerEnumQuinquies {
            get {
                return ResourceManager.GetString("BisTerEnumQuinquies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ter.
        /// </summary>
        public static string BisTerEnumTer {
            get {
                return ResourceManager.GetString("BisTerEnumTer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client de paie.
        /// </summary>
        public static string ClientPaie {
            get {
                return ResourceManager.GetString("ClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string ClientPaieAdresse {
            get {
                return ResourceManager.GetString("ClientPaieAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bis Ter.
        /// </summary>
        public static string ClientPaieBisTer {
            get {
                return ResourceManager.GetString("ClientPaieBisTer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string ClientPaieCode {
            get {
                return ResourceManager.GetString("ClientPaieCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client.
        /// </summary>
        public static string ClientPaieCodeClientSage {
            get {
                return ResourceManager.GetString("ClientPaieCodeClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string ClientPaieCodePostal {
            get {
                return ResourceManager.GetString("ClientPaieCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément.
        /// </summary>
        public static string ClientPaieComplement {
            get {
                return ResourceManager.GetString("ClientPaieComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion interdite.
        /// </summary>
        public static string ClientPaieConnexionInterdite {
            get {
                return ResourceManager.GetString("ClientPaieConnexionInterdite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id client.
        /// </summary>
        public static string ClientPaieIdClientSage {
            get {
                return ResourceManager.GetString("ClientPaieIdClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libelle.
        /// </summary>
        public static string ClientPaieLibelle {
            get {
                return ResourceManager.GetString("ClientPaieLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string ClientPaieMarque {
            get {
                return ResourceManager.GetString("ClientPaieMarque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string ClientPaieNumero {
            get {
                return ResourceManager.GetString("ClientPaieNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de voie.
        /// </summary>
        public static string ClientPaieNumeroVoie {
            get {
                return ResourceManager.GetString("ClientPaieNumeroVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string ClientPaieRaisonSociale {
            get {
                return ResourceManager.GetString("ClientPaieRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string ClientPaieVille {
            get {
                return ResourceManager.GetString("ClientPaieVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string ClientSage {
            get {
                return ResourceManager.GetString("ClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CloudStorage.
        /// </summary>
        public static string ClientSageCloudStorage {
            get {
                return ResourceManager.GetString("ClientSageCloudStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string ClientSageCode {
            get {
                return ResourceManager.GetString("ClientSageCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Client Maître.
        /// </summary>
        public static string ClientSageIdClientSageMaitre {
            get {
                return ResourceManager.GetString("ClientSageIdClientSageMaitre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant cabinet Linkup.
        /// </summary>
        public static string ClientSageIdentifiantCabinetLinkUp {
            get {
                return ResourceManager.GetString("ClientSageIdentifiantCabinetLinkUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Isis Client Ciel.
        /// </summary>
        public static string ClientSageIdIsisClientCiel {
            get {
                return ResourceManager.GetString("ClientSageIdIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id Utilisateur Principal.
        /// </summary>
        public static string ClientSageIdUtilisateurPrincipal {
            get {
                return ResourceManager.GetString("ClientSageIdUtilisateurPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Isis Client Ciel.
        /// </summary>
        public static string ClientSageIsisClientCiel {
            get {
                return ResourceManager.GetString("ClientSageIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Url du logo.
        /// </summary>
        public static string ClientSageLogoUrl {
            get {
                return ResourceManager.GetString("ClientSageLogoUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string ClientSageRaisonSociale {
            get {
                return ResourceManager.GetString("ClientSageRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence ISIS.
        /// </summary>
        public static string ClientSageReferenceISIS {
            get {
                return ResourceManager.GetString("ClientSageReferenceISIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consentement.
        /// </summary>
        public static string Consentement {
            get {
                return ResourceManager.GetString("Consentement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accepté.
        /// </summary>
        public static string ConsentementAccepte {
            get {
                return ResourceManager.GetString("ConsentementAccepte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du consentement.
        /// </summary>
        public static string ConsentementDateConsentement {
            get {
                return ResourceManager.GetString("ConsentementDateConsentement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id utilisateur.
        /// </summary>
        public static string ConsentementIdUtiisateur {
            get {
                return ResourceManager.GetString("ConsentementIdUtiisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id utilisateur.
        /// </summary>
        public static string ConsentementIdUtilisateur {
            get {
                return ResourceManager.GetString("ConsentementIdUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de consentement.
        /// </summary>
        public static string ConsentementTypeConsentement {
            get {
                return ResourceManager.GetString("ConsentementTypeConsentement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version acceptée.
        /// </summary>
        public static string ConsentementVersionAcceptee {
            get {
                return ResourceManager.GetString("ConsentementVersionAcceptee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Active.
        /// </summary>
        public static string EtatActivationDSNEnumActive {
            get {
                return ResourceManager.GetString("EtatActivationDSNEnumActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande en cours.
        /// </summary>
        public static string EtatActivationDSNEnumDemandeEnCours {
            get {
                return ResourceManager.GetString("EtatActivationDSNEnumDemandeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non Active.
        /// </summary>
        public static string EtatActivationDSNEnumNonActive {
            get {
                return ResourceManager.GetString("EtatActivationDSNEnumNonActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations sur la société.
        /// </summary>
        public static string InfosSociete {
            get {
                return ResourceManager.GetString("InfosSociete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de la société.
        /// </summary>
        public static string InfosSocieteIdBaseSociete {
            get {
                return ResourceManager.GetString("InfosSocieteIdBaseSociete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est un dossier de modélisation.
        /// </summary>
        public static string InfosSocieteIsDossierModelisation {
            get {
                return ResourceManager.GetString("InfosSocieteIsDossierModelisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version du modèle.
        /// </summary>
        public static string InfosSocieteVersionModele {
            get {
                return ResourceManager.GetString("InfosSocieteVersionModele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage Orchestra.
        /// </summary>
        public static string ParametrageOrchestra {
            get {
                return ResourceManager.GetString("ParametrageOrchestra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message d&apos;alerte pour l&apos;affichage dans &apos;Nouvelles et information&apos;.
        /// </summary>
        public static string ParametrageOrchestraAlerteAssistanceHomePage {
            get {
                return ResourceManager.GetString("ParametrageOrchestraAlerteAssistanceHomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message d&apos;alerte série.
        /// </summary>
        public static string ParametrageOrchestraAlerteHomePage {
            get {
                return ResourceManager.GetString("ParametrageOrchestraAlerteHomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autoriser l&apos;utilisateur à archiver les dossiers.
        /// </summary>
        public static string ParametrageOrchestraAutoriserArchivage {
            get {
                return ResourceManager.GetString("ParametrageOrchestraAutoriserArchivage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de la base société de référence.
        /// </summary>
        public static string ParametrageOrchestraCodeBaseSocieteReference {
            get {
                return ResourceManager.GetString("ParametrageOrchestraCodeBaseSocieteReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactivation des flux EDI.
        /// </summary>
        public static string ParametrageOrchestraDesactivationFluxEDI {
            get {
                return ResourceManager.GetString("ParametrageOrchestraDesactivationFluxEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extensions surveillées sur le répertoire des &apos; pièces jointes à la demande de rappel HL &apos;.
        /// </summary>
        public static string ParametrageOrchestraFileExtPJDemandeRappelHL {
            get {
                return ResourceManager.GetString("ParametrageOrchestraFileExtPJDemandeRappelHL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de la base société de référence.
        /// </summary>
        public static string ParametrageOrchestraIdBaseSocieteReference {
            get {
                return ResourceManager.GetString("ParametrageOrchestraIdBaseSocieteReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle en minutes entre deux appels du webservice EDI.
        /// </summary>
        public static string ParametrageOrchestraIntervalleAppelWebServiceEdi {
            get {
                return ResourceManager.GetString("ParametrageOrchestraIntervalleAppelWebServiceEdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer la mise à jour automatique des nomenclatures.
        /// </summary>
        public static string ParametrageOrchestraMajAutoNomenclatures {
            get {
                return ResourceManager.GetString("ParametrageOrchestraMajAutoNomenclatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Proposer l&apos;activation de la DSN.
        /// </summary>
        public static string ParametrageOrchestraProposerActivationDSN {
            get {
                return ResourceManager.GetString("ParametrageOrchestraProposerActivationDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préférence.
        /// </summary>
        public static string Preference {
            get {
                return ResourceManager.GetString("Preference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de classe.
        /// </summary>
        public static string PreferenceClassType {
            get {
                return ResourceManager.GetString("PreferenceClassType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé.
        /// </summary>
        public static string PreferenceKey {
            get {
                return ResourceManager.GetString("PreferenceKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string PreferenceLabel {
            get {
                return ResourceManager.GetString("PreferenceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-type.
        /// </summary>
        public static string PreferenceSubType {
            get {
                return ResourceManager.GetString("PreferenceSubType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom complet du sous-type.
        /// </summary>
        public static string PreferenceSubTypeFriendlyName {
            get {
                return ResourceManager.GetString("PreferenceSubTypeFriendlyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string PreferenceTypeEnum {
            get {
                return ResourceManager.GetString("PreferenceTypeEnum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string PreferenceValue {
            get {
                return ResourceManager.GetString("PreferenceValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur au format XML.
        /// </summary>
        public static string PreferenceXmlValue {
            get {
                return ResourceManager.GetString("PreferenceXmlValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abandon.
        /// </summary>
        public static string StatutAssistanceEnumAbandon {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attente SAV.
        /// </summary>
        public static string StatutAssistanceEnumAttenteISS {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAttenteISS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attente Client.
        /// </summary>
        public static string StatutAssistanceEnumAttenteRD {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumAttenteRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string StatutAssistanceEnumEnCours {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string StatutAssistanceEnumOK {
            get {
                return ResourceManager.GetString("StatutAssistanceEnumOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mutualisation.
        /// </summary>
        public static string TypeApplicationMutualisation {
            get {
                return ResourceManager.GetString("TypeApplicationMutualisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paie.
        /// </summary>
        public static string TypeApplicationPaie {
            get {
                return ResourceManager.GetString("TypeApplicationPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Monsieur.
        /// </summary>
        public static string TypeCiviliteM {
            get {
                return ResourceManager.GetString("TypeCiviliteM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mademoiselle.
        /// </summary>
        public static string TypeCiviliteMlle {
            get {
                return ResourceManager.GetString("TypeCiviliteMlle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Madame.
        /// </summary>
        public static string TypeCiviliteMme {
            get {
                return ResourceManager.GetString("TypeCiviliteMme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CGU.
        /// </summary>
        public static string TypeConsentementCgu {
            get {
                return ResourceManager.GetString("TypeConsentementCgu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cookies.
        /// </summary>
        public static string TypeConsentementCookies {
            get {
                return ResourceManager.GetString("TypeConsentementCookies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur ciel.
        /// </summary>
        public static string TypeMarqueCiel {
            get {
                return ResourceManager.GetString("TypeMarqueCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur expert.
        /// </summary>
        public static string TypeMarqueExpert {
            get {
                return ResourceManager.GetString("TypeMarqueExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur interne.
        /// </summary>
        public static string TypeMarqueInterne {
            get {
                return ResourceManager.GetString("TypeMarqueInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ciel.
        /// </summary>
        public static string TypeMarquePourListeSocietesEnumCiel {
            get {
                return ResourceManager.GetString("TypeMarquePourListeSocietesEnumCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ebat.
        /// </summary>
        public static string TypeMarquePourListeSocietesEnumEbat {
            get {
                return ResourceManager.GetString("TypeMarquePourListeSocietesEnumEbat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Experts.
        /// </summary>
        public static string TypeMarquePourListeSocietesEnumExpert {
            get {
                return ResourceManager.GetString("TypeMarquePourListeSocietesEnumExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service interne.
        /// </summary>
        public static string TypeMarquePourListeSocietesEnumInterne {
            get {
                return ResourceManager.GetString("TypeMarquePourListeSocietesEnumInterne", resourceCulture);
            }
        }
        
        public static string TypeMarquePourListeSocietesEnumSage {
            get {
                return ResourceManager.GetString("TypeMarquePourListeSocietesEnumSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string TypeMarqueSage {
            get {
                return ResourceManager.GetString("TypeMarqueSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration ciel devalidation.
        /// </summary>
        public static string TypeMigrationCielDevalidation {
            get {
                return ResourceManager.GetString("TypeMigrationCielDevalidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration ciel normal.
        /// </summary>
        public static string TypeMigrationCielNormal {
            get {
                return ResourceManager.GetString("TypeMigrationCielNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration ciel PDF.
        /// </summary>
        public static string TypeMigrationCielPDF {
            get {
                return ResourceManager.GetString("TypeMigrationCielPDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration ciel validation.
        /// </summary>
        public static string TypeMigrationCielValidation {
            get {
                return ResourceManager.GetString("TypeMigrationCielValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préférence grille des rubriques pour DADSU.
        /// </summary>
        public static string TypePreferenceGrilleDADSU {
            get {
                return ResourceManager.GetString("TypePreferenceGrilleDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préférence grille des rubriques pour DSN.
        /// </summary>
        public static string TypePreferenceGrilleDSN {
            get {
                return ResourceManager.GetString("TypePreferenceGrilleDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préférence des rubriques reprises pour la déclaration.
        /// </summary>
        public static string TypePreferenceRubriquesReprisesDeclaration {
            get {
                return ResourceManager.GetString("TypePreferenceRubriquesReprisesDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préférence des rubriques reprises pour la déclaration DSN.
        /// </summary>
        public static string TypePreferenceRubriquesReprisesDeclarationDSN {
            get {
                return ResourceManager.GetString("TypePreferenceRubriquesReprisesDeclarationDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MySQL.
        /// </summary>
        public static string TypeSGBDMySQL {
            get {
                return ResourceManager.GetString("TypeSGBDMySQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oracle.
        /// </summary>
        public static string TypeSGBDOracle {
            get {
                return ResourceManager.GetString("TypeSGBDOracle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SQL Server.
        /// </summary>
        public static string TypeSGBDSQLServer {
            get {
                return ResourceManager.GetString("TypeSGBDSQLServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SQL Server 2005.
        /// </summary>
        public static string TypeSGBDSQLServer2005 {
            get {
                return ResourceManager.GetString("TypeSGBDSQLServer2005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SQL Server CE.
        /// </summary>
        public static string TypeSGBDSQLServerCE {
            get {
                return ResourceManager.GetString("TypeSGBDSQLServerCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert initialisation.
        /// </summary>
        public static string TypeTransfertInitialisation {
            get {
                return ResourceManager.GetString("TypeTransfertInitialisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert différentiel.
        /// </summary>
        public static string TypeTransfertTransfertDifferentiel {
            get {
                return ResourceManager.GetString("TypeTransfertTransfertDifferentiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert total.
        /// </summary>
        public static string TypeTransfertTransfertTotal {
            get {
                return ResourceManager.GetString("TypeTransfertTransfertTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Administrateur.
        /// </summary>
        public static string TypeUtilisateurAdministrateur {
            get {
                return ResourceManager.GetString("TypeUtilisateurAdministrateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client direct.
        /// </summary>
        public static string TypeUtilisateurClientDirect {
            get {
                return ResourceManager.GetString("TypeUtilisateurClientDirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client en e-validation.
        /// </summary>
        public static string TypeUtilisateurClientEValideur {
            get {
                return ResourceManager.GetString("TypeUtilisateurClientEValideur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collaborateur.
        /// </summary>
        public static string TypeUtilisateurCollaborateurCabinet {
            get {
                return ResourceManager.GetString("TypeUtilisateurCollaborateurCabinet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commercial.
        /// </summary>
        public static string TypeUtilisateurCommercial {
            get {
                return ResourceManager.GetString("TypeUtilisateurCommercial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interlocuteur en flux EPayeur.
        /// </summary>
        public static string TypeUtilisateurEPayeur {
            get {
                return ResourceManager.GetString("TypeUtilisateurEPayeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interlocuteur en flux EValideur.
        /// </summary>
        public static string TypeUtilisateurEValideur {
            get {
                return ResourceManager.GetString("TypeUtilisateurEValideur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur.
        /// </summary>
        public static string Utilisateur {
            get {
                return ResourceManager.GetString("Utilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string UtilisateurCivilite {
            get {
                return ResourceManager.GetString("UtilisateurCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string UtilisateurCode {
            get {
                return ResourceManager.GetString("UtilisateurCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client Paie.
        /// </summary>
        public static string UtilisateurCodeClientPaie {
            get {
                return ResourceManager.GetString("UtilisateurCodeClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de dernière connexion.
        /// </summary>
        public static string UtilisateurDateDerniereConnexion {
            get {
                return ResourceManager.GetString("UtilisateurDateDerniereConnexion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à E-mail.
        /// </summary>
        public static string UtilisateurEmail {
            get {
                return ResourceManager.GetString("UtilisateurEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forcer la migration ciel.
        /// </summary>
        public static string UtilisateurForcerMigration {
            get {
                return ResourceManager.GetString("UtilisateurForcerMigration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id client Paie.
        /// </summary>
        public static string UtilisateurIdClientPaie {
            get {
                return ResourceManager.GetString("UtilisateurIdClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id du produit ISIS inscription.
        /// </summary>
        public static string UtilisateurIDProduitIsisInscription {
            get {
                return ResourceManager.GetString("UtilisateurIDProduitIsisInscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autoriser l&apos;accès aux dossiers DS.
        /// </summary>
        public static string UtilisateurIsGrantedAccessDS {
            get {
                return ResourceManager.GetString("UtilisateurIsGrantedAccessDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer le script editor.
        /// </summary>
        public static string UtilisateurIsGrantedAccessScriptEditor {
            get {
                return ResourceManager.GetString("UtilisateurIsGrantedAccessScriptEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Derniers mots de passe.
        /// </summary>
        public static string UtilisateurLastPasswords {
            get {
                return ResourceManager.GetString("UtilisateurLastPasswords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de dernière mise à jour.
        /// </summary>
        public static string UtilisateurLastPasswordUpdate {
            get {
                return ResourceManager.GetString("UtilisateurLastPasswordUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string UtilisateurMotPasse {
            get {
                return ResourceManager.GetString("UtilisateurMotPasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du mot de passe nécessaire.
        /// </summary>
        public static string UtilisateurNeedPasswordUpdate {
            get {
                return ResourceManager.GetString("UtilisateurNeedPasswordUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string UtilisateurNom {
            get {
                return ResourceManager.GetString("UtilisateurNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;erreurs en mot de passe.
        /// </summary>
        public static string UtilisateurPasswordErrorCount {
            get {
                return ResourceManager.GetString("UtilisateurPasswordErrorCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string UtilisateurPrenom {
            get {
                return ResourceManager.GetString("UtilisateurPrenom", resourceCulture);
            }
        }
        
        public static string UtilisateurSageCloudId {
            get {
                return ResourceManager.GetString("UtilisateurSageCloudId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suspendu.
        /// </summary>
        public static string UtilisateurSuspendu {
            get {
                return ResourceManager.GetString("UtilisateurSuspendu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string UtilisateurTelephone {
            get {
                return ResourceManager.GetString("UtilisateurTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Thème.
        /// </summary>
        public static string UtilisateurTheme {
            get {
                return ResourceManager.GetString("UtilisateurTheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de client.
        /// </summary>
        public static string UtilisateurTypeClient {
            get {
                return ResourceManager.GetString("UtilisateurTypeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;utilisateur.
        /// </summary>
        public static string UtilisateurTypeUtilisateur {
            get {
                return ResourceManager.GetString("UtilisateurTypeUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès restreint.
        /// </summary>
        public static string UtilisateurUtilisateurAccesRestreint {
            get {
                return ResourceManager.GetString("UtilisateurUtilisateurAccesRestreint", resourceCulture);
            }
        }
    }
}
