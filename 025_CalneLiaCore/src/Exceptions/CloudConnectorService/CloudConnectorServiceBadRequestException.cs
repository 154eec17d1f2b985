/*
 * Signals a bad request from the cloud connector service, carrying a message with Error left None.
 */
namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceBadRequestException : CloudConnectorServiceException
    {
        public CloudConnectorServiceBadRequestException(string message) : base(message)
        {
        }
    }
}
