/*
 * Signals an extended Siren problem; built from a message alone, so Error is None.
 */
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceExtendedSirenException : CloudConnectorServiceException
    {
        public CloudConnectorServiceExtendedSirenException(string message) : base(message)
        {
        }
    }
}
