/*
 * Runs two MongoDB jobs through the injected service: the non-social maintenance and a dump. Each
 * method logs a start line, awaits the service call, logs the outcome and returns the service's
 * success flag unchanged. The two methods share no state beyond the logger and service passed to
 * the constructor.
 */
namespace CalneLia.SfaConnector.Migration.MongoDb
{
	using System.Threading;
	using System.Threading.Tasks;
	using Kernel.DataLayer;
	using CalneLia.BusinessCloud.Common.IoC;
	using CalneLia.Core.Log;

	internal class SfaMongoDbController : ISfaMongoDbController
	{
		public ILogger<VelnoVel> Logger { get; }
		public IMongoDbService MongoDbService { get; }

		public SfaMongoDbController(ILogger<VelnoVel> logger, IMongoDbService mongoDbService)
		{
			this.Logger = logger;
			this.MongoDbService = mongoDbService;
		}

		public async Task<bool> ExecuteMaintenanceUtilityAsync(CancellationToken cancellationToken)
		{
			Logger.Info("MongoDb Non Social Maintenance Starting...");
			var success = await MongoDbService.NonSocialMaintenanceAsync().ConfigureAwait(false);

			// Example: when success is false this logs "MongoDb Non Social Maintenance with
			// Error".
			Logger.Info($"MongoDb Non Social Maintenance {(success ? "with Success" : "with Error")}");

			return success;
		}

		public async Task<bool> ExecuteDumpAsync(CancellationToken cancellationToken)
		{
			Logger.Info("MongoDb DumpAsync Starting...");
			var success = await MongoDbService.DumpAsync().ConfigureAwait(false);

			// Same pattern as the maintenance run: the outcome text depends only on the flag
			// returned by DumpAsync.
			Logger.Info($"MongoDb DumpAsync {(success ? "with Success" : "with Error")}");

			return success;
		}
	}
}
