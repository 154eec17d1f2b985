/*
 * Handles requests that need the ASP.NET session. It locks the session so that requests of the
 * same session run one at a time, gives the thread that session's id, then builds a stateful
 * context and lets the servlet process it. Exceptions are logged, not rethrown.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Http
{
	public class UbiHttpStatefulHandler : UbiObject, IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable => false;

		public void ProcessRequest(HttpContext context)
		{
			try
			{
				// Locking the session object serializes concurrent requests of the same session
				// through the servlet.
				lock (context.Session)
				{
					//relocate thread's properties...
					UbiHttpSession.SetThreadId(context.Session);

					var httpContext = new UbiHttpContext(context, true);
					httpContext.Process();
				}
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
			}
		}
	}
}
