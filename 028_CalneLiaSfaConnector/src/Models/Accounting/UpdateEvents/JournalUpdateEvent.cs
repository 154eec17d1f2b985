/*
 * Fixes ObjectType to "Journal" and exposes one JournalPayload created with the event; Payload has
 * no setter, so callers fill that instance in place.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.SfaConnector.Models.Accounting.Payloads;

namespace CalneLia.SfaConnector.Models.Accounting.UpdateEvents
{
    internal class JournalUpdateEvent : UpdateEvent<JournalPayload>, IAccountingJournalUpdateEvent<JournalPayload>
    {

        public override string ObjectType => "Journal";

        public override JournalPayload Payload => payload;

        private readonly JournalPayload payload = new JournalPayload();

    }
}
