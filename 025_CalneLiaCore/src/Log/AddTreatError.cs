/*
 * Collects formatted log messages per level (debug, info, warn, error, fatal) in separate
 * StringBuilders while also forwarding each one to an optional ILogger. Every public Add overload
 * formats through TreatError.Error, so all levels share the "[Type.Method]   message, {json}"
 * layout plus optional exception text. Messages within a level are separated by line breaks, and
 * the matching Exists flag records that the level holds text. A Get call hands out the collected
 * builder and starts a fresh one, so each entry is returned to one caller only.
 */
using System.Text;

namespace CalneLia.Core.Log
{
    public class AddTreatError
    {
        #region props
        /// <summary>
        /// Formatter with no state of its own, shared by all Add overloads.
        /// </summary>
        private TreatError TreatError { get; set; }
        #endregion
        #region error
        /// <summary>
        /// True once an error message has been added since the last GetError; it also decides
        /// whether the next message needs a leading line break.
        /// </summary>
        public bool ExistsTreatError { get; set; }
        private StringBuilder SbTreatError { get; set; }
        #endregion

        #region debug
        public bool ExistsTreatDebug { get; set; }
        private StringBuilder SbTreatDebug { get; set; }
        #endregion
        #region warn
        public bool ExistsTreatWarn { get; set; }
        private StringBuilder SbTreatWarn { get; set; }
        #endregion
        #region fatal
        public bool ExistsTreatFatal { get; set; }
        private StringBuilder SbTreatFatal { get; set; }
        #endregion
        #region info
        public bool ExistsTreatInfo { get; set; }
        private StringBuilder SbTreatInfo { get; set; }
        #endregion info
        #region ILogger
        /// <summary>
        /// May be null; every write goes through ?. so collecting still works without a logger.
        /// </summary>
        private ILogger Logger { get; }
        #endregion
        #region constructor
        /// <summary>
        /// Starts with an empty builder for every level; the logger may be null.
        /// </summary>
        public AddTreatError(ILogger logger)
        {
            Logger = logger;
            TreatError = new TreatError();

            SbTreatError = new StringBuilder();
            ExistsTreatError = false;
            SbTreatDebug = new StringBuilder();
            ExistsTreatDebug = false;
            SbTreatWarn = new StringBuilder();
            ExistsTreatWarn = false;
            SbTreatFatal = new StringBuilder();
            ExistsTreatWarn = false;
            SbTreatInfo = new StringBuilder();
            ExistsTreatInfo = false;
        }
        #endregion

        #region debug
        /// <summary>
        /// A line break is added before the message only when the builder already has text, so two
        /// adds give "a", a line break, then "b", with no trailing break.
        /// </summary>
        private void AddDebug(string message)
        {
            if (ExistsTreatDebug)
            {
                SbTreatDebug.AppendLine();
            }

            SbTreatDebug.Append(message);
            Logger?.Debug(message);

            ExistsTreatDebug = true;
        }
        /// <summary>
        /// The text is formatted through TreatError.Error, which invokes the context and serializes
        /// its result even when the logger would drop debug output.
        /// </summary>
        public void AddDebug(string message, System.Exception ex, System.Func<object> context)
        {
            AddDebug(TreatError.Error(message, ex, context));
        }
        public void AddDebug(string message, System.Func<object> context)
        {
            AddDebug(TreatError.Error(message, context));
        }
        #endregion
        #region warn
        /// <summary>
        /// Same pattern as AddDebug, writing to the warn builder and Logger.Warn.
        /// </summary>
        private void AddWarn(string message)
        {
            if (ExistsTreatWarn)
            {
                SbTreatWarn.AppendLine();
            }

            SbTreatWarn.Append(message);
            Logger?.Warn(message);

            ExistsTreatWarn = true;
        }
        public void AddWarn(string message, System.Exception ex, System.Func<object> context)
        {
            AddWarn(TreatError.Error(message, ex, context));
        }
        public void AddWarn(string message, System.Func<object> context)
        {
            AddWarn(TreatError.Error(message, context));
        }
        #endregion
        #region Info
        /// <summary>
        /// Same pattern as AddDebug, writing to the info builder and Logger.Info.
        /// </summary>
        private void AddInfo(string message)
        {
            if (ExistsTreatInfo)
            {
                SbTreatInfo.AppendLine();
            }

            SbTreatInfo.Append(message);
            Logger?.Info(message);

            ExistsTreatInfo = true;
        }
        public void AddInfo(string message, System.Exception ex, System.Func<object> context)
        {
            AddInfo(TreatError.Error(message, ex, context));
        }
        public void AddInfo(string message, System.Func<object> context)
        {
            AddInfo(TreatError.Error(message, context));
        }
        #endregion Info
        #region fatal
        /// <summary>
        /// Same pattern as AddDebug, writing to the fatal builder and Logger.Fatal.
        /// </summary>
        private void AddFatal(string message)
        {
            if (ExistsTreatFatal)
            {
                SbTreatFatal.AppendLine();
            }

            SbTreatFatal.Append(message);
            Logger?.Fatal(message);

            ExistsTreatFatal = true;
        }
        public void AddFatal(string message, System.Exception ex, System.Func<object> context)
        {
            AddFatal(TreatError.Error(message, ex, context));
        }
        public void AddFatal(string message, System.Func<object> context)
        {
            AddFatal(TreatError.Error(message, context));
        }
        #endregion
        #region error
        /// <summary>
        /// Same pattern as AddDebug, writing to the error builder and Logger.Error.
        /// </summary>
        private void AddError(string message)
        {
            if (ExistsTreatError)
            {
                SbTreatError.AppendLine();
            }

            SbTreatError.Append(message);
            Logger?.Error(message);

            ExistsTreatError = true;
        }
        public void AddError(string message, System.Exception ex, System.Func<object> context)
        {
            AddError(TreatError.Error(message, ex, context));
        }
        public void AddError(string message, System.Func<object> context)
        {
            AddError(TreatError.Error(message, context));
        }
        #endregion

        #region Get string builder
        /// <summary>
        /// Returns the collected errors and replaces the builder, so the caller owns the returned
        /// instance and later adds never touch it; the flag resets so the next message starts
        /// without a line break.
        /// </summary>
        public StringBuilder GetError()
        {
            ExistsTreatError = false;
            var result = SbTreatError;
            SbTreatError = new StringBuilder();
            return result;
        }
        /// <summary>
        /// Same hand-over as GetError for the debug entries.
        /// </summary>
        public StringBuilder GetDebug()
        {
            ExistsTreatDebug = false;
            var result = SbTreatDebug;
            SbTreatDebug = new StringBuilder();
            return result;
        }
        /// <summary>
        /// Same hand-over as GetError for the warn entries.
        /// </summary>
        public StringBuilder GetWarn()
        {
            ExistsTreatWarn = false;
            var result = SbTreatWarn;
            SbTreatWarn = new StringBuilder();
            return result;
        }
        /// <summary>
        /// Same hand-over as GetError for the fatal entries.
        /// </summary>
        public StringBuilder GetFatal()
        {
            ExistsTreatFatal = false;
            var result = SbTreatFatal;
            SbTreatFatal = new StringBuilder();
            return result;
        }
        /// <summary>
        /// Same hand-over as GetError for the info entries.
        /// </summary>
        public StringBuilder GetInfo()
        {
            ExistsTreatInfo = false;
            var result = SbTreatInfo;
            SbTreatInfo = new StringBuilder();
            return result;
        }
        #endregion

    }
}
