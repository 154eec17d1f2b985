namespace AlteTra.Model.Main {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, telle que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MsgErreursModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MsgErreursModel() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Main.MsgErreursModel", typeof(MsgErreursModel).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Le montant maximum du bulletin est dépassé / voir capacité du bulletin.
        /// </summary>
        public static string DepassementCapaciteEnCalcul {
            get {
                return ResourceManager.GetString("DepassementCapaciteEnCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun salaire trouvé.
        /// </summary>
        public static string RemiseVirementsVideAucunSalaire {
            get {
                return ResourceManager.GetString("RemiseVirementsVideAucunSalaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun salarié trouvé.
        /// </summary>
        public static string RemiseVirementsVideAucunSalarie {
            get {
                return ResourceManager.GetString("RemiseVirementsVideAucunSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun virement.
        /// </summary>
        public static string RemiseVirementsVideAucunVirement {
            get {
                return ResourceManager.GetString("RemiseVirementsVideAucunVirement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de paramétrage de&apos; {0} &apos;--&gt;RIB etablissement.
        /// </summary>
        public static string RemiseVirementsVidePbParamétrageBanqueEtablissement {
            get {
                return ResourceManager.GetString("RemiseVirementsVidePbParamétrageBanqueEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de paramétrage de l&apos; {0} &apos; --&gt;RIB salarié.
        /// </summary>
        public static string RemiseVirementsVidePbParametrageBanqueSalarie {
            get {
                return ResourceManager.GetString("RemiseVirementsVidePbParametrageBanqueSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de supprimer &apos;{0}&apos; car elle srt à Sage Ligne100.
        /// </summary>
        public static string SuppressionElementSage {
            get {
                return ResourceManager.GetString("SuppressionElementSage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de supprimer &apos;{0}&apos; car elle est utilisée par une rubrique.
        /// </summary>
        public static string SuppressionOrganismeUtilisee {
            get {
                return ResourceManager.GetString("SuppressionOrganismeUtilisee", resourceCulture);
            }
        }
    }
}
