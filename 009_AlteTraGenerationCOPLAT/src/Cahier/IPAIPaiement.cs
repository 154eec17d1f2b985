/*
 * Declares the fields of payment and transport records, and the enums that tag a record property
 * by status, field formatting and processing operation. Every member of both interfaces is a
 * string, so amounts, rates, codes and dates are carried as text. Each amount sits beside a
 * qualifier or currency code that describes it.
 */
namespace AlteTra.GenerationCOPLAT.Cahier {
    public interface IPAIPaiement {
        string ModePaiement { get; set; }
        string QualifiantCompteBancaire { get; set; }
        string RIBNumeroCompteCle {get; set;}
        string CodeBanque { get; set; }
        string QualifiantCodesBanques { get; set; }
        string AgenceMaintenanceCodesBanques { get; set; }
        string CodeGuichet { get; set; }
        string QualifiantCodesGuichet { get; set; }
        string AgenceMaintenanceCodesGuichets { get; set; }
        string Montant { get; set; }
        string CodeDevise { get; set; }
        string TypeReference { get; set; }
        string ReferenceRapprochement { get; set; }
        string TypeDateAssocieePaiement { get; set; }
        string DateAssocieePaiement { get; set; }
        string TitulaireComptePayeur { get; set; }
        string QualifiantFormatDate { get; set;}
    } //IPAIPaiement
    public interface ITRSTransport {
        string IdentificationLieu { get; set; }
        string Taux1 { get; set; }
        string Montant1 { get; set; }
        /// <summary>
        /// The three qualifier properties have getters only, so an implementation fixes them and
        /// callers can set rates and amounts but not their qualifiers.
        /// </summary>
        string QualifiantMontant1 { get;  }
        string Taux2 { get; set; }
        string Montant2 { get; set; }
        string QualifiantMontant2 { get;  }
        string Taux3 { get; set; }
        string Montant3 { get; set; }
        string QualifiantMontant3 { get;  }
    } // ITRSTransport
    public enum TypeStatutEnregPropriete : short {
        Statut_Obligatoire,
        Statut_Facultatif,
        Statut_Conditionnel,
        Statut_NonUtilise,
        /// <summary>
        /// Renseigne is an alias with value 0, equal to Statut_Obligatoire, so comparisons cannot
        /// tell them apart and a switch cannot list both as cases.
        /// </summary>
        Renseigne = Statut_Obligatoire,
    }
    public enum TypeFormatageChamp : short {
        /// <summary>
        /// Formatage_Alpha has value 0, so it is what an unassigned field of this type holds.
        /// </summary>
        Formatage_Alpha, Formatage_numerique,Formatage_Taux
    }
    public enum TypeOperationDUCS :short {
        Traduction, Chargement, Generation, Bloquee,
        /// <summary>
        /// These three names share Generation's value 2, so they are interchangeable at runtime and
        /// ToString on that value may return any of the four names.
        /// </summary>
        Redaction = Generation,
        Cotisation = Generation,
        TableauRecapitulatif = Generation,
    }
}
