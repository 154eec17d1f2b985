namespace Components.Declaratif.Dsij.SehHelper.Properties {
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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Components.Declaratif.Dsij.SehHelper.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Le message SEH souffre d\'une incohérence: aucun fichier de déclaration référencé (seulement des types &quot;Déclaration&quot;).
        /// </summary>
        internal static string ERROR_DECLARATION_NOTFOUND {
            get {
                return ResourceManager.GetString("ERROR_DECLARATION_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de trouver le répertoire {0}.
        /// </summary>
        internal static string ERROR_DIR_NOTEXISTS {
            get {
                return ResourceManager.GetString("ERROR_DIR_NOTEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le message SEH souffre d\'une incohérence: {0} spécifiés dans la balise Document n\&apos;esrt pas référencé dans les fichiers du message (absent de la collection Documents).
        /// </summary>
        internal static string ERROR_DOC_NOTFOUND {
            get {
                return ResourceManager.GetString("ERROR_DOC_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le message SEH souffre d\'une incohérence: trop de fichiers de types de déclaration (plusieurs déclarations dans le message).
        /// </summary>
        internal static string ERROR_MULTI_DECLARATION {
            get {
                return ResourceManager.GetString("ERROR_MULTI_DECLARATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le document de pièce jointe n&apos;a pas de chemin spécifié.
        /// </summary>
        internal static string ERROR_PJ_EMPTY_ADRESSE {
            get {
                return ResourceManager.GetString("ERROR_PJ_EMPTY_ADRESSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le document de pièce jointe n&apos;a pas d&apos;identifiant.
        /// </summary>
        internal static string ERROR_PJ_EMPTY_IDENT {
            get {
                return ResourceManager.GetString("ERROR_PJ_EMPTY_IDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de lire le message SEH pour la raison suivante:
        ///{0}.
        /// </summary>
        internal static string ERROR_READ_SEH {
            get {
                return ResourceManager.GetString("ERROR_READ_SEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message SEH non trouvé.
        /// </summary>
        internal static string ERROR_SEH_NOTFOUND {
            get {
                return ResourceManager.GetString("ERROR_SEH_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de fichier {0} spécifié pour le document est invalide: valeurs acceptable Déclaration ou PieceJointe.
        /// </summary>
        internal static string ERROR_TYPEFICHIER_INVALID {
            get {
                return ResourceManager.GetString("ERROR_TYPEFICHIER_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de document {0} spécifié est invalide: valeurs acceptables XML, BMP, DOC, DAT, GIF, PNG, TXT, JPG &apos;ou PDF).
        /// </summary>
        internal static string ERROR_TYPENODE_INVALID {
            get {
                return ResourceManager.GetString("ERROR_TYPENODE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EdiIjssMessage.
        /// </summary>
        internal static string FLUX_NAME {
            get {
                return ResourceManager.GetString("FLUX_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEH.xml.
        /// </summary>
        internal static string SEH_FILENAME {
            get {
                return ResourceManager.GetString("SEH_FILENAME", resourceCulture);
            }
        }
    }
}
