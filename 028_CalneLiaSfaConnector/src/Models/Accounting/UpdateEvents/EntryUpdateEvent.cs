/*
 * Fixes ObjectType to "Entry" and exposes one EntryPayload created with the event; Payload has no
 * setter, so callers fill that instance in place.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.SfaConnector.Models.Accounting.Payloads;

namespace CalneLia.SfaConnector.Models.Accounting.UpdateEvents
{
    internal class EntryUpdateEvent : UpdateEvent<EntryPayload>, IAccountingEntryUpdateEvent<EntryPayload>
    {
        public override string ObjectType => "Entry";

        public override EntryPayload Payload => payload;

        private readonly EntryPayload payload = new EntryPayload();
    }
}
