using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>
    /// A sign-in with the cloud identity that can't go on; the message is meant for the user.
    /// </summary>
    public class CloudIdUserException : Exception
    {
        public CloudIdUserException(string message) : base(message)
        {
        }
    }
}
