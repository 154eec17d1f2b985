/*
 * Financial period with a uuid, company reference, code and name. Its start date, end date, first
 * financial date and end of the first fiscal period are all held as strings.
 */
using System;
namespace CalneLia.Core.SharedAccounting
{
    public interface IFinancialPeriod
    {
        Guid Uuid { get; set; }
        string OperatingCompanyReference { get; set; }
        string Code { get; set; }
        string FinancialPeriodName { get; set; }
        string StartDate { get; set; }
        string EndDate { get; set; }
        string FirstFinancialDate { get; set; }
        string FiscalEndOfTheFirstFiscalPeriod { get; set; }
    }
}
