/*
 * Publishes cache statistics as performance counters. One root UbiBasePerfMonitor holds the
 * counters for cache objects, lookups, SQL work, connections and thread-pool activity. Each
 * registered ISbfMonitor gets an extra set with one process counter per statistics item.
 * Initialize builds all of this once, and only when performance monitoring is configured. The
 * static increment, decrement, set, enter and leave methods check _perfMonitor and do nothing
 * while it is null. Per-monitor sets are reached only through the dictionary, in
 * UpdateCounterFromStatisticsItem.
 */
using System;
using System.Collections.Generic;

using Sage.Common.Tools.Services;

using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Diagnostics
{
	[SbfPerfMonitor]
	public static class UbiCachePerfMonitor
	{
		/// <summary>
		/// Root category name; CreateCountersForMonitor also builds each child category name from
		/// it.
		/// </summary>
		internal const string PerformanceCounterCategoryName = "Sage Ubiquis Cache";

		//
		// Définition du compteur lui-même
		//

		private const string _performanceCounterCategoryHelp = "Performance counter to get information about Sage Ubiquis Cache";

		//
		// Destiné à permettre un suivi des performances des moniteurs dites "enfants" du Moniteur Ubiquis "racine"
		//

		private static readonly Dictionary<ISbfMonitor, UbiBasePerfMonitor> _perfMonitorByMonitor
			= new Dictionary<ISbfMonitor, UbiBasePerfMonitor>();

		/// <summary>
		/// Root counter set. Null means counters are off: Initialize has not run, monitoring is
		/// disabled, or registration threw. The companion dictionary above maps each monitor to its
		/// own child set.
		/// </summary>
		private static UbiBasePerfMonitor _perfMonitor;

		/// <summary>
		/// Can be called more than once. It returns when monitoring is disabled or a root set
		/// already exists. A failed registration leaves _perfMonitor null, so a later call tries
		/// registration again.
		/// </summary>
		public static void Initialize()
		{
			if(!SbfCacheConfigContainer.MonitorPerformance)
			{
				return;
			}

			if(_perfMonitor != null)
			{
				return;
			}

			RegisterCounters();
		}

		// Les monitors enfants ne sont enregsitré qu'une fois leur initialize() terminé, donc il faut prévoir
		// l'utilisation dynamique des compteurs permanents (en particulier pour les surveillances par Monitor)
		private static void RegisterCounters()
		{
			try
			{
				// Timer whose steps give the durations written to the log: first the root set,
				// then each monitor's set.
				SbfDateTimeStack timer = new SbfDateTimeStack();

				// The root set is created with the diagnostics counters domain; child sets get an
				// empty help text and no domain.
				_perfMonitor = new UbiBasePerfMonitor(PerformanceCounterCategoryName,
													  _performanceCounterCategoryHelp,
													  SbfDiagnosticsConfigContainer.CountersDomain);
				
				// Every root counter is declared in this block before EndCounterDefinition closes
				// the definition. The seeding calls further down use only names declared here.
				_perfMonitor.AddCountPerformanceCounter(Constants.NumberOfCaches);
				// NumberOfRestart is the only extended counter, aggregated as a tally and an
				// average. It is incremented once for each registration that gets through seeding.
				_perfMonitor.AddExtCountPerformanceCounter(Constants.NumberOfRestart, UbiBasePerfMonitor.AgregatFlag.Tally|UbiBasePerfMonitor.AgregatFlag.Average);
				
				//
				// Parameters
				//
				
				_perfMonitor.AddCountPerformanceCounter(Constants.TargetMemory);
				_perfMonitor.AddCountPerformanceCounter(Constants.QueryChunkSize);
				_perfMonitor.AddCountPerformanceCounter(Constants.MaxSegmentSize);
				_perfMonitor.AddCountPerformanceCounter(Constants.CommitBatchSize);
				_perfMonitor.AddCountPerformanceCounter(Constants.PatchQueueLimit);
				_perfMonitor.AddCountPerformanceCounter(Constants.InteractiveQueryLimit);
				_perfMonitor.AddCountPerformanceCounter(Constants.PurgeDelayInMinutes);
				_perfMonitor.AddCountPerformanceCounter(Constants.TargetReducedPercent);
				_perfMonitor.AddCountPerformanceCounter(Constants.SqlConnectionReuseLimit);
				_perfMonitor.AddCountPerformanceCounter(Constants.TransactionCutoff);
				_perfMonitor.AddCountPerformanceCounter(Constants.ChangeTrackerFillFactor);
				_perfMonitor.AddCountPerformanceCounter(Constants.ChangeTrackerLimit);
				_perfMonitor.AddCountPerformanceCounter(Constants.ChangeTrackerCutoffFactor);

				//
				// Collections
				//

				_perfMonitor.AddCountPerformanceCounter(Constants.CollectionDbLoadCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.CollectionDbReloadCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.CollectionCacheHitCount);

				//
				// Objets manipulés
				//

				_perfMonitor.AddCountPerformanceCounter(Constants.CreatedDataTransferObjects);
				_perfMonitor.AddCountPerformanceCounter(Constants.CreatedCacheObjects);
				_perfMonitor.AddCountPerformanceCounter(Constants.DeletedCacheObjects);
				_perfMonitor.AddCountPerformanceCounter(Constants.CommittedCacheObjects);
				_perfMonitor.AddCountPerformanceCounter(Constants.CreatedCloneObjects);

				//
				// Objects lookep (accessibilité aux instances qui seront retournées, ou erreur 'mineure')
				//
				_perfMonitor.AddCountPerformanceCounter(Constants.ObjectLookupHitCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.ObjectLookupMissCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.ObjectLookupFailedCount);

				//
				//	exceptions
				//
				_perfMonitor.AddCountPerformanceCounter(Constants.NumberOfLoggedException);
				_perfMonitor.AddCountPerformanceCounter(Constants.NumberOfLoggedError);

				//
				// Compteurs SQl
				//

				_perfMonitor.AddProcessPerformanceCounter(ProcessId.TransactionInsert, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.TransactionUpdate, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.TransactionDelete, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlQuery, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlInsert, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlUpdate, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlDelete, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlDeleteAll, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlCommit, UbiBasePerfMonitor.AgregatFlag.None);
				_perfMonitor.AddProcessPerformanceCounter(ProcessId.SqlRollback, UbiBasePerfMonitor.AgregatFlag.None);

				//
				// Connection/Contetx SQL
				//

				_perfMonitor.AddCountPerformanceCounter(Constants.SqlConnectionsContextSwitchCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.SqlConnectionsMaxCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.SqlConnectionsCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.SqlFreeConnectionsCount);
				_perfMonitor.AddCountPerformanceCounter(Constants.SqlUsedConnectionsCount);

				//
				// Compteurs Thread - pas exprimé vs Automatic Management car difficile de combiner une instance "locale"
				// (nomreau process) avec la valeur de PID local
				//

				_perfMonitor.AddCountPerformanceCounter(Constants.ThreadPoolSize);
				_perfMonitor.AddCountPerformanceCounter(Constants.ThreadPoolNumberOfAsyncTasks);
				_perfMonitor.AddCountPerformanceCounter(Constants.ThreadPoolNumberOfSyncTasks);
				_perfMonitor.AddCountPerformanceCounter(Constants.ThreadPoolNumberOfRunningThreads);

				// Definition closes here; raw values are set only after this point.
				_perfMonitor.EndCounterDefinition();

				//
				// Initialisation des valeurs brutes
				//

				_perfMonitor.SetRawValue(Constants.TargetMemory, SbfCacheConfigContainer.TargetMemorySize.ByteSize);
				_perfMonitor.SetRawValue(Constants.QueryChunkSize, SbfCacheConfigContainer.QueryChunkSize);
				_perfMonitor.SetRawValue(Constants.MaxSegmentSize, SbfCacheConfigContainer.MaxSegmentSize);
				_perfMonitor.SetRawValue(Constants.CommitBatchSize, SbfCacheConfigContainer.CommitBatchSize);
				_perfMonitor.SetRawValue(Constants.PatchQueueLimit, SbfCacheConfigContainer.PatchQueueLimit);
				_perfMonitor.SetRawValue(Constants.InteractiveQueryLimit,
										 SbfCacheConfigContainer.InteractiveQueryLimit);
				_perfMonitor.SetRawValue(Constants.PurgeDelayInMinutes, SbfCacheConfigContainer.PurgeDelayInMinutes);
				_perfMonitor.SetRawValue(Constants.TargetReducedPercent, SbfCacheConfigContainer.TargetReducedPercent);
				_perfMonitor.SetRawValue(Constants.SqlConnectionReuseLimit,
										 SbfCacheConfigContainer.SqlConnectionReuseLimit);
				_perfMonitor.SetRawValue(Constants.TransactionCutoff, SbfCacheConfigContainer.TransactionCutoff);
				_perfMonitor.SetRawValue(Constants.ChangeTrackerFillFactor, SbfCacheConfigContainer.ChangeTrackerFillFactor);
				_perfMonitor.SetRawValue(Constants.ChangeTrackerLimit, SbfCacheConfigContainer.ChangeTrackerLimit);
				_perfMonitor.SetRawValue(Constants.ChangeTrackerCutoffFactor, SbfCacheConfigContainer.ChangeTrackerCutoffFactor);

				//
				// Autres
				//

				_perfMonitor.SetRawValue(Constants.NumberOfCaches, 0);
				_perfMonitor.SetRawValue(Constants.SqlConnectionsMaxCount, SbfSqlConfigContainer.ConnectionPoolSize);
				_perfMonitor.SetRawValue(Constants.SqlConnectionsContextSwitchCount, 0);
				_perfMonitor.SetRawValue(Constants.SqlConnectionsCount, 0);
				_perfMonitor.SetRawValue(Constants.SqlFreeConnectionsCount, 0);
				_perfMonitor.SetRawValue(Constants.SqlUsedConnectionsCount, 0);

				_perfMonitor.SetRawValue(Constants.ThreadPoolSize, 0);
				_perfMonitor.SetRawValue(Constants.ThreadPoolNumberOfAsyncTasks, 0);
				_perfMonitor.SetRawValue(Constants.ThreadPoolNumberOfSyncTasks, 0);
				_perfMonitor.SetRawValue(Constants.ThreadPoolNumberOfRunningThreads, 0);
				
				// Counts this registration as a restart; a retry after a failure that got past
				// this line adds one more.
				_perfMonitor.IncrementCount(Constants.NumberOfRestart);

				// The logged duration covers creating and seeding the root set.
				timer.AddStep();
				UbiLog.Info("COUNTERS", "Performance counters created in " + timer.LastStepDurationInMillis + " ms");
				
				// The registered types are enumerated from SctServiceContainer but resolved
				// through SbfServiceContainer; a null result is skipped.
				foreach(Type monitorType in SctServiceContainer.Instance.RegisteredTypes)
				{
					if(typeof(ISbfMonitor).IsAssignableFrom(monitorType))
					{
						// An exception here, as from any step inside this try, goes to the catch
						// below. That switches off the root counters, although child sets already
						// created stay in _perfMonitorByMonitor.
						ISbfMonitor monitor = (ISbfMonitor)SbfServiceContainer.Instance.GetService(monitorType);
						if(monitor == null)
						{
							continue;
						}
						
						CreateCountersForMonitor(monitor);
						
						// Closes this monitor's step, so the logged time is that monitor's alone.
						timer.AddStep();
						
						UbiLog.Info("COUNTERS",
									"Performance counters for monitor " + monitor.MonitorDisplayName + " created in " +
									timer.LastStepDurationInMillis + " ms");
					}
				}
			}
			catch(Exception exc)
			{
				// The failure is logged and not rethrown, so Initialize's caller carries on.
				// Clearing _perfMonitor turns the root-counter methods into no-ops and lets a
				// later Initialize try again.
				UbiLog.Exception(new UbiException(exc, "can't initialize performance counter"));
				_perfMonitor = null;
			}
		}

		/// <summary>
		/// Builds the counter set for one monitor. The category is PerformanceCounterCategoryName,
		/// then " - ", then the monitor's display name. It has one process counter per statistics
		/// item, named by the item's DisplayName, and its definition is closed at the end.
		/// </summary>
		private static void CreateCountersForMonitor(ISbfMonitor monitor)
		{
			if(monitor == null)
			{
				return;
			}

			UbiBasePerfMonitor monPerfMonitor = new UbiBasePerfMonitor(PerformanceCounterCategoryName +
																	   " - " +
																	   monitor.MonitorDisplayName,
																	   "");

			// The indexer replaces any earlier entry for the same monitor, so a repeated
			// registration does not throw on a duplicate key.
			_perfMonitorByMonitor[monitor] = monPerfMonitor;

			foreach(SbfStatisticsItem item in monitor.StatisticsItems)
			{
				monPerfMonitor.AddProcessPerformanceCounter(item.DisplayName);
			}

			monPerfMonitor.EndCounterDefinition();
		}

		/// <summary>
		/// Sends a statistics item's duration to its monitor's counter set. Items whose monitor has
		/// no set are ignored, e.g. when monitoring is off or registration failed before reaching
		/// that monitor.
		/// </summary>
		internal static void UpdateCounterFromStatisticsItem(SbfStatisticsItem item,
															 int count,
															 double durationInMillis)
		{
			if(!_perfMonitorByMonitor.TryGetValue(item.Monitor, out UbiBasePerfMonitor monitorPerfMon))
			{
				return;
			}

			// The duration is truncated to whole milliseconds: 12.9 ms is recorded as 12.
			monitorPerfMon.LeaveProcess(item.DisplayName, (long)durationInMillis);
		}

		// Objects count

		internal static void IncrementCreatedCacheObjects()
		{
			IncrementCount(Constants.CreatedCacheObjects);
		}

		internal static void IncrementDeletedCacheObjects()
		{
			IncrementCount(Constants.DeletedCacheObjects);
		}

		internal static void IncrementCreatedCloneObjects()
		{
			IncrementCount(Constants.CreatedCloneObjects);
		}

		internal static void IncrementCreatedDataTransferObjects()
		{
			IncrementCount(Constants.CreatedDataTransferObjects);
		}

		/// <summary>
		/// Adds a whole batch in one step: committing 25 objects raises the counter by 25.
		/// </summary>
		internal static void IncrementCommittedCacheObjects(int objectsCount)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.IncrementCountBy(Constants.CommittedCacheObjects, objectsCount);
		}

		/// <summary>
		///     Format : num. d'appels/durée en ms
		/// </summary>
		internal static void IncrementObjectLookupHitCount()
		{
			IncrementCount(Constants.ObjectLookupHitCount);
		}

		internal static void IncrementObjectLookupMissCount()
		{
			IncrementCount(Constants.ObjectLookupMissCount);
		}

		internal static void IncrementObjectLookupFailedCount()
		{
			IncrementCount(Constants.ObjectLookupFailedCount);
		}

		/// <summary>
		///     Format : num. d'appels/durée en ms
		///     Dans cache, plus de distinction entre cache et database
		/// </summary>
		internal static void IncrementCollectionCacheHitCount()
		{
			IncrementCount(Constants.CollectionCacheHitCount);
		}

		internal static void IncrementCollectionDbLoadCount()
		{
			IncrementCount(Constants.CollectionDbLoadCount);
		}

		internal static void IncrementCollectionDbReloadCount()
		{
			IncrementCount(Constants.CollectionDbReloadCount);
		}

		internal static void IncrementNumberOfLoggedExceptionCount()
		{
			IncrementCount(Constants.NumberOfLoggedException);
		}

		internal static void IncrementNumberOfLoggedError()
		{
			IncrementCount(Constants.NumberOfLoggedError);
		}

		/// <summary>
		/// NumberOfCaches is seeded to 0 at registration and moves only with this call and its
		/// decrement counterpart. For the counter to return to 0, each increment needs a matching
		/// decrement.
		/// </summary>
		internal static void IncrementNumberOfCachesCount()
		{
			IncrementCount(Constants.NumberOfCaches);
		}

		internal static void DecrementNumberOfCachesCount()
		{
			DecrementCount(Constants.NumberOfCaches);
		}

		#region Basic Performance Counter manipulation

		/// <summary>
		/// Shared null guard for every count and raw-value update of the root set.
		/// </summary>
		private static void DecrementCount(string counterName)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.DecrementCount(counterName);
		}

		private static void IncrementCount(string counterName)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.IncrementCount(counterName);
		}

		private static void IncrementCount(string counterName, int countStep)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.IncrementCount(counterName, countStep);
		}

		private static void SetRawValue(string counterName, long value)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.SetRawValue(counterName, value);
		}

		#endregion

		// Thread Stuff

		internal static void ThreadPoolIncrementNumberOfRunningThreads()
		{
			// Running threads, async tasks and sync tasks are kept as up/down pairs starting from
			// 0. An increment with no matching decrement leaves the counter one higher.
			IncrementCount(Constants.ThreadPoolNumberOfRunningThreads);
		}

		internal static void ThreadPoolDecrementNumberOfRunningThreads()
		{
			DecrementCount(Constants.ThreadPoolNumberOfRunningThreads);
		}

		internal static void ThreadPoolIncrementNumberOfAsyncTasks()
		{
			IncrementCount(Constants.ThreadPoolNumberOfAsyncTasks);
		}

		internal static void ThreadPoolDecrementNumberOfAsyncTasks()
		{
			DecrementCount(Constants.ThreadPoolNumberOfAsyncTasks);
		}

		internal static void ThreadPoolIncrementNumberOfSyncTasks()
		{
			IncrementCount(Constants.ThreadPoolNumberOfSyncTasks);
		}

		internal static void ThreadPoolDecrementNumberOfSyncTasks()
		{
			DecrementCount(Constants.ThreadPoolNumberOfSyncTasks);
		}

		internal static void ThreadPoolSetPoolSize(int poolSize)
		{
			// Pool size is a raw value, replaced on each call rather than accumulated.
			SetRawValue(Constants.ThreadPoolSize, poolSize);
		}

		// Process counters

		public static void EnterProcess(string counterName)
		{
			// counterName should match a process counter declared in RegisterCounters, i.e. a
			// ProcessId name. LeaveProcess with the same name closes the measurement.
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.EnterProcess(counterName);
		}

		public static void LeaveProcess(string counterName)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.LeaveProcess(counterName);
		}

		internal static void LeaveProcess(string counterName, long durationInMillis)
		{
			if(_perfMonitor == null)
			{
				return;
			}

			_perfMonitor.LeaveProcess(counterName);
		}

		// SQL connections

		internal static void SetNumberOfSQLFreeConnections(long value)
		{
			// Connection counts are absolute values supplied by the caller, not increments.
			SetRawValue(Constants.SqlFreeConnectionsCount, value);
		}

		internal static void SetNumberOfSQLConnections(long value)
		{
			SetRawValue(Constants.SqlConnectionsCount, value);
		}

		internal static void SetNumberOfSQLUsedConnections(long value)
		{
			SetRawValue(Constants.SqlUsedConnectionsCount, value);
		}

		internal static void IncrementNumberOfSqlConnectionsContextSwitchCount()
		{
			// Context switches accumulate from 0; only a new registration seeds them back to 0.
			IncrementCount(Constants.SqlConnectionsContextSwitchCount);
		}

		private static class Constants
		{
			/// <summary>
			/// Names of the root set's counters. The dotted prefix groups them (Collections,
			/// Instances, Lookups, Exceptions, Parameters, Connections), while the thread-pool
			/// names have none.
			/// </summary>
			internal const string CollectionDbLoadCount = "Cache.Collections.CollectionDbLoadCount";
			internal const string CollectionDbReloadCount = "Cache.Collections.CollectionDbReloadCount";
			internal const string CollectionCacheHitCount = "Cache.Collections.CollectionCacheHitCount";

			internal const string CreatedCacheObjects = "Cache.Instances.CreatedCacheObjects";
			internal const string DeletedCacheObjects = "Cache.Instances.DeletedCacheObjects";
			internal const string CreatedDataTransferObjects = "Cache.Instances.CreatedDataTransferObjects";
			internal const string CommittedCacheObjects = "Cache.Instances.CommittedCacheObjects";
			internal const string CreatedCloneObjects = "Cache.Instances.CreatedCloneObjects";

			internal const string ObjectLookupHitCount = "Cache.Lookups.ObjectLookupHitCount";
			internal const string ObjectLookupMissCount = "Cache.Lookups.ObjectLookupMissCount";
			internal const string ObjectLookupFailedCount = "Cache.Lookups.ObjectLookupFailedCount";

			internal const string NumberOfLoggedException = "Cache.Exceptions.NumberOfLoggedException";
			internal const string NumberOfLoggedError="Cache.Exceptions.NumberOfLoggedError";

			internal const string NumberOfCaches = "Cache.NumberOfCaches";
			internal const string NumberOfRestart = "Cache.NumberOfRestart";

			internal const string TargetMemory = "Cache.Parameters.TargetMemory";
			internal const string QueryChunkSize = "Cache.Parameters.QueryChunkSize";
			internal const string MaxSegmentSize = "Cache.Parameters.MaxSegmentSize";
			internal const string CommitBatchSize = "Cache.Parameters.CommitBatchSize";
			internal const string PatchQueueLimit = "Cache.Parameters.PatchQueueLimit";
			internal const string InteractiveQueryLimit = "Cache.Parameters.InteractiveQueryLimit";
			internal const string PurgeDelayInMinutes = "Cache.Parameters.PurgeDelayInMinutes";
			internal const string TargetReducedPercent = "Cache.Parameters.TargetReducedPercent";
			internal const string SqlConnectionReuseLimit = "Cache.Parameters.SqlConnectionReuseLimit";
			internal const string TransactionCutoff = "Cache.Parameters.TransactionCutoff";
			internal const string ChangeTrackerFillFactor = "Cache.Parameters.ChangeTrackerFillFactor";
			internal const string ChangeTrackerLimit = "Cache.Parameters.ChangeTrackerLimit";
			internal const string ChangeTrackerCutoffFactor = "Cache.Parameters.ChangeTrackerCutoffFactor";

			internal const string SqlConnectionsMaxCount = "Cache.Connections.SqlConnectionsMaxCount";
			internal const string SqlConnectionsContextSwitchCount = "Cache.Connections.SqlContextSwitchCount";
			internal const string SqlConnectionsCount = "Cache.Connections.SqlConnectionsCount";
			internal const string SqlFreeConnectionsCount = "Cache.Connections.FreeSqlConnectionsCount";
			internal const string SqlUsedConnectionsCount = "Cache.Connections.UsedSqlConnectionsCount";

			internal const string ThreadPoolNumberOfRunningThreads = "ThreadPoolRunningThreadsCount";
			internal const string ThreadPoolSize = "ThreadPoolSize";
			internal const string ThreadPoolNumberOfAsyncTasks = "ThreadPoolAsyncTasksCount";
			internal const string ThreadPoolNumberOfSyncTasks = "ThreadPoolSyncTasksCount";
		}

		public static class ProcessId
		{
			/// <summary>
			/// Names of the process counters. The class is public, and so is SqlQuery, so code
			/// outside the assembly can time SQL queries through EnterProcess/LeaveProcess; the
			/// other names stay internal.
			/// </summary>
			internal const string TransactionInsert = "Cache.Transations.TransactionInsert";
			internal const string TransactionUpdate = "Cache.Transations.TransactionUpdate";
			internal const string TransactionDelete = "Cache.Transations.TransactionDelete";

			public const string SqlQuery = "Cache.SqlQueries.SqlQuery";
			internal const string SqlInsert = "Cache.SqlQueries.SqlInsert";
			internal const string SqlUpdate = "Cache.SqlQueries.SqlUpdate";
			internal const string SqlDelete = "Cache.SqlQueries.SqlDelete";
			internal const string SqlDeleteAll = "Cache.SqlQueries.SqlDeleteAll";
			internal const string SqlCommit = "Cache.SqlQueries.SqlCommit";
			internal const string SqlRollback = "Cache.SqlQueries.SqlRollback";
		}
	}
}
