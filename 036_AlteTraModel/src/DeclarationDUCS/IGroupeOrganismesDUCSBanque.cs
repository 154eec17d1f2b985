namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité IGroupeOrganismesDUCSBanque.
    public interface IGroupeOrganismesDUCSBanque : IBanque {
        
        // Obtient ou définit la propriété idGroupeOrganismesDUCS.
        System.Guid IdGroupeOrganismesDUCS {
            // Unique per group: it is the key that GetByGroupeOrganismesDUCS uses to find this
            // bank.
            get;
            set;
        }
        
        // Obtient ou définit la propriété groupeOrganismesDUCS.
        [Browsable(false)]
        IGroupeOrganismesDUCS GroupeOrganismesDUCS {
            get;
            set;
        }
    }
}
