/*
 * Holds the cache, database and diagnostics settings as static fields. Each field starts with an
 * in-code default, and InitConfig later overwrites most of them with values read through
 * SctConfiguration. The database connection properties are not stored. Each read looks up a key
 * with the current DatabaseDialect appended first, and falls back to the plain key. Strategy
 * settings are read on demand from format keys that take a strategy name. The target cache memory
 * size is the one value that InitConfig computes rather than reads directly: it comes from a
 * configured size, a configured percentage of physical memory, or automatic tiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiConfiguration;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Quantities;

namespace Valdera.Kernel.Meta
{
	public class SbfCacheConfigContainer : AbstractConfigContainer
	{
		/// <summary>
		/// Each member is a distinct power of two, so members combine with bitwise OR, and All
		/// equals 1|2|4|8 = 15.
		/// </summary>
		[Flags]
		public enum DebugActionEnum
		{
			ExtraLogs = 1,
			LogCommitDetails = 2,
			CheckColRefOnPropagateModifiedIndex = 4,
			CheckColRefOnPatchObject = 8,
			All = 15
		}

		/// <summary>
		/// GetStrategyType parses configuration into this enum, and Undefined is what it returns
		/// when the strategy's type key is absent.
		/// </summary>
		internal enum StrategyEnum
		{
			Undefined,
			InvalidateOldestCache,
			InvalidateObsoleteCaches
		}

		/// <summary>
		/// Backing store for DatabaseDialect. It is public, so it can also be written directly.
		/// Until InitConfig runs it holds "&lt;missing&gt;", and the per-dialect database keys are
		/// built with that text as their suffix.
		/// </summary>
		public static string _databaseDialect = "<missing>";

		/// <summary>
		/// Most initializers here repeat the fallback that InitConfig passes for the same key. A
		/// changed default therefore has to be changed in both places, or the value will differ
		/// before and after InitConfig when the key is absent.
		/// </summary>
		internal static bool UseDirtyObjects = true;

		public static int CommitBatchSize = 50;

		public static int QueryChunkSize = 100;

		public static int QueryMinPageSize = 1000;

		public static int QueryMaxPageSize = 10000;

		public static int QueryRatioPageSize = 10;

		internal static bool UseInternalMarkers = true;

		internal static int MaxRecordForDirectRequest = 100000;

		internal static int MaxSegmentSize = 300;

		internal static int QueryCacheSize = 32;

		public static int PatchQueueLimit = 100;

		/// <summary>
		/// Kept as one raw string with an empty default. Unlike SiretExceptions, it is not split
		/// into a list here.
		/// </summary>
		public static string InteractiveQueryClasses = "";

		public static int InteractiveQueryLimit = 5000;

		public static int PurgeDelayInMinutes = 10;

		public static int MemoryCheckSizeDelayInMinutes = 5;

		public static int TargetReducedPercent = 50;

		public static int SqlCommandTimeout = 90;

		public static int SqlConnectionReuseLimit = 5000;

		public static int TransactionCutoff = 50;

		public static int ChangeTrackerFillFactor = 20;

		/// <summary>
		/// Holds zero bytes until InitConfig replaces it with the result of GetTargetMemorySize.
		/// </summary>
		public static UbiMemorySize TargetMemorySize = new UbiMemorySize(UbiMemorySize.UnitEnum.Byte, decimal.Zero);

		public static int ChangeTrackerLimit = 500;

		public static int ChangeTrackerCutoffFactor = 80;

		/// <summary>
		/// Read from configuration by the static initializer when the type is initialized, not by
		/// InitConfig, so InitConfig does not refresh it. default(DebugActionEnum) is 0, meaning no
		/// flags are set. Afterwards only the DebugAction setter changes it.
		/// </summary>
		private static DebugActionEnum _debugAction = SctConfiguration.GetEnumValue(UbiConfigurationKeys.CacheDebugAction, default(DebugActionEnum));

		/// <summary>
		/// These verification switches default to UbiCore.IsDebug. InitConfig re-reads VerifySort
		/// and VerifyDecimalValues with the same fallback, but reads VerifySynchronization without
		/// an explicit one.
		/// </summary>
		public static bool VerifySort = UbiCore.IsDebug;

		public static bool VerifyDecimalValues = UbiCore.IsDebug;

		public static bool VerifySynchronization = UbiCore.IsDebug;

		public static int QueryWarningThreshold = 10000;

		/// <summary>
		/// InitConfig re-reads both dump rates with the same -1 fallback.
		/// </summary>
		public static long ObjectLookupDumpRate = -1L;

		public static long CollectionLookupDumpRate = -1L;

		public static int TransactionErrorLogLimit = 10;

		public static bool AllowsTolerantTransactions = true;

		/// <summary>
		/// InitConfig never assigns this field or MemoryThresholdInPercent. Their values, 10 and
		/// 70, match the fallbacks used by GetStrategyPeriodInMinutes and
		/// GetStrategyMemoryThresholdInPercent.
		/// </summary>
		internal static int PeriodInMinutes = 10;

		internal static int MemoryThresholdInPercent = 70;

		internal static int SqlFilterThreshold = -1;

		internal static bool RunPostChecksBeforeCommit = true;

		internal static int ProxyCacheSize = 50000;

		public static UbiBaseObject.LayerEnum DataAccessLayer = UbiBaseObject.LayerEnum.Unknow;

		internal static bool CheckMandatoryRelations = true;

		public static bool VerifyAttributeCorrection = UbiCore.IsDebug;

		internal static int ValidationLoopCount = 20;

		internal static bool ScopeLogOnCommit = true;

		internal static string ProxyServerHostName = "(auto)";

		internal static bool SqlUseParametrizedQueries = true;

		internal static bool FilterSqlExceptionLog = false;

		public static bool SqlCeUbiMemoAsNText = true;

		/// <summary>
		/// The single instance is created during type initialization of this class, together with
		/// the other static initializers.
		/// </summary>
		private static SbfCacheConfigContainer _configContainer = new SbfCacheConfigContainer();

		/// <summary>
		/// The fields from here on have no initializer, so they hold false or null until InitConfig
		/// assigns them. SiretExceptions, FilteredFactoriesWithDistributedLock and the string
		/// settings are null before then.
		/// </summary>
		public static bool MonitorCacheRequestsExtended;

		public static bool UseDistributedCache;

		public static bool MonitorSqlRequests;

		public static bool MonitorCacheRequests;

		public static bool MonitorAppFabricRequests;

		public static bool MonitorLockRequests;

		public static bool VerifyTables;

		public static bool FixMissingColumns;

		public static bool CreateMissingTables;

		public static bool FixAllColumns;

		public static bool ExtFixColumns;

		public static bool FixIndices;

		/// <summary>
		/// InitConfig reads this flag first because it forces VerifyTables and the system-table
		/// flags on, and it supplies the fallback for the four column and index fix flags.
		/// </summary>
		internal static bool FixTables;

		public static bool FixSystemTables;

		public static bool VerifySystemTables;

		internal static bool CachePurgeReport;

		internal static bool ApplicationReadOnly;

		/// <summary>
		/// A snapshot taken in InitConfig. The CreateDatabaseIfNotExists property reads the same
		/// key live on every access.
		/// </summary>
		internal static bool CacheCreateDatabaseIfNotExists;

		internal static string VfsProviderFolder;

		internal static string CacheInvalidationStrategies;

		internal static bool SkipVerificationFromVelnefenVersion;

		internal static bool GenerateMigrationOffLineScript;

		internal static bool GenerateMigrationOnLineScript;

		public static bool FullWorldVerification;

		internal static string ProcessMigrationScript;

		public static bool TraceIndexMap;

		public static bool TraceLocks;

		public static bool TraceNativeSql;

		public static bool ForceReadOnly;

		public static bool ForceDesignMode;

		public static bool MonitorPerformance;

		public static bool UseOptimizedGetFirstThat;

		internal static bool ProxyTraceEnabled;

		public static bool MultiServerMode;

		public static bool SkipAutoConversion;

		internal static bool TraceRegistration;

		public static bool MultiCacheEnabled;

		public static List<string> SiretExceptions;

		internal static List<string> FilteredFactoriesWithDistributedLock;

		internal static bool ThrowExceptionInPatchFromDistributedCache;

		internal static bool CacheShouldBeDistributed;

		internal static bool Patch201902;

		/// <summary>
		/// The setter logs on every assignment, including one that does not change the value.
		/// </summary>
		public static DebugActionEnum DebugAction
		{
			get
			{
				return _debugAction;
			}
			set
			{
				_debugAction = value;
				UbiLog.Info("DEBUG_SBF", "New value for debugAction = " + value);
			}
		}

		/// <summary>
		/// InitConfig assigns through this property. The database getters below read it to build
		/// their per-dialect keys.
		/// </summary>
		public static string DatabaseDialect
		{
			get
			{
				return _databaseDialect;
			}
			set
			{
				_databaseDialect = value;
			}
		}

		/// <summary>
		/// Re-read from configuration on every get. The key with the dialect appended comes first,
		/// then the plain key, then "&lt;missing&gt;". An empty string at the dialect key counts as
		/// absent. For a dialect "D", the first key is CacheDatabaseUrl + ".D".
		/// </summary>
		public static string DatabaseUrl
		{
			get
			{
				string text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl + "." + DatabaseDialect, null);
				if (string.IsNullOrEmpty(text))
				{
					text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, "<missing>");
				}
				return text;
			}
		}

		/// <summary>
		/// Same lookup order and fallback as DatabaseUrl, applied to the login keys.
		/// </summary>
		public static string DatabaseLogin
		{
			get
			{
				string text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin + "." + DatabaseDialect, null);
				if (string.IsNullOrEmpty(text))
				{
					text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, "<missing>");
				}
				return text;
			}
		}

		/// <summary>
		/// Tries three sources in order: the dialect password key, the plain password key, and the
		/// secure password key. A plain value is converted with ConvertToSecureString. The secure
		/// value is treated as Base64 and decoded, and Convert.FromBase64String throws
		/// FormatException for text that is not valid Base64.
		/// </summary>
		public static SecureString DatabasePassword
		{
			get
			{
				string text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabasePassword + "." + DatabaseDialect, null);
				if (string.IsNullOrEmpty(text))
				{
					text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabasePassword, "");
				}
				if (string.IsNullOrEmpty(text))
				{
					text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseSecurePassword, "");
					SecureString secureString = new SecureString();
					secureString.AppendProtectedData(Convert.FromBase64String(text));
					return secureString;
				}
				return text.ConvertToSecureString();
			}
		}

		/// <summary>
		/// Same dialect-first lookup as DatabaseUrl, but the plain key is read without a default. A
		/// missing schema yields whatever GetStringValue returns for an absent key.
		/// </summary>
		public static string DatabaseSchema
		{
			get
			{
				string text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseSchema + "." + DatabaseDialect, null);
				if (string.IsNullOrEmpty(text))
				{
					text = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseSchema);
				}
				return text;
			}
		}

		/// <summary>
		/// Reads the key on every access. It can therefore differ from
		/// CacheCreateDatabaseIfNotExists if configuration changes after InitConfig has run.
		/// </summary>
		public static bool CreateDatabaseIfNotExists
		{
			get
			{
				bool booleanValue = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheCreateDatabaseIfNotExists, false);
				return booleanValue;
			}
		}

		/// <summary>
		/// Order matters in this method. FixTables must be read before VerifyTables, the
		/// system-table flags and the four Fix* values, because their results depend on it.
		/// DatabaseDialect is assigned here, which changes the keys the database properties read
		/// afterwards.
		/// </summary>
		protected override void InitConfig()
		{
			MonitorCacheRequestsExtended = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorCacheRequestsExtended, false);
			MonitorSqlRequests = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorSqlRequests, false);
			MonitorCacheRequests = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorCacheRequests, false);
			MonitorAppFabricRequests = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorDistributedCacheRequests);
			MonitorLockRequests = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorLockRequests);
			UseDistributedCache = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DistributedCache_Enabled);
			FixTables = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFixTables);
			// When FixTables is true, verification is forced on regardless of CacheVerifyTables.
			// Otherwise the key decides, with a default of true.
			VerifyTables = (FixTables || SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheVerifyTables, defaultValue: true));
			// Example: with FixTables true, FixSystemTables and VerifySystemTables are both set
			// without reading their keys. With it false, each is read, and VerifySystemTables is
			// still forced on when FixSystemTables is true.
			if (FixTables)
			{
				FixSystemTables = true;
				VerifySystemTables = true;
			}
			else
			{
				FixSystemTables = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFixSystemTables, defaultValue: true);
				VerifySystemTables = (FixSystemTables || SctConfiguration.GetBooleanValue(UbiConfigurationKeys.VerifySystemTables, defaultValue: true));
			}
			CreateMissingTables = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheCreateMissingTables, defaultValue: true);
			// FixTables is only the fallback here, so an explicit key can turn these four flags on
			// or off independently of it.
			FixMissingColumns = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFixMissingColumns, FixTables);
			FixAllColumns = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFixAllColumns, FixTables);
			ExtFixColumns = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheExtFixColumns, FixTables);
			FixIndices = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFixIndices, FixTables);
			DatabaseDialect = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseDialect, "<missing>");
			UseDirtyObjects = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheDirtyObjectsEnabled, true);
			CachePurgeReport = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CachePurgeReport);
			QueryChunkSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryChunkSize, 100);
			QueryMinPageSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryMinPageSize, 1000);
			QueryMaxPageSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryMaxPageSize, 10000);
			QueryRatioPageSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryRatioPageSize, 10);
			UseInternalMarkers = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheUseInternalMarkers, true);
			MaxRecordForDirectRequest = SctConfiguration.GetIntValue(UbiConfigurationKeys.MaxRecordForDirectRequest, 100000);
			MaxSegmentSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheMaxSegmentSize, 300);
			QueryCacheSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryCacheSize, 32);
			PatchQueueLimit = SctConfiguration.GetIntValue(UbiConfigurationKeys.CachePatchQueueLimit, 100);
			InteractiveQueryClasses = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheInteractiveQueryClasses, "");
			InteractiveQueryLimit = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheInteractiveQueryLimit, 5000);
			PurgeDelayInMinutes = SctConfiguration.GetIntValue(UbiConfigurationKeys.CachePurgeDelayInMinutes, 10);
			MemoryCheckSizeDelayInMinutes = SctConfiguration.GetIntValue(UbiConfigurationKeys.MemoryCheckSizeDelayInMinutes, 5);
			TargetReducedPercent = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheTargetReducedPercent, 50);
			SqlCommandTimeout = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheSqlCommandTimeout, 90);
			SqlConnectionReuseLimit = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheSqlConnectionReuseLimit, 5000);
			TransactionCutoff = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheTransactionCutoff, 50);
			ChangeTrackerFillFactor = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheChangeTrackerFillFactor, 20);
			CacheInvalidationStrategies = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheInvalidationStrategies);
			// Computes the target memory size from configuration and physical memory, logging its
			// choice and the GC mode along the way.
			TargetMemorySize = GetTargetMemorySize();
			ChangeTrackerLimit = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheChangeTrackerLimit, 500);
			ChangeTrackerCutoffFactor = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheChangeTrackerCutoffFactor, 80);
			SkipVerificationFromVelnefenVersion = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheSkipVerificationUseVelnefenVersion);
			GenerateMigrationOffLineScript = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheGenerateMigrationOffLineScript);
			GenerateMigrationOnLineScript = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheGenerateMigrationOnLineScript);
			FullWorldVerification = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheFullWorldVerification);
			ProcessMigrationScript = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheProcessMigrationScript);
			VerifySort = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheVerifySort, UbiCore.IsDebug);
			VerifyDecimalValues = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheVerifyDecimalValues, UbiCore.IsDebug);
			VerifySynchronization = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheVerifySynchronization);
			QueryWarningThreshold = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheQueryWarningThreshold, 10000);
			ObjectLookupDumpRate = SctConfiguration.GetLongValue(UbiConfigurationKeys.CacheObjectLookupDumpRate, -1L);
			CollectionLookupDumpRate = SctConfiguration.GetLongValue(UbiConfigurationKeys.CacheCollectionLookupDumpRate, -1L);
			TraceIndexMap = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheTraceIndexMap);
			TraceLocks = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheTraceLocks);
			TraceNativeSql = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheTraceNativeSql);
			ForceReadOnly = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheForceReadOnly);
			ForceDesignMode = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheForceDesignMode);
			TransactionErrorLogLimit = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheTransactionErrorLogLimit, 10);
			MonitorPerformance = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheMonitorPerformance);
			AllowsTolerantTransactions = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheAllowsTolerantTransactions, defaultValue: true);
			UseOptimizedGetFirstThat = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheGetFirstThatOptimized);
			SqlFilterThreshold = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheObjectSqlFilterThreshold, -1);
			RunPostChecksBeforeCommit = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheObjectRunPostChecksBeforeCommit, defaultValue: true);
			ProxyCacheSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyCacheSize, 50000);
			ProxyTraceEnabled = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyIsTraceEnabled);
			// The configured default is Velnefen. Until InitConfig runs, the field holds Unknow.
			DataAccessLayer = SctConfiguration.GetEnumValue(UbiConfigurationKeys.DataAccessLayer, UbiBaseObject.LayerEnum.Velnefen);
			MultiServerMode = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ApplicationMultiServerMode);
			CheckMandatoryRelations = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CommitCheckMandatoryRelations, defaultValue: true);
			SkipAutoConversion = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DomainSkipAutoConversion);
			TraceRegistration = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DomainTraceRegistration);
			VerifyAttributeCorrection = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.XmlVerifyAttributeCorrection, UbiCore.IsDebug);
			ValidationLoopCount = SctConfiguration.GetIntValue(UbiConfigurationKeys.ScopeValidationLoopCount, 20);
			ScopeLogOnCommit = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ScopeLogOnCommit, defaultValue: true);
			ProxyServerHostName = SctConfiguration.GetStringValue(UbiConfigurationKeys.ProxyServerHostname, "(auto)");
			CommitBatchSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheCommitBatchSize, 50);
			VfsProviderFolder = SctConfiguration.GetStringValue(UbiConfigurationKeys.VfsProviderFolder, "");
			ApplicationReadOnly = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ApplicationReadOnly, false);
			CacheCreateDatabaseIfNotExists = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheCreateDatabaseIfNotExists, false);
			MultiCacheEnabled = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MultiCacheEnabled, false);
			SqlUseParametrizedQueries = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlUseParametrizedQueries, defaultValue: true);
			SqlCeUbiMemoAsNText = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlCeUbiMemoAsNText, defaultValue: true);
			// The value is split on ';' with empty entries dropped, so "a;;b;" gives ["a", "b"].
			// Entries are not trimmed, so "a; b" gives ["a", " b"].
			SiretExceptions = SctConfiguration.GetStringValue(UbiConfigurationKeys.UbiStringSiretExceptions, "").Split(new string[1] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
			FilterSqlExceptionLog = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.FilterSqlExceptionLog, defaultValue: false);
			// Parsed the same way as SiretExceptions: split on ';' with empty entries removed.
			FilteredFactoriesWithDistributedLock = SctConfiguration.GetStringValue(UbiConfigurationKeys.FilteredFactoriesWithDistributedLock, "").Split(new string[1] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
			ThrowExceptionInPatchFromDistributedCache = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ThrowExceptionInPatchFromDistributedCache, defaultValue: true);
			CacheShouldBeDistributed = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CacheShouldBeDistributed, defaultValue: true);
			Patch201902 = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.Patch201902, defaultValue: false);
		}

		/// <summary>
		/// The key is produced by string.Format with the strategy name inserted into the
		/// CacheStrategyType pattern. It is read fresh on each call, and Undefined is returned when
		/// the key is missing.
		/// </summary>
		internal static StrategyEnum GetStrategyType(string strategyName)
		{
			return SctConfiguration.GetEnumValue(string.Format(UbiConfigurationKeys.CacheStrategyType, strategyName), StrategyEnum.Undefined);
		}

		/// <summary>
		/// The fallback of 10 minutes equals the PeriodInMinutes field.
		/// </summary>
		internal static int GetStrategyPeriodInMinutes(string strategyName)
		{
			return SctConfiguration.GetIntValue(string.Format(UbiConfigurationKeys.CacheStrategyPeriodInMinutes, strategyName), 10);
		}

		/// <summary>
		/// The fallback of 70 percent equals the MemoryThresholdInPercent field.
		/// </summary>
		internal static int GetStrategyMemoryThresholdInPercent(string strategyName)
		{
			return SctConfiguration.GetIntValue(string.Format(UbiConfigurationKeys.CacheStrategyMemoryThresholdInPercent, strategyName), 70);
		}

		/// <summary>
		/// Falls back to 720 minutes, which is twelve hours. No field in this class holds that
		/// value.
		/// </summary>
		internal static int GetStrategyMaxAgeInMinutes(string strategyName)
		{
			return SctConfiguration.GetIntValue(string.Format(UbiConfigurationKeys.CacheStrategyMaxAgeInMinutes, strategyName), 720);
		}

		/// <summary>
		/// Chooses one of three paths. With no value, the size comes from physical memory and
		/// automatic tiers. A value containing '%' is taken as a percentage of physical memory. Any
		/// other value is parsed as a size by UbiMemorySize.Parse.
		/// </summary>
		private static UbiMemorySize GetTargetMemorySize()
		{
			string stringValue = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheTargetMemorySize);
			double percent = -1.0;
			bool fromPhysicalMemory = false;
			// With no configured value, fromPhysicalMemory is set and percent stays -1, so the target comes from the
			// auto tiers.
			if (string.IsNullOrEmpty(stringValue))
			{
				fromPhysicalMemory = true;
				UbiLog.Info("CACHE", "_getTargetMemorySize : No value fixed from config file");
			}
			else
			{
				UbiLog.Info("CACHE", "_getTargetMemorySize : Value fixed from config file = " + stringValue);
				// Text after '%' is discarded, so "25 %" becomes "25" and then 25.0. double.Parse
				// throws FormatException if nothing numeric precedes the sign, for example with
				// "%" alone.
				int percentSign = stringValue.IndexOf('%');
				if (percentSign >= 0)
				{
					stringValue = stringValue.Substring(0, percentSign).Trim();
					percent = double.Parse(stringValue);
					fromPhysicalMemory = true;
				}
			}
			UbiMemorySize result;
			string arg;
			if (fromPhysicalMemory)
			{
				// Integer division converts bytes to whole megabytes: 17179869184 bytes becomes
				// 16384 MB.
				ulong memoryMb = UbiMemory.TotalPhysicalMemory / 1048576uL;
				// memoryMb is unsigned, so this only catches 0, when the OS reported less than 1 MB.
				// The fallback size then drops any configured percentage and goes through the auto
				// tiers. A server's 1024 MB lands in the 30% tier and gives 307 MB. A
				// workstation's 256 MB stays at 256.
				if (memoryMb <= 0)
				{
					memoryMb = (ulong)(UbiEnvironment.IsServer ? 1024 : 256);
					UbiLog.Info("CACHE", "_getTargetMemorySize : can't determine totalPhysicalMemory from OS, use fixed value instead : " + memoryMb + " MB");
					percent = -1.0;
				}
				else
				{
					UbiLog.Info("CACHE", "_getTargetMemorySize : totalPhysicalMemory on this computer : " + memoryMb + " MB");
				}
				if (percent < 0.0)
				{
					if (UbiEnvironment.IsServer)
					{
						// Server tiers by megabytes: under 1000 gets 20%, under 3000 gets 30%,
						// under 5000 gets 40%, under 9000 gets 50%, under 16000 gets 60%, 16000 up
						// to 26999 gets 70%, and 27000 or more gets 80%. Example: 16384 MB falls
						// in the 70% tier, and 16384 × 0.7 = 11468.8 is truncated to 11468 MB
						// below.
						percent = ((memoryMb < 1000) ? 20.0 : ((memoryMb < 3000) ? 30.0 : ((memoryMb < 5000) ? 40.0 : ((memoryMb < 9000) ? 50.0 : ((memoryMb < 16000) ? 60.0 : ((memoryMb >= 27000) ? 80 : 70))))));
						UbiLog.Info("CACHE", "_getTargetMemorySize (Server) : auto found a target percentage based on available memory segment : " + percent + " %");
					}
					else
					{
						// Workstations under 2000 MB get a flat 256 MB. Setting percent to -1 skips
						// the percentage scaling below, so 256 is used as is.
						if (memoryMb < 2000)
						{
							memoryMb = 256uL;
							percent = -1.0;
						}
						else if (memoryMb < 3000)
						{
							percent = 20.0;
						}
						else if (memoryMb < 8000)
						{
							// Example: a workstation with 8192 MB is not under 8000, so it takes
							// 40% and ends at 3276 MB after truncation.
							percent = 30.0;
						}
						else
						{
							percent = 40.0;
						}
						UbiLog.Info("CACHE", "_getTargetMemorySize (Workstation) : auto found a target percentage based on available memory segment : " + percent + " %");
					}
					arg = "(auto configuration)";
				}
				else
				{
					arg = "(set by configuration)";
				}
				if (percent > 0.0)
				{
					// The cast to ulong drops the fraction, so the result rounds toward zero.
					memoryMb = (ulong)(memoryMb * percent / 100.0);
				}
				// A pointer size of 4 bytes means a 32-bit process, where the target is capped at
				// 1100 MB. Example: a 32-bit server with 4096 MB gets 40%, which is 1638 MB, and
				// is then capped at 1100.
				if (IntPtr.Size == 4)
				{
					if (memoryMb > 1100)
					{
						memoryMb = 1100uL;
						UbiLog.Info("CACHE", "_getTargetMemorySize : (x86 process) the target memory size has been limited to " + memoryMb + " MB");
					}
				}
				// The result here is always in megabytes, because memoryMb was converted from bytes
				// above.
				result = new UbiMemorySize(UbiMemorySize.UnitEnum.Megabyte, memoryMb);
			}
			else
			{
				// Used only when a value is configured and contains no '%'. The accepted size
				// format is whatever UbiMemorySize.Parse supports.
				result = UbiMemorySize.Parse(stringValue);
				arg = "(set by configuration)";
			}
			UbiLog.Info("CACHE", "_getTargetMemorySize : Target memory size = " + result + ", OS (" + UbiEnvironment.Os + ", " + Environment.OSVersion + ") " + arg);
			string latencyMode = "unknown";
			// A failure here is logged as a warning plus the exception and does not affect the
			// returned size. latencyMode then stays "unknown".
			try
			{
				latencyMode = GetLatencyMode();
			}
			catch (Exception exception)
			{
				UbiLog.Warning("CACHE_MEM", "unable to determine latencyMode!");
				UbiLog.Exception(exception);
			}
			UbiLog.Info("CACHE", "GC Server mode = " + GCSettings.IsServerGC + ", latency=" + latencyMode);
			return result;
		}

		/// <summary>
		/// NoInlining prevents the JIT from inlining this method into GetTargetMemorySize, so it
		/// remains a separate frame in logged stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetLatencyMode()
		{
			return GCSettings.LatencyMode.ToString() ?? "";
		}
	}
}
