/*
 * Mobility wizard pages, numbered 0 (WelcomePage) to 4 (ThanksPage).
 */
namespace CalneLia.Kernel.Gui.Forms
{
    public enum CollaboratorMobilityWizardPage
    {
        WelcomePage = 0,
        ParametersPages,
        UseConditionsPage,
        SOAInstallationPage,
        ThanksPage,
    }
}
