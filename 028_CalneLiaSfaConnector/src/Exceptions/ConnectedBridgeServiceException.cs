using System;

namespace CalneLia.Core.Exceptions.ConnectedBridgeService
{
    /// <summary>
    /// A registration step against the connected bridge that can't go on; the message is meant for the user.
    /// </summary>
    public class ConnectedBridgeServiceException : Exception
    {
        public ConnectedBridgeServiceException(string message) : base(message)
        {
        }
    }
}
