/*
 * Errors for the CoalaClientPath field of the mobility wizard, numbered 0 to 2.
 */
namespace CalneLia.Kernel.Gui.Forms
{
    public enum CollaboratorMobilityWizardError
    {
        CoalaClientPathRequired,
        CoalaClientPathNotExist,
        CoalaClientPathInvalid
    }
}
