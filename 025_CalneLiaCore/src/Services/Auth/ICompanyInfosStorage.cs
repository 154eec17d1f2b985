/*
 * Asynchronous read and store of company infos, as a mirrored pair of operations.
 */
using CalneLia.Core.Models.Auth;
using System.Threading.Tasks;

namespace CalneLia.Core.Services.Auth
{
    public interface ICompanyInfosStorage
    {
        Task<ICompanyInfos> ReadAsync();
        Task StoreAsync(ICompanyInfos companyInfos);
    }
}
