using System;
using System.Threading.Tasks;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Models.Auth;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Auth;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// The identity a company got from the authentication service, kept on its contact
    /// (AuthServiceId) through the contacts service.
    /// </summary>
    public class CompanyInfosStorage : ICompanyInfosStorage
    {
        private readonly IContactsService contactsService;
        private readonly ICompanyRole company;

        public CompanyInfosStorage(IContactsService contactsService, ICompanyRole company)
        {
            this.contactsService = contactsService;
            this.company = company;
        }

        /// <summary>
        /// The stored identity, null when the company has none yet.
        /// </summary>
        public CompanyInfos ReadCluster()
        {
            return company.AuthServiceId == Guid.Empty ? null : new CompanyInfos { Id = company.AuthServiceId };
        }

        public Task<ICompanyInfos> ReadAsync()
        {
            return Task.FromResult<ICompanyInfos>(ReadCluster());
        }

        public Task StoreAsync(ICompanyInfos companyInfos)
        {
            company.AuthServiceId = companyInfos.Id;
            contactsService.UpdateCompanyRole(company);
            return Task.CompletedTask;
        }
    }
}
