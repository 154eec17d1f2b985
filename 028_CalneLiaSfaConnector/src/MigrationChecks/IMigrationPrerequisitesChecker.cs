using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector.MigrationChecks
{
    /// <summary>
    /// What must hold before the practice moves to the cloud; each check raises PropertyChanged as it
    /// completes.
    /// </summary>
    public interface IMigrationPrerequisitesChecker : INotifyPropertyChanged
    {
        List<string> OtherConnectedUsers { get; }

        List<string> OtherExtractedUsers { get; }

        List<string> CollaboratorsUniquenessEmails { get; }

        bool OnlyAdminIsConnected { get; }

        bool AdminIsNotRemote { get; }

        bool IsLicenseValid { get; }

        bool EmailIsUnique { get; }

        bool ExtractedClients { get; }

        bool MongoDbToolsExecuted { get; }

        Task CheckPrerequisitesMigrationAsync(string migrationLockFilePath, CancellationToken cancellationToken);

        Task ExecuteMongoDbToolsAsync(CancellationToken cancellationToken);
    }
}
