/*
 * Checks the hosting web application by requesting its Default.aspx page at the address of the
 * current request, and records the outcome on the given CComponentTest. The URL is rebuilt from
 * the request's scheme, host, port and application path, and an optional proxy comes from
 * Parameters[1]. The response type, length, elapsed time and every header are added as information
 * entries. Any exception marks the test as Error with the nested messages and is not propagated.
 */
using System;
using System.Net;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Util;

namespace Sage.Shared.Diagnostics.Test
{
#pragma warning disable CA1707, CA1515, CS0108
    internal class TestAspNetApp: IComponentTester
    {

        public void Test(System.Web.HttpContext context, CComponentTest sender)
        {
            if (sender == null) return;

            try
            {
                string _port = string.Empty;
                if (context.Request.Url.Port != 80) _port = ":" + context.Request.Url.Port.ToString();

                // The timer starts here, so the reported time covers building the request, setting
                // up the proxy and waiting for the response, not just the round trip.
                UTimer _Timer = new UTimer();
                // The scheme is taken from the current request, so https requests are checked over https.
                Uri _adress = new Uri(context.Request.Url.Scheme + "://" + context.Request.Url.Host + _port + context.Request.ApplicationPath + "/Default.aspx"); // On prend la page par défaut
                WebRequest _webrequest = WebRequest.Create(_adress);

                sender.AddInformation(new CComponentInformation("Uri", _adress.ToString()));

                // Prise en compte du proxy (on test si on a des paramêtres
                if (sender.Parameters != null && sender.Parameters.Length > 1)
                {
                    // Parameters[1] is a spec such as
                    // "Adress=...;UserName=...;Password=...;Domain=...", and without an Adress key
                    // no proxy is set. When UserName is given, Password must be given too;
                    // otherwise the null lookup throws and the test ends as Error.
                    System.Collections.Hashtable parameters = UParser.StringToHashTable(sender.Parameters[1], ';', '=');
                    if (parameters != null)
                    {
                        WebProxy _proxy = null; // pour l'utilisation du proxy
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

                    _Timer.Stop();
                    sender.AddInformation(new CComponentInformation("Time (ms)", _Timer.ResultMilliSecond()));

                    if (_webresponse.Headers != null)
                    {
                        // Each header becomes its own entry, and a header with several values has
                        // them joined by ';'.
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
                sender.Errormessage = sender.Name + ":" + Sage.Shared.Supervision.Utils.UException.GetFullMessage(ex);
            }
        }
    }
}
