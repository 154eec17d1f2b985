/*
 * Carries the outcome of looking up a context: the context itself, whether it was found, its
 * read-only and closed flags, and its identifier.
 */
namespace CalneLia.Core.CloudConnector
{
    public class FindContextResult
    {
        public FindContextResult()
        {
        }

        public IContext Context { get; set; }

        public bool ContextFound { get; set; }

        public bool ContextIsReadOnly { get; set; }

        public bool ContextIsClosed { get; set; }

        public string ContextIdentifier { get; set; }
    }
}
