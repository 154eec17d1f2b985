/*
 * Base for per-element results, such as entry lines and lettering lines, which carry only a
 * message.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult
{
    public abstract class AbstractBaseElementExecuteResult
    {
        public string Message;

        protected AbstractBaseElementExecuteResult(string message)
        {
            Message = message;
        }
    }
}
