/*
 * Holds one archiving request's company and practice codes, its total or partial type, and whether
 * the company and accountant already existed, both before archiving and before restore.
 */
using System;

namespace CalneLia.MireVan.Services.Models.Archiving
{
    public class ArchiveCompanyInformations
    {
        public String ArchivingCompanyCode { get; set; }
        public String ArchivingAccountancyPracticeCode { get; set; }
        public TypeArchiving TypeArchiving { get; set; }

        public CompanyState StateExistingCompanyArchiving { get; set; }
        public CompanyState StateExistingAccountantArchiving { get; set; }

        public CompanyState StateExistingCompanyRestore { get; set; }
        public CompanyState StateExistingAccountantRestore { get; set; }
    }
}
