using System;
using System.Runtime.Serialization;

namespace Valdera.Script.Helpers
{
    /// <summary>
    /// La class <see cref="LogicException"/> désigne une erreur de logique dans les scripts.
    /// </summary>
    [Serializable]
    public class LogicException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicException"/> class.
        /// </summary>
        public LogicException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public LogicException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public LogicException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LogicException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public LogicException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #endregion Constructors
    }
}
