using System;

namespace CalneLia.Exceptions
{
    /// <summary>
    /// The local Coala HTTP service cannot be reached or answered an error.
    /// </summary>
    public class CoalaHttpServiceException : Exception
    {
        public CoalaHttpServiceException(string message)
            : base(message)
        {
        }

        public CoalaHttpServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A text is not in the expected format.
    /// </summary>
    public class FormateException : Exception
    {
        public FormateException(string message)
            : base(message)
        {
        }
    }
}
