// Stands in for the maker's update service (AutoUpdate), which can't be had. It answers the update client
// (stubs/Sage.Ssdp.Security.Client) at the address the program's SageUpdateServiceURI setting gives. The
// updates are the files of a folder, named <name>-<version>.<extension>: each one of a version above the
// version asked is offered, described by the text file beside it (<file>.txt) if any, and downloaded
// from the service's address followed by the file's name.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using Sage.Ssdp.Security.Client;

namespace AutoUpdateService
{
    public class UpdateServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _address;
        private readonly string _folder;

        public UpdateServer(string address, string folder)
        {
            _address = address.TrimEnd('/') + "/";
            _folder = folder;
            _listener.Prefixes.Add(_address);
            _listener.Start();
            _listener.BeginGetContext(_answer, null);
        }

        private void _answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(_answer, null);
            using (HttpListenerResponse response = context.Response)
            {
                if (context.Request.HttpMethod == "POST")
                {
                    var request = (CheckForUpdateRequest)new XmlSerializer(typeof(CheckForUpdateRequest)).Deserialize(new StringReader(new StreamReader(context.Request.InputStream).ReadToEnd()));
                    response.ContentType = "text/xml; charset=utf-8";
                    new XmlSerializer(typeof(CheckForUpdateResponse)).Serialize(response.OutputStream, new CheckForUpdateResponse { Updates = _updates(request), Feeds = new Sage.Ssdp.Security.Client.Attribute[0] });
                    return;
                }
                string file = Path.Combine(_folder, Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath)));
                if (!File.Exists(file))
                {
                    response.StatusCode = 404;
                    return;
                }
                byte[] content = File.ReadAllBytes(file);
                response.ContentLength64 = content.Length;
                response.OutputStream.Write(content, 0, content.Length);
            }
        }

        private SoftwareUpdate[] _updates(CheckForUpdateRequest request)
        {
            return Directory.GetFiles(_folder).Where(f => Path.GetExtension(f) != ".txt").Select(f => new { File = f, Version = _version(f) })
                .Where(u => u.Version != null && u.Version > new Version(request.VersionId))
                .Select(u => new SoftwareUpdate
                {
                    ProductId = request.ProductId,
                    VersionId = u.Version.ToString(),
                    UpdateId = Path.GetFileName(u.File),
                    FileName = Path.GetFileName(u.File),
                    FriendlyName = Path.GetFileNameWithoutExtension(u.File),
                    FileLength = new FileInfo(u.File).Length,
                    Description = File.Exists(u.File + ".txt") ? File.ReadAllText(u.File + ".txt") : "",
                    DownloadUri = _address + Uri.EscapeDataString(Path.GetFileName(u.File))
                }).ToArray();
        }

        private static Version _version(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            Version version;
            return Version.TryParse(name.Substring(name.LastIndexOf('-') + 1), out version) ? version : null;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// AutoUpdateService &lt;address&gt; &lt;folder of the updates&gt;, e.g. http://127.0.0.1:8290/au/services/UpdateService/ /srv/updates
        /// </summary>
        public static void Main(string[] args)
        {
            using (new UpdateServer(args[0], args[1]))
            {
                Console.WriteLine("Update service at " + args[0] + " for the updates of " + args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
