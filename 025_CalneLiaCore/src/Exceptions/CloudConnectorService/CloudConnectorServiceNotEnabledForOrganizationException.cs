/*
 * Signals that the service is not enabled for an organization; Error stays None.
 */
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceNotEnabledForOrganizationException : CloudConnectorServiceException
    {
        public CloudConnectorServiceNotEnabledForOrganizationException(string message) : base(message)
        {

        }
    }
}
