/*
 * Wraps one UbiBasePerfMonitor behind static methods. Initialize defines a category with one count
 * counter and seven process counters and stores the monitor. Every public Enter, Leave and
 * Increment call then forwards to it by counter name. The stored monitor is the only shared state;
 * until it is set, or if defining the counters threw, all calls return without effect, so callers
 * need no checks of their own.
 */
using System;

using Valdera.Kernel.Diagnostics;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Static entry point for the payroll's performance counters (processes timed by Enter/Leave
	/// pairs, created databases counted), built like the kernel's UbiCachePerfMonitor: every
	/// update is a no-op until Initialize succeeds.
	/// </summary>
	[SbfPerfMonitor]
	public static class PaiePerfMonitor
	{
		/// <summary>
		/// The category name and the help text below are the two arguments given to the monitor's
		/// constructor.
		/// </summary>
		private const string PerformanceCounterCategoryName = "Sage Paie";

		private const string _performanceCounterCategoryHelp = "Performance counter to get information about Sage Paie";

		/// <summary>
		/// Each constant is both the counter's registered name and the key later passed to the
		/// monitor, so the two uses cannot drift apart.
		/// </summary>
		private const string CacheInitialization = "CacheInitialization";
		private const string CreateDatabase = "CreateDatabase";
		private const string CountCreateDatabase = "CountCreateDatabase";
		private const string TransfertPlanPaie = "TransfertPlanPaie";
		private const string BulletinImpression = "BulletinImpression";
		private const string LivreDePaieImpression = "LivreDePaieImpression";
		private const string EtatDesChargesImpression = "EtatDesChargesImpression";
		private const string EtatControleGenerationDUCSImpression = "EtatControleGenerationDUCSImpression";

		/// <summary>
		/// Null means counters are off: Initialize has not run or registration failed.
		/// </summary>
		private static UbiBasePerfMonitor _perfMonitor;

		public static void Initialize()
		{
			// After one successful call, later calls return here. After a failure the field is
			// null again, so a later call retries the whole definition.
			if(_perfMonitor != null)
			{
				return;
			}

			try
			{
				// Built in a local and stored only after EndCounterDefinition returns, so an
				// exception from any Add call leaves the field null.
				UbiBasePerfMonitor perfMonitor = new UbiBasePerfMonitor(PerformanceCounterCategoryName, _performanceCounterCategoryHelp);
				perfMonitor.AddCountPerformanceCounter(CountCreateDatabase);
				// CountCreateDatabase is registered above as a count counter, apart from
				// CreateDatabase, which is timed here as a process.
				foreach(string process in new[] { CacheInitialization, CreateDatabase, TransfertPlanPaie, BulletinImpression, LivreDePaieImpression, EtatDesChargesImpression, EtatControleGenerationDUCSImpression })
				{
					perfMonitor.AddProcessPerformanceCounter(process);
				}
				perfMonitor.EndCounterDefinition();
				_perfMonitor = perfMonitor;
			}
			catch(Exception e)
			{
				// Counters stay off when the category cannot be created (rights, platform).
				Valdera.Kernel.Core.UbiLog.Exception(e);
				_perfMonitor = null;
			}
		}

		/// <summary>
		/// The private helpers hold the null check once for all fourteen Enter and Leave wrappers.
		/// </summary>
		private static void EnterProcess(string counterName)
		{
			if(_perfMonitor != null)
			{
				_perfMonitor.EnterProcess(counterName);
			}
		}

		private static void LeaveProcess(string counterName)
		{
			if(_perfMonitor != null)
			{
				_perfMonitor.LeaveProcess(counterName);
			}
		}

		/// <summary>
		/// A plain count: each call adds one, with no matching Leave.
		/// </summary>
		public static void IncrementCountCreateDatabase()
		{
			if(_perfMonitor != null)
			{
				_perfMonitor.IncrementCount(CountCreateDatabase);
			}
		}

		/// <summary>
		/// Each Enter/Leave pair passes the same constant, so the monitor sees one counter name on
		/// entry and on exit.
		/// </summary>
		public static void EnterProcessCacheInitialization() { EnterProcess(CacheInitialization); }
		public static void LeaveProcessCacheInitialization() { LeaveProcess(CacheInitialization); }
		public static void EnterProcessCreateDatabase() { EnterProcess(CreateDatabase); }
		public static void LeaveProcessCreateDatabase() { LeaveProcess(CreateDatabase); }
		public static void EnterProcessTransfertPlanPaie() { EnterProcess(TransfertPlanPaie); }
		public static void LeaveProcessTransfertPlanPaie() { LeaveProcess(TransfertPlanPaie); }
		public static void EnterProcessBulletinImpression() { EnterProcess(BulletinImpression); }
		public static void LeaveProcessBulletinImpression() { LeaveProcess(BulletinImpression); }
		public static void EnterProcessLivreDePaieImpression() { EnterProcess(LivreDePaieImpression); }
		public static void LeaveProcessLivreDePaieImpression() { LeaveProcess(LivreDePaieImpression); }
		public static void EnterProcessEtatDesChargesImpression() { EnterProcess(EtatDesChargesImpression); }
		public static void LeaveProcessEtatDesChargesImpression() { LeaveProcess(EtatDesChargesImpression); }
		public static void EnterProcessEtatControleGenerationDUCSImpression() { EnterProcess(EtatControleGenerationDUCSImpression); }
		public static void LeaveProcessEtatControleGenerationDUCSImpression() { LeaveProcess(EtatControleGenerationDUCSImpression); }
	}
}
