/*
 * Steps reported in a cloud connector activation summary, numbered 0 to 3.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{

	public enum CloudConnectorActivationStep
	{
		EntityActivation = 0,
		AdministratorCreation = 1,
		OnlyConnectorCloud = 2,
		messageForCustomer = 3,
	}
}
