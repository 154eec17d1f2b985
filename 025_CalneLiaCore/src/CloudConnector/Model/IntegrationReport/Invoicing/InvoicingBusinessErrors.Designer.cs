namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class InvoicingBusinessErrors {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InvoicingBusinessErrors() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing.In" +
                            "voicingBusinessErrors", typeof(InvoicingBusinessErrors).Assembly);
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
        ///   Recherche une chaîne localisée semblable à L&apos;activité indiquée n&apos;existe pas dans le dossier
        ///   indiqué.
        /// </summary>
        internal static string ActivityDoesNotExists {
            get {
                return ResourceManager.GetString("ActivityDoesNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;activité `{0}` est verrouillée et ne permet plus
        ///   les ajouts, modifications et suppressions de lignes..
        /// </summary>
        internal static string ActivityLocked {
            get {
                return ResourceManager.GetString("ActivityLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;activité indiquée doit obligatoirement être une activité
        ///   au Temps passé..
        /// </summary>
        internal static string ActivityMustBeElapsedTime {
            get {
                return ResourceManager.GetString("ActivityMustBeElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;activité indiquée ne doit pas être une activité au
        ///   Temps passé..
        /// </summary>
        internal static string ActivityMustNotBeElapsedTime {
            get {
                return ResourceManager.GetString("ActivityMustNotBeElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) doit être une
        ///   ligne de type commentaire..
        /// </summary>
        internal static string AssociatedCommentLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedCommentLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne de Temps passé associée (IdentifiantLignePriorite)
        ///   est verrouillée..
        /// </summary>
        internal static string AssociatedElapsedTimeLineBilled {
            get {
                return ResourceManager.GetString("AssociatedElapsedTimeLineBilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne de Temps passé associée (IdentifiantLignePriorite)
        ///   n&apos;existe pas..
        /// </summary>
        internal static string AssociatedElapsedTimeLineDoesNotExist {
            get {
                return ResourceManager.GetString("AssociatedElapsedTimeLineDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (&apos;IdentifiantLignePriorite&apos;) doit
        ///   être une ligne de type Kilométage..
        /// </summary>
        internal static string AssociatedKMLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedKMLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) n&apos;est pas
        ///   une ligne de Temps passé..
        /// </summary>
        internal static string AssociatedLineIsNotElapsedTime {
            get {
                return ResourceManager.GetString("AssociatedLineIsNotElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne de Temps passé associée (IdentifiantLigneParent)
        ///   doit être portée par le même collaborateur que la ligne en cours de saisie..
        /// </summary>
        internal static string AssociatedLinesMustBeOnTheSameEmployee {
            get {
                return ResourceManager.GetString("AssociatedLinesMustBeOnTheSameEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne de Temps passé associée (IdentifiantLigneParent)
        ///   doit porter sur le même projet que la ligne en cours de saisie..
        /// </summary>
        internal static string AssociatedLinesMustBeOnTheSameProject {
            get {
                return ResourceManager.GetString("AssociatedLinesMustBeOnTheSameProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) doit être une
        ///   ligne de type Restaurant..
        /// </summary>
        internal static string AssociatedRestaurantLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedRestaurantLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) doit être une
        ///   ligne de type Péage..
        /// </summary>
        internal static string AssociatedTollLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedTollLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) doit être une
        ///   ligne de type Transport..
        /// </summary>
        internal static string AssociatedTransportLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedTransportLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne associée (IdentifiantLignePriorite) doit être une
        ///   ligne de type Déplacement..
        /// </summary>
        internal static string AssociatedTravellingLinesMustBeAlone {
            get {
                return ResourceManager.GetString("AssociatedTravellingLinesMustBeAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le dossier est archivé, son utilisation n&apos;est pas autorisée.
        /// </summary>
        internal static string CompanyArchived {
            get {
                return ResourceManager.GetString("CompanyArchived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le dossier n&apos;est pas un dossier de gestion d&apos;activités..
        /// </summary>
        internal static string CompanyTypeError {
            get {
                return ResourceManager.GetString("CompanyTypeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le collaborateur indiqué n&apos;existe pas dans le dossier
        ///   indiqué.
        /// </summary>
        internal static string EmployeeDoesNotExists {
            get {
                return ResourceManager.GetString("EmployeeDoesNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le collaborateur `{0}` est verrouillé et ne permet plus les
        ///   ajouts, modifications et suppressions de lignes..
        /// </summary>
        internal static string EmployeeLocked {
            get {
                return ResourceManager.GetString("EmployeeLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne est déjà facturée, aucune action n&apos;est autorisée
        ///   dessus.
        /// </summary>
        internal static string LineAlreadyBilled {
            get {
                return ResourceManager.GetString("LineAlreadyBilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne `{0}` est verrouillée et ne permet plus les ajouts,
        ///   modifications et suppressions..
        /// </summary>
        internal static string LineLocked {
            get {
                return ResourceManager.GetString("LineLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne impossible à saisir au-delà de la période de gestion
        ///   du projet..
        /// </summary>
        internal static string LineOutOfProjectPeriod {
            get {
                return ResourceManager.GetString("LineOutOfProjectPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur inconnue est apparue..
        /// </summary>
        internal static string MysteriousError {
            get {
                return ResourceManager.GetString("MysteriousError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le projet `{0}` est clôturé. Aucune modification n&apos;est
        ///   autorisée sur les lignes..
        /// </summary>
        internal static string ProjectClosed {
            get {
                return ResourceManager.GetString("ProjectClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le projet indiqué n&apos;existe pas dans le dossier indiqué.
        /// </summary>
        internal static string ProjectDoesNotExists {
            get {
                return ResourceManager.GetString("ProjectDoesNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le projet `{0}` est verrouillé. Aucune modification n&apos;est
        ///   autorisée sur les lignes..
        /// </summary>
        internal static string ProjectLocked {
            get {
                return ResourceManager.GetString("ProjectLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La ligne indiquée doit obligatoirement avoir une quantité
        ///   associée..
        /// </summary>
        internal static string QuantityMustBeAssociatedToElapsedTime {
            get {
                return ResourceManager.GetString("QuantityMustBeAssociatedToElapsedTime", resourceCulture);
            }
        }
    }
}
