namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité ISuffixeRubriqueDUCS.
    public interface ISuffixeRubriqueDUCS : ISuffixeDUCS {
        
        // Obtient ou définit la propriété idRubrique.
        System.Guid IdRubrique {
            // Unique: GetSuffixeRubriqueDUCSBySK looks rows up by this value, so each rubrique has
            // at most one suffix setting.
            get;
            set;
        }
        
        // Obtient ou définit la propriété rubrique.
        [Browsable(false)]
        AlteTra.Model.PlanPaie.IRubrique Rubrique {
            get;
            set;
        }
    }
}
