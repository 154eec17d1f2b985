namespace AlteTra.Model.DeclarationDUCS {
    
    using AlteTra.Model.Main;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité ISuffixeDUCS.
    public interface ISuffixeDUCS : IPaieTransactable {
        
        // Obtient ou définit la propriété tauxAT.
        bool TauxAT {
            // The flags below are independent booleans, so any combination may be set; nothing
            // here requires exactly one of them.
            get;
            set;
        }
        
        // Obtient ou définit la propriété base.
        bool Base {
            get;
            set;
        }
        
        // Obtient ou définit la propriété basePlafonnee.
        bool BasePlafonnee {
            get;
            set;
        }
        
        // Obtient ou définit la propriété baseDeplafonnee.
        bool BaseDeplafonnee {
            get;
            set;
        }
        
        // Obtient ou définit la propriété montantSalarial.
        bool MontantSalarial {
            get;
            set;
        }
        
        // Obtient ou définit la propriété montantPatronal.
        bool MontantPatronal {
            get;
            set;
        }
        
        // Obtient ou définit la propriété mtsSalarialPatronalPlafonnes.
        bool MtsSalarialPatronalPlafonnes {
            // Used for the combined employee and employer amounts, as opposed to MontantSalarial
            // and MontantPatronal, which stay separate.
            get;
            set;
        }
        
        // Obtient ou définit la propriété mtsSalarialPatronalDeplafonnes.
        bool MtsSalarialPatronalDeplafonnes {
            get;
            set;
        }
    }
}
