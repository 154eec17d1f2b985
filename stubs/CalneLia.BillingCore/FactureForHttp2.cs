// Stands in for CalneLia.BillingCore.Database.Factures.FactureForHttp2 of the billing core library.
using System.Collections.Generic;

namespace CalneLia.BillingCore.Database.Factures
{
    /// <summary>
    /// An invoice sent over HTTP to be put in the accounts: its journal, date, number and the
    /// accounting lines it makes.
    /// </summary>
    public class FactureForHttp2
    {
        public string Journal { get; set; }

        /// <summary>
        /// Date of the invoice, yyyy-mm-dd.
        /// </summary>
        public string Date { get; set; }

        public string NumeroPiece { get; set; }

        public List<LigneFactureForHttp2> Lignes { get; set; } = new List<LigneFactureForHttp2>();
    }

    /// <summary>
    /// An accounting line of an invoice.
    /// </summary>
    public class LigneFactureForHttp2
    {
        public string Compte { get; set; }

        public string Libelle { get; set; }

        public double Debit { get; set; }

        public double Credit { get; set; }
    }
}
