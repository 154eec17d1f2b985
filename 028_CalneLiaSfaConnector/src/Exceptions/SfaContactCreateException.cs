/*
 * Defines three exception types for the connector, each deriving directly from Exception with the
 * usual three constructors. The constructors that take a message prepend "SfaException : " to it,
 * and the parameterless ones keep the base default message.
 */
using System;

namespace CalneLia.SfaConnector.Exceptions
{
  
  public class SfaContactCreateException : Exception
    {
        public SfaContactCreateException() { }

        /// <summary>
        /// For input "x" the Message reads "SfaException : x". A null message becomes just the
        /// prefix, because string concatenation treats null as empty.
        /// </summary>
        public SfaContactCreateException(string message) : base(("SfaException : " + message))
        {
        }

        public SfaContactCreateException(string message, Exception ex) : base(("SfaException : " + message), ex)
        {
        }
    }

    public class SfaContactUpdateException : Exception
    {
        public SfaContactUpdateException()
        {
        }

        public SfaContactUpdateException(string message) : base(("SfaException : " + message))
        {
        }

        public SfaContactUpdateException(string message, Exception ex) : base(("SfaException : " + message), ex)
        {
        }
    }

    public class SfaInconsistencyParameterException : Exception
    {
        public SfaInconsistencyParameterException()
        {
        }

        public SfaInconsistencyParameterException(string message) : base(("SfaException : " + message))
        {
        }

        public SfaInconsistencyParameterException(string message, Exception ex) : base(("SfaException : " + message), ex)
        {
        }
    }
}
