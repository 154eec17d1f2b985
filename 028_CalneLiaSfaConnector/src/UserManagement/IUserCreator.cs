using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Organisation.Response;

namespace CalneLia.SfaConnector.UserManagement
{
    internal interface IUserCreator
    {
        /// <summary>Creates the collaborator of a cloud user and answers its name.</summary>
        Task<string> CreateUserFromSfaAsync(VelnoVelUser user, CancellationToken cancellationToken);
    }
}
