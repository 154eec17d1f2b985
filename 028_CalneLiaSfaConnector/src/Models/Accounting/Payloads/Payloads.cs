/*
 * Holds mutable, data-only payloads for each kind of accounting object, each implementing its core
 * payload interface so an update event can carry it to the accounting injector. An entry groups
 * its lines. Each line points at its journal and account by code string, not by object reference.
 * The setters check nothing, so every value is taken exactly as the caller assigns it.
 */
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.SfaConnector.Models.Accounting.Payloads
{
    internal class AccountPayload : IAccountingAccountPayload
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    internal class ThirdPartyAccountPayload : IAccountingThirdPartyAccountPayload
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A code string, resolved the same way lines resolve AccountCode; no link to an
        /// AccountPayload object is kept.
        /// </summary>
        public string CollectiveAccountCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string AdressLine1 { get; set; }
        public string AdressLine2 { get; set; }
        public string AdressLine3 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string InseeCode { get; set; }
        public bool Lettrable { get; set; }
    }

    internal class JournalPayload : IAccountingJournalPayload
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public AccountingJournalType Type { get; set; }
    }

    internal class EntryPayload : IAccountingEntryPayload
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Starts as an empty list, so lines can be added straight away. The public setter can
        /// still replace it, including with null.
        /// </summary>
        public List<IAccountingLinePayload> Lines { get; set; } = new List<IAccountingLinePayload>();
    }

    internal class LinePayload : IAccountingLinePayload
    {
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Debit and Credit are independent decimals. Nothing in this class requires one of them to
        /// be zero or the lines of an entry to balance.
        /// </summary>
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string Comment { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public string Attachment { get; set; }
        /// <summary>
        /// Journal and account are named by code only, so a line depends on those codes matching
        /// journals and accounts injected elsewhere.
        /// </summary>
        public string JournalCode { get; set; }
        public string AccountCode { get; set; }
    }
}
