namespace AlteTra.Desktop.Forms.Tools {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée entre autres à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Tools {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tools() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Desktop.Forms.Tools.Tools", typeof(Tools).Assembly);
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
        
        internal static System.Drawing.Icon Actualiser {
            get {
                object obj = ResourceManager.GetObject("Actualiser", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Aide_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Aide_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Aide_Text {
            get {
                return ResourceManager.GetString("Bouton_Aide_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Ajouter_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Ajouter_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Ajouter_Text {
            get {
                return ResourceManager.GetString("Bouton_Ajouter_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Annuler_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Annuler_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Annuler_Text {
            get {
                return ResourceManager.GetString("Bouton_Annuler_Text", resourceCulture);
            }
        }
        
        internal static string Bouton_Fermer_Text {
            get {
                return ResourceManager.GetString("Bouton_Fermer_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Modifier_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Modifier_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Modifier_Text {
            get {
                return ResourceManager.GetString("Bouton_Modifier_Text", resourceCulture);
            }
        }
        
        internal static string Bouton_OK_Text {
            get {
                return ResourceManager.GetString("Bouton_OK_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Supprimer_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Supprimer_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Supprimer_Text {
            get {
                return ResourceManager.GetString("Bouton_Supprimer_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Bouton_Valider_Image {
            get {
                object obj = ResourceManager.GetObject("Bouton_Valider_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Bouton_Valider_Text {
            get {
                return ResourceManager.GetString("Bouton_Valider_Text", resourceCulture);
            }
        }
        
        internal static string Bouton_ValiderEtQuitter_Text {
            get {
                return ResourceManager.GetString("Bouton_ValiderEtQuitter_Text", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Colonnes {
            get {
                object obj = ResourceManager.GetObject("Colonnes", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Envoyer_16 {
            get {
                object obj = ResourceManager.GetObject("Envoyer_16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Excel {
            get {
                object obj = ResourceManager.GetObject("Excel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Filtre {
            get {
                object obj = ResourceManager.GetObject("Filtre", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Fermer_Image {
            get {
                object obj = ResourceManager.GetObject("Panel_Fermer_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Panel_Ouvrir_Image {
            get {
                object obj = ResourceManager.GetObject("Panel_Ouvrir_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ResumeControl_AucuneDonnee {
            get {
                return ResourceManager.GetString("ResumeControl_AucuneDonnee", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Supprimer_12 {
            get {
                object obj = ResourceManager.GetObject("Supprimer_12", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
