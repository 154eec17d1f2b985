/*
 * Extraction enums: a boolean with a third None value, a check value with an Application option,
 * the nine extractable applications, and a whole-company summary state.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum EnumBoolean
    {
        True,
        False,
        None
    }
    
    public enum EnumValueApplication
    {
        Checked,
        Unchecked,
        Application
    };

    public enum ExtractionApplication
    {
        CompanyDatasPermanent,
        Payroll,
        Payroll2,
        Accounting,
        Immobilizations,
        TimeBudget,
        Advice,
        Revision,
        AnalyticalAccounting
    };

    public enum ExtractionCompanyState
    {
        AllExtracted,
        AllLocked,
        None
    };
}
