using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Services.Models.Extraction
{
    public class AccountingEntry
    {
        ///<summary>
        /// Identifiant unique (généré par l'application)
        ///</summary>
        public string Id { get; private set; }
        
        ///<summary>
        /// Date de l'écriture (AAAAMMJJ)
        ///</summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Only the account number is stored; the Account property resolves it through the owning
        /// collection's period.
        /// </summary>
        public string  AccountNumber { get; set; }
        
        ///<summary>
        /// Numéro du compte apparaissant au mouvement (21 alpha)
        ///</summary>
        public Account Account
        {
            get
            {
                if (this.Collection == null || this.Collection.AccountingPeriod == null || this.Collection.AccountingPeriod.Accountings == null)
                    return null;
                return this.Collection.AccountingPeriod.Accountings[this.AccountNumber];
            }
            set
            {
                // Assigning a value is ignored when the entry is not yet in a collection, or when
                // the account is not part of the period's accounts.
                if (this.Account == value || this.Collection == null || this.Collection.AccountingPeriod == null || this.Collection.AccountingPeriod.Accountings == null || !this.Collection.AccountingPeriod.Accountings.Contains(value))
                    return;
                this.AccountNumber = value.AccountNumber;
            }
        }

        public string AccountingLedgerCode { get; set; }
        ///<summary>
        /// Journal auquel appartient l'écriture (=numero du compte + "J")
        ///</summary>
        public AccountingLedger AccountingLedger
        {
            get
            {
                if (this.Collection == null || this.Collection.AccountingPeriod == null || this.Collection.AccountingPeriod.AccountingLedgers== null)
                    return null;
                return this.Collection.AccountingPeriod.AccountingLedgers[this.AccountingLedgerCode];
            }
            set
            {
                // Same rule as Account: this setter has no effect until the entry has been added
                // to an AccountingEntries collection.
                if (this.AccountingLedger == value || this.Collection == null || this.Collection.AccountingPeriod == null || this.Collection.AccountingPeriod.AccountingLedgers == null || !this.Collection.AccountingPeriod.AccountingLedgers.Contains(value))
                    return;
                this.AccountingLedgerCode = value.AccountingLedgerCode;
            }
        }
        ///<summary>
        /// Libellé de l'écriture
        ///</summary>
        public string Libelle { get; set; }
         
        ///<summary>
        ///Pièce justificative (+3)
        ///</summary>
        public string Piece { get; set; }

        ///<summary>
        /// Montant débiteur (Tous les montants sont limités à 13 entiers suivis éventuellement de 2 décimales "."+2D)
        ///</summary>
        public double Debit
        {
            // One unsigned Amount plus Sens encodes both sides, so only one of Debit and Credit is
            // ever non-zero.
            get { return Sens == 0 ? Amount : 0; }
            set
            {
                // A negative debit is stored as a credit of the absolute value; for example, Debit
                // = -50 gives Sens 1 and Credit 50. Zero keeps the current Sens.
                if (value < 0 && Sens != 1 || value > 0 && Sens != 0)
                    Sens = value < 0 ? 1 : 0;
                if (value != 0 || Sens == 0)
                    Amount = Math.Abs(value);
            }
        }

        ///<summary>
        /// Montant créditeur (Tous les montants sont limités à 13 entiers suivis éventuellement de 2 décimales "."+2D)
        ///</summary>
        public double Credit
        {
            get { return Sens == 1 ? Amount : 0; }
            set
            {
                // A mirror of Debit: Credit = -50 gives Sens 0 and Debit 50.
                if (value < 0 && Sens != 0 || value > 0 && Sens != 1)
                    Sens = value < 0 ? 0 : 1;
                if (value != 0 || Sens == 1)
                    Amount = Math.Abs(value);
            }
        }
        double Amount;
        ///<summary>
        /// D/C 0 = débit,1=crédit
        ///</summary>
        public int Sens { get; private set; }//D/C 0 = débit,1=crédit

        ///<summary>
        /// Code devise
        ///</summary>
        public string Currency { get; private set; }

        ///<summary>
        /// Code de lettrage du compte auxiliaire
        ///</summary>
        public string Lettrage { get; set; }
        ///<summary>
        /// Dans le cas du deuxième format: référence à un 4ème fichier = e-fiche CSAI MOD1 comportant la preuve de l'encaissement (B7), généralement le relevé bancaire (N.N.).
        ///</summary>
        public string BankReconciliation { get; set; }
        /// <summary>
        /// Espèce, Carte bancaire, Chèque, Virement, Autre (@)
        /// </summary>
        public string PaymentType { get; set; }
        ///<summary>
        /// Date d'échéance (YYYMMJJ)
        ///</summary>
        public DateTime DueDate { get; set; }
        ///<summary>
        /// Quantité associée à la ligne d’écriture
        ///</summary>
        public double Quantity { get; set; }
        ///<summary>
        /// Commentaire
        ///</summary>
        public string Comment { get; set; }

        /// <summary>
        /// Set only by AccountingEntries.Add; it is what links the entry to its period.
        /// </summary>
        internal AccountingEntries  InternCollection;
        public AccountingEntries  Collection { get { return this.InternCollection; } }

        public AccountingEntry()
        {
            this.Currency = "EUR";
            this.Sens = 0;
        }
    }

    /// <summary>
    /// A list of the period's entries; adding an entry attaches it to this collection.
    /// </summary>
    public class AccountingEntries  : CollectionBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AccountingEntries(AccountingPeriod exercice)
        {
            this.AccountingPeriod = exercice;
        }
        /// <summary>
        /// Indexe l'objet de l'index position donné
        /// </summary>
        public virtual AccountingEntry this[int Index]
        {
            get
            {
                return (AccountingEntry )this.List[Index];
            }
        }
        ///<summary>
        /// Contient une référence l'objet Exercice 
        ///</summary>
        public AccountingPeriod AccountingPeriod { get; private set; }
        /// <summary>
        /// Ajoute une écriture à la collection
        /// </summary>
        public virtual void Add(AccountingEntry accountingEntry)
        {
            // Setting InternCollection is what makes Account and AccountingLedger resolvable on
            // the entry.
            this.List.Add(accountingEntry);
            accountingEntry.InternCollection = this;
        }
    }
}
