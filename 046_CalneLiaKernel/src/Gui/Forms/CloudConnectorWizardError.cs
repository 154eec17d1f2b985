/*
 * Input errors for the cloud connector wizard, numbered implicitly from 0 (SirenConflict) to 11
 * (InvalidOctaveInformations).
 */
namespace CalneLia.Kernel.Gui.Forms
{
	public enum CloudConnectorWizardError
	{
		SirenConflict,
		SirenEmpty,
		SirenIncorrect,
		CustomerCodeEmpty,
		InvoiceCodeEmpty,
		CustomerCodeIsNoDigital,
		EntityEmpty,
		EntityNameEmpty,
		AdministratorEmpty,
		AdministratorEmailEmpty,
		SirenExtendedCustomerMessage,
		InvalidOctaveInformations,
	}
}
