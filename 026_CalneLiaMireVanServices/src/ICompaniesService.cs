/*
 * Contract for reading companies, groups and prospect status, with two GetCompanies overloads, one
 * taking a filter string, and three Ensure methods named after Mongo, SOS and SQL modes.
 */
using System;
using System.Collections.Generic;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services
{
    public interface ICompaniesService
    {
        bool IsProspectCompany(String companyCode);
        List<CompaniesGroup> GetGroups();
        List<Company> GetCompanies();
        List<Company> GetCompanies(String filter);
        Company GetCompanyByCode(String code);
        void EnsureMongoMode();
        void EnsureSosMode();
        void EnsureSqlMode();
    }
}
