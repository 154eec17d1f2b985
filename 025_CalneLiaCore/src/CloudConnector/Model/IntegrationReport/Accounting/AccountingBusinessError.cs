/*
 * Enumerates accounting integration errors in numbered bands. Period and due-date checks sit below
 * 100, journals from 100, accounts from 200, entry balance at 300, lines and analytics from 400,
 * and lettering from 500.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public enum AccountingBusinessError
    {
        /// <summary>
        /// Zero means no error; it is also the value an unset field of this type holds.
        /// </summary>
        None = 0,
        PeriodDoesNotExists = 1,
        PeriodLocked = 2,
        PeriodClosed = 3,
        MonthClosed = 4,
        MonthClosedInCursor = 5,
        UnOpenedPeriod = 6,
        IsRevenueExpenditureMode = 7,
        IsNotMultiplesOrMonoDeadLines = 8,
        InvalidAccountRoot = 9,
        InvalidDueDate = 10,
        InvalidPaymentType = 11,
        InvalidTotalDueAmount = 12,
        InvalidDueDateDefault = 13,

        /// <summary>
        /// The last code in the band below 100, placed after the due-date checks.
        /// </summary>
        InvalidAmount = 14,



        /// <summary>
        /// Bands start at round numbers, which leaves room to append codes. The next journal code
        /// after 110 would fit at 111 without shifting the account codes at 200.
        /// </summary>
        JournalDoesNotExists = 100,
        JournalReadOnly = 101,
        JournalForbiddenAccount = 102,
        CannotCreateJournal = 103,
        JournalNotTheSame = 104,
        JournalClosed = 105,
        JournalAlreadyExists = 106,
        JournalCodeLengthInvalid = 107,
        JournalLibelleLengthInvalid = 108,
        JournalCodeReserved = 109,
        JournalCodeInvalid = 110,

        AccountDoesNotExists = 200,
        AccountLocked = 201,
        AccountAlreadyExists = 202,
        CollectiveAccountDoesNotExists = 203,
        CollectiveForAccountDoesNotExists = 204,
        AccountIsNotLettrable = 205,
        CannotCreateAccount = 206,
        AccountCodeTooLong = 207,
        IsCollectiveAccount = 208,
        AlphanumericAccountCreation = 209,
        AccountCodeInvalid = 210,

        /// <summary>
        /// The only code in the 300 band; 301 to 399 are free.
        /// </summary>
        EntryUnbalanced = 300,

        LineDoesNotExists = 400,
        LinesDoesNotExists = 401,
        LineDoesNotExistsForAccount = 402,
        LineDateOutOfPeriod = 403,
        LineExistsInOtherAccount = 404,
        LineAlreadyLettered = 405,
        LineIsNotLettered = 406,
        LineCannotBeCreated = 407,
        LineLocked = 408,
        LineCannotDeleteLettered = 409,
        LineAnalyticalSectionFailed = 410,
        /// <summary>
        /// Analytical accounting codes 411 to 416 share the line band rather than having their own.
        /// </summary>
        AnalyticalAccountingDoesNotExist = 411,
        AnalyticalAccountingIsNotWritable = 412,
        AnalyticalDisaggregatedAmountNotCorrect = 413,
        AnalyticalSectionCannotBeCreated = 414,
        AnalyticalAxeDoesNotExist = 415,
        AnalyticalSectionIsLocked = 416,
        LineWithDecimal = 417,

        LetteringUnbalanced = 500,
        LetteringLetterConflict = 501,
        LetteringWrongLineLetter = 502,
    }
}
