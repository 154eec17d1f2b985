/*
 * Monitors SQL requests as a monitor service named "SQL". It registers five statistics items, one
 * for each of get, insert, update, delete and batch. It is enabled by MonitorSqlRequests.
 */
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql.MonitorService
{
	/// <summary>
	/// SbfSqlMonitorService
	/// </summary>
	/// <remarks>Acronym : SBF -> Sql Base Factory/Core </remarks>
	public sealed class SbfSqlMonitorService : SbfAbstractMonitorService
	{
		#region Constructors

		static SbfSqlMonitorService()
		{
			// To permit service registration
			var container = SbfServiceContainer.Instance;
			// Instance is resolved from the container rather than built with new here.
			Instance = container.GetService<SbfSqlMonitorService>();
		}
		internal SbfSqlMonitorService() : base("SQL")
		{
			RegisterStatisticsItem(this.Get = new SbfStatisticsItem("Get"));
			RegisterStatisticsItem(this.Insert = new SbfStatisticsItem("Insert"));
			RegisterStatisticsItem(this.Update = new SbfStatisticsItem("Update"));
			RegisterStatisticsItem(this.Delete = new SbfStatisticsItem("Delete"));
			RegisterStatisticsItem(this.Batch = new SbfStatisticsItem("Batch"));
		}
		#endregion

		#region Properties
		public static SbfSqlMonitorService Instance { get; }
		/// <summary>
		/// Reads MonitorSqlRequests from SbfCacheConfigContainer, the same container whose
		/// MonitorCacheRequests drives the cache monitor.
		/// </summary>
		protected override bool IsEnabled => SbfCacheConfigContainer.MonitorSqlRequests;
		public SbfStatisticsItem Get { get; private set; }
		public SbfStatisticsItem Insert { get; private set; }
		public SbfStatisticsItem Update { get; private set; }
		public SbfStatisticsItem Delete { get; private set; }
		public SbfStatisticsItem Batch { get; private set; }
		#endregion
	}
}
