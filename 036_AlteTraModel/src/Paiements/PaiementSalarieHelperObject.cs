/*
 * Copies an employee payment's bank and amount details onto a bank payment listing line. The
 * payment is reached through the base class's Transactable. The listing line is supplied by the
 * caller and is filled in place.
 */
#region Directives

using AlteTra.Model.Comptabilite.Editions;
using AlteTra.Model.Main;

#endregion

namespace AlteTra.Model.Paiements
{
    #region Classes

    /// <summary>
    /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class PaiementSalarieHelperObject : PaieHelperObject
    {
        #region Constructeurs

        public PaiementSalarieHelperObject(IPaiementSalarie paiementSalarie)
                : base(paiementSalarie)
        {
        }

        #endregion


        #region Méthodes

        // NOTE : applique les infos du paiement salarié sur un edition listing paiement banque
        public void InitialiseEdition(IEditionLignePaiement editionLignePaiement)
        {
            // Both the domestic bank identifiers (bank, branch, account number and key) and the
            // international ones (IBAN and BIC) are copied, so the line carries whichever the
            // payment holds.
            editionLignePaiement.CleRIB = PaiementSalarie.CleRIB;
            editionLignePaiement.CodeBanque = PaiementSalarie.CodeBanque;
            editionLignePaiement.CodeGuichet = PaiementSalarie.CodeGuichet;
            // The listing label is set to an empty string rather than left as it was.
            editionLignePaiement.Libelle = "";
            // The registration number is the linked employee's code, so Salarie must be set on the
            // payment.
            editionLignePaiement.Matricule = PaiementSalarie.Salarie.Code;
            editionLignePaiement.NetAPayer = PaiementSalarie.MontantPaiement;
            editionLignePaiement.NoCompte = PaiementSalarie.NoCompte;
            editionLignePaiement.NomBanque = PaiementSalarie.NomBanque;
            // The account holder comes from the payment's employee name field.
            editionLignePaiement.TitulaireCompte = PaiementSalarie.NomSalarie;
            editionLignePaiement.IBAN = PaiementSalarie.IBAN;
            editionLignePaiement.CodeBIC = PaiementSalarie.CodeBIC;
        }

        #endregion


        #region Propriétés

        public IPaiementSalarie PaiementSalarie
        {
            get
            {
                return (IPaiementSalarie)Transactable;
            }
        }

        #endregion
    }

    #endregion
}
