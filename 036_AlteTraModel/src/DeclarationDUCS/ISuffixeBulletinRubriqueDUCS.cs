namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Main;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité ISuffixeBulletinRubriqueDUCS.
    public interface ISuffixeBulletinRubriqueDUCS : ISuffixeDUCS {
        
        // Obtient ou définit la propriété idBulletinRubrique.
        System.Guid IdBulletinRubrique {
            // Unique: GetSuffixeBulletinRubriqueDUCSBySK looks rows up by this value, giving at
            // most one suffix setting per payslip line.
            get;
            set;
        }
        
        // Obtient ou définit la propriété bulletinRubrique.
        [Browsable(false)]
        AlteTra.Model.Bulletins.IBulletinRubrique BulletinRubrique {
            get;
            set;
        }
    }
}
