using System;

namespace CalneLia.Core.Log
{
    /// <summary>
    /// Define a contract of standard log methods
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Set the logfile. If you don't use it, a default log will be used.
        /// </summary>
        /// <param name="logFile">full path of the log file</param>
        void Initialize(string logFile);

        /// <summary>
        /// Gets a value indicating if debug is enabled on the context logger
        /// </summary>
        bool IsDebugEnabled { get; }

        /// <summary>
        /// Log a debug message
        /// </summary>
        /// <param name="message">The message to log</param>
        void Debug(string message);

        /// <summary>
        /// Log a debug message with a context
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="context">Use to log things like variable or method's state</param>
        void Debug(string message, Action context);

        /// <summary>
        /// Log a debug with a context that need to be evaluated only if needed
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="context">Use to log things like variable or method's state</param>
        void Debug(string message, Func<object> context);

        /// <summary>
        /// Log a parameterized debug message
        /// </summary>
        /// <param name="format">Format like string.Format</param>
        /// <param name="args">Format parameters</param>
        void DebugFormat(string format, params object[] args);

        /// <summary>
        /// Log an info message
        /// </summary>
        /// <param name="message">The message to log</param>
        void Info(string message);

        /// <summary>
        /// Log a parameterized info message
        /// </summary>
        /// <param name="format">Format like string.Format</param>
        /// <param name="args">Format parameters</param>
        void InfoFormat(string format, params object[] args);

        /// <summary>
        /// Log an warn message
        /// </summary>
        /// <param name="message">The message to log</param>
        void Warn(string message);

        /// <summary>
        /// Log a parameterized warn message
        /// </summary>
        /// <param name="format">Format like string.Format</param>
        /// <param name="args">Format parameters</param>
        void WarnFormat(string format, params object[] args);

        /// <summary>
        /// Log an error message with an exception
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="exp">Exception of the error</param>
        void Error(string message, Exception exp);

        /// <summary>
        /// Log an error message
        /// </summary>
        /// <param name="message">The message to log</param>
        void Error(string message);

        /// <summary>
        /// Log an error message with a context
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="context">Use to log things like variable or method's state</param>
        void Error(string message, Action context);

        /// <summary>
        /// Log an error with a context that need to be evaluated
        /// only if needed
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="context">Use to log things like variable or method's state</param>
        void Error(string message, Func<object> context);

        /// <summary>
        /// Log an error with a context that need to be evaluated
        /// only if needed, in addition of an exception
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="exp">Exception</param>
        /// <param name="context">Use to log things like variable or method's state</param>
        void Error(string message, Exception exp, Func<object> context);

        /// <summary>
        /// Log a parameterized error message
        /// </summary>
        /// <param name="format">Format like string.Format</param>
        /// <param name="args">Format parameters</param>
        void ErrorFormat(string format, params object[] args);

        /// <summary>
        /// Log a fatal error with an exception
        /// </summary>
        /// <param name="message">The message to log</param>
        /// <param name="exp">Exception of the error</param>
        void Fatal(string message, Exception exp);

        /// <summary>
        /// Log a fatal error
        /// </summary>
        /// <param name="message">The message to log</param>
        void Fatal(string message);

        /// <summary>
        /// Log a parameterized fatal error
        /// </summary>
        /// <param name="format">Format like string.Format</param>
        /// <param name="args">Format parameters</param>
        void FatalFormat(string format, params object[] args);
    }
}
