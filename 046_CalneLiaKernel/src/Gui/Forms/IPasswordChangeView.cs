/*
 * Internal view for changing a password: it performs the update and shows either a PasswordError
 * or one of the outcome notifications.
 */
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.Kernel.Gui.Forms
{
	interface IPasswordChangeView : IView
	{
		bool UpdatePassword();

		void DisplayError(PasswordError error, bool visible);

		void NotifyUserForInvalidPassword();

		void NotifyUserForFailedOperation();

		void NotifyUserForForbiddenOperation();

		void NotifyUserForCompletedOperation();
	}
}
