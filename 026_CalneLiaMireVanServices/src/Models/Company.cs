using System;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>
    /// Bit flags, so values combine; test with HasFlag or a mask, not equality. Example: Locked |
    /// Extracted = 0x03, and All = 0x07.
    /// </summary>
    [Flags]
    public enum LockTypes
    {
        None = 0x00,
        Locked = 0x01,
        Extracted = 0x02,
        ExtractedOnFile = 0x04,
        All = Locked | Extracted | ExtractedOnFile
    }

    /// <summary>
    /// Actions that can be run on a company from the interface.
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
