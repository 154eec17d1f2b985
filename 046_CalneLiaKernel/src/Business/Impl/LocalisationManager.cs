using CalneLia.Kernel.DataLayer.Impl;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// The localisation of the site, read from its configuration.
    /// </summary>
    public class LocalisationManager
    {
        private readonly CoalaConfigurationDataAccess dataAccess = new CoalaConfigurationDataAccess();

        public LocalisationInfo GetCurrentLocalisation()
        {
            return dataAccess.GetLocalisationInfo();
        }
    }
}
