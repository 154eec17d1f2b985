/*
 * Holds one message: a severity, a text with an optional detailed text, and the property and
 * object it concerns. SeverityEnum is a UbiEnum subclass with four values, each carrying a
 * one-letter SQL code and a callback that returns its label from UbiCoreStringsBase.
 * MessageForExceptions puts that label in front of the message text.
 */
using System;
using System.Diagnostics;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
    [Serializable]
    [DebuggerDisplay("{_severity} : {_message}")]
    public sealed class UbiError
    {
        /// <summary>
        /// Pairs a message with an optional detailed one; DetailedMessageIfSet falls back to the
        /// short message when the detailed one is null or empty.
        /// </summary>
        internal class ExtendedMessage
        {
            private readonly string _message;
            private readonly string _detailedMessage;

            internal ExtendedMessage(string message, string detailedMessage)
            {
                _message = message;
                _detailedMessage = detailedMessage;
            }

            internal string Message
            {
                get { return _message; }
            }

            internal string DetailedMessage
            {
                get { return _detailedMessage; }
            }

            internal string DetailedMessageIfSet
            {
                get { return string.IsNullOrEmpty(_detailedMessage) ? _message : _detailedMessage; }
            }
        }

        /// <summary>
        /// Domain for the error type, obtained from UbiDomain.ForType.
        /// </summary>
        public static readonly UbiDomain Domain = UbiDomain.ForType(typeof(UbiError));

        #region SeverityEnum

        /// <summary>
        /// Severity levels by code: None 0, Information 1, Warning 2, Error 3; the private *_I
        /// constants repeat those codes.
        /// </summary>
        [Serializable]
        public sealed class SeverityEnum : UbiEnum
        {
            private const int None_I = 0;
            private const int Information_I = 1;
            private const int Warning_I = 2;
            private const int Error_I = 3;

            private SeverityEnum(int i, string sqlValue, UbiStringResourceDelegate resourceDelegate)
                : base(i, sqlValue, resourceDelegate)
            {
            }

            public static readonly SeverityEnum None = new SeverityEnum(0, "N", delegate { return UbiCoreStringsBase.SeverityEnumNone; });
            public static readonly SeverityEnum Information = new SeverityEnum(1, "I", delegate { return UbiCoreStringsBase.SeverityEnumInformation; });
            public static readonly SeverityEnum Warning = new SeverityEnum(2, "W", delegate { return UbiCoreStringsBase.SeverityEnumWarning; });
            public static readonly SeverityEnum Error = new SeverityEnum(3, "E", delegate { return UbiCoreStringsBase.SeverityEnumError; });

            /// <summary>
            /// Built strongly typed without an SQL type, so the domain stores values by integer
            /// code. It comes after the four values because static initializers run in text order,
            /// and FillHash has to find them already created.
            /// </summary>
            public static readonly UbiDomain DefaultDomain = new Domain(typeof(SeverityEnum), true);
        }

        #endregion

        public UbiError(SeverityEnum severity, UbiPropertyContainer obj, string property, string message)
            : this(severity, obj, property, message, null)
        {
        }

        /// <summary>
        /// Also sets the detailed message, which the public constructor leaves null.
        /// </summary>
        internal UbiError(SeverityEnum severity, UbiPropertyContainer obj, string property, string message, string detailedMessage)
        {
            _object = obj;
            _property = property;
            _message = message;
            _severity = severity;
            _detailedMessage = detailedMessage;
        }



        public string Message
        {
            get { return _message; }
        }

        public string DetailedMessage
        {
            get { return _detailedMessage; }
        }

        /// <summary>
        /// Builds the exception text, e.g. "&lt;label&gt; : &lt;message&gt; on Name /
        /// &lt;object&gt;". The property part is added only when it is non-empty, and the object
        /// part only when it is not null.
        /// </summary>
        internal string MessageForExceptions
        {
            get
            {
                var message = Severity.Label + " : " + Message;
                if (!string.IsNullOrEmpty(Property))
                {
                    message = message + " on " + Property;
                }
                if (Object != null)
                {
                    message = message + " / " + Object;
                }
                return message;
            }
        }
        

        private readonly UbiPropertyContainer _object;

        private readonly string _property;
        public string Property
        {
            get
            {
                return _property;
            }
        }

        /// <summary>
        /// The only settable field; all others are fixed at construction.
        /// </summary>
        private string _propertyField;

        public string PropertyField
        {
            get
            {
                return _propertyField;
            }
            set { _propertyField = value; }
        }

        private readonly string _message;

        private readonly string _detailedMessage;

        private readonly SeverityEnum _severity;
        public SeverityEnum Severity
        {
            get
            {
                return _severity;
            }
        }

        public UbiPropertyContainer Object
        {
            get
            {
                return _object;
            }
        }
    }
}
