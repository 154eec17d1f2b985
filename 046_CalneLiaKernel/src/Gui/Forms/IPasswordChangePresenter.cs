/*
 * Presenter for checking the current, new and confirmation passwords, applying a new one, and
 * reading the PasswordPolicyModel.
 */
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface IPasswordChangePresenter
	{
		bool UpdatePassword(string newPassword);

		bool CheckPassword(string password);

		bool CheckNewPassword(string password);

		bool ConfirmNewPassword(string password, string passwordConfirmation);

		PasswordPolicyModel GetPasswordPolicy();
	}
}
