/*
 * Prints log messages to the console, one line each, coloured by priority. Messages below MinPrio
 * are skipped; MinPrio starts at Info and can be changed.
 */
using System;
using System.Reflection;
using System.Web;

namespace LanvaFen.Tools.Web
{
    public sealed class ConsoleLogWriter : ILogWriter
    {
        public ConsoleLogWriter()
        {
            MinPrio = LogPrio.Info;
        }

        /// <summary>
        /// Shared instance; its MinPrio setting applies to everyone who uses it.
        /// </summary>
        public static readonly ConsoleLogWriter Instance = new ConsoleLogWriter();

        public LogPrio MinPrio
        {
            get;
            set;
        }

        public void Write(object source, LogPrio prio, string message)
        {
            if (prio >= MinPrio)
            {
                var sb = new System.Text.StringBuilder();

                sb.Append(DateTime.Now.ToString());
                sb.Append(" ");
                sb.Append(prio.ToString().PadRight(10));
                sb.Append(" | ");
                // GetCurrentMethod returns the method running this line, so this column always
                // reads "Write". The source argument is not printed.
                sb.Append(MethodBase.GetCurrentMethod().Name);
                sb.Append(" | ");
                sb.Append(message);

                Console.ForegroundColor = GetColor(prio);

                Console.WriteLine(sb.ToString());

                // The colour is reset to Gray after each line, not to whatever colour the console
                // had before.
                Console.ForegroundColor = ConsoleColor.Gray;
            }
        }

        public void Flush()
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Priorities not listed here get yellow.
        /// </summary>
        public static ConsoleColor GetColor(LogPrio prio)
        {
            switch (prio)
            {
                case LogPrio.Trace:
                    return ConsoleColor.DarkGray;
                case LogPrio.Debug:
                    return ConsoleColor.Gray;
                case LogPrio.Info:
                    return ConsoleColor.White;
                case LogPrio.Warning:
                    return ConsoleColor.DarkMagenta;
                case LogPrio.Error:
                    return ConsoleColor.Magenta;
                case LogPrio.Fatal:
                    return ConsoleColor.Red;
                default:
                    return ConsoleColor.Yellow;
            }
        }
    }
}
