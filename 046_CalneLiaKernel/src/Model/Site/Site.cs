using System;
using System.Collections.Generic;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The record of the site in its store: its link with the Sage business cloud.
    /// </summary>
    public class Site : ObjetLangageGOO
    {
        public static SiteClass siteClass = new SiteClass();

        public override CoalaClass ThisClass
        {
            get { return siteClass; }
        }

        /// <summary>
        /// The link of the practice with the business cloud, null until one is made.
        /// </summary>
        public SbcInfo VelnoVelInfo { get; set; }
    }

    public class SiteClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Site();
        }
    }

    /// <summary>
    /// The link of the practice with the business cloud: its account, business and subscription,
    /// its state of activation and the product instances it holds.
    /// </summary>
    public class SbcInfo
    {
        public bool IsSfaEnabled { get; set; }
        public Guid UserId { get; set; }
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid ProductSubscriptionId { get; set; }
        public string EntityId { get; set; }
        public string CollaboratorId { get; set; }
        public int SfaActivationStatus { get; set; }
        public SbcProductInstanceInfos GeProductInstance { get; set; }
        public List<SbcProductInstanceInfos> ProductInstances { get; set; }
    }

    /// <summary>
    /// A product instance of the business cloud and its licence.
    /// </summary>
    public class SbcProductInstanceInfos
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public Guid ProductLicenseId { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTime ProductLicenseExpires { get; set; }
    }
}
