/*
 * Monitors cache work as a monitor service named "Cache", built on SbfAbstractMonitorService. The
 * static constructor takes the single Instance from SbfServiceContainer. The internal constructor
 * registers eight fixed statistics items, and RegisterFactory and RegisterIndex add further items
 * for each factory and index. The EndMonitorSection overloads close a section under a class or
 * index statistics name. Whether monitoring is on follows MonitorCacheRequests through IsEnabled.
 */
using System;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql.MonitorService
{
	/// <summary>
	/// SbfCacheMonitorService
	/// </summary>
	/// <remarks>Acronym : SBF -> Sql Base Factory/Core </remarks>
	public sealed class SbfCacheMonitorService : SbfAbstractMonitorService
	{
		#region Constructors

		/// <summary>
		/// Instance is resolved from SbfServiceContainer rather than created with new here.
		/// </summary>
		static SbfCacheMonitorService()
		{
			Instance = SbfServiceContainer.Instance.GetService<SbfCacheMonitorService>();
		}
		internal SbfCacheMonitorService() : base("Cache")
		{
			// Each item is assigned to its property and registered in one expression, so the
			// property and the registered item are the same object.
			RegisterStatisticsItem(this.PatchCollection = new SbfStatisticsItem("Patch collection"));
			RegisterStatisticsItem(this.CacheInit = new SbfStatisticsItem("Cache Init"));
			RegisterStatisticsItem(this.SqlObjectLoad = new SbfStatisticsItem("SQL Object Load"));
			RegisterStatisticsItem(this.MarkerResolution = new SbfStatisticsItem("QueryMarkers Resolution"));
			RegisterStatisticsItem(this.IndexDbResolution = new SbfStatisticsItem("Index Db Resolution"));
			RegisterStatisticsItem(this.IndexResolution = new SbfStatisticsItem("Index Resolution"));
			RegisterStatisticsItem(this.ResolveMarkers = new SbfStatisticsItem("ResolveMarkers"));
			RegisterStatisticsItem(this.QueryMarkers = new SbfStatisticsItem("QueryMarkers"));
		}

		#endregion

		#region Properties
		public static SbfCacheMonitorService Instance { get; }
		/// <summary>
		/// Evaluated on each read, so it reflects the current MonitorCacheRequests value rather
		/// than a copy taken at construction.
		/// </summary>
		protected override bool IsEnabled => SbfCacheConfigContainer.MonitorCacheRequests;
		public SbfStatisticsItem PatchCollection { get; private set; }
		public SbfStatisticsItem CacheInit { get; private set; }
		public SbfStatisticsItem SqlObjectLoad { get; private set; }
		public SbfStatisticsItem MarkerResolution { get; private set; }
		public SbfStatisticsItem ResolveMarkers { get; private set; }
		public SbfStatisticsItem QueryMarkers { get; private set; }
		public SbfStatisticsItem IndexDbResolution { get; private set; }
		public SbfStatisticsItem IndexResolution { get; private set; }
		#endregion

		#region Methods
		/// <summary>
		/// The item is registered under factory.StatisticsItemName but is not kept in a property.
		/// </summary>
		internal void RegisterFactory(UbiBaseObject.Factory factory)
		{
			RegisterStatisticsItem(new SbfStatisticsItem(factory.StatisticsItemName));
		}
		/// <summary>
		/// Two items are registered per index, one under StatisticsItemName and one under
		/// StatisticsItemNameDb.
		/// </summary>
		internal void RegisterIndex(UbiIndex index)
		{
			RegisterStatisticsItem(new SbfStatisticsItem(index.StatisticsItemName));
			RegisterStatisticsItem(new SbfStatisticsItem(index.StatisticsItemNameDb));
		}

		public void EndMonitorSection(SbfMonitorCk ck, UbiClass cls, int count)
		{
			// Returns before cls is read, so a null cls does not throw when ck is null.
			if (ck == null) return;
			EndMonitorSection(ck, cls.StatisticsItemName, count);
		}
		/// <summary>
		/// Keyed by the index's StatisticsItemName, not its StatisticsItemNameDb.
		/// </summary>
		public void EndMonitorSection(SbfMonitorCk ck, UbiIndex idx, int count)
		{
			if (ck == null) return;
			EndMonitorSection(ck, idx.StatisticsItemName, count);
		}
		#endregion
	}
}
