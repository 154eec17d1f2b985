/*
 * The payload for injecting one accounting line: its date, amounts, texts, currency, attachment,
 * and the journal and account codes.
 */
using System;

namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingLinePayload : IAccountingPayload
    {
        Guid Id { get; set; }

        DateTime Date { get; set; }
        
        /// <summary>
        /// Debit and Credit are separate decimals here, whereas IAccountingLine holds a double
        /// Amount and a Direction flag.
        /// </summary>
        decimal Debit { get; set; }

        decimal Credit { get; set; }

        string Comment { get; set; }

        string Currency { get; set; }

        string Description { get; set; }

        string Reference { get; set; }

        string Attachment { get; set; }

        string JournalCode { get; set; }

        string AccountCode { get; set; }
    }
}
