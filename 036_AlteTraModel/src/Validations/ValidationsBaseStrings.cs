/*
 * Strongly typed access to the localized validation strings. A lazily created ResourceManager
 * reads this assembly's ValidationsBaseStrings resources, and each static getter fetches one key
 * through it using the optional Culture override. The keys form groups for ModeValidation and
 * Traitement values and three parallel label sets prefixed Validation, ValidationInterface and
 * ValidationModel.
 */
namespace AlteTra.Model.Validations
{
  /// <summary>
  ///   Une classe de ressource fortement typée, destinée notamment à la recherche des chaînes localisées.
  /// </summary>
  // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
  // à l'aide d'un outil, tel que ResGen ou Visual Studio.
  // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
  // avec l'option /str ou régénérez votre projet VS.
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class ValidationsBaseStrings {
        /// <summary>
        /// Null until the first ResourceManager access, then shared by every lookup through this
        /// class and its subclass.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes GetString use the calling thread's CurrentUICulture. The
        /// field is static, so a value set here applies to the whole process.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal rather than private, so ValidationsStrings in the same assembly can derive from
        /// this class. Every member is static, so instances hold no state.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidationsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creation takes no lock: two threads arriving together may each build a manager,
                // and the field keeps the last one assigned.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name. If no resource set is
                    // found for it, the first GetString call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Validations.ValidationsBaseStrings", typeof(ValidationsBaseStrings).Assembly);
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
            // Assigning null restores lookups that follow the current thread's UI culture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each getter passes a literal key equal to its own name. Renaming a property leaves its
        /// key unchanged, but changing a literal needs a matching resource entry, or GetString
        /// returns null.
        /// </summary>
        public static string ModeValidationDemande {
            get {
                return ResourceManager.GetString("ModeValidationDemande", resourceCulture);
            }
        }
        
        public static string ModeValidationToujours {
            get {
                return ResourceManager.GetString("ModeValidationToujours", resourceCulture);
            }
        }

        /// <summary>
        /// Third of the three ModeValidation-prefixed keys, after Demande and Toujours.
        /// </summary>
        public static string ModeValidationAucune
        {
            get
            {
                return ResourceManager.GetString("ModeValidationAucune", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of four Traitement-prefixed keys: CreationDossier, CreationSalarie,
        /// EditionBulletin and EnvoiDUCS.
        /// </summary>
        public static string TraitementCreationDossier {
            get {
                return ResourceManager.GetString("TraitementCreationDossier", resourceCulture);
            }
        }
        
        public static string TraitementCreationSalarie {
            get {
                return ResourceManager.GetString("TraitementCreationSalarie", resourceCulture);
            }
        }
        
        public static string TraitementEditionBulletin {
            get {
                return ResourceManager.GetString("TraitementEditionBulletin", resourceCulture);
            }
        }

        public static string TraitementEnvoiDUCS {
            get {
                return ResourceManager.GetString("TraitementEnvoiDUCS", resourceCulture);
            }
        }

        /// <summary>
        /// Start of the plain Validation set: the bare key plus eight suffixes matching
        /// ValidationModel's property names. From here on, members follow case-insensitive
        /// alphabetical order, so the three label sets interleave.
        /// </summary>
        public static string Validation {
            get {
                return ResourceManager.GetString("Validation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each access goes back through the ResourceManager; this class caches the manager only,
        /// never the strings.
        /// </summary>
        public static string ValidationBlocageExpert {
            get {
                return ResourceManager.GetString("ValidationBlocageExpert", resourceCulture);
            }
        }
        
        public static string ValidationBlocageSage {
            get {
                return ResourceManager.GetString("ValidationBlocageSage", resourceCulture);
            }
        }
        
        /// <summary>
        /// ValidationInterface set: the bare key and the same eight suffixes as the plain set, plus
        /// one more.
        /// </summary>
        public static string ValidationInterface {
            get {
                return ResourceManager.GetString("ValidationInterface", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceBlocageExpert {
            get {
                return ResourceManager.GetString("ValidationInterfaceBlocageExpert", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceBlocageSage {
            get {
                return ResourceManager.GetString("ValidationInterfaceBlocageSage", resourceCulture);
            }
        }
        
        /// <summary>
        /// InstanceId exists only in the ValidationInterface set; neither the plain nor the
        /// ValidationModel set has a counterpart.
        /// </summary>
        public static string ValidationInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ValidationInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceLibelle {
            get {
                return ResourceManager.GetString("ValidationInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceModeExpert {
            get {
                return ResourceManager.GetString("ValidationInterfaceModeExpert", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceModeSage {
            get {
                return ResourceManager.GetString("ValidationInterfaceModeSage", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceNotificationExpert {
            get {
                return ResourceManager.GetString("ValidationInterfaceNotificationExpert", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceNotificationSage {
            get {
                return ResourceManager.GetString("ValidationInterfaceNotificationSage", resourceCulture);
            }
        }
        
        public static string ValidationInterfaceTraitementValide {
            get {
                return ResourceManager.GetString("ValidationInterfaceTraitementValide", resourceCulture);
            }
        }
        
        public static string ValidationLibelle {
            get {
                return ResourceManager.GetString("ValidationLibelle", resourceCulture);
            }
        }
        
        public static string ValidationModeExpert {
            get {
                return ResourceManager.GetString("ValidationModeExpert", resourceCulture);
            }
        }
        
        /// <summary>
        /// ValidationModel set: the bare key and the same eight suffixes as the plain set, without
        /// InstanceId.
        /// </summary>
        public static string ValidationModel {
            get {
                return ResourceManager.GetString("ValidationModel", resourceCulture);
            }
        }
        
        public static string ValidationModelBlocageExpert {
            get {
                return ResourceManager.GetString("ValidationModelBlocageExpert", resourceCulture);
            }
        }
        
        public static string ValidationModelBlocageSage {
            get {
                return ResourceManager.GetString("ValidationModelBlocageSage", resourceCulture);
            }
        }
        
        public static string ValidationModelLibelle {
            get {
                return ResourceManager.GetString("ValidationModelLibelle", resourceCulture);
            }
        }
        
        public static string ValidationModelModeExpert {
            get {
                return ResourceManager.GetString("ValidationModelModeExpert", resourceCulture);
            }
        }
        
        public static string ValidationModelModeSage {
            get {
                return ResourceManager.GetString("ValidationModelModeSage", resourceCulture);
            }
        }
        
        public static string ValidationModelNotificationExpert {
            get {
                return ResourceManager.GetString("ValidationModelNotificationExpert", resourceCulture);
            }
        }
        
        public static string ValidationModelNotificationSage {
            get {
                return ResourceManager.GetString("ValidationModelNotificationSage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last ValidationModel key. ValidationModeSage below belongs to the plain set again,
        /// because "ModeS" sorts after "Model".
        /// </summary>
        public static string ValidationModelTraitementValide {
            get {
                return ResourceManager.GetString("ValidationModelTraitementValide", resourceCulture);
            }
        }
        
        public static string ValidationModeSage {
            get {
                return ResourceManager.GetString("ValidationModeSage", resourceCulture);
            }
        }
        
        public static string ValidationNotificationExpert {
            get {
                return ResourceManager.GetString("ValidationNotificationExpert", resourceCulture);
            }
        }
        
        public static string ValidationNotificationSage {
            get {
                return ResourceManager.GetString("ValidationNotificationSage", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key that is in the resources but has no getter here can be read only through
        /// ResourceManager.GetString with its literal name.
        /// </summary>
        public static string ValidationTraitementValide {
            get {
                return ResourceManager.GetString("ValidationTraitementValide", resourceCulture);
            }
        }
    }
}
