/*
 * Lists shared accounting event kinds without explicit values, so they number 0 to 6 in
 * declaration order; reordering them changes those numbers.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event
{
    public enum SharedAccountingEventType
    {
        TradingAccountUpdateEvent,
        LetteringUpdateEvent,
        EntryUpdateEvent,
        AccountUpdateEvent,
        CompanyEvent,
        ContactEvent,
        JournalUpdateEvent
    }
}
