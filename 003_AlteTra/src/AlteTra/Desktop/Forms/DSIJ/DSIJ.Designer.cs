namespace AlteTra.Desktop.Forms.DSIJ {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez de nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DSIJ {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DSIJ() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Desktop.Forms.DSIJ.DSIJ", typeof(DSIJ).Assembly);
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
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Envoyer {
            get {
                object obj = ResourceManager.GetObject("Envoyer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Arret {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Arret", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Declaration {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Declaration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Editions {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Editions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Envoi {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Envoi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Salaires {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Salaires", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Salarie {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Salarie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FicheDSIJ_Type {
            get {
                object obj = ResourceManager.GetObject("FicheDSIJ_Type", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historiques DSIJ.
        /// </summary>
        internal static string FicheHistoriques_TitreFenetre {
            get {
                return ResourceManager.GetString("FicheHistoriques_TitreFenetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres DSIJ.
        /// </summary>
        internal static string FicheParametrage_TitreFenetre {
            get {
                return ResourceManager.GetString("FicheParametrage_TitreFenetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste Historiques DSIJ.
        /// </summary>
        internal static string ListeHistoriques_Titre {
            get {
                return ResourceManager.GetString("ListeHistoriques_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste Paramètres DSIJ.
        /// </summary>
        internal static string ListeParametrages_Titre {
            get {
                return ResourceManager.GetString("ListeParametrages_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à contient l'historique des Déclarations Sociales ayant été crées.
        /// </summary>
        internal static string ListeResume_Historiques_Texte {
            get {
                return ResourceManager.GetString("ListeResume_Historiques_Texte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des Déclarations Sociales.
        /// </summary>
        internal static string ListeResume_Historiques_Titre {
            get {
                return ResourceManager.GetString("ListeResume_Historiques_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à contient les paramètres des calculs de la DSIJ.
        /// </summary>
        internal static string ListeResume_Parametrages_Texte {
            get {
                return ResourceManager.GetString("ListeResume_Parametrages_Texte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrages des calculs de la DSIJ.
        /// </summary>
        internal static string ListeResume_Parametrages_Titre {
            get {
                return ResourceManager.GetString("ListeResume_Parametrages_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regroupe tous les assistants permettant de saisir assez rapidement les informations nécessaires aux déclarations sociales.
        /// </summary>
        internal static string MenuItem_Assistant_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Assistant_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assistants.
        /// </summary>
        internal static string MenuItem_Assistant_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Assistant_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regroupe les outils générant des fichiers destinés à l&apos;envoi de votre DSIJ.
        /// </summary>
        internal static string MenuItem_DSIJ_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_DSIJ_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MenuItem_DSIJ_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_DSIJ_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclarations Dads-U / DsiJ.
        /// </summary>
        internal static string MenuItem_DSIJ_Titre {
            get {
                return ResourceManager.GetString("MenuItem_DSIJ_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous permet de connaître les actions de création de fichiers pour les déclarations sociales.
        /// </summary>
        internal static string MenuItem_Historiques_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Historiques_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historiques.
        /// </summary>
        internal static string MenuItem_Historiques_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Historiques_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permet de générer des fichiers au format xml pour l&apos;envoi des Salariés avec les salaires pour une Déclaration sociale.
        /// </summary>
        internal static string MenuItem_Nouvelle_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Nouvelle_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclarations Sociales Dsi-J.
        /// </summary>
        internal static string MenuItem_Nouvelle_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Nouvelle_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous permet de paramétrer les DSIJ pour la France.
        /// </summary>
        internal static string MenuItem_Parametrage_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Parametrage_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètrages.
        /// </summary>
        internal static string MenuItem_Parametrage_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Parametrage_Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regroupe la procédure permettant de transmettre les informations aux organismes sociaux et de suivre leurs états d&apos;avancements.
        /// </summary>
        internal static string MenuItem_Suivi_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Suivi_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi.
        /// </summary>
        internal static string MenuItem_Suivi_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Suivi_Titre", resourceCulture);
            }
        }
    }
}
