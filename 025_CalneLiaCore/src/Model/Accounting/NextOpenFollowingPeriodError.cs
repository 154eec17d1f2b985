/*
 * Outcomes of looking for the following period. The members after the explicit 0 take 1 to 4, so
 * NextPeriodFoundWithModification is 4.
 */
namespace CalneLia.Core.Model.Accounting
{
    public enum NextOpenFollowingPeriodError
    {
        AccountingPeriodNull = 0,
        NoNeedToChangePeriod,
        NextPeriodFound,
        NextPeriodNotFound,
        NextPeriodFoundWithModification,
    }
}
