/*
 * Line record for a payment printout: Matricule, label, bank name and codes, RIB key, IBAN, BIC,
 * account holder and a decimal NetAPayer, all settable. IPaiementSalarie.InitialiseEdition takes
 * one; IEditionEntetePaiement is the header type carrying NbLignes and TotalNetAPayer.
 */
namespace AlteTra.Model.Paiements
{
    public interface IEditionLignePaiement
    {
        string Matricule
        {
            get;
            set;
        }

        string Libelle
        {
            get;
            set;
        }

        string NomBanque
        {
            get;
            set;
        }

        string CodeBanque
        {
            get;
            set;
        }

        string CodeGuichet
        {
            get;
            set;
        }

        string NoCompte
        {
            get;
            set;
        }

        string CleRIB
        {
            get;
            set;
        }

        decimal NetAPayer
        {
            get;
            set;
        }   

        string TitulaireCompte
        {
            get;
            set;
        }

        string IBAN
        {
            get;
            set;
        }

        string CodeBIC
        {
            get;
            set;
        }
    }
}
