/*
 * View that reports activation success or failure and shows whether an entity is activated, with
 * its code, reference e-mail and identifier.
 */
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
	public interface IAuthentitcationServiceSettingsView : IView
	{
		void NotifyActivateAuthenticationService();
		void NotifyActivateAuthenticationServiceFailed();
		void SetActivatedEntity(bool isActivated, string octaveCode, string emailRef, string identifiant);
	}
}
