/*
 * Handles requests without session state. Each request gets a freshly allocated thread id and a
 * stateless context, which is then passed to the servlet. Exceptions are logged, not rethrown.
 */
using System;
using System.Web;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Http
{
	public class UbiHttpStatelessHandler : UbiObject, IHttpHandler
	{
		public bool IsReusable => false;

		public void ProcessRequest(HttpContext context)
		{
			try
			{
				// With no session to take a persistent id from, each request gets a new thread id.
				UbiCurrentThread.ThreadId = UbiCurrentThread.AllocThreadId();

				var httpContext = new UbiHttpContext(context, false);
				httpContext.Process();
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
			}
		}
	}
}
