/*
 * Gives every ledger update event the same metadata (action, origin, date, author, uuid), all set
 * freely by the caller. Each subclass fixes ObjectType to a constant and supplies the payload. The
 * third-party account event creates its payload along with the event and exposes it read-only, so
 * callers fill in its fields through Payload instead of assigning a new one.
 */
using System;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Injector;
using CalneLia.SfaConnector.Models.Accounting.Payloads;

namespace CalneLia.SfaConnector.Models.Accounting.UpdateEvents
{
    /// <summary>
    /// An update of one accounting object read from the ledger; the payload is created with the event.
    /// </summary>
    internal abstract class UpdateEvent<TPayload> : IUpdateEvent<TPayload>
    {
        public UpdateAction Action { get; set; }

        public string Origin { get; set; }

        public DateTime Date { get; set; }

        public string Author { get; set; }

        public Guid Uuid { get; set; }

        public abstract string ObjectType { get; }

        public abstract TPayload Payload { get; }
    }

    internal class ThirdPartyAccountUpdateEvent : UpdateEvent<ThirdPartyAccountPayload>, IAccountingThirdPartyAccountUpdateEvent<ThirdPartyAccountPayload>
    {
        /// <summary>
        /// A constant per subclass; every instance of this type reports the same object type.
        /// </summary>
        public override string ObjectType => "ThirdPartyAccount";

        public override ThirdPartyAccountPayload Payload => payload;

        /// <summary>
        /// The field initializer gives each event its own payload at construction, and Payload
        /// returns that same object on every read.
        /// </summary>
        private readonly ThirdPartyAccountPayload payload = new ThirdPartyAccountPayload();
    }
}
