/*
 * Implements ILogger over a log4net logger. The constructor runs one of the Initialize overloads,
 * which takes the logger either by name from the default repository or from a repository keyed on
 * the log file name, configured from the application configuration or from an explicit XML file.
 * Plain level methods forward straight to log4net; the context overloads check the level first,
 * then prefix the text with a "[Type.Method]" tag taken from the context delegate and, for Func
 * contexts, append the JSON of the object it returns.
 */
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CalneLia.Core.Log
{
    public class Log4NetLogger : ILogger
    {
        #region Properties
        /// <summary>
        /// Logger name used by the generic subclass for every category.
        /// </summary>
        public const string DefaultLoggerName = "FileLogger";
        /// <summary>
        /// Assigned by Initialize and read by every logging member; each constructor calls an
        /// Initialize overload, so it is set before use.
        /// </summary>
        private ILog logger4Net;

        #endregion

        #region Constructors
        public Log4NetLogger(string name)
        {
            Initialize(name);
        }

        public Log4NetLogger(string name, string fileNameLog, string fileNameConfig)
        {
            Initialize(name, fileNameLog, fileNameConfig);
        }
        public Log4NetLogger(string name, string fileName)
        {
            Initialize(name, fileName);
        }
        #endregion

        #region ILogger

        public bool IsDebugEnabled
        {
            get { return logger4Net.IsDebugEnabled; }
        }

        /// <summary>
        /// Uses log4net's default repository, so output depends on whatever configuration that
        /// repository already has.
        /// </summary>
        public void Initialize(string name)
        {
            this.logger4Net = LogManager.GetLogger(name);
        }

        /// <summary>
        /// One repository per log file name, for example "app.log" gives "app.logRepository";
        /// XmlConfigurator.Configure without a file reads the log4net section of the application's
        /// configuration file.
        /// </summary>
        public void Initialize(string name, string fileName)
        {
            var repositoryName = fileName + "Repository";
            // Create or get a logger repository
            var logRepository = LogManager.GetAllRepositories().FirstOrDefault(r => r.Name == repositoryName);
            // A repository with the same name is reused rather than created again, so several
            // loggers for one file share it; it is still reconfigured below on every call.
            if (logRepository == null)
            {
                logRepository = LogManager.CreateRepository(repositoryName);
            }

            // Set the logger config file to the proper path
            ThreadContext.Properties["logFile"] = fileName;

            // configure and assign the logger to the repository
            XmlConfigurator.Configure(logRepository);

            // The logger comes from the named repository, so it uses the configuration applied
            // just above rather than the default repository's.
            this.logger4Net = LogManager.GetLogger(repositoryName, name);
        }

        /// <summary>
        /// Same steps as the two-argument overload, but the configuration is read from the XML file
        /// at fileNameConfig; the log file name is again stored in
        /// ThreadContext.Properties["logFile"] for the current thread before configuring.
        /// </summary>
        public void Initialize(string name, string fileNameLog, string fileNameConfig)
        {
            var fileConfig = new FileInfo(fileNameConfig);
            var repositoryName = fileNameLog + "Repository";
            // Create or get a logger repository
            var logRepository = LogManager.GetAllRepositories().FirstOrDefault(r =>
                r.Name == repositoryName);
            if (logRepository == null)
            {
                logRepository = LogManager.CreateRepository(repositoryName);
            }

            // Set the logger config file to the proper path
            ThreadContext.Properties["logFile"] = fileNameLog;

            // configure and assign the logger to the repository
            XmlConfigurator.Configure(logRepository, fileConfig);

            this.logger4Net = LogManager.GetLogger(repositoryName, name);
        }

        /// <summary>
        /// The plain level methods pass straight through to log4net, which applies its own level
        /// filtering.
        /// </summary>
        public void Debug(string message)
        {
            logger4Net.Debug(message);
        }

        public void DebugFormat(string format, params object[] args)
        {
            logger4Net.DebugFormat(format, args);
        }

        public void Error(string message)
        {
            logger4Net.Error(message);
        }

        public void Error(string message, Exception exp)
        {
            logger4Net.Error(message, exp);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            logger4Net.ErrorFormat(format, args);
        }

        public void Fatal(string message)
        {
            logger4Net.Fatal(message);
        }

        public void Fatal(string message, Exception exp)
        {
            logger4Net.Fatal(message, exp);
        }

        public void FatalFormat(string format, params object[] args)
        {
            logger4Net.FatalFormat(format, args);
        }

        public void Info(string message)
        {
            logger4Net.Info(message);
        }

        public void InfoFormat(string format, params object[] args)
        {
            logger4Net.InfoFormat(format, args);
        }

        public void Warn(string message)
        {
            logger4Net.Warn(message);
        }

        public void Warn(string message, Exception exp)
        {
            logger4Net.Warn(message, exp);
        }

        public void WarnFormat(string format, params object[] args)
        {
            logger4Net.WarnFormat(format, args);
        }

        /// <summary>
        /// The context delegate is never invoked here; only its method is read to build the tag,
        /// and nothing is computed when debug is off.
        /// </summary>
        public void Debug(string message, Action context)
        {
            if (logger4Net.IsDebugEnabled)
            {
                var contextName = FormatMethodInfo(context.GetMethodInfo());

                Debug("[" + contextName + "]   " + message);
            }
        }

        /// <summary>
        /// Invokes the context only when debug is enabled. For message "Saving" and a context
        /// returning new { Id = 5 } inside method Save of class Repo, the line is "[Repo.Save]
        /// Saving, {"Id":5}"; an empty message drops the comma and leaves only the JSON.
        /// </summary>
        public void Debug(string message, Func<object> context)
        {
            if (logger4Net.IsDebugEnabled)
            {
                var contextName = FormatMethodInfo(context.GetMethodInfo());

                if (!string.IsNullOrEmpty(message))
                {
                    message += ", ";
                }

                message += Serialize(context());

                Debug("[" + contextName + "]   " + message);
            }
        }

        /// <summary>
        /// Gated on the error level, and like the Action overload of Debug it never invokes the
        /// context.
        /// </summary>
        public void Error(string message, Action context)
        {
            if (logger4Net.IsErrorEnabled)
            {
                var contextName = FormatMethodInfo(context.GetMethodInfo());

                Error("[" + contextName + "]   " + message);
            }
        }

        public void Error(string message, Func<object> context)
        {
            Error(message, null, context);
        }

        /// <summary>
        /// The context result is serialized only when error logging is enabled; a non-null
        /// exception goes to log4net as a separate argument, so the layout renders it, instead of
        /// being folded into the text.
        /// </summary>
        public void Error(string message, Exception exp, Func<object> context)
        {
            if (logger4Net.IsErrorEnabled)
            {
                var contextName = FormatMethodInfo(context.GetMethodInfo());

                if (!string.IsNullOrEmpty(message))
                {
                    message += ", ";
                }

                message += Serialize(context());

                string outputMessage = "[" + contextName + "]   " + message;

                if (exp != null)
                {
                    Error(outputMessage, exp);
                }
                else
                {
                    Error(outputMessage);
                }
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Builds a short "Type.Method" tag: type "Ns.Repo+Inner" gives "Repo", method
        /// "&lt;Save&gt;b__0" gives "Save", and a plain method name is kept; a method without a
        /// declaring type yields ".Name".
        /// </summary>
        private string FormatMethodInfo(MethodInfo context)
        {
            var ctx = "";
            if (context.DeclaringType != null)
            {
                ctx = context.DeclaringType.FullName;
            }

            // Drops everything from the first '+', so members of nested types are tagged with the
            // outer type.
            ctx = ctx.Split(new char[] { '+' }, 2).First();

            ctx = ctx.Split(new char[] { '.' }).LastOrDefault();

            var ctxo = context.Name;

            // Keeps the part before the first '>', then the part after the first '<'; names
            // without these characters pass through unchanged.
            ctxo = ctxo.Split(new char[] { '>' }, 2).First();
            ctxo = ctxo.Split(new char[] { '<' }, 2).Last();

            return ctx + "." + ctxo;
        }

        /// <summary>
        /// Flattens the public properties of the context object into a name-to-value dictionary and
        /// serializes it with Json.NET; indexers are skipped because they cannot be read without an
        /// index argument.
        /// </summary>
        private string Serialize(object o)
        {

            var resultProps = new Dictionary<string, object>();
            foreach (PropertyInfo propertyInfo in o.GetType().GetProperties())
            {
                if (propertyInfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                var displayName = propertyInfo.Name;

                var value = propertyInfo.GetValue(o, null);

                if (value is Exception)
                {
                    var exObj = value as Exception;
                    // Exception values are replaced by the reduced shape from SerializeException,
                    // which bounds how deep inner exceptions are written.
                    resultProps.Add(displayName, SerializeException(exObj));
                }
                else
                {
                    resultProps.Add(displayName, value);
                }

            }

            return JsonConvert.SerializeObject(resultProps);
        }

        /// <summary>
        /// Serializes an <see cref="Exception"/> object into a simple type
        /// </summary>
        private object SerializeException(Exception e, int depth = 3)
        {
            // A null exception, such as a missing inner exception, ends the chain as JSON null.
            if (e == null)
            {
                return null;
            }

            // With the default depth 3, the outer exception and two nested levels are written and
            // the third nested one becomes this marker string.
            if (depth == 0)
            {
                return "-max serialization depth reached-";
            }

            // Each inner exception of an aggregate is serialized one level deeper into an
            // innerExceptions list.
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
                // Other exceptions follow the single InnerException chain.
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
        #endregion
    }
}
