/*
 * Writes supervision messages to supervision.log in the given folder, or in a fixed folder under
 * the common application data directory when none is given. It adds a TextWriterTraceListener to
 * the global Trace listeners and flushes after each message.
 */
using System;

using System.Diagnostics;
using System.IO;

namespace Sage.Shared.Supervision.Core
{
    public class Logger : ILogger
    {
        private readonly FileStream _traceLog;
        private readonly TextWriterTraceListener _listener;


        public Logger(string logPath)
        {
            if (string.IsNullOrEmpty(logPath))
                logPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Northwind\Generic Application";

            _traceLog = new FileStream(Path.Combine(logPath, "supervision.log"), FileMode.OpenOrCreate);
            _listener = new TextWriterTraceListener(_traceLog);
           
            Trace.Listeners.Add(_listener);
        }
        

        public void DoLog(String msg)
        {
            _listener.WriteLine(msg);

            Trace.Flush();
            _listener.Flush();
        }
    }

}
