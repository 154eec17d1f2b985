/*
 * Requests the URI in Parameters[0] and records the response's content type, length and every
 * header on the sender. Parameters[1], when present, is a proxy spec with the keys Adress,
 * UserName, Password and Domain, and Password is required whenever UserName is given. A missing or
 * empty URI gives Warning. An invalid URI, a failed request or an HTTP error status throws and
 * sets Error with the nested messages. No timing is recorded.
 */
using System;
using System.Net;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Util;
using Sage.Shared.Supervision.Utils;

namespace Sage.Shared.Diagnostics.Test
{
	public class TestWebRequest: IComponentTester
	{
		public void Test(System.Web.HttpContext context, CComponentTest sender)
		{
			if (sender == null) return;

			try
			{
				bool tmp = sender.Parameters == null;
				if (tmp == false)
				{
					if (sender.Parameters.Length < 1) tmp = true;
				}

				string uriString = null;
				if (tmp == false)
				{
					uriString = sender.Parameters[0];
					if (string.IsNullOrEmpty(uriString)) tmp = true;
				}

				if (tmp == true)
				{
					sender.Status = enumStatus.Warning;
					sender.Errormessage = sender.Name + ":Les paramêtres de la fonction de test sont incorrects.";
					return;
				}

				WebRequest _webrequest = WebRequest.Create(uriString);
				if (sender.Parameters.Length > 1)
				{
					System.Collections.Hashtable parameters = UParser.StringToHashTable(sender.Parameters[1], ';', '=');
					if (parameters != null)
					{
						WebProxy _proxy = null; // pour l'utilisation du proxy
						// Without an Adress key no proxy is assigned, so the request keeps its
						// default proxy.
						if (parameters.Contains("Adress"))
						{
							_proxy = new WebProxy(parameters["Adress"].ToString());
							if ((_proxy != null) && (parameters.Contains("UserName")))
							{
								if (parameters.Contains("Domain"))
									_proxy.Credentials = new NetworkCredential(parameters["UserName"].ToString(), parameters["Password"].ToString(), parameters["Domain"].ToString());
								else _proxy.Credentials = new NetworkCredential(parameters["UserName"].ToString(), parameters["Password"].ToString());
							}
						}
						if (_proxy != null) _webrequest.Proxy = _proxy;
					}
				}

				using (WebResponse _webresponse = _webrequest.GetResponse())
				{
					sender.AddInformation(new CComponentInformation("ContentType", _webresponse.ContentType));
					sender.AddInformation(new CComponentInformation("ContentLength", _webresponse.ContentLength.ToString()));

					if (_webresponse.Headers != null)
					{
						// One entry per header; multiple values are joined by ';'.
						for (int i = 0; i < _webresponse.Headers.Count; i++)
						{
							sender.AddInformation(new CComponentInformation(_webresponse.Headers.Keys[i].ToString(), UParser.StringArrayToString(_webresponse.Headers.GetValues(i), ';')));
						}
					}

					_webresponse.Close();
				}
			}
			catch (Exception ex)
			{
				sender.Status = enumStatus.Error;
				sender.Errormessage = sender.Name + ":" + UException.GetFullMessage(ex);
			}
		}
	}
}
