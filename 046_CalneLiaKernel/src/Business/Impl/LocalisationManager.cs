using System.Collections.Generic;
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.DataLayer.Impl;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>
    /// The localisation of the site, read from and written to its configuration, among the
    /// localisations Coala offers: France and its overseas departments in euros, New Caledonia
    /// in CFP francs.
    /// </summary>
    public class LocalisationManager
    {
        private readonly CoalaConfigurationDataAccess dataAccess = new CoalaConfigurationDataAccess();

        public LocalisationInfo GetCurrentLocalisation()
        {
            return dataAccess.GetLocalisationInfo();
        }

        public List<LocalisationInfo> GetLocalisations()
        {
            return new List<LocalisationInfo>
            {
                Euro("FR", "France"),
                Euro("GP", "Guadeloupe"),
                Euro("MQ", "Martinique"),
                Euro("GF", "Guyane"),
                Euro("RE", "Réunion"),
                Euro("YT", "Mayotte"),
                new LocalisationInfo { Code = "NC", Name = "Nouvelle-Calédonie", CurrencyCode = "XPF", CurrencyName = "Franc CFP", CurrencySymbol = "F", CurrencyDecimalDigits = 0, TauxEuro = 119.331742 }
            };
        }

        private static LocalisationInfo Euro(string code, string name)
        {
            return new LocalisationInfo { Code = code, Name = name, CurrencyCode = CoalaCurrency.Euro.Code, CurrencyName = "Euro", CurrencySymbol = CoalaCurrency.Euro.Symbol, CurrencyDecimalDigits = CoalaCurrency.Euro.DecimalDigits };
        }

        /// <summary>
        /// The localisation of that country code, null when Coala offers none.
        /// </summary>
        public LocalisationInfo GetLocalisationByCode(string code)
        {
            return GetLocalisations().FirstOrDefault(l => l.Code == code);
        }

        /// <summary>
        /// True while collaborators other than the signed-in one hold locks on the store.
        /// </summary>
        public bool IsConnectedCollaborators()
        {
            var locker = SiteCoala.siteCoalaClass._LeSite().Database._Locker;
            var me = SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom;
            return locker != null && locker.AllLocked().Any(r => r.locker != me);
        }

        public bool ApplyLocalisation(LocalisationInfo localisation)
        {
            dataAccess.SetLocalisationInfo(localisation);
            return true;
        }
    }
}
