using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Text;
namespace CalneLia.Kernel.Gui.Forms.Administration {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AuthenticationServiceActivationFormResource {
        
        /// <summary>
        /// Created lazily on first access and kept for the whole process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups follow the current UI culture of the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AuthenticationServiceActivationFormResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Unsynchronised: two threads may each build a manager, and the last one assigned
                // is kept; both read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded .resources name, namespace plus class,
                    // or every lookup returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Kernel.Gui.Forms.Administration.AuthenticationServiceActivationFormResource", typeof(AuthenticationServiceActivationFormResource).GetTypeInfo().Assembly);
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
                // Affects every property of this class, for all callers, from the next lookup on.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherches une chaîne localisée semblable à Le nouveau Service d'Authentification Sage facilite la connexion sécurisée aux services Sage. 
        ///
        ///Pour l&apos;activer sur votre cabinet, cliquez sur le bouton
        ///&quot; {0} &quot; ci-après.
        /// </summary>
        public static string AuthenticationServiceActivationFormMainMessage {
            get {
                // The text has a {0} placeholder for the button label; SetMainMessage shows it as
                // is, with no formatting.
                return ResourceManager.GetString("AuthenticationServiceActivationFormMainMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherches une chaîne localisée semblable à Éditeur de paramétrage du Service d&apos;Authentification Sage déverouillé pour votre usage uniquement. Veuillez ne pas stocker tel quel les secrets confidentiels (id client, client secret) de ce Service dans les fichiers non chiffrés.
        /// </summary>
        public static string AuthenticationServiceActivationFormPendingCloseMessage {
            get {
                // Used as the reminder shown when the dialog closes without activation.
                return ResourceManager.GetString("AuthenticationServiceActivationFormPendingCloseMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherches une chaîne localisée semblable à Accès comptabilité.
        /// </summary>
        public static string AuthenticationServiceActivationPresenterAccessAccounting {
            get {
                // Also used as the Cancel button text once the dialog is opened for a
                // collaborateur.
                return ResourceManager.GetString("AuthenticationServiceActivationPresenterAccessAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherches une ressource de type System.Drawing.Bitmap semblable à (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap information_16 {
            get {
                // Returns null when the resource is missing; the cast then gives a null Bitmap
                // without throwing.
                object obj = ResourceManager.GetObject("information_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherches une ressource de type System.Drawing.Bitmap semblable à (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap information_24 {
            get {
                object obj = ResourceManager.GetObject("information_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
