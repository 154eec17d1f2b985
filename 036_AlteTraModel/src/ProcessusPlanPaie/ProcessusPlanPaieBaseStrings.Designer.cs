namespace AlteTra.Model.ProcessusPlanPaie {
    /// <summary>
    ///   Chaîne de caractères localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ProcessusPlanPaieBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProcessusPlanPaieBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.ProcessusPlanPaie.ProcessusPlanPaieBaseStrings", typeof(ProcessusPlanPaieBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentThread.CurrentUICulture pour toutes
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
        ///   Recherche une chaîne localisée semblable à Historique Rubrique.
        /// </summary>
        public static string HistoriqueRubrique {
            get {
                return ResourceManager.GetString("HistoriqueRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Processus.
        /// </summary>
        public static string HistoriqueRubriqueIdProcessus {
            get {
                return ResourceManager.GetString("HistoriqueRubriqueIdProcessus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique destination.
        /// </summary>
        public static string HistoriqueRubriqueIdRubriqueDestination {
            get {
                return ResourceManager.GetString("HistoriqueRubriqueIdRubriqueDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique origine.
        /// </summary>
        public static string HistoriqueRubriqueIdRubriqueOrigine {
            get {
                return ResourceManager.GetString("HistoriqueRubriqueIdRubriqueOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Processus de Modification.
        /// </summary>
        public static string ProcessusModification {
            get {
                return ResourceManager.GetString("ProcessusModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code utilisateur déclenché.
        /// </summary>
        public static string ProcessusModificationCodeUtilisateur {
            get {
                return ResourceManager.GetString("ProcessusModificationCodeUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;affectation.
        /// </summary>
        public static string ProcessusModificationDateAffectation {
            get {
                return ResourceManager.GetString("ProcessusModificationDateAffectation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;annulation.
        /// </summary>
        public static string ProcessusModificationDateAnnulation {
            get {
                return ResourceManager.GetString("ProcessusModificationDateAnnulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plan de paie.
        /// </summary>
        public static string ProcessusModificationIdPlanPaie {
            get {
                return ResourceManager.GetString("ProcessusModificationIdPlanPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Agent de Maîtrise.
        /// </summary>
        public static string ProcessusModificationStatutAgentMaitrise {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutAgentMaitrise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Apprentis.
        /// </summary>
        public static string ProcessusModificationStatutApprentis {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutApprentis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Article 36 de la convention Apec (Cadres soumis aux dispositions du livre 2).
        /// </summary>
        public static string ProcessusModificationStatutArticle36 {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutArticle36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Cadre.
        /// </summary>
        public static string ProcessusModificationStatutCadre {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutCadre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Non Cadre.
        /// </summary>
        public static string ProcessusModificationStatutNonCadre {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutNonCadre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadres appartenant au statut Ouvrier.
        /// </summary>
        public static string ProcessusModificationStatutOuvrier {
            get {
                return ResourceManager.GetString("ProcessusModificationStatutOuvrier", resourceCulture);
            }
        }
    }
}
