/*
 * Application enable outcomes numbered 0 to 2, with None set explicitly to 3.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public enum EnumActivatedApplication
    {
        EnableApplicationSucceeded = 0,
        EnableApplicationFailed,
        EnableApplicationFailedWithCompanyCreationError,
        None=3
    }
}
