namespace CalneLia.Kernel.Gui.Forms {
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PasswordPolicyResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PasswordPolicyResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Kernel.Gui.Forms.PasswordPolicyResource", typeof(PasswordPolicyResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à L&apos;application ne peut pas récupérer l&apos;historique des mots de passe. Vérifier votre connexion à Internet..
        /// </summary>
        internal static string EnforcePasswordHistoryError {
            get {
                return ResourceManager.GetString("EnforcePasswordHistoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous devez définir la durée de validité des mots de passe pour pouvoir activer l&apos;option Mot de passé expiré au bout de..
        /// </summary>
        internal static string ExpirationDayNumberRequieredError {
            get {
                return ResourceManager.GetString("ExpirationDayNumberRequieredError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir un nombre de caractères alphabétiques obligatoires plus important que 0 pour pouvoir activer cette option..
        /// </summary>
        internal static string MinimumAlphaCharsRequieredError {
            get {
                return ResourceManager.GetString("MinimumAlphaCharsRequieredError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir un nombre de caractères numériques obligatoires plus important que 0 pour pouvoir activer cette option..
        /// </summary>
        internal static string MinimumNumericCharsRequieredError {
            get {
                return ResourceManager.GetString("MinimumNumericCharsRequieredError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir une longueur de mot de passe plus importante que 0 caractère..
        /// </summary>
        internal static string MinimumPasswordLengthRequieredError {
            get {
                return ResourceManager.GetString("MinimumPasswordLengthRequieredError", resourceCulture);
            }
        }
    }
}
