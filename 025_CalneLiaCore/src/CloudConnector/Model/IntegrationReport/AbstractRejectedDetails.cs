/*
 * Base for the details of one rejected item, holding its id and rejection reason. Subclasses
 * render text in technical or plain form with a logger, and the logger-only overload asks for the
 * plain form.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public abstract class AbstractRejectedDetails
    {
        public abstract string ToString(bool technical, CalneLia.Core.Log.ILogger logger);

        protected AbstractRejectedDetails(string id, string reason)
        {
            Id = id;
            Reason = reason;
        }

        public string Id { get; }

        public string Reason { get; }

        public string ToString(CalneLia.Core.Log.ILogger logger)
        {
            return ToString(false, logger);
        }
    }
}
