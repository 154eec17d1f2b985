/*
 * Appends formatted log lines to one file through a writer opened at construction. When the file
 * on disk passes 10485760 bytes (10 MB), it is renamed to ".1" before the next line is written.
 * Older copies shift up to ".5", and the copy already at ".5" is deleted. A lock makes the size
 * check, the rotation and the write happen as one step. Errors are swallowed, so a failed line is
 * lost.
 */
using System.IO;
using System.Web;

namespace LanvaFen.Tools.Web
{
    public sealed class FileLogWriter : ILogWriter
    {
        private TextWriter writer;
        /// <summary>
        /// Guards the writer field, which is replaced during rotation; the text is built outside
        /// the lock.
        /// </summary>
        private readonly object logLocker = new object();

        public FileLogWriter(string file)
        {
            // The file is opened in append mode at once and held open until Close.
            this.writer = File.AppendText(file);

            MinPrio = LogPrio.Info;

            LogFile = file;
        }

        public string LogFile
        {
            get;
            private set;
        }

        public LogPrio MinPrio
        {
            get;
            set;
        }

        public void Write(object source, LogPrio prio, string message)
        {
            if (prio >= MinPrio && LogFile != null)
            {
                var text = new System.Text.StringBuilder();

                text.Append(System.DateTime.Now.ToString());
                text.Append("\t");
                text.Append(prio.ToString().PadRight(10));
                text.Append(" | ");

                if (source != null)
                {
                    // When a source is given, its text is padded to 20 characters; when it is
                    // null, the column is left out.
                    text.Append(source.ToString().PadRight(20));
                    text.Append(" | ");
                }

                text.Append(message);

                lock (logLocker)
                {
                    try
                    {
                        var info = new FileInfo(LogFile);

                        // The size comes from the file on disk, so text still held in the writer's
                        // buffer is not counted.
                        if (info.Exists && info.Length > 10485760)
                        {
                            // The writer's handle is closed so the file can be moved, then a
                            // new writer is opened on a fresh file.
                            writer.Close();
                            try
                            {
                                MoveLogFile(LogFile, 0, 1);
                            }
                            finally
                            {
                                // A new writer is opened even if the move fails, so later writes
                                // still have a target.
                                writer = File.AppendText(LogFile);
                            }
                        }

                        writer.WriteLine(text.ToString());
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Renames file ".x" (the plain name when x is 0) to ".y", first moving any file already at
        /// ".y" one step higher. For example, with ".1" and ".2" present: ".2" goes to ".3", ".1"
        /// goes to ".2", and the plain file goes to ".1". Reaching x = 5 deletes that copy.
        /// </summary>
        private void MoveLogFile(string logFile, int x, int y)
        {
            var log = logFile + (x == 0 ? string.Empty : "." + x);

            if (x >= 5)
            {
                File.Delete(log);
            }
            else
            {
                var name = logFile + "." + y;

                if (File.Exists(name))
                {
                    MoveLogFile(logFile, y, y + 1);
                }

                File.Move(log, name);
            }
        }

        public void Flush()
        {
            // Pushes buffered lines to disk. The writer from AppendText does not flush on each
            // write.
            writer.Flush();
        }

        public void Close()
        {
            writer.Close();
        }
    }
}
