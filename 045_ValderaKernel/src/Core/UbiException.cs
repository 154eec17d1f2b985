/*
 * Defines the program's application exception, which can carry a UbiErrorContainer, a detailed
 * message, arbitrary extra data, a remote traceback and a source location. It also provides static
 * helpers that walk inner-exception chains into messages, stack traces and error containers.
 * Message appends the source location once one is set, unless deserialized text is present, in
 * which case that text is returned. Serialization stores either the plain or the full chained
 * message, depending on the process-wide SerializeFullMessage switch. Wrapping an
 * OutOfMemoryException records a shared timestamp that IsOutOfMemory compares against.
 */
using System;
using System.Runtime.Serialization;

namespace Valdera.Kernel.Core
{
    /// <remarks> the UbiException class is a production class.
    /// </remarks>
    [Serializable]
    public class UbiException : ApplicationException
    {
        /// <summary>
        /// Static and mutable, so it applies to every UbiException serialized in the process, and
        /// SendMessageToRemoteClient reports the same value.
        /// </summary>
        public static bool SerializeFullMessage; // useful for client side errors
        private readonly UbiErrorContainer _errorContainer;
        private readonly string _detailedMessage;
        private readonly object _extraData;
        private readonly string _remoteTraceback;

        /// <summary>
        /// Set together by SetExtendedLocation; until then Message adds no location.
        /// </summary>
        bool _haveExtendedLocation;
        int _lineNumber;
        int _charNumber;
        string _source;
        string _sourceString;

        /// <summary>
        /// Milliseconds of the last wrapped OutOfMemoryException, computed by the same formula
        /// IsOutOfMemory uses and shared by all instances; it stays 0 until one occurs.
        /// </summary>
        static long _outOfMemoryMillis;

        public UbiException(Exception inner, string message) : base(message, inner)
        {
            if (inner is OutOfMemoryException)
                _outOfMemoryMillis = (System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// Keeps the detailed text separately; Message still shows only the short text.
        /// </summary>
        internal UbiException(Exception inner, UbiError.ExtendedMessage message)
            : this(inner, message.Message)
        {
            _detailedMessage = message.DetailedMessage;
        }

        public UbiException(Exception inner, UbiStringResourceDelegate message) : this(inner, message())
        {
        }

        internal UbiException(UbiError.ExtendedMessage extendedMessage)
            : this(extendedMessage, null) { }

        internal UbiException(UbiError.ExtendedMessage extendedMessage, object extraData)
            : base(extendedMessage.Message)
        {
            _detailedMessage = extendedMessage.DetailedMessage;
            _extraData = extraData;
        }

        public UbiException(string message)
            : base(message) { }

        /// <summary>
        /// Requires a non-null container, because its MessageForExceptions is read to build the
        /// base message, and that text is fixed at this point.
        /// </summary>
        public UbiException(UbiErrorContainer errorContainer)
            : this(errorContainer.MessageForExceptions, errorContainer) { }

        public UbiException(string message, UbiErrorContainer errorContainer)
            : this(message)
        {
            _errorContainer = errorContainer;
        }

        /// <summary>
        /// With a string second argument, C# overload resolution picks the remoteTraceback
        /// constructor over this object one, so a string meant as extra data lands in
        /// RemoteTraceback unless it is cast to object.
        /// </summary>
        public UbiException(string message, object extraData)
            : base(message)
        {
            _extraData = extraData;
        }

        public UbiException(UbiStringResourceDelegate message)
            : base(message()) { }

        public UbiException(string message, string remoteTraceback)
            : base(message)
        {
            _remoteTraceback = remoteTraceback;
        }

        private const string KeyForSerializedMessage = "SerializedMessage";
        protected string SerializedMessage;

        /// <summary>
        /// Reads the stored text and wraps it through UbiExceptionClientSideMessage; when
        /// non-empty, it replaces the computed text in Message.
        /// </summary>
        public UbiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializedMessage = UbiCoreStrings.UbiExceptionClientSideMessage(info.GetString(KeyForSerializedMessage));
        }

        /// <summary>
        /// Serialization of the exception.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // With SerializeFullMessage set, the stored text includes every inner exception in
            // brackets; otherwise it is this exception's Message, including any location suffix.
            info.AddValue(KeyForSerializedMessage, SerializeFullMessage ? GetFullMessage(this) : Message);
        }

        public UbiErrorContainer ErrorContainer => _errorContainer;

        public string DetailedMessage => _detailedMessage;

        public string RemoteTraceback => _remoteTraceback;

        protected virtual bool SendMessageToRemoteClient => SerializeFullMessage;
        
        public override string Message
        {
            get
            {
                // A non-empty SerializedMessage also suppresses the location suffix below.
                if (!string.IsNullOrEmpty(SerializedMessage))
                    return SerializedMessage; // we do not include the stack trace for server-side thrown messages
                var msg = base.Message;
                if (_haveExtendedLocation)
                {
                    msg += " <" + _source;
                    if (_lineNumber >= 0)
                        msg += ", " + _lineNumber + ", " + _charNumber;
                    if (_sourceString != null)
                        msg += ", " + _sourceString;
                    msg += "> ";
                }
                return msg;
            }
        }

