/*
 * Drives a password-change view for one collaborator through PasswordPolicyManager. The current
 * password is verified against the collaborator, the new one is checked for policy compliance, the
 * repeat is confirmed, and the password is saved. CheckPassword, CheckNewPassword and
 * UpdatePassword all use the collaborator passed to the constructor. shownNewPasswordErrors keeps
 * the flags of the previous compliance check between calls.
 */
using System.Linq;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.Kernel.Gui.Forms
{
    internal class PasswordChangePresenter : Presenter<IPasswordChangeView>, IPasswordChangePresenter
    {
        #region Private variables

        private readonly PasswordPolicyManager manager;
        private readonly Kernel.Model.Site.Collaborateur currentCollaborateur;
        /// <summary>
        /// Flags from the previous CheckNewPassword call, used to hide messages that no longer
        /// apply.
        /// </summary>
        private PasswordError shownNewPasswordErrors;

        #endregion Private variables

        #region Constructor
        public PasswordChangePresenter(IPasswordChangeView view, Kernel.Model.Site.Collaborateur collaborateur) : base(view)
        {
            manager = new PasswordPolicyManager();
            currentCollaborateur = collaborateur;
        }
        #endregion Constructor

        #region Public methods

        public bool CheckPassword(string password)
        {
            // With a null collaborator the left side is null, so the check passes only when
            // password is also null.
            var isValid = currentCollaborateur?.MotDePasse() == password;
            View.DisplayError(PasswordError.InvalidPassword, !isValid);

            return isValid;
        }

        public bool CheckNewPassword(string password)
        {
            var isValid = manager.CheckNewPasswordCompliance(currentCollaborateur, password, out PasswordError errorValue);

            // On success a single PasswordError.None call clears the view. On failure each set
            // flag is shown on its own, and a flag shown by the previous check but no longer set
            // is hidden.
            if (isValid)
            {
                View.DisplayError(PasswordError.None, false);
            }
            else
            {
                foreach (var error in (errorValue | shownNewPasswordErrors).GetIndividualFlags().Cast<PasswordError>())
                {
                    View.DisplayError(error, errorValue.HasFlag(error));
                }
            }
            // Stored on success as well as failure, so after a valid check it holds whatever
            // errorValue the manager returned.
            shownNewPasswordErrors = errorValue;
            return isValid;
        }

        public bool ConfirmNewPassword(string password, string passwordConfirmation)
        {
            var isValid = password == passwordConfirmation;
            View.DisplayError(PasswordError.PasswordConfirmation, !isValid);

            return isValid;
        }

        public Kernel.Model.PasswordPolicyModel GetPasswordPolicy()
        {
            var passwordPolicy = manager.GetPasswordPolicy();
            return passwordPolicy;
        }

        public bool UpdatePassword(string newPassword)
        {
            var result = manager.UpdateMyPassword(currentCollaborateur, newPassword);
            if (result)
            {
                // Completion is announced only on success; a false result gives no message from
                // this method.
                View.NotifyUserForCompletedOperation();
            }
            return result;
        }
        #endregion Public methods
    }
}
