namespace CalneLia.Kernel {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée entre autres choses à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ContactsResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContactsResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Kernel.ContactsResources", typeof(ContactsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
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
        ///   Recherche une chaîne localisée semblable à This collaborator identity is already affected to an other linkup-id.
        ///Please contact your linkup administrator to update your collaborator..
        /// </summary>
        public static string CollaboratorConflict {
            get {
                return ResourceManager.GetString("CollaboratorConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collaborator on local not found in the distant&apos;s folder owner..
        /// </summary>
        public static string CollaboratorNotFound {
            get {
                return ResourceManager.GetString("CollaboratorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bad format on contact object..
        /// </summary>
        public static string ContactBadFormat {
            get {
                return ResourceManager.GetString("ContactBadFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This contact is linked to another distant user&apos;s contact ({0}: {1}) in the same folder..
        /// </summary>
        public static string ContactConflict {
            get {
                return ResourceManager.GetString("ContactConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact on distant is duplicated in the distant&apos;s folder owner ({0}..
        /// </summary>
        public static string ContactDuplicated {
            get {
                return ResourceManager.GetString("ContactDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LinkUp Cloud comunication failed with error http code {0}. Description: {1}..
        /// </summary>
        public static string ContactHttpError {
            get {
                return ResourceManager.GetString("ContactHttpError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact on distant not found in the distant&apos;s folder owner..
        /// </summary>
        public static string ContactNotFound {
            get {
                return ResourceManager.GetString("ContactNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contacts: {0}/{1}..
        /// </summary>
        public static string ContactsError {
            get {
                return ResourceManager.GetString("ContactsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The contact on distant you are linking to {0} is already linked to an other of your contacts ({1}: {2}) in the same folder. Please contact your linkup administrator to update your collaborators..
        /// </summary>
        public static string DuplicatedContactConflict {
            get {
                return ResourceManager.GetString("DuplicatedContactConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Found already duplicated contacts..
        /// </summary>
        public static string HaveDuplicatedContacts {
            get {
                return ResourceManager.GetString("HaveDuplicatedContacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sommes administrator of the LinkUp not found..
        /// </summary>
        public static string LURootAdministratorNotFound {
            get {
                return ResourceManager.GetString("LURootAdministratorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Process error between : {0} contact(s) conflict, {1} contact(s) not found on distant and {2} collaborator(s) not found on distant..
        /// </summary>
        public static string ProcessError {
            get {
                return ResourceManager.GetString("ProcessError", resourceCulture);
            }
        }
    }
}