        [Obsolete("use ex.InnerException instead")]
        public static Exception GetInnerException(Exception ex)
        {
            return ex.InnerException;
        }

        [Obsolete("use ex.GetBaseException() instead")]
        public static Exception GetBaseException(Exception ex)
        {
            return ex.GetBaseException();
        }

        /// <summary>
        /// Exception additional informations
        /// </summary>
        /// <value>
        /// Additionnal informations about exception.
        /// </value>
        public object ExtraData => _extraData;

        private static String GetThrowableMessage(Exception ex)
        {
            // Falls back to the type's full name when the message is empty; SQL exceptions get
            // their command text appended after HideSqlQueryValues.
            string msg = ex.Message;
            if (msg == null || msg.Length == 0)
                msg = ex.GetType().FullName;
            if (ex is Sql.SbfSqlException)
                msg += ": " + Sql.UbiSqlConnection.HideSqlQueryValues(((Sql.SbfSqlException)ex).CommandText);
            return msg;
        }

        public static string GetMessage(Exception ex)
        {
            return GetThrowableMessage(ex);
        }

        public static string GetFullMessage(Exception ex)
        {
            // Recurses down the inner chain, nesting each level in brackets: "A" wrapping "B"
            // wrapping "C" gives "A [B [C]]".
            Exception cause = ex.InnerException;
            String msg = GetMessage(ex);
            return cause != null ? msg + " [" + GetFullMessage(cause) + "]" : msg;
        }

        /// <summary>
        /// Returns only the message text, without the type name or stack trace.
        /// </summary>
        public override String ToString()
        {
            return GetMessage(this);
        }

        public static string GetErrorTrace(Exception ex)
        {
            var ube = ex as UbiException;
            // Returns text only for a UbiException whose container has at least one entry; unlike
            // GetErrorContainer, inner exceptions are not searched here.
            if (ube != null && ube._errorContainer != null && ube._errorContainer.ErrorCount > 0)
                return ube._errorContainer.MessageForExceptions;
            return "";
        }

        public static string GetFullStackTrace(Exception ex)
        {
            Exception cause = ex.InnerException;
            // Builds innermost first, so the root cause's message and trace come before those of
            // its wrappers; an exception that was never thrown has a null StackTrace, and the
            // current call stack is used instead.
            string result = cause != null ? GetFullStackTrace(cause) : "";
            string stackTrace = ex.StackTrace;
            if (stackTrace == null)
                stackTrace = GetStackTrace();
            return result + GetThrowableMessage(ex) + "\r\n" + stackTrace + "\r\n";
        }

        /// <summary>
        /// Returns the first non-null container found walking from the outer exception inward; a
        /// UbiException without a container does not stop the search.
        /// </summary>
        public static UbiErrorContainer GetErrorContainer(Exception ex)
        {
            if (ex == null) // bottom of the chain of inner exceptions
                return null;
            if (ex is UbiException)
            {
                var ube = (UbiException)ex;
                if (ube.ErrorContainer != null)
                    return ube.ErrorContainer;
            }
            return GetErrorContainer(ex.InnerException);
        }

        private static Exception UnwrapThrowable(Exception ex)
        {
            // Strips nested TypeInitializationException and TargetInvocationException wrappers; if
            // such a wrapper has no inner exception, the result is null.
            if (ex is TypeInitializationException || ex is System.Reflection.TargetInvocationException)
                return UnwrapThrowable(ex.InnerException);
            return ex;
        }

        public static Exception Unwrap(Exception ex)
        {
            return UnwrapThrowable(ex);
        }

        /// <summary>
        /// Returns the argument unchanged and throws nothing.
        /// </summary>
        public static Exception TryRethrowInner(Exception ex)
        {
            return ex;
        }


        #region Extended Location

        /// <summary>
        /// A negative lineNumber makes Message omit both line and character; a null sourceString
        /// omits that part.
        /// </summary>
        public void SetExtendedLocation(string source, string sourceString, int lineNumber, int charNumber)
        {
            _haveExtendedLocation = true;
            _lineNumber = lineNumber;
            _charNumber = charNumber;
            _source = source;
            _sourceString = sourceString;
        }

        public bool HaveExtendedLocation()
        {
            return _haveExtendedLocation;
        }

        #endregion

        #region Stack Traces

        public static bool IsOutOfMemory(int slackMillis)
        {
            // True when the recorded out-of-memory moment lies within slackMillis of now: with
            // slackMillis 5000 and a record 2000 ms old, the result is true. With nothing
            // recorded, the stored 0 is far from now, so the result is false for any slack shorter
            // than that span.
            return Math.Abs((System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond - _outOfMemoryMillis) < slackMillis;
        }

        /// <summary>
        /// Returns the current thread's call stack as text; GetFullStackTrace uses it for
        /// exceptions that were never thrown.
        /// </summary>
        public static string GetStackTrace()
        {
            return Environment.StackTrace;
        }

        #endregion
    }
}
