/*
 * Connector state for a site: enablement, account and business ids, activation status, and the
 * desktop and client management product instances, either of which may be null when absent.
 */
using System;

namespace CalneLia.SfaConnector.Models
{
    public class SfaInfo
    {
        public bool IsSfaEnabled { get; set; }
        public Guid UserId { get; set; }
        public Guid AccountId { get; set; }
        public Guid ProductSubscriptionId { get; set; }
        public Guid BusinessId { get; set; }
        public ProductInstanceInfo DesktopProductInstance { get; set; }
        public ProductInstanceInfo ClientManagementProductInstance { get; set; }
        public SfaActivationStatus ActivationStatus { get; set; }
        public string EntityId { get; set; }
        public string CollaboratorId { get; set; }
    }
}
