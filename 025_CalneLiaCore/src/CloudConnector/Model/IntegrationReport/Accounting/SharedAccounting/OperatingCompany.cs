/*
 * Maps a company's profile, identifiers and accounting parameters to JSON through Newtonsoft.Json
 * attribute names. Each name is one flat key: the dots in names such as identifiers.ape or
 * extras.parameters.taxSystem are part of the key and do not denote nesting. A payload with a
 * nested identifiers object would therefore leave these properties unset. Key prefixes group the
 * fields into identifiers, extras.parameters, company and accountant sections, while a few
 * top-level keys carry the basic profile.
 */
using Newtonsoft.Json;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class OperatingCompany : AccountingObject
    {
        /// <summary>
        /// Top-level keys without a prefix; any that are missing from the JSON leave the property
        /// null after deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "fullName")]
        public string FullName { get; set; }
        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        [JsonProperty(PropertyName = "website")]
        public string WebSite { get; set; }
        /// <summary>
        /// Kept as raw text; no currency code format is checked here.
        /// </summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Registration identifiers, each read from its own dotted flat key and not from a nested
        /// identifiers object.
        /// </summary>
        [JsonProperty(PropertyName = "identifiers.ape")]
        public string Ape { get; set; }
        [JsonProperty(PropertyName = "identifiers.vatNumber")]
        public string VatNumber { get; set; }
        [JsonProperty(PropertyName = "identifiers.siret")]
        public string Siret { get; set; }
        [JsonProperty(PropertyName = "identifiers.rcs")]
        public string Rcs { get; set; }
        [JsonProperty(PropertyName = "identifiers.rm")]
        public string Rm { get; set; }
        /// <summary>
        /// These length parameters are int, not string. A missing key leaves 0, while an explicit
        /// JSON null fails deserialization because int cannot hold null; for example, a value of 8
        /// sets TradingAccountLength to 8.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.tradingAccountLength")]
        public int TradingAccountLength { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.financialAccountLength")]
        public int FinancialAccountLength { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.financialAccountJournalLength")]
        public int FinancialAccountJournalLength { get; set; }
        /// <summary>
        /// Also an int, with the same missing-key and null behaviour; its values are not
        /// interpreted in this class.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.fiscalDocumentVisibility")]
        public int FiscalDocumentVisibility { get; set; }
        /// <summary>
        /// From here on, the parameters are account or journal references held as strings, so codes
        /// keep any leading zeros or letters.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.discountObtainedAccount")]
        public string DiscountObtainedAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.discountGrantedAccount")]
        public string DiscountGrantedAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.extraordinaryIncomes")]
        public string ExtraordinaryIncomes { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.extraordinaryCharges")]
        public string ExtraordinaryCharges { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.shippingCostPaidAndSubjectAccount")]
        public string ShippingCostPaidAndSubjectAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.shippingCostPaidAndNotSubjectAccount")]
        public string ShippingCostPaidAndNotSubjectAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.shippingCostBilledAndSubjectAccount")]
        public string ShippingCostBilledAndSubjectAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.shippingCostBilledAndNotSubjectAccount")]
        public string ShippingCostBilledAndNotSubjectAccount { get; set; }
        /// <summary>
        /// Default journal codes for each use; nothing here checks them against existing journals.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.defaultPurchaseJournal")]
        public string DefaultPurchaseJournal { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultSalesJournal")]
        public string DefaultSalesJournal { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultBankJournal")]
        public string DefaultBankJournal { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultJournal")]
        public string DefaultJournal { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultOpeningJournal")]
        public string DefaultOpeningJournal { get; set; }
        /// <summary>
        /// Profit, loss and retained result accounts, followed by cash difference and suspense
        /// accounts, all plain strings.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.profitAccount")]
        public string ProfitAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.lossAccount")]
        public string LossAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.retainedProfitsLossesAccount")]
        public string RetainedProfitsLossesAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.positifDifferenceCashAccount")]
        public string PositifDifferenceCashAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.negativeDifferenceCashAccount")]
        public string NegativeDifferenceCashAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.suspensAccount")]
        public string SuspensAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultPurchaseAccount")]
        public string DefaultPurchaseAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.defaultSalesAccount")]
        public string DefaultSalesAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.creditLossesAccount")]
        public string CreditLossesAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.depositPaidAccount")]
        public string DepositPaidAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.paymentReceivedAccount")]
        public string PaymentReceivedAccount { get; set; }
        /// <summary>
        /// These keys begin with uppercase VAT while the properties use Vat; serialization writes
        /// the key exactly as given in the attribute.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.VATPaymentAccount")]
        public string VatPaymentAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.VATCreditAccount")]
        public string VatCreditAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.VATToBeRegularizedAccount")]
        public string VatToBeRegularizedAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.VATReimbursementAccount")]
        public string VatReimbursementAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.VATDepositAccount")]
        public string VatDepositAccount { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.accountOfBookValuesOfDisposedAssets")]
        public string AccountOfBookValuesOfDisposedAssets { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.accountOfRevenueFromSaleOfAssets")]
        public string AccountOfRevenueFromSaleOfAssets { get; set; }
        /// <summary>
        /// Tax and fiscal settings are free text, and this class does not restrict their values.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.taxSystem")]
        public string TaxSystem { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.taxPeriod")]
        public string TaxPeriod { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.fiscalSystem")]
        public string FiscalSystem { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.fiscalStatus")]
        public string FiscalStatus { get; set; }
        /// <summary>
        /// Sits under extras.parameters, apart from the company-prefixed address keys further down.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.companyCode")]
        public string CompanyCode { get; set; }
        /// <summary>
        /// Contact emails held as plain strings with no format check.
        /// </summary>
        [JsonProperty(PropertyName = "extras.parameters.accountManagerEmail")]
        public string AccountManagerEmail { get; set; }
        [JsonProperty(PropertyName = "extras.parameters.administratorEmail")]
        public string AdministratorEmail { get; set; }
        /// <summary>
        /// The company's address and contact details under the company prefix, with three separate
        /// address lines.
        /// </summary>
        [JsonProperty(PropertyName = "company.address1")]
        public string CompanyAddress1 { get; set; }
        [JsonProperty(PropertyName = "company.address2")]
        public string CompanyAddress2 { get; set; }
        [JsonProperty(PropertyName = "company.address3")]
        public string CompanyAddress3 { get; set; }
        [JsonProperty(PropertyName = "company.zipCode")]
        public string CompanyZipCode { get; set; }
        [JsonProperty(PropertyName = "company.city")]
        public string CompanyCity { get; set; }
        [JsonProperty(PropertyName = "company.country")]
        public string CompanyCountry { get; set; }
        [JsonProperty(PropertyName = "company.fax")]
        public string CompanyFax { get; set; }
        [JsonProperty(PropertyName = "company.cellular")]
        public string CompanyCellular { get; set; }
        [JsonProperty(PropertyName = "company.activity")]
        public string CompanyActivity { get; set; }

        /// <summary>
        /// The accountant block is smaller than the company block: it has no second or third
        /// address line, country or phone.
        /// </summary>
        [JsonProperty(PropertyName = "accountant.fullName")]
        public string AccountantFullName { get; set; }
        [JsonProperty(PropertyName = "accountant.siret")]
        public string AccountantSiret { get; set; }
        [JsonProperty(PropertyName = "accountant.address1")]
        public string AccountantAddress1 { get; set; }
        [JsonProperty(PropertyName = "accountant.zipCode")]
        public string AccountantZipCode { get; set; }
        [JsonProperty(PropertyName = "accountant.city")]
        public string AccountantCity { get; set; }
    }
}
