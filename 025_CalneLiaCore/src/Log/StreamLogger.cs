/*
 * Writes log messages as plain text lines into a StringBuilder supplied by the caller, who reads
 * the accumulated text from that same builder. There is no level filtering: IsDebugEnabled is
 * always true and every level writes the same way.
 */
using System;
using System.Text;

namespace CalneLia.Core.Log
{
    public class StreamLogger : ILogger
    {
        #region Properties
        private readonly StringBuilder builder;
        #endregion

        #region Constructors
        public StreamLogger(StringBuilder builder)
        {
            this.builder = builder;
        }

        public bool IsDebugEnabled
        {
            get { return true; }
        }

        #endregion

        #region ILogger

        /// <summary>
        /// Nothing to set up; output goes only to the builder.
        /// </summary>
        public void Initialize(string logFile)
        {
        }

        public void Debug(string message)
        {
            builder.AppendLine(message);
        }

        /// <summary>
        /// AppendFormat applies the caller's format string, then a line break ends the entry,
        /// matching AppendLine in the plain overloads.
        /// </summary>
        public void DebugFormat(string format, params object[] args)
        {
            builder.AppendFormat(format, args);
            builder.AppendLine();
        }

        public void Error(string message)
        {
            builder.AppendLine(message);
        }

        /// <summary>
        /// Writes three lines: the message, the exception message and its stack trace, which comes
        /// out as an empty line for an exception that was never thrown.
        /// </summary>
        public void Error(string message, Exception exp)
        {
            builder.AppendLine(message);
            builder.AppendLine(exp.Message);
            builder.AppendLine(exp.StackTrace);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            builder.AppendFormat(format, args);
            builder.AppendLine();
        }

        public void Fatal(string message)
        {
            builder.AppendLine(message);
        }

        public void Fatal(string message, Exception exp)
        {
            builder.AppendLine(message);
            builder.AppendLine(exp.Message);
            builder.AppendLine(exp.StackTrace);
        }

        public void FatalFormat(string format, params object[] args)
        {
            builder.AppendFormat(format, args);
            builder.AppendLine();
        }

        public void Info(string message)
        {
            builder.AppendLine(message);
        }

        public void InfoFormat(string format, params object[] args)
        {
            builder.AppendFormat(format, args);
            builder.AppendLine();
        }

        public void Warn(string message)
        {
            builder.AppendLine(message);
        }

        public void WarnFormat(string format, params object[] args)
        {
            builder.AppendFormat(format, args);
            builder.AppendLine();
        }

        /// <summary>
        /// The context overloads ignore the delegate: there is no [Type.Method] tag and no
        /// serialized context, only the message.
        /// </summary>
        public void Debug(string message, Action context)
        {
            this.Debug(message);
        }

        public void Debug(string message, Func<object> context)
        {
            this.Debug(message);
        }

        public void Error(string message, Action context)
        {
            this.Error(message);
        }

        public void Error(string message, Func<object> context)
        {
            this.Error(message);
        }

        /// <summary>
        /// Drops the context but keeps the three-line exception output.
        /// </summary>
        public void Error(string message, Exception exp, Func<object> context)
        {
            this.Error(message, exp);
        }
        #endregion
    }
}
