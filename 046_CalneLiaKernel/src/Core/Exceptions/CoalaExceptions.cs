using System;

namespace CalneLia.Exceptions
{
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
