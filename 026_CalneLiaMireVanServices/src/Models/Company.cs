/*
 * Declares the company model, a flag set describing how a company is locked or extracted, the
 * actions that can be requested on a company, and the group model. Lock states combine bitwise, so
 * one value can carry several at once, and tests have to mask bits instead of comparing for
 * equality. Company and CompaniesGroup are plain property bags with no behaviour, so any
 * defaulting or conversion happens in whatever fills them.
 */
using System;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>
    /// Values are powers of two so they combine. All is Locked | Extracted | ExtractedOnFile = 0x01
    /// | 0x02 | 0x04 = 0x07 and leaves out Unknown (0x08), so (value &amp; All) != 0 is false for
    /// Unknown alone. None is zero, so HasFlag(None) is true for every value.
    /// </summary>
    [Flags]
    public enum LockTypes
    {
        None = 0x00,
        Locked = 0x01,
        Extracted = 0x02,
        ExtractedOnFile = 0x04,
        Unknown = 0x08,
        All = Locked | Extracted | ExtractedOnFile
    }

    /// <summary>
    /// Values follow declaration order from zero, so reordering or inserting in the middle changes
    /// any stored or numerically compared value.
    /// </summary>
    public enum CompanyActions
    {
        OpenCompany,
        CloseCompany,
        OpenCompanyCard,
        OpenContacts,
        OpenGed,
        OpenAccounting,
        OpenAccountingPeriod,
        OpenAnalytics,
        OpenImmobilization,
        OpenRevision,
        OpenAdvice,
        OpenPay,
        OpenTimeBudget,
        OpenLinkUp,
        OpenEdiOversight,
        OpenFinancialOutstanding
    }
}

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>
    /// A client company (dossier) as listed by the repositories, whatever its storage (SOS, SQL view or
    /// contacts database). Dates read from the contacts are kept as the strings they are stored as.
    /// </summary>
    public class Company
    {
        public string Code { get; set; }
        /// <summary>
        /// Name, DossierName and FullName are three separate strings, and nothing here keeps them
        /// in step.
        /// </summary>
        public string Name { get; set; }
        public string DossierName { get; set; }
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public string DateOfBirth { get; set; }
        public string Type { get; set; }
        public string LegalForm { get; set; }
        public string LegalPerson { get; set; }
        public string Email { get; set; }
        public string OtherEmail { get; set; }
        public string Fax { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Website { get; set; }
        public string AddressNumber { get; set; }
        public string Bister { get; set; }
        public string Adress1 { get; set; }
        public string Adress2 { get; set; }
        public string Adress3 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string InseeCodeCommune { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
        public string VatPeriod { get; set; }
        public string TaxSystem { get; set; }
        public string VatSystem { get; set; }
        public string TaxStatus { get; set; }
        public string CompanyContributor { get; set; }
        public string CompanyManager { get; set; }
        public string Siret { get; set; }
        public string Siren { get; set; }
        public string RCSNumber { get; set; }
        public string Ape { get; set; }
        public string Activity { get; set; }
        public string Entrepreneur { get; set; }
        public string OutsideAdvice { get; set; }
        public string HeadOfService { get; set; }
        public string LegalRepresentative { get; set; }
        public string ItManager { get; set; }
        public string PayrollManager { get; set; }
        public string StaffService { get; set; }
        /// <summary>
        /// A plain int, so it reads zero whenever nothing sets it.
        /// </summary>
        public int Archived { get; set; }
        public string Group { get; set; }
        public string LogicalPath { get; set; }
        /// <summary>
        /// The only date typed as DateTime?; the four dates after it are strings, so comparing them
        /// needs parsing first.
        /// </summary>
        public DateTime? ClosureDate { get; set; }
        public string CreationDate { get; set; }
        public string RegistrationDate { get; set; }
        public string CeasedTradingDate { get; set; }
        public string BusinessStartDate { get; set; }
        public string SignatoryAccountantCode { get; set; }
        /// <summary>
        /// Nullable float, so a missing value stays distinct from zero and fractional values are
        /// allowed.
        /// </summary>
        public float? LeadersNumberOfChildrenInCharge { get; set; }
        public string LeadersMatrimonialRegime { get; set; }
        public string LeadersStatus { get; set; }
        public string PersonInChargeCode { get; set; }
        /// <summary>
        /// These four identifiers are non-nullable Guids, so a company with none set carries
        /// Guid.Empty instead of null; test against Guid.Empty, not null.
        /// </summary>
        public Guid CloudConnectorId { get; set; }
        public Guid IdEtablissement { get; set; }
        public Guid ErmId { get; set; }
        public Guid OrgServiceBusinessId { get; set; }
        /// <summary>
        /// Extra addresses, emails and phones are held as JSON text, not as lists; readers must
        /// deserialize them and may find them null or empty.
        /// </summary>
        public string OtherAddressesJson { get; set; }
        public string OtherEmailsJson { get; set; }
        public string OtherPhonesJson { get; set; }
        /// <summary>The contact the company was read from, when read from the contacts database.</summary>
        public Core.Model.Contact.ICompanyRole Contact { get; set; }
        /// <summary>
        /// Forty free text zones numbered 01 to 40; the view row type has the same count of zones.
        /// </summary>
        public string FreeZone01 { get; set; }
        public string FreeZone02 { get; set; }
        public string FreeZone03 { get; set; }
        public string FreeZone04 { get; set; }
        public string FreeZone05 { get; set; }
        public string FreeZone06 { get; set; }
        public string FreeZone07 { get; set; }
        public string FreeZone08 { get; set; }
        public string FreeZone09 { get; set; }
        public string FreeZone10 { get; set; }
        public string FreeZone11 { get; set; }
        public string FreeZone12 { get; set; }
        public string FreeZone13 { get; set; }
        public string FreeZone14 { get; set; }
        public string FreeZone15 { get; set; }
        public string FreeZone16 { get; set; }
        public string FreeZone17 { get; set; }
        public string FreeZone18 { get; set; }
        public string FreeZone19 { get; set; }
        public string FreeZone20 { get; set; }
        public string FreeZone21 { get; set; }
        public string FreeZone22 { get; set; }
        public string FreeZone23 { get; set; }
        public string FreeZone24 { get; set; }
        public string FreeZone25 { get; set; }
        public string FreeZone26 { get; set; }
        public string FreeZone27 { get; set; }
        public string FreeZone28 { get; set; }
        public string FreeZone29 { get; set; }
        public string FreeZone30 { get; set; }
        public string FreeZone31 { get; set; }
        public string FreeZone32 { get; set; }
        public string FreeZone33 { get; set; }
        public string FreeZone34 { get; set; }
        public string FreeZone35 { get; set; }
        public string FreeZone36 { get; set; }
        public string FreeZone37 { get; set; }
        public string FreeZone38 { get; set; }
        public string FreeZone39 { get; set; }
        public string FreeZone40 { get; set; }
    }

    /// <summary>
    /// A group of companies: its name and the directory its companies are stored under.
    /// </summary>
    public class CompaniesGroup
    {
        public string Name { get; set; }
        public string Directory { get; set; }
    }
}
