/*
 * Drives a password-change view whose change goes through MongoDbService. The new password is
 * checked against the system password policy, the repeated entry is confirmed, and the change is
 * submitted. MongoDbService errors are turned into user notifications on the view. CheckPassword
 * accepts any current password without comparing it. The shownNewPasswordErrors field carries the
 * flags displayed by the last CheckNewPassword call, so the next call can hide messages that no
 * longer apply.
 */
using System.Linq;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Exceptions;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.DataLayer.Impl;

namespace CalneLia.Kernel.Gui.Forms
{
    internal class MongoPasswordChangePresenter : Presenter<IPasswordChangeView>, IPasswordChangePresenter
    {
        #region Private variables

        private readonly PasswordPolicyManager manager;
        private readonly MongoDbService service;
        /// <summary>
        /// Flags currently displayed for the new password; reset to the default value after a valid
        /// check.
        /// </summary>
        private PasswordError shownNewPasswordErrors;

        #endregion Private variables

        #region Constructor

        public MongoPasswordChangePresenter(IPasswordChangeView view) : base(view)
        {
            manager = new PasswordPolicyManager();
            service = new MongoDbService();
        }

        #endregion Constructor

        #region Public methods

        public bool CheckPassword(string password)
        {
            return true;
        }

        public bool CheckNewPassword(string password)
        {
            var isValid = manager.CheckNewSystemPasswordCompliance(password, out PasswordError errorValue);

            // Each flag in errorValue, and each flag shown by the previous check, is sent to the view.
            // Flags not present in the current result are sent with false so their messages are cleared.
            foreach (var error in (errorValue | shownNewPasswordErrors).GetIndividualFlags().Cast<PasswordError>())
            {
                // A flag is shown only when the check failed and the flag is in errorValue.
                // Example: the last call showed A and B and now only A fails, so the loop visits A
                // and B, shows A and hides B.
                View.DisplayError(error, !isValid && errorValue.HasFlag(error));
            }

            // Clearing on success keeps the next loop from revisiting flags whose messages were
            // already hidden.
            shownNewPasswordErrors = isValid ? default(PasswordError) : errorValue;

            return isValid;
        }

        public bool ConfirmNewPassword(string password, string passwordConfirmation)
        {
            var isValid = password == passwordConfirmation;
            // The confirmation message is shown or hidden on its own, independent of the
            // new-password flags.
            View.DisplayError(PasswordError.PasswordConfirmation, !isValid);

            return isValid;
        }

        public Kernel.Model.PasswordPolicyModel GetPasswordPolicy()
        {
            var passwordPolicy = manager.GetPasswordPolicy();
            return passwordPolicy;
        }

        /// <summary>
        /// Update the current password
        /// </summary>
        /// <param name="newPassword">new password</param>
        /// <returns>true if the change is succeed</returns>
        public bool UpdatePassword(string newPassword)
        {
            try
            {
                // The service result is returned as is; a success raises no view notification
                // here.
                return service.ChangePassword(newPassword);
            }
            catch (MongoDbServiceException ex) when (ex.Error == MongoDbServiceError.ChangePassword_InvalidPasswordError)
            {
                View.NotifyUserForInvalidPassword();
            }
            catch (MongoDbServiceException ex) when (ex.Error == MongoDbServiceError.ChangePassword_Error || ex.Error == MongoDbServiceError.UnknownError)
            {
                View.NotifyUserForFailedOperation();
            }
            catch (MongoDbServiceException ex) when (ex.Error == MongoDbServiceError.Forbidden)
            {
                View.NotifyUserForForbiddenOperation();
            }

            // Reached only after one of the three handled error codes. Other MongoDbServiceError
            // values, and other exception types, match no filter and propagate to the caller.
            return false;
        }
        #endregion Public methods
    }
}
