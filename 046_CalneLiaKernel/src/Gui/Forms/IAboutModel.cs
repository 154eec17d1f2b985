/*
 * Read-only product details, all strings, for an about view.
 */
namespace CalneLia.Kernel.Gui.Forms
{
	public interface IAboutModel
	{
		string ProductName { get; }

		string ProductVersion { get; }

		string ProductUpdates { get; }

		string ProductInterDepositDigitalNumber { get; }

	}
}
