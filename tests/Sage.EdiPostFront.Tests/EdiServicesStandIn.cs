/*
 * Serves four JSON endpoints on one background thread. Each request's body is read, and its path
 * and method pick the answer. The authorization header, the stored declaration and the registered
 * metadata are kept in public fields for the tests to assert on. The listener starts in the
 * constructor, and Dispose closes it, which ends the serving loop.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Sage.EdiPostFront.Tests
{
    /// <summary>
    /// Plays the EDI services on 127.0.0.1 at the address of the EdiPostFront.UrlEdiFront setting: the user's EDI
    /// account, the storage address of a declaration, the storage itself and the registration of the sending.
    /// </summary>
    sealed class EdiServicesStandIn : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly Thread _thread;

        public string CustomerCode = "CUST01";
        public string IdEnvoi = Guid.NewGuid().ToString();
        public string StoredDeclaration;
        public string RegisteredMetadata;
        public string Authorization;

        public EdiServicesStandIn()
        {
            var front = new Uri(ConfigurationManager.AppSettings["EdiPostFront.UrlEdiFront"]);
            // Only the scheme, host and port of the configured front address are kept, so every
            // path on that authority reaches this listener.
            _listener.Prefixes.Add(front.GetLeftPart(UriPartial.Authority) + "/");
            _listener.Start();
            // A background thread does not keep the process alive if Dispose is never called.
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// The storage address replaces /front with /blob in the configured address and names the
        /// file after IdEnvoi, so the client's PUT of the declaration lands in the blob branch
        /// below.
        /// </summary>
        string BlobUrl => ConfigurationManager.AppSettings["EdiPostFront.UrlEdiFront"].Replace("/front", "/blob") + "/edi/dsn/" + IdEnvoi + ".txt?sv=test";

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, and returning then ends
                // the thread.
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                var request = context.Request;
                // The body is read for every request, even requests that send none.
                var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                var path = request.Url.AbsolutePath;
                string answer = null;
                var status = 200;
                // Branches are tried in order: user infos, authorization, blob PUT, then metadata
                // POST; any other request gets 404 with an empty body.
                if (path.EndsWith("/OAuthClient/RegisterAccount/GetClientUserInfos"))
                    answer = "{\"CodeOctave\":\"" + CustomerCode + "\"}";
                else if (path.EndsWith("/api/EdiAuthorizations"))
                {
                    Authorization = request.Headers["Authorization"];
                    answer = "{\"DeclarationPath\":\"" + BlobUrl + "\"}";
                }
                else if (path.StartsWith("/blob/") && request.HttpMethod == "PUT")
                {
                    StoredDeclaration = body;
                    // The PUT is answered with 201 and no body.
                    status = 201;
                }
                else if (path.EndsWith("/odata/EdiDsns") && request.HttpMethod == "POST")
                {
                    RegisteredMetadata = body;
                    answer = "{\"IdEnvoi\":\"" + IdEnvoi + "\"}";
                }
                else
                    status = 404;
                context.Response.StatusCode = status;
                // A null answer is sent as an empty body, and the content length is set to match.
                var bytes = Encoding.UTF8.GetBytes(answer ?? string.Empty);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
