using System;
using System.Globalization;
using System.IO;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Util
{
    /// <summary>
    /// Permet d'écrire des fichiers de log dans un répertoire donné, sans écrasement (ajout à la fin).
    /// UUID : 79236d45-fccf-4f7f-bec0-02ced9b5faff
    /// </summary>
    public sealed class UbiFileLog : UbiLogger
    {
        /// <summary>
        /// Ends with a backslash. Files go into "&lt;dir&gt;\yyyy-MM\yyyy-MM-dd-&lt;fileName&gt;".
        /// </summary>
        private readonly String _dirPrefix;
        private readonly String _fileName;
        private UbiDate _today = null;
        private TextWriter _wr = null;
        private FileStream _fs = null;
        private String _currentFilePath = null;
        private readonly UbiLock _writeSyncRoot = new UbiLock();


        /// <summary>
        /// Initialisation des loggers de UbiLog lorsque log4net est utilisé.
        /// </summary> 
        public static void Initialize()
        {
            // The four loggers are registered only when log4net is configured.
            if (SbfCoreConfigContainer.UseLog4Net)
            {
                UbiLog.AddLogger(UbiLog.LoggerNameServer, "application.log");
                UbiLog.AddLogger(UbiLog.LoggerNameException, "exceptions.log");
                UbiLog.AddLogger(UbiLog.LoggerNameDataLog, "other.log");
                UbiLog.AddLogger(UbiLog.LoggerNameDebug, "debug.log");
            }
        }

        /// <summary>
        /// Crée un nouveau UbiLog dans le répertoire indiqué (locaux et UNC acceptés)
        /// </summary>
        /// <param name="dirName">Répertoire du fichier de log</param>
        /// <param name="fileName">Nom du fichier de log sans chemin et sans les deux premiers caractères</param>
        public UbiFileLog(String dirName, String fileName)
            : this(dirName, fileName, true)
        {
        }

        internal UbiFileLog(String dirName, String fileName, bool append)
        {
            // The base directory is created up front. The monthly subfolders are created lazily in
            // GetFilePrefix.
            Directory.CreateDirectory(dirName);
            _dirPrefix = dirName + @"\";
            _fileName = fileName;
            EnsureOpen(append);
        }

        /// <summary>
        /// A new stream is opened when the day changes the path, or when append is false. The
        /// previous writer is not closed here.
        /// </summary>
        private void EnsureOpen(bool append)
        {
            String newFilePath = GetFilePrefix() + _fileName;
            if (_currentFilePath == null || !_currentFilePath.Equals(newFilePath) || !append)
            {
                // FileMode.Append is used even when append is false, so existing content is always
                // kept. ReadWrite sharing lets other processes read the file while it is open.
                _fs = new FileStream(newFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                _wr = new StreamWriter(_fs, SbfCoreConfigContainer.LogEncoding);
                _currentFilePath = newFilePath;
            }
        }

        /// <summary>
        /// Ferme le fichier de log
        /// </summary>
        public void Close()
        {
            if (_wr != null)
            {
                _wr.Close();
                _wr = null;
            }
        }

        private String GetFilePrefix()
        {
            UbiDate newToday = new UbiDate();
            String currentMonth = newToday.Format("yyyy-MM");
            // The month folder is created only on the first call or when the date changes, which
            // avoids touching the disk on every write.
            if (_today == null || !_today.Equals(newToday))
            {
                Directory.CreateDirectory(_dirPrefix + currentMonth);
                _today = newToday;
            }
            return _dirPrefix + currentMonth + @"\" + _today.Format("yyyy-MM-dd-");
        }

        /// <summary>
        /// Renvoi le nom du fichier de log 
        /// </summary>
        public String GetLogFileName(int day, int month, int year, String fileName)
        {
            UbiDate logDate = new UbiDate(year,month,day);
            return _dirPrefix + logDate.Format("yyyy-MM") + @"\" + logDate.Format("yyyy-MM-dd-") + fileName;
        }

        internal static String GetDateTimeRoundtrip()
        {
            System.DateTime now = System.DateTime.UtcNow;
            return now.ToString("s");
        }

        internal static String GetLogPrefix(bool addTab)
        {
            // Produces the "dd/MM/yy HH:mm:ss" prefix that GetExceptionDetails parses back out.
            String logPrefix = new UbiTimestamp().Format("dd/MM/yy HH:mm:ss", CultureInfo.InvariantCulture, true);
            if (addTab)
            {
                logPrefix = logPrefix + "\t";
            }
            return logPrefix;
        }

        /// <summary>
        /// Ecrit un message dans le fichier de log, avec un flush réussi.
        /// </summary>
        /// <param name="text">Texte du message à enregistrer</param>
        private void Write(String text)
        {
            // Every error is swallowed, so logging can never throw into the caller.
            try
            {
                lock (_writeSyncRoot)
                {
                    // This is called on each write, so after midnight the output moves to the new
                    // day's file.
                    EnsureOpen(true);
                    try
                    {
                        if (text != null)
                        {
                            // A text that already ends with CRLF is written as is, which avoids a
                            // blank line.
                            if (text.EndsWith("\r\n"))
                            {
                                _wr.Write(text);
                            }
                            else
                            {
                                _wr.WriteLine(text);
                            }
                        }
                    }
                    finally
                    {
                        _wr.Flush();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ecrit un message dans le fichier de log sans le préfixer.
        /// </summary>
        /// <param name="formattedMessage">Texte du message à enregistrer</param>
        public void DirectWrite(String formattedMessage)
        {
            this.Write(formattedMessage);
        }

        /// <summary>
        /// Enregistre un message dans le fichier de log.
        /// <param name="eventId">Identifiant de l'événement de log</param>
        /// <param name="severity">Sévérité de l'erreur</param>
        /// <param name="evt">Type d'événement (Learn, Info, Warning, Error, Exception)</param>
        /// <param name="detail">Texte libre</param>
        /// </summary>
        public void Log(long eventId, UbiLog.SeverityEnum severity, String evt, String detail)
        {
            // Line breaks are flattened so that each entry stays on a single line.
            if (null != detail)
            {
                detail = detail.Replace('\r', ' ');
                detail = detail.Replace('\n', ' ');

            }
            // The line format is prefix, tab, severity char, tab, event, tab, id, tab, detail.
            this.Write(GetLogPrefix(true) + ((char)severity).ToString() + "\t" + evt + "\t" + eventId.ToString() + "\t" + detail);

        }

        /// <summary>
        /// Enregistre le message d'une exception.
        /// <param name="eventId">Identifiant de l'événement de log</param>
        /// <param name="ex">L'exception</param>
        /// </summary>
        public void LogExceptionHeader(long eventId, Exception ex)
        {
            this.Log(eventId, UbiLog.SeverityEnum.Exception, "EXCEPTION", ex.GetType().FullName + ": " + UbiException.GetFullMessage(ex));
        }

        /// <summary>
        /// Enregistre les détails d'une exception.
        /// <param name="eventId">Identifiant de l'événement de log</param>
        /// <param name="ex">L'exception</param>
        /// </summary>
        public void LogException(long eventId, Exception ex)
        {
            // The layout is "prefix<TAB>id", then "<<<<", the traces, and ">>>>".
            // GetExceptionDetails relies on this exact layout.
            this.Write(GetLogPrefix(true) + eventId.ToString()
                + "\r\n<<<<\r\n" + UbiException.GetFullStackTrace(ex)
                + "\r\n" + UbiException.GetErrorTrace(ex)
                + "\r\n>>>>");
        }

        /// <summary>
        /// Appelé par les applications pour écrire un message de log (messages, pas identifiés par des msgId).
        /// <param name="eventId">Identifiant de l'événement de log</param>
        /// </summary>
        public void DataLog(long eventId, bool addPrefix, String message)
        {
            if (addPrefix)
            {
                this.Write(GetLogPrefix(true) + message);
            }
            else
            {
                this.Write(message);
            }
        }

        /// <summary>
        /// Advert pour l'envoi de logs (Indicateur de progression) 
        /// </summary>
        public void Advert(long eventId, String s, int cur, int max, int curTotal, int maxTotal)
        {
        }

        /// <summary>
        /// Renvoi de la liste des UbiLoggerFilter (Not used)
        /// </summary>
        public UbiLoggerFilter GetFilter()
        {
            return (null);
        }

        /// <summary>
        /// Renvoi UbiLogger à le undelying context courant (Not used)
        /// </summary>
        public UbiLogger GetSubLogger()
        {
            return (null);
        }

        /// <summary>
        /// Récupération des exceptions UbiLog de la log
        /// </summary>
        public string GetExceptionDetails(string timeStr, string id)
        {
            int day = UbiInteger.Parse(timeStr.Substring(0, 2));
            int month = UbiInteger.Parse(timeStr.Substring(3, 2));
            int year = 2000 + UbiInteger.Parse(timeStr.Substring(6, 2));

            string logFileName = this.GetLogFileName(day, month, year, _fileName);

            if (System.IO.File.Exists(logFileName))
            {
                using (TextReader rd = new StreamReader(new FileStream(logFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    String line;
                    while ((line = rd.ReadLine()) != null)
                    {
                        int tabPos = line.IndexOf('\t');
                        if (tabPos > 0)
                        {
                            // This matches when everything after the first tab equals the id,
                            // which is the header line written by LogException.
                            var evt = line.Substring(tabPos + 1);
                            if (evt.Equals(id))
                            {
                                StringBuilder stringBuilder = new StringBuilder();

                                // Skips the "<<<<" line. The loop then collects lines up to
                                // ">>>>", or up to the end of the file.
                                rd.ReadLine();
                                while ((line = rd.ReadLine()) != null && !(line.Equals(">>>>")))
                                {
                                    stringBuilder.Append(line + "\r\n");
                                }

                                return stringBuilder.ToString();
                            }
                        }
                    }

                    return "";
                }

            }
            return "";
        }
    }
}
