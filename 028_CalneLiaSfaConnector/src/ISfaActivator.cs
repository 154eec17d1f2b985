/*
 * Defines the stages of account activation and the contract that drives them, from starting
 * registration through provisioning and hydration to activation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// The values are declared in stage order, so their underlying integers run from None = 0 to
    /// Activated = 5.
    /// </summary>
    public enum SfaActivationStatus
    {
        None,
        Registering,
        Registered,
        Provisioned,
        Hydrated,
        Activated
    }

    public interface ISfaActivator
    {
        Task<bool> StartRegisterAccountAsync(Models.PracticeInfo practiceInfo, CancellationToken cancellationToken);

        Task<bool> RegisterAccountAsync(Guid businessId, Guid clientManagementTenantId, Guid userId, CancellationToken cancellationToken);

        /// <summary>
        /// Returns whether the step succeeded and, separately, whether the account was already
        /// provisioned.
        /// </summary>
        Task<(bool ok, bool alreadyProvisioned)> ProvisionThenHydrateAccountAsync(Models.PracticeInfo practiceInfo, CancellationToken cancellationToken);

        Task<bool> ActivateAccountAsync(CancellationToken cancellationToken);
    }
}
