/*
 * LinkUp wizard pages numbered 0 to 6; comptaCollaborativePage is 2, between the company and
 * pricing pages.
 */
namespace CalneLia.Kernel.Gui.Forms
{
    public enum LinkUpWizardPage
    {
        WelcomePage = 0,
        CompanyInformationsPages,
		comptaCollaborativePage,
        PricingConditionsPage,
        CollaboratorsPage,
        AdministratorsPage,
        ThanksPage
    }

}
