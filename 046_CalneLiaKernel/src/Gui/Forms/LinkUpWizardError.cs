/*
 * Errors for the LinkUp wizard, numbered implicitly from CompanyNameRequired at 0 to EmailConflict
 * at 18.
 */
namespace CalneLia.Kernel.Gui.Forms
{

	public enum LinkUpWizardError
	{
		CompanyNameRequired = 0,
		SirenRequired,
		InvalidSiren,
		SirenConflict,
		InvalidContractDate,
		ContractEndDateIsBeforeToday,
		PricingConditionsApprouvalRequired,

		AdministratorPMELastNameRequired,
		AdministratorPMEMailRequired,
		InvalidEmail,
		ContactNotFound,
		ConflictContact,
		ContactError,
		Forbidden,
		Authentication,
		Http,

		Failed,
		Canceled,

		EmailConflict
	}

}
