/*
 * Holds per-session statistics for one ASP.NET session, which the application keeps in its session
 * table. It records when the session started and was last accessed, and sums the time spent
 * between paired StartRequest and EndRequest calls. That running total, divided by the request
 * count, gives the average milliseconds per request.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace Valdera.Kernel.Http
{
	public class SessionWrapper : ISession
	{
		public SessionWrapper(HttpSessionState aspNetSession, UbiHttpApplication application)
		{
			AspNetSession = aspNetSession;
			// The client id comes from the location service on every construction, so every
			// wrapper created in the same location gets the same value.
			UniqClientId = UbiHttpApplication.UniqID;
			StartTime = System.DateTime.Now;
		}

		#region ISession Membres
		public string UniqClientId { get; set; }

		public string SessionKey => AspNetSession?.SessionID;

		public string OpCoCode { get; set; }

		public string SiteName { get; set; }

		public string Action { get; set; }

		public string Navigator { get; set; }

		public string Login { get; set; }

		public long NbRequest { get; set; }

		/// <summary>
		/// Integer average of accumulated rendering time: for example, 1000 ms over 4 requests
		/// gives 250. It returns 0 when there are no requests, so there is no division by zero.
		/// </summary>
		public int MsPerRequest => NbRequest == 0 ? 0 : (int)(_renderingTime / NbRequest);

		public TimeSpan Duration => System.DateTime.Now - StartTime;

		/// <summary>
		/// LastAccessTime stays DateTime.MinValue until UpdateLastAccessTime is first called, so
		/// before that this duration is very large.
		/// </summary>
		public TimeSpan InactivityDuration => System.DateTime.Now - LastAccessTime;

		#endregion

		public HttpSessionState AspNetSession { get; }

		public System.DateTime StartTime { get; }

		public System.DateTime LastAccessTime { get; private set; }

		public void UpdateLastAccessTime()
		{
			LastAccessTime = System.DateTime.Now;
		}

		private System.DateTime _startRequest;
		private double _renderingTime;

		public void StartRequest()
		{
			_startRequest = System.DateTime.Now;
		}

		/// <summary>
		/// Adds the time elapsed since the last StartRequest, so each call must follow a
		/// StartRequest for the same request.
		/// </summary>
		public void EndRequest()
		{
			var d = System.DateTime.Now - _startRequest;
			_renderingTime += d.TotalMilliseconds;
		}
	}
}
