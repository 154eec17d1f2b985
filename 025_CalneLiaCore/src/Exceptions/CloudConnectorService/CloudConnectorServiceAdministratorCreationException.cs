/*
 * Signals a failed administrator creation; built from a message alone, so the base sets Error to
 * None.
 */
using CalneLia.Core.Services;

namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceAdministratorCreationException : CloudConnectorServiceException
    {
        public CloudConnectorServiceAdministratorCreationException(string message) : base(message)
        {

        }
    }
}
