/*
 * Carries only a company's Guid identifier for the authentication models.
 */
using System;

namespace CalneLia.Core.Models.Auth
{
    public class CompanyInfos : ICompanyInfos
    {
        public Guid Id { get; set; }
    }
}
