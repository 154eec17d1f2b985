using System;
using System.Runtime.Serialization;

namespace Valdera.Kernel.Core
{
    /// <summary>
    /// An error after which the component that raised it cannot go on (cache, relay, application
    /// start).
    /// </summary>
    [Serializable]
    public class SbfFatalException : UbiException
    {
        public SbfFatalException(Exception inner, string message) : base(inner, message)
        {
        }

        protected SbfFatalException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
