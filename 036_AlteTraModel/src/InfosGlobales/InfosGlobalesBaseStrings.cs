#pragma warning disable 1591

namespace AlteTra.Model.InfosGlobales {
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen or Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou recréez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class InfosGlobalesBaseStrings {
        
        /// <summary>
        /// Holds the manager built on the first read of ResourceManager and reused afterwards. It
        /// stays null until then, so nothing is set up for code that never touches a string
        /// property. Being static, this one instance serves every caller of every property in the
        /// application domain.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// The culture passed to every GetString call below. It is null by default, and then the
        /// ResourceManager picks the current thread's CurrentUICulture at each lookup. A non-null
        /// value overrides that for all threads at once, because the field is static.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty. Every member is static, so no instance is needed,
        /// and keeping the constructor non-public stops other assemblies from creating one. The
        /// attribute silences the code-analysis rule that would otherwise flag this constructor as
        /// never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InfosGlobalesBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation happens on first access only. Building the manager does not yet
                // read any resource data. Resource sets for a culture are located and loaded when
                // GetString first asks for that culture.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources built
                    // from the .resx, which here is the namespace plus the class name. The search
                    // starts in the assembly that contains this class, and culture-specific
                    // variants come from satellite assemblies named after it. If the resource file
                    // is renamed or moved to another namespace without updating this string,
                    // property reads fail with MissingManifestResourceException once no neutral
                    // resources can be found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.InfosGlobales.InfosGlobalesBaseStrings", typeof(InfosGlobalesBaseStrings).Assembly);
                    // The manager is stored through a local, so the field goes from null to a
                    // fully constructed manager in a single assignment.
                    resourceMan = temp;
                }
                // Returns the cached manager. It keeps its own per-culture cache of loaded
                // resource sets, so repeated reads of the string properties do not reload the
                // embedded resources.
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
                // Returns the override exactly as it was set, or null when none has been set, in
                // which case lookups follow each thread's UI culture.
                return resourceCulture;
            }
            set {
                // Any CultureInfo is accepted, including null, and nothing is validated. Example:
                // setting Culture to fr-FR makes Ape look in fr-FR resources, then fr, then the
                // neutral ones, even on a thread whose UI culture is en-US. Setting it back to
                // null restores per-thread selection. The change is seen by every later read on
                // every thread.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property works the same way. Its key is the literal inside the call, which
        /// matches the property name, and its result is the entry for the current culture after
        /// fallback through parent cultures to the neutral resources. If no culture, the neutral
        /// one included, has an entry with that key, GetString returns null rather than throwing,
        /// so callers may receive null. Keys are compared case-sensitively, so a .resx entry named
        /// ape would not be found by this getter.
        /// </summary>
        public static string Ape {
            get {
                // The table is read on every call and the string is not stored, so changing
                // Culture between two reads of Ape can yield two different texts.
                return ResourceManager.GetString("Ape", resourceCulture);
            }
        }
        
        /// <summary>
        /// ApeCode and the following Ape keys are independent entries. Editing the text of Ape in
        /// the .resx has no effect on ApeCode, ApeLibelle or the Interface, Model and Naf variants,
        /// and each of these must be updated on its own.
        /// </summary>
        public static string ApeCode {
            get {
                return ResourceManager.GetString("ApeCode", resourceCulture);
            }
        }
        
        public static string ApeInterface {
            get {
                return ResourceManager.GetString("ApeInterface", resourceCulture);
            }
        }
        
        public static string ApeInterfaceCode {
            get {
                return ResourceManager.GetString("ApeInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key keeps the mixed case of the property name exactly, including the upper-case
        /// suffix. A .resx entry whose name differs only in case would not match, and this getter
        /// would then return null.
        /// </summary>
        public static string ApeInterfaceCodeAPE {
            get {
                return ResourceManager.GetString("ApeInterfaceCodeAPE", resourceCulture);
            }
        }
        
        public static string ApeInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ApeInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ApeInterfaceLibelle {
            get {
                return ResourceManager.GetString("ApeInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ApeLibelle {
            get {
                return ResourceManager.GetString("ApeLibelle", resourceCulture);
            }
        }
        
        public static string ApeModel {
            get {
                return ResourceManager.GetString("ApeModel", resourceCulture);
            }
        }
        
        public static string ApeModelCode {
            get {
                return ResourceManager.GetString("ApeModelCode", resourceCulture);
            }
        }
        
        public static string ApeModelLibelle {
            get {
                return ResourceManager.GetString("ApeModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Naf variants have only Interface, Code and Libelle keys in this class, and no
        /// ApeNafModel key is exposed here.
        /// </summary>
        public static string ApeNafInterface {
            get {
                return ResourceManager.GetString("ApeNafInterface", resourceCulture);
            }
        }
        
        public static string ApeNafInterfaceCode {
            get {
                return ResourceManager.GetString("ApeNafInterfaceCode", resourceCulture);
            }
        }
        
        public static string ApeNafInterfaceLibelle {
            get {
                return ResourceManager.GetString("ApeNafInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has only Interface-prefixed keys, with no bare or Model forms, unlike Ape
        /// just above. Nothing at runtime derives a key from another, so each label has to exist as
        /// its own entry.
        /// </summary>
        public static string CaracteristiqueActiviteInterface {
            get {
                return ResourceManager.GetString("CaracteristiqueActiviteInterface", resourceCulture);
            }
        }
        
        public static string CaracteristiqueActiviteInterfaceCode {
            get {
                return ResourceManager.GetString("CaracteristiqueActiviteInterfaceCode", resourceCulture);
            }
        }
        
        public static string CaracteristiqueActiviteInterfaceLibelle {
            get {
                return ResourceManager.GetString("CaracteristiqueActiviteInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Categorie has bare keys such as DureeMensuelleDeTravail, Unite and Desactive, and
        /// Interface keys such as CodeASSEDIC, TypeConvention and CategorieProfessionnelle. The two
        /// sets overlap only in Code and Libelle. Since every key is separate, a text wanted in
        /// both sets must be entered twice in the .resx.
        /// </summary>
        public static string Categorie {
            get {
                return ResourceManager.GetString("Categorie", resourceCulture);
            }
        }
        
        public static string CategorieCode {
            get {
                return ResourceManager.GetString("CategorieCode", resourceCulture);
            }
        }
        
        public static string CategorieDefault {
            get {
                return ResourceManager.GetString("CategorieDefault", resourceCulture);
            }
        }
        
        public static string CategorieDesactive {
            get {
                return ResourceManager.GetString("CategorieDesactive", resourceCulture);
            }
        }
        
        public static string CategorieDureeMensuelleDeTravail {
            get {
                return ResourceManager.GetString("CategorieDureeMensuelleDeTravail", resourceCulture);
            }
        }
        
        public static string CategorieInterface {
            get {
                return ResourceManager.GetString("CategorieInterface", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceCategorieProfessionnelle {
            get {
                return ResourceManager.GetString("CategorieInterfaceCategorieProfessionnelle", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceCode {
            get {
                return ResourceManager.GetString("CategorieInterfaceCode", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceCodeASSEDIC {
            get {
                return ResourceManager.GetString("CategorieInterfaceCodeASSEDIC", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceId {
            get {
                return ResourceManager.GetString("CategorieInterfaceId", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceLibelle {
            get {
                return ResourceManager.GetString("CategorieInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceStatutCategoriel {
            get {
                return ResourceManager.GetString("CategorieInterfaceStatutCategoriel", resourceCulture);
            }
        }
        
        public static string CategorieInterfaceTypeConvention {
            get {
                return ResourceManager.GetString("CategorieInterfaceTypeConvention", resourceCulture);
            }
        }
        
        public static string CategorieLibelle {
            get {
                return ResourceManager.GetString("CategorieLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Enum-named keys from here on form groups with one key per value name, four in this
        /// group. Any code that builds such a key by joining a group prefix and a value name and
        /// then calls ResourceManager.GetString gets null for a name with no matching entry, not an
        /// error.
        /// </summary>
        public static string CategorieProfessionnelleEnumApprenti {
            get {
                return ResourceManager.GetString("CategorieProfessionnelleEnumApprenti", resourceCulture);
            }
        }
        
        public static string CategorieProfessionnelleEnumCadre {
            get {
                return ResourceManager.GetString("CategorieProfessionnelleEnumCadre", resourceCulture);
            }
        }
        
        public static string CategorieProfessionnelleEnumDirigeant {
            get {
                return ResourceManager.GetString("CategorieProfessionnelleEnumDirigeant", resourceCulture);
            }
        }
        
        public static string CategorieProfessionnelleEnumDivers {
            get {
                return ResourceManager.GetString("CategorieProfessionnelleEnumDivers", resourceCulture);
            }
        }
        
        public static string CategorieStatutCategoriel {
            get {
                return ResourceManager.GetString("CategorieStatutCategoriel", resourceCulture);
            }
        }
        
        public static string CategorieStatutConventionnel {
            get {
                return ResourceManager.GetString("CategorieStatutConventionnel", resourceCulture);
            }
        }
        
        public static string CategorieType {
            get {
                return ResourceManager.GetString("CategorieType", resourceCulture);
            }
        }
        
        public static string CategorieUnite {
            get {
                return ResourceManager.GetString("CategorieUnite", resourceCulture);
            }
        }
        
        /// <summary>
        /// Contrat has three families of keys: bare, Interface and Model. Only the Interface family
        /// carries CodeASSEDIC, CodeDADSU, CodeDUE and InstanceId, so those labels exist once and
        /// are not shared with the other two families.
        /// </summary>
        public static string Contrat {
            get {
                return ResourceManager.GetString("Contrat", resourceCulture);
            }
        }
        
        public static string ContratCode {
            get {
                return ResourceManager.GetString("ContratCode", resourceCulture);
            }
        }
        
        public static string ContratInterface {
            get {
                return ResourceManager.GetString("ContratInterface", resourceCulture);
            }
        }
        
        public static string ContratInterfaceCode {
            get {
                return ResourceManager.GetString("ContratInterfaceCode", resourceCulture);
            }
        }
        
        public static string ContratInterfaceCodeASSEDIC {
            get {
                return ResourceManager.GetString("ContratInterfaceCodeASSEDIC", resourceCulture);
            }
        }
        
        public static string ContratInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("ContratInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string ContratInterfaceCodeDUE {
            get {
                return ResourceManager.GetString("ContratInterfaceCodeDUE", resourceCulture);
            }
        }
        
        public static string ContratInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ContratInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ContratInterfaceLibelle {
            get {
                return ResourceManager.GetString("ContratInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ContratLibelle {
            get {
                return ResourceManager.GetString("ContratLibelle", resourceCulture);
            }
        }
        
        public static string ContratModel {
            get {
                return ResourceManager.GetString("ContratModel", resourceCulture);
            }
        }
        
        public static string ContratModelCode {
            get {
                return ResourceManager.GetString("ContratModelCode", resourceCulture);
            }
        }
        
        public static string ContratModelLibelle {
            get {
                return ResourceManager.GetString("ContratModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// ContratParticulier keys start with the Contrat prefix but are separate entries. Reading
        /// ContratCode never falls back to ContratParticulierCode or the reverse, because
        /// ResourceManager falls back only through parent cultures and never through similar key
        /// names. ZoneAidee appears in all three ContratParticulier families.
        /// </summary>
        public static string ContratParticulier {
            get {
                return ResourceManager.GetString("ContratParticulier", resourceCulture);
            }
        }
        
        public static string ContratParticulierCode {
            get {
                return ResourceManager.GetString("ContratParticulierCode", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterface {
            get {
                return ResourceManager.GetString("ContratParticulierInterface", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceCode {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceCode", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceCodeASSEDIC {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceCodeASSEDIC", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceCodeDUE {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceCodeDUE", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceLibelle {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ContratParticulierInterfaceZoneAidee {
            get {
                return ResourceManager.GetString("ContratParticulierInterfaceZoneAidee", resourceCulture);
            }
        }
        
        public static string ContratParticulierLibelle {
            get {
                return ResourceManager.GetString("ContratParticulierLibelle", resourceCulture);
            }
        }
        
        public static string ContratParticulierModel {
            get {
                return ResourceManager.GetString("ContratParticulierModel", resourceCulture);
            }
        }
        
        public static string ContratParticulierModelCode {
            get {
                return ResourceManager.GetString("ContratParticulierModelCode", resourceCulture);
            }
        }
        
        public static string ContratParticulierModelLibelle {
            get {
                return ResourceManager.GetString("ContratParticulierModelLibelle", resourceCulture);
            }
        }
        
        public static string ContratParticulierModelZoneAidee {
            get {
                return ResourceManager.GetString("ContratParticulierModelZoneAidee", resourceCulture);
            }
        }
        
        public static string ContratParticulierZoneAidee {
            get {
                return ResourceManager.GetString("ContratParticulierZoneAidee", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only bare keys exist for ControleParametrable, covering dates, level, message, type,
        /// blocking and activation fields. It has no Interface or Model variants, so these are the
        /// only labels this class exposes for it.
        /// </summary>
        public static string ControleParametrable {
            get {
                return ResourceManager.GetString("ControleParametrable", resourceCulture);
            }
        }
        
        public static string ControleParametrableBlocageChangementPeriode {
            get {
                return ResourceManager.GetString("ControleParametrableBlocageChangementPeriode", resourceCulture);
            }
        }
        
        public static string ControleParametrableCode {
            get {
                return ResourceManager.GetString("ControleParametrableCode", resourceCulture);
            }
        }
        
        public static string ControleParametrableConditionActivation {
            get {
                return ResourceManager.GetString("ControleParametrableConditionActivation", resourceCulture);
            }
        }
        
        public static string ControleParametrableDateDebut {
            get {
                return ResourceManager.GetString("ControleParametrableDateDebut", resourceCulture);
            }
        }
        
        public static string ControleParametrableDateFin {
            get {
                return ResourceManager.GetString("ControleParametrableDateFin", resourceCulture);
            }
        }
        
        public static string ControleParametrableDesactive {
            get {
                return ResourceManager.GetString("ControleParametrableDesactive", resourceCulture);
            }
        }
        
        public static string ControleParametrableLibelle {
            get {
                return ResourceManager.GetString("ControleParametrableLibelle", resourceCulture);
            }
        }
        
        public static string ControleParametrableMessage {
            get {
                return ResourceManager.GetString("ControleParametrableMessage", resourceCulture);
            }
        }
        
        public static string ControleParametrableNiveau {
            get {
                return ResourceManager.GetString("ControleParametrableNiveau", resourceCulture);
            }
        }
        
        public static string ControleParametrableType {
            get {
                return ResourceManager.GetString("ControleParametrableType", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConventionCollective has bare, Interface and Model keys, and Profil keys further down.
        /// The families differ: CodeCiBTP exists only in the bare form, while MoisConges, Id and
        /// InstanceId appear only in the Interface family.
        /// </summary>
        public static string ConventionCollective {
            get {
                return ResourceManager.GetString("ConventionCollective", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveCode {
            get {
                return ResourceManager.GetString("ConventionCollectiveCode", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveCodeBrochure {
            get {
                return ResourceManager.GetString("ConventionCollectiveCodeBrochure", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveCodeCiBTP {
            get {
                return ResourceManager.GetString("ConventionCollectiveCodeCiBTP", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveCodeIDCC {
            get {
                return ResourceManager.GetString("ConventionCollectiveCodeIDCC", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveDesactivee {
            get {
                return ResourceManager.GetString("ConventionCollectiveDesactivee", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveDescription {
            get {
                return ResourceManager.GetString("ConventionCollectiveDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// GrilleSalaireGeree and GrilleSalarieGeree, next, differ only in the order of two letters
        /// and are two distinct keys. Each getter finds only its own entry, so editing one text
        /// leaves the other unchanged, and removing either entry makes only that getter return
        /// null.
        /// </summary>
        public static string ConventionCollectiveGrilleSalaireGeree {
            get {
                return ResourceManager.GetString("ConventionCollectiveGrilleSalaireGeree", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveGrilleSalarieGeree {
            get {
                return ResourceManager.GetString("ConventionCollectiveGrilleSalarieGeree", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveIdGroupeConvention {
            get {
                return ResourceManager.GetString("ConventionCollectiveIdGroupeConvention", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterface {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterface", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceCode {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceCode", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceCodeBrochure {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceCodeBrochure", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceCodeIDCC {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceCodeIDCC", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceDescription {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceDescription", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceId {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceId", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceIdGroupeConvention {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceIdGroupeConvention", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceLibelle {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceMoisConges {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceMoisConges", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceType {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceType", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveInterfaceUtilisee {
            get {
                return ResourceManager.GetString("ConventionCollectiveInterfaceUtilisee", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveLibelle {
            get {
                return ResourceManager.GetString("ConventionCollectiveLibelle", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModel {
            get {
                return ResourceManager.GetString("ConventionCollectiveModel", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelCode {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelCode", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelCodeBrochure {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelCodeBrochure", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelCodeIDCC {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelCodeIDCC", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelDescription {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelDescription", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelIdGroupeConvention {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelIdGroupeConvention", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelLibelle {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelLibelle", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelType {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelType", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveModelUtilisee {
            get {
                return ResourceManager.GetString("ConventionCollectiveModelUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        /// Besides the entity label, the Profil keys each carry only an IdConventionCollective
        /// field, in bare, Interface and Model forms.
        /// </summary>
        public static string ConventionCollectiveProfil {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfil", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveProfilIdConventionCollective {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfilIdConventionCollective", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveProfilInterface {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfilInterface", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveProfilInterfaceIdConventionCollective {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfilInterfaceIdConventionCollective", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveProfilModel {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfilModel", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveProfilModelIdConventionCollective {
            get {
                return ResourceManager.GetString("ConventionCollectiveProfilModelIdConventionCollective", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveType {
            get {
                return ResourceManager.GetString("ConventionCollectiveType", resourceCulture);
            }
        }
        
        public static string ConventionCollectiveUtilisee {
            get {
                return ResourceManager.GetString("ConventionCollectiveUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        /// Emploi follows the Contrat layout on a smaller scale. The Interface family adds
        /// CodeDADSU, CodeDUE and InstanceId, while the bare and Model keys stop at Code and
        /// Libelle.
        /// </summary>
        public static string Emploi {
            get {
                return ResourceManager.GetString("Emploi", resourceCulture);
            }
        }
        
        public static string EmploiCode {
            get {
                return ResourceManager.GetString("EmploiCode", resourceCulture);
            }
        }
        
        public static string EmploiInterface {
            get {
                return ResourceManager.GetString("EmploiInterface", resourceCulture);
            }
        }
        
        public static string EmploiInterfaceCode {
            get {
                return ResourceManager.GetString("EmploiInterfaceCode", resourceCulture);
            }
        }
        
        public static string EmploiInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("EmploiInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string EmploiInterfaceCodeDUE {
            get {
                return ResourceManager.GetString("EmploiInterfaceCodeDUE", resourceCulture);
            }
        }
        
        public static string EmploiInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EmploiInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string EmploiInterfaceLibelle {
            get {
                return ResourceManager.GetString("EmploiInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string EmploiLibelle {
            get {
                return ResourceManager.GetString("EmploiLibelle", resourceCulture);
            }
        }
        
        public static string EmploiModel {
            get {
                return ResourceManager.GetString("EmploiModel", resourceCulture);
            }
        }
        
        public static string EmploiModelCode {
            get {
                return ResourceManager.GetString("EmploiModelCode", resourceCulture);
            }
        }
        
        public static string EmploiModelLibelle {
            get {
                return ResourceManager.GetString("EmploiModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupeConvention keys follow the plain pattern: Code and Libelle in each family, plus
        /// InstanceId for the Interface family. The IdGroupeConvention keys under
        /// ConventionCollective are separate texts from these.
        /// </summary>
        public static string GroupeConvention {
            get {
                return ResourceManager.GetString("GroupeConvention", resourceCulture);
            }
        }
        
        public static string GroupeConventionCode {
            get {
                return ResourceManager.GetString("GroupeConventionCode", resourceCulture);
            }
        }
        
        public static string GroupeConventionInterface {
            get {
                return ResourceManager.GetString("GroupeConventionInterface", resourceCulture);
            }
        }
        
        public static string GroupeConventionInterfaceCode {
            get {
                return ResourceManager.GetString("GroupeConventionInterfaceCode", resourceCulture);
            }
        }
        
        public static string GroupeConventionInterfaceInstanceId {
            get {
                return ResourceManager.GetString("GroupeConventionInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string GroupeConventionInterfaceLibelle {
            get {
                return ResourceManager.GetString("GroupeConventionInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string GroupeConventionLibelle {
            get {
                return ResourceManager.GetString("GroupeConventionLibelle", resourceCulture);
            }
        }
        
        public static string GroupeConventionModel {
            get {
                return ResourceManager.GetString("GroupeConventionModel", resourceCulture);
            }
        }
        
        public static string GroupeConventionModelCode {
            get {
                return ResourceManager.GetString("GroupeConventionModelCode", resourceCulture);
            }
        }
        
        public static string GroupeConventionModelLibelle {
            get {
                return ResourceManager.GetString("GroupeConventionModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// JourFerie keys cover Fixe, Jour and Libelle in all three families, and the Interface
        /// family alone adds Code, Id and InstanceId. A missing translation for JourFerieJour in a
        /// specific culture falls back to the neutral JourFerieJour text, not to
        /// JourFerieModelJour.
        /// </summary>
        public static string JourFerie {
            get {
                return ResourceManager.GetString("JourFerie", resourceCulture);
            }
        }
        
        public static string JourFerieFixe {
            get {
                return ResourceManager.GetString("JourFerieFixe", resourceCulture);
            }
        }
        
        public static string JourFerieInterface {
            get {
                return ResourceManager.GetString("JourFerieInterface", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceCode {
            get {
                return ResourceManager.GetString("JourFerieInterfaceCode", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceFixe {
            get {
                return ResourceManager.GetString("JourFerieInterfaceFixe", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceId {
            get {
                return ResourceManager.GetString("JourFerieInterfaceId", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceInstanceId {
            get {
                return ResourceManager.GetString("JourFerieInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceJour {
            get {
                return ResourceManager.GetString("JourFerieInterfaceJour", resourceCulture);
            }
        }
        
        public static string JourFerieInterfaceLibelle {
            get {
                return ResourceManager.GetString("JourFerieInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string JourFerieJour {
            get {
                return ResourceManager.GetString("JourFerieJour", resourceCulture);
            }
        }
        
        public static string JourFerieLibelle {
            get {
                return ResourceManager.GetString("JourFerieLibelle", resourceCulture);
            }
        }
        
        public static string JourFerieModel {
            get {
                return ResourceManager.GetString("JourFerieModel", resourceCulture);
            }
        }
        
        public static string JourFerieModelFixe {
            get {
                return ResourceManager.GetString("JourFerieModelFixe", resourceCulture);
            }
        }
        
        public static string JourFerieModelJour {
            get {
                return ResourceManager.GetString("JourFerieModelJour", resourceCulture);
            }
        }
        
        public static string JourFerieModelLibelle {
            get {
                return ResourceManager.GetString("JourFerieModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// MotifRuptureContrat has Code and Libelle in its bare and Model forms. Its Interface
        /// family adds CodeASSEDIC, CodeDADSU and InstanceId, but unlike Contrat there is no
        /// CodeDUE key.
        /// </summary>
        public static string MotifRuptureContrat {
            get {
                return ResourceManager.GetString("MotifRuptureContrat", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratCode {
            get {
                return ResourceManager.GetString("MotifRuptureContratCode", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterface {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterface", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterfaceCode {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterfaceCode", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterfaceCodeASSEDIC {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterfaceCodeASSEDIC", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterfaceInstanceId {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratInterfaceLibelle {
            get {
                return ResourceManager.GetString("MotifRuptureContratInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratLibelle {
            get {
                return ResourceManager.GetString("MotifRuptureContratLibelle", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratModel {
            get {
                return ResourceManager.GetString("MotifRuptureContratModel", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratModelCode {
            get {
                return ResourceManager.GetString("MotifRuptureContratModelCode", resourceCulture);
            }
        }
        
        public static string MotifRuptureContratModelLibelle {
            get {
                return ResourceManager.GetString("MotifRuptureContratModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// ParametresGeneraux keys come in a main set and a TMP set. The TMP keys mirror IdElement,
        /// Key, TypeFactory and Valeur. Each mirrored pair is two entries, so both must be changed
        /// together if they should show the same text.
        /// </summary>
        public static string ParametresGeneraux {
            get {
                return ResourceManager.GetString("ParametresGeneraux", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxIdElement {
            get {
                return ResourceManager.GetString("ParametresGenerauxIdElement", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxKey {
            get {
                return ResourceManager.GetString("ParametresGenerauxKey", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTMP {
            get {
                return ResourceManager.GetString("ParametresGenerauxTMP", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTMPIdElement {
            get {
                return ResourceManager.GetString("ParametresGenerauxTMPIdElement", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTMPKey {
            get {
                return ResourceManager.GetString("ParametresGenerauxTMPKey", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTMPTypeFactory {
            get {
                return ResourceManager.GetString("ParametresGenerauxTMPTypeFactory", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTMPValeur {
            get {
                return ResourceManager.GetString("ParametresGenerauxTMPValeur", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxTypeFactory {
            get {
                return ResourceManager.GetString("ParametresGenerauxTypeFactory", resourceCulture);
            }
        }
        
        /// <summary>
        /// Val and Valeur, next, are separate keys despite their shared prefix. ValeurDomaine has
        /// no TMP counterpart in this class.
        /// </summary>
        public static string ParametresGenerauxVal {
            get {
                return ResourceManager.GetString("ParametresGenerauxVal", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxValeur {
            get {
                return ResourceManager.GetString("ParametresGenerauxValeur", resourceCulture);
            }
        }
        
        public static string ParametresGenerauxValeurDomaine {
            get {
                return ResourceManager.GetString("ParametresGenerauxValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pays keys vary by family. CodeISO3 and Id exist only in the Interface family, while
        /// CodeISO2 and Nationalite appear in all three.
        /// </summary>
        public static string Pays {
            get {
                return ResourceManager.GetString("Pays", resourceCulture);
            }
        }
        
        public static string PaysCode {
            get {
                return ResourceManager.GetString("PaysCode", resourceCulture);
            }
        }
        
        public static string PaysCodeISO2 {
            get {
                return ResourceManager.GetString("PaysCodeISO2", resourceCulture);
            }
        }
        
        public static string PaysInterface {
            get {
                return ResourceManager.GetString("PaysInterface", resourceCulture);
            }
        }
        
        public static string PaysInterfaceCode {
            get {
                return ResourceManager.GetString("PaysInterfaceCode", resourceCulture);
            }
        }
        
        public static string PaysInterfaceCodeISO2 {
            get {
                return ResourceManager.GetString("PaysInterfaceCodeISO2", resourceCulture);
            }
        }
        
        public static string PaysInterfaceCodeISO3 {
            get {
                return ResourceManager.GetString("PaysInterfaceCodeISO3", resourceCulture);
            }
        }
        
        public static string PaysInterfaceId {
            get {
                return ResourceManager.GetString("PaysInterfaceId", resourceCulture);
            }
        }
        
        public static string PaysInterfaceInstanceId {
            get {
                return ResourceManager.GetString("PaysInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: with Culture null on a thread whose UI culture is de-CH, this getter tries
        /// de-CH resources, then de, then the neutral table in this assembly, and returns the first
        /// PaysInterfaceLibelle entry found there, or null if none has it.
        /// </summary>
        public static string PaysInterfaceLibelle {
            get {
                return ResourceManager.GetString("PaysInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string PaysInterfaceNationalite {
            get {
                return ResourceManager.GetString("PaysInterfaceNationalite", resourceCulture);
            }
        }
        
        public static string PaysLibelle {
            get {
                return ResourceManager.GetString("PaysLibelle", resourceCulture);
            }
        }
        
        public static string PaysModel {
            get {
                return ResourceManager.GetString("PaysModel", resourceCulture);
            }
        }
        
        public static string PaysModelCode {
            get {
                return ResourceManager.GetString("PaysModelCode", resourceCulture);
            }
        }
        
        public static string PaysModelCodeISO2 {
            get {
                return ResourceManager.GetString("PaysModelCodeISO2", resourceCulture);
            }
        }
        
        public static string PaysModelLibelle {
            get {
                return ResourceManager.GetString("PaysModelLibelle", resourceCulture);
            }
        }
        
        public static string PaysModelNationalite {
            get {
                return ResourceManager.GetString("PaysModelNationalite", resourceCulture);
            }
        }
        
        public static string PaysNationalite {
            get {
                return ResourceManager.GetString("PaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        /// Region keys carry Code and Libelle in each family, with Id and InstanceId only in the
        /// Interface family. RegionProfil, further down, holds IdRegion in each of its three forms.
        /// </summary>
        public static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        public static string RegionCode {
            get {
                return ResourceManager.GetString("RegionCode", resourceCulture);
            }
        }
        
        public static string RegionInterface {
            get {
                return ResourceManager.GetString("RegionInterface", resourceCulture);
            }
        }
        
        public static string RegionInterfaceCode {
            get {
                return ResourceManager.GetString("RegionInterfaceCode", resourceCulture);
            }
        }
        
        public static string RegionInterfaceId {
            get {
                return ResourceManager.GetString("RegionInterfaceId", resourceCulture);
            }
        }
        
        public static string RegionInterfaceInstanceId {
            get {
                return ResourceManager.GetString("RegionInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string RegionInterfaceLibelle {
            get {
                return ResourceManager.GetString("RegionInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string RegionLibelle {
            get {
                return ResourceManager.GetString("RegionLibelle", resourceCulture);
            }
        }
        
        public static string RegionModel {
            get {
                return ResourceManager.GetString("RegionModel", resourceCulture);
            }
        }
        
        public static string RegionModelCode {
            get {
                return ResourceManager.GetString("RegionModelCode", resourceCulture);
            }
        }
        
        public static string RegionModelLibelle {
            get {
                return ResourceManager.GetString("RegionModelLibelle", resourceCulture);
            }
        }
        
        public static string RegionProfil {
            get {
                return ResourceManager.GetString("RegionProfil", resourceCulture);
            }
        }
        
        public static string RegionProfilIdRegion {
            get {
                return ResourceManager.GetString("RegionProfilIdRegion", resourceCulture);
            }
        }
        
        public static string RegionProfilInterface {
            get {
                return ResourceManager.GetString("RegionProfilInterface", resourceCulture);
            }
        }
        
        public static string RegionProfilInterfaceIdRegion {
            get {
                return ResourceManager.GetString("RegionProfilInterfaceIdRegion", resourceCulture);
            }
        }
        
        public static string RegionProfilModel {
            get {
                return ResourceManager.GetString("RegionProfilModel", resourceCulture);
            }
        }
        
        public static string RegionProfilModelIdRegion {
            get {
                return ResourceManager.GetString("RegionProfilModelIdRegion", resourceCulture);
            }
        }
        
        /// <summary>
        /// SituationFamiliale has the same shape as Region, with one difference: its Interface
        /// family also has CodeDADSU.
        /// </summary>
        public static string SituationFamiliale {
            get {
                return ResourceManager.GetString("SituationFamiliale", resourceCulture);
            }
        }
        
        public static string SituationFamilialeCode {
            get {
                return ResourceManager.GetString("SituationFamilialeCode", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterface {
            get {
                return ResourceManager.GetString("SituationFamilialeInterface", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterfaceCode {
            get {
                return ResourceManager.GetString("SituationFamilialeInterfaceCode", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("SituationFamilialeInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterfaceId {
            get {
                return ResourceManager.GetString("SituationFamilialeInterfaceId", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterfaceInstanceId {
            get {
                return ResourceManager.GetString("SituationFamilialeInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string SituationFamilialeInterfaceLibelle {
            get {
                return ResourceManager.GetString("SituationFamilialeInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string SituationFamilialeLibelle {
            get {
                return ResourceManager.GetString("SituationFamilialeLibelle", resourceCulture);
            }
        }
        
        public static string SituationFamilialeModel {
            get {
                return ResourceManager.GetString("SituationFamilialeModel", resourceCulture);
            }
        }
        
        public static string SituationFamilialeModelCode {
            get {
                return ResourceManager.GetString("SituationFamilialeModelCode", resourceCulture);
            }
        }
        
        public static string SituationFamilialeModelLibelle {
            get {
                return ResourceManager.GetString("SituationFamilialeModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has four value keys. StatutCategorielEnumCadre and
        /// CategorieProfessionnelleEnumCadre, above, end in the same word yet are separate entries,
        /// so a wording change to one must be repeated in the other if both should match.
        /// </summary>
        public static string StatutCategorielEnumAucun {
            get {
                return ResourceManager.GetString("StatutCategorielEnumAucun", resourceCulture);
            }
        }
        
        public static string StatutCategorielEnumCadre {
            get {
                return ResourceManager.GetString("StatutCategorielEnumCadre", resourceCulture);
            }
        }
        
        public static string StatutCategorielEnumExtensionCadre {
            get {
                return ResourceManager.GetString("StatutCategorielEnumExtensionCadre", resourceCulture);
            }
        }
        
        public static string StatutCategorielEnumNonCadre {
            get {
                return ResourceManager.GetString("StatutCategorielEnumNonCadre", resourceCulture);
            }
        }
        
        /// <summary>
        /// TypeStatutConventionnel appears as a field key in the bare, Interface and Model forms.
        /// It is separate from the TypeStatutConventionnelEnum value keys at the end of the class.
        /// </summary>
        public static string StatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelCode {
            get {
                return ResourceManager.GetString("StatutConventionnelCode", resourceCulture);
            }
        }
        
        public static string StatutConventionnelInterface {
            get {
                return ResourceManager.GetString("StatutConventionnelInterface", resourceCulture);
            }
        }
        
        public static string StatutConventionnelInterfaceCode {
            get {
                return ResourceManager.GetString("StatutConventionnelInterfaceCode", resourceCulture);
            }
        }
        
        public static string StatutConventionnelInterfaceInstanceId {
            get {
                return ResourceManager.GetString("StatutConventionnelInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string StatutConventionnelInterfaceLibelle {
            get {
                return ResourceManager.GetString("StatutConventionnelInterfaceLibelle", resourceCulture);
            }
        }
        
        public static string StatutConventionnelInterfaceTypeStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelInterfaceTypeStatutConventionnel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelLibelle {
            get {
                return ResourceManager.GetString("StatutConventionnelLibelle", resourceCulture);
            }
        }
        
        public static string StatutConventionnelModel {
            get {
                return ResourceManager.GetString("StatutConventionnelModel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelModelCode {
            get {
                return ResourceManager.GetString("StatutConventionnelModelCode", resourceCulture);
            }
        }
        
        public static string StatutConventionnelModelLibelle {
            get {
                return ResourceManager.GetString("StatutConventionnelModelLibelle", resourceCulture);
            }
        }
        
        public static string StatutConventionnelModelTypeStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelModelTypeStatutConventionnel", resourceCulture);
            }
        }
        
        /// <summary>
        /// These Profil keys follow the pattern of ConventionCollectiveProfil and RegionProfil,
        /// with one Id field in each of three forms.
        /// </summary>
        public static string StatutConventionnelProfil {
            get {
                return ResourceManager.GetString("StatutConventionnelProfil", resourceCulture);
            }
        }
        
        public static string StatutConventionnelProfilIdStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelProfilIdStatutConventionnel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelProfilInterface {
            get {
                return ResourceManager.GetString("StatutConventionnelProfilInterface", resourceCulture);
            }
        }
        
        public static string StatutConventionnelProfilInterfaceIdStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelProfilInterfaceIdStatutConventionnel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelProfilModel {
            get {
                return ResourceManager.GetString("StatutConventionnelProfilModel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelProfilModelIdStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelProfilModelIdStatutConventionnel", resourceCulture);
            }
        }
        
        public static string StatutConventionnelTypeStatutConventionnel {
            get {
                return ResourceManager.GetString("StatutConventionnelTypeStatutConventionnel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only Interface keys exist for StatutProfessionnel, namely Code and Libelle. No lookup
        /// links them to the CategorieProfessionnelle value keys above.
        /// </summary>
        public static string StatutProfessionnelInterface {
            get {
                return ResourceManager.GetString("StatutProfessionnelInterface", resourceCulture);
            }
        }
        
        public static string StatutProfessionnelInterfaceCode {
            get {
                return ResourceManager.GetString("StatutProfessionnelInterfaceCode", resourceCulture);
            }
        }
        
        public static string StatutProfessionnelInterfaceLibelle {
            get {
                return ResourceManager.GetString("StatutProfessionnelInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has eight value keys, listed by name ignoring case, so Batiment comes before
        /// BTP. The order of properties carries no meaning for lookups.
        /// </summary>
        public static string TypeConventionEnumAutres {
            get {
                return ResourceManager.GetString("TypeConventionEnumAutres", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumBatiment {
            get {
                return ResourceManager.GetString("TypeConventionEnumBatiment", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumBTP {
            get {
                return ResourceManager.GetString("TypeConventionEnumBTP", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumGeneral {
            get {
                return ResourceManager.GetString("TypeConventionEnumGeneral", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumMetallurgie {
            get {
                return ResourceManager.GetString("TypeConventionEnumMetallurgie", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumMiroiterie {
            get {
                return ResourceManager.GetString("TypeConventionEnumMiroiterie", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumNormale {
            get {
                return ResourceManager.GetString("TypeConventionEnumNormale", resourceCulture);
            }
        }
        
        public static string TypeConventionEnumTravauxPublics {
            get {
                return ResourceManager.GetString("TypeConventionEnumTravauxPublics", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has four value keys. Two of them differ only in their last word, Montant and
        /// Nombre, so a slip in either key literal returns null rather than the neighbouring text.
        /// </summary>
        public static string TypeEtatFillonTepaEnumDetailHSHCMontant {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumDetailHSHCMontant", resourceCulture);
            }
        }
        
        public static string TypeEtatFillonTepaEnumDetailHSHCNombre {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumDetailHSHCNombre", resourceCulture);
            }
        }
        
        public static string TypeEtatFillonTepaEnumFillonTepa {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumFillonTepa", resourceCulture);
            }
        }
        
        public static string TypeEtatFillonTepaEnumFillonTepaDetail {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumFillonTepaDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only Interface keys exist for TypeExoneration: Code, CodeDADSU, InstanceId and Libelle.
        /// </summary>
        public static string TypeExonerationInterface {
            get {
                return ResourceManager.GetString("TypeExonerationInterface", resourceCulture);
            }
        }
        
        public static string TypeExonerationInterfaceCode {
            get {
                return ResourceManager.GetString("TypeExonerationInterfaceCode", resourceCulture);
            }
        }
        
        public static string TypeExonerationInterfaceCodeDADSU {
            get {
                return ResourceManager.GetString("TypeExonerationInterfaceCodeDADSU", resourceCulture);
            }
        }
        
        public static string TypeExonerationInterfaceInstanceId {
            get {
                return ResourceManager.GetString("TypeExonerationInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string TypeExonerationInterfaceLibelle {
            get {
                return ResourceManager.GetString("TypeExonerationInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five value keys end the class. Plural names such as Cadres and NonCadres are distinct
        /// from the singular Cadre and NonCadre keys of StatutCategorielEnum, and each getter reads
        /// only its own entry.
        /// </summary>
        public static string TypeStatutConventionnelEnumAgentsMaitrise {
            get {
                return ResourceManager.GetString("TypeStatutConventionnelEnumAgentsMaitrise", resourceCulture);
            }
        }
        
        public static string TypeStatutConventionnelEnumApprentis {
            get {
                return ResourceManager.GetString("TypeStatutConventionnelEnumApprentis", resourceCulture);
            }
        }
        
        public static string TypeStatutConventionnelEnumCadres {
            get {
                return ResourceManager.GetString("TypeStatutConventionnelEnumCadres", resourceCulture);
            }
        }
        
        public static string TypeStatutConventionnelEnumNonCadres {
            get {
                return ResourceManager.GetString("TypeStatutConventionnelEnumNonCadres", resourceCulture);
            }
        }
        
        public static string TypeStatutConventionnelEnumOuvriers {
            get {
                return ResourceManager.GetString("TypeStatutConventionnelEnumOuvriers", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
