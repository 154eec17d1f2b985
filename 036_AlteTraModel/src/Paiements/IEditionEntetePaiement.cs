/*
 * Header record for a payment printout: issuer code, execution date, account holder and bank
 * identifiers, a line count, a net total, company label and period dates, all settable.
 * IPaiementEmetteur.InitialiseEdition takes one of these, while IPaiementSalarie.InitialiseEdition
 * takes the line type, IEditionLignePaiement.
 */
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Paiements
{
    public interface IEditionEntetePaiement
    {
        string CodeEmetteur
        {
            get;
            set;
        }

        UbiDate DateExecution
        {
            get;
            set;
        }

        string TitulaireDuCompte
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

        /// <summary>
        /// Spelled CleRib here but CleRIB in IEditionLignePaiement and the payment interfaces.
        /// </summary>
        string CleRib
        {
            get;
            set;
        }

        int NbLignes
        {
            get;
            set;
        }

        decimal TotalNetAPayer
        {
            get;
            set;
        }
        string NomBanque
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

        string LibelleSociete
        {
            get;
            set;
        }

        UbiDate DateDebut
        {
            get;
            set;
        }

        UbiDate DateFin
        {
            get;
            set;
        }
    }
}
