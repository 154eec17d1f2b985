namespace AlteTra.Model.DeclarationDUCS {
    
    using System;
    using System.ComponentModel;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    
    
    // L'interface de définition des méthodes spécifiques liées à l'entité IFormatCodeDUCS.
    public interface IFormatCodeDUCS : IPaieTransactable {
        
        // Obtient ou définit la propriété code.
        string Code {
            get;
            set;
        }
        
        // Obtient ou définit la propriété libelle.
        string Libelle {
            get;
            set;
        }
        
        // Obtient ou définit la propriété idSuffixeMontant.
        System.Guid IdSuffixeMontant {
            // Foreign key to a suffix in SuffixesCodeDUCS. The manager looks formats up by this
            // value through idxSuffixeMontant, so each suffix is expected to serve as the amount
            // suffix of at most one format.
            get;
            set;
        }
        
        // Obtient ou définit la propriété idSuffixeMontant2.
        System.Guid IdSuffixeMontant2 {
            // Same rule as IdSuffixeMontant, through the IdxSuffixeMontant2 index.
            get;
            set;
        }
        
        // Obtient ou définit la propriété idSuffixePourcentageCotisation.
        System.Guid IdSuffixePourcentageCotisation {
            // Same rule as IdSuffixeMontant, through the IdxSuffixePourcentageCotisation index.
            get;
            set;
        }
        
        // Obtient ou définit la propriété idSuffixeQuantite2.
        System.Guid IdSuffixeQuantite2 {
            // Unlike the other three suffix keys, the manager has no lookup by this key, so no
            // single-format rule is enforced for it here.
            get;
            set;
        }

        // Obtient la liste de tous les ISuffixeFormatCodeDUCS du modèle.
        [Browsable(false)]
        UbiList<ISuffixeFormatCodeDUCS> SuffixesCodeDUCS {
            // Holds the suffixes owned by this format. The four suffix properties below are
            // expected to point into this list.
            get;
        }

        // Obtient un élément de la propriété SuffixesCodeDUCS.
        ISuffixeFormatCodeDUCS GetFromSuffixesCodeDUCS(Guid instanceId);

        // Obtient ou définit la propriété suffixeMontant.
        [Browsable(false)]
        ISuffixeFormatCodeDUCS SuffixeMontant {
            get;
            set;
        }

        // Obtient ou définit la propriété suffixeMontant2.
        [Browsable(false)]
        ISuffixeFormatCodeDUCS SuffixeMontant2 {
            get;
            set;
        }

        // Obtient ou définit la propriété suffixePourcentageCotisation.
        [Browsable(false)]
        ISuffixeFormatCodeDUCS SuffixePourcentageCotisation {
            get;
            set;
        }

        // Obtient ou définit la propriété suffixeQuantite2.
        [Browsable(false)]
        ISuffixeFormatCodeDUCS SuffixeQuantite2 {
            get;
            set;
        }

        // Obtient la liste de tous les ICodeDUCS du modèle.
        [Browsable(false)]
        UbiList<ICodeDUCS> CodesDUCS {
            // Lists the contribution codes that use this format. GetCodeDUCSByIdxFormatCodeDUCS
            // looks up the same link from the code side.
            get;
        }

        // Obtient un élément de la propriété CodesDUCS.
        ICodeDUCS GetFromCodesDUCS(Guid instanceId);
    }
}
