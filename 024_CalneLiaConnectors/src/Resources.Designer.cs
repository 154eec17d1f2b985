namespace CalneLia.Connectors {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez le fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Connectors.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La constitution de l&apos;exercice {0}{1}n&apos;a pas pu être correctement effectuée.
        /// </summary>
        internal static string AccountingPeriodActivatedEventFailed {
            get {
                return ResourceManager.GetString("AccountingPeriodActivatedEventFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La connexion de l&apos;application CRM n&apos;est pas disponible en mode ST.NT.
        /// </summary>
        internal static string CanNotActivateCrmApplicationInSfaMode {
            get {
                return ResourceManager.GetString("CanNotActivateCrmApplicationInSfaMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La constitution du dossier {0}{1}n&apos;a pas pu être correctement effectuée.
        /// </summary>
        internal static string CrmActivatedEventFailed {
            get {
                return ResourceManager.GetString("CrmActivatedEventFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La constitution du dossier {0}{1}n&apos;a pas pu être correctement effectuée.
        /// </summary>
        internal static string InvoicingActivatedEventFailed {
            get {
                return ResourceManager.GetString("InvoicingActivatedEventFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La constitution du dossier {0}{1}n&apos;a pas pu être correctement effectuée.{1}{1}Cette erreur peut provenir d&apos;un verrouillage de la base de données par un programme tiers.
        /// </summary>
        internal static string InvoicingActivatedEventFailedAccessDatabase {
            get {
                return ResourceManager.GetString("InvoicingActivatedEventFailedAccessDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La constitution de l&apos;exercice {0}{1}n&apos;a pas pu être correctement effectuée.
        /// </summary>
        internal static string InvoicingPostActivatedEventFailed {
            get {
                return ResourceManager.GetString("InvoicingPostActivatedEventFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le service Sage Service Factory Annexe n&apos;est pas actif sur votre poste. L&apos;application {0} ne peut pas être activée.
        /// </summary>
        internal static string NoSfaActivatedMessage {
            get {
                return ResourceManager.GetString("NoSfaActivatedMessage", resourceCulture);
            }
        }
    }
}
