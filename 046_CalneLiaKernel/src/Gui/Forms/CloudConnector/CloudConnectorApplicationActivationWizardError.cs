/*
 * Validation errors for the application activation wizard. No values are given, so they run from 0
 * (InvalidApplicationId) to 14 (ApplicationCguNotValidated), application fields first, then
 * contact fields.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public enum CloudConnectorApplicationActivationWizardError
    {
        InvalidApplicationId,
        InvalidApplicationName,
        InvalidApplicationDescription,
        InvalidApplicationUrl,
        InvalidApplicationLogo,
        InvalidApplicationEditor,
        InvalidApplicationType,


        InvalidContactLastName,
        InvalidContactFirstName,
        InvalidContactEmail,
        InvalidContactEmailConfirmation,
        InvalidContactPhoneNumber,

        UnknownApplicationId,

        ApplicationConditionsNotValidated,
        ApplicationCguNotValidated
    }
}
