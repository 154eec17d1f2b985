/*
 * Event data carrying a code and a period code, plus an error variant that adds a numeric error
 * code and optional message text. Both types are read-only once constructed.
 */
using System;

namespace CalneLia.Core.Services
{
    public class SharedAccountingServiceEventArgs : EventArgs
    {
        public string Code { get; }
        public string PeriodCode { get; }

        public SharedAccountingServiceEventArgs(string code, string periodCode)
        {
            Code = code;
            PeriodCode = periodCode;
        }
    }

    public class SharedAccountingServiceErrorEventArgs : SharedAccountingServiceEventArgs
    {
        public int ErrorCode { get; }
        public string Error { get; }

        public SharedAccountingServiceErrorEventArgs(string code, string periodCode, int errorCode)
            : base(code, periodCode)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Chains to the three-argument constructor, then sets Error; the shorter form leaves Error
        /// null.
        /// </summary>
        public SharedAccountingServiceErrorEventArgs(string code, string periodCode, int errorCode, string error)
            : this(code, periodCode, errorCode)
        {
            Error = error;
        }
    }
}
