/*
 * Describes one accounting ledger: its code, name, type and default account, plus an untyped
 * ArrayList of the entries it holds.
 */
using System;
using System.Collections;

namespace CalneLia.MireVan.Services.Models.Extraction
{
    public class AccountingLedger
    {
        /// <summary>
        /// The parameterless form leaves code and name null and makes the ledger General.
        /// </summary>
        public AccountingLedger()
        {
            this.TypeLedger = AccountingLedgerType.General;
            this.AccountingEntries = new ArrayList();
        }
        public AccountingLedger(string Numero, string Libelle, AccountingLedgerType Type)
        {
            this.AccountingLedgerCode = Numero;
            this.AccountingLedgerName = Libelle;
            this.TypeLedger = Type;
            this.AccountingEntries = new ArrayList();
        }

        public string AccountingLedgerCode { get; set; }

        public string AccountingLedgerName { get; set; }

        public AccountingLedgerType TypeLedger { get; set; }

        public string DefaultAccount { get; set; }

        /// <summary>
        /// Starts as an empty list in both constructors, but the public setter lets a caller
        /// replace it or set it to null.
        /// </summary>
        public ArrayList AccountingEntries { get; set; }// retourne la liste des écritures dans le journal ainsi que leur type
    }
}
