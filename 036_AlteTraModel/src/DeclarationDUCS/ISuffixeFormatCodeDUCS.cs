namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Main;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité ISuffixeFormatCodeDUCS.
    public interface ISuffixeFormatCodeDUCS : ISuffixeDUCS {
        
        // Obtient ou définit la propriété idFormatCodeDUCS.
        System.Guid IdFormatCodeDUCS {
            // The owning format. The entry is expected to appear in that format's
            // SuffixesCodeDUCS, and its lookup key pairs this value with instanceId.
            get;
            set;
        }
        
        // Obtient ou définit la propriété formatCodeDUCS.
        [Browsable(false)]
        AlteTra.Model.DeclarationDUCS.IFormatCodeDUCS FormatCodeDUCS {
            get;
            set;
        }
    }
}
