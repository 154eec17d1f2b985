using System.Configuration;
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.Settings;
using Sage.EdiPostFront.Settings.Model;

namespace Sage.EdiPostFront.Configs
{
    public static class EnvironmentConfigsFactory
    {
        /// <summary>
        /// Every address comes from the settings: the default environment of EdiPostFront.ExtraSettings.json beside
        /// the program, if any, for the portals and the posting API; otherwise the appSettings
        /// "EdiPostFront.{AzEnvironment}.{Name}", then "EdiPostFront.{Name}", with Name one of UrlEdiFront,
        /// UrlEdiPortal, UrlEdiOnlinePortal, UrlPas, UrlFpoc, EdiAudience.
        /// </summary>
        public static EnvironmentConfigs CreateEnvironmentConfigs(enEnvironement environement)
        {
            var extra = SettingsHelper.ExtraSettings?.EdiEnvironments?.GetDefaultEdiEnvironment();
            var az = extra?.AzEnvironment ?? environement.ToAzEnvironment();
            return new EnvironmentConfigs
            {
                Identity = new IdentityConfigs { Environment = (extra?.CloudIdEnvironment ?? environement.ToCloudIdEnvironment()).ToIdentityEnvironment() },
                UrlEdiFront = extra?.EdiAuthenticationApi ?? Setting(az, "UrlEdiFront"),
                UrlEdiPortal = extra?.EdiDeclaratifPortal ?? Setting(az, "UrlEdiPortal"),
                UrlEdiOnlinePortal = extra?.EdiSuiviPortal ?? Setting(az, "UrlEdiOnlinePortal"),
                UrlPas = Setting(az, "UrlPas"),
                UrlFpoc = Setting(az, "UrlFpoc"),
                EdiAudience = Setting(az, "EdiAudience"),
            };
        }

        static string Setting(AzEnvironment environment, string name)
        {
            return ConfigurationManager.AppSettings[$"EdiPostFront.{environment}.{name}"] ?? ConfigurationManager.AppSettings[$"EdiPostFront.{name}"];
        }
    }
}
