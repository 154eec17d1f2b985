/*
 * The user-info response, which exposes only the email address.
 */
namespace CalneLia.Core.CloudId
{
    public interface IUserInfoResult
    {
        string Email { get; }
    }
}
