/*
 * Maps SfaInfo to and from the VelnoVelInfo section of the site object returned by GetSite.
 * ReadAsync copies the stored values into a new SfaInfo. StoreAsync writes an SfaInfo back,
 * creating the site and any missing sub-objects, then touches and commits the site. Both methods
 * run synchronously and return already completed tasks, and neither ever checks the cancellation
 * token.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Storage
{
    internal class SfaInfoStorage : ISfaInfoStorage
    {
        /// <summary>
        /// Returns null when no site exists or the site has no VelnoVelInfo; reading never creates
        /// the site.
        /// </summary>
        public Task<SfaInfo> ReadAsync(CancellationToken cancellationToken)
        {
            var site = GetSite();
            if (site?.VelnoVelInfo == null)
            {
                return Task.FromResult<SfaInfo>(null);
            }

            var sbcInfo = site.VelnoVelInfo;
            // ActivationStatus falls back to 0 when the stored int is not a defined
            // SfaActivationStatus value, so an unknown stored number never surfaces as an
            // undefined enum.
            var result = new SfaInfo
            {
                IsSfaEnabled = sbcInfo.IsSfaEnabled,
                UserId = sbcInfo.UserId,
                AccountId = sbcInfo.AccountId,
                BusinessId = sbcInfo.BusinessId,
                ProductSubscriptionId = sbcInfo.ProductSubscriptionId,
                EntityId = sbcInfo.EntityId,
                CollaboratorId = sbcInfo.CollaboratorId,
                ActivationStatus = (SfaActivationStatus)(
                    Enum.IsDefined(typeof(SfaActivationStatus), sbcInfo.SfaActivationStatus)
                    ? sbcInfo.SfaActivationStatus
                    : 0
                )
            };

            // The desktop instance comes from the dedicated GeProductInstance slot; when that slot
            // is null, DesktopProductInstance stays null.
            if (sbcInfo.GeProductInstance != null)
            {
                result.DesktopProductInstance = new ProductInstanceInfo
                {
                    Id = sbcInfo.GeProductInstance.Id,
                    TenantId = sbcInfo.GeProductInstance.TenantId,
                    ProductCode = sbcInfo.GeProductInstance.ProductCode,
                    ProductLicenseId = sbcInfo.GeProductInstance.ProductLicenseId,
                    ProductLicenseType = sbcInfo.GeProductInstance.ProductLicenseType,
                    ProductLicenseExpires = sbcInfo.GeProductInstance.ProductLicenseExpires
                };
            }

            if (sbcInfo.ProductInstances != null)
            {
                // Only the first instance whose code is exactly "sbc_client_management" is read.
                // Entries with other codes are ignored here, even though StoreAsync stores an
                // instance under whatever code it is given.
                var client = sbcInfo.ProductInstances.FirstOrDefault(spii => spii.ProductCode == "sbc_client_management");
                if (client != null)
                {
                    result.ClientManagementProductInstance = new ProductInstanceInfo
                    {
                        Id = client.Id,
                        TenantId = client.TenantId,
                        ProductCode = client.ProductCode,
                        ProductLicenseId = client.ProductLicenseId,
                        ProductLicenseType = client.ProductLicenseType,
                        ProductLicenseExpires = client.ProductLicenseExpires
                    };
                }
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Unlike ReadAsync, this creates the site if needed. sfaInfo must not be null, because its
        /// fields are dereferenced directly.
        /// </summary>
        public Task StoreAsync(SfaInfo sfaInfo, CancellationToken cancellationToken)
        {
            var site = GetSite(true);
            if (site.VelnoVelInfo == null)
            {
                site.VelnoVelInfo = new SbcInfo();
            }

            var sbcInfo = site.VelnoVelInfo;
            sbcInfo.IsSfaEnabled = sfaInfo.IsSfaEnabled;
            sbcInfo.UserId = sfaInfo.UserId;
            sbcInfo.AccountId = sfaInfo.AccountId;
            sbcInfo.BusinessId = sfaInfo.BusinessId;
            sbcInfo.ProductSubscriptionId = sfaInfo.ProductSubscriptionId;
            // An empty or null EntityId or CollaboratorId leaves the stored value unchanged, so a
            // partial SfaInfo cannot clear them. The other scalar fields are always overwritten.
            if (!string.IsNullOrEmpty(sfaInfo.EntityId))
            {
                sbcInfo.EntityId = sfaInfo.EntityId;
            }
            if (!string.IsNullOrEmpty(sfaInfo.CollaboratorId))
            {
                sbcInfo.CollaboratorId = sfaInfo.CollaboratorId;
            }
            sbcInfo.SfaActivationStatus = (int)sfaInfo.ActivationStatus;

            // The list must exist before the client management lookup below, which would throw on
            // a null list.
            if (sbcInfo.ProductInstances == null)
            {
                sbcInfo.ProductInstances = new System.Collections.Generic.List<SbcProductInstanceInfos>();
            }

            var desktopProduct = sfaInfo.DesktopProductInstance;
            // A null desktop instance leaves any stored one in place instead of removing it.
            if (desktopProduct != null)
            {
                if (sbcInfo.GeProductInstance == null)
                {
                    sbcInfo.GeProductInstance = new SbcProductInstanceInfos();
                }
                sbcInfo.GeProductInstance.Id = desktopProduct.Id;
                sbcInfo.GeProductInstance.TenantId = desktopProduct.TenantId;
                sbcInfo.GeProductInstance.ProductCode = desktopProduct.ProductCode;
                sbcInfo.GeProductInstance.ProductLicenseId = desktopProduct.ProductLicenseId;
                sbcInfo.GeProductInstance.ProductLicenseType = desktopProduct.ProductLicenseType;
                sbcInfo.GeProductInstance.ProductLicenseExpires = desktopProduct.ProductLicenseExpires;
            }

            var cmProduct = sfaInfo.ClientManagementProductInstance;
            if (cmProduct != null)
            {
                // Matched by the incoming product code: an existing entry is updated field by
                // field, and otherwise a new entry is appended, so this path never adds a second
                // entry for a code that is already stored.
                var storedProduct = sbcInfo.ProductInstances.FirstOrDefault(
                    pi => pi.ProductCode == cmProduct.ProductCode);
                if (storedProduct == null)
                {
                    sbcInfo.ProductInstances.Add(new SbcProductInstanceInfos
                    {
                        Id = cmProduct.Id,
                        TenantId = cmProduct.TenantId,
                        ProductCode = cmProduct.ProductCode,
                        ProductLicenseId = cmProduct.ProductLicenseId,
                        ProductLicenseType = cmProduct.ProductLicenseType,
                        ProductLicenseExpires = cmProduct.ProductLicenseExpires
                    });
                }
                else
                {
                    storedProduct.Id = cmProduct.Id;
                    storedProduct.TenantId = cmProduct.TenantId;
                    storedProduct.ProductCode = cmProduct.ProductCode;
                    storedProduct.ProductLicenseId = cmProduct.ProductLicenseId;
                    storedProduct.ProductLicenseType = cmProduct.ProductLicenseType;
                    storedProduct.ProductLicenseExpires = cmProduct.ProductLicenseExpires;
                }
            }

            // Propagate change on save in db
            site.Touch();
            // Both calls run after every field above has been written, so the commit includes the
            // whole update.
            site.Commit();

            return Task.CompletedTask;
        }

        /// <summary>
        /// The flag is passed through to the site lookup; only StoreAsync asks for the site to be
        /// created.
        /// </summary>
        private Kernel.Model.Site.Site GetSite(bool createIfDoesNotExist = false)
        {
            return Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().GetSite(createIfDoesNotExist);
        }
    }
}
