/*
 * The result of starting an authorization: the authorization, the state to resume with, and
 * whether user interaction is required.
 */
namespace CalneLia.Core.CloudId
{
    public interface IServerAuthorizationResult
    {
        IAuthorizationResult AuthorizationResult { get; }

        IAuthorizationState AuthorizationState { get; }

        bool UserInteractionIsRequired { get; }
    }
}
