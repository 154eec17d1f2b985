/*
 * A framework session that is separate from the ASP.NET session. It holds the device capabilities,
 * referer, client time-zone offset and a generated key, plus a table of named contexts, each able
 * to close itself. End closes matching contexts and, except for spider devices, drops the table so
 * the session reports as ended. Static helpers give each ASP.NET session a persistent thread id
 * and end the framework session stored inside it.
 */
using System;
using System.Collections;
using System.Web.SessionState;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Http
{
	[Serializable]
	public sealed class UbiHttpSession : UbiObject, UbiScriptable, IEnumerable
	{
		#region Context Interface

		public interface Context
		{
			void SetLogin(int type, string login);

			void Logout();

			void Close();

			UbiServlet.Handler ServletHandler { get; }
		}

		#endregion Context Interface

		/// <summary>
		/// Not serialized, so after deserialization the table is null and IsEnd reports the session
		/// as ended.
		/// </summary>
		[NonSerialized] private UbiHashtable _contexts;

		#region construction / destruction

		internal UbiHttpSession(UbiServlet.Handler handler, UbiHttpContext httpContext, DeviceCaps caps)
		{
			DeviceCapabilities = caps;
			_contexts = new UbiHashtable();
			Referer = ComputeReferer(httpContext);

			GmtOffset = ComputeGmtOffset(httpContext);
			// The key is the current tick count followed by a random integer: for example, ticks
			// 100 and random 42 give "10042".
			SessionKey = System.DateTime.Now.Ticks + AllocNextRand().ToString();
		}

		private static readonly Random _randGen = new Random();

		private static int AllocNextRand()
		{
			// Random is not thread-safe, so the shared generator is read under its own lock.
			lock (_randGen)
			{
				return _randGen.Next();
			}
		}

		public DeviceCaps DeviceCapabilities { get; }

		private static string ComputeReferer(UbiHttpContext httpContext)
		{
			var reff = httpContext.StringArg("referer");
			// "unknown" in any case becomes an empty string, so RefererName then reports
			// UnknownReferer. Other values are cut to 128 characters.
			if (reff != null && String.Compare(reff, "unknown", true) == 0)
			{
				reff = "";
			}
			return reff != null ? UbiString.Truncate(reff, 128) : reff;
		}

		public string MasterPage { get; set; }

		public string Referer { get; }

		public static readonly string UnknownReferer = "unknown";

		public string RefererName => Referer == null || Referer.Trim().Length == 0 ? UnknownReferer : Referer;

		private static int ComputeGmtOffset(UbiHttpContext httpContext)
		{
			var toffs = httpContext.StringArg("tz");
			// MaxValue serves as the sentinel for a missing "tz" argument, and IsGmtOffsetValid
			// tests for it.
			return toffs != null ?
				UbiInteger.Parse(toffs, UbiInteger.MaxValue) :
				UbiInteger.MaxValue;
		}

		public bool IsGmtOffsetValid => !(GmtOffset == UbiInteger.MaxValue);

		public int GmtOffset { get; }

		public string UserAgent => DeviceCapabilities.UserAgent;

		#endregion construction / destruction

		public void AddContext(string key, Context cx)
		{
			_contexts[key] = cx;
		}

		public void RemoveContext(string key)
		{
			_contexts.Remove(key);
		}
		public void CleanAllContext()
		{
			_contexts.Clear();
		}

		public Context GetContext(string key)
		{
			return (Context)_contexts[key];
		}

		public bool IsEnd()
		{
			return _contexts == null;
		}

		public void End(string cKey)
		{
			try
			{
				// There are a list of pages that may connect :
				//	1) After the login : the normal case
				//	2) before the login application : waiting the source site to send the profil
				// Both cases are stored in the context
				var contexts2remove = new UbiArrayList();
				// Matching keys are collected first and removed in a second loop, because a
				// Hashtable cannot be modified while its keys are being enumerated.
				foreach (string pageKey in _contexts.Keys)
				{
					// A null key closes every context; otherwise the match ignores case.
					if (cKey == null || cKey.Equals(pageKey, StringComparison.InvariantCultureIgnoreCase))
					{
						var context = (Context)_contexts[pageKey];
						context.Close();
						contexts2remove.Add(pageKey);
					}
				}

				foreach (string k in contexts2remove)
				{
					_contexts.Remove(k);
				}

				// Spider sessions keep their context table so that they can be reused; any other
				// session is marked as ended.
				if (DeviceCapabilities == null || !DeviceCapabilities.IsSpider)
				{
					_contexts = null;
				}
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
			}
		}
		public static void SetThreadId(HttpSessionState session)
		{
			// The session contains their own ThreadId. 
			// This is used for the logging and the wake-up mechanism.
			var tid = (string)session["ThreadId"];
			long threadId;
			if (tid == null)
			{
				threadId = UbiCurrentThread.AllocThreadId();
				session["ThreadId"] = threadId + "";
			}
			else
				threadId = UbiInteger.Parse(tid);
			UbiCurrentThread.ThreadId = threadId;
		}

		// Based upon browser session end
		// ------------------------------
		public static void EndSession(HttpSessionState msSession)
		{
			var session = UbiHttpContext.LookupSession(msSession);
			// The site name saved under "spiderSiteName" limits which contexts are closed; when it
			// is absent, all of them are closed.
			session?.End(msSession["spiderSiteName"] as string);
		}

		public string SessionKey { get; }

		#region IEnumerable Membres

		public IEnumerator GetEnumerator()
		{
			// Yields DictionaryEntry items from the context table, keyed by context name.
			return _contexts.GetEnumerator();
		}

		#endregion IEnumerable Membres
	}
}
