/*
 * Enumerates the failure kinds carried by LinkUpServiceException, each with a fixed number;
 * HttpError is the kind set when only an HTTP status code and a message are supplied.
 */
namespace CalneLia.Core.CloudConnector.LinkUp
{
    public enum LinkUpServiceError
    {
        OAuth2Token = 0,
        HttpError = 1,
        Unauthorized = 2,
        Forbidden = 3,
        Canceled = 4,
        Failed = 5,
        SirenConflict = 6,
        EmailConflict = 7,
        CompanyNotFound = 8,
        OnLineBankNotFound = 9,
        OnLineBankTypeNotFound = 10,
        OAuth2Error = 11,
        NoContent = 12,
        ObfuscatedData = 13,
        UserInteractionSuppressed = 14
    }
}
