/*
 * Declares asynchronous organisation and company creation. Creating an organisation needs a
 * captcha browser, and creating a company needs a storage for its infos.
 */
using CalneLia.Core.Models.Auth;
using System.Threading.Tasks;

namespace CalneLia.Core.Services.Auth
{
    public interface IAuthService
    {
        Task<bool> OrganisationExistsAsync();
        Task<IOrganisation> CreateOrganisationAsync(string crmCode, string adminEmail, ICaptchaBrowser browser);
        Task<ICompany> CreateCompanyAsync(ICreateCompany companyToCreate, ICompanyInfosStorage companyInfosStorage);
    }
}
