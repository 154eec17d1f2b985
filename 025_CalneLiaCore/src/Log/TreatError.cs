/*
 * Builds log text without writing it anywhere: Error returns a "[Type.Method]   message, {json}"
 * string, where the tag comes from the context delegate's method and the JSON from the public
 * properties of the object it returns. When an exception is given, its message, a non-blank inner
 * message and its stack trace follow on new lines. AddTreatError formats every level through it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace CalneLia.Core.Log
{
    public class TreatError
    {
        #region Methodes

        #region private
        /// <summary>
        /// Reduces an exception to type, message, stack trace, source, data and inner exceptions;
        /// the default depth 3 writes the outer and two nested levels before a marker string.
        /// </summary>
        private object SerializeException(Exception e, int depth = 3)
        {
            if (e == null)
            {
                return null;
            }

            if (depth == 0)
            {
                return "-max serialization depth reached-";
            }

            if (e is AggregateException aggregateEx)
            {
                var innerExceptions = aggregateEx.InnerExceptions.Select(ie => SerializeException(ie, depth - 1)).ToList();

                var aggregateExceptionObj = new
                {
                    type = aggregateEx.GetType().FullName,
                    message = aggregateEx.Message,
                    stackTrace = aggregateEx.StackTrace,
                    source = aggregateEx.Source,
                    data = aggregateEx.Data,
                    innerExceptions
                };

                return aggregateExceptionObj;
            }
            else
            {
                var innerEx = SerializeException(e.InnerException, depth - 1);

                var exObj = new
                {
                    type = e.GetType().FullName,
                    message = e.Message,
                    stackTrace = e.StackTrace,
                    source = e.Source,
                    data = e.Data,
                    innerEx
                };

                return exObj;
            }
        }

        /// <summary>
        /// Same "Type.Method" extraction as in Log4NetLogger: "Ns.Repo+Inner" gives "Repo" and
        /// "&lt;Save&gt;b__0" gives "Save".
        /// </summary>
        private string FormatMethodInfo(MethodInfo context)
        {
            var ctx = "";
            if (context.DeclaringType != null)
            {
                ctx = context.DeclaringType.FullName;
            }

            ctx = ctx.Split(new char[] { '+' }, 2).First();

            ctx = ctx.Split(new char[] { '.' }).LastOrDefault();

            var ctxo = context.Name;

            ctxo = ctxo.Split(new char[] { '>' }, 2).First();
            ctxo = ctxo.Split(new char[] { '<' }, 2).Last();

            return ctx + "." + ctxo;
        }
        /// <summary>
        /// Reads every public property of the context result into a dictionary, replacing
        /// exceptions by their reduced form, and serializes it to JSON.
        /// </summary>
        private string Serialize(object o)
        {

            var resultProps = new Dictionary<string, object>();
            foreach (PropertyInfo propertyInfo in o.GetType().GetProperties())
            {
                var displayName = propertyInfo.Name;

                var value = propertyInfo.GetValue(o, null);

                if (value is Exception)
                {
                    var exObj = value as Exception;
                    resultProps.Add(displayName, SerializeException(exObj));
                }
                else
                {
                    resultProps.Add(displayName, value);
                }

            }

            return JsonConvert.SerializeObject(resultProps);
        }

        #endregion

        #region Methodes
        /// <summary>
        /// The context is invoked every time, since no log level is checked here.
        /// </summary>
        public string Error(string message, Exception exp, Func<object> context)
        {
            var contextName = FormatMethodInfo(context.GetMethodInfo());

            // A comma separates the message from the JSON only when there is a message; with an
            // empty one the text after the tag is just the JSON.
            if (!string.IsNullOrEmpty(message))
            {
                message += ", ";
            }

            message += Serialize(context());

            var outputMessage = new StringBuilder();
            outputMessage.Append("[" + contextName + "]   " + message);
            // For an exception with message "Boom" and no inner exception, the result is the tag
            // line, then "Boom", then the stack trace with no trailing line break.
            if (exp != null)
            {
                outputMessage.AppendLine();
                outputMessage.AppendLine(exp.Message);
                // The inner message is added only when present and not blank; deeper inner
                // exceptions are not written here.
                if (exp.InnerException != null
                    && !string.IsNullOrWhiteSpace(exp.InnerException.Message))
                {
                    outputMessage.AppendLine(exp.InnerException.Message);
                }
                outputMessage.Append(exp.StackTrace);
            }

            return outputMessage.ToString();

        }
        public string Error(string message, Func<object> context)
        {
            return Error(message, null, context);
        }
        #endregion

        #endregion
    }
}
