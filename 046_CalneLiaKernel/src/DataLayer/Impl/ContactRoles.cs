/*
 * Contact role kinds numbered 0 to 2; Company is the default value.
 */
namespace CalneLia.Kernel.DataLayer.Impl
{
    public enum ContactRoles
    {
        Company = 0,
        Collaborator = 1,
        CompanyAdministrator=2,
    }
}
