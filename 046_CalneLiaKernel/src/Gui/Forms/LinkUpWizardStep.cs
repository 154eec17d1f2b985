/*
 * LinkUp steps are numbered from 1, so a default value of 0 matches none.
 */
namespace CalneLia.Kernel.Gui.Forms
{
	public enum LinkUpWizardStep
	{
		CompanyActivation = 1,
		CollaboratorsCreation = 2,
		AdministratorCreation = 3,
		ComptaCollaborativeActivation = 4
	}
}
