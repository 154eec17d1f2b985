namespace CalneLia.Kernel {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée entre autres choses à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LinkUpResources {
        
        public static global::System.Resources.ResourceManager resourceMan;
        
        public static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public LinkUpResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Kernel.LinkUpResources", typeof(LinkUpResources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à An error occured. Can&apos;t activate this service..
        /// </summary>
        internal static string ActivateServiceFailed {
            get {
                return ResourceManager.GetString("ActivateServiceFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web service URL found..
        /// </summary>
        internal static string ActivateServiceSucceeded {
            get {
                return ResourceManager.GetString("ActivateServiceSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentication failed with status =&gt; {0}.
        /// </summary>
        public static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentication required.
        /// </summary>
        internal static string AuthenticationRequired {
            get {
                return ResourceManager.GetString("AuthenticationRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Access validation succeeded.
        /// </summary>
        internal static string AuthenticationValidated {
            get {
                return ResourceManager.GetString("AuthenticationValidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This connector is already linked with the cloud connector of Id={0}. You can&apos;t have multiple folders to one connector..
        /// </summary>
        internal static string CloudConnectorConflict {
            get {
                return ResourceManager.GetString("CloudConnectorConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We found the current email {0} to be missing on the collaborator with the linkup-id=&quot;{1}&quot;. We have updated the collaborator`s email address on the linkup directory..
        /// </summary>
        internal static string CollaboratorEmail {
            get {
                return ResourceManager.GetString("CollaboratorEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We are sorry but the collaborator associated with your email address {0} is not a LinkUp collaborator, we therefore cannot synchronize...
        /// </summary>
        internal static string CollaboratorNotLinkUpUser {
            get {
                return ResourceManager.GetString("CollaboratorNotLinkUpUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Process complete..
        /// </summary>
        internal static string CompletedProcess {
            get {
                return ResourceManager.GetString("CompletedProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connector contacts synchronization is not enable on this distant..
        /// </summary>
        internal static string ContactsSynchronizationNotWorkable {
            get {
                return ResourceManager.GetString("ContactsSynchronizationNotWorkable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unregestered..
        /// </summary>
        internal static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Some emails are in conflict with one of your synchronized folder: {0}..
        /// </summary>
        internal static string EmailConflict {
            get {
                return ResourceManager.GetString("EmailConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your emails addresses have been updated on your cloud plateforme service..
        /// </summary>
        internal static string EmailUpdated {
            get {
                return ResourceManager.GetString("EmailUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collaborators emails addresses conflict(s) was/were found on your cloud plateforme service..
        /// </summary>
        internal static string EmailUpdateNeeded {
            get {
                return ResourceManager.GetString("EmailUpdateNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your emails addresses are already up to date..
        /// </summary>
        internal static string EmailUpToDate {
            get {
                return ResourceManager.GetString("EmailUpToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forbidden. You don&apos;t have enough access rights..
        /// </summary>
        internal static string Forbidden {
            get {
                return ResourceManager.GetString("Forbidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to contact with your cloud service.
        ///Please check your authentication token and url configuration..
        /// </summary>
        internal static string HttpError {
            get {
                return ResourceManager.GetString("HttpError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LinkUp error..
        /// </summary>
        internal static string LinkUpError {
            get {
                return ResourceManager.GetString("LinkUpError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LinkUp error: {0}.
        /// </summary>
        internal static string LinkUpMessage {
            get {
                return ResourceManager.GetString("LinkUpMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your auto synchronization has been paused : your cloud token is expiried. Please refresh your token..
        /// </summary>
        public static string LU_ServiceTokenDateExpiried {
            get {
                return ResourceManager.GetString("LU_ServiceTokenDateExpiried", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your auto synchronization has been paused : your cloud token is undefined. Please authenticate...
        /// </summary>
        public static string LU_ServiceTokenToAuthenticate {
            get {
                return ResourceManager.GetString("LU_ServiceTokenToAuthenticate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You choose to cancel the OAuth2 authentication..
        /// </summary>
        internal static string OAuth2Cancel {
            get {
                return ResourceManager.GetString("OAuth2Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occurred during authentication process : {0}..
        /// </summary>
        internal static string OAuth2Error {
            get {
                return ResourceManager.GetString("OAuth2Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentication failed..
        /// </summary>
        internal static string OAuth2Failed {
            get {
                return ResourceManager.GetString("OAuth2Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your cloud token is {0}, valid until {1}.
        /// </summary>
        internal static string OAuth2Token {
            get {
                return ResourceManager.GetString("OAuth2Token", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to remove your LinkUp-id?.
        /// </summary>
        internal static string RemovingQuestion {
            get {
                return ResourceManager.GetString("RemovingQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sommes administrator required..
        /// </summary>
        internal static string RootAdministratorNeeded {
            get {
                return ResourceManager.GetString("RootAdministratorNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your linkup collaborator (SageId={0}) is conflicting with your folder owner contact ({1}: {2}). Please check your SageId and linkupId as described in your General Condition of Use..
        /// </summary>
        internal static string SageIdConflict {
            get {
                return ResourceManager.GetString("SageIdConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This SageId is linked with several LinkUp folder owner collaborators. Please unlink services..
        /// </summary>
        internal static string SageIdConflit {
            get {
                return ResourceManager.GetString("SageIdConflit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service activated..
        /// </summary>
        internal static string ServiceActivated {
            get {
                return ResourceManager.GetString("ServiceActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service correctly disabled..
        /// </summary>
        internal static string ServiceCorrectlyDisabled {
            get {
                return ResourceManager.GetString("ServiceCorrectlyDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service not activated..
        /// </summary>
        internal static string ServiceNotActivated {
            get {
                return ResourceManager.GetString("ServiceNotActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured: service is not correctly disabled..
        /// </summary>
        internal static string ServiceNotCorrectlyDisabled {
            get {
                return ResourceManager.GetString("ServiceNotCorrectlyDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message: {0}
        ///Status: {1}
        ///IsEnable: {2}
        ///ExpirationDate: {3}.
        /// </summary>
        internal static string ServiceTokenDetail {
            get {
                return ResourceManager.GetString("ServiceTokenDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unauthorized..
        /// </summary>
        internal static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unknown error..
        /// </summary>
        internal static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à One or more emails addresses don&apos;t match with LinkUp archives.
        ///Do you want to update these ones ?.
        /// </summary>
        internal static string UpdateEmailQuestion {
            get {
                return ResourceManager.GetString("UpdateEmailQuestion", resourceCulture);
            }
        }
    }
}
