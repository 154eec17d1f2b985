using System.Threading;
using System.Threading.Tasks;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Migration.Folder
{
    internal interface ISfaFolderMigrator
    {
        /// <summary>Migrates every company of the practice; true when all went through.</summary>
        Task<bool> PrepareAndMigrateFoldersAsync(SfaInfo sfaInfo, CancellationToken cancellationToken);

        /// <summary>Migrates the given companies; true when all went through.</summary>
        Task<bool> MigrateFoldersAsync(SfaInfo sfaInfo, Company[] folders, CancellationToken cancellationToken);
    }
}
