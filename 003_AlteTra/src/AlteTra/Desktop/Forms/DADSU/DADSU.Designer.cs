namespace AlteTra.Desktop.Forms.DADSU {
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
    internal class DADSU {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DADSU() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Desktop.Forms.DADSU.DADSU", typeof(DADSU).Assembly);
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
        
        internal static System.Drawing.Bitmap DADSU_Erreur {
            get {
                object obj = ResourceManager.GetObject("DADSU_Erreur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DADSUEnCours {
            get {
                object obj = ResourceManager.GetObject("DADSUEnCours", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DADSUEnvoyee {
            get {
                object obj = ResourceManager.GetObject("DADSUEnvoyee", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FicheParametrage_TitreFenetre {
            get {
                return ResourceManager.GetString("FicheParametrage_TitreFenetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;GridEXLayoutData&gt;&lt;RootTable&gt;&lt;Columns Collection=&quot;true&quot;&gt;&lt;Column0 Key=&quot;NumeroRapprochement&quot;&gt;&lt;Caption&gt;#&lt;/Caption&gt;&lt;CellStyle&gt;&lt;TextAlignment&gt;Center&lt;/TextAlignment&gt;&lt;/CellStyle&gt;&lt;/Column0&gt;&lt;Column1 Key=&quot;Date&quot;&gt;&lt;Caption&gt;Date&lt;/Caption&gt;&lt;/Column1&gt;&lt;Column2 Key=&quot;EtablissementId&quot;&gt;&lt;Visible&gt;False&lt;/Visible&gt;&lt;Caption&gt;Établissement&lt;/Caption&gt;&lt;/Column2&gt;&lt;Column3 Key=&quot;Nom&quot;&gt;&lt;Caption&gt;Établissement&lt;/Caption&gt;&lt;Width&gt;121&lt;/Width&gt;&lt;/Column3&gt;&lt;Column4 Key=&quot;RgpId&quot;&gt;&lt;V [le reste de la chaîne a été tronqué]&quot;;.
        /// </summary>
        internal static string gridEXLayout2_LayoutString {
            get {
                return ResourceManager.GetString("gridEXLayout2.LayoutString", resourceCulture);
            }
        }
        
        internal static string ListeDADSU_Titre {
            get {
                return ResourceManager.GetString("ListeDADSU_Titre", resourceCulture);
            }
        }
        
        internal static string ListeParametrages_Titre {
            get {
                return ResourceManager.GetString("ListeParametrages_Titre", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ListeResume_DADSU_Logo {
            get {
                object obj = ResourceManager.GetObject("ListeResume_DADSU_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ListeResume_DADSU_Texte {
            get {
                return ResourceManager.GetString("ListeResume_DADSU_Texte", resourceCulture);
            }
        }
        
        internal static string ListeResume_DADSU_Titre {
            get {
                return ResourceManager.GetString("ListeResume_DADSU_Titre", resourceCulture);
            }
        }
        
        internal static string ListeResume_Parametrages_Texte {
            get {
                return ResourceManager.GetString("ListeResume_Parametrages_Texte", resourceCulture);
            }
        }
        
        internal static string ListeResume_Parametrages_Titre {
            get {
                return ResourceManager.GetString("ListeResume_Parametrages_Titre", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Assistant_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Assistant_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_Assistant_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_Assistant_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Assistant_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Assistant_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_DADSU_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_DADSU_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_DADSU_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_DADSU_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_DADSU_Titre {
            get {
                return ResourceManager.GetString("MenuItem_DADSU_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_Editeur_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Editeur_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_Editeur_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_Editeur_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Editeur_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Editeur_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_Historiques_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Historiques_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_Historiques_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_Historiques_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Historiques_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Historiques_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_Nouvelle_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Nouvelle_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_Nouvelle_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_Nouvelle_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Nouvelle_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Nouvelle_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_Parametrage_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_Parametrage_Contenu", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MenuItem_Parametrage_Logo {
            get {
                object obj = ResourceManager.GetObject("MenuItem_Parametrage_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MenuItem_Parametrage_Titre {
            get {
                return ResourceManager.GetString("MenuItem_Parametrage_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_SuiviAE_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_SuiviAE_Contenu", resourceCulture);
            }
        }
        
        internal static string MenuItem_SuiviAE_Titre {
            get {
                return ResourceManager.GetString("MenuItem_SuiviAE_Titre", resourceCulture);
            }
        }
        
        internal static string MenuItem_SuiviDADSU_Contenu {
            get {
                return ResourceManager.GetString("MenuItem_SuiviDADSU_Contenu", resourceCulture);
            }
        }
        
        internal static string MenuItem_SuiviDADSU_Titre {
            get {
                return ResourceManager.GetString("MenuItem_SuiviDADSU_Titre", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Declaration {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Declaration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Emetteur {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Emetteur", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Envoi {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Envoi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Etablissement {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Etablissement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Etablissements {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Etablissements", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Honoraires {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Honoraires", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Salarie {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Salarie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Salaries {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Salaries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NouvelleDADSU_Type {
            get {
                object obj = ResourceManager.GetObject("NouvelleDADSU_Type", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
