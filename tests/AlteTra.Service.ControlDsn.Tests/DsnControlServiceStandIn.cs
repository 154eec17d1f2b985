// Stand-in for the DSN control web service (authorizations, blob storage of the zipped DSN, control
// request and report), listening on the loopback address that the DsnControl*Url settings name. It
// checks the token, the upload and the request it is sent, and reports the DSN lines it rejects.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.DsnControls;

namespace AlteTra.Service.ControlDsn.Tests
{
    public sealed class DsnControlServiceStandIn : IDisposable
    {
        /// <summary>
        /// Base address for every route. Authorization replies build blob paths on it, so uploads
        /// come back to this listener.
        /// </summary>
        private const string Root = "http://127.0.0.1:58742/";
        /// <summary>
        /// Matches a well-formed DSN line: the Sxx.Gxx.xx.xxx heading, a comma, and a single-quoted
        /// value. "S20.G00.05.001,01" fails because its value is not quoted.
        /// </summary>
        private static readonly Regex Rubrique = new Regex(@"^S\d{2}\.G\d{2}\.\d{2}\.\d{3},'[^']*'$");
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Uploaded bodies, keyed by URL path; PUT stores them and the control request looks them
        /// up.
        /// </summary>
        private readonly Dictionary<string, byte[]> _blobs = new Dictionary<string, byte[]>();
        /// <summary>
        /// Zipped reports, keyed by the control id returned to the client.
        /// </summary>
        private readonly Dictionary<string, byte[]> _reports = new Dictionary<string, byte[]>();
        /// <summary>
        /// Sent back in every control answer as EstimatedTime.
        /// </summary>
        private readonly int _estimatedTime;

        public DsnControlServiceStandIn(int estimatedTime)
        {
            _estimatedTime = estimatedTime;
            _listener.Prefixes.Add(Root);
            // The listener starts before the serving thread, so IsListening is already true when
            // its loop begins. The thread is a background thread, so it does not keep the process
            // alive.
            _listener.Start();
            new Thread(_serve) { IsBackground = true }.Start();
        }

        /// <summary>The DSN texts taken out of the uploaded zips, in order of the control requests.</summary>
        public List<string> ControlledDsns { get; } = new List<string>();

        public void Dispose()
        {
            // Closing the listener makes the pending GetContext throw, which ends the serving
            // loop.
            _listener.Close();
        }

        private void _serve()
        {
            // Requests are answered one at a time on this single thread.
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                // Any failure while answering is returned as 400 with the exception message.
                // Examples are a bad token encoding, invalid JSON, or a zip with other than one
                // entry.
                try { _answer(ctx); }
                catch (Exception ex) { _send(ctx, HttpStatusCode.BadRequest, ex.Message); }
            }
        }

        private void _answer(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var path = req.Url.AbsolutePath;
            byte[] body;
            // The body is read whole before routing, since PUT stores it and POST parses it.
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }

