/*
 * Lazily builds one shared manager that, on the first read of Instance, picks a plugin folder,
 * registers an assembly resolver and loads every ISbfDriver plugin found there through
 * SctPluginsHelper. Each loaded driver is tested against seven driver interfaces and stored in
 * each matching property. A property stays null when no plugin supplies that interface. Initialize
 * finishes before the instance is published, so readers of Instance never get a half-loaded
 * manager.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql.Drivers.Interface;
using Valdera.Kernel.Remoting;

#endregion

namespace Valdera.Kernel.Sql.Drivers
{
	public class SbfSqlDriversManager
	{
		#region Members

		/// <summary>
		/// Volatile so the unlocked null check in Instance reads either null or a fully initialized
		/// manager.
		/// </summary>
		private static volatile SbfSqlDriversManager _instance;
		private static readonly object _lockForInit = new object();
		/// <summary>
		/// These names are handed to SctPluginsHelper.AddBadImageFormatFiles before every load.
		/// </summary>
		private static readonly List<string> _knownBadImageFormatFiles = new List<string>(new[]
		{
			"sqlceme35.dll",
			"sqlceqp35.dll",
			"sqlcese35.dll",
			"sqlcecompact35.dll"
		});
		#endregion

		#region Constructors

		private SbfSqlDriversManager() { }

		#endregion

		#region Properties

		public static SbfSqlDriversManager Instance
		{
			get
			{
				// Double-checked locking: the outer check skips the lock once the manager exists,
				// and the inner check stops a thread that waited on the lock from loading plugins
				// a second time.
				if (_instance == null)
					lock (_lockForInit)
					{
						if (_instance == null)
						{
							// The manager is built in a local and published only after Initialize
							// returns; if Initialize throws, _instance stays null and the next
							// read of Instance tries again.
							SbfSqlDriversManager instance = new SbfSqlDriversManager();
							instance.Initialize();
							_instance = instance;
						}
					}

				return _instance;
			}
		}
		public ISbfDriverForAzure Azure { get; private set; }
		public ISbfDriverForSData SData { get; private set; }
		public ISbfDriverForAppFabric AppFabric { get; private set; }
		public ISbfDriverForSqlServerCE SqlServerCE { get; private set; }
		public ISbfDriverForMySql MySql { get; private set; }
		public ISbfDriverForAccess Access { get; private set; }
		public ISbfDriverForOracle Oracle { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// Needs a public parameterless constructor on type.
		/// </summary>
		private object CreatePlugin(Type type)
		{
			return type.GetConstructor(Type.EmptyTypes).Invoke(null);
		}
		private void Load(DirectoryInfo dirInfo)
		{
			SctPluginsHelper.AddBadImageFormatFiles(_knownBadImageFormatFiles);

			List<ISbfDriver> lst = SctPluginsHelper.Load<ISbfDriver>(dirInfo, typeof(SbfDriverAssemblyAttribute));
			// The checks are separate ifs, not else-ifs, so a driver that implements several
			// interfaces fills each matching property. When two plugins implement the same
			// interface, the one later in the list wins.
			foreach (ISbfDriver driver in lst)
			{
				string assemblyName = driver.GetType().Assembly.GetName().Name;

				if (driver is ISbfDriverForSqlServerCE)
				{
					this.SqlServerCE = (ISbfDriverForSqlServerCE)driver;
					UbiLog.Debug("SQL_PLUGINS : SqlServerCE driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForAzure)
				{
					this.Azure = (ISbfDriverForAzure)driver;
					UbiLog.Debug("SQL_PLUGINS : Azure driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForSData)
				{
					this.SData = (ISbfDriverForSData)driver;
					UbiLog.Debug("SQL_PLUGINS : SData driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForAppFabric)
				{
					this.AppFabric = (ISbfDriverForAppFabric)driver;
					UbiLog.Debug("SQL_PLUGINS : AppFabric driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForMySql)
				{
					this.MySql = (ISbfDriverForMySql)driver;
					UbiLog.Debug("SQL_PLUGINS : MySql driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForAccess)
				{
					this.Access = (ISbfDriverForAccess)driver;
					UbiLog.Debug("SQL_PLUGINS : Access driver is loaded from plug-in : " + assemblyName);
				}
				if (driver is ISbfDriverForOracle)
				{
					this.Oracle = (ISbfDriverForOracle)driver;
					UbiLog.Debug("SQL_PLUGINS : Oracle driver is loaded from plug-in : " + assemblyName);
				}
			}
		}
		private void Initialize()
		{
			// Load plugins in the local folder
			string folder = SbfSqlConfigContainer.SqlPluginsFolder;
			// An empty or null configured folder falls back to the directory of the executing
			// assembly.
			if (string.IsNullOrEmpty(folder))
			{
				FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
				folder = fi.DirectoryName;
			}

			UbiLog.Debug("SQL_PLUGINS : Load plugins from '" + folder);
			// If the folder is missing, the method stops before the resolver is registered and
			// before any load, so every driver property stays null.
			if (!Directory.Exists(folder))
			{
				UbiLog.Debug("SQL_PLUGINS : The folder '" + folder + "' does not exist !!");
				return;
			}

			// The path is cut after "assembly" and drops the trailing backslash, because
			// "assembly\" has 9 characters and only 8 are kept. For example, "C:\x\assembly\gac"
			// matches at index 5, and Substring(0, 13) gives "C:\x\assembly".
			int iIdx = folder.LastIndexOf(@"assembly\");
			if (iIdx >= 0)
			{
				folder = folder.Substring(0, iIdx + 8);
			}

			// Register assembly resolver
			UbiAssemblyResolver.Register();

			// Load
			Load(new DirectoryInfo(folder));
		}

		#endregion
	}
}
