/*
 * Application activation wizard pages, numbered 0 (WelcomePage) through 6 (ThanksPage).
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
	public enum CloudConnectorApplicationActivationWizardPage
	{
		WelcomePage = 0,
		ModePage,
		CreationPage,
		RegistrationPage,
		ApplicationPage,
		ErrorPage,
		ThanksPage,
	}
}
