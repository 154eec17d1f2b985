using System;
using System.Runtime.Serialization;
using Valdera.Script.Interface;
using Valdera.Script.Parser;

namespace Valdera.Script.Helpers
{
    /// <summary>
    /// La classe <see cref="CompilationException"/> contient les informations des erreurs de compilations.
    /// </summary>
    [Serializable]
    public class CompilationException : Exception
    {
        #region Fields

        private Diagnosis _details;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompilationException"/> class.
        /// </summary>
        public CompilationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompilationException"/> class.
        /// </summary>
        /// <param name="details">The detail.</param>
        public CompilationException(Diagnosis details)
            : base(_getMessage(details))
        {
            this._details = details;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompilationException"/> class.
        /// </summary>
        /// <param name="details">The detail.</param>
        /// <param name="inner">The inner.</param>
        public CompilationException(Diagnosis details, Exception inner)
            : base(_getMessage(details), inner)
        {
            this._details = details;
        }

        #endregion Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompilationException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public CompilationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #region Public

        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        /// <value>The details.</value>
        public Diagnosis Details
        {
            // The details are kept only in this field and are not written by the serialization
            // constructor, so a deserialized instance has null details.
            get { return _details; }
            set { _details = value; }
        }

        #endregion Public

        #region Private

        /// <summary>
        /// truncates the specified string.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="len">The desired length.</param>
        /// <returns>Truncated string.</returns>
        private static string _truncate(string str, int len)
        {
            // Strings shorter than len come back unchanged; anything else is cut to len - 3
            // characters plus "...", so with len 20 the result is 17 characters plus the ellipsis,
            // 20 in all. A string exactly len long is still cut.
            if (str.Length < len)
                return str;

            return str.Substring(0, len - 3) + "...";
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <param name="diag">The diag.</param>
        /// <returns>formatted message</returns>
        private static string _getMessage(Diagnosis diag)
        {
            SourceLocation loc = diag.Begin;
            // Takes the line text from the 1-based column to the end of the line, then truncates
            // it to 20 characters for the message. A column of 1 keeps the whole line; Column must
            // lie between 1 and LineText.Length + 1 or Substring throws.
            string part = _truncate(loc.LineText.Substring(loc.Column - 1, loc.LineText.Length - loc.Column + 1), 20);


            // The message holds the source name, line number, the truncated excerpt and the
            // diagnosis text, in that order of format arguments.
            return string.Format(ParserStrings.ParsePosition,
                loc.SourceName, loc.Line, part, diag.Message);
        }

        #endregion Private
    }
}
