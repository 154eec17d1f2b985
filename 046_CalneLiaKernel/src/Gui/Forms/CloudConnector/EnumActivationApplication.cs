/*
 * Activation scopes, numbered implicitly 0 to 3 in declared order.
 */
namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public enum EnumActivationApplication
    {
        IsEntity,
        OneCompany,
        ManyCompaniesActivation,
        ManyCompaniesDesactivation
    }
}
