#pragma warning disable 1591

namespace AlteTra.Orchestra.Model.IsisCiel {
    
    
    /// <summary>
    ///   Représente une classe de texte fortement typée pour la recherche de ressources, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou rechargez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class IsisCielBaseStrings {
        
        /// <summary>
        /// Cached once per AppDomain and built lazily on first read of ResourceManager. There is no
        /// lock, so two threads may each build a manager on first use. Whichever assignment lands
        /// last is kept, and later reads reuse it. Both instances read the same embedded resources,
        /// so lookups give the same texts either way.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until a caller sets Culture. GetString treats a null culture as the current
        /// thread's CurrentUICulture, so each request is localized by the thread that runs it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IsisCielBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager avec le cache utilisé par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Only the first read builds the manager. Later reads return the cached instance
                // without touching the assembly again.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file:
                    // the default namespace, the folder path and the .resx file name. Renaming the
                    // class, namespace or folder without regenerating makes every property below
                    // throw MissingManifestResourceException when no neutral resources are found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings", typeof(IsisCielBaseStrings).Assembly);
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
            // Returns the override set through the setter, or null when none was set.
            get {
                return resourceCulture;
            }
            // This is a static field shared by every caller in the AppDomain. Setting it from one
            // request changes the language for all threads until it is set again. Setting null
            // restores per-thread CurrentUICulture lookup.
            set {
                resourceCulture = value;
            }
        }

        #region Properties

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abonnement.
        /// </summary>
        public static string ActionEnumAbonnement {
            get {
                // Every property follows this pattern. The key literal must match the .resx entry
                // name exactly, because lookup ignores case only when IgnoreCase is set on the
                // manager. If a key is absent from the requested culture, GetString falls back to
                // parent cultures and then to the neutral resources. If the key is missing
                // everywhere, it returns null instead of throwing, so callers receive null.
                return ResourceManager.GetString("ActionEnumAbonnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajLoi.
        /// </summary>
        public static string ActionEnumEpMaj {
            get {
                return ResourceManager.GetString("ActionEnumEpMaj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EpRegul.
        /// </summary>
        public static string ActionEnumEpRegul {
            get {
                return ResourceManager.GetString("ActionEnumEpRegul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facturation.
        /// </summary>
        public static string ActionEnumFacturation {
            get {
                return ResourceManager.GetString("ActionEnumFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié Sup.
        /// </summary>
        public static string ActionEnumSalarieSup {
            get {
                return ResourceManager.GetString("ActionEnumSalarieSup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abonnement mensuel.
        /// </summary>
        public static string CasFacturationEnumAbonnementMensuel {
            get {
                return ResourceManager.GetString("CasFacturationEnumAbonnementMensuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Augmentation du nombre de salariés.
        /// </summary>
        public static string CasFacturationEnumAugmentationSalaries {
            get {
                return ResourceManager.GetString("CasFacturationEnumAugmentationSalaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépassement de la boîte.
        /// </summary>
        public static string CasFacturationEnumDepassementBoite {
            get {
                return ResourceManager.GetString("CasFacturationEnumDepassementBoite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de l&apos;abonnement annuel.
        /// </summary>
        public static string CasFacturationEnumMiseAJourAbonnementAnnuel {
            get {
                return ResourceManager.GetString("CasFacturationEnumMiseAJourAbonnementAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à client.
        /// </summary>
        public static string FamilleEnumClient {
            get {
                return ResourceManager.GetString("FamilleEnumClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à expert.
        /// </summary>
        public static string FamilleEnumExpert {
            get {
                return ResourceManager.GetString("FamilleEnumExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à grand comptes.
        /// </summary>
        public static string FamilleEnumGrandCompte {
            get {
                return ResourceManager.GetString("FamilleEnumGrandCompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à revendeur.
        /// </summary>
        public static string FamilleEnumRevendeur {
            get {
                return ResourceManager.GetString("FamilleEnumRevendeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Client.
        /// </summary>
        public static string IsisClientCiel {
            get {
                return ResourceManager.GetString("IsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 18 Adresse 1.
        /// </summary>
        public static string IsisClientCielAdresse1 {
            get {
                return ResourceManager.GetString("IsisClientCielAdresse1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 19 Adresse 2.
        /// </summary>
        public static string IsisClientCielAdresse2 {
            get {
                return ResourceManager.GetString("IsisClientCielAdresse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 Adresse 3.
        /// </summary>
        public static string IsisClientCielAdresse3 {
            get {
                return ResourceManager.GetString("IsisClientCielAdresse3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 70 Client test.
        /// </summary>
        public static string IsisClientCielClientTest {
            get {
                return ResourceManager.GetString("IsisClientCielClientTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisClientCielCodeClient {
            get {
                return ResourceManager.GetString("IsisClientCielCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Code client ISIS.
        /// </summary>
        public static string IsisClientCielCodeClientISIS {
            get {
                return ResourceManager.GetString("IsisClientCielCodeClientISIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 21 Code postal.
        /// </summary>
        public static string IsisClientCielCodePostal {
            get {
                return ResourceManager.GetString("IsisClientCielCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 23 Email.
        /// </summary>
        public static string IsisClientCielEmail {
            get {
                return ResourceManager.GetString("IsisClientCielEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 68 Famille client.
        /// </summary>
        public static string IsisClientCielFamilleClient {
            get {
                return ResourceManager.GetString("IsisClientCielFamilleClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisClientCielIDClient {
            get {
                return ResourceManager.GetString("IsisClientCielIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 50 ID client ISIS.
        /// </summary>
        public static string IsisClientCielIDClientISIS {
            get {
                return ResourceManager.GetString("IsisClientCielIDClientISIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Id client sage.
        /// </summary>
        public static string IsisClientCielIdClientSage {
            get {
                return ResourceManager.GetString("IsisClientCielIdClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface(s).
        /// </summary>
        public static string IsisClientCielInterface {
            get {
                return ResourceManager.GetString("IsisClientCielInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 18 Adresse 1.
        /// </summary>
        public static string IsisClientCielInterfaceAdresse1 {
            // The Interface, Model and base variants read separate keys even when their texts are
            // identical. Editing one entry in the .resx never changes the others, so all variants
            // must be updated together to stay aligned.
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceAdresse1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 19 Adresse 2.
        /// </summary>
        public static string IsisClientCielInterfaceAdresse2 {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceAdresse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 Adresse 3.
        /// </summary>
        public static string IsisClientCielInterfaceAdresse3 {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceAdresse3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisClientCielInterfaceCodeClient {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 21 Code postal.
        /// </summary>
        public static string IsisClientCielInterfaceCodePostal {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 23 Email.
        /// </summary>
        public static string IsisClientCielInterfaceEmail {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 68 Famille client.
        /// </summary>
        public static string IsisClientCielInterfaceFamilleClient {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceFamilleClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisClientCielInterfaceIDClient {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Id client sage.
        /// </summary>
        public static string IsisClientCielInterfaceIdClientSage {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceIdClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 53 Id Instance pour la base services.
        /// </summary>
        public static string IsisClientCielInterfaceInstanceId {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Nom.
        /// </summary>
        public static string IsisClientCielInterfaceNom {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 22 Pays.
        /// </summary>
        public static string IsisClientCielInterfacePays {
            get {
                return ResourceManager.GetString("IsisClientCielInterfacePays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 Prénom.
        /// </summary>
        public static string IsisClientCielInterfacePrenom {
            get {
                return ResourceManager.GetString("IsisClientCielInterfacePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16 Raison sociale.
        /// </summary>
        public static string IsisClientCielInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 17 Raison sociale complémentaire.
        /// </summary>
        public static string IsisClientCielInterfaceRaisonSocialeComplementaire {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceRaisonSocialeComplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 24 Téléphone.
        /// </summary>
        public static string IsisClientCielInterfaceTelephone {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Ville.
        /// </summary>
        public static string IsisClientCielInterfaceVille {
            get {
                return ResourceManager.GetString("IsisClientCielInterfaceVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle(s).
        /// </summary>
        public static string IsisClientCielModel {
            get {
                return ResourceManager.GetString("IsisClientCielModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 18 Adresse 1.
        /// </summary>
        public static string IsisClientCielModelAdresse1 {
            get {
                return ResourceManager.GetString("IsisClientCielModelAdresse1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 19 Adresse 2.
        /// </summary>
        public static string IsisClientCielModelAdresse2 {
            get {
                return ResourceManager.GetString("IsisClientCielModelAdresse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 Adresse 3.
        /// </summary>
        public static string IsisClientCielModelAdresse3 {
            get {
                return ResourceManager.GetString("IsisClientCielModelAdresse3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 70 Client test.
        /// </summary>
        public static string IsisClientCielModelClientTest {
            get {
                return ResourceManager.GetString("IsisClientCielModelClientTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisClientCielModelCodeClient {
            get {
                return ResourceManager.GetString("IsisClientCielModelCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 21 Code postal.
        /// </summary>
        public static string IsisClientCielModelCodePostal {
            get {
                return ResourceManager.GetString("IsisClientCielModelCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 23 Email.
        /// </summary>
        public static string IsisClientCielModelEmail {
            get {
                return ResourceManager.GetString("IsisClientCielModelEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 68 Famille client.
        /// </summary>
        public static string IsisClientCielModelFamilleClient {
            get {
                return ResourceManager.GetString("IsisClientCielModelFamilleClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisClientCielModelIDClient {
            get {
                return ResourceManager.GetString("IsisClientCielModelIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Id client sage.
        /// </summary>
        public static string IsisClientCielModelIdClientSage {
            get {
                return ResourceManager.GetString("IsisClientCielModelIdClientSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Nom.
        /// </summary>
        public static string IsisClientCielModelNom {
            get {
                return ResourceManager.GetString("IsisClientCielModelNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 22 Pays.
        /// </summary>
        public static string IsisClientCielModelPays {
            get {
                return ResourceManager.GetString("IsisClientCielModelPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 Prénom.
        /// </summary>
        public static string IsisClientCielModelPrenom {
            get {
                return ResourceManager.GetString("IsisClientCielModelPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16 Raison sociale.
        /// </summary>
        public static string IsisClientCielModelRaisonSociale {
            get {
                return ResourceManager.GetString("IsisClientCielModelRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 17 Raison sociale complémentaire.
        /// </summary>
        public static string IsisClientCielModelRaisonSocialeComplementaire {
            get {
                return ResourceManager.GetString("IsisClientCielModelRaisonSocialeComplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 99 Supprimé dans ISIS.
        /// </summary>
        public static string IsisClientCielModelSupprimeIsis {
            get {
                return ResourceManager.GetString("IsisClientCielModelSupprimeIsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 24 Téléphone.
        /// </summary>
        public static string IsisClientCielModelTelephone {
            get {
                return ResourceManager.GetString("IsisClientCielModelTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Ville.
        /// </summary>
        public static string IsisClientCielModelVille {
            get {
                return ResourceManager.GetString("IsisClientCielModelVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Nom.
        /// </summary>
        public static string IsisClientCielNom {
            get {
                return ResourceManager.GetString("IsisClientCielNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 22 Pays.
        /// </summary>
        public static string IsisClientCielPays {
            get {
                return ResourceManager.GetString("IsisClientCielPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 Prénom.
        /// </summary>
        public static string IsisClientCielPrenom {
            get {
                return ResourceManager.GetString("IsisClientCielPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à True.
        /// </summary>
        public static string IsisClientCielProduitsActifsClient {
            // The text for this key is a literal value rather than a label. Callers receive it as
            // a string and do any conversion themselves.
            get {
                return ResourceManager.GetString("IsisClientCielProduitsActifsClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16 Raison sociale.
        /// </summary>
        public static string IsisClientCielRaisonSociale {
            get {
                return ResourceManager.GetString("IsisClientCielRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 17 Raison sociale complémentaire.
        /// </summary>
        public static string IsisClientCielRaisonSocialeComplementaire {
            get {
                return ResourceManager.GetString("IsisClientCielRaisonSocialeComplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 71 Siret.
        /// </summary>
        public static string IsisClientCielSiret {
            get {
                return ResourceManager.GetString("IsisClientCielSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 99 Supprimé dans ISIS.
        /// </summary>
        public static string IsisClientCielSupprimeIsis {
            get {
                return ResourceManager.GetString("IsisClientCielSupprimeIsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 24 Téléphone.
        /// </summary>
        public static string IsisClientCielTelephone {
            get {
                return ResourceManager.GetString("IsisClientCielTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ClientProprietaire.
        /// </summary>
        public static string IsisClientCielTypeClient {
            // This key holds a raw identifier text, while IsisClientCielTypeDeClient holds the
            // numbered display label. They are distinct entries.
            get {
                return ResourceManager.GetString("IsisClientCielTypeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 72 Type de client.
        /// </summary>
        public static string IsisClientCielTypeDeClient {
            get {
                return ResourceManager.GetString("IsisClientCielTypeDeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Ville.
        /// </summary>
        public static string IsisClientCielVille {
            get {
                return ResourceManager.GetString("IsisClientCielVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletins supplémentaires.
        /// </summary>
        public static string IsisDepassementBulletinsDetail {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annee.
        /// </summary>
        public static string IsisDepassementBulletinsDetailAnnee {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 107 Id facturation.
        /// </summary>
        public static string IsisDepassementBulletinsDetailIdIsisFacturation {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailIdIsisFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle Dépassement des boîtes - Détail des bulletins.
        /// </summary>
        public static string IsisDepassementBulletinsDetailModel {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annee.
        /// </summary>
        public static string IsisDepassementBulletinsDetailModelAnnee {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailModelAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 107 Id facturation.
        /// </summary>
        public static string IsisDepassementBulletinsDetailModelIdIsisFacturation {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailModelIdIsisFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois.
        /// </summary>
        public static string IsisDepassementBulletinsDetailModelMois {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailModelMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Quantité.
        /// </summary>
        public static string IsisDepassementBulletinsDetailModelQuantite {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailModelQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois.
        /// </summary>
        public static string IsisDepassementBulletinsDetailMois {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Quantité.
        /// </summary>
        public static string IsisDepassementBulletinsDetailQuantite {
            get {
                return ResourceManager.GetString("IsisDepassementBulletinsDetailQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 99 Facturation interne Paie.
        /// </summary>
        public static string IsisFacturation {
            get {
                return ResourceManager.GetString("IsisFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8 Action.
        /// </summary>
        public static string IsisFacturationAction {
            get {
                return ResourceManager.GetString("IsisFacturationAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année.
        /// </summary>
        public static string IsisFacturationAnnee {
            get {
                return ResourceManager.GetString("IsisFacturationAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année de facturation.
        /// </summary>
        public static string IsisFacturationAnneeDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationAnneeDeFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9 Cas facturation.
        /// </summary>
        public static string IsisFacturationCasFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationCasFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisFacturationCodeClient {
            get {
                return ResourceManager.GetString("IsisFacturationCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Code produit.
        /// </summary>
        public static string IsisFacturationCodeProduit {
            get {
                return ResourceManager.GetString("IsisFacturationCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Commentaire.
        /// </summary>
        public static string IsisFacturationCommentaire {
            get {
                return ResourceManager.GetString("IsisFacturationCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 36 Date demande.
        /// </summary>
        public static string IsisFacturationDateDemande {
            get {
                return ResourceManager.GetString("IsisFacturationDateDemande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisFacturationDateFinContrat {
            get {
                return ResourceManager.GetString("IsisFacturationDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 34 Facturation faite.
        /// </summary>
        public static string IsisFacturationFacturationFaite {
            get {
                return ResourceManager.GetString("IsisFacturationFacturationFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisFacturationIDClient {
            get {
                return ResourceManager.GetString("IsisFacturationIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6 ID facturation principale.
        /// </summary>
        public static string IsisFacturationIdFacturationPrincipale {
            get {
                return ResourceManager.GetString("IsisFacturationIdFacturationPrincipale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis produit.
        /// </summary>
        public static string IsisFacturationIdIsisProduit {
            get {
                return ResourceManager.GetString("IsisFacturationIdIsisProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisFacturationIDProduit {
            get {
                return ResourceManager.GetString("IsisFacturationIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface(s).
        /// </summary>
        public static string IsisFacturationInterface {
            get {
                return ResourceManager.GetString("IsisFacturationInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8 Action.
        /// </summary>
        public static string IsisFacturationInterfaceAction {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année.
        /// </summary>
        public static string IsisFacturationInterfaceAnnee {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année de facturation.
        /// </summary>
        public static string IsisFacturationInterfaceAnneeDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceAnneeDeFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisFacturationInterfaceCodeClient {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Code produit.
        /// </summary>
        public static string IsisFacturationInterfaceCodeProduit {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Commentaire.
        /// </summary>
        public static string IsisFacturationInterfaceCommentaire {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 36 Date demande.
        /// </summary>
        public static string IsisFacturationInterfaceDateDemande {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceDateDemande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisFacturationInterfaceDateFinContrat {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 34 Facturation faite.
        /// </summary>
        public static string IsisFacturationInterfaceFacturationFaite {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceFacturationFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisFacturationInterfaceIDClient {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 52 Id Isis Client Ciel.
        /// </summary>
        public static string IsisFacturationInterfaceIdIsisClientCiel {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceIdIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis produit.
        /// </summary>
        public static string IsisFacturationInterfaceIdIsisProduit {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceIdIsisProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisFacturationInterfaceIDProduit {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 53 Id Instance pour la base services.
        /// </summary>
        public static string IsisFacturationInterfaceInstanceId {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Mois.
        /// </summary>
        public static string IsisFacturationInterfaceMois {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Mois de facturation.
        /// </summary>
        public static string IsisFacturationInterfaceMoisDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceMoisDeFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 48 No&apos;d ordre.
        /// </summary>
        public static string IsisFacturationInterfaceNoOrdre {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceNoOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 Quantité.
        /// </summary>
        public static string IsisFacturationInterfaceQuantite {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Q Janvier.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM1 {
            // QuantiteM1 to M11 are separate keys. The property name does not follow the order of
            // the texts, so look each key up by name rather than by position.
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 13 Q Octobre.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM10 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 14 Q Novembre.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM11 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Q Février.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM2 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6 Q Mars.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM3 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Q Avril.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM4 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8 Q Mai.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM5 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9 Q Juin.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM6 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Q Juillet.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM7 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11 Q Août.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM8 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 12 Q Septembre.
        /// </summary>
        public static string IsisFacturationInterfaceQuantiteM9 {
            get {
                return ResourceManager.GetString("IsisFacturationInterfaceQuantiteM9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle(s).
        /// </summary>
        public static string IsisFacturationModel {
            get {
                return ResourceManager.GetString("IsisFacturationModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8 Action.
        /// </summary>
        public static string IsisFacturationModelAction {
            get {
                return ResourceManager.GetString("IsisFacturationModelAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année.
        /// </summary>
        public static string IsisFacturationModelAnnee {
            get {
                return ResourceManager.GetString("IsisFacturationModelAnnee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Année de facturation.
        /// </summary>
        public static string IsisFacturationModelAnneeDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationModelAnneeDeFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9 Cas facturation.
        /// </summary>
        public static string IsisFacturationModelCasFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationModelCasFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Code client.
        /// </summary>
        public static string IsisFacturationModelCodeClient {
            get {
                return ResourceManager.GetString("IsisFacturationModelCodeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Code produit.
        /// </summary>
        public static string IsisFacturationModelCodeProduit {
            get {
                return ResourceManager.GetString("IsisFacturationModelCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 25 Commentaire.
        /// </summary>
        public static string IsisFacturationModelCommentaire {
            get {
                return ResourceManager.GetString("IsisFacturationModelCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 36 Date demande.
        /// </summary>
        public static string IsisFacturationModelDateDemande {
            get {
                return ResourceManager.GetString("IsisFacturationModelDateDemande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisFacturationModelDateFinContrat {
            get {
                return ResourceManager.GetString("IsisFacturationModelDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 34 Facturation faite.
        /// </summary>
        public static string IsisFacturationModelFacturationFaite {
            get {
                return ResourceManager.GetString("IsisFacturationModelFacturationFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisFacturationModelIDClient {
            get {
                return ResourceManager.GetString("IsisFacturationModelIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6 ID facturation principale.
        /// </summary>
        public static string IsisFacturationModelIdFacturationPrincipale {
            get {
                return ResourceManager.GetString("IsisFacturationModelIdFacturationPrincipale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis produit.
        /// </summary>
        public static string IsisFacturationModelIdIsisProduit {
            get {
                return ResourceManager.GetString("IsisFacturationModelIdIsisProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisFacturationModelIDProduit {
            get {
                return ResourceManager.GetString("IsisFacturationModelIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Mois.
        /// </summary>
        public static string IsisFacturationModelMois {
            get {
                return ResourceManager.GetString("IsisFacturationModelMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Mois de facturation.
        /// </summary>
        public static string IsisFacturationModelMoisDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationModelMoisDeFacturation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 41 Ne pas facturer.
        /// </summary>
        public static string IsisFacturationModelNePasFacturer {
            get {
                return ResourceManager.GetString("IsisFacturationModelNePasFacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 48 No&apos;d ordre.
        /// </summary>
        public static string IsisFacturationModelNoOrdre {
            get {
                return ResourceManager.GetString("IsisFacturationModelNoOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 Quantité.
        /// </summary>
        public static string IsisFacturationModelQuantite {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Q Janvier.
        /// </summary>
        public static string IsisFacturationModelQuantiteM1 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 13 Q Octobre.
        /// </summary>
        public static string IsisFacturationModelQuantiteM10 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 14 Q Novembre.
        /// </summary>
        public static string IsisFacturationModelQuantiteM11 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5 Q Février.
        /// </summary>
        public static string IsisFacturationModelQuantiteM2 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6 Q Mars.
        /// </summary>
        public static string IsisFacturationModelQuantiteM3 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Q Avril.
        /// </summary>
        public static string IsisFacturationModelQuantiteM4 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8 Q Mai.
        /// </summary>
        public static string IsisFacturationModelQuantiteM5 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9 Q Juin.
        /// </summary>
        public static string IsisFacturationModelQuantiteM6 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Q Juillet.
        /// </summary>
        public static string IsisFacturationModelQuantiteM7 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11 Q Août.
        /// </summary>
        public static string IsisFacturationModelQuantiteM8 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 12 Q Septembre.
        /// </summary>
        public static string IsisFacturationModelQuantiteM9 {
            get {
                return ResourceManager.GetString("IsisFacturationModelQuantiteM9", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the ones that follow up to IsisFacturationQuantiteM9 carry no summary.
        /// Their text exists only in the .resx entry with the same key.
        /// </summary>
        public static string IsisFacturationMois {
            get {
                return ResourceManager.GetString("IsisFacturationMois", resourceCulture);
            }
        }
        
        public static string IsisFacturationMoisDeFacturation {
            get {
                return ResourceManager.GetString("IsisFacturationMoisDeFacturation", resourceCulture);
            }
        }
        
        public static string IsisFacturationNePasFacturer {
            get {
                return ResourceManager.GetString("IsisFacturationNePasFacturer", resourceCulture);
            }
        }
        
        public static string IsisFacturationNoOrdre {
            get {
                return ResourceManager.GetString("IsisFacturationNoOrdre", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantite {
            get {
                return ResourceManager.GetString("IsisFacturationQuantite", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM1 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM1", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM10 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM10", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM11 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM11", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM2 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM2", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM3 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM3", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM4 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM4", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM5 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM5", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM6 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM6", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM7 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM7", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM8 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM8", resourceCulture);
            }
        }
        
        public static string IsisFacturationQuantiteM9 {
            get {
                return ResourceManager.GetString("IsisFacturationQuantiteM9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit(s).
        /// </summary>
        public static string IsisProduit {
            get {
                return ResourceManager.GetString("IsisProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 110 Abandon.
        /// </summary>
        public static string IsisProduitAbandon {
            get {
                return ResourceManager.GetString("IsisProduitAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 58 Boite annuelle.
        /// </summary>
        public static string IsisProduitBoiteAnnuelle {
            get {
                return ResourceManager.GetString("IsisProduitBoiteAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text for this key has no summary here. The Interface variant shows the corresponding
        /// label.
        /// </summary>
        public static string IsisProduitBoiteParBulletins {
            get {
                return ResourceManager.GetString("IsisProduitBoiteParBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Code produit.
        /// </summary>
        public static string IsisProduitCodeProduit {
            get {
                return ResourceManager.GetString("IsisProduitCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 50 Code produit ISIS.
        /// </summary>
        public static string IsisProduitCodeProduitISIS {
            get {
                return ResourceManager.GetString("IsisProduitCodeProduitISIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 100 Date d&apos;abandon.
        /// </summary>
        public static string IsisProduitDateAbandon {
            get {
                return ResourceManager.GetString("IsisProduitDateAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 98 DateCreationAsString.
        /// </summary>
        public static string IsisProduitDateCreationAsString {
            get {
                return ResourceManager.GetString("IsisProduitDateCreationAsString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 44 Date de début de contrat.
        /// </summary>
        public static string IsisProduitDateDebutContrat {
            get {
                return ResourceManager.GetString("IsisProduitDateDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisProduitDateFinContrat {
            get {
                return ResourceManager.GetString("IsisProduitDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 229 Date de référencement.
        /// </summary>
        public static string IsisProduitDateReferencement {
            get {
                return ResourceManager.GetString("IsisProduitDateReferencement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 230 Dépassement de bulletins confirmé.
        /// </summary>
        public static string IsisProduitDepassementBoiteConfirme {
            get {
                return ResourceManager.GetString("IsisProduitDepassementBoiteConfirme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 97 Désactivé par client.
        /// </summary>
        public static string IsisProduitDesactiveParClient {
            get {
                return ResourceManager.GetString("IsisProduitDesactiveParClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 26 Forcer l&apos;autorisation.
        /// </summary>
        public static string IsisProduitForceAutorisation {
            get {
                return ResourceManager.GetString("IsisProduitForceAutorisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Variante EDI.
        /// </summary>
        public static string IsisProduitForceEDI {
            get {
                return ResourceManager.GetString("IsisProduitForceEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisProduitIDClient {
            get {
                return ResourceManager.GetString("IsisProduitIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 49 ID client paie.
        /// </summary>
        public static string IsisProduitIdClientPaie {
            get {
                return ResourceManager.GetString("IsisProduitIdClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitIDContrat {
            // The IDContrat keys have their own entries, even though their current texts equal the
            // IDProduit ones. Changing one does not affect the other.
            get {
                return ResourceManager.GetString("IsisProduitIDContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis client ciel.
        /// </summary>
        public static string IsisProduitIdIsisClientCiel {
            get {
                return ResourceManager.GetString("IsisProduitIdIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 104 Id migration du contrôleur.
        /// </summary>
        public static string IsisProduitIdMigrationControleur {
            get {
                return ResourceManager.GetString("IsisProduitIdMigrationControleur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitIDProduit {
            get {
                return ResourceManager.GetString("IsisProduitIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 50 ID client ISIS.
        /// </summary>
        public static string IsisProduitIDProduitISIS {
            get {
                return ResourceManager.GetString("IsisProduitIDProduitISIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface(s).
        /// </summary>
        public static string IsisProduitInterface {
            get {
                return ResourceManager.GetString("IsisProduitInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 110 Abandon.
        /// </summary>
        public static string IsisProduitInterfaceAbandon {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 58 Boite annuelle.
        /// </summary>
        public static string IsisProduitInterfaceBoiteAnnuelle {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceBoiteAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 31 Boite par bulletins.
        /// </summary>
        public static string IsisProduitInterfaceBoiteParBulletins {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceBoiteParBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Code produit.
        /// </summary>
        public static string IsisProduitInterfaceCodeProduit {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 100 Date d&apos;abandon.
        /// </summary>
        public static string IsisProduitInterfaceDateAbandon {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceDateAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 44 Date de début de contrat.
        /// </summary>
        public static string IsisProduitInterfaceDateDebutContrat {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceDateDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisProduitInterfaceDateFinContrat {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 229 Date de référencement.
        /// </summary>
        public static string IsisProduitInterfaceDateReferencement {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceDateReferencement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 230 Dépassement de bulletins confirmé.
        /// </summary>
        public static string IsisProduitInterfaceDepassementBoiteConfirme {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceDepassementBoiteConfirme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisProduitInterfaceIDClient {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 49 ID client paie.
        /// </summary>
        public static string IsisProduitInterfaceIdClientPaie {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceIdClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitInterfaceIDContrat {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceIDContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis client ciel.
        /// </summary>
        public static string IsisProduitInterfaceIdIsisClientCiel {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceIdIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitInterfaceIDProduit {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 53 Id Instance pour la base services.
        /// </summary>
        public static string IsisProduitInterfaceInstanceId {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 68 Mail migration envoyé.
        /// </summary>
        public static string IsisProduitInterfaceMailMigrationEnvoye {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceMailMigrationEnvoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 103 Nombre de bulletins.
        /// </summary>
        public static string IsisProduitInterfaceNombreBulletins {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceNombreBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 102 Nombre de salariés effectif présent.
        /// </summary>
        public static string IsisProduitInterfaceNombreSalariePresent {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceNombreSalariePresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Quantité.
        /// </summary>
        public static string IsisProduitInterfaceQuantite {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Spécifique Aviva.
        /// </summary>
        public static string IsisProduitInterfaceSpecifiqueAviva {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceSpecifiqueAviva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Statut.
        /// </summary>
        public static string IsisProduitInterfaceStatut {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 35 Suppression par fin de contrat.
        /// </summary>
        public static string IsisProduitInterfaceSuppressionContrat {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceSuppressionContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11 Type abonnement.
        /// </summary>
        public static string IsisProduitInterfaceTypeAbonnement {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceTypeAbonnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Type contrat.
        /// </summary>
        public static string IsisProduitInterfaceTypeContrat {
            get {
                return ResourceManager.GetString("IsisProduitInterfaceTypeContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 68 Mail migration envoyé.
        /// </summary>
        public static string IsisProduitMailMigrationEnvoye {
            get {
                return ResourceManager.GetString("IsisProduitMailMigrationEnvoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 64 Migration Ciel.
        /// </summary>
        public static string IsisProduitMigrationCiel {
            get {
                return ResourceManager.GetString("IsisProduitMigrationCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle(s).
        /// </summary>
        public static string IsisProduitModel {
            get {
                return ResourceManager.GetString("IsisProduitModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 110 Abandon.
        /// </summary>
        public static string IsisProduitModelAbandon {
            get {
                return ResourceManager.GetString("IsisProduitModelAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7 Code produit.
        /// </summary>
        public static string IsisProduitModelCodeProduit {
            get {
                return ResourceManager.GetString("IsisProduitModelCodeProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 100 Date d&apos;abandon.
        /// </summary>
        public static string IsisProduitModelDateAbandon {
            get {
                return ResourceManager.GetString("IsisProduitModelDateAbandon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 98 Date de création.
        /// </summary>
        public static string IsisProduitModelDateCreationAsString {
            get {
                return ResourceManager.GetString("IsisProduitModelDateCreationAsString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 44 Date de début de contrat.
        /// </summary>
        public static string IsisProduitModelDateDebutContrat {
            get {
                return ResourceManager.GetString("IsisProduitModelDateDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 40 Date de fin de contrat.
        /// </summary>
        public static string IsisProduitModelDateFinContrat {
            get {
                return ResourceManager.GetString("IsisProduitModelDateFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 229 Date de référencement.
        /// </summary>
        public static string IsisProduitModelDateReferencement {
            get {
                return ResourceManager.GetString("IsisProduitModelDateReferencement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 230 Dépassement de bulletins confirmé.
        /// </summary>
        public static string IsisProduitModelDepassementBoiteConfirme {
            get {
                return ResourceManager.GetString("IsisProduitModelDepassementBoiteConfirme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 26 Forcer l&apos;autorisation.
        /// </summary>
        public static string IsisProduitModelForceAutorisation {
            get {
                return ResourceManager.GetString("IsisProduitModelForceAutorisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 ID client.
        /// </summary>
        public static string IsisProduitModelIDClient {
            get {
                return ResourceManager.GetString("IsisProduitModelIDClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 49 ID client paie.
        /// </summary>
        public static string IsisProduitModelIdClientPaie {
            get {
                return ResourceManager.GetString("IsisProduitModelIdClientPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitModelIDContrat {
            get {
                return ResourceManager.GetString("IsisProduitModelIDContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 51 Id Isis client ciel.
        /// </summary>
        public static string IsisProduitModelIdIsisClientCiel {
            get {
                return ResourceManager.GetString("IsisProduitModelIdIsisClientCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 104 Id migration du contrôleur.
        /// </summary>
        public static string IsisProduitModelIdMigrationControleur {
            get {
                return ResourceManager.GetString("IsisProduitModelIdMigrationControleur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 ID produit.
        /// </summary>
        public static string IsisProduitModelIDProduit {
            get {
                return ResourceManager.GetString("IsisProduitModelIDProduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 64 Migration Ciel.
        /// </summary>
        public static string IsisProduitModelMigrationCiel {
            get {
                return ResourceManager.GetString("IsisProduitModelMigrationCiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 103 Nombre de bulletins.
        /// </summary>
        public static string IsisProduitModelNombreBulletins {
            get {
                return ResourceManager.GetString("IsisProduitModelNombreBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 108 Nombre de salariés envoyés.
        /// </summary>
        public static string IsisProduitModelNombreDeSalariesEnvoye {
            get {
                return ResourceManager.GetString("IsisProduitModelNombreDeSalariesEnvoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 102 Nombre de salariés effectif présent.
        /// </summary>
        public static string IsisProduitModelNombreSalariePresent {
            get {
                return ResourceManager.GetString("IsisProduitModelNombreSalariePresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Quantité.
        /// </summary>
        public static string IsisProduitModelQuantite {
            get {
                return ResourceManager.GetString("IsisProduitModelQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Statut.
        /// </summary>
        public static string IsisProduitModelStatut {
            get {
                return ResourceManager.GetString("IsisProduitModelStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 35 Suppression par fin de contrat.
        /// </summary>
        public static string IsisProduitModelSuppressionContrat {
            get {
                return ResourceManager.GetString("IsisProduitModelSuppressionContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 99 Supprimer dans ISIS.
        /// </summary>
        public static string IsisProduitModelSupprimeIsis {
            get {
                return ResourceManager.GetString("IsisProduitModelSupprimeIsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11 Type abonnement.
        /// </summary>
        public static string IsisProduitModelTypeAbonnement {
            get {
                return ResourceManager.GetString("IsisProduitModelTypeAbonnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Type contrat.
        /// </summary>
        public static string IsisProduitModelTypeContrat {
            get {
                return ResourceManager.GetString("IsisProduitModelTypeContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 103 Nombre de bulletins.
        /// </summary>
        public static string IsisProduitNombreBulletins {
            get {
                return ResourceManager.GetString("IsisProduitNombreBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 109 Nombre de bulletins envoyés.
        /// </summary>
        public static string IsisProduitNombreDeBulletinsEnvoye {
            get {
                return ResourceManager.GetString("IsisProduitNombreDeBulletinsEnvoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 108 Nombre de salariés envoyés.
        /// </summary>
        public static string IsisProduitNombreDeSalariesEnvoye {
            get {
                return ResourceManager.GetString("IsisProduitNombreDeSalariesEnvoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 102 Nombre de salariés effectif présent.
        /// </summary>
        public static string IsisProduitNombreSalariePresent {
            get {
                return ResourceManager.GetString("IsisProduitNombreSalariePresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0.
        /// </summary>
        public static string IsisProduitProperty {
            // The value is returned exactly as stored. Any numeric use needs parsing by the
            // caller.
            get {
                return ResourceManager.GetString("IsisProduitProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 Quantité.
        /// </summary>
        public static string IsisProduitQuantite {
            get {
                return ResourceManager.GetString("IsisProduitQuantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 54 Spécifique Aviva.
        /// </summary>
        public static string IsisProduitSpecifiqueAviva {
            get {
                return ResourceManager.GetString("IsisProduitSpecifiqueAviva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10 Statut.
        /// </summary>
        public static string IsisProduitStatut {
            get {
                return ResourceManager.GetString("IsisProduitStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 35 Suppression par fin de contrat.
        /// </summary>
        public static string IsisProduitSuppressionContrat {
            get {
                return ResourceManager.GetString("IsisProduitSuppressionContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 99 Supprimé dans ISIS.
        /// </summary>
        public static string IsisProduitSupprimeIsis {
            get {
                return ResourceManager.GetString("IsisProduitSupprimeIsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11 Type abonnement.
        /// </summary>
        public static string IsisProduitTypeAbonnement {
            get {
                return ResourceManager.GetString("IsisProduitTypeAbonnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 72 Type de client.
        /// </summary>
        public static string IsisProduitTypeClient {
            get {
                return ResourceManager.GetString("IsisProduitTypeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 Type contrat.
        /// </summary>
        public static string IsisProduitTypeContrat {
            get {
                return ResourceManager.GetString("IsisProduitTypeContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 72 Type de client.
        /// </summary>
        public static string IsisProduitTypeDeClient {
            get {
                return ResourceManager.GetString("IsisProduitTypeDeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agea.
        /// </summary>
        public static string StatutClientEsolutionEnumAgea {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumAgea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aviva.
        /// </summary>
        public static string StatutClientEsolutionEnumAviva {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumAviva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aviva 2007.
        /// </summary>
        public static string StatutClientEsolutionEnumAVIVA2007 {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumAVIVA2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloqué.
        /// </summary>
        public static string StatutClientEsolutionEnumBloque {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumBloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changement de formule.
        /// </summary>
        public static string StatutClientEsolutionEnumChangementFormule {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumChangementFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En découverte.
        /// </summary>
        public static string StatutClientEsolutionEnumDecouverte {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumDecouverte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EpBcd.
        /// </summary>
        public static string StatutClientEsolutionEnumEpbcd {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumEpbcd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Générali.
        /// </summary>
        public static string StatutClientEsolutionEnumGenerali {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumGenerali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gratuit.
        /// </summary>
        public static string StatutClientEsolutionEnumGratuit {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumGratuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hotline.
        /// </summary>
        public static string StatutClientEsolutionEnumHotline {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumHotline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impayé.
        /// </summary>
        public static string StatutClientEsolutionEnumImpaye {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumImpaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offert.
        /// </summary>
        public static string StatutClientEsolutionEnumNePasFacturer {
            // The property name and the displayed text differ. Code that selects by enum name
            // reads this key, so renaming the key breaks that mapping even if the text stays the
            // same.
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumNePasFacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normal.
        /// </summary>
        public static string StatutClientEsolutionEnumNormal {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre découverte.
        /// </summary>
        public static string StatutClientEsolutionEnumOffreDecouverte {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumOffreDecouverte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prélèvement en cours.
        /// </summary>
        public static string StatutClientEsolutionEnumPrel_RIB {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumPrel_RIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En relance RIB.
        /// </summary>
        public static string StatutClientEsolutionEnumRelanceRIB {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumRelanceRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En relance RIB tarif spécial.
        /// </summary>
        public static string StatutClientEsolutionEnumRelanceRIBTarifSpecial {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumRelanceRIBTarifSpecial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résilié.
        /// </summary>
        public static string StatutClientEsolutionEnumResilie {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumResilie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résilié en découverte.
        /// </summary>
        public static string StatutClientEsolutionEnumResilieDecouverte {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumResilieDecouverte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résilié EpBcd.
        /// </summary>
        public static string StatutClientEsolutionEnumResilieEpbcd {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumResilieEpbcd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RIB en découverte.
        /// </summary>
        public static string StatutClientEsolutionEnumRIBDecouverte {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumRIBDecouverte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RIB tarif spécial.
        /// </summary>
        public static string StatutClientEsolutionEnumRIBTarifSpecial {
            get {
                return ResourceManager.GetString("StatutClientEsolutionEnumRIBTarifSpecial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuel.
        /// </summary>
        public static string TypeAbonnementEnumAnnuel {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Boîte.
        /// </summary>
        public static string TypeAbonnementEnumBoite {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumBoite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démonstration.
        /// </summary>
        public static string TypeAbonnementEnumDemonstration {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumDemonstration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Essai.
        /// </summary>
        public static string TypeAbonnementEnumEssai {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumEssai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mensuel.
        /// </summary>
        public static string TypeAbonnementEnumMensuel {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumMensuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration.
        /// </summary>
        public static string TypeAbonnementEnumMigration {
            get {
                return ResourceManager.GetString("TypeAbonnementEnumMigration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client EBAT.
        /// </summary>
        public static string TypeClientEnumClientEbat {
            get {
                return ResourceManager.GetString("TypeClientEnumClientEbat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ClientProprietaire.
        /// </summary>
        public static string TypeClientEnumClientProprietaire {
            get {
                return ResourceManager.GetString("TypeClientEnumClientProprietaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assistance.
        /// </summary>
        public static string TypeContratEnumAssistance {
            get {
                return ResourceManager.GetString("TypeContratEnumAssistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Garantie.
        /// </summary>
        public static string TypeContratEnumGarantie {
            get {
                return ResourceManager.GetString("TypeContratEnumGarantie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Garantie hors chaîne.
        /// </summary>
        public static string TypeContratEnumGarantieHorsChaine {
            get {
                return ResourceManager.GetString("TypeContratEnumGarantieHorsChaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Platine.
        /// </summary>
        public static string TypeContratEnumPlatine {
            get {
                return ResourceManager.GetString("TypeContratEnumPlatine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Premier et Privilège.
        /// </summary>
        public static string TypeContratEnumPremier {
            get {
                return ResourceManager.GetString("TypeContratEnumPremier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privilège.
        /// </summary>
        public static string TypeContratEnumPrivilege {
            get {
                return ResourceManager.GetString("TypeContratEnumPrivilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privilège mensuel.
        /// </summary>
        public static string TypeContratEnumPrivilegeMensuel {
            get {
                return ResourceManager.GetString("TypeContratEnumPrivilegeMensuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client EBAT.
        /// </summary>
        public static string TypeDeClientClientEbat {
            get {
                return ResourceManager.GetString("TypeDeClientClientEbat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client Propriétaire.
        /// </summary>
        public static string TypeDeClientClientProprietaire {
            get {
                return ResourceManager.GetString("TypeDeClientClientProprietaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ClientEbat.
        /// </summary>
        public static string TypeDeClientEnumClientEbat {
            // This key and TypeDeClientClientEbat are separate entries with different texts: one
            // is a compact identifier and the other is a spaced label. Keep each in its own role.
            get {
                return ResourceManager.GetString("TypeDeClientEnumClientEbat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ClientProprietaire.
        /// </summary>
        public static string TypeDeClientEnumClientProprietaire {
            get {
                return ResourceManager.GetString("TypeDeClientEnumClientProprietaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration En Cours.
        /// </summary>
        public static string TypeMigrationEnumMigrationEnCours {
            get {
                return ResourceManager.GetString("TypeMigrationEnumMigrationEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration Faite.
        /// </summary>
        public static string TypeMigrationEnumMigrationFaite {
            get {
                return ResourceManager.GetString("TypeMigrationEnumMigrationFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration Non faite.
        /// </summary>
        public static string TypeMigrationEnumMigrationNonFaite {
            get {
                return ResourceManager.GetString("TypeMigrationEnumMigrationNonFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration Validée.
        /// </summary>
        public static string TypeMigrationEnumMigrationValidee {
            get {
                return ResourceManager.GetString("TypeMigrationEnumMigrationValidee", resourceCulture);
            }
        }
        #endregion Properties
    }
}
