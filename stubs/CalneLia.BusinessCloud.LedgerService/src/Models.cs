// Stands in for the ledger service client's models and responses (CalneLia.BusinessCloud.LedgerService.Models / .Responses).
using System;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.LedgerService.Models
{
    public enum PeriodsPeriodPostingType
    {
        Open,
        Closed
    }

    /// <summary>A journal: the type of a transaction.</summary>
    public class TransactionType
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
    }

    public class Classification
    {
        public string Name { get; set; }
    }
}

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    using CalneLia.BusinessCloud.LedgerService.Models;

    public class FinancialYearOverview
    {
        public Guid Id { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
    }

    public class FinancialYearPeriod
    {
        public Guid Id { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public PeriodsPeriodPostingType PeriodPostingType { get; set; }
    }

    public class FinancialYear : FinancialYearOverview
    {
        public List<FinancialYearPeriod> Periods { get; set; } = new List<FinancialYearPeriod>();
    }

    public class LedgerAccountOverview
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A customer, supplier or employee an entry line relates to.</summary>
    public class RelatedEntity
    {
        public Guid Id { get; set; }
        public Classification Classification { get; set; }
    }

    public class RelatedObjects
    {
        public RelatedEntity Entity { get; set; }
    }

    public class Transaction
    {
        public Guid Id { get; set; }
        public string Number { get; set; }
        public string Category { get; set; }
        public TransactionType Type { get; set; }
    }

    public class LedgerEntry
    {
        public Guid Id { get; set; }
        public DateTimeOffset Date { get; set; }
        public Transaction Transaction { get; set; }
    }

    public class Amount
    {
        public decimal Base { get; set; }
    }

    /// <summary>One line of a ledger entry.</summary>
    public class LedgerEntryItem
    {
        public Guid Id { get; set; }
        public Guid FinancialYearId { get; set; }
        public Guid PeriodId { get; set; }
        public string Description { get; set; }
        public LedgerEntry LedgerEntry { get; set; }
        public LedgerAccountOverview LedgerAccount { get; set; }
        public RelatedObjects RelatedObjects { get; set; }
        public Amount Debit { get; set; } = new Amount();
        public Amount Credit { get; set; } = new Amount();
    }
}
