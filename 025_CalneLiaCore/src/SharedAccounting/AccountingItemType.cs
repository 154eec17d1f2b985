/*
 * Declares contracts and an option set with no behaviour of their own: a public interface for an
 * operating company's settings, an internal interface for a trading account's fields, and a
 * bit-flag enum in the threading namespace. Every interface member is a read-write property, so
 * implementers decide storage, defaults and validation, and no call order is required. The System
 * import supplies Guid, Nullable and the Flags attribute used below.
 */
using CalneLia.Core.SharedAccounting;
using CalneLia.Core.Threading;
using System;

namespace CalneLia.Core.SharedAccounting
{
    /// <summary>
    /// Any caller holding this interface can both read and replace every setting, so the interface
    /// itself guarantees no value stays fixed after creation.
    /// </summary>
    public interface IOperatingCompany
    {
        #region Properties

        string Name { get; set; }
        string FullName { get; set; }
        string Phone { get; set; }
        string Email { get; set; }
        string WebSite { get; set; }
        string Currency { get; set; }
        string Ape { get; set; }
        string VatNumber { get; set; }
        string Siret { get; set; }
        string Rcs { get; set; }
        string Rm { get; set; }
        /// <summary>
        /// These three counts are plain ints with no declared range, so zero, negative or oversized
        /// lengths are only rejected if an implementer adds that check.
        /// </summary>
        int TradingAccountLength { get; set; }
        int FinancialAccountLength { get; set; }
        int FinancialAccountJournalLength { get; set; }
        int FiscalDocumentVisibility { get; set; }
        /// <summary>
        /// Account and journal settings from here on are strings rather than numbers, so the
        /// interface keeps any characters or leading zeros as given and leaves format checks to
        /// implementers.
        /// </summary>
        string DiscountObtainedAccount { get; set; }
        string DiscountGrantedAccount { get; set; }
        string ExtraordinaryIncomes { get; set; }
        string ExtraordinaryCharges { get; set; }
        string ShippingCostPaidAndSubjectAccount { get; set; }
        string ShippingCostPaidAndNotSubjectAccount { get; set; }
        string ShippingCostBilledAndSubjectAccount { get; set; }
        string ShippingCostBilledAndNotSubjectAccount { get; set; }
        string DefaultPurchaseJournal { get; set; }
        string DefaultSalesJournal { get; set; }
        string DefaultBankJournal { get; set; }
        string DefaultJournal { get; set; }
        string DefaultOpeningJournal { get; set; }
        string ProfitAccount { get; set; }
        string LossAccount { get; set; }
        string RetainedProfitsLossesAccount { get; set; }
        string PositifDifferenceCashAccount { get; set; }
        string NegativeDifferenceCashAccount { get; set; }
        string SuspensAccount { get; set; }
        string DefaultPurchaseAccount { get; set; }
        string DefaultSalesAccount { get; set; }
        string CreditLossesAccount { get; set; }
        string DepositPaidAccount { get; set; }
        string PaymentReceivedAccount { get; set; }
        string VatPaymentAccount { get; set; }
        string VatCreditAccount { get; set; }
        string VatToBeRegularizedAccount { get; set; }
        string VatReimbursementAccount { get; set; }
        string VatDepositAccount { get; set; }
        string AccountOfBookValuesOfDisposedAssets { get; set; }
        string AccountOfRevenueFromSaleOfAssets { get; set; }
        string TaxSystem { get; set; }
        string TaxPeriod { get; set; }
        string FiscalSystem { get; set; }
        string FiscalStatus { get; set; }
        string AccountManagerEmail { get; set; }
        string AdministratorEmail { get; set; }
        string CompanyCode { get; set; }
        string CompanyAddress1 { get; set; }
        string CompanyAddress2 { get; set; }
        string CompanyAddress3 { get; set; }
        string CompanyZipCode { get; set; }
        string CompanyCity { get; set; }
        string CompanyCountry { get; set; }
        string CompanyFax { get; set; }
        string CompanyCellular{ get; set; }
        string CompanyActivity { get; set; }
        

        /// <summary>
        /// Accountant details form a separate, smaller block, with a single address line where the
        /// company above has three.
        /// </summary>
        string AccountantFullName { get; set; }
        string AccountantSiret { get;  set; }
        string AccountantAddress1 { get; set; }
        string AccountantZipCode { get;  set; }
        string AccountantCity { get;  set; }
        #endregion
    }

}

namespace CalneLia.Core.SharedAccounting
{
    /// <summary>
    /// Being internal, this interface can be implemented or referenced only inside its own
    /// assembly, unlike the public company interface.
    /// </summary>
    internal interface ITradingAccount
    {
        #region Properties

        /// <summary>
        /// Guid is a value type, so this reference can never be null; an unset value shows up as
        /// Guid.Empty instead.
        /// </summary>
        Guid OperatingCompanyReference
        {
            get;
            set;
        }
        string ShortName
        {
            get;
            set;
        }
        string Name
        {
            get;
            set;
        }
        string OriginalTradingAccountType
        {
            get;
            set;
        }
        string TradingAccountType
        {
            get;
            set;
        }
        string SubsidiaryCollectiveAccountReference
        {
            get;
            set;
        }
        /// <summary>
        /// Declared as int rather than bool, so the interface allows values other than 0 and 1, and
        /// their meaning rests with implementers.
        /// </summary>
        int UnderSurveillance
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the other int properties, this one is nullable, so "no value" is a state distinct
        /// from 0.
        /// </summary>
        Nullable<int> LettrableAccount
        {
            get;
            set;
        }
        int WithQuantities
        {
            get;
            set;
        }
        string CompanyName
        {
            get;
            set;
        }
        string NameDas
        {
            get;
            set;
        }
        string FirstName
        {
            get;
            set;
        }
        string Profession
        {
            get;
            set;
        }
        string AdressLine1
        {
            get;
            set;
        }
        string AdressLine2
        {
            get;
            set;
        }
        string ZipCode
        {
            get;
            set;
        }
        string City
        {
            get;
            set;
        }
        string CodeInsee
        {
            get;
            set;
        }
        string Office
        {
            get;
            set;
        }
        string Country
        {
            get;
            set;
        }
        string Siren
        {
            get;
            set;
        }
        string Siret
        {
            get;
            set;
        }
        string Cpt1
        {
            get;
            set;
        }
        string Cpt2
        {
            get;
            set;
        }
        #endregion
    }

}

namespace CalneLia.Core.Threading
{
    /// <summary>
    /// Flags marks the members as independent bits that callers may combine with the | operator and
    /// test with &amp; or HasFlag.
    /// </summary>
    [Flags]
    public enum AsyncLazyFlags
    {
        /// <summary>
        /// Zero is the empty combination, which HasFlag reports as present for any value, so test
        /// the other bits individually.
        /// </summary>
        None = 0x00,
        ExecuteOnCallingThread = 0x01,
        /// <summary>
        /// Each option holds its own bit, so ExecuteOnCallingThread | RetryOnFailure equals 0x03
        /// and both options stay individually detectable.
        /// </summary>
        RetryOnFailure = 0x02
    }

}
