using System;
using System.IO;

namespace CalneLia.Kernel.Import {
    /// <summary>
    /// The log of a connector: lines appended to its file under the logger's name.
    /// </summary>
    public class ImportLog {
        public ImportLog(string fileLog) {
            FileLog = fileLog;
            LoggerName = "ImportLogger";
        }

        public string FileLog { get; private set; }

        public string LoggerName { get; set; }

        /// <summary>
        /// Appends a dated line to the file.
        /// </summary>
        public void Write(string message) {
            File.AppendAllText(FileLog, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + LoggerName + " " + message + Environment.NewLine);
        }
    }
}
