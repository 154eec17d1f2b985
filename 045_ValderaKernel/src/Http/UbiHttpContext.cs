/*
 * Wraps one ASP.NET HttpContext for the servlet. It gives access to request arguments, headers,
 * cookies, file downloads, XML bodies and the framework's own session. The stateful flag decides
 * whether the ASP.NET session is captured; the stateless handler passes false, so the
 * session-related members return null or throw. The UbiHttpSession is stored inside the ASP.NET
 * session under a fixed key. When it is missing, a special session registered with the application
 * is used, chosen by user agent or "default", and copied into the ASP.NET session. The servlet
 * handler is resolved from the request URL at construction, and Process hands this context to the
 * servlet.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Http
{
	public class UbiHttpContext : UbiObject
	{
		#region construction

		public UbiHttpContext(HttpContext context, bool stateful)
		{
			if (context != null)
			{
				Request = context.Request;
				Response = context.Response;
				// In stateless mode the session stays null even when ASP.NET provides one, so the
				// session members behave as if no session exists.
				_session = stateful ? context.Session : null;
				Context = context;
			}

			if (UbiHttpApplication.Servlet != null && Request != null)
			{
				// The handler is chosen once, from the full request URL, and only if the servlet
				// already exists; otherwise it stays null.
				_handler = UbiHttpApplication.Servlet.FindHandler(Request.Url.ToString());
			}
		}

		#endregion

		public HttpContext Context { get; }

		public string SiteName
		{
			get
			{
				// Takes the path segment before the last one: for example, "/app/shop/page.aspx"
				// gives "/app/shop" and then "shop". The URL must contain at least one '/'.
				var currentResourceName = RequestUrl;
				var index = currentResourceName.LastIndexOf('/');
				var unsiteName = currentResourceName.Substring(0, index);
				index = unsiteName.LastIndexOf('/');
				return unsiteName.Substring(index + 1);
			}
		}

		public HttpResponse Response { get; }

		// argument extraction
		//--------------------

		public string StringArg(string name, string def)
		{
			// Arguments are looked up in this order: values added through AddStringArg, then the
			// query string, then the form. An empty value counts as missing, so for example an
			// empty query value falls through to the form.
			var s = (string)_extraArgs[name];
			if (!string.IsNullOrEmpty(s)) return s;

			s = Request.QueryString[name];
			if (!string.IsNullOrEmpty(s)) return s;

			s = Request.Form[name];
			return !string.IsNullOrEmpty(s) ? s : def;
		}

		public string StringArg(string name)
		{
			return StringArg(name, null);
		}

		//
		// Misc.
		//
		public string GetRequestHeader(string name)
		{
			return Request.Headers[name];
		}

		// writing response
		//-----------------
		public void WriteResponse(string result)
		{
			// Disposing the output writer closes it, so this is meant to be the last write of the
			// response.
			using (var output = Response.Output)
			{
				output.Write(result);
			}
		}

		public void SetResponseHeader(string name, string value)
		{
			Response.AppendHeader(name, value);
		}

		public string UserAgent => GetRequestHeader("User-Agent");

		public string AcceptLanguage => GetRequestHeader("Accept-Language");

		public bool IsSecure => Request.IsSecureConnection;

		public Uri Url => Request.Url;

		public void AddStringArg(string name, string value)
		{
			_extraArgs[name] = value;
		}

		public void Download(string fileName)
		{
			Download(fileName, null);
		}

		public void Download(string fileName, Encoding encoding)
		{
			// The short name starts after whichever separator comes last: for example,
			// "C:\tmp/x\report.csv" gives "report.csv".
			var zi = fileName.LastIndexOf('\\');
			var zs = fileName.LastIndexOf('/');
			var shortFileName = fileName.Substring(Math.Max(zi, zs) + 1);
			Response.ContentType = "unknown";
			if (encoding != null) Response.ContentEncoding = encoding;
			Response.AppendHeader("Content-Disposition", "attachement;filename=" + shortFileName);
			// Marking the response as redirected tells callers that this context has already
			// produced the response.
			IsRedirected = true;

			try
			{
				// The file is copied line by line with the system default encoding. Its line
				// endings are replaced by the output writer's own. Read and write failures are
				// logged, not thrown.
				using (var srcFile = new StreamReader(fileName, Encoding.Default))
				{
					using (var output = Response.Output)
					{
						while (true)
						{
							var line = srcFile.ReadLine();
							if (line == null)
							{
								break;
							}
							output.WriteLine(line);
						}
					}
				}
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
			}
		}

		public void DownloadBinaryFile(string file2Read)
		{
			var zi = file2Read.LastIndexOf('\\');
			var zs = file2Read.LastIndexOf('/');
			var shortFileName = file2Read.Substring(Math.Max(zi, zs) + 1);
			Response.ContentType = "application/vnd.ms-excel";
			Response.AppendHeader("Content-Disposition", "attachement;filename=" + shortFileName);
			IsRedirected = true;

			// Unlike Download, I/O failures here propagate to the caller. The file is copied in
			// 1024-byte chunks until Read returns 0.
			using (var fileStream = File.OpenRead(file2Read))
			{
				using (var streamWrite = Response.OutputStream)
				{
					// Now write the data
					var bufferSize = 1024;
					var buffer = new Byte[bufferSize];
					int bytesRead;
					while ((bytesRead = fileStream.Read(buffer, 0, bufferSize)) > 0)
					{
						streamWrite.Write(buffer, 0, bytesRead);
					}
				}
			}
		}

		public string ReadCookie(string cookieName, string name, string defVal)
		{
			var cookie = Request.Cookies[cookieName];
			if (cookie == null) return defVal;
			// Returns defVal when either the cookie or the key within it is missing.
			return cookie.Values[name] ?? defVal;
		}

		public int ReadCookieInt(string cookieName, string name, int defVal)
		{
			var val = ReadCookie(cookieName, name, null);
			return val != null ? UbiInteger.Parse(val, defVal) : defVal;
		}

		public bool ReadCookieBool(string cookieName, string name, bool defVal)
		{
			var val = ReadCookie(cookieName, name, null);
			// Only the exact lowercase "true" gives true, so "True" or "1" give false; a missing
			// value gives defVal.
			return val != null ? val.Equals("true") : defVal;
		}

		public HttpCookie GetCookie(string cookieName)
		{
			return GetCookie(cookieName, true);
		}

		public HttpCookie GetCookie(string cookieName, bool writable)
		{
			var cookie = Request.Cookies[cookieName];
			if (!writable) return cookie;
			if (cookie == null)
			{
				cookie = new HttpCookie(cookieName);
				// A newly created cookie is added to the request's collection, so later reads in
				// the same request see it.
				Request.Cookies.Add(cookie);
			}
			return cookie;
		}

		public void WriteCookie(string cookieName, string key, string value)
		{
			var cookie = GetCookie(cookieName, true);
			cookie.Values.Set(key, value);
			// Expiry is one year from now: 60 * 60 * 24 * 365 = 31,536,000 seconds.
			cookie.Expires = System.DateTime.Now.AddSeconds(60 * 60 * 24 * 365);
			Response.Cookies.Add(cookie);
		}

		public void WriteCookie(string cookieName, string key, string value, System.DateTime expires)
		{
			var cookie = GetCookie(cookieName, true);
			cookie.Values.Set(key, value);
			cookie.Expires = expires;
			Response.Cookies.Add(cookie);
		}

		public void SaveCookie(HttpCookie cookie)
		{
			Response.Cookies.Add(cookie);
		}

		public string ContentType
		{
			set
			{
				Response.ContentType = value;
			}
		}

		public UbiTimestamp Expires
		{
			set
			{
				// A null timestamp writes "0"; otherwise the header holds the timestamp's string
				// form.
				Response.AppendHeader("Expires", value != null ? "" + value : "0");
			}
		}

		public void SetNoCache()
		{
			Response.AppendHeader("Cache-Control", "no-cache");
		}

		public void Write(string s)
		{
			Response.Output.Write(s);
		}

		public void Close()
		{

		}

		public void Flush()
		{
			Response.Output.Flush();
		}

		public void Redirect(string url)
		{
			// Passing false leaves the request running, so the caller must check IsRedirected
			// instead of relying on the request ending.
			Response.Redirect(url, false);
			IsRedirected = true;
		}

		// HTTP response redirected
		public bool IsRedirected { get; private set; }

		// HTTP file upload
		// argument extraction
		public UbiUploadData UploadArg(string name)
		{
			return null;
		}

		// session control
		public string SessionId => _session.SessionID;

		public string RequestUrl => Request.ServerVariables["SCRIPT_NAME"];

		public string RequestQueryString => Request.ServerVariables["QUERY_STRING"];

		// the method that the browser used to send the request (GET or POST)
		public string RequestMethod => Request.HttpMethod;

		public string DefaultPath => RequestUrl;

		public NameValueCollection QueryStringValues => Request.QueryString;

		public NameValueCollection FormValues => Request.Form;

		// writing response
		//-----------------

		public string ResponseCharset
		{
			get
			{
				return Response.Charset;
			}
			set
			{
				Response.Charset = value;
				// The comparison ignores case, so "ISO-8859-1" also switches the content encoding
				// to the system default.
				if (string.Compare(value, "iso-8859-1", true) == 0)
				{
					Response.ContentEncoding = Encoding.Default;
				}
			}
		}

		public XmlDocument ReadXmlDocument()
		{
			var doc = new XmlDocument();
			// With no resolver, the document is loaded without fetching external resources.
			doc.XmlResolver = null;
			using (Stream stream = Request.InputStream)
			{
				try
				{
					doc.Load(stream);
					return doc;
				}
				catch (Exception sbfExc)
				{
					// On failure the stream is rewound, and its length, position and first line
					// are put in the exception message. This requires a seekable input stream.
					stream.Seek(0, SeekOrigin.Begin);
					using (StreamReader sr = new StreamReader(stream))
						throw new UbiException(sbfExc, "Fail to read XMLDocument from httpContext InputStream : " + stream.Length + ":" + stream.Position + ":" + sr.ReadLine() + ":");
				}
			}
		}

		public void WriteXmlDocument(XmlDocument doc)
		{
			Response.ContentType = "text/xml; charset=UTF-8";
			using (var output = Response.Output)
			{
				output.WriteLine(doc.OuterXml);
			}
		}

		public Stream InputStream => Request.InputStream;

		public Stream OutputStream => Response.OutputStream;

		public string SessionKey
		{
			get
			{
				var session = Session;
				// Returns null in stateless mode even when a special session exists.
				if (_session == null) return null;
				if (session == null) return null;
				return session.SessionKey;
			}
		}

		public static UbiHttpSession LookupSession(HttpSessionState msSession)
		{
			if (msSession == null)
				return null;
			// Returns the framework session stored under _SESSION_KEY, or null when there is none.
			return (UbiHttpSession)msSession[_SESSION_KEY];
		}

		public UbiHttpSession Session => GetSession(null);

		public UbiHttpSession GetSession(string siteName)
		{
			var session = LookupSession(_session);

			if (session == null)
			{
				// Hack : get a special started session...
				// Or a caracteristic one for backgound pages
				// (ie : pages accessed without any hit from a waiting browser.
				if (UserAgent != null)
				{
					// With no ASP.NET-bound session, the special session registered for this user
					// agent is used, or the one under "default" when there is no User-Agent
					// header.
					session = UbiHttpApplication.GetSession(UserAgent);
				}
				else
				{
					session = UbiHttpApplication.GetSession("default");
				}
				// The fallback is cached in the ASP.NET session only in stateful mode, so later
				// lookups in that session find it directly.
				if (session != null && _session != null)
				{
					_session[_SESSION_KEY] = session;
					if (siteName != null)
					{
						_session["spiderSiteName"] = siteName;
					}
				}
			}
			return session;
		}

		const string _SESSION_KEY = "aspSession";

		internal const string SPIDER_CONTEXT_KEY = "spiderSiteName";

		public UbiHttpSession CreateSession(UbiServlet.Handler handler, DeviceCaps caps, string siteName, bool isSpecial)
		{
			// Only special sessions may be created without an ASP.NET session, because they are
			// registered with the application instead.
			if (_session == null && !isSpecial)
				throw UbiCore.InternalError("cannot create HTTP session: ASP page is stateless!");
			// The session is built with the handler resolved at construction, from the request
			// URL.
			var session = new UbiHttpSession(_handler, this, caps);

			if (isSpecial)
			{
				// It is a special Session : a repeated request sessions
				if (caps.UserAgent != null)
				{
					// The registration key uses the same rule as the lookup in GetSession: the
					// user agent, or "default".
					UbiHttpApplication.StoreSession(caps.UserAgent, session);
				}
				else
				{
					UbiHttpApplication.StoreSession("default", session);
				}
				// And recopy the spider context, so that the login knows that it is
				// a special login to check for this session
				if (_session != null)
					_session[SPIDER_CONTEXT_KEY] = siteName;
			}
			if (_session != null)
				_session[_SESSION_KEY] = session;
			return session;
		}

		// end HTTP session
		public void AbandonSession()
		{
			if (_session != null)
			{
				_session.Abandon();
				// Clearing the field makes SessionKey, Session and GetContext return null for the
				// rest of this request.
				_session = null;
				IsRedirected = true;
			}
		}

		//
		// Servlet methods.
		//

		private readonly UbiServlet.Handler _handler;

		public void Process()
		{
			// Requires the servlet to exist; it is created on the first AcquireRequestState.
			UbiHttpApplication.Servlet.ProcessRequest(_handler, this);
		}

		//
		// Implementation.
		//

		public UbiHttpSession.Context GetContext(string key)
		{
			var session = Session;
			if (_session == null || session == null) return null;
			return session.GetContext(key);
		}

		// Private implementation data.
		private readonly UbiHashtable _extraArgs = new UbiHashtable();
		private HttpSessionState _session;
		public HttpRequest Request { get; }
		public object GetSessionVar(string key)
		{
			// Only usable in stateful mode, since _session is null otherwise.
			return _session[key];
		}
	}
}
