/*
 * Validity flag with a message; by the Json.NET ShouldSerialize convention, the message is written
 * only for an invalid result.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class ValidationResult
    {
        public bool Valid { get; set; }
        public string Message { get; set; }

        public ValidationResult(bool valid, string message)
        {
            Valid = valid;
            Message = message;
        }

        public bool ShouldSerializeMessage()
        {
            return !Valid;
        }
    }
}
