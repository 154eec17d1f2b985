/*
 * Holds an organisation's Guid id, CRM code and signing key for the authentication models.
 */
using System;

namespace CalneLia.Core.Models.Auth
{
    public class OrganisationInfos : IOrganisationInfos
    {
        public Guid Id { get; set; }

        public string SigningKey { get; set; }

        public string CrmCode { get; set; }
    }
}
