using System.Security;
using Valdera.Kernel.Core;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;



namespace Valdera.Kernel.Sql
{


    public class SbfSqlConfigContainer : UbiConfiguration.AbstractConfigContainer
    {

        /// <summary>
        /// Each setting read here overwrites the matching static default declared below, which
        /// applies until this runs.
        /// </summary>
        protected override void InitConfig()
        {

            // Utilisez les timestamps UTC dans la base sur disque.
            SbfSqlConfigContainer.PersistTimestampAsUTC = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlDbTimestampsUseUTC, defValue: true);

            CheckStringComparisonCompatibility = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CheckStringComparisonCompatibility, defValue: false);

            // Le nombre de tentatives avant de renoncer à une requête SQL
            SbfSqlConfigContainer.MaxRequestRetry = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlMaxRequestRetry, defValue: 10);

            // La durée maximale en ms avant de se reconnecter si une connexion a été créée depuis un certain temps
            SbfSqlConfigContainer.MaxAllowedDurationForConnectionReOpen = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlMaxDurationForConnectionReOpen, defValue: 10000);


            // Mot de passe par défaut pour les bases SQL Compact créée par le cache
            SqlCompactPassword = SecureStringExtensions.ConvertToSecureString(SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabasePassword, defValue: "<cache-database-password>"));
            // Répertoire par défaut pour les bases de données SQL serveur compact créée par le cache. Il faut lister les répertoires séparés par ';'
            SqlCompactDatabaseDir = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheSqlServerCompactDataBasesDir, defValue: null);


            // Cache les commandes d'upgrade dans les journaux d'évènements et dans la fenêtre des messages
            SbfSqlConfigContainer.HideMigrationCommands = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlUpgradeHideMigrationCommands, defValue: false);


            // Nombre maximal de connections simultanées
            ConnectionPoolSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlConnectionsPoolMaxSize, defValue: 500);

            // Fermeture automatique des connections inactives
            StartObsoleteConnectionsDisposer = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlConnectionsPurgeObsolete, defValue: true);

            // Obsolete connections are checked every 240 minutes by default, and a connection
            // counts as inactive after 60 minutes.
            PollingIntervalInMinutes = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlConnectionsPollingIntervalInMinutes, defValue: 240);
            InactivityThresholdInMinutes = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlConnectionsInactivityThresholdInMinutes, defValue: 60);

            // Both flags are false unless configuration turns them on.
            SqlServerForceDefaultCollation = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlServerForceDefaultCollation, defValue: false);

            SqlUseMemorySortString = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlUseMemorySortString, defValue: false);


            //SQL plugins

            SqlPluginsFolder = SctConfiguration.GetStringValue(UbiConfigurationKeys.SqlPluginsFolder, null);
        }


        internal static string SqlPluginsFolder = null;  
        // Warning : When settings this to true, the datetimes of all objects are interpreted differently. !!! 
        public static bool PersistTimestampAsUTC = true;
        internal static bool CheckStringComparisonCompatibility;
        // Nombre maximal de répétitions d'une requête SQL (pas utilisé avec SQL2005)
        internal static int MaxRequestRetry = 10;

        // Durée maximale d'une connection avant de provoquer une nouvelle connexion
        internal static int MaxAllowedDurationForConnectionReOpen = 10000;

        // Cache les commandes d'upgrade dans les journaux d'évènements et dans la fenêtre des messages
        public static bool HideMigrationCommands = false;

        /// <summary>
        /// Used until InitConfig replaces it with the configured value.
        /// </summary>
        internal static SecureString SqlCompactPassword = SecureStringExtensions.ConvertToSecureString("<cache-database-password>");

        /// <summary>
        /// InitConfig sets this to null when the key is absent, which differs from this empty
        /// default.
        /// </summary>
        internal static string SqlCompactDatabaseDir = @"";

        // Nombre maximal de connections simultanées
        internal static int ConnectionPoolSize= 500;

        // Fermeture automatique des connections inactives
        internal static  bool  StartObsoleteConnectionsDisposer = true;

        internal static int PollingIntervalInMinutes = 240;
        internal static int InactivityThresholdInMinutes = 60;

        internal static bool SqlServerForceDefaultCollation = false;

        internal static bool SqlUseMemorySortString = false;
        /// <summary>
        /// Creating this static instance is what triggers the configuration read for the class.
        /// </summary>
        private static SbfSqlConfigContainer _configContainer = new SbfSqlConfigContainer ();

    }
}
