/*
 * The same asynchronous read and store pair as the company infos storage, applied to organisation
 * infos.
 */
using CalneLia.Core.Models.Auth;
using System.Threading.Tasks;

namespace CalneLia.Core.Services.Auth
{
    public interface IOrganisationInfosStorage
    {
        Task<IOrganisationInfos> ReadAsync();
        Task StoreAsync(IOrganisationInfos organisationInfos);
    }
}
