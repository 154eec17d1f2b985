/*
 * Transactable, instance-id-holding contract that also exposes its tenant main manager.
 */
using Valdera.Kernel.Meta;

namespace Sage.Components.Tenant.Model.Main
{
    public interface ISbfTenantTransactable : UbiTransactable, IUbiInstanceIdHolder
    {     
        // Manager

        ISbfTenantMainManager MainManager { get; }
    }
}
