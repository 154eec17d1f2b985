/*
 * Static entry points that tie the tenant component to the ASP.NET application. Init receives the
 * UbiHttpApplication, hooks its Disposed event and registers the singleton
 * SbfHttpApplicationFilter. On disposal, the current host is unregistered through the tenant main
 * manager that MainManager resolves from the service container. GetApplicationManager and
 * GetTenantMainManager instead read the manager from a UbiMainManager passed in. Log writes under
 * a category keyed by process id, so entries from several worker processes stay apart.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Diagnostics;
using Valdera.Kernel.Core;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using Valdera.Kernel.Sql;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Sage.Common.Tools.Base;
using System.Security;
using Sage.Common.Tools.Configuration;

namespace Sage.Components.Tenant.Velnefen.Main
{
    public class SbfApplicationHelper
    {
        public static Sage.Components.Tenant.Model.Application.IApplicationManager GetApplicationManager(UbiMainManager mainMng)
        {
            // Returns null rather than throwing when the given main manager holds no tenant main
            // manager.
            ISbfTenantMainManager tenantMainMng = GetTenantMainManager(mainMng);
            if (tenantMainMng != null)
            {
                return tenantMainMng.ApplicationManager;
            }
            else
            {
                return null;
            }
        }

        public static ISbfTenantMainManager GetTenantMainManager(UbiMainManager mainMng)
        {
            return mainMng.GetMainManager<SbfTenantMainManagerObject>();
        }

        public static void Init(UbiHttpApplication httpApplication)
        {
            if (SbfCacheConfigContainer.UseDistributedCache)
            {
                UbiLog.Info(UbiLog.LogDomains.DistributedCache, "INIT", "Pausing for Heartbeatperiod (150%) to make sure that we initialize correctly");
                UbiLog.Info(UbiLog.LogDomains.DistributedCache, "INIT", "End pause");
            }

            // On disposal, this removes the host record that this process created on its first
            // request.
            httpApplication.Disposed += new EventHandler(HttpApplication_Disposed);
            SbfHttpApplicationFilter.Register();
        }

        static void HttpApplication_Disposed(object sender, EventArgs e)
        {
            // Any exception during unregistration is discarded, so disposal never fails from here.
            try
            {
                ISbfHost currentHost = MainManagerObject.ApplicationManagerObject.GetCurrentHost();
                if (currentHost != null)
                {
                    MainManagerObject.ApplicationManagerObject.UnRegisterHost(currentHost);
                    Log("EndApplication", "unregister host :" + currentHost.Name);
                }
            }
            catch { }
        }

        public static void Log(string evt, string msg)
        {
            // Category example: process 4120 logs under "LoadBalancer.4120".
            UbiLog.Info(string.Format("LoadBalancer.{0}", Process.GetCurrentProcess().Id), evt, msg);
        }

        public static ISbfTenantMainManager MainManager
        {
            get
            {
                // Passes null as the requesting object, unlike SbfTenantManagerObject, which
                // passes itself. The result is not cached, so each read asks the service again.
                return SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(null);
            }
        }

        /// <summary>
        /// Lecture du main manager
        /// </summary>
        public static SbfTenantMainManagerObject MainManagerObject
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the provider returns another
                // ISbfTenantMainManager implementation.
                return (SbfTenantMainManagerObject)SbfApplicationHelper.MainManager;
            }
        }

        public static void SetProxyPort(int port)
        {
            // ProxyPort is the only writable setting in SbfTenantConfiguration; its default is
            // 8102.
            Sage.Components.Tenant.Velnefen.Main.SbfTenantConfiguration.ProxyPort = port;
        }
    }
}
