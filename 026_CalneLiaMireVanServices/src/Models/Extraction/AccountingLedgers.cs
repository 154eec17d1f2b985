using System.Collections;
using System.Xml.Serialization;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    /// <summary>
    /// Keeps every ledger both in a list and in a Hashtable keyed by code, for fast lookup by code.
    /// </summary>
    public class AccountingLedgers : CollectionBase
    {
        ///<summary>
        /// Objectif:cette classe a pour but de faciliter l'accès rapide aux données qu'elle gère 
        ///(une liste de journaux)
        ///</summary>
        private readonly Hashtable Dictionnary;

        /// <summary>
        /// Constructeur
        /// </summary>
        public AccountingLedgers(AccountingPeriod exercice)
        {
            this.LenghtAccountCode = 6;
            this.LenghtLibelle = 25;
            this.Dictionnary = new Hashtable();
            this.AccountingPeriod = exercice;
        }
        /// <summary>
        /// Indexe l'objet de l'index position donné
        /// </summary>
        public virtual AccountingLedger this[int Index]
        {
            get
            {
                return (AccountingLedger)this.List[Index];
            }
        }
        /// <summary>
        /// Indexe l'objet du code numérique donné
        /// </summary>
        public virtual AccountingLedger this[string Numero]
        {
            get
            {
                // A Hashtable returns null for a missing code instead of throwing.
                return (AccountingLedger)this.Dictionnary[Numero];
            }
        }
        // Indique la longueur (par défaut 6)  du code du compte (com_compte_j.txt)
        public int LenghtAccountCode { get; set; }

        ///<summary>
        /// Indique la longueur (par défaut 25)  du du libellé (com_compte_j.txt)
        ///</summary>
        public int LenghtLibelle { get; set; }

        ///<summary>
        /// Contient une référence l'objet Exercice 
        ///</summary>
        public AccountingPeriod AccountingPeriod { get; private set; }
        /// <summary>
        /// Ajoute un journal à la collection
        /// </summary>
        public virtual void Add(AccountingLedger Journal)
        {
            // The ledger goes into the list before the Hashtable. If the code is a duplicate or
            // null, Hashtable.Add throws and the list is left holding one extra item.
            this.List.Add(Journal);
            this.Dictionnary.Add(Journal.AccountingLedgerCode, Journal);
        }

        /// <summary>
        /// Détermine si la collection contient l'élément spécifié.
        /// </summary>
        public virtual bool Contains(AccountingLedger Journal)
        {
            return this.List.Contains(Journal);
        }
    }
}
