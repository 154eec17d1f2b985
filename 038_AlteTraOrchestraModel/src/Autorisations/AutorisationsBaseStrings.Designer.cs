namespace AlteTra.Orchestra.Model.Autorisations {
    using System;
    
    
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
    public class AutorisationsBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AutorisationsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne le gestionnaire de ressources mis en cache utilisé par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Orchestra.Model.Autorisations.AutorisationsBaseStrings", typeof(AutorisationsBaseStrings).Assembly);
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
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit.
        /// </summary>
        public static string Droit {
            get {
                return ResourceManager.GetString("Droit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitCode.
        /// </summary>
        public static string DroitCode {
            get {
                return ResourceManager.GetString("DroitCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entité.
        /// </summary>
        public static string DroitEnumEntite {
            get {
                return ResourceManager.GetString("DroitEnumEntite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Menu.
        /// </summary>
        public static string DroitEnumMenu {
            get {
                return ResourceManager.GetString("DroitEnumMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Population.
        /// </summary>
        public static string DroitEnumPopulation {
            get {
                return ResourceManager.GetString("DroitEnumPopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Propriété.
        /// </summary>
        public static string DroitEnumPropriete {
            get {
                return ResourceManager.GetString("DroitEnumPropriete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitInterface.
        /// </summary>
        public static string DroitInterface {
            get {
                return ResourceManager.GetString("DroitInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitInterfaceCode.
        /// </summary>
        public static string DroitInterfaceCode {
            get {
                return ResourceManager.GetString("DroitInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance.
        /// </summary>
        public static string DroitInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DroitInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitInterfaceLibelle.
        /// </summary>
        public static string DroitInterfaceLibelle {
            get {
                return ResourceManager.GetString("DroitInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres 1.
        /// </summary>
        public static string DroitInterfaceParam1 {
            get {
                return ResourceManager.GetString("DroitInterfaceParam1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres 2.
        /// </summary>
        public static string DroitInterfaceParam2 {
            get {
                return ResourceManager.GetString("DroitInterfaceParam2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit.
        /// </summary>
        public static string DroitInterfaceTypeDroit {
            get {
                return ResourceManager.GetString("DroitInterfaceTypeDroit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitLibelle.
        /// </summary>
        public static string DroitLibelle {
            get {
                return ResourceManager.GetString("DroitLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit type.
        /// </summary>
        public static string DroitModel {
            get {
                return ResourceManager.GetString("DroitModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitModelCode.
        /// </summary>
        public static string DroitModelCode {
            get {
                return ResourceManager.GetString("DroitModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitModelLibelle.
        /// </summary>
        public static string DroitModelLibelle {
            get {
                return ResourceManager.GetString("DroitModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres 1.
        /// </summary>
        public static string DroitModelParam1 {
            get {
                return ResourceManager.GetString("DroitModelParam1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres 2.
        /// </summary>
        public static string DroitModelParam2 {
            get {
                return ResourceManager.GetString("DroitModelParam2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit.
        /// </summary>
        public static string DroitModelTypeDroit {
            get {
                return ResourceManager.GetString("DroitModelTypeDroit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitParam1.
        /// </summary>
        public static string DroitParam1 {
            get {
                return ResourceManager.GetString("DroitParam1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DroitParam2.
        /// </summary>
        public static string DroitParam2 {
            get {
                return ResourceManager.GetString("DroitParam2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit.
        /// </summary>
        public static string DroitTypeDroit {
            get {
                return ResourceManager.GetString("DroitTypeDroit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit sur une entité.
        /// </summary>
        public static string Enum_TypeDroitEntite {
            get {
                return ResourceManager.GetString("Enum_TypeDroitEntite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit d&apos;accès à un menu.
        /// </summary>
        public static string Enum_TypeDroitMenu {
            get {
                return ResourceManager.GetString("Enum_TypeDroitMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit sur l&apos;ensemble des entités d&apos;un type donné.
        /// </summary>
        public static string Enum_TypeDroitPopulation {
            get {
                return ResourceManager.GetString("Enum_TypeDroitPopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit sur une propriété d&apos;une entité.
        /// </summary>
        public static string Enum_TypeDroitPropriete {
            get {
                return ResourceManager.GetString("Enum_TypeDroitPropriete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Role.
        /// </summary>
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleCode.
        /// </summary>
        public static string RoleCode {
            get {
                return ResourceManager.GetString("RoleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleInterface.
        /// </summary>
        public static string RoleInterface {
            get {
                return ResourceManager.GetString("RoleInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleInterfaceCode.
        /// </summary>
        public static string RoleInterfaceCode {
            get {
                return ResourceManager.GetString("RoleInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance.
        /// </summary>
        public static string RoleInterfaceInstanceId {
            get {
                return ResourceManager.GetString("RoleInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleInterfaceLibelle.
        /// </summary>
        public static string RoleInterfaceLibelle {
            get {
                return ResourceManager.GetString("RoleInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleLibelle.
        /// </summary>
        public static string RoleLibelle {
            get {
                return ResourceManager.GetString("RoleLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rôle type.
        /// </summary>
        public static string RoleModel {
            get {
                return ResourceManager.GetString("RoleModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleModelCode.
        /// </summary>
        public static string RoleModelCode {
            get {
                return ResourceManager.GetString("RoleModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RoleModelLibelle.
        /// </summary>
        public static string RoleModelLibelle {
            get {
                return ResourceManager.GetString("RoleModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit sur une entité.
        /// </summary>
        public static string TypeDroitEnumEntite {
            get {
                return ResourceManager.GetString("TypeDroitEnumEntite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit d&apos;accès à un menu.
        /// </summary>
        public static string TypeDroitEnumMenu {
            get {
                return ResourceManager.GetString("TypeDroitEnumMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit sur une population d&apos;entités.
        /// </summary>
        public static string TypeDroitEnumPopulation {
            get {
                return ResourceManager.GetString("TypeDroitEnumPopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de droit sur une propriété d&apos;une entité.
        /// </summary>
        public static string TypeDroitEnumPropriete {
            get {
                return ResourceManager.GetString("TypeDroitEnumPropriete", resourceCulture);
            }
        }
    }
}
