using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Net.Http;

namespace CalneLia.Kernel.DataLayer.Impl
{
    /// <summary>
    /// The upkeep of the contacts database, asked of the local HTTP server under
    /// /sdata/server/mongodb/$service/; each call answers whether the server did it.
    /// </summary>
    public class MongoDbService : CoalaHttpService, IMongoDbService
    {
        private bool Post(string action, string body)
        {
            Logger?.Debug("MongoDb " + action);
            HttpResult ret = HttpClient.PostData($"{ServerUrl}/sdata/server/mongodb/$service/{action}", body, MimeType.Json);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("MongoDb " + action, ret.Exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives the account of the database a new password.
        /// </summary>
        public bool ChangePassword(string password)
        {
            return Post("changePassword", new JObject { { "password", password } }.ToString());
        }

        /// <summary>
        /// Saves a copy of the database.
        /// </summary>
        public Task<bool> DumpAsync()
        {
            return Task.Run(() => Post("dump", "{}"));
        }

        /// <summary>
        /// Runs the upkeep of the contacts outside the payroll ("non social").
        /// </summary>
        public Task<bool> NonSocialMaintenanceAsync()
        {
            return Task.Run(() => Post("nonSocialMaintenance", "{}"));
        }

        /// <summary>
        /// Runs the upkeep of the archived collaborators.
        /// </summary>
        public Task<bool> MaintenanceArchivedCollaboratorsAsync()
        {
            return Task.Run(() => Post("archivedCollaboratorsMaintenance", "{}"));
        }
    }
}
