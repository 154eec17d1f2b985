using System;
using System.IO;
using System.Reflection;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Recorder
{
    /// <summary>
    /// The recorder of the lock calls (LOCK_RECORDER=1 in coala.ini): the type whose static
    /// TraceRecords/TraceRecordEnd methods and userName field are called through reflection, and
    /// the last method, field and action used.
    /// </summary>
    public static class RecorderSettings
    {
        public static Type LockRecorder = typeof(LockRecorder);
        public static MethodInfo methode;
        public static FieldInfo field;
        public static object action;
    }

    /// <summary>
    /// Writes each lock call and its result, one line each, in lockrecorder.log of the temporary
    /// folder.
    /// </summary>
    public static class LockRecorder
    {
        /// <summary>
        /// The user of the calls that name none.
        /// </summary>
        public static string userName;

        /// <summary>
        /// Records the start of a call; the action returned is given back to TraceRecordEnd.
        /// </summary>
        public static object TraceRecords(string actionName, string user, string path, int time)
        {
            string action = DateTime.Now.ToString("HH:mm:ss.fff") + " " + user + " " + actionName + " " + path;
            Write(action);
            return action;
        }

        public static void TraceRecordEnd(object action, string result)
        {
            Write(action + " => " + result);
        }

        private static void Write(string line)
        {
            File.AppendAllText(Path.Combine(ConfigurerCoala.configurerCoalaClass._GetTemp(), "lockrecorder.log"), line + Environment.NewLine);
        }
    }
}
