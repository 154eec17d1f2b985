/*
 * Signals an email conflict while creating an administrator; built from a message alone, so Error
 * is None.
 */
using CalneLia.Core.Services;

namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceAdministratorCreationEmailConflictException : CloudConnectorServiceException
    {
        public CloudConnectorServiceAdministratorCreationEmailConflictException(string message) : base(message)
        {

        }
    }
}
