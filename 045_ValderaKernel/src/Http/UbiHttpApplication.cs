/*
 * Base ASP.NET application that connects the platform's application, session and request events to
 * a single shared servlet and a static list of registered filters. Each event handler calls every
 * filter in registration order, then does its own work. In Session_End, each of the session's
 * contexts is announced to the servlet before the session is ended. The class also keeps two
 * static session tables, each with its own lock. One holds session wrappers keyed by ASP.NET
 * session id. The other holds special sessions keyed by user agent or "default", used when a
 * request carries no ASP.NET session of its own. A per-instance cache stores parsed expressions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using Sage.Common.Tools.Network;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;

namespace Valdera.Kernel.Http
{
	public abstract class UbiHttpApplication : HttpApplication
	{
		//
		// Abstract methods.
		//

		public abstract UbiServlet CreateServlet();

		//
		// Properties.
		//

		public static UbiServlet Servlet { get; private set; }

		/// <summary>
		/// Guards the _sessions table; Sessions, GetSessionWrapper and InvalidateSession all take
		/// it.
		/// </summary>
		public static object SessionsLock { get; } = new object();

		public static Guid UniqGuid { get; set; } = Guid.Empty;

		//
		// Private implementation properties.
		//

		private readonly Dictionary<string, UbiExpression> _cachedExpressions = new Dictionary<string, UbiExpression>();

		//
		// Construction.
		//

		protected UbiHttpApplication()
		{
			// The filter list is static and shared by every application instance, so only the
			// first constructed instance creates it, and later registrations add to that one list.
			if (_filterList == null)
			{
				_filterList = new List<SbfHttpApplicationFilter>();
			}
		}

		public override void Init()
		{
			base.Init();

			// These two events have no Application_ naming convention here, so they are wired
			// explicitly to the filter dispatchers.
			AcquireRequestState += AcquireRequestStateEvent;
			PreSendRequestHeaders += PreSendRequestHeadersEvent;
		}

		//
		// Implementation.
		//

		/// <summary>
		/// Assure l'initialisation du servlet quand AcquireRequestState est appelé.
		/// En effet, il se peut que l'event UBIQUIS_APPLICATION_Start ne soit jamais levé.
		/// On s'en rend compte dans le cas d'un débug IIS express, ie le UBIQUIS_APPLICATION_Start
		/// est jamais appellé lors de la première requête en provenance de l'application...
		/// A l'inverse, UBIQUIS_APPLICATION_Start est appelé dans un environnement en production...
		/// Ici on essaye de "normaliser" le démarrage du servlet en s'assurant qu'il est bien present...
		/// dans le cas particulier de la version Release en développement...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Application_AcquireRequestState(object sender, EventArgs e)
		{
			// The servlet is created lazily under the static lock, so concurrent first requests
			// create exactly one servlet.
			lock (_initLock)
			{
				if (Servlet == null) Servlet = CreateServlet();
			}
		}

		protected virtual void Application_Start(object sender, EventArgs e)
		{
			try
			{
				// Any failure here is logged and rethrown as a fatal exception, so the application
				// does not start half initialized.
				UbiCore.SetServerSide();

				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
				throw new SbfFatalException(ex, "application initialization failed");
			}
		}

		/// <summary>
		/// Destroy the servlet before shuting down...
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void Application_End(object sender, EventArgs e)
		{
			try
			{
				// Destroy failures are only logged, so shutdown continues.
				Servlet?.Destroy();
			}
			catch (Exception exc)
			{
				UbiLog.Exception(exc);
			}
		}

		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// The app id is read from AppDomain data and falls back to an empty string when it is
			// absent.
			var appId = (string)AppDomain.CurrentDomain.GetData(".appId") ?? "";
			var exc = new UbiException((Exception)e.ExceptionObject, "Unhandled exception in appDomain : " + appId);
			UbiLog.Exception(exc);
		}

		public UbiExpression GetExpression(UbiTransactable instance, string expressionAsString)
		{
			// The cache key joins the instance's type name and the expression text: for example,
			// type Order with "a+b" gives "Order/a+b". The same text used on two types is
			// therefore parsed separately by each type's factory.
			var id = instance.GetType().Name + "/" + expressionAsString;

			UbiExpression res;
			// Parsing happens inside the lock, so concurrent callers with the same key parse once
			// and share the cached result.
			lock (_cachedExpressions)
			{
				if (!_cachedExpressions.TryGetValue(id, out res))
				{
					res = instance.GetFactory().ParseExpression(expressionAsString);
					_cachedExpressions[id] = res;
				}
			}
			return res;
		}

		protected void StopFileMonitoring()
		{
			HttpInternals.StopFileMonitoring();
		}

		//
		// Filter properties.
		//

		private static List<SbfHttpApplicationFilter> _filterList;

		private static Dictionary<string, ISession> _sessions;

		/// <summary>
		/// Stores a special session under the given key, replacing any earlier one. The log-lock
		/// entry is removed in finally even when registration or storing throws.
		/// </summary>
		internal static void StoreSession(string sessionKey, UbiHttpSession session)
		{
			var lockId = Guid.Empty;
			try
			{
				lockId = SbfLogLock.AddLock("UbiHttpApplication:StoreSession;sessionKey:" + sessionKey + ";refererName:" + session?.RefererName);
				lock (_specialSessions)
				{
					_specialSessions[sessionKey] = session;
				}
			}
			finally
			{
				SbfLogLock.RemoveLock(lockId);
			}
		}

		/// <summary>
		/// Returns null when no special session is stored under the key.
		/// </summary>
		internal static UbiHttpSession GetSession(string sessionKey)
		{
			var lockId = Guid.Empty;
			try
			{
				lockId = SbfLogLock.AddLock("UbiHttpApplication:GetSession;sessionKey:" + sessionKey);
				lock (_specialSessions)
				{
					if (_specialSessions.ContainsKey(sessionKey))
						return _specialSessions[sessionKey];
				}
			}
			finally
			{
				SbfLogLock.RemoveLock(lockId);
			}
			return null;
		}

		private static readonly Dictionary<string, UbiHttpSession> _specialSessions = new Dictionary<string, UbiHttpSession>();

		/// <summary>
		/// Every registered filter is called in order; an exception from one filter stops the rest
		/// and propagates.
		/// </summary>
		protected virtual void Session_Start(object sender, EventArgs e)
		{
			foreach (var filter in _filterList)
			{
				filter.Session_Start(this, Session, Request, Context, sender, e);
			}
		}

		protected virtual void Session_End(object sender, EventArgs e)
		{
			try
			{
				// Filter failures are logged so that servlet notification and session ending still
				// run.
				foreach (var filter in _filterList)
				{
					filter.Session_End(this, Session, null, Context, sender, e);
				}
			}
			catch (Exception exc)
			{
				UbiLog.Exception(exc);
			}

			if (Servlet == null) return;
			try
			{
				//relocate thread's properties...
				var aspSession = Session;
				// Gives this thread the ending session's own thread id before any servlet code
				// runs, so logging is attributed to that session.
				UbiHttpSession.SetThreadId(aspSession);

				var session = UbiHttpContext.LookupSession(aspSession);
				if (session == null) return;
				// traverse list of contexts in order to close them

				lock (session)
				{
					if (Servlet != null)
					{
						foreach (DictionaryEntry entry in session)
						{
							// Each context is announced as "<SessionKey>_<contextKey>": for
							// example, key 10042 and context "main" give "10042_main".
							var key = session.SessionKey + "_" + entry.Key?.ToString();
							Servlet.OnSessionEnd(key);
						}
					}

					UbiHttpSession.EndSession(aspSession);
				}
			}
			catch (Exception exc)
			{
				UbiLog.Exception(exc);
			}
		}

		public static void RegisterHttpApplicationFilter(SbfHttpApplicationFilter filter)
		{
			// Registrations made before any application instance exists are silently dropped,
			// because the list is still null.
			_filterList?.Add(filter);
		}

		/// <summary>
		/// Retourne la liste des sessions Http actuellement non invalidées.
		/// Attention si le serveur web est un serveur web farm, cette méthode
		/// ne renvoie que les sessions de l'instance courante.
		/// </summary>
		public static Dictionary<string, ISession> Sessions
		{
			get
			{
				lock (SessionsLock)
				{
					// Created on first access under SessionsLock. Callers then receive the shared
					// dictionary itself, not a copy.
					return _sessions ?? (_sessions = new Dictionary<string, ISession>());
				}
			}
		}

		public Dictionary<string, ISession> GetSessionList(object filter)
		{
			return Sessions;
		}

		public static Dictionary<string, ISession> GetSessionList_s(object filter)
		{
			return Sessions;
		}

		public static ISession GetSessionWrapper(string sessionKey)
		{
			lock (SessionsLock)
			{
				return Sessions.ContainsKey(sessionKey)
					? Sessions[sessionKey]
					: null;
			}
		}

		/// <summary>
		/// Removes the wrapper from the table. The ASP.NET session is abandoned only when abandon
		/// is true and a wrapper was found. Entries must be SessionWrapper instances, or the cast
		/// throws.
		/// </summary>
		public static void InvalidateSession(string sessionKey, bool abandon)
		{
			UbiLog.DataLog("session", "invalidate session : " + sessionKey);
			lock (SessionsLock)
			{
				ISession sessionWrapper = null;

				if (Sessions.ContainsKey(sessionKey))
				{
					sessionWrapper = Sessions[sessionKey];
					Sessions.Remove(sessionKey);
				}
				if (abandon && sessionWrapper != null)
				{
					((SessionWrapper)sessionWrapper).AspNetSession.Abandon();
				}
			}
		}

		#region SbfHttpApplicationFilter Interface

		/// <summary>
		/// Filter interface
		/// le traitement...
		/// <see cref="http://msdn.microsoft.com/en-us/library/System.Web.HttpApplication.aspx" />
		///</summary>
		public interface SbfHttpApplicationFilter
		{
			/// <summary>
			/// Each member mirrors an HttpApplication event; the application is passed in so
			/// filters can reach its request and context.
			/// </summary>
			void Application_AcquireRequestState(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e);

			void Application_PreSendRequestHeaders(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e);

			void Application_BeginRequest(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e);

			void Application_EndRequest(UbiHttpApplication app, HttpRequest request, HttpContext context, object sender, EventArgs e);

			void Session_Start(UbiHttpApplication app, HttpSessionState session, HttpRequest request, HttpContext context, object sender, EventArgs e);

			void Session_End(UbiHttpApplication app, HttpSessionState session, HttpRequest request, HttpContext context, object sender, EventArgs e);
		}

		#endregion SbfHttpApplicationFilter Interface

		public void AcquireRequestStateEvent(object sender, EventArgs e)
		{
			if (_filterList != null)
			{
				foreach (var filter in _filterList)
				{
					filter.Application_AcquireRequestState(this, Request, Context, sender, e);
				}
			}
		}

		public void PreSendRequestHeadersEvent(object sender, EventArgs e)
		{
			if (_filterList != null)
			{
				foreach (var filter in _filterList)
				{
					filter.Application_PreSendRequestHeaders(this, Request, Context, sender, e);
				}
			}
		}

		protected virtual void Application_BeginRequest(object sender, EventArgs e)
		{
			// A matched request has already been completed with a message, so nothing else, not
			// even the thread's source access, is set up for it.
			if (_detectCodeInjection(Context)) return;

			// Every request starts with a source access built from the client's address and an
			// empty Guid.
			UbiAccessControl.ThreadSourceAccess = new SourceAccess(Guid.Empty, Context.Request.UserHostAddress, false);

			if (_filterList == null) return;
			foreach (var filter in _filterList)
			{
				filter.Application_BeginRequest(this, Request, Context, sender, e);
			}
		}

		protected virtual void Application_EndRequest(object sender, EventArgs e)
		{
			if (_filterList != null)
			{
				foreach (var filter in _filterList)
				{
					filter.Application_EndRequest(this, Request, Context, sender, e);
				}
			}

			// Clearing these thread-level values keeps the next request served on this thread from
			// inheriting the previous caller's identity.
			UbiAccessControl.ThreadPrincipal = null;
			UbiAccessControl.ThreadSourceAccess = null;
		}

		private static bool _detectCodeInjection(HttpContext context)
		{
			// PATCH de la vulnérabilité injection de code
			// Méthode par détection d'un url malicieux dans la request...
			if (context.Request.RawUrl != null && context.Request.RawUrl.IndexOf("DECLARE%20@S%20VARCHAR(4000)") >= 0)
			{
				context.Response.Write("code injection detect");
				context.Response.Write("Aborting");
				// CompleteRequest skips the remaining pipeline stages, and returning true tells
				// Application_BeginRequest to stop.
				context.ApplicationInstance.CompleteRequest();
				return true;
			}
			return false;
		}

		#region site name

		public virtual string SiteName => null;
		#endregion

		#region HTTP internals

		internal static class HttpInternals
		{
			//This method stops the implicit file change-monitoring functionality of the service using internal framework components.
			public static void StopFileMonitoring()
			{
				// Reads the runtime's non-public static runtime instance and its file-change
				// monitor field through reflection, then calls the monitor's non-public Stop
				// method.
				s_FileChangesMonitorStop.Invoke(FileChangesMonitor, null);
			}

			private static object HttpRuntime => s_TheRuntime.GetValue(null);
			private static object FileChangesMonitor => s_FileChangesMonitor.GetValue(HttpRuntime);

			private static readonly FieldInfo s_TheRuntime = typeof(System.Web.HttpRuntime).GetField("_theRuntime", BindingFlags.NonPublic | BindingFlags.Static);
			private static readonly FieldInfo s_FileChangesMonitor = typeof(System.Web.HttpRuntime).GetField("_fcm", BindingFlags.NonPublic | BindingFlags.Instance);
			/// <summary>
			/// All three reflection lookups run once, during type initialization, and are reused on
			/// every call.
			/// </summary>
			private static readonly MethodInfo s_FileChangesMonitorStop = s_FileChangesMonitor.FieldType.GetMethod("Stop", BindingFlags.NonPublic | BindingFlags.Instance);
		}

		#endregion HTTP internals

		private static readonly UbiLock _initLock = new UbiLock();

		public static string HostName => System.Net.Dns.GetHostName();

		public static string UniqID => UniqLocationID;

		public static string UniqLocationID
		{
			get
			{
				// The location service is resolved from the container on every access; nothing is
				// cached.
				var locationService = SctServiceContainer.Instance.GetService<ISctLocationService>();
				return locationService.GetUniqLocationId();
			}
		}

		public static string BaseUrl
		{
			get
			{
				var locationService = SctServiceContainer.Instance.GetService<ISctLocationService>();
				return locationService.BaseUrl;
			}
		}

		public static UbiDomain SessionDomain = UbiDomain.ForType(typeof(ISession));
	}
}
