namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité IGroupeOrganismesDUCS.
    public interface IGroupeOrganismesDUCS : ITiers, ISiretProvider {
        
        // Obtient ou définit la propriété codeInstitutionDUCS.
        string CodeInstitutionDUCS {
            get;
            set;
        }
        
        // Obtient ou définit la propriété periodicite.
        PeriodiciteDUCSEnum Periodicite {
            // A group carries its own periodicity and payment mode. They are stored apart from the
            // values on each IOrganismeDUCS, and nothing in this interface keeps the two in step.
            get;
            set;
        }
        
        // Obtient ou définit la propriété modePaiement.
        ModePaiementDUCSEnum ModePaiement {
            get;
            set;
        }

        // Obtient ou définit la propriété groupeOrganismesDUCSBanque.
        [Browsable(false)]
        IGroupeOrganismesDUCSBanque GroupeOrganismesDUCSBanque {
            // There is at most one bank per group: the manager's GetByGroupeOrganismesDUCS returns
            // a single bank for a given group key.
            get;
            set;
        }
        
        // Obtient la liste de tous les IOrganisme du modèle.
        [Browsable(false)]
        UbiList<IOrganisme> Organismes {
            // Holds the collecting bodies declared together under this group. GenereDUCS takes
            // either a group key or a body key, and both are nullable.
            get;
        }

        // Obtient un élément de la propriété Organismes.
        IOrganisme GetFromOrganismes(System.Guid instanceId);
    }
}