            // Blob uploads are accepted without a token, before the authorization check.
            if (req.HttpMethod == "PUT" && path.StartsWith("/blob/"))
            {
                lock (_blobs) _blobs[path] = body;
                ctx.Response.AddHeader("ETag", "\"0x1\"");
                ctx.Response.AddHeader("Last-Modified", DateTime.UtcNow.ToString("R"));
                _send(ctx, HttpStatusCode.Created, "");
                return;
            }
            // The token is "Basic base64(codeOctave:version:encrypted)", version 2.
            var auth = req.Headers["Authorization"] ?? "";
            // Takes the text after "Basic " (6 characters) and requires its second colon-separated
            // part to be "2". A token with no colon throws and ends as 400 instead of 401.
            if (!auth.StartsWith("Basic ") || Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(':')[1] != "2")
            {
                _send(ctx, HttpStatusCode.Unauthorized, "Jeton refusé.");
                return;
            }
            if (req.HttpMethod == "GET" && path == "/api/DsnControlAuthorizations")
            {
                // Each authorization hands out a new blob path under Root, where the client then
                // PUTs its zip.
                var autho = new DsnAuthorization { DeclarationPath = Root + "blob/" + Guid.NewGuid().ToString("N"), Authenticated = true };
                _send(ctx, HttpStatusCode.OK, JsonConvert.SerializeObject(autho));
            }
            else if (req.HttpMethod == "POST" && path == "/api/DsnControl")
            {
                var control = JsonConvert.DeserializeObject<DsnControl>(Encoding.UTF8.GetString(body));
                byte[] zip;
                // The blob is found by the path of UrlBlob, the same key the PUT stored it under.
                // A missing version or blob gets 400.
                lock (_blobs)
                    if (string.IsNullOrEmpty(control.Version) || !_blobs.TryGetValue(new Uri(control.UrlBlob).AbsolutePath, out zip))
                    {
                        _send(ctx, HttpStatusCode.BadRequest, "Version ou fichier déposé manquant.");
                        return;
                    }
                string dsn;
                // The zip must hold exactly one entry, which is read as ISO-8859-1.
                using (var archive = new ZipArchive(new MemoryStream(zip)))
                using (var reader = new StreamReader(archive.Entries.Single().Open(), Encoding.GetEncoding("iso-8859-1")))
                    dsn = reader.ReadToEnd();
                var id = Guid.NewGuid().ToString();
                lock (_reports)
                {
                    // The DSN is recorded and its report stored under the same lock, so
                    // ControlledDsns keeps the order of control requests.
                    ControlledDsns.Add(dsn);
                    _reports[id] = _zip("rapport.xml", _report(control.Version, dsn));
                }
                // The client later asks for the report under /api/DsnControl/ with this IdEnvoi.
                _send(ctx, HttpStatusCode.OK, JsonConvert.SerializeObject(new DsnPostResult { IdEnvoi = id, EstimatedTime = _estimatedTime }));
            }
            else if (req.HttpMethod == "GET" && path.StartsWith("/api/DsnControl/"))
            {
                byte[] report;
                lock (_reports)
                    if (!_reports.TryGetValue(path.Substring("/api/DsnControl/".Length), out report))
                    {
                        _send(ctx, HttpStatusCode.NotFound, "Contrôle inconnu.");
                        return;
                    }
                // The zipped report goes back as a base64 string, serialized as JSON.
                _send(ctx, HttpStatusCode.OK, JsonConvert.SerializeObject(Convert.ToBase64String(report)));
            }
            else
            {
                _send(ctx, HttpStatusCode.NotFound, "");
            }
        }

        private static string _report(string version, string dsn)
        {
            // Empty lines are dropped, so CRLF and LF texts give the same count. With the
            // three-line test DSN this yields rubriques="3".
            var lignes = dsn.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The eContrôles XML bilan, as the DSN window's report reads it (version comment, anomalies of the declaration).
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Version : stand-in--><rapport norme=\"" + version + "\" rubriques=\"" + lignes.Length + "\"><declaration>");
            // Each line failing Rubrique becomes one blocking anomaly. Its identifier is the text
            // before the first comma, and both values are XML-escaped.
            foreach (var ligne in lignes.Where(l => !Rubrique.IsMatch(l)))
                sb.Append("<declaration_anomalie><description><message>Rubrique mal formée : " + System.Security.SecurityElement.Escape(ligne) + "</message><categorie>bloquant</categorie></description><valeurs><rubrique_declenchante><identifiant>" + System.Security.SecurityElement.Escape(ligne.Split(',')[0]) + "</identifiant></rubrique_declenchante></valeurs></declaration_anomalie>");
            return sb.Append("</declaration></rapport>").ToString();
        }

        private static byte[] _zip(string name, string text)
        {
            using (var ms = new MemoryStream())
            {
                // leaveOpen keeps the stream usable after the archive is disposed. The archive
                // must be disposed first so the zip is complete before ToArray.
                using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry(name).Open(), Encoding.UTF8))
                    writer.Write(text);
                return ms.ToArray();
            }
        }

        private static void _send(HttpListenerContext ctx, HttpStatusCode status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = (int)status;
            ctx.Response.ContentType = "application/json";
            // The content length is set before the body is written, and Close then ends the
            // response.
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
