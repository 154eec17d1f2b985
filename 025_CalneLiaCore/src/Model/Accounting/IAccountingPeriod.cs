using System;
using System.Collections.Generic;

using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// An accounting period of a company: dates, accounts, journals, lines and settings.
    /// </summary>
    public interface IAccountingPeriod : IAccountingContext, IContext
    {
        /// <summary>
        /// Company identifiers used when reporting to cloud services.
        /// </summary>
        string CompanyCode { get; }
        
        string CompanyName { get; }

        string CompanySiren { get; }
        
        string CompanyUuid { get; }

        string CompanyContactId { get; }

        string PeriodCode { get; }

        /// <summary>
        /// Settable so a period created locally can take a server-side id.
        /// </summary>
        Guid PeriodUuid { get; set; }

        DateTime StartDate { get; }

        DateTime EndDate { get; }

        /// <summary>
        /// ClosingDate and LockDate both limit which lines may still change.
        /// </summary>
        DateTime ClosingDate { get; }

        /// <summary>
        /// Use to lock modifications or deletions of accounting lines in a period, even if the period or the entries
        /// are not open.
        /// </summary>
        DateTime LockDate { get; }

        /// <summary>
        /// Enables shared-accounting locks, see IAccountingJournal.SharedAccountingLockEndDate.
        /// </summary>
        bool SharedAccountingEnabled { get; }

        /// <summary>
        /// IsLocked, IsReadOnly and UnOpenedPeriod must all be checked before writing.
        /// </summary>
        bool IsLocked { get; }

        bool TvaEnabled { get; }

        /// <summary>
        /// Allows to know if the period is readOnly
        /// A period is readonly if at least one entry is not open
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// True when the period has not been opened for writing yet.
        /// </summary>
        bool UnOpenedPeriod { get; }

        /// <summary>
        /// Find the period containing the date specified
        /// </summary>
        /// <param name="date">Date contained in a period</param>
        /// <returns>The Accounting Period found</returns>
        IAccountingPeriod FindPeriod(DateTime date);
        
        /// <summary>
        /// Null is a possible answer when there is no earlier period.
        /// </summary>
        IAccountingPeriod GetPreviousPeriod();

        /// <summary>
        /// Period as display text.
        /// </summary>
        string GetFormatedPeriod();

        /// <summary>
        /// Length limits for account and journal codes and labels.
        /// </summary>
        int GetAccountCodeLength();

        int GetJournalCodeLength();

        int GetJournalLibelleLength();

        /// <summary>
        /// Makes an accounting period opened
        /// </summary>
        /// <returns>True if the period can write accounting on closed months, false otherwise</returns>
        bool BeWritable();

        /// <summary>
        /// Touch marks changes; Commit writes them; Touched reports unsaved changes.
        /// </summary>
        bool Touch();

        void Commit();

        bool Touched { get; }

        /// <summary>
        /// Finds an account
        /// </summary>
        /// <param name="accountCode">Account code</param>
        /// <returns>The account</returns>
        IAccountingAccount FindAccount(string accountCode);

        /// <summary>
        /// withFormatting controls whether the code is padded to the account length before
        /// searching.
        /// </summary>
        IAccountingAccount FindAccount(string accountCode, bool withFormatting);

        /// <summary>
        /// Finds a journal
        /// </summary>
        /// <param name="journalCode">Journal code</param>
        /// <returns>The journal</returns>
        IAccountingJournal FindJournal(string journalCode, DateTime date);

        /// <summary>
        /// Also filters by journal type, for codes shared across types.
        /// </summary>
        IAccountingJournal FindJournal(string journalCode, AccountingJournalType type, DateTime date);

        /// <summary>
        /// First line matching the predicate, across the period.
        /// </summary>
        IAccountingLine FindLine(Predicate<IAccountingLine> match);

        bool IsForbiddenAccountForJournal(string accountCode, string journalCode);

        /// <summary>
        /// Deadline mode of the period: multiple, single, or revenue-expenditure.
        /// </summary>
        bool IsMultipleDeadLines();

        bool IsMonoDeadLines();

        bool IsRevenueExpenditureMode();

        /// <summary>
        /// Lines dated in a closed month need BeWritable before writing.
        /// </summary>
        bool IsClosedMonth(DateTime date);

        /// <summary>
        /// True only when the date lies between StartDate and EndDate.
        /// </summary>
        bool IsInPeriodRange(DateTime date);

        /// <summary>
        /// Builds a line; it is written only through AccountingLine.
        /// </summary>
        IAccountingLine CreateLine(DateTime date, IAccountingJournal journal, string accountCode, string reference, string description, string section, double debit, double credit);

        void AccountingLine(IAccountingLine line);

        /// <summary>
        /// index positions the line; withTva also applies tax handling.
        /// </summary>
        void AccountingLine(IAccountingLine line, int? index, bool withTva);

        /// <summary>
        /// withCreationAccount controls whether the account is really created.
        /// </summary>
        IAccountingAccount CreateAccount(string accountCode, string accountDescription, Guid id, bool withCreationAccount);

        IAccountingAccount CreateAccount(string accountCode, string accountDescription, Guid id);

        IAccountingAccount CreateAccount(string accountCode, string accountDescription);

        /// <summary>
        /// Validates a new account; returns a message string describing any problem.
        /// </summary>
        string CheckNewAccount(string accountCode, string accountDescription);

        /// <summary>
        /// Loads accounts
        /// </summary>
        /// <returns>Account list</returns>
        IAccountingAccountSet GetAccountSet();

        /// <summary>
        /// Loads journals.
        /// </summary>
        /// <returns>List of journals</returns>
        IAccountingJournalSet GetJournalSet();

        /// <summary>
        /// Overloads add name, type and a fixed id to the journal created.
        /// </summary>
        IAccountingJournal CreateJournal(string journalCode);

        IAccountingJournal CreateJournal(string journalCode, AccountingJournalType type);

        IAccountingJournal CreateJournal(string journalCode, string journalName, AccountingJournalType type);

        IAccountingJournal CreateJournal(string journalCode, string journalName, AccountingJournalType type, Guid journalId);

        /// <summary>
        /// Gets the attachment files related to the current accouting journal and period. 
        /// </summary>
        /// <returns>List of attachment file name</returns>
        List<string> GetAttachmentFiles();
        
        /// <summary>
        /// Folder holding the files returned by GetAttachmentFiles.
        /// </summary>
        string GetAttachmentDirectory();

        List<IAccountingJournal> Journals { get; }

        /// <summary>
        /// lastCount is how many most recent periods are considered.
        /// </summary>
        bool IsInLastPeriods(int lastCount);

        List<DateTime> GetLastPeriodsEndDate(int lastCount);

        List<IAccountingPeriod> GetLastPeriods(int lastCount);

        /// <summary>
        /// Drops cached period data affected by the given line.
        /// </summary>
        void InvalidatePeriodForLine(IAccountingLine line);

        bool GetAlphanumericAccountCreation();

        /// <summary>
        /// Assigns a new Uuid to the period and returns it.
        /// </summary>
        Guid AffectAndGetNewUuid();

        /// <summary>
        /// MDP100 methods open the underlying base and its settings.
        /// </summary>
        void ChooseBaseMDP100();

        string OpenMDP100();

        bool HasClosedMonths();

        bool EditActivationDateMDP100();

        void OpenAccountCorrespondenceMDP100();

        /// <summary>
        /// Analytic checks must pass before writing sections on lines.
        /// </summary>
        bool IsAnalyticAccountingPresent { get; }

        bool IsAnalyticalAccountingWritable { get; }

        bool IsAnalyticalAxePresent(string axe);

        bool IsAnalyticalSectionPresent(string axe, string code);

        /// <summary>
        /// Sections can be locked as of a date.
        /// </summary>
        bool IsLockedAnalyticalSection(string axe, string code, DateTime aDate);

        /// <summary>
        /// with0Completion pads the code with zeros; withHierarchy builds parent sections.
        /// </summary>
        bool CreateAnalyticalSection(string axe, string code, string label, bool with0Completion, bool withHierarchy);

        /// <summary>
        /// Currency precision in decimals and line label length.
        /// </summary>
        int GetPrecisionMonnaie();

        int GetTailleLibelleLigne();

        /// <summary>
        /// Pairs of methods manage whether the unrevised-account message was already shown, for the
        /// API and for shared accounting.
        /// </summary>
        void FileTxtDisplayMsgUnrevisedAccountApi();

        string GetFileTxtDisplayMsgUnrevisedAccountApi();

        void SetFileTxtDisplayMsgUnrevisedAccountApi();

        void SetFileTxtDisplayMsgUnrevisedAccountApiToNull();

        bool IsDisplayedMsgUnrevisedAccountApi { get; set; }

        bool ManageDisplayMsgUnrevisedAccountApi { get; set; }

        void FileTxtDisplayMsgUnrevisedAccountSharedAccounting();

        string GetFileTxtDisplayMsgUnrevisedAccountSharedAccounting();

        void SetFileTxtDisplayMsgUnrevisedAccountSharedAccounting();

        void SetFileTxtDisplayMsgUnrevisedAccountSharedAccountingToNull();

        bool IsDisplayedMsgUnrevisedAccountSharedAccounting { get; set; }

        bool ManageDisplayMsgUnrevisedAccountSharedAccounting { get; set; }

        /// <summary>
        /// Lightweight reference that can reload this period later.
        /// </summary>
        IAccountingPeriodReference AsAccountingReference();

        IEInvoicingSettings GetEInvoicingSettings();

        /// <summary>
        /// Accounts whose codes start with one of the given roots.
        /// </summary>
        List<IAccountingAccount> GetAccounts(params string[] roots);

        List<IAccountingAccount> GetSuppliers();

        List<IAccountingAccount> GetCustomers();

        /// <summary>
        /// Lookup by company identifiers; customer search tries SIRET first, then SIREN.
        /// </summary>
        List<IAccountingAccount> FindSuppliersFromSiret(string siret, string siren);

        List<IAccountingAccount> FindCustomersFromSiretThenSiren(string siret, string siren);

        IAccounting GetAccounting();

        /// <summary>
        /// All lines of journals of the given type.
        /// </summary>
        IList<IAccountingLine> GetLinesByJournalType(AccountingJournalType journalType);
        IAccountingEntry CreateNewEntry();
    }
}
