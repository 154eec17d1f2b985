using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// Manages the single site record; GetSite takes no key.
    /// </summary>
    public interface ISiteService
    {
        /// <summary>
        /// Add site fields
        /// </summary>
        /// <param name="applicationEntity">The entity.</param>
        void CreateSite(ISiteEntity applicationEntity);

        /// <summary>
        /// Remove site fields
        /// </summary>
        /// <param name="SiteEntity">The entity.</param>
        /// <returns></returns>
        bool DeleteSite(ISiteEntity SiteEntity);

        /// <summary>
        /// Update site fields
        /// </summary>
        /// <param name="SiteEntity">The entity.</param>
        void UpdateSite(ISiteEntity SiteEntity);

        /// <summary>
        /// Get site fields
        /// </summary>
        /// <returns></returns>
        ISiteEntity GetSite();
    }
}
