/*
 * Appends one tab-separated line per user action to a daily file kept in a per-month subdirectory
 * of the directory given at construction. Every LogAction overload ends in the five-string
 * overload, which adds a description of the thread's request source. That overload passes the
 * fields to _log, which joins them behind a timestamp, and _write appends the line under a lock.
 * _getFilePrefix caches the last date in _today, creates the month directory when that date
 * changes, and yields paths of the form dir\yyyy-MM\yyyy-MM-dd-fileName.
 */
using System;
using System.Globalization;
using System.IO;

using Valdera.Kernel.Core;
using Valdera.Kernel.Security;
using Valdera.Kernel.DateTime;

namespace Valdera.Security.Model.Core
{
    /// <summary>
    /// Used to trace user's actions.
    /// </summary>  
    public sealed class SecurityUserActionsLog : IUbiAccessLogger
    {
        #region Inner classes
        /// <summary>
        /// Known action-type strings. LogAction accepts any string, so nothing here limits what is
        /// written.
        /// </summary>
        public abstract class Types : UbiEnum
        {
            public const string DeleteSite = "DELETE_SITE";
            public const string ResetCache = "RESET_CACHE";
            public const string ResetApplication = "RESET_APPLICATION";
            public const string DisableSite = "DISABLE_SITE";
            public const string ModifyLicense = "MODIFY_LICENSE";
            public const string EnableSite = "ENABLE_SITE";
            public const string UserLogin = "USER_LOGIN";
            public const string UserLogout = "USER_LOGOUT";
            public const string UserPasswordChanged = "USER_PASSWORD_CHANGED";
            public const string AddUser = "ADD_USER";
            public const string DeleteUser = "DELETE_USER";
            public const string UpdateUser = "UPDATE_USER";
            public const string DeleteCatalogueProvider = "DELETE_CATALOGUE_PROVIDER";
            public const string ForceUpdateSchema = "FORCE_UPDATE_SCHEMA";

            protected Types()
            {
            }
        }
        #endregion

        /// <summary>
        /// Ends in a backslash; every path below is built by string concatenation with backslash
        /// separators.
        /// </summary>
        readonly string _dirPrefix;
        readonly string _fileName;
        /// <summary>
        /// Null until the first write. It is read and replaced only inside _writeSyncRoot, because
        /// _getFilePrefix is called only from _write.
        /// </summary>
        UbiDate _today;

        readonly UbiLock _writeSyncRoot = new UbiLock();

        public SecurityUserActionsLog(string dirName, string fileName)
        {
            // Creating the root directory here makes a bad path fail at construction rather than
            // at the first write; the call does nothing if the directory already exists.
            Directory.CreateDirectory(dirName);
            _dirPrefix = dirName + "\\";
            _fileName = fileName;
        }

        private string _getFilePrefix()
        {
            UbiDate nowDate = new UbiDate();
            string yearMonth = nowDate.Format("yyyy-MM");
            // Directory creation is skipped while the date matches the cached one, so it runs once
            // per date change rather than once per line. A new month therefore gets its directory
            // on its first write.
            if ((_today == null) || (!_today.Equals(nowDate)))
            {
                Directory.CreateDirectory(_dirPrefix + yearMonth);
                _today = nowDate;
            }
            return _dirPrefix + yearMonth + "\\" + _today.Format("yyyy-MM-dd-"); 
        }

        /// <summary>
        /// Builds the same path _getFilePrefix would give for that date plus fileName, without
        /// creating directories or checking that the file exists. The arguments reach UbiDate in
        /// year, month, day order.
        /// </summary>
        public string GetLogFileName(int day, int month, int year, string fileName)
        {
            UbiDate logDate = new UbiDate(year, month, day);
            string yearMonth = logDate.Format("yyyy-MM");

            return _dirPrefix + yearMonth + "\\" + logDate.Format("yyyy-MM-dd-") + fileName;
        }

        public static string LogPrefix()
        {
            return new UbiTimestamp().Format("dd/MM/yy HH:mm:ss", CultureInfo.InvariantCulture, true) + "\t";
        }

        private void _write(string fileName, string text)
        {
            lock (_writeSyncRoot)
            {
                // File.AppendText creates the file if it is missing, and the writer is disposed
                // after each line, so no handle stays open between calls. A null text still
                // creates the file but writes nothing.
                using (TextWriter s = File.AppendText(_getFilePrefix() + fileName))
                {
                    if (text != null)
                    {
                        s.WriteLine(text);
                    }
                }
            }
        }

        private void _log(string actionType, string opCo, string userContext, string userName, string sourceName, string detail)
        {
            // Columns are timestamp, action, operating company, user context, user name, source
            // and, only when detail is non-empty, detail. An empty detail adds no trailing tab.
            _write(_fileName, LogPrefix() + actionType + "\t" + opCo + "\t" + userContext + "\t" + userName + "\t" + sourceName+(string.IsNullOrEmpty(detail)?"":"\t"+detail));
        }

        #region Interface
        public void LogAction(string actionType, String details)
        {

            SecurityUser user = SecurityHelper.User;

            if (user != null)
            {
                SecurityOperatingCompagny opco = user.OperatingCompagny;
                SecurityPassport passport = user.Passport;

                // A user without an operating company is logged as "multi", and one without a
                // passport as "anon".
                LogAction(actionType, opco == null ? "multi" : opco.Code, user.UserContext, passport == null ? "anon" : passport.LoginCode, details);
            }
            else
            {
                // With no current user, the company, context and name columns are all "?".
                LogAction(actionType, "?", "?", "?", details);
            }
        }


        public void LogAction(String actionType, String opCo, String userContext, String userName)
        {
            LogAction(actionType, opCo, userContext, userName, "");
        }

        public void LogAction(String actionType, SecurityOperatingCompagny operatingCompagny, String userContext, String userName)
        {
            LogAction(actionType, operatingCompagny, userContext, userName, "");
        }

        public void LogAction(String actionType, SecurityOperatingCompagny operatingCompagny, String userContext, String userName, String detail)
        {
            string co = "multi";
            if (operatingCompagny != null)
            {
                co = operatingCompagny.Code;
            }
            LogAction(actionType, co, userContext, userName, detail);
        }

        public void LogAction(String actionType, String opCo, String userContext, String userName, String detail)
        {
            // Stays "?" when the thread has no source access set.
            string sourceInfo = "?";
            ISourceAccess sourceAccess = UbiAccessControl.ThreadSourceAccess;
            if (sourceAccess != null)
            {
                sourceInfo = "(HostIp=" + sourceAccess.HostIp.ToString() + ", HostName=" + sourceAccess.HostName + ", isLocal=" + sourceAccess.isLocal.ToString() + ")";
            }

            _log(actionType, opCo, userContext, userName,
                sourceInfo, detail);
        }
        #endregion
    }
}
