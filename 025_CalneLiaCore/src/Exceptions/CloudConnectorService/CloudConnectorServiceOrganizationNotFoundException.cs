/*
 * Signals an organization that could not be found; the base leaves Error as None.
 */
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceOrganizationNotFoundException : CloudConnectorServiceException
    {
        public CloudConnectorServiceOrganizationNotFoundException(string message) : base(message)
        {

        }
    }
}
