/*
 * Holds a company's identifying data for e-invoicing: institution id, code, names, SIREN and SIRET
 * numbers.
 */
using System;

namespace CalneLia.MireVan.Services.Models.EInvoicing
{
    public class EInvoicingCompany
    {
        public Guid InstitutionId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string CorporateName { get; set; }

        public string Siren { get; set; }

        public string Siret { get; set; }
    }
}
