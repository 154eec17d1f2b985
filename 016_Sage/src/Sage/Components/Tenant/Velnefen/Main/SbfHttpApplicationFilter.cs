/*
 * Keeps each site pinned to one server of a load-balanced farm. Register creates the single filter
 * instance, adds it to UbiHttpApplication and subscribes _dataLayerInit to
 * SbfCacheContainer.DataLayerInit. That handler captures the tenant and application managers and,
 * on the first distributed cache, deletes every host, entity and tracking record plus SQL Server
 * session state. Until it has run, _hostMng is null and Application_AcquireRequestState only
 * handles cookies. After that, each request ensures a host record for this process, finds or
 * creates the tracking that links the site entity to a host, and redirects the browser when that
 * host is another instance or is down.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using Sage.Common.Tools.Base;

using Sage.Components.Tenant.Velnefen.Application;
using Sage.Components.Tenant.Model.Application;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Http;
using Valdera.Kernel.Services;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Main
{
    // http://msdn.microsoft.com/en-us/library/ms178473%28v=vs.100%29.aspx

    public class SbfHttpApplicationFilter : UbiHttpApplication.SbfHttpApplicationFilter
    {
        /// <summary>
        /// Both manager fields are set by _dataLayerInit and then only read by the request
        /// handlers.
        /// </summary>
        private SbfTenantMainManagerObject _tenantMainMng;
        private ApplicationManagerObject _hostMng;
        private static SbfHttpApplicationFilter _Instance;
        /// <summary>
        /// Stays false if initialization threw. It is set true even when no tenant main manager was
        /// found.
        /// </summary>
        private bool _isInit = false;
        private string _errorMessage = "";

        /// <summary>
        /// Private, so Register is the only way to create the instance.
        /// </summary>
        private SbfHttpApplicationFilter()
        {
        }

        public bool IsInit
        {
            get
            {
                return _isInit;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        public static SbfHttpApplicationFilter Register()
        {
            // Only the first call creates, registers and subscribes. Later calls return the same
            // instance without subscribing again.
            if (SbfHttpApplicationFilter._Instance == null)
            {
                SbfHttpApplicationFilter._Instance = new SbfHttpApplicationFilter();
                UbiHttpApplication.RegisterHttpApplicationFilter(_Instance);
                SbfCacheContainer.DataLayerInit += new SbfCacheContainer.DataLayerInitDelegate(_Instance._dataLayerInit);
            }
            return SbfHttpApplicationFilter._Instance;
        }

        public static SbfHttpApplicationFilter Instance
        {
            get
            {
                return _Instance;
            }
        }

        private void _dataLayerInit(SbfCacheContainer container, Guid id)
        {
            SbfApplicationHelper.Log("DataLayerInit", string.Format("hostMng is defined: {0}", _hostMng != null));
            // Double-checked: the outer test avoids the lock once initialized, and the inner one
            // keeps a second thread that waited on the lock from repeating the cleanup.
            if (_hostMng == null)
            {
                lock (this)
                {
                    if (_hostMng != null)
                    {
                        return;
                    }
                    try
                    {
                        // If this is null, _hostMng stays null, so a later DataLayerInit event
                        // enters this block again.
                        _tenantMainMng = container.BaseMainManager.GetMainManager<SbfTenantMainManagerObject>();
                        SbfApplicationHelper.Log("DataLayerInit", string.Format("TenantMainMng is defined: {0}", _tenantMainMng != null));
                        if (_tenantMainMng != null)
                        {
                            _hostMng = _tenantMainMng.ApplicationManagerObject;
                            SbfApplicationHelper.Log("DataLayerInit", string.Format("Cache.IsFirstDistributedCache: {0}", _hostMng.Cache.IsFirstDistributedCache));
                            // Cleanup runs only when the cache reports IsFirstDistributedCache; in
                            // every other case the shared records are kept.
                            if (_hostMng.Cache.IsFirstDistributedCache)
                            {
                                SbfApplicationHelper.Log("DataLayerInit", "Clean all objects : ISbfHost, ISbfEntity, ISbfTracking and asp sessions, cache name : " + _hostMng.Cache.Name + "," + _hostMng.Cache.DisplayName);
                                //suppression des sessions
                                try
                                {
                                    // The three deletes run in one transaction scope and are
                                    // committed together by the single Commit below.
                                    using (UbiTransactionScope scope = new UbiTransactionScope(_tenantMainMng))
                                    {
                                        using (SbfContext ctx = SbfContext.FromMainManager(_tenantMainMng))
                                        {
                                            SbfQueryContext queryCx = ctx.QueryContext;
                                            queryCx.SetMainFactory<ISbfHost>().Query().Delete();
                                            queryCx.SetMainFactory<ISbfEntity>().Query().Delete();
                                            queryCx.SetMainFactory<ISbfTracking>().Query().Delete();
                                        }
                                        scope.Commit();
                                    }

                                    SessionStateSection config = (SessionStateSection)WebConfigurationManager
                                        .OpenWebConfiguration("~")
                                        .GetSection("system.web/sessionState");

                                    // Session state is cleared only in SQLServer mode, by deleting
                                    // all rows of the ASPStateTempSessions and
                                    // ASPStateTempApplications tables in the ASPState database.
                                    if (config != null && config.Mode == SessionStateMode.SQLServer)
                                    {
                                        using (SqlConnection connection = new SqlConnection(config.SqlConnectionString))
                                        {
                                            connection.Open();
                                            connection.ChangeDatabase("ASPState");

                                            SqlCommand command = connection.CreateCommand();
                                            command.CommandText = "DELETE FROM ASPStateTempSessions";
                                            command.ExecuteNonQuery();
                                            command.CommandText = "DELETE FROM ASPStateTempApplications";
                                            command.ExecuteNonQuery();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Cleanup failures are logged and swallowed, so initialization
                                    // still completes and _isInit becomes true.
                                    SbfApplicationHelper.Log("DataLayerInit", "Clean objects error : " + ex.Message);
                                }
                            }
                        }
                        _isInit = true;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure leaves the filter marked uninitialized, with its
                        // message in ErrorMessage, and is rethrown wrapped in UbiException.
                        _isInit = false;
                        _errorMessage = UbiException.GetMessage(ex);
                        throw new UbiException(ex, "Error during initialization of Tenant module SbfApplicationHttpFilter");
                    }
                }
            }
        }

        private void RedirectToFirstActiveHost(HttpContext context, string siteName, ISbfHost currentHost)
        {
            // GetHostForTracking chooses the target. A null result means no host can serve the
            // site, and the request fails with an exception.
            ISbfHost host = _tenantMainMng.ApplicationManager.GetHostForTracking(currentHost);
            if (host == null)
            {
                //Cas d'exception renvoyée par l'applicationManagerObject
                SbfApplicationHelper.Log("AcquireRequestState", "can't host site name '" + siteName + "'");
                throw new UbiException("can't host site name '" + siteName + "'");
            }
            SbfApplicationHelper.Log("AcquireRequestState", "redirect to host name '" + host.Name + "'");
            _redirect(currentHost, host, context);
        }

        private string AddParameterToUrl(string url, string name, string value)
        {
            bool existant = false;
            int pos = url.IndexOf(name + "=", StringComparison.OrdinalIgnoreCase);
            // A match counts as an existing parameter only when it directly follows '?' or '&'. A
            // match at index 0, or inside a longer name such as x_fw=, is ignored.
            if (pos > 0)
            {
                if (url[pos - 1] == '&')
                {
                    existant = true;
                    pos--;
                }
                else if (url[pos - 1] == '?')
                {
                    existant = true;
                }
            }
            if (existant)
            {
                int posend = url.IndexOf("&", pos);
                if (posend == -1)
                    url = url.Substring(0, pos);
                else
                    url = url.Substring(0, pos) + url.Substring(posend);
            }
            url = url + (url.IndexOf("?") == -1 ? "?" : "&") + name + "=" + value;
            return url;
        }

        /// <summary>
        /// Makes the affinity decision for each request. It runs at the AcquireRequestState stage,
        /// which is why Session can be read here.
        /// </summary>
        public void Application_AcquireRequestState(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e)
        {


            // Paths containing any configured fragment (default status.ashx) bypass affinity,
            // cookie handling and host creation entirely.
            if (SbfTenantConfiguration.AffinityIgnoreFragmentUrls.Any(x => context.Request.Url.LocalPath.IndexOf(x, StringComparison.InvariantCultureIgnoreCase) >= 0))
            {
                return;
            }
            //Gestion de l'affinité
            if (context.Session != null)
            {
                // When a DNS domain is configured, the session cookie is rewritten with that
                // domain and the current session id. Paths containing .ashx are skipped.
                if (SbfTenantConfiguration.DnsDomain != null && context.Request.Url.LocalPath.IndexOf(".ashx") < 0)
                {
                    context.Response.Cookies["ASP.NET_SessionId"].Domain = SbfTenantConfiguration.DnsDomain;
                    context.Response.Cookies["ASP.NET_SessionId"].Value = context.Session.SessionID;
                }
            }
            // Nothing more happens until _dataLayerInit has set the application manager.
            if (_hostMng == null)
            {
                return;
            }
            //Vérification s'il faut créer l'instance de l'host
            ISbfHost currentHost = _hostMng.GetCurrentHost();
            // Uses the same double-checked lock, so only one request per process creates the host
            // record from the incoming request.
            if (currentHost == null)
            {
                lock (this)
                {
                    currentHost = _hostMng.GetCurrentHost();
                    if (currentHost == null)
                    {
                        currentHost = _hostMng.InitHost(context.Request);
                    }
                }
            }

            string siteName = app.SiteName;
            // Requests without a site name are not tracked.
            if (siteName == null)
            {
                return;
            }

            //Gestion du tracking   
            ISbfEntity entity = _hostMng.GetEntityByName(siteName);
            ISbfHost host = null;
            ISbfTracking tracking = null;
            // isOwner is true when this host is disabled or not up. Such a host never claims a new
            // site; it only follows existing tracking or redirects.
            bool isOwner = !currentHost.IsEnabled || !currentHost.IsUp;
            bool newEntity = false;
            // Fast path without locking: an existing tracking link decides the host.
            if (entity != null && entity.TrackingLinks.Count > 0)
            {
                tracking = entity.TrackingLinks[0];
                host = tracking.LinkToHost;
            }
            else
            {
                //récupération du lock server pour éviter la concurrence d'écriture avec un autre serveur
                UbiErrorContainer errorContainer = new UbiErrorContainer();
                // The tracking lock, together with re-reading the entity inside it, keeps two
                // servers from creating the same entity or both claiming the site.
                using (_tenantMainMng.ApplicationManager.AcquireTrackingLock())
                {
                    using (UbiTransactionScope scope = new UbiTransactionScope(_tenantMainMng))
                    {
                        bool commit = false;
                        entity = _hostMng.GetEntityByName(siteName);
                        if (entity == null)
                        {
                            entity = _hostMng.CreateSbfEntity();
                            entity.Name = siteName;
                            commit = true;
                        }

                        // Another server may have linked a host between the unlocked read and
                        // taking the lock.
                        if (entity.TrackingLinks.Count > 0)
                        {
                            tracking = entity.TrackingLinks[0];
                            host = tracking.LinkToHost;
                        }
                        else if (!isOwner)
                        {
                            entity.AddHosts(currentHost);
                            newEntity = true;
                            host = currentHost;
                            commit = true;
                        }

                        // Commits only if the entity was created or a host was linked. When
                        // isOwner is true, a newly created entity is saved with no host.
                        if (commit)
                        {
                            // Commit errors are collected in errorContainer rather than thrown.
                            // They are only logged below, and the request goes on with the local
                            // values.
                            scope.Commit(errorContainer, true);
                        }
                    }
                }
                if (!errorContainer.IsAccepted(true))
                {
                    Exception ex = errorContainer.ToException();
                    SbfApplicationHelper.Log("AcquireRequestState", ex.Message + "\n" + ex.StackTrace);
                }
            }
                // A missing or down host means the site needs a new home. The stale tracking is
                // deleted in its own transaction, then the request is sent to the host
                // GetHostForTracking picks.
                if (host == null || !host.IsUp)
                {
                    //Cas où ce serveur doit récupérer le tracking (l'instance hébergée est morte)
                    if (tracking != null)
                    {
                        UbiErrorContainer errorContainer = new UbiErrorContainer();
                        using (UbiTransactionScope scope = new UbiTransactionScope(_tenantMainMng))
                        {
                            tracking.Delete();
                            scope.Commit(errorContainer, true);
                        }
                        if (!errorContainer.IsAccepted(true))
                        {
                            Exception ex = errorContainer.ToException();
                            SbfApplicationHelper.Log("AcquireRequestState", ex.Message + "\n" + ex.StackTrace);
                        }
                    }
                    RedirectToFirstActiveHost(context, siteName, currentHost);
                    return;
                }
                // This server has just claimed the site, so it serves the request itself.
                if (newEntity)
                {
                    SbfApplicationHelper.Log("AcquireRequestState", "AddTracking (" + siteName + "," + currentHost.Name + ")");
                    return;
                }
            //Affinité sur serveur
            if (host.InstanceId != currentHost.InstanceId)
            {
                // The tracking points to another instance, so the browser is redirected there;
                // when the instance matches, the request is served here.
                _redirect(currentHost, host, context);
            }
        }

        private void _redirect(ISbfHost currentHost, ISbfHost host, HttpContext context)
        {
            string url;
            if (context.Request.RawUrl[0] == '/')
            {
                if (host.BaseUrl[host.BaseUrl.Length - 1] == '/')
                {
                    url = "http://" + host.BaseUrl + context.Request.RawUrl.Substring(1);
                }
                else
                {
                    url = "http://" + host.BaseUrl + context.Request.RawUrl;
                }
            }
            else
            {
                url = "http://" + host.BaseUrl + context.Request.RawUrl;
            }
            // A loop guard, active only when ServerDigitForRedirectChecking is positive (the
            // default -1 turns it off). Each redirecting server appends its digit to _fw: server 3
            // receiving _fw=1 redirects with _fw=13. If that request then reaches server 1, the
            // check finds "1" in "13" and throws instead of redirecting again.
            if (SbfTenantConfiguration.ServerDigitForRedirectChecking > 0)
            {
                string forwardDigits = context.Request.QueryString["_fw"];
                if (forwardDigits != null)
                {
                    if (forwardDigits.Contains(SbfTenantConfiguration.ServerDigitForRedirectChecking.ToString()))
                    {
                        SbfApplicationHelper.Log("AcquireRequestState", string.Format("Infinite loop : forward list '{0}' contains server digit '{1}'", forwardDigits, SbfTenantConfiguration.ServerDigitForRedirectChecking));
                        throw new UbiException("Infinite loop in redirect process to affinity host");
                    }
                }
                forwardDigits = forwardDigits.EmptyIfNull() + SbfTenantConfiguration.ServerDigitForRedirectChecking.ToString();
                url = AddParameterToUrl(url, "_fw", forwardDigits);
            }
            SbfApplicationHelper.Log("AcquireRequestState", "Redirect " + currentHost.Name + " -> " + host.Name);
            // Redirect with true ends the response by aborting the thread, so ThreadAbortException
            // is expected and ignored here. The runtime raises it again after the catch, which
            // stops the current page.
            try
            {
                //Redirect fonctionne mal, je pense que browser HttpContext.RewritePath dans IIS
                //La réécriture de path est perdue

                //IT 13820 On stoppe l'exécution de la page en cours
                context.Response.Redirect(url, true);
            }
            catch (System.Threading.ThreadAbortException)
            {
                //Normal (réécriture path) on coupe le thread en cours
            }

        }

        public void Application_PreSendRequestHeaders(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e)
        {
            // With a DNS domain configured, the 401kApp cookie gets that domain just before
            // headers are sent, matching the session cookie set in AcquireRequestState.
            if (SbfTenantConfiguration.DnsDomain != null)
            {
                foreach (string s in context.Response.Cookies)
                {
                    if (s.Equals("401kApp"))
                    {
                        context.Response.Cookies[s].Domain = SbfTenantConfiguration.DnsDomain;
                    }
                }
            }
        }

        /// <summary>
        /// The remaining handlers have empty bodies; this filter acts only on request state and
        /// outgoing headers.
        /// </summary>
        public void Application_BeginRequest(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e)
        { }

        public void Application_EndRequest(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e)
        { }
        public void Session_Start(UbiHttpApplication app, HttpSessionState session, HttpRequest request, HttpContext context, object sender, EventArgs e)
        { }

        public void Session_End(UbiHttpApplication app, HttpSessionState session, HttpRequest request, HttpContext context, object sender, EventArgs e)
        { }
    }
}
