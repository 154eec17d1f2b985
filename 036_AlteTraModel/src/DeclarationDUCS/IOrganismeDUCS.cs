namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité IOrganismeDUCS.
    public interface IOrganismeDUCS : IPaieTransactable {
        
        // Obtient ou définit la propriété periodicite.
        PeriodiciteDUCSEnum Periodicite {
            // A body declared outside a group uses its own settings here; a group carries the same
            // two settings separately on IGroupeOrganismesDUCS.
            get;
            set;
        }
        
        // Obtient ou définit la propriété modePaiement.
        ModePaiementDUCSEnum ModePaiement {
            get;
            set;
        }
        
        // Obtient ou définit la propriété idOrganisme.
        System.Guid IdOrganisme {
            // Unique: GetOrganismeDUCSBySK looks bodies up by this value, so only one DUCS setting
            // row may exist per body.
            get;
            set;
        }
        
        // Obtient ou définit la propriété nonDeclare.
        bool NonDeclare {
            get;
            set;
        }
        
        // Obtient ou définit la propriété inactif.
        bool Inactif {
            // Stored apart from NonDeclare, so a body can be inactive, not declared, or both.
            get;
            set;
        }

        // Obtient ou définit la propriété organisme.
        [Browsable(false)]
        IOrganisme Organisme {
            get;
            set;
        }
    }
}
