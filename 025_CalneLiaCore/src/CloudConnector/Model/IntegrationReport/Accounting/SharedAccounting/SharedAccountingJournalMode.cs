/*
 * Ranks journal access modes numerically, from ReadOnly 0 to AllRights 2.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public enum SharedAccountingJournalMode
    {
        AllRights = 2,
        ReadWrite = 1,
        ReadOnly = 0
    }
}
