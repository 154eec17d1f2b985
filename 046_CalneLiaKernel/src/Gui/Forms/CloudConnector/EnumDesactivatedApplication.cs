/*
 * Application disable outcomes numbered 0 to 2, with None set explicitly to 3.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public enum EnumDesactivatedApplication
    {
        DisableApplicationSucceeded = 0,
        DisableApplicationFailed,
        DisableApplicationFailedError,
        None = 3
    }
}
