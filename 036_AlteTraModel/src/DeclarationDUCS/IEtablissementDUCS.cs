namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité IEtablissementDUCS.
    public interface IEtablissementDUCS : IPaieTransactable {
        
        // Obtient ou définit la propriété IdEtablissementDeclarations.
        System.Guid IdEtablissementDeclarations {
            // Key to the declaring site. GetEtablissementDUCSBySK looks rows up by this value, so
            // two rows must not share it.
            get;
            set;
        }
        
        // Obtient ou définit la propriété ExcluVLU.
        bool ExcluVLU {
            get;
            // Excludes this site from statements that use the VLU grouping. It is separate from
            // EstDeclarantVLU, so both flags can be set on the same row.
            set;
        }
        
        // Obtient ou définit la propriété EstDeclarantVLU.
        bool EstDeclarantVLU {
            get;
            // Marks the site that declares on behalf of the others in a VLU grouping; GenereDUCS
            // takes that site as idEtabDeclarant and the others as listeEtablissementsVLU.
            set;
        }

        /// <summary>
        /// Flags a site that is not declared. It has the same name and meaning as
        /// IOrganismeDUCS.NonDeclare, but this one applies to a site rather than to a collecting
        /// body.
        /// </summary>
        bool NonDeclare {
            get;
            set;
        }
        
        // Obtient ou définit la propriété EtablissementDeclarations.
        [Browsable(false)]
        AlteTra.Model.Declarations.IEtablissementDeclarations EtablissementDeclarations {
            get;
            set;
        }
    }
}
