/*
 * Context implementation pairing a required name with a required value. Null for either throws
 * ArgumentNullException, while ContectId is settable and unchecked.
 */
using System;

namespace CalneLia.Core.CloudConnector
{
    public class WrapperContext : IContext
    {
        public WrapperContext(string contextName, object contextValue)
        {
            ContextName = contextName ?? throw new ArgumentNullException(nameof(contextName));
            ContextValue = contextValue ?? throw new ArgumentNullException(nameof(contextValue));
        }

        public string ContectId { get; set; }
        public string ContextName { get; }
        public object ContextValue { get; }
    }
}
