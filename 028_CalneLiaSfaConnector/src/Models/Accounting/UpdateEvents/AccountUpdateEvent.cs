/*
 * Fixes ObjectType to "Account" and exposes one AccountPayload created with the event; Payload has
 * no setter, so callers fill that instance in place.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.SfaConnector.Models.Accounting.Payloads;

namespace CalneLia.SfaConnector.Models.Accounting.UpdateEvents
{
    internal class AccountUpdateEvent : UpdateEvent<AccountPayload>, IAccountingAccountUpdateEvent<AccountPayload>
    {
        public override string ObjectType => "Account";

        public override AccountPayload Payload => payload;

        private readonly AccountPayload payload = new AccountPayload();
    }
}
