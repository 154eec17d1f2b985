/*
 * Logger for a category type, named DefaultLoggerName and writing to the log file the resolver
 * picks from the category's simple type name.
 */
using log4net;
using log4net.Config;
using Newtonsoft.Json;

namespace CalneLia.Core.Log
{
    public class Log4NetLogger<TCategory> : Log4NetLogger, ILogger<TCategory> where TCategory : class
    {
        public Log4NetLogger(ILogFilenameResolver logFilenameResolver)
            : base(DefaultLoggerName, logFilenameResolver.Resolve(typeof(TCategory).Name))
        {
        }
    }
}
