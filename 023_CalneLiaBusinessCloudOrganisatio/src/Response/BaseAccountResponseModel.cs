/*
 * Holds the properties shared by account lookup results.
 * GetAccountByExternalIdAndSourceResponse.From and GetAccountByOwnerEmailResponse.From fill all
 * twelve by copying from service models.
 */
using CalneLia.BusinessCloud.Organisation.Models;
using System;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    public class BaseAccountResponseModel
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// UpdatedAt and DeletedAt are nullable and may be absent, whereas CreatedAt always holds a
        /// value.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedBy { get; set; }
        public ICollection<AccountSetting> AccountSettings { get; set; }
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }
}
