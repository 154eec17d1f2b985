/*
 * Runs a health check for the tenant module and writes the result into the supplied component
 * test. It checks in order the cache container configuration, the base main manager, and the HTTP
 * application filter and its initialization. It stops at the first failure, setting an Error
 * status and message. When all pass and the tenant has a unique id, it reports each host's
 * liveness by heartbeat age, then the host count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Sage.Components.Tenant.Velnefen.Main;
using Sage.Components.Tenant.Model.Main;
using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Utils;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;

namespace Sbf.LoadBalancing.Velnefen.Diagnostics
{
	/// <summary>
	/// Composant de test pour les tenant
	/// </summary>
	internal class SbfTestTenantManager : IComponentTester
	{
		public void Test (HttpContext context, CComponentTest sender)
		{
			// Without a sender there is nowhere to report, so the check does nothing.
			if ( sender == null ) { return; }

			// Status starts as Ok and is changed only by a failing step or the catch block.
			sender.Status       = enumStatus.Ok;
			sender.Errormessage = "";
			try {
				// instantiate the cache container this will create the cache for this node
				if ( !SbfIsAliveHelper.VerifyCacheContainerConfiguration(sender) ) { return; }

				var mainManager = SbfIsAliveHelper.GetCacheContainer().BaseMainManager;

				if ( mainManager == null ) {
					sender.Status       = enumStatus.Error;
					sender.Errormessage = sender.Name + ":BaseMainManager is not initialized!";
					return;
				}

				var appFilter = SbfHttpApplicationFilter.Instance;

				if ( appFilter == null ) {
					sender.Status       = enumStatus.Error;
					sender.Errormessage = sender.Name + ":SbfHttpApplicationFilter is not initialized, tenant module may have not start correctly";
					return;
				}

				// The filter can exist but have failed to initialize; its own error message is
				// appended.
				if ( !appFilter.IsInit ) {
					sender.Status       = enumStatus.Error;
					sender.Errormessage = sender.Name + ":SbfHttpApplicationFilter is not initialized, tenant module may have not start correctly : " +
										 appFilter.ErrorMessage;
					return;
				}

				var tenantMainManager = mainManager.GetMainManager<SbfTenantMainManagerObject>();
				// Get Host List
				var hostList = tenantMainManager.ApplicationManager.GetAllHosts();

				// A tenant without a unique id is reported Ok with no host details.
				if ( tenantMainManager.ApplicationManager.UniqID == null ) {
					sender.Status = enumStatus.Ok;
					return;
				}

				sender.AddInformation(new CComponentInformation("Tenant UniqID", tenantMainManager.ApplicationManager.UniqID ?? ""));

				var now   = DateTime.UtcNow;
				// Hosts whose last heartbeat is older than this cutoff count as dead. For a
				// duration of 60 seconds, a heartbeat 90 seconds ago falls before the limit and is
				// reported as false.
				var limit = new UbiTimestamp(now.AddSeconds(-SbfTenantConfiguration.LastHeartBeatDuration));


				foreach ( var host in hostList ) {
					var isAlive = true;
					// A host with no recorded heartbeat is treated as alive.
					if ( host.LastHeartBeat != null && host.LastHeartBeat < limit ) { isAlive = false; }
					sender.AddInformation(new CComponentInformation("Host " + host.Name, $"State : {isAlive}, LastHeartBeat:{host.LastHeartBeat}"));
				}


				sender.AddInformation(new CComponentInformation("Number of Host", $"{hostList.Count}"));
			}
			catch ( Exception ex ) {
				// Any exception from the steps above becomes an Error status carrying the full
				// exception message.
				sender.Status       = enumStatus.Error;
				sender.Errormessage = sender.Name + ":" + UException.GetFullMessage(ex);
			}
		}
	}
}
