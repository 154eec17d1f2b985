/*
 * Read-only recipient entry giving a company's social name, role and email.
 */
namespace CalneLia.Core.Model.Contact
{
    public interface ICompanyRecipients
    {
        string SocialName { get; }
        string Role { get; }
        string Email { get; }
    }
}
