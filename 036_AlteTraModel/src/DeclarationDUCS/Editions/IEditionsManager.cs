namespace AlteTra.Model.DeclarationDUCS.Editions {
    
    using AlteTra.Model.Main;
    using Valdera.Kernel.Meta;
    
    
    // L'interface du gestionnaire de Editions.
    public interface IEditionsManager : UbiManager {

        // Accès au service de gestion de données de base de la paie.
        IPaieMainManager MainManager {
            // Shares the core payroll service with IDeclarationDUCSManager.MainManager.
            get;
        }
    }
}
