/*
 * Cloud connector wizard pages, numbered 0 to 3 by declaration order.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
	public enum CloudConnectorActivationWizardPage
	{
		WelcomePage = 0,
		EntityPage,
		AdministratorPage,
		ThanksPage,
	}
}
