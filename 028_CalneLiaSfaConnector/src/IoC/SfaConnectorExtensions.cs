/*
 * Registers the connector's services with the Microsoft dependency injection container.
 * AddSfaServices is the public entry point: it chains the private Add* helpers, and each helper
 * adds its registrations to the same collection and returns it so the chain can continue.
 * Transient services get a new instance on every resolution. Singletons such as the migrators,
 * progress containers, sync context and MongoDB controller live as long as the built provider.
 * AddSageIdAuthentication is public but is not part of that chain.
 */
using Microsoft.Extensions.DependencyInjection;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Erm;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.FolderManagement.Messaging;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.Ledger;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Migration.MongoDb;
using CalneLia.SfaConnector.Migration.User;
using CalneLia.SfaConnector.MigrationChecks;
using CalneLia.SfaConnector.Storage;
using CalneLia.SfaConnector.UserManagement;

namespace CalneLia.SfaConnector.IoC
{
    public static class SfaConnectorExtensions
    {
        /// <summary>
        /// Only AddLedgerService uses activeUrl, capturing it in a factory. The collection returned
        /// is the same instance that was passed in, so callers can keep chaining registrations.
        /// </summary>
        public static IServiceCollection AddSfaServices(this IServiceCollection container, string activeUrl)
        {
            return container
                .AddServices()
                .AddSfaAuthentication()
                .AddSfaMigrationFeatures()
                .AddSfaContactFeatures()
                .AddLedgerService(activeUrl)
                .AddSfaMongoDb();
        }

        /// <summary>
        /// Core SFA services, dialog handling and the folder repository messaging service, all
        /// registered as transient.
        /// </summary>
        private static IServiceCollection AddServices(this IServiceCollection container)
        {
            container.AddTransient<ISfaService, SfaService>();
            container.AddTransient<ISfaSettingsService, SfaSettingsService>();
            container.AddTransient<ISfaAuthenticator, SfaAuthenticator>();
            container.AddTransient<ISfaInfoStorage, SfaInfoStorage>();

            container.AddTransient<IDialogService, DialogService>();

            container.AddTransient<ISfaFolderRepositoryMessagingService, SfaFolderRepositoryMessagingService>();

            return container;
        }

        private static IServiceCollection AddSfaMigrationFeatures(this IServiceCollection container)
        {
            // Migration
            container.AddTransient<ISfaActivator, SfaActivator>();
            // Both migrators are singletons, so any state they hold is shared by every consumer
            // for the provider's lifetime.
            container.AddSingleton<ISfaFolderMigrator, SfaFolderMigrator>();
            container.AddSingleton<ISfaUserMigrator, SfaUserMigrator>();

            // Migration checks
            container.AddTransient<IMigrationPrerequisitesChecker, MigrationPrerequisitesChecker>();

            // Provision progress tracking
            container.AddSingleton<IProvisionProgressTracker, ProvisionProgressContainer>();
            container.AddSingleton<IProvisionProgressResolver, ProvisionProgressContainer>();

            // Migration progress tracking
            container.AddSingleton<IMigrationProgressTracker<MigrationData>, MigrationProgressContainer<MigrationData>>();
            container.AddSingleton<IMigrationProgressResolver<MigrationData>, MigrationProgressContainer<MigrationData>>();

            return container;
        }

        private static IServiceCollection AddSfaAuthentication(this IServiceCollection container)
        {
            container.AddTransient<ISfaAuthenticator, SfaAuthenticator>();
            container.AddTransient<ISfaUsersRepository, SfaUsersRepository>();

            return container;
        }

        private static IServiceCollection AddSfaContactFeatures(this IServiceCollection container)
        {
            container.AddSingleton<ISfaContactUpdater, SfaContactUpdater>();

            container.AddTransient<IUserCreator, UserCreator>();
            container.AddTransient<ISfaFolderCreator, SfaFolderCreator>();
            container.AddTransient<ISfaFolderUpdater, SfaFolderUpdater>();

            container.AddTransient<ISfaFoldersRepository, SfaFoldersRepository>();
            // This is a singleton, so every resolution of ISfaFoldersSyncContext returns the same
            // instance for the provider's lifetime.
            container.AddSingleton<ISfaFoldersSyncContext, SfaFoldersSyncContext>();

            return container;
        }

        private static IServiceCollection AddSfaMongoDb(this IServiceCollection container)
        {
            // The MongoDB service and its controller are singletons, each created once on its
            // first resolution.
            container.AddSingleton<Kernel.DataLayer.IMongoDbService, Kernel.DataLayer.Impl.MongoDbService>();
            container.AddSingleton<ISfaMongoDbController, SfaMongoDbController>();

            return container;
        }

        private static IServiceCollection AddLedgerService(this IServiceCollection container, string activeUrl)
        {
            // A factory is needed because activeUrl is a plain string the container cannot
            // resolve. The ERM client and logger are pulled from the provider each time a
            // converter is built, so IErmClient and ILogger<VelnoVel> must be registered or
            // GetRequiredService throws.
            container.AddTransient<ILedgerServiceDataConverter>(serviceProvider => new LedgerServiceDataConverter(
                serviceProvider.GetRequiredService<IErmClient>(),
                serviceProvider.GetRequiredService<ILogger<VelnoVel>>(), 
                activeUrl));
            container.AddTransient<ILedgerService, LedgerService>();

            return container;
        }

        /// <summary>
        /// AddSfaServices does not call this, so a host that needs these transient authentication,
        /// user, session and app services must call it itself.
        /// </summary>
        public static IServiceCollection AddSageIdAuthentication(this IServiceCollection container)
        {
            container.AddTransient<ISageIdAuthenticator, SageIdAuthenticator>();
            container.AddTransient<IUsersRepository, UsersRepository>();
            container.AddTransient<ISfaSessionService, SfaSessionService>();
            container.AddTransient<IAppService, AppService>();

            return container;
        }
    }
}
