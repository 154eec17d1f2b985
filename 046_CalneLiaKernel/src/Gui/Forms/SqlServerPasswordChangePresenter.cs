/*
 * Drives the SQL Server password dialog. Each check method validates one input, shows or clears
 * the matching error on the view and returns whether it passed, and UpdatePassword then applies
 * the change. The stored password and instance name are read from and written to
 * CoalaManager.Instance, and a log line marks the start in the constructor and the end of every
 * UpdatePassword call.
 */
using CalneLia.Core.Log;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Database.Sql;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
    /// <summary>
    /// This class is the presener for <see cref="SqlServerPasswordChangeForm"/>.
    /// </summary>
    internal class SqlServerPasswordChangePresenter : Presenter<ISqlServerPasswordChangeView>, IPasswordChangePresenter
    {
        #region Attributes

        private readonly PasswordPolicyManager passwordPolicymanager;
        private readonly ILogger logger;
        /// <summary>
        /// Errors shown by the last CheckNewPassword call, kept so that a later call can clear
        /// messages whose flag is no longer set.
        /// </summary>
        private PasswordError shownNewPasswordErrors;

        #endregion

        #region Constructor

        public SqlServerPasswordChangePresenter(ISqlServerPasswordChangeView view)
            : base(view)
        {
            this.logger = new Log4NetLogger("FileAppender");
            this.logger.Info("Begin SqlServer Password Changing");
            this.passwordPolicymanager = new PasswordPolicyManager();
        }

        #endregion

        #region IPasswordChangePresenter Members

        public bool CheckPassword(string password)
        {
            // Decodes the stored password to plain text through NetworkCredential and compares it
            // exactly with the typed one.
            var result = new System.Net.NetworkCredential(string.Empty, CoalaManager.Instance.SqlServerPswd).Password == password;

            this.View.DisplayError(PasswordError.InvalidPassword, !result);
            return result;
        }

        public bool CheckNewPassword(string password)
        {
            PasswordError error;
            var result = this.passwordPolicymanager.CheckNewSystemPasswordCompliance(this.GetPasswordPolicy(), password, out error);

            // Each set flag, and each flag shown by the previous check, is sent separately; a flag
            // no longer set is sent with false so its message is cleared.
            foreach (PasswordError pe in (error | this.shownNewPasswordErrors).GetIndividualFlags())
            {
                this.View.DisplayError(pe, !result && error.HasFlag(pe));
            }

            // Example: a first call failing with A|B shows both; a second call failing only with B
            // loops over A|B, clears A, keeps B and stores B. Success stores None.
            this.shownNewPasswordErrors = result ? PasswordError.None : error;

            return result;
        }

        public bool ConfirmNewPassword(string password, string passwordConfirmation)
        {
            var result = password == passwordConfirmation;

            this.View.DisplayError(PasswordError.PasswordConfirmation, !result);

            return result;
        }

        public PasswordPolicyModel GetPasswordPolicy()
        {
            return this.passwordPolicymanager.GetPasswordPolicy(true);
        }

        public bool UpdatePassword(string newPassword)
        {
            try
            {
                var oldPassword = new System.Net.NetworkCredential(string.Empty, CoalaManager.Instance.SqlServerPswd).Password;

                // Nothing is sent to the server when neither the password nor the instance name
                // changed, yet completion is still reported.
                if (newPassword != oldPassword || CoalaManager.Instance.SqlServerName != this.View.SqlServerName)
                {
                    if (newPassword != oldPassword)
                    {
                        // Connects to master as sa with the current stored password; the stored
                        // password is replaced only after the server accepts the new one, and a
                        // failure returns before the instance name is saved.
                        var instance = new SqlServerManager(this.logger, this.View.SqlServerName, "master", "sa", CoalaManager.Instance.SqlServerPswd);

                        if (!instance.ModifyPassword(newPassword))
                        {
                            this.View.NotifyUserForFailedOperation();
                            return false;
                        }

                        CoalaManager.Instance.SetPassword(newPassword);
                    }

                    CoalaManager.Instance.SqlServerName = this.View.SqlServerName;
                }

                this.View.NotifyUserForCompletedOperation();
                return true;
            }
            finally
            {
                // Runs on every exit, including the early false return or an exception.
                this.logger.Info("End SqlServer Password Changing");
            }
        }
        #endregion
    }
}
